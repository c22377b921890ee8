using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

using Fenvavik.MediaManager.Utilities;

namespace Fenvavik.MediaManager
{
    /// <summary>Represents a list of media items owned by a catalog.</summary>
    /// <remarks>This class can be constructed by application code to act as a
    /// working media selection that can be PENDING. Using this kind of
    /// selection, application is an be able to create the widest types of queries
    /// to the Media Manager server. The typical proceeding is to execute the queries
    /// in order to get one or more valid selections that provide the PENDING media
    /// items. If there is more than one selection and a common processing will be
    /// applied to all of the items, then this class provides some methods in order
    /// to unify those selections into one via SetCompose command.</remarks>
    public sealed class MediaItemSelection : IEnumerable
    {
        /// <summary>
        /// Keeps insertion order; _itemByUid mirrors it for uid lookups, and both must always be
        /// changed together.
        /// </summary>
        private readonly ArrayList _items;
        /// <summary>
        /// Uid is the identity key, so an item whose uid is already present is silently ignored.
        /// </summary>
        private readonly Hashtable _itemByUid;
        private readonly IComparer _itemByIdComp =
                new MediaItemReferenceByIdComparer();
        private readonly MediaCatalog _catalog;


        /// <summary>Creates a new instance of MediaItemSelection.</summary>
        /// <param name="catalog">The catalog that owns the selection.</param>
        internal MediaItemSelection(MediaCatalog catalog) {
            if (catalog == null) {
                throw new ArgumentNullException("catalog"); }

            _catalog = catalog;
            _items = new ArrayList();
            _itemByUid = new Hashtable();
        }
        /// <summary>Creates a new instance of MediaItemSelection which contains
        /// the specified items.</summary>
        /// <param name="items">A collection containing the items to add to the
        /// new selection.</param>
        internal MediaItemSelection(MediaCatalog catalog,
                ICollection items) {
            if (catalog == null) {
                throw new ArgumentNullException("catalog"); }
            if (items == null) {
                throw new ArgumentNullException("items"); }

            _catalog = catalog;
            int count = items.Count;
            _items = new ArrayList(count);
            _itemByUid = new Hashtable(count);
            // AddRange also drops duplicate uids inside the given collection, so Count may end up
            // below items.Count.
            AddRange(items);
        }


        /// <summary>Gets the catalog where the media is stored.</summary>
        public MediaCatalog Catalog {
            get { return _catalog; }
        }


        /// <summary>Multiple select to empty.</summary>
        public void Clear() {
            _items.Clear();
            _itemByUid.Clear();
        }

        /// <summary>Adds an item to the media manager's multiple
        /// selection.</summary>
        /// <param name="item">The item to be added. Cannot be null.</param>
        public void Add(IMediaItemReference item) {
            if (item == null) {
                throw new ArgumentNullException("item"); }

            string uid = item.Uid;
            if (!_itemByUid.ContainsKey(uid))
            {
                _items.Add(item);
                // Adding to both collections only when the uid is new keeps the list and the table
                // in step.
                _itemByUid.Add(uid, item);
            }
        }
        /// <summary>Adds the specified collection of
        /// <see cref="IMediaItemReference"/> to the current item
        /// selection.</summary>
        /// <param name="items">A collection containing the items to add.</param>
        public void AddRange(ICollection items) {
            if (items == null) {
                throw new ArgumentNullException("items"); }

            // Capacity is raised up front for the worst case, where no item is a duplicate.
            _items.Capacity = _items.Count + items.Count;

            string uid;
            // Each element must implement IMediaItemReference, or the cast throws midway and
            // leaves a partial add.
            foreach (IMediaItemReference item in items) {
                uid = item.Uid;
                if (!_itemByUid.ContainsKey(uid)) {
                    _items.Add(item);
                    _itemByUid.Add(uid, item);
                }
            }
        }

