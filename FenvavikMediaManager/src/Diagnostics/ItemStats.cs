/*
 * Holds timing counters for one media item, keyed by a uid string that alone decides equality,
 * hashing and text form. Id and every timing counter are ignored when comparing two instances. The
 * parameterless constructor leaves the uid null, so such an instance hashes to 0, prints as an
 * empty string and equals nothing.
 */
using System;

namespace Fenvavik.MediaManager.Diagnostics
{
    [Serializable]
    public sealed class ItemStats
    {
        private uint _id;
        private string _uid;
        /// <summary>
        /// The timing counters are plain uint values; no unit or range is enforced here, and they
        /// start at 0.
        /// </summary>
        private uint _scanTime;
        private uint _importTime;
        private uint _metadataTime;
        private uint _thumbnailTime;
        private uint _copyTime;
        private uint _decodeTime;
        private uint _screenTime;

        public ItemStats()
        {
        }

        /// <summary>
        /// Only the uid is validated: null throws, but an empty string is accepted and then makes
        /// Equals return false for this instance.
        /// </summary>
        public ItemStats(uint id, string uid)
        {
            if (uid == null)
            {
                throw new ArgumentNullException("uid");
            }

            _id = id;
            _uid = uid;
        }

        /// <summary>
        /// Built from the uid alone, to match Equals; a null uid gives 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (_uid == null)
            {
                return 0;
            }

            return _uid.GetHashCode();
        }

        /// <summary>
        /// An instance whose uid is null or empty compares unequal to every object. Otherwise uids
        /// are compared ordinally, so "a" and "A" differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ItemStats))
            {
                return false;
            }

            ItemStats other = (ItemStats)obj;
            if (_uid == null || other._uid == null)
            {
                return false;
            }

            if (_uid.Length < 1 || other._uid.Length < 1)
            {
                return false;
            }

            return 0 == string.CompareOrdinal(_uid, other._uid);
        }

        public override string ToString()
        {
            if (_uid == null)
            {
                return string.Empty;
            }

            return _uid;
        }

        public uint Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Uid
        {
            get { return _uid; }
            // Unlike the constructor, the setter accepts null. Changing the uid changes the hash
            // code, so an instance stored in a hash-based collection should not be changed.
            set { _uid = value; }
        }

        public uint MetadataTime
        {
            get { return _metadataTime; }
            set { _metadataTime = value; }
        }

        public uint ScanTime
        {
            get { return _scanTime; }
            set { _scanTime = value; }
        }

        public uint ImportTime
        {
            get { return _importTime; }
            set { _importTime = value; }
        }

        public uint ThumbnailTime
        {
            get { return _thumbnailTime; }
            set { _thumbnailTime = value; }
        }

        public uint CopyTime
        {
            get { return _copyTime; }
            set { _copyTime = value; }
        }

        public uint DecodeTime
        {
            get { return _decodeTime; }
            set { _decodeTime = value; }
        }

        public uint ScreenTime
        {
            get { return _screenTime; }
            set { _screenTime = value; }
        }
    }
}
