/*
 * Immutable closed range of item ids. The constructor orders the bounds so that From is never
 * above To. Its text form is one number for a single id, or "from-to" for more, always written
 * with the invariant culture. Format joins many ranges with a separator, and SetSelectionCommand
 * uses it to build its request.
 */
using System;
using System.Text;
using System.Globalization;

namespace Fenvavik.MediaManager
{
    /// <summary>
    /// Represents a closed range of media item unique identifiers.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    public sealed class MediaItemRange
    {
        private readonly uint _from;
        private readonly uint _to;

        /// <summary>
        /// Each access returns a new range covering only id 0, so its Length is 1.
        /// </summary>
        public static MediaItemRange Empty
        {
            get
            {
                return new MediaItemRange(0, 0);
            }
        }

        /// <summary>
        /// The upper bound is int.MaxValue (2147483647), not uint.MaxValue.
        /// </summary>
        public static MediaItemRange All
        {
            get
            {
                return new MediaItemRange(1, int.MaxValue);
            }
        }

        /// <summary>
        /// The bounds may be given in either order: (7, 3) yields 3 to 7.
        /// </summary>
        public MediaItemRange(uint from, uint to)
        {
            _from = Math.Min(from, to);
            _to = Math.Max(from, to);
        }

        public MediaItemRange(uint singleValue)
        {
            _from = _to = singleValue;
        }

        public uint From
        {
            get { return _from; }
        }

        public uint To
        {
            get { return _to; }
        }

        /// <summary>
        /// Counts both ends: 3 to 7 gives 5, and a single id gives 1.
        /// </summary>
        public uint Length
        {
            get { return 1 + _to - _from; }
        }

        /// <summary>
        /// Equal ranges hash alike. A single-id range always hashes to 0, since x ^ x is 0.
        /// </summary>
        public override int GetHashCode()
        {
            return _from.GetHashCode() ^ _to.GetHashCode();    
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is MediaItemRange))
            {
                return false;
            }

            MediaItemRange other = (MediaItemRange)obj;
            return _from == other._from && _to == other._to;            
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            CultureInfo US = CultureInfo.InvariantCulture;
            ToString(sb, US);
            return sb.ToString();
        }

        public void ToString(StringBuilder buffer)
        {
            CultureInfo US = CultureInfo.InvariantCulture;
            ToString(buffer, US);
        }

        /// <summary>
        /// Appends to the buffer without clearing it. It writes "5" for a single id and "3-7" for a
        /// wider range.
        /// </summary>
        public void ToString(StringBuilder buffer, IFormatProvider numberFormat)
        {
            buffer.Append(_from.ToString(numberFormat));

            if (this.Length > 1)
            {
                buffer.Append('-');
                buffer.Append(_to.ToString(numberFormat));
            }
        }

        public static string Format(MediaItemRange[] ranges)
        {
            return Format(ranges, ',');
        }

        /// <summary>
        /// Null or empty input gives an empty string. For example, ranges 1 and 3 to 7 with ','
        /// give "1,3-7". Putting the separator before every range except the first avoids a
        /// trailing separator.
        /// </summary>
        public static string Format(MediaItemRange[] ranges, char separator)
        {
            if (ranges == null || ranges.Length < 1)
            {
                return string.Empty;
            }

            IFormatProvider provider = CultureInfo.InvariantCulture;
            StringBuilder buffer = new StringBuilder(ranges.Length * 4);

            MediaItemRange range = ranges[0];
            range.ToString(buffer, provider);
            for (int i = 1; i < ranges.Length; ++i)
            {
                range = ranges[i];
                buffer.Append(separator);
                range.ToString(buffer, provider);
            }

            return buffer.ToString();
        }
    }
}
