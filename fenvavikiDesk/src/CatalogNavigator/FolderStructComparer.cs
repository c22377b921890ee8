/*
 * Orders FolderStruct items by FolderName, ignoring case and using the invariant culture, so
 * "alpha" and "Alpha" compare as equal and sort the same on every machine locale.
 */
using System;
using System.Collections;
using fenvavik.ProductModel;

namespace fenvavik.iDesk
{
	public class FolderStructComparer : IComparer
	{

		#region IComparer Members

		public int Compare(Object item1, Object item2)
		{
			// Returns 0 when item1 is not a FolderStruct, so such pairs count as equal.
			if( ((item1 is FolderStruct) && (item1 is FolderStruct)))
			{
				FolderStruct p1 = item1 as FolderStruct;
				FolderStruct p2 = item2 as FolderStruct;

				// The as cast gives null when item2 is not a FolderStruct, so that case also
				// returns 0.
				if ((p1 == null) || (p2 == null))
				{
					return 0;
				}

                //REDUX - Sorting must be by name
                return String.Compare(p1.FolderName, p2.FolderName, true, System.Globalization.CultureInfo.InvariantCulture);
			}
			return 0;
		}

		#endregion
	}
}
