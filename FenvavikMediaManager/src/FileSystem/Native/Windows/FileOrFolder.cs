/*
 * Wraps one native find-data record together with the folder it was found in. It exposes the
 * entry's name, its attributes, its timestamps converted from FILETIME halves to DateTime, and a
 * full path that is built once and cached. Equality, hashing and ToString all go through that full
 * path. Subclasses reach the raw record through GetData and can reuse HighLowToLong to join split
 * 64-bit values.
 */
using System;
using System.IO;


namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
    internal abstract class FileOrFolder
    {
        private readonly NativeLayer.WIN32_FIND_DATA _data;
        private readonly string _path;
        private string _fullPath;

        /// <summary>
        /// Neither argument is checked. A null path surfaces later, when FullPath calls
        /// Path.Combine, which throws on null.
        /// </summary>
        internal FileOrFolder(string path, NativeLayer.WIN32_FIND_DATA data)
        {
            _path = path;
            _data = data;
        }

        #region Object overrides
        /// <summary>
        /// Accepts any object that implements IFileOrFolder and compares full paths with ==, which
        /// is ordinal. Paths that differ only in letter case are therefore unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            IFileOrFolder other = obj as IFileOrFolder;
            if (other == null)
            {
                return false;
            }

            return FullPath == other.FullPath;
        }

        public override string ToString()
        {
            return FullPath;
        }

        public override int GetHashCode()
        {
            return FullPath.GetHashCode();
        }
        #endregion

        protected NativeLayer.WIN32_FIND_DATA GetData()
        {
            return _data;
        }

        /// <summary>
        /// IsFile and IsFolder both test only the Directory bit, so exactly one of them is true.
        /// </summary>
        public bool IsFile
        {
            get
            {
                return 0 == ((int)_data.dwFileAttributes & (int)FileAttributes.Directory);
            }
        }

        public bool IsFolder
        {
            get
            {
                return 0 != ((int)_data.dwFileAttributes & (int)FileAttributes.Directory);
            }
        }

        public string Name
        {
            get
            {
                return _data.cFileName;
            }
        }

        public FileAttributes Attributes
        {
            get
            {
                return _data.dwFileAttributes;
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return FILETIMEToDateTime(_data.ftCreationTime_dwHighDateTime, _data.ftCreationTime_dwLowDateTime);
            }
        }

        public DateTime LastAccessTime
        {
            get 
            {
                return FILETIMEToDateTime(_data.ftLastAccessTime_dwHighDateTime, _data.ftLastAccessTime_dwLowDateTime);
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return FILETIMEToDateTime(_data.ftLastWriteTime_dwHighDateTime, _data.ftLastWriteTime_dwLowDateTime);
            }
        }

        /// <summary>
        /// Computed on first access from the folder path and the entry name, then reused. Both
        /// parts are fixed, so the cached value cannot go stale.
        /// </summary>
        public string FullPath
        {
            get
            {
                if (_fullPath == null)
                {
                    _fullPath = Path.Combine(_path, _data.cFileName);
                }
                return _fullPath;
            }
        }

        public string FolderPath
        {
            get
            {
                return _path;
            }
        }

        /// <summary>
        /// DateTime.FromFileTime returns the time in the local time zone.
        /// </summary>
        private static DateTime FILETIMEToDateTime(int dwHighDateTime, int dwLowDateTime)
        {
            return DateTime.FromFileTime(HighLowToLong(dwHighDateTime, dwLowDateTime));
        }

        /// <summary>
        /// The low half is cast to uint first, so its sign bit is not spread into the high 32 bits.
        /// Example: high 1 and low -1 give 0x1FFFFFFFF, which is 8589934591.
        /// </summary>
        protected static long HighLowToLong(int dwHigh, int dwLow)
        {
            uint u = (uint)dwLow;
            long l = ((long)dwHigh << 32) | u;
            return l;
        }
    }
}
