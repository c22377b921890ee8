using System;

namespace fenvavik.ProductModel
{
    /// <summary>
    /// Precio de un producto para un tramo de cantidades (PriceFrom..PriceTo).
    /// </summary>
    [Serializable]
    public class Price
    {
        public int PriceID { get; set; }
        public uint IDProducto { get; set; }
        public int PriceFrom { get; set; }
        public int PriceTo { get; set; }
        /// <summary>Valor como viene en el catalogo.</summary>
        public string PriceValue { get; set; }
        public decimal PriceNumericalValue { get; set; }
        public enumBilling BillingMode { get; set; }
    }
}
