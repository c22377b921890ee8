// Stand-in for the Infragistics library, written from our callers: the events of UltraGrid.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; private set; }
	}
	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

	/// <summary>
	/// No members here; in Infragistics the arguments tell which kind of item the selection change
	/// was about.
	/// </summary>
	public class AfterSelectChangeEventArgs : EventArgs
	{
	}
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}
	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class CancelableCellEventArgs : CancelEventArgs
	{
		public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}
	public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

	public class BeforeCellUpdateEventArgs : CancelEventArgs
	{
		public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
		public UltraGridCell Cell { get; private set; }
		public object NewValue { get; private set; }
	}
	public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void RowEventHandler(object sender, RowEventArgs e);

	public class BandEventArgs : EventArgs
	{
		public BandEventArgs(UltraGridBand band) { Band = band; }
		public UltraGridBand Band { get; private set; }
	}
	public delegate void BandEventHandler(object sender, BandEventArgs e);

	public class BeforeSortChangeEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Only the clicked column is listed here; Infragistics lists the full sort that the change
		/// would give.
		/// </summary>
		public BeforeSortChangeEventArgs(UltraGridBand band, UltraGridColumn column) { Band = band; SortedColumns = new SortedColumnsCollection { column }; }
		public UltraGridBand Band { get; private set; }
		/// <summary>The columns the grid is about to sort by; emptied, the sort does not happen.</summary>
		public SortedColumnsCollection SortedColumns { get; private set; }
	}

	public class SortedColumnsCollection : System.Collections.Generic.List<UltraGridColumn>
	{
	}
	public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);

	public class FilterRowEventArgs : EventArgs
	{
		public FilterRowEventArgs(UltraGridRow row, bool rowFilteredOut) { Row = row; RowFilteredOut = rowFilteredOut; }
		public UltraGridRow Row { get; private set; }
		/// <summary>Whether the column filters hide the row; a handler may change it.</summary>
		public bool RowFilteredOut { get; set; }
	}
	public delegate void FilterRowEventHandler(object sender, FilterRowEventArgs e);
}
