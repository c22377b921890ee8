using System; using System.IO;

namespace Fenvavik.MediaManager.FileSystem
{
    /// <summary>
    /// Folder summary backed by a DirectoryInfo. Equality and hash code both use FullPath, so two
    /// summaries of the same path are interchangeable as keys.
    /// </summary>
    internal sealed class FolderSummary : IFolderSummary
    {
        private readonly DirectoryInfo _info;

        internal FolderSummary(DirectoryInfo info)
        {
            // The info must not be null. Nothing checks it here, and every member reads it.
            _info = info;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Any IFileOrFolder with the same FullPath is equal, even a file summary. The string
            // comparison is ordinal and case-sensitive, so "C:\A" and "c:\a" differ.
            IFileOrFolder other = obj as IFileOrFolder;
            if (other == null)
            {
                return false;
            }
            else
            {
                return this.FullPath == other.FullPath;
            }
        }

        public override int GetHashCode()
        {
            // Uses the same key as Equals, so equal objects always share a hash code.
            return FullPath.GetHashCode();
        }

        public override string ToString()
        {
            return this.FullPath;
        }
        
        #region Implementation of IFileOrFolder
        
        /// <summary>
        /// Gets a value determining whether the current instance is a file.
        /// </summary>
        public bool IsFile
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value determining whether the current instance is a folder.
        /// </summary>
        public bool IsFolder
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the name of this (file | folder).
        /// </summary>
        public string Name
        {
            get
            {
                return _info.Name;
            }
        }

        /// <summary>
        /// Gets the attributes of this (file | folder).
        /// </summary>
        public FileAttributes Attributes
        {
            get
            {
                return _info.Attributes;
            }
        }

        /// <summary>
        /// Gets the creation time of this (file | folder).
        /// </summary>
        public DateTime CreationTime
        {
            get
            {
                return _info.CreationTime;
            }
        }

        /// <summary>
        /// Gets the last access time of this (file | folder).
        /// </summary>
        public DateTime LastAccessTime
        {
            get
            {
                return _info.LastAccessTime;
            }
        }

        /// <summary>
        /// Gets the last write time of this (file | folder).
        /// </summary>
        public DateTime LastWriteTime
        {
            get
            {
                return _info.LastWriteTime;
            }
        }

        /// <summary>
        /// Gets the path of this (file | folder).
        /// </summary>
        public string FullPath
        {
            get
            {
                return _info.FullName;
            }
        }

        public string FolderPath
        {
            get { return _info.Parent.FullName; }
        }
        #endregion
    }
}
