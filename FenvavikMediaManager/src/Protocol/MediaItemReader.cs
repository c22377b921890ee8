/*
 * Turns protocol result payloads into MediaItem objects. Both ReadList overloads require the value
 * type "ItemList" and treat the value as a collection of dictionaries, converting each one with
 * ReadItem. The ProcResult overload returns a new list. The SelResult overload appends to a list
 * supplied by the caller. ReadItem reads a fixed set of keys and parses numbers and timestamps
 * with the invariant culture.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Drawing;

namespace Fenvavik.MediaManager.Protocol
{
    internal sealed class MediaItemReader
    {
        /// <summary>
        /// Only static members are used, so the private constructor keeps any instance from being
        /// made.
        /// </summary>
        private MediaItemReader()
        {
            // prevent instantiation
        }

        /// <summary>
        /// A different value type throws InvalidCastException. A null or empty value gives a new
        /// empty list, never null.
        /// </summary>
        public static MediaItemList ReadList(ProcResult procRes)
        {
            if (procRes.ValueType != "ItemList")
            {
                throw new InvalidCastException("Result cannot be converted to ItemList");
            }

            ICollection coll;
            coll = procRes.Value as ICollection;
            if (coll == null || coll.Count < 1)
            {
                return new MediaItemList();
            }

            MediaItemList itemList = new MediaItemList(coll.Count);
            // Each element is cast to IDictionary, so an element of any other type throws
            // InvalidCastException.
            foreach (IDictionary itemVal in coll)
            {
                MediaItem item;
                item = ReadItem(itemVal);
                itemList.Add(item);
            }

            return itemList;
        }

        /// <summary>
        /// Appends nothing when the value is null or empty. Items are converted into an array
        /// first, so if one item fails, none from this page reach the caller's list.
        /// </summary>
        public static void ReadList(SelResult selRes, MediaItemList itemList)
        {
            if (selRes.ValueType != "ItemList")
            {
                throw new InvalidCastException("Result cannot be converted to ItemList");
            }

            ICollection coll;
            coll = selRes.Value as ICollection;
            if (coll == null || coll.Count < 1)
            {
                return;
            }

            MediaItem[] items = new MediaItem[coll.Count];
            int i = 0;
            foreach (IDictionary itemVal in coll)
            {
                items[i++] = ReadItem(itemVal);
            }

            itemList.AddRange(items);
        }

        /// <summary>
        /// A null value under a numeric key converts to 0. A null value under a string key throws
        /// NullReferenceException at ToString, so those entries must be present.
        /// </summary>
        private static MediaItem ReadItem(IDictionary value)
        {
            var i = new MediaItem();
            CultureInfo ci = CultureInfo.InvariantCulture;

            object strvalue;
            strvalue = value["_01"];
            // Accepts a number or a numeric string such as "42". Negative or non-numeric text
            // throws.
            i.Id = Convert.ToUInt32(strvalue, ci);

            strvalue = value["_02"];
            i.Uid = strvalue.ToString();

            strvalue = value["_04"];
            i.ScanStatus = strvalue.ToString();

            strvalue = value["_05"];
            i.DecodeStatus = strvalue.ToString();

            strvalue = value["_06"];
            i.ImportStatus = strvalue.ToString();

            strvalue = value["_07"];
            i.SourceVolume = strvalue.ToString();

            strvalue = value["_08"];
            i.SourcePath = strvalue.ToString();

            strvalue = value["_09"];
            i.SourceType = strvalue.ToString();

            strvalue = value["_10"];
            i.SourceFileSize = Convert.ToUInt32(strvalue, ci);

            // The source file time is optional: if it is null or empty, it is left unset.
            // Otherwise it must match the "s" sortable pattern
            // (year-month-dayThour:minute:second), or ParseExact throws FormatException.
            strvalue = value["_11"];
            if (strvalue != null)
            {
                string timeStr = strvalue.ToString();
                if (timeStr.Length > 0)
                {
                    i.SourceFileTime = DateTime.ParseExact(timeStr, "s", ci);
                }
            }

            int intVal;
            strvalue = value["_12"];
            intVal = Convert.ToInt32(strvalue, ci);

            int intVal2;
            strvalue = value["_13"];
            intVal2 = Convert.ToInt32(strvalue, ci);

            // Size takes width then height, so the first of each pair of keys is the width.
            i.SourceImageSize = new Size(intVal, intVal2);

            strvalue = value["_14"];
            i.ThumbName = strvalue.ToString();

            strvalue = value["_15"];
            i.ThumbExt = strvalue.ToString();

            strvalue = value["_16"];
            intVal = Convert.ToInt32(strvalue, ci);

            strvalue = value["_17"];
            intVal2 = Convert.ToInt32(strvalue, ci);

            i.ThumbImageSize = new Size(intVal, intVal2);

            strvalue = value["_18"];
            i.MetadataExt = strvalue.ToString();

            // Optional, and parsed the same way as the source file time.
            strvalue = value["_19"];
            if (strvalue != null)
            {
                string timeStr = strvalue.ToString();
                if (timeStr.Length > 0)
                {
                    i.CaptureTime = DateTime.ParseExact(timeStr, "s", ci);
                }
            }

            strvalue = value["_20"];
            i.Orientation = Convert.ToInt32(strvalue, ci);

            strvalue = value["_21"];
            i.OriginalFileSize = Convert.ToUInt32(strvalue, ci);

            strvalue = value["_22"];
            i.OriginalExt = strvalue.ToString();

            strvalue = value["_23"];
            intVal = Convert.ToInt32(strvalue, ci);

            strvalue = value["_24"];
            intVal2 = Convert.ToInt32(strvalue, ci);

            i.OriginalImageSize = new Size(intVal, intVal2);

            strvalue = value["_25"];
            i.ScreenExt = strvalue.ToString();


            strvalue = value["_26"];
            intVal = Convert.ToInt32(strvalue, ci);

            strvalue = value["_27"];
            intVal2 = Convert.ToInt32(strvalue, ci);

            i.ScreenImageSize = new Size(intVal, intVal2);

            strvalue = value["_28"];
            i.MediaNum = Convert.ToInt32(strvalue, ci);

            strvalue = value["_29"];
            i.AppData = strvalue.ToString();

            // Optional, and parsed the same way as the source file time.
            strvalue = value["_30"];
            if (strvalue != null)
            {
                string timeStr = strvalue.ToString();
                if (timeStr.Length > 0)
                {
                    i.ExifTime = DateTime.ParseExact(timeStr, "s", ci);
                }
            }

            return i;
        }
    }
}
