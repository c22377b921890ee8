using System;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto composicion (poster, calendario...).
    /// </summary>
    [Serializable]
    public class Composition : Product
    {
    }
}
