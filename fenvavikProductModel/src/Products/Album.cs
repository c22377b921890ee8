/*
 * Album product read from the laboratory catalog: Product holds the common data, and these sheet,
 * photo and cover fields come from same-named dtAlbum columns through the shared reflection
 * reader.
 */
using System;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto album: hojas, fotos por hoja y medidas de tapa, contratapa y forro.
    /// </summary>
    [Serializable]
    public class Album : Product
    {
        /// <summary>
        /// Being primitive, each of these is set only when dtAlbum has a non-null column of that
        /// name, converted with the invariant culture; otherwise it stays 0 or false.
        /// </summary>
        public int MinHojas { get; set; }
        public int MaxHojas { get; set; }
        public int MinimoFotosPorHoja { get; set; }
        public int MaximoFotosPorHoja { get; set; }
        public int MediaFotosPorHoja { get; set; }
        public bool EsMultiplantilla { get; set; }
        /// <summary>1 y 2 son los modos de maquetacion automatica.</summary>
        public int TemplateEditMode { get; set; }
        public float TapaWidth { get; set; }
        public float TapaHeight { get; set; }
        public float ContraTapaWidth { get; set; }
        public float ContraTapaHeight { get; set; }
        public float ForroWidth { get; set; }
        public float ForroHeight { get; set; }
        public bool EsTapaVariable { get; set; }
        public bool EsContratapaVariable { get; set; }
        public bool EsForroVariable { get; set; }
        public float AnchuraMinimaTapa { get; set; }
        public float AnchuraMinimaContratapa { get; set; }
        public float AnchuraMinimaForro { get; set; }
        /// <summary>Lomo = ParametroLomoA * hojas + ParametroLomoB.</summary>
        public float ParametroLomoA { get; set; }
        public float ParametroLomoB { get; set; }

        public static Album[] interpretarCatalogo(System.Data.DataTable dtProducto, System.Data.DataTable dtAlbum, System.Data.DataTable dtPrecios,
            ref System.Collections.ArrayList arBadProductos, ref System.Collections.ArrayList arBadPrecios, string labName)
        {
            // ALBUM sets iWorkType to 2; Orden is the row position plus one, so the third dtAlbum
            // row gets Orden 3, and Remoto becomes labName.
            return interpretarCatalogo<Album>(dtProducto, dtAlbum, dtPrecios, ref arBadProductos, ref arBadPrecios, labName, ALBUM);
        }
    }
}
