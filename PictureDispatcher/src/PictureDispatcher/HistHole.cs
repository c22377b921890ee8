/*
 * Records an inclusive run of histogram cells; Span counts both ends, so Start 3 and End 5 give 3.
 */
using System;

namespace PictureDispatcher
{
    public class HistHole
    {
        public int Start = 0;
        public int End = 0;
        public int Span = 0;

        public HistHole(int fStart, int fEnd)
        {
            Start = fStart;
            End = fEnd;
            Span = fEnd - fStart + 1;
        }
    }
}
