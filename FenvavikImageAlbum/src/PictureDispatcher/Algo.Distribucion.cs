using System;
using System.Collections;

namespace PictureDispatcher
{
	public partial class Algo
	{
		/// <summary>
		/// (INTERNAL) Divides the images evenly on the sheets, keeping their order: every sheet
		/// gets the same count and the first sheets one more each for the remainder. Example: 23
		/// pictures on 4 sheets gives 6, 6, 6 and 5.
		/// </summary>
		/// <param name="Data">Sorted list of timestamps.</param>
		/// <returns>Ordered list of SheetInfo.</returns>
		public ArrayList DefaultDistrib( ArrayList Data )
		{
			int lNbSheets = Math.Max( 1, this.NbSheets );
			int lBase = Data.Count / lNbSheets;
			int lRest = Data.Count % lNbSheets;
			ArrayList lGroups = new ArrayList( lNbSheets );
			int lStart = 0;
			for ( int lCnt = 0 ; lCnt < lNbSheets ; lCnt++ )
			{
				int lNb = lBase + ( ( lCnt < lRest ) ? 1 : 0 );
				lGroups.Add( new SheetInfo( lStart, lStart + lNb - 1 ) );
				lStart += lNb;
			}
			return lGroups;
		}
	}
}
