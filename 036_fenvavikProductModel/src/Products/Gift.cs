using System;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto regalo (taza, camiseta...).
    /// </summary>
    [Serializable]
    public class Gift : Product
    {
    }
}
