using System;
using System.Collections;
using System.Globalization;

using Fenvavik.MediaManager.Diagnostics;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>Provides means to convert a selection result from a stats
    /// request into .NET objects.</summary>
    internal sealed class StatsReader
    {
        private StatsReader() {}


        /// <summary>Parses a selection result containing the result of an "item
        /// stats" server request into a media item selection.</summary>
        /// <param name="selRes">The selection result to parse.</param>
        /// <param name="itemList">An item stats list to receive the parsed
        /// information.</param>
        /// <exception cref="InvalidCastException">The specified selection
        /// result does not contain an item stats result.</exception>
        public static void ReadList(SelResult selRes,
                ItemStatsList itemList) {
            // The stats reply is accepted only when tagged "ItemList"; any other tag is treated as
            // a wrong result kind.
            if (selRes.ValueType != "ItemList")
                { throw new InvalidCastException(
                        "Result cannot be converted to ItemList"); }

            ICollection ids = selRes.Value as ICollection;
            // A missing or empty value leaves itemList untouched rather than failing.
            if (ids == null || ids.Count < 1)
                { return; }

            ItemStats[] stats = new ItemStats[ids.Count];
            int pos = 0;
            // Every element must be an IDictionary, or the foreach cast throws
            // InvalidCastException.
            foreach (IDictionary idValue in ids) {
                stats[pos++] = ReadItem(idValue); }

            // Items are added in one batch, and only after all of them parsed, so a failing entry
            // adds nothing.
            itemList.AddRange(stats);
        }

        /// <summary>
        /// A missing key yields null; Convert.ToUInt32 turns null into 0, but "_02" would throw on
        /// ToString.
        /// </summary>
        private static ItemStats ReadItem(IDictionary value) {
            ItemStats itemStat = new ItemStats();
            // Invariant culture keeps numeric text parsing independent of the client locale.
            CultureInfo ic = CultureInfo.InvariantCulture;
            object o;

            o = value["_01"];
            itemStat.Id = Convert.ToUInt32(o, ic);

            o = value["_02"];
            itemStat.Uid = o.ToString();

            o = value["_03"];
            itemStat.ScanTime = Convert.ToUInt32(o, ic);

            o = value["_04"];
            itemStat.ImportTime = Convert.ToUInt32(o, ic);

            o = value["_05"];
            itemStat.MetadataTime = Convert.ToUInt32(o, ic);

            o = value["_06"];
            itemStat.ThumbnailTime = Convert.ToUInt32(o, ic);

            o = value["_07"];
            itemStat.CopyTime = Convert.ToUInt32(o, ic);

            o = value["_08"];
            itemStat.DecodeTime = Convert.ToUInt32(o, ic);

            o = value["_09"];
            itemStat.ScreenTime = Convert.ToUInt32(o, ic);

            return itemStat;
        }
    }
}
