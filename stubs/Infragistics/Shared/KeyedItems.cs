// Stand-in for the Infragistics library, written from our callers: the collections whose items are found by index or by key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	public interface IKeyedItem
	{
		string Key { get; }
	}

	public class KeyedItems<T> : IEnumerable<T>, IEnumerable where T : class, IKeyedItem
	{
		protected readonly List<T> items = new List<T>();

		public int Count { get { return items.Count; } }
		public T this[int index] { get { return items[index]; } }
		public T this[string key]
		{
			get
			{
				T item = Find(key);
				if (item == null) throw new KeyNotFoundException(key);
				return item;
			}
		}

		internal T Find(string key)
		{
			foreach (T i in items) if (string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase)) return i;
			return null;
		}

		public bool Exists(string key) { return Find(key) != null; }
		public bool Contains(T item) { return items.Contains(item); }
		public int IndexOf(T item) { return items.IndexOf(item); }
		public int IndexOf(string key) { return items.IndexOf(Find(key)); }

		/// <summary>
		/// Keys go unchecked here, so two items may share a key and the key lookups find the first;
		/// Infragistics refuses an item whose key the collection already holds.
		/// </summary>
		public virtual T Add(T item) { items.Add(item); OnAdded(item); OnChanged(); return item; }
		public void AddRange(T[] range) { foreach (T i in range) { items.Add(i); OnAdded(i); } OnChanged(); }
		public virtual void Insert(int index, T item) { items.Insert(index, item); OnAdded(item); OnChanged(); }
		public void Remove(T item) { if (items.Remove(item)) { OnRemoved(item); OnChanged(); } }
		public void Remove(string key) { Remove(Find(key)); }
		public void RemoveAt(int index) { Remove(items[index]); }
		public void Clear() { var old = items.ToArray(); items.Clear(); foreach (T i in old) OnRemoved(i); OnChanged(); }
		public T[] All { get { return items.ToArray(); } }

		protected virtual void OnAdded(T item) { }
		protected virtual void OnRemoved(T item) { }
		protected virtual void OnChanged() { }

		public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}
}
