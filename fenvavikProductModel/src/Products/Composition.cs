/*
 * Composition product with no fields of its own; the catalog reader fills only Product's
 * properties from dtComposition.
 */
using System;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto composicion (poster, calendario...).
    /// </summary>
    [Serializable]
    public class Composition : Product
    {
        public static Composition[] interpretarCatalogo(System.Data.DataTable dtProducto, System.Data.DataTable dtComposition, System.Data.DataTable dtPrecios,
            ref System.Collections.ArrayList arBadProductos, ref System.Collections.ArrayList arBadPrecios, string labName)
        {
            // Stamps iWorkType 4; codes missing in dtProducto or dtPrecios go to the bad lists.
            return interpretarCatalogo<Composition>(dtProducto, dtComposition, dtPrecios, ref arBadProductos, ref arBadPrecios, labName, COMPOSITION);
        }
    }
}
