using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Fenvavik.MediaManager.Protocol;
using System;

namespace Fenvavik.MediaManager
{
	/// <summary>
	/// Provides enumeration of media items resulting from a query using the 
	/// MediaManager.ExecuteQuery method.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "list")]
	public sealed class MediaItemList : IEnumerable
	{
		readonly ArrayList    _items;

		/// <summary>
		/// Initialize a new instance of the MediaItemList class.
		/// </summary>
		public MediaItemList()
		{
			_items = new ArrayList();
		}

		/// <summary>
		/// Initialize a new instance of the MediaItemList class with an initial capacity.
		/// </summary>
		/// <param name="capacity">The initial capacity.</param>
		public MediaItemList(int capacity)
		{
			// A negative capacity makes ArrayList throw.
			_items = new ArrayList(capacity);
		}

		/// <summary>
		/// Initialize a new instance of the MediaItemList class holding the given items.
		/// </summary>
		/// <param name="items">The items to copy.</param>
		public MediaItemList(ICollection items)
		{
			if (items == null) {
				throw new ArgumentNullException("items");
			}
			// References are copied into a new list, so later changes to items do not show here.
			_items = new ArrayList(items);
		}

		/// <summary>
		/// Adds an item to the list.
		/// </summary>
		/// <param name="item">The item to add.</param>
		public void Add(MediaItem item)
		{
			if (item == null) {
				throw new ArgumentNullException("item");
			}
			_items.Add(item);
		}

		/// <summary>
		/// Adds a collection of items to the list.
		/// </summary>
		/// <param name="items">The items to add.</param>
		public void AddRange(ICollection items)
		{
			if (items == null) {
				throw new ArgumentNullException("items");
			}
			// The indexer casts every element to MediaItem, so items must hold only MediaItem
			// objects.
			_items.AddRange(items);
		}

		/// <summary>
		/// Gets the number of items.
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Indicates the list holds no items.
		/// </summary>
		public bool IsEmpty
		{
			get { return _items.Count < 1; }
		}

		/// <summary>
		/// Gets or sets the item at the given index.
		/// </summary>
		/// <param name="index">The item index.</param>
		public MediaItem this[int index]
		{
			// Out-of-range indexes throw ArgumentOutOfRangeException from ArrayList.
			get { return (MediaItem) _items[index]; }
			set {
				if (value == null) {
					throw new ArgumentNullException("item");
				}
				_items[index] = value;
			}
		}

		/// <summary>
		/// Return the item list as a collection.  The result is not modifiable, but
		/// will change with list changes.
		/// </summary>
		public ICollection AsCollection()
		{
			// This is a read-only wrapper over the same list, so Add or Clear on this object shows
			// through it.
			return ArrayList.ReadOnly(_items);
		}

		internal IList RawList
		{
			// This is the backing list itself, not a copy; writes through it change this object.
			get { return _items; }
		}

		#region IEnumerable Members

		/// <summary>
		/// Returns the enumerator
		/// </summary>
		/// <returns>An enumerator over the items.</returns>
		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}
		#endregion

		/// <summary>
		/// Removes all items.
		/// </summary>
		public void Clear()
		{
			_items.Clear();
		}

		#region ReadResult helpers

		/// <summary>
		/// Read a result from a procedure and obtain media items.
		/// </summary>
		/// <param name="procRes">The procedure result.</param>
		/// <returns>A new list.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Result")]
		public static MediaItemList FromResult(ProcResult procRes)
		{
			return MediaItemReader.ReadList(procRes);
		}

		#endregion
	}
}
