// Stand-in for the Infragistics library, written from our callers: the value lists behind combo editors and combo tools.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	public class ValueListItem
	{
		public ValueListItem() { }
		public ValueListItem(object dataValue) { DataValue = dataValue; }
		public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

		public object DataValue { get; set; }
		string displayText;
		public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; } }
		Appearance appearance;
		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
		public override string ToString() { return DisplayText; }
	}

	/// <summary>The items of a value list, kept in step with the list of the Windows Forms control that shows them.</summary>
	public class ValueListItemsCollection : IEnumerable
	{
		readonly IList target;

		public ValueListItemsCollection() : this(new ArrayList()) { }
		internal ValueListItemsCollection(IList target) { this.target = target; }

		public int Count { get { return target.Count; } }
		public ValueListItem this[int index] { get { return (ValueListItem)target[index]; } }

		public ValueListItem Add(ValueListItem item) { target.Add(item); return item; }
		public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
		public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
		public void AddRange(ValueListItem[] items) { foreach (ValueListItem i in items) target.Add(i); }
		public void Insert(int index, ValueListItem item) { target.Insert(index, item); }
		public ValueListItem Insert(int index, object dataValue, string displayText) { ValueListItem i = new ValueListItem(dataValue, displayText); target.Insert(index, i); return i; }
		public void Remove(ValueListItem item) { target.Remove(item); }
		public void RemoveAt(int index) { target.RemoveAt(index); }
		public void Clear() { target.Clear(); }
		public bool Contains(ValueListItem item) { return target.Contains(item); }
		public int IndexOf(ValueListItem item) { return target.IndexOf(item); }
		public IEnumerator GetEnumerator() { return target.GetEnumerator(); }
		internal IList List { get { return target; } }
	}

	public class ValueList
	{
		public ValueList() { ValueListItems = new ValueListItemsCollection(); }
		public ValueList(int contextId) : this() { }

		public ValueListItemsCollection ValueListItems { get; private set; }
		/// <summary>
		/// Setting SortStyle here only stores it and leaves the items in the order they were added,
		/// unlike Infragistics, whose value list sorts its items by it.
		/// </summary>
		public ValueListSortStyle SortStyle { get; set; }
		public int DropDownListMinWidth { get; set; }
	}
}
