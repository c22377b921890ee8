/*
 * Created on 15-jun-2005
 */
using System;

namespace Fenvavik.MediaManager.Scanning
{
	/// <summary>
	/// Holds information about the scan result.
	/// </summary>
	public sealed class FileScanEventArgs : EventArgs
	{
		/// <summary>
		/// Holds one batch of scan results delivered by a Scan event.
		/// </summary>
		MediaItemList _items;
		
		MediaCatalog _catalog;
		
		public FileScanEventArgs(MediaCatalog catalog, MediaItemList items)
		{
			_catalog = catalog;
			_items = items;
		}
		
		public MediaCatalog Catalog {
			get {
				return _catalog;
			}
		}
		
		public MediaItemList Items {
			get {
				return _items;
			}
		}
	}
}
