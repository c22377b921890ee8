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
    }
}
