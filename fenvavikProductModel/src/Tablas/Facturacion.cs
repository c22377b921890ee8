using System.Data.SqlClient;


namespace fenvavik.ProductModel.Tablas
{
    /// <summary>
    /// Tipos posibles de facturación
    /// </summary>
    public enum Facturacion
    {
        /// <summary>
        /// Tramos de precio por número de páginas
        /// </summary>
        TRAMOS,

        /// <summary>
        /// Por número de hojas
        /// </summary>
        HOJAS
    }
}
