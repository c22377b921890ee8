/*
 * Holds album job settings as five groups of public fields, each with a SizeF print size, a
 * PaperSurfaceIOF value and an integer frame number.
 */
using System.Drawing;

namespace Fenvavik.IOF
{
    /// <summary>
    /// Nothing validates the fields, so unassigned sizes stay 0 by 0 and frame numbers stay 0.
    /// </summary>
    public sealed class JobParam_ALBUM
    {
        public SizeF liningPrintSizeMm;
        public PaperSurfaceIOF liningPaperSurface;
        public int liningFrameNumber;

        public SizeF coverPrintSizeMm;
        public PaperSurfaceIOF coverPaperSurface;
        public int coverFrameNumber;

        public SizeF backCoverPrintSizeMm;
        public PaperSurfaceIOF backCoverPaperSurface;
        public int backCoverFrameNumber;

        public SizeF frontPagePrintSizeMm;
        public PaperSurfaceIOF frontPagePaperSurface;
        public int frontPageFrameNumber;

        public SizeF backPagePrintSizeMm;
        public PaperSurfaceIOF backPagePaperSurface;
        public int backPageFrameNumber;
    }
}
