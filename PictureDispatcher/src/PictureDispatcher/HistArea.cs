/*
 * Describes one range of histogram cells: its bounds, element count, peak index and the free cells
 * after it. It keeps the parent histogram's data offset and scale so that cell positions can be
 * mapped back to raw values. The other fields hold sheet-related figures and a validity flag,
 * which callers fill in later.
 */
namespace PictureDispatcher
{
    public class HistArea
    {
        public int Start = 0;
        public int End = 0;
        public int NbElems = 0;
        public int IndMax = 0;
        public int FreeCellsAfter = 0;
        public int RelatedHistoStart = 0;
        public float RelatedHistoScale = 0;
        public int OffsetInLinkingHisto = 0;
        public int NbCorrespondingSheets = 0;
        public int DeltaPictures = 0;
        public float DPPerSheet = 0;
        public bool AreaValid = false;

        public HistArea(int fStart, int fEnd, int fNbElems, int fIndMax, int fFreeCells, int fOffset, Histogram ParentHisto)
	    {
		    Start = fStart;
		    End = fEnd;
		    NbElems = fNbElems;
		    IndMax = fIndMax;
		    FreeCellsAfter = fFreeCells;
            OffsetInLinkingHisto = fOffset;
            // Offset and scale are copied when the area is built, so later changes to the parent
            // are not reflected here.
            RelatedHistoStart = ParentHisto.DataOffset;
            RelatedHistoScale = ParentHisto.Scale;
	    }

        /// <summary>
        /// NbCorrespondingSheets, DeltaPictures, DPPerSheet and AreaValid are not copied and keep
        /// their defaults of zero or false.
        /// </summary>
        public HistArea(HistArea ToCopy)
        {
            Start = ToCopy.Start;
            End = ToCopy.End;
            NbElems = ToCopy.NbElems;
            IndMax = ToCopy.IndMax;
            FreeCellsAfter = ToCopy.FreeCellsAfter;
            OffsetInLinkingHisto = ToCopy.OffsetInLinkingHisto;
            RelatedHistoStart = ToCopy.RelatedHistoStart;
            RelatedHistoScale = ToCopy.RelatedHistoScale;
        }

    }
}
