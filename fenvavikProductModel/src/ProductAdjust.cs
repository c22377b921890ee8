using System;

namespace fenvavik.ProductModel
{
    /// <summary>
    /// Ajuste de la imagen al papel: FILL, BESTFIT o FREE.
    /// </summary>
    [Serializable]
    public class ProductAdjust
    {
        /// <summary>Textos traducidos de cada ajuste, comunes a todas las instancias.</summary>
        public static string LocaleBestFit;
        public static string LocaleFill;
        public static string LocaleFree;

        public ProductAdjust()
        {
        }

        public ProductAdjust(string paperAdjust)
        {
            this.PaperAdjust = paperAdjust;
        }

        public string PaperAdjust { get; set; }

        public override string ToString()
        {
            switch (this.PaperAdjust)
            {
                case "FILL": return LocaleFill ?? this.PaperAdjust;
                case "BESTFIT": return LocaleBestFit ?? this.PaperAdjust;
                case "FREE": return LocaleFree ?? this.PaperAdjust;
            }
            return this.PaperAdjust;
        }
    }
}
