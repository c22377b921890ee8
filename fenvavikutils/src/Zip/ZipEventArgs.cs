/*
 * Carries the progress of a zip operation to event handlers: a total count, the current index, and
 * optionally an entry's file path and stream, plus a percentage derived from the two counts. The
 * three delegates share this argument type for start, end and per-entry notifications.
 */
using System;
using System.IO;
namespace fenvavik.utils
{
    public class ZipEventArgs : EventArgs
    {
        public ZipEventArgs(int count, int currentindex, string filepath, Stream stream)
        {
            this.count = count;
            this.currentindex = currentindex;
            this.filepath = filepath;
            this.stream = stream;
        }
        /// <summary>
        /// The shorter constructors leave path and stream null; the count-only form also sets the
        /// index to 0.
        /// </summary>
        public ZipEventArgs(int count, int currentindex)
            : this(count, currentindex, null, null)
        {
        }
        public ZipEventArgs(int count)
            : this(count, 0, null, null)
        {
        }

        public int Count { get { return count; } }
        public int CurrentIndex { get { return currentindex; } }
        /// <summary>
        /// For example, index 3 of count 12 gives 25; a count of zero returns 0 rather than the NaN
        /// or infinity that double division would yield.
        /// </summary>
        public double ProgressPercent
        {
            get
            {
                if (count == 0)
                    return 0;
                return (double)currentindex / (double)count * 100;
            }
        }
        public string FilePath { get { return filepath; } }
        public Stream Stream { get { return stream; } }

        private int count;
        private int currentindex;
        private string filepath;
        private Stream stream;
    }
    public delegate void ZipStartEventHandler(object sender, ZipEventArgs args); //Is sent when the operation starts
    public delegate void ZipEndEventHandler(object sender, ZipEventArgs args); //Is sent when the operation ends, successfully or not.
    public delegate void ZipEntryEventHandler(object sender, ZipEventArgs args); //Is sent for each entry.
}
