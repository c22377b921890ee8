using System;

namespace PictureDispatcher
{
	/// <summary>
	/// One div of a histogram, delimitating a crown.
	/// </summary>
	public class HistArea
	{
		/// <summary>
		/// Index of first spot of the area
		/// </summary>
		public int Start = 0;
		/// <summary>
		/// Index of last spot of the ares
		/// </summary>
		public int End = 0;
		/// <summary>
		/// Number of pictures included in the area
		/// </summary>
		public int NbElems = 0;
		/// <summary>
		/// Index of the index of the maximum of the histogram bar within this area
		/// </summary>
		public int IndMax = 0;
		/// <summary>
		/// Number of free cells immediatly after the last spot of the group.
		/// </summary>
		public int FreeCellsAfter = 0;
		/// <summary>
		/// Start index of the original base histogramm, used for position normalization
		/// </summary>
		public int RelatedHistoStart = 0;
		/// <summary>
		/// Scale of the original histogramm, cf #RelatedHistoStart
		/// </summary>
		public float RelatedHistoScale = 0;
		/// <summary>
		/// Position to substract to a position to match the position system of the NEXT histogram during a comparision to the NEXT histo.
		/// </summary>
		public int OffsetInLinkingHisto = 0;
		/// <summary>
		/// When a comparison between two group of histograms is made, this stores the number of sheet associated to the current histogram
		/// </summary>
		public int NbCorrespondingSheets = 0;
		/// <summary>
		/// When a comparison is made between two group of histograms, this stores the delta number of elements.
		/// </summary>
		public int DeltaPictures = 0;
		/// <summary>
		/// When a comparision is made between two group of histograms, this stores the theorical delta number of elements ideally to be moved to have each sheet exactly filled with the same number of elements
		/// </summary>
		public float DPPerSheet = 0;
		/// <summary>
		/// If false, the removal of this area is scheduled, meaning that it has been to small and goes out of the histogram limits.
		/// </summary>
		public bool AreaValid = false;

		/// <summary>
		/// A copy constructor
		/// </summary>
		/// <param name="ToCopy">The area to copy.</param>
		public HistArea(HistArea ToCopy)
		{
			// Only position and normalization fields are copied; NbCorrespondingSheets,
			// DeltaPictures, DPPerSheet and AreaValid start again at their defaults, so AreaValid
			// is false on every copy.
			Start = ToCopy.Start;
			End = ToCopy.End;
			NbElems = ToCopy.NbElems;
			IndMax = ToCopy.IndMax;
			FreeCellsAfter = ToCopy.FreeCellsAfter;
			OffsetInLinkingHisto = ToCopy.OffsetInLinkingHisto;
			RelatedHistoStart = ToCopy.RelatedHistoStart;
			RelatedHistoScale = ToCopy.RelatedHistoScale;
		}
		/// <summary>
		/// A constructor by filling
		/// </summary>
		/// <param name="fStart">Index of first spot of the area</param>
		/// <param name="fEnd">Index of last spot of the area</param>
		/// <param name="fNbElems">Number of pictures included in the area</param>
		/// <param name="fIndMax">Index of the maximum within this area</param>
		/// <param name="fFreeCells">Number of free cells after the area</param>
		/// <param name="fOffset">Offset in the linking histogram</param>
		/// <param name="ParentHisto">Histogram the area belongs to</param>
		public HistArea(int fStart, int fEnd, int fNbElems, int fIndMax, 
			int fFreeCells, int fOffset, Histogram ParentHisto)
		{
			// Start and End are inclusive spot indices, so an area from 3 to 5 covers three bars.
			Start = fStart;
			End = fEnd;
			NbElems = fNbElems;
			IndMax = fIndMax;
			FreeCellsAfter = fFreeCells;
			OffsetInLinkingHisto = fOffset;
			// The parent's offset and scale are captured as values, so later changes to the parent
			// histogram do not reach this area.
			RelatedHistoStart = ParentHisto.DataOffset;
			RelatedHistoScale = ParentHisto.Scale;
		}
	}
}
