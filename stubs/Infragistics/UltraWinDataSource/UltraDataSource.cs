// Stand-in for the Infragistics library, written from our callers: UltraDataSource keeps its rows in a DataTable
// that grids bind to.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataColumn
	{
		internal readonly DataColumn Column;
		public UltraDataColumn(string key) { Column = new DataColumn(key, typeof(string)); }
		public string Key { get { return Column.ColumnName; } }
		public Type DataType { get { return Column.DataType; } set { Column.DataType = value; } }
		public object DefaultValue { get { return Column.DefaultValue; } set { Column.DefaultValue = value; } }
	}

	public class UltraDataColumnsCollection
	{
		readonly DataTable table;
		internal UltraDataColumnsCollection(DataTable table) { this.table = table; }

		public int Count { get { return table.Columns.Count; } }
		public UltraDataColumn Add(string key) { var c = new UltraDataColumn(key); table.Columns.Add(c.Column); return c; }
		public void Add(UltraDataColumn column) { table.Columns.Add(column.Column); }
		public void AddRange(object[] columns) { foreach (UltraDataColumn c in columns) Add(c); }
		public void Clear() { table.Columns.Clear(); }
	}

	public class UltraDataBand
	{
		internal UltraDataBand(DataTable table) { Columns = new UltraDataColumnsCollection(table); }
		public UltraDataColumnsCollection Columns { get; private set; }
	}

	public class UltraDataRow
	{
		internal DataRow Row;
		internal object[] Values;
		internal UltraDataRow(DataRow row) { Row = row; }
		/// <summary>A row not yet in a data source, holding its values.</summary>
		public UltraDataRow(object[] values) { Values = values; }

		public object this[string key] { get { return Value(Row[key]); } set { Row[key] = value ?? DBNull.Value; } }
		public object this[int index] { get { return Value(Row[index]); } set { Row[index] = value ?? DBNull.Value; } }
		public int Index { get { return Row.Table.Rows.IndexOf(Row); } }
		public object Tag { get; set; }

		static object Value(object v) { return v == DBNull.Value ? null : v; }
	}

	public class UltraDataRowsCollection : IEnumerable
	{
		readonly DataTable table;
		internal UltraDataRowsCollection(DataTable table) { this.table = table; }

		public int Count { get { return table.Rows.Count; } }
		/// <summary>
		/// Each read makes a new row object here, so a Tag set on one is gone on the next read;
		/// Infragistics keeps one object per row, with its Tag.
		/// </summary>
		public UltraDataRow this[int index] { get { return new UltraDataRow(table.Rows[index]); } }
		public UltraDataRow Add() { return Add(new object[0]); }
		public UltraDataRow Add(object[] values)
		{
			DataRow r = table.NewRow();
			for (int i = 0; i < values.Length && i < table.Columns.Count; i++)
			{
				// a designer value of another type than the column's (a text in an image column) reads as none
				try { r[i] = values[i] ?? DBNull.Value; }
				catch (ArgumentException) { r[i] = DBNull.Value; }
			}
			table.Rows.Add(r);
			return new UltraDataRow(r);
		}
		public void AddRange(object[] rows) { foreach (object r in rows) Add(r is UltraDataRow ? ((UltraDataRow)r).Values : (object[])r); }
		public void Remove(UltraDataRow row) { table.Rows.Remove(row.Row); }
		public void RemoveAt(int index) { table.Rows.RemoveAt(index); }
		public void Clear() { table.Rows.Clear(); }
		public IEnumerator GetEnumerator() { foreach (DataRow r in table.Rows) yield return new UltraDataRow(r); }
	}

	public class UltraDataSource : Component, IListSource, ISupportInitialize
	{
		readonly DataTable table = new DataTable("Band 0");

		public UltraDataSource() { Band = new UltraDataBand(table); Rows = new UltraDataRowsCollection(table); }
		public UltraDataSource(IContainer container) : this() { container.Add(this); }

		public UltraDataBand Band { get; private set; }
		public UltraDataRowsCollection Rows { get; private set; }

		public bool ContainsListCollection { get { return false; } }
		public IList GetList() { return table.DefaultView; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
