using System; using System.Collections;

namespace Fenvavik.MediaManager.FileSystem
{
    /// <summary>
    /// Represents a method to be called for retrieving the result indicating whether a file has matched with the predicate.
    /// </summary>
    /// <param name="summary"></param>
    /// <returns>True if the file has matched with the predicate; otherwise false.</returns>
    public delegate bool FilePredicate(IFileSummary summary);

    /// <summary>
    /// Represents a method to be called for retrieving the result indicating whether a folder has matched with the predicate.
    /// </summary>
    /// <param name="summary"></param>
    /// <returns>True if the folder has matched with the predicate; otherwise false.</returns>
    public delegate bool FolderPredicate(IFolderSummary summary);

    /// <summary>
    /// Exposes methods and properties for a file or folder based on their summary.
    /// </summary>
    public interface IFileOrFolder
    {
        /// <summary>
        /// Gets a value determining whether the current instance is a file.
        /// </summary>
        bool IsFile
        {
            // In the shown implementations, exactly one of IsFile and IsFolder is true.
            get;
        }

        /// <summary>
        /// Gets a value determining whether the current instance is a folder.
        /// </summary>
        bool IsFolder
        {
            get;
        }

        /// <summary>
        /// Gets the path of this (file | folder).
        /// </summary>
        string FullPath
        {
            // FolderSummary uses FullPath as its identity for Equals and GetHashCode, comparing
            // case-sensitively. An implementation should return the same string each time for the
            // same entry.
            get;
        }

        /// <summary>
        /// Gets the folder path that contains the specified file or folder. 
        /// </summary>
        string FolderPath
        {
            // For FolderSummary this is the full name of the parent directory.
            get;
        }
        /// <summary>
        /// Gets the name of this (file | folder).
        /// </summary>
        string Name
        {
            // The last path component only. FileSummary derives Extension from it.
            get;
        }

        /// <summary>
        /// Gets the attributes of this (file | folder).
        /// </summary>
        System.IO.FileAttributes Attributes
        {
            // A flags value, so test single flags with a bitwise AND. The enumerator uses the
            // Directory flag to separate files from folders.
            get;
        }

        /// <summary>
        /// Gets the creation time of this (file | folder).
        /// </summary>
        DateTime CreationTime
        {
            // FolderSummary returns DirectoryInfo.CreationTime, which is in local time.
            get;
        }

        /// <summary>
        /// Gets the last access time of this (file | folder).
        /// </summary>
        DateTime LastAccessTime
        {
            get;
        }

        /// <summary>
        /// Gets the last write time of this (file | folder).
        /// </summary>
        DateTime LastWriteTime
        {
            get;
        }
    }

    /// <summary>
    /// Exposes methods and properties for a file summary.
    /// </summary>
    public interface IFileSummary : IFileOrFolder
    {
        /// <summary>
        /// Returns the size, in bytes, of the current file.
        /// </summary>
        long FileSize
        {
            // A long is needed because sizes above 4,294,967,295 bytes do not fit in 32 bits.
            get;
        }

        /// <summary>
        /// Returns the extension of this file, including the period (.). 
        /// </summary>
        /// <remarks>
        /// If the file has no extension the <see cref="Extension"/> property returns string.empty.
        /// </remarks>
        string Extension
        {
            // Keeps the name's case, so "photo.JPG" gives ".JPG". A name with no period gives an
            // empty string.
            get;
        }
    }

    /// <summary>
    /// Exposes methods and properties for a file system directory.
    /// </summary>
    public interface IFileSystemDirectory
    {
        /// <summary>
        /// Retrieves an enumerable collection for this (file | folder).
        /// </summary>
        IEnumerable GetEnumerable();
        /// <summary>
        /// Retrieves a collection which contains all entries for this (file | folder).
        /// </summary>
        ICollection GetAll();
    }

    /// <summary>
    /// Exposes methods and properties for a file system provider.
    /// </summary>
    public interface IFileSystemProvider
    {
        /// <summary>
        /// Opens the specified folder with all files.
        /// </summary>
        /// <param name="path">The directory path that contains the specified file or folder.</param>
        IFileSystemDirectory OpenDirectory(string path);

        /// <summary>
        /// Opens all files corresponding to the specified folder.
        /// </summary>
        /// <param name="path">The directory path that contains the specified file or folder.</param>
        /// <param name="maxDepth">The maximum depth to search in specified folder(path).</param>
        IFileSystemDirectory OpenDirectory(string path, int maxDepth);

        /// <summary>
        /// Opens all files corresponding to the specified folder which has a file matched the <paramref name="fileFilter"/> predicate.
        /// </summary>
        /// <param name="path">The directory path that contains the specified file or folder.</param>
        /// <param name="maxDepth">The maximum depth to search in specified folder(path).</param>
        /// <param name="fileFilter">The filter('s content) to specify the search criteria for find the file in specified folder(path).</param>
        /// <returns></returns>
        IFileSystemDirectory OpenDirectory(string path, int maxDepth, FilePredicate fileFilter);

        /// <summary>
        /// Opens all files corresponding to the specified folder which has a file matched the <paramref name="fileFilter"/> predicate.
        /// </summary>
        /// <param name="path">The directory path that contains the specified file or folder.</param>
        /// <param name="maxDepth">The maximum depth to search in specified folder(path).</param>
        /// <param name="fileFilter">The filter('s content) to specify the search criteria for find the file in specified folder(path).</param>
        /// <param name="folderFilter">The filter('s content) to specify the search criteria for find the folder in specified folder(path).</param>
        /// <returns></returns>
        IFileSystemDirectory OpenDirectory(string path, int maxDepth, FilePredicate fileFilter, FolderPredicate folderFilter);
    }
}
