/*
 * Created on 15-jun-2005
 */
using System;

namespace Fenvavik.MediaManager.Scanning
{
	/// <summary>
	/// Holds information about the scaning results.
	/// </summary>
	public sealed class FileScanCompleteEventArgs : EventArgs 
	{
		string _errorMessage;
		
		int _fileCount;
		
		TimeSpan _elapsed;
		
		MediaCatalog _catalog;
		
		/// <summary>
		/// errorMessage must not be null, because HasError reads its Length. Success passes an
		/// empty string.
		/// </summary>
		public FileScanCompleteEventArgs(MediaCatalog catalog, string errorMessage, int fileCount, TimeSpan elapsed)
		{
			_errorMessage = errorMessage;
			_catalog = catalog;
			_fileCount = fileCount;
			_elapsed = elapsed;
		}
		
		public MediaCatalog Catalog {
			get {
				return _catalog;
			}
		}
		
		/// <summary>
		/// True for any non-empty message. An error report also has FileCount 0 and Elapsed of
		/// zero.
		/// </summary>
		public bool HasError {
			get {
				return _errorMessage.Length > 0;
			}
		}
		
		public string ErrorMessage {
			get {
				return _errorMessage;
			}
		}
		
		/// <summary>
		/// <para>The number of media items scanned.</para>
		/// </summary>
		public int FileCount {
			get {
				return _fileCount;
			}
		}
		
		/// <summary>
		/// <para>The elapsed time of the scan operation.</para>
		/// </summary>
		public TimeSpan Elapsed {
			get {
				return _elapsed;
			}
		}
	}
}
