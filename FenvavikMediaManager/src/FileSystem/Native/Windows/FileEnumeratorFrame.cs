using System;

namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
    /// <summary>
    /// One level of the directory walk: the folder path, the search pattern, the depth below the
    /// root and the find handle. The frame owns the handle, and disposing the frame releases it.
    /// </summary>
    internal sealed class FileEnumeratorFrame : IDisposable
    {
        private readonly string _path;
        private readonly int _depth;
        private readonly string _pattern;
        private SafeFindHandle _findHandle;

        /// <summary>
        /// Creates a new instance of the <see cref="T:FileEnumeratorFrame"/> structure.
        /// </summary>
        /// <param name="path">The path that contains the specified file or folder.</param>
        /// <param name="pattern">The pattern filter of specified folder(path).</param>
        /// <param name="depth">The maximum depth to search in specified folder(path).</param>
        /// <param name="findHandle">A handle to the current directory search.</param>
        public FileEnumeratorFrame(string path, string pattern, int depth, SafeFindHandle findHandle)
        {
            // Path, pattern and handle are all required. Depth is not checked and is stored as
            // given.
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            if (pattern == null)
            {
                throw new ArgumentNullException("pattern");
            }

            if (findHandle == null)
            {
                throw new ArgumentNullException("findHandle");
            }
            _path = path;
            _pattern = pattern;
            _depth = depth;
            _findHandle = findHandle;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="T:FileEnumeratorFrame"/> object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // In the enumerator the pattern is the folder path joined with "*", so this names the
            // folder that the frame is listing.
            return _pattern;
        }

        /// <summary>
        /// release the search handle.
        /// </summary>
        public void Dispose()
        {
            DisposeHandle();
        }

        private void DisposeHandle()
        {
            // The null check makes repeated Dispose calls harmless. After the first call the
            // handle is gone and the later calls do nothing.
            if (_findHandle != null)
            {
                _findHandle.Dispose();
                _findHandle = null;
            }
        }

        /// <summary>
        /// Gets the path that contains the specified file or folder.
        /// </summary>
        public string Path
        {
            get
            {
                return _path;
            }
        }

        /// <summary>
        /// Gets the pattern filter of specified folder(path).
        /// </summary>
        public string Pattern
        {
            get
            {
                return _pattern;
            }
        }

        /// <summary>
        /// Gets the maximum depth to search in specified folder(path).
        /// </summary>
        public int Depth
        {
            get
            {
                return _depth;
            }
        }

        /// <summary>
        /// Gets or sets a handle to the current directory search.
        /// Setting the handle releases the previous handle.
        /// </summary>
        public SafeFindHandle FindHandle
        {
            get
            {
                return _findHandle;
            }
            set
            {
                // The old handle is released before the null check. A null value therefore still
                // leaves the frame without a handle, and IsInvalid then reports true.
                DisposeHandle();
                if (value == null)
                {
                    throw new ArgumentNullException("findHandle");
                }
                _findHandle = value;
            }
        }

        /// <summary>
        /// Gets the handle to the current directory search.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                // A disposed frame reports a zero handle instead of throwing.
                if (_findHandle == null)
                {
                    return IntPtr.Zero;
                }
                return _findHandle.Handle;
            }
        }

        /// <summary>
        /// Gets a value indicating the handle of search.
        /// </summary>
        public bool IsInvalid
        {
            get
            {
                if (_findHandle == null)
                {
                    return true;
                }
                return _findHandle.IsInvalid;
            }
        }
    }
}
