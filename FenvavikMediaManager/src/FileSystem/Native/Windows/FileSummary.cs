using System.IO;

namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
    /// <summary>
    /// File entry built from the find data captured while walking a folder.
    /// </summary>
    internal sealed class FileSummary : FileOrFolder, IFileSummary
    {
        internal FileSummary(string path, NativeLayer.WIN32_FIND_DATA data)
            : base(path, data)
        {
        }

        /// <summary>
        /// Returns the extension of this file, including the period (.). 
        /// </summary>
        /// <remarks>
        /// If the file has no extension the <see cref="Extension"/> property returns string.empty.
        /// </remarks>
        public string Extension
        {
            get
            {
                // "photo.jpg" gives ".jpg", "archive.tar.gz" gives ".gz", and "README" gives an
                // empty string.
                return System.IO.Path.GetExtension(Name);
            }
        }

        /// <summary>
        /// Gets the size, in bytes, of the current file.
        /// </summary>
        public long FileSize
        {
            get
            {
                NativeLayer.WIN32_FIND_DATA data = GetData();
                // WIN32_FIND_DATA splits the size into two 32-bit words, where size = high × 2^32
                // + low. A high word of 1 and a low word of 16 give 4,294,967,312 bytes.
                return FileOrFolder.HighLowToLong(data.nFileSizeHigh, data.nFileSizeLow);
            }
        }
    }
}
