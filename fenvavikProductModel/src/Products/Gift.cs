/*
 * Gift product adding no fields, so its catalog rows fill only Product's properties.
 */
using System;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto regalo (taza, camiseta...).
    /// </summary>
    [Serializable]
    public class Gift : Product
    {
        public static Gift[] interpretarCatalogo(System.Data.DataTable dtProducto, System.Data.DataTable dtGift, System.Data.DataTable dtPrecios,
            ref System.Collections.ArrayList arBadProductos, ref System.Collections.ArrayList arBadPrecios, string labName)
        {
            // Stamps iWorkType 3 on each gift; a null dtPrecios puts every code in arBadPrecios.
            return interpretarCatalogo<Gift>(dtProducto, dtGift, dtPrecios, ref arBadProductos, ref arBadPrecios, labName, GIFT);
        }
    }
}
