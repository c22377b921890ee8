/*
 * Orders Print objects by ascending Border for non-generic sorts; a null or non-Print argument
 * makes the pair compare equal.
 */
using System;
using System.Collections;

using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
	public class MarginSorter : IComparer
	{
		int IComparer.Compare(Object o1, Object o2)
		{
			if (o1 != null && o2 != null && o1 is Print && o2 is Print)
			{
				Print p1 = (Print)o1;
				Print p2 = (Print)o2;
				if (p1.Border < p2.Border)
					return -1;
				else if (p1.Border > p2.Border)
					return 1;
			}
			return 0;
		}
	}
}
