// Stand-in for the Infragistics library, written from our callers: the layout of an UltraGrid (bands, columns,
// overrides) as the designer code sets it; the grid applies it to its Windows Forms columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
	public class ColumnHeader
	{
		readonly UltraGridColumn column;
		string caption;
		int visiblePosition = -1;
		internal ColumnHeader(UltraGridColumn column) { this.column = column; }

		public string Caption { get { return caption ?? column.Key; } set { caption = value; column.Apply(); } }
		public int VisiblePosition { get { return visiblePosition; } set { visiblePosition = value; column.Apply(); } }
		public Appearance Appearance { get; set; }
	}

	public class RowLayoutColumnInfo
	{
		public int OriginX { get; set; }
		public int OriginY { get; set; }
		public int SpanX { get; set; }
		public int SpanY { get; set; }
		public Size PreferredCellSize { get; set; }
		public Size PreferredLabelSize { get; set; }
		public LabelPosition LabelPosition { get; set; }
	}

	public class UltraGridColumn : IKeyedItem
	{
		bool hidden;
		int width;
		Activation activation;

		public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
		public UltraGridColumn(string key, int index) : this(key) { }
		/// <summary>
		/// In this stub the index, valueList and sortIndex arguments are dropped, so ValueList
		/// stays null; Infragistics keeps them.
		/// </summary>
		public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
		{
			SortIndicator = sortIndicator;
			this.hidden = hidden;
		}

		public string Key { get; private set; }
		public ColumnHeader Header { get; private set; }
		public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
		public UltraGridBand Band { get; internal set; }
		public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
		public bool Hidden { get { return hidden; } set { hidden = value; Apply(); } }
		public int Width { get { return GridColumn != null ? GridColumn.Width : width; } set { width = value; Apply(); } }
		public int MinWidth { get; set; }
		/// <summary>
		/// MaxWidth is stored but never applied here, so a column can be widened past it;
		/// Infragistics caps the column's width at MaxWidth.
		/// </summary>
		public int MaxWidth { get; set; }
		public Activation CellActivation { get { return activation; } set { activation = value; Apply(); } }
		public Appearance CellAppearance { get; set; }
		public Appearance CellButtonAppearance { get; set; }
		public Control EditorControl { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public bool AutoEdit { get; set; }
		public ColumnStyle Style { get; set; }
		public string Format { get; set; }
		/// <summary>When set, the grid shows each cell as String.Format(FormatInfo, "{0:Format}", value), a null value empty.</summary>
		public IFormatProvider FormatInfo { get; set; }
		public SortIndicator SortIndicator
		{
			get
			{
				DataGridViewColumn c = GridColumn;
				if (c == null || c.DataGridView == null) return sortIndicator;
				SortOrder o = c.HeaderCell.SortGlyphDirection;
				return o == SortOrder.Ascending ? SortIndicator.Ascending : o == SortOrder.Descending ? SortIndicator.Descending : SortIndicator.None;
			}
			set { sortIndicator = value; ApplySort(); }
		}
		SortIndicator sortIndicator;

		/// <summary>Sorts the grid by this column as its indicator says.</summary>
		internal void ApplySort()
		{
			DataGridViewColumn c = GridColumn;
			if (c == null || c.DataGridView == null || sortIndicator == SortIndicator.None) return;
			c.DataGridView.Sort(c, sortIndicator == SortIndicator.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
		}
		public object ValueList { get; set; }

		/// <summary>The Windows Forms column showing this one, once the grid has it.</summary>
		internal DataGridViewColumn GridColumn { get; set; }

		internal void Apply()
		{
			DataGridViewColumn c = GridColumn;
			if (c == null || c.DataGridView == null) return;
			c.Visible = !hidden;
			c.HeaderText = Header.Caption;
			if (width > 0) c.Width = width;
			// MinWidth reaches the column only through Apply and never exceeds its current width,
			// whereas Infragistics keeps the column at least MinWidth wide.
			if (MinWidth > 0) c.MinimumWidth = Math.Min(MinWidth, c.Width);
			// Here Disabled only makes the cells read-only; Infragistics also greys them out and
			// stops them from being activated.
			c.ReadOnly = activation == Activation.NoEdit || activation == Activation.Disabled;
			if (Format != null) c.DefaultCellStyle.Format = Format;
			if (CellAppearance != null)
			{
				if (!CellAppearance.BackColor.IsEmpty) c.DefaultCellStyle.BackColor = CellAppearance.BackColor;
				if (!CellAppearance.ForeColor.IsEmpty) c.DefaultCellStyle.ForeColor = CellAppearance.ForeColor;
			}
			if (Header.VisiblePosition >= 0 && Header.VisiblePosition < c.DataGridView.Columns.Count) c.DisplayIndex = Header.VisiblePosition;
		}
	}

	public class ColumnsCollection : KeyedItems<UltraGridColumn>
	{
		readonly UltraGridBand band;
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }

		public UltraGridColumn Add(string key) { return Add(new UltraGridColumn(key)); }
		public void AddRange(object[] columns) { foreach (UltraGridColumn c in columns) Add(c); }
		protected override void OnAdded(UltraGridColumn item) { item.Band = band; }
		internal UltraGridColumn FindKey(string key) { return Find(key); }
	}

	public class CardSettings
	{
		public bool AutoFit { get; set; }
		public CardStyle Style { get; set; }
	}

	public class SummarySettings
	{
		public SummarySettings(string key, SummaryType type, object customSummary, string sourceColumn, int sourceColumnIndex, bool sourceColumnIsBound,
			string band, int bandIndex, SummaryPosition position, string positionColumn, int positionColumnIndex, bool positionColumnIsBound)
		{
			// Only key, type, position and source column are kept; this stub ignores the custom
			// summary, band and position column arguments, which Infragistics stores.
			Key = key; SummaryType = type; SummaryPosition = position; SourceColumnKey = sourceColumn;
		}
		public string Key { get; private set; }
		internal string SourceColumnKey { get; private set; }
		public SummaryType SummaryType { get; private set; }
		public SummaryPosition SummaryPosition { get; private set; }
		public string DisplayFormat { get; set; }
		public Appearance Appearance { get; set; }
	}

	public class SummariesCollection : List<SummarySettings>
	{
	}

	/// <summary>A summary worked out over the rows: the sum, written through DisplayFormat and the source column's FormatInfo.</summary>
	public class SummaryValue
	{
		internal SummaryValue(SummarySettings settings, double value, IFormatProvider format)
		{
			SummarySettings = settings; Value = value; SummaryText = String.Format(format, settings.DisplayFormat ?? "{0}", value);
		}
		public SummarySettings SummarySettings { get; private set; }
		public double Value { get; private set; }
		public string SummaryText { get; private set; }
	}

	public class UltraGridBand : IKeyedItem
	{
		public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); }

		public string Key { get; private set; }
		public ColumnsCollection Columns { get; private set; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public CardSettings CardSettings { get; } = new CardSettings();
		public SummariesCollection Summaries { get; } = new SummariesCollection();
		public bool CardView { get; set; }
		public bool UseRowLayout { get; set; }
		public bool Hidden { get; set; }
		public bool ColHeadersVisible { get; set; } = true;
		public string SummaryFooterCaption { get; set; }
		public UltraGridLayout Layout { get; internal set; }
		public int Index { get { return Layout == null ? 0 : Layout.Bands.IndexOf(this); } }
	}

	public class BandsCollection : KeyedItems<UltraGridBand>
	{
		readonly UltraGridLayout layout;
		internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
		protected override void OnAdded(UltraGridBand item) { item.Layout = layout; }
		protected override void OnChanged() { if (layout.Grid != null) layout.Grid.ApplyLayout(); }

		/// <summary>Band 0 exists as soon as anyone asks for it.</summary>
		public new UltraGridBand this[int index]
		{
			// An index past the end adds bands up to that index in this stub, whereas Infragistics
			// throws for a band that does not exist.
			get
			{
				while (Count <= index) Add(new UltraGridBand(Count == 0 ? "Band 0" : "Band " + Count, Count - 1));
				return base[index];
			}
		}
	}

	public class UltraGridOverride
	{
		public DefaultableBoolean AllowUpdate { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public RowSizing RowSizing { get; set; }
		public RowSizingArea RowSizingArea { get; set; }
		public int MinRowHeight { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
		public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
		public UIElementBorderStyle BorderStyleHeader { get; set; }
		public Appearance ActiveCellAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public Appearance RowSelectorAppearance { get; set; }
		public Appearance SelectedRowAppearance { get; set; }
	}

	public class UltraGridLayout
	{
		internal UltraGridLayout(UltraGrid grid) { Grid = grid; Bands = new BandsCollection(this); }

		public UltraGrid Grid { get; private set; }
		public BandsCollection Bands { get; private set; }
		/// <summary>The designer adds its bands here.</summary>
		public BandsCollection BandsSerializer { get { return Bands; } }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public Appearance Appearance { get; set; }
		public bool AutoFitColumns { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public Scrollbars Scrollbars { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
		public RowScrollRegionsCollection RowScrollRegions { get { return new RowScrollRegionsCollection(Grid); } }
		public UIElement UIElement { get { return Grid.Element; } }

		/// <summary>Asks FilterRow again for every row and hides the rows that fail.</summary>
		public void RefreshFilters() { Grid.Filter(); }
	}

	public class RowScrollRegion
	{
		readonly UltraGrid grid;
		internal RowScrollRegion(UltraGrid grid) { this.grid = grid; }

		/// <summary>The rows shown on the screen, hidden rows left out.</summary>
		public VisibleRow[] VisibleRows
		{
			get
			{
				var rows = new List<VisibleRow>();
				int first = Math.Max(0, grid.FirstDisplayedScrollingRowIndex), count = grid.DisplayedRowCount(true);
				for (int i = first; rows.Count < count && i < grid.Rows.Count; i++)
					if (!grid.Rows[i].Hidden) rows.Add(new VisibleRow(grid.Rows[i]));
				return rows.ToArray();
			}
		}
	}

	public class VisibleRow
	{
		internal VisibleRow(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}

	/// <summary>
	/// Empty in this stub; the Infragistics class has members for the region's position, width and
	/// scrolling.
	/// </summary>
	public class ColScrollRegion
	{
	}

	public class RowScrollRegionsCollection
	{
		readonly UltraGrid grid;
		internal RowScrollRegionsCollection(UltraGrid grid) { this.grid = grid; }
		/// <summary>
		/// The index is ignored and Count is always 1 here, while Infragistics keeps one region for
		/// each split the user makes.
		/// </summary>
		public RowScrollRegion this[int index] { get { return new RowScrollRegion(grid); } }
		public int Count { get { return 1; } }
	}
}
