/*
 * Walks one directory level within a folder walk, holding the folder's path and depth. It lists
 * the files and subfolders only on the first fetch of each, then steps through each list with its
 * own cursor. A caller calls FetchNextFile or FetchNextFolder and reads CurrentFile or
 * CurrentFolder only while the fetch returns true. Before the first fetch, and after the end, the
 * Current properties return an empty string.
 */
using System;
using System.IO;

namespace Fenvavik.MediaManager.FileSystem
{
    internal sealed class FileEnumeratorFrame
    {
        readonly string _path;
        readonly int _depth;
        string[] _files;
        int _fileIndex;
        string[] _folders;
        int _folderIndex;

        public FileEnumeratorFrame(string path, int depth)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            _path = path;
            // Depth is stored as given and not checked here.
            _depth = depth;
        }

        public override string ToString()
        {
            return _path;
        }

        public string Path
        {
            get { return _path; }
        }

        public int Depth
        {
            get { return _depth; }
        }

        /// <summary>
        /// The first call loads the listing and stays on index 0; each later call advances one
        /// step. With two files, the calls return true, true, then false. The listing is a
        /// snapshot, so files created later are not seen.
        /// </summary>
        public bool FetchNextFile()
        {
            if (_files == null)
            {
                // A folder that does not exist gives an empty list rather than an exception.
                if (Directory.Exists(_path))
                {
                    _files = Directory.GetFiles(_path);
                }
                else
                {
                    _files = new string[0];
                }
            }
            else
            {
                ++_fileIndex;
            }

            if (_fileIndex >= _files.Length)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works like FetchNextFile, but with its own list and cursor, so files and folders can be
        /// walked in any order.
        /// </summary>
        public bool FetchNextFolder()
        {
            if (_folders == null)
            {
                if (Directory.Exists(_path))
                {
                    _folders = Directory.GetDirectories(_path);
                }
                else
                {
                    _folders = new string[0];
                }
            }
            else
            {
                ++_folderIndex;
            }

            if (_folderIndex >= _folders.Length)
            {
                return false;
            }

            return true;
        }

        public string CurrentFile
        {
            get
            {
                if (_files == null)
                {
                    return string.Empty;
                }

                if (_fileIndex >= _files.Length)
                {
                    return string.Empty;
                }

                return _files[_fileIndex];
            }
        }

        public string CurrentFolder
        {
            get
            {
                if (_folders == null)
                {
                    return string.Empty;
                }

                if (_folderIndex >= _folders.Length)
                {
                    return string.Empty;
                }

                return _folders[_folderIndex];
            }
        }
    }
}
