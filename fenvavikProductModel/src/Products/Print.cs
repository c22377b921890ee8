using System;
using System.Collections;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto de copia (foto impresa).
    /// </summary>
    [Serializable]
    public class Print : Product
    {
        /// <summary>Textos traducidos que la pantalla de copias carga para todos los Print.</summary>
        public static Hashtable PaperTranslated;
        public static string MarginTranslated;
        public static string NoMarginTranslated;

        /// <summary>Album que se ofrece cuando el numero de imagenes queda entre AlbumMinImagesUpsell y AlbumMaxImagesUpsell.</summary>
        public string AlbumCode { get; set; }
        public int AlbumMinImagesUpsell { get; set; }
        public int AlbumMaxImagesUpsell { get; set; }

        public static Print[] interpretarCatalogo(System.Data.DataTable dtProducto, System.Data.DataTable dtPrint, System.Data.DataTable dtPrecios,
            ref System.Collections.ArrayList arBadProductos, ref System.Collections.ArrayList arBadPrecios, string labName)
        {
            return interpretarCatalogo<Print>(dtProducto, dtPrint, dtPrecios, ref arBadProductos, ref arBadPrecios, labName, PRINT);
        }
    }
}
