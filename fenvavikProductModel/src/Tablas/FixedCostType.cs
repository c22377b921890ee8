using System.Data.SqlClient;


namespace fenvavik.ProductModel.Tablas
{
    /// <summary>
    /// Tipo de valor calculado
    /// </summary>
    public enum FixedCostType
    {
        /// <summary>
        /// Producto concreto
        /// </summary>
        Products,
        /// <summary>
        /// Condigo de familia
        /// </summary>
        Families,
        /// <summary>
        /// Tipo de trabajo
        /// </summary>
        workTypes
    }
}
