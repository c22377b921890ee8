/*
 * Describes a sheet as an inclusive range of picture indices; NbElems counts both ends, so 10 to
 * 14 gives 5.
 */
namespace PictureDispatcher
{
    public class SheetInfo
    {
        public int Start = 0;
        public int End   = 0;
        public int NbElems = 0;

        public SheetInfo(int StartPict, int EndPict)
        {
            Start = StartPict;
            End   = EndPict;
            NbElems = EndPict - StartPict + 1;
        }

    }
}
