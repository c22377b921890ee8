/*
 * Streams the media items of a server procedure one by one, fetching them in small batches as the
 * caller advances. The procedure is started lazily through the StartProcHandler on the first
 * fetch; Process from the base class then asks for more results, and OnItemsReceived appends each
 * batch to _items, which keeps every item received. Dispose drops the buffer and calls End.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Fenvavik.MediaManager.Protocol
{
	internal class GetResultsEnumerator : GetResultsImpl, IEnumerator, IDisposable
	{
		#region members
		readonly StartProcHandler      _handler;
		MediaItem                      _currentItem;
		ArrayList                      _items = new ArrayList();
		int                            _currentIndex = -1;
		#endregion

		internal GetResultsEnumerator(MediaCatalog catalog, StartProcHandler handler)
		{
			if (catalog == null) {
				throw new ArgumentNullException("catalog");
			}
			if (handler == null) {
				throw new ArgumentNullException("handler");
			}
			_handler = handler;
			_catalog = catalog;
		}

		internal IList RawList
		{
			get { return ArrayList.ReadOnly(_items); }
		}

		#region IEnumerator Members

		public object Current
		{
			get {
				if (_items == null) {
					throw new ObjectDisposedException("GetResultsEnumerator");
				}
				return _currentItem; 
			}
		}

		/// <summary>
		/// Advances to the next item, fetching more results from the server when needed.
		/// </summary>
		/// <returns>True if an item is available.</returns>
		public bool MoveNext()
		{
			if (_items == null) {
				throw new ObjectDisposedException("GetResultsEnumerator");
			}
			int nextIndex = _currentIndex + 1;
			// Only when the buffer is used up does it go to the server; otherwise it serves the
			// next buffered item.
			if ( nextIndex >= _items.Count ) {
				if (FetchResults()) {
					_currentIndex = nextIndex;
					_currentItem = (MediaItem) _items[nextIndex];
					return true;
				}
				_currentItem = null;
				return false;
			}
			_currentIndex = nextIndex;
			_currentItem = (MediaItem) _items[nextIndex];
			return true;
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Dispose this enumerator, ending the process if necessary.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Dispose this enumerator, ending the process if necessary.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		protected virtual void Dispose(bool disposing)
		{
			_items = null;
			End();
		}

		#endregion

		bool FetchResults()
		{
			if (_closed) {
				return false;
			}
			if ( !this.IsInitialized) {
				string procid;
				_handler(_catalog, out procid);
				// A null or empty procedure id ends the enumeration with no items, before any
				// procedure is begun.
				if (procid == null || procid.Length < 1) {
					return false;
				}
				
				Begin(_catalog, procid);
			}

			// Batch size is 1 while fewer than 5 items are buffered, then 5: the first five
			// fetches ask for one item each, later ones for five.
			int getCount = (_items.Count < 5) ? 1 : 5;
			bool moreResults = this.Process(getCount);
			return moreResults;
		}

		protected override void OnItemsReceived(MediaCatalog catalog, MediaItemList itemList)
		{
			_items.AddRange(itemList.RawList);
		}
	}
}