        /// <summary>Removes an item from the media selection.</summary>
        /// <param name="item">The item to be removed. Cannot be null.</param>
        public void Remove(IMediaItemReference item) {
            if (item == null) {
                throw new ArgumentNullException("item"); }

            string uid = item.Uid;
            if (_itemByUid.ContainsKey(uid)) {
                // The stored instance is removed from the list, so a different object sharing the
                // uid still keeps the list and the table in step.
                _items.Remove(_itemByUid[uid]);
                _itemByUid.Remove(uid);
            }
        }
        /// <summary>Removes an item from the media selection.</summary>
        /// <param name="uid">The uid of the item to be removed. Cannot be
        /// null.</param>
        public void Remove(string uid) {
            if (uid == null) {
                throw new ArgumentNullException("uid"); }

            // Looking up the stored instance first means the list removes exactly the object that
            // was added.
            IMediaItemReference item = (IMediaItemReference)_itemByUid[uid];
            if (item != null) {
                _items.Remove(item);
                _itemByUid.Remove(uid);
            }
        }
        /// <summary>Removes a range of item from the media selection.</summary>
        /// <param name="items">A collection of items to remove. The collection element
        /// can be of types string and <see cref="IMediaItemReference"/>, but not a
        /// mix of them on the same collection. Or they are all uids or all
        /// items.</param>
        /// <exception cref="ArgumentNullException">items is null.</exception>
        public void RemoveRange(ICollection items) {
            if (items == null) {
                throw new ArgumentNullException("items"); }

            string uid;
            IMediaItemReference item1;
            foreach (object o in items) {
                if (o is IMediaItemReference) {
                    uid = ((IMediaItemReference)o).Uid;
                }
                else {
                    // Any non-item element is taken as a uid through ToString; a null element
                    // throws here.
                    uid = o.ToString();
                }

                item1 = (IMediaItemReference)_itemByUid[uid];
                if (item1 != null) {
                    _items.Remove(item1);
                    // Removing by the stored item's uid keeps the table in step with the list.
                    _itemByUid.Remove(item1.Uid);
                }
            }
        }

        /// <summary>Determines whether an item is contained in the
        /// selection.</summary>
        /// <param name="item">The item to locate in the multiple
        /// selection.</param>
        /// <returns>True if item is found in the selection; otherwise,
        /// false.</returns>
        /// <exception cref="ArgumentNullException">item is null.</exception>
        public bool Contains(IMediaItemReference item) {
            if (item == null) {
                throw new ArgumentNullException("item"); }

            string uid = item.Uid;
            return _itemByUid.ContainsKey(uid);
        }
        /// <summary>Determines whether an item is contained in the
        /// selection.</summary>
        /// <param name="uid">The item's uid of the item to locate in the multiple
        /// selection.</param>
        /// <returns>True if item is found in the selection; otherwise,
        /// false.</returns>
        /// <exception cref="ArgumentNullException">uid is null.</exception>
        public bool Contains(string uid) {
            if (uid == null) {
                throw new ArgumentNullException("uid"); }

            return _itemByUid.ContainsKey(uid);
        }

        /// <summary>Gets the item which is contained in this selection. No hit
        /// tests.</summary>
        /// <param name="uid">Unique Identifier of the item to look for.</param>
        /// <returns>The item with unique Id matching uid, or null if such item is
        /// not found in the selection.</returns>
        /// <exception cref="ArgumentNullException">uid is null.</exception>
        public IMediaItemReference GetItemByUid(string uid) {
            // Hashtable indexer throws ArgumentNullException for a null key and returns null for a
            // missing one.
            return (IMediaItemReference)_itemByUid[uid];
        }
        /// <summary>Gets the item which has the specified id.</summary>
        /// <param name="id">Identifier of the item to look for.</param>
        /// <returns>The item with Id matching id, or null if such item is
        /// not found in the selection.</returns>
        public IMediaItemReference GetItemById(uint id) {
            // Linear scan, since only uids are indexed; cost grows with the selection size.
            foreach (IMediaItemReference item in _items)
                if (item.Id == id)
                    return item;
            return null;
        }
        
