/*
 * Holds the root path, depth limit and optional filters for a directory walk; each GetEnumerator
 * call builds a new FileOrFolderEnumerator from them, so every foreach starts again at the root.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections;

namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
	/// <summary>
	/// Provides objects that represent the paths to all files and folders hierarchically 
	/// under a specified directory.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
	internal sealed class FileSystemEnumerable : IEnumerable
	{
		readonly string             _path;
		readonly int                _maxDepth;
		readonly FolderPredicate    _folderFilter;
		readonly FilePredicate      _fileFilter;

		internal FileSystemEnumerable(string path, int maxDepth, FolderPredicate folderFilter, FilePredicate fileFilter)
		{
			if (path == null) {
				throw new ArgumentNullException("path");
			}
			_path = path;
			_maxDepth = maxDepth;
			_folderFilter = folderFilter;
			_fileFilter = fileFilter;
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			// A null filter passes every file or folder, since the enumerator only applies
			// predicates that are set.
			return new FileOrFolderEnumerator(_path, _maxDepth, _folderFilter, _fileFilter);
		}

		#endregion
	}
}
