/*
 * Serializable holder of four render settings, defaulting to counts 3 and 10 and JPEG compression
 * at level 95.
 */
using System;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    [Serializable]
    public class ConfigRenders
    {
        public int Paginacion = 3;
        public int DoblePaginacion = 10;
        public string TypeCompresion = "JPEG";
        public int LevelCompresion = 95;
    }
}