        /// <summary>Copies the current items in this collection to a new
        /// array.</summary>
        public IMediaItemReference[] ToArray() {
            return (IMediaItemReference[])
                    _items.ToArray(typeof(IMediaItemReference));
        }

        /// <summary>Gets the number of items contained in this selection.</summary>
        public int Count {
            get { return _items.Count; }
        }
        /// <summary>Determines whether the selection is empty.</summary>
        public bool IsEmpty {
            get { return _items.Count < 1; }
        }


        /// <summary>Gets the item at the specified index.</summary>
        public IMediaItemReference this[int index] {
            get { return (IMediaItemReference)_items[index]; }
        }
        /// <summary>Gets the item referenced by the specified unique
        /// identifier.</summary>
        /// <exception cref="ArgumentNullException">uid is null.</exception>
        public IMediaItemReference this[string uid] {
            get { return GetItemByUid(uid); }
        }


        /// <summary>Gets a read-only collection of the items in this
        /// selection.</summary>
        public ICollection Items {
            // Read-only wrapper over the live list, so later changes to the selection show through
            // it.
            get { return ArrayList.ReadOnly(_items); }
        }
        /// <summary>Gets an enumerator which can be used to iterate over the
        /// items.</summary>
        /// <returns>An object for performing the iteration.</returns>
        public IEnumerator GetEnumerator() {
            return _items.GetEnumerator();
        }


        /// <summary>Constructs and returns a new array of unconsolidated ranges
        /// representing the items in this selection. Since the returned array is brand
        /// new, it may be modified at will by the caller.</summary>
        /// <returns>A new array of unconsolidated ranges, or an empty array if the
        /// selection is empty.</returns>
        public MediaItemRange[] GetUnconsolidatedRanges() {
            // One single-id range per item, in insertion order, with no merging.
            if (IsEmpty)
                return new MediaItemRange[0];

            MediaItemRange[] a = new MediaItemRange[_items.Count];
            int pos = 0;
            foreach (IMediaItemReference item in _items) {
                a[pos++] = new MediaItemRange(item.Id);
            }

            return a;
        }
        /// <summary>Constructs and returns an array of consolidated ranges
        /// that represent items in this collection. Since the returned array is brand
        /// new, it may be modified at will by the caller.</summary>
        /// <remarks>The items are sorted by id before being consolidated into
        /// ranges of consecutive ids.</remarks>
        /// <returns>A new array of consolidated ranges, or an empty array if
        /// the selection is empty.</returns>
        public MediaItemRange[] GetRanges() {
            if (IsEmpty)
                return new MediaItemRange[0];

            // Sorting a copy keeps the selection's own insertion order intact.
            ArrayList items = new ArrayList(_items);
            items.Sort(_itemByIdComp);

            IMediaItemReference item = (IMediaItemReference)items[0];
            uint prev = item.Id;
            uint start = prev;
            uint u;
            ArrayList ranges = new ArrayList();

            // Consecutive ids are merged; ids 3,4,5,9,10 give ranges [3-5] and [9-10].
            for (int i = 1; i < items.Count; i++) {
                item = (IMediaItemReference)items[i];

                u = item.Id;
                // At prev == uint.MaxValue, prev + 1 wraps to 0 and never matches a sorted
                // successor.
                if (u == prev + 1) {
                    prev = u; }
                else {
                    ranges.Add(new MediaItemRange(start, prev));
                    start = u;
                    prev = u;
                }
            }
            
            // The last open run is closed only after the loop.
            ranges.Add(new MediaItemRange(start, prev));
            return (MediaItemRange[]) ranges.ToArray(typeof(MediaItemRange));
        }

        /// <summary>Commits this selection in its catalog.</summary>
        [SuppressMessage("Microsoft.Design",
            "CA1024:UsePropertiesWherePossible",
            Justification="Actually this method performs some real work.")]
        public void Commit() {
            _catalog.CommitSelection(this);
        }
    }
}
