/*
 * Orders Product items by Nombre for collection sorting, case-insensitively with the invariant
 * culture. For example, "caja" and "Caja" return 0, and "a" sorts before "B". Any pair in which
 * either item is not a Product compares as equal.
 */
using System;
using System.Collections;


namespace fenvavik.iDesk
{
	public class ProductComparer : IComparer
	{

		#region IComparer Members

		public int Compare(Object item1, Object item2)
		{
			// When item1 is not a Product, the method falls through to return 0.
			if( ((item1 is fenvavik.ProductModel.Products.Product) && (item1 is fenvavik.ProductModel.Products.Product)))
			{
				fenvavik.ProductModel.Products.Product p1 = item1 as fenvavik.ProductModel.Products.Product;
				fenvavik.ProductModel.Products.Product p2 = item2 as fenvavik.ProductModel.Products.Product;

                // An item2 that is not a Product becomes null under the as cast and returns 0
                // here.
                if ((p1 == null) || (p2 == null))
                {
                    return 0;
                }

                //REDUX - Sorting must be by name
                return String.Compare(p1.Nombre, p2.Nombre, true, System.Globalization.CultureInfo.InvariantCulture);
			}
			return 0;
		}

		#endregion
	}
}
