using System;

namespace PictureDispatcher
{
	/// <summary>
	/// Defines an empty separation between two groups of histogram areas, within a Histogram.
	/// </summary>
	public class HistHole
	{
		/// <summary>
		/// Start spot index
		/// </summary>
		public int Start = 0;
		/// <summary>
		/// End spot index
		/// </summary>
		public int End = 0;
		/// <summary>
		/// Number of spot spanned
		/// </summary>
		public int Span = 0;

		/// <summary>
		/// Both bounds are inclusive; a hole from 4 to 6 spans 3 spots, and a start above the end
		/// gives a span of zero or less.
		/// </summary>
		public HistHole(int fStart, int fEnd)
		{
			Start = fStart;
			End = fEnd;
			Span = fEnd - fStart + 1;
		}
	}
}
