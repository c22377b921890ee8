/*
 * Stores a root path, depth limit and optional filters, and passes them to a new
 * FileOrFolderEnumerator on each GetEnumerator call, so every foreach starts a fresh walk.
 */
using System;
using System.Collections;

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// Walks a folder tree through the managed <see cref="FileOrFolderEnumerator"/>.
	/// </summary>
	internal sealed class FileSystemEnumerable : IEnumerable
	{
		readonly string             _path;
		readonly int                _maxDepth;
		readonly FolderPredicate    _folderFilter;
		readonly FilePredicate      _fileFilter;

		internal FileSystemEnumerable(string path, int maxDepth, FolderPredicate folderFilter, FilePredicate fileFilter)
		{
			// Only the path is checked; the depth and both filters pass through unchanged.
			if (path == null) {
				throw new ArgumentNullException("path");
			}
			_path = path;
			_maxDepth = maxDepth;
			_folderFilter = folderFilter;
			_fileFilter = fileFilter;
		}

		public IEnumerator GetEnumerator()
		{
			return new FileOrFolderEnumerator(_path, _maxDepth, _folderFilter, _fileFilter);
		}
	}
}
