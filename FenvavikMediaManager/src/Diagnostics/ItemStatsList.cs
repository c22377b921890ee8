using System.Collections;
using System;

namespace Fenvavik.MediaManager.Diagnostics
{
    /// <summary>
    /// The list of <see cref="MediaItemStats"/> that is returned during scanning from the <see cref="M:Catalog.GetItemStats"/>.
    /// </summary>
    public sealed class ItemStatsList : IEnumerable
    {
        /// <summary>
        /// Add and the indexer setter reject nulls. The collection constructor and AddRange copy
        /// elements as given, and the indexer getter casts each element to ItemStats.
        /// </summary>
        private readonly ArrayList _items;

        /// <summary>
        /// Creates a new instance of <see cref="ItemStatsList"/>.
        /// </summary>
        public ItemStatsList()
        {
            _items = new ArrayList();
        }

        /// <summary>
        /// Creates a new instance of <see cref="ItemStatsList"/> with a specified initial size.
        /// </summary>
        /// <param name="capacity">The initial number of <see cref="MediaItemStats"/> that the <see cref="ItemStatsList"/> can contain.</param>
        public ItemStatsList(int capacity)
        {
            // A negative capacity throws ArgumentOutOfRangeException from ArrayList.
            _items = new ArrayList(capacity);
        }

        /// <summary>
        /// Creates a new instance of <see cref="ItemStatsList"/> based on the specified <see cref="MediaItemStats"/> collection. 
        /// </summary>
        /// <param name="items">The collection of <see cref="MediaItemStats"/> to copy items from.</param>
        /// <exception cref="ArgumentNullException">items is a null reference (Nothing in Visual Basic).</exception>
        public ItemStatsList(ICollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            // The elements are copied. Later changes to the source collection do not affect this
            // list, though the item objects themselves are shared.
            _items = new ArrayList(items);
        }

        /// <summary>
        /// Adds a <see cref="MediaItemStats"/> to the end of the <see cref="ItemStatsList"/>.
        /// </summary>
        /// <param name="item">A <see cref="MediaItemStats"/> to add.</param>
        /// <exception cref="ArgumentNullException">item is a null reference (Nothing in Visual Basic).</exception>
        public void Add(ItemStats item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            _items.Add(item);
        }

        /// <summary>
        /// Adds the elements of a <see cref="MediaItemStats"/> to the end of the <see cref="ItemStatsList"/>.
        /// </summary>
        /// <param name="items">The collection of <see cref="MediaItemStats"/> to copy items from.</param>
        /// <exception cref="ArgumentNullException">items is a null reference (Nothing in Visual Basic).</exception>
        public void AddRange(ICollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            _items.AddRange(items);
        }

        /// <summary>
        /// Gets the number of elements actually contained in the <see cref="ItemStatsList"/>.
        /// </summary>
        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="ItemStatsList"/> is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return _items.Count < 1;
            }
        }

        /// <summary>
        /// Returns a <see cref="MediaItemStats"/> that represents the specified item in the list.
        /// </summary>
        /// <param name="index">The index of the element to locate.</param>
        /// <returns>A <see cref="MediaItemStats"/> that represents the specified item in the list.</returns>
        public ItemStats this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
                return (ItemStats)_items[index];
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("item");
                }
                _items[index] = value;
            }
        }

        /// <summary>
        /// Returns a read-only <see cref="ICollection"/> that wraps the current instance of <see cref="ItemStatsList"/>.
        /// </summary>
        public ICollection AsCollection()
        {
            // The wrapper is live: it shows later Adds to this list but rejects changes made
            // through it.
            return ArrayList.ReadOnly(_items);
        }

        internal IList RawList
        {
            // Returns the backing list itself. Writes through it bypass the null checks in Add and
            // the indexer.
            get { return _items; }
        }

        /// <summary>
        /// Returns an <see cref="IEnumerator"/> that iterates through the current instance of <see cref="ItemStatsList"/>.
        /// </summary>
        /// <returns>An <see cref="IEnumerator"/> that iterates through the current instance of <see cref="ItemStatsList"/></returns>
        public IEnumerator GetEnumerator()
        {
            // Changing the list while this enumerator is in use makes its next MoveNext throw
            // InvalidOperationException.
            return _items.GetEnumerator();
        }

        /// <summary>
        /// Removes all items from the <see cref="ItemStatsList"/>.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }
    }
}
