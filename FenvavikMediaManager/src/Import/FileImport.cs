using System;
using System.Diagnostics.CodeAnalysis;
using Fenvavik.MediaManager.Protocol;
using Fenvavik.MediaManager.Import;

namespace Fenvavik.MediaManager.Import
{
	/// <summary>
	/// Event data for media items imported into a catalog.
	/// </summary>
	public sealed class FileImportEventArgs : EventArgs
	{
		readonly MediaItemList     _items;
		readonly MediaCatalog      _catalog;

		/// <summary>
		/// Initializes a new instance of the FileImportEventArgs class.
		/// </summary>
		/// <param name="catalog">The media catalog.</param>
		/// <param name="items">The imported media items.</param>
		public FileImportEventArgs(MediaCatalog catalog, MediaItemList items)
		{
			// Both references are stored as given, so all handlers share the same list object
			// rather than a copy.
			_catalog = catalog;
			_items = items;
		}

		/// <summary>
		/// Gets the media catalog.
		/// </summary>
		public MediaCatalog Catalog
		{
			get { return _catalog; }
		}

		/// <summary>
		/// Gets the enumeration of media items.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public MediaItemList Items
		{
			get { return _items; }
		}
	}

	/// <summary>
	/// Event data for a finished file import.
	/// </summary>
	public sealed class FileImportCompleteEventArgs : EventArgs
	{
		readonly string      _errorMessage;
		readonly int         _fileCount;
		readonly TimeSpan    _elapsed;
		readonly MediaCatalog _catalog;

		/// <summary>
		/// Initializes a new instance of the FileImportCompleteEventArgs class.
		/// </summary>
		/// <param name="catalog">The media catalog.</param>
		/// <param name="errorMessage">The error message, empty when none.</param>
		/// <param name="fileCount">The number of imported files.</param>
		/// <param name="elapsed">The elapsed time.</param>
		public FileImportCompleteEventArgs(MediaCatalog catalog, string errorMessage, int fileCount, TimeSpan elapsed)
		{
			// errorMessage must not be null, because HasError reads its Length. Pass an empty
			// string for a successful import.
			_errorMessage = errorMessage;
			_catalog = catalog;
			_fileCount = fileCount;
			_elapsed = elapsed;
		}

		/// <summary>
		/// Gets the media catalog.
		/// </summary>
		public MediaCatalog Catalog
		{
			get { return _catalog; }
		}

		/// <summary>
		/// Indicates the import ended with an error.
		/// </summary>
		public bool HasError
		{
			// Only a non-empty message counts as an error; fileCount and elapsed play no part.
			get { return _errorMessage.Length > 0; }
		}

		/// <summary>
		/// Gets the error message.
		/// </summary>
		public string ErrorMessage
		{
			get { return _errorMessage; }
		}

		/// <summary>
		/// Gets the number of imported files.
		/// </summary>
		public int FileCount
		{
			get { return _fileCount; }
		}

		/// <summary>
		/// Gets the elapsed time.
		/// </summary>
		public TimeSpan Elapsed
		{
			get { return _elapsed; }
		}
	}
}
