using System;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    /// <summary>
    /// Los distintos tipos de trabajo que se pueden realizar
    /// </summary>
    [Serializable]
    public enum TypeWork
    {
        Print,
        Print_Save,
        Save,
        Direc_Print,
    }
}
