/*
 * Holds a directory path, a depth limit and optional file and folder predicates, and passes them
 * to a new FileSystemEnumerable on each request. GetAll drains one such enumeration into a list.
 */
using System;
using System.Collections;

namespace Fenvavik.MediaManager.FileSystem
{
	internal class FileSystemDirectory : IFileSystemDirectory
	{

		private readonly string _path;
		private readonly int _maxDepth;
		private readonly FilePredicate _fileFilter;
		private readonly FolderPredicate _folderFilter;

		public FileSystemDirectory(string path)
			: this(path, 0)
		{
		}

		public FileSystemDirectory(string path, int maxDepth)
			: this(path, maxDepth, null, null)
		{
		}

		public FileSystemDirectory(string path, int maxDepth, FilePredicate fileFilter)
			: this(path, maxDepth, fileFilter, null)
		{
		}

		public FileSystemDirectory(string path, int maxDepth, FilePredicate fileFilter, FolderPredicate folderFilter)
		{
			// Only the path is checked; null filters are accepted and passed on unchanged.
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			_path = path;
			_maxDepth = maxDepth;
			_fileFilter = fileFilter;
			_folderFilter = folderFilter;
		}

		public IEnumerable GetEnumerable()
		{
			// The enumerable receives the folder predicate before the file predicate.
			return new FileSystemEnumerable(_path, _maxDepth, _folderFilter, _fileFilter);
		}

		public ICollection GetAll()
		{
			// The 36 is only the initial capacity; the list grows as needed.
			ArrayList temp = new ArrayList(36);
			foreach (IFileOrFolder f in GetEnumerable())
			{
				temp.Add(f);
			}
			return temp;
		}
	}
}
