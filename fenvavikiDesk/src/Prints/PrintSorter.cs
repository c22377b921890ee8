/*
 * Orders Print objects by their shorter side, then their longer side, so orientation is ignored.
 */
using System;
using System.Collections;

using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
	public class PrintSorter : IComparer
	{
		int IComparer.Compare(Object o1, Object o2)
		{
			// These casts require both arguments to be Print instances.
			Print p1 = (Print)o1;
			Print p2 = (Print)o2;

			// A 15x10 print and a 10x15 print both give 10 and 15, so they compare equal.
			int width1 = Math.Min(p1.Width, p1.Height);
			int height1 = Math.Max(p1.Width, p1.Height);
			int width2  = Math.Min(p2.Width, p2.Height);
			int height2 = Math.Max(p2.Width, p2.Height);
			if (width1 < width2)
				return -1;
			else if (width1 > width2)
				return 1;
			else if (width1 == width2)
			{
				if (height1 < height2)
					return -1;
				else if (height1 > height2)
					return 1;
			}
			return 0;
		}
	}
}
