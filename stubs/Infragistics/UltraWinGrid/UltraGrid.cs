// Stand-in for the Infragistics library, written from our callers: UltraGrid built on the Windows Forms
// DataGridView; rows and cells wrap the DataGridView's, the layout's columns set the grid's columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridCell
	{
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column, DataGridViewCell cell) { Row = row; Column = column; GridCell = cell; }

		internal DataGridViewCell GridCell { get; private set; }
		public UltraGridRow Row { get; private set; }
		public UltraGridColumn Column { get; private set; }
		public object Value
		{
			get { object v = GridCell.Value; return v == DBNull.Value ? null : v; }
			set { GridCell.Value = value; }
		}
		public string Text { get { object v = GridCell.FormattedValue; return v == null ? "" : v.ToString(); } }
		/// <summary>
		/// Only editability is kept here: Disabled and ActivateOnly both make the cell read-only
		/// and read back as NoEdit, while Infragistics keeps them apart (a Disabled cell cannot
		/// even be activated and is drawn greyed).
		/// </summary>
		public Activation Activation
		{
			get { return GridCell.ReadOnly ? Activation.NoEdit : Activation.AllowEdit; }
			set { GridCell.ReadOnly = value != Activation.AllowEdit; }
		}
		public Control EditorControl { get { return Column.EditorControl; } }
		public Appearance Appearance
		{
			get { return appearance ?? (Appearance = new Appearance()); }
			set { Appearance.Bind(ref appearance, value, delegate { ApplyStyle(); }); }
		}
		Appearance appearance;

		internal Appearance SetAppearance { get { return appearance; } }

		void ApplyStyle()
		{
			if (!appearance.BackColor.IsEmpty) GridCell.Style.BackColor = appearance.BackColor;
			if (!appearance.ForeColor.IsEmpty) GridCell.Style.ForeColor = appearance.ForeColor;
			Font f = appearance.FontData.CreateFont(Row.Grid.Font);
			if (f != null) GridCell.Style.Font = f;
			Row.Grid.InvalidateCell(GridCell);
		}

		public void Activate() { GridCell.DataGridView.CurrentCell = GridCell; }

		/// <summary>The element that shows the cell.</summary>
		public CellUIElement GetUIElement(RowScrollRegion rowRegion, ColScrollRegion colRegion) { return new CellUIElement(this); }
	}

	public class CellUIElement : UIElement
	{
		internal CellUIElement(UltraGridCell cell) : base(() => cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
		/// <summary>While false the cell takes no edits.</summary>
		public bool Enabled { get { return !Cell.GridCell.ReadOnly; } set { Cell.GridCell.ReadOnly = !value; } }
	}

	public class FilterConditionsCollection
	{
		internal readonly List<KeyValuePair<FilterComparisionOperator, object>> Conditions = new List<KeyValuePair<FilterComparisionOperator, object>>();
		public int Count { get { return Conditions.Count; } }
		public void Add(FilterComparisionOperator op, object value) { Conditions.Add(new KeyValuePair<FilterComparisionOperator, object>(op, value)); }
		public void Clear() { Conditions.Clear(); }
	}

	public class ColumnFilter
	{
		internal ColumnFilter(string key) { Key = key; }
		internal string Key { get; private set; }
		public FilterConditionsCollection FilterConditions { get; } = new FilterConditionsCollection();

		/// <summary>Whether the text meets every condition; Like takes * and ? as wildcards, any case.</summary>
		internal bool Passes(string text)
		{
			// The operator of each condition is ignored here and every value is matched as a Like
			// pattern; in Infragistics, Equals, Contains, LessThan and the other
			// FilterComparisionOperator values each compare in their own way.
			foreach (var c in FilterConditions.Conditions)
			{
				string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(Convert.ToString(c.Value)).Replace("\\*", ".*").Replace("\\?", ".") + "$";
				if (!System.Text.RegularExpressions.Regex.IsMatch(text ?? "", pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline))
					return false;
			}
			return true;
		}
	}

	public class ColumnFiltersCollection
	{
		internal readonly Dictionary<string, ColumnFilter> Filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);
		public ColumnFilter this[string key]
		{
			get { ColumnFilter f; if (!Filters.TryGetValue(key, out f)) Filters[key] = f = new ColumnFilter(key); return f; }
		}
	}

	public class CellsCollection
	{
		readonly UltraGridRow row;
		internal CellsCollection(UltraGridRow row) { this.row = row; }

		public int Count { get { return row.GridRow.Cells.Count; } }
		public int IndexOf(string key) { string name = row.Grid.ColumnName(key); return row.Grid.Columns.Contains(name) ? row.Grid.Columns[name].Index : -1; }
		public UltraGridCell this[int index] { get { return row.Cell(row.GridRow.Cells[index]); } }
		public UltraGridCell this[string key] { get { return row.Cell(row.GridRow.Cells[row.Grid.ColumnName(key)]); } }
		public UltraGridCell this[UltraGridColumn column] { get { return this[column.Key]; } }
		public bool Exists(string key) { return row.Grid.Columns.Contains(row.Grid.ColumnName(key)); }
	}

	public class UltraGridRow
	{
		readonly Dictionary<DataGridViewCell, UltraGridCell> cells = new Dictionary<DataGridViewCell, UltraGridCell>();

		internal UltraGridRow(UltraGrid grid, DataGridViewRow row) { Grid = grid; GridRow = row; Cells = new CellsCollection(this); }

		internal UltraGrid Grid { get; private set; }
		internal DataGridViewRow GridRow { get; private set; }
		public CellsCollection Cells { get; private set; }
		public int Index { get { return GridRow.Index; } }
		/// <summary>The item of the bound list this row shows: an UltraDataSource's UltraDataRow, else the list's own item.</summary>
		public object ListObject
		{
			get
			{
				System.Data.DataRowView view = GridRow.DataBoundItem as System.Data.DataRowView;
				if (view != null && Grid.DataSource is Infragistics.Win.UltraWinDataSource.UltraDataSource)
					return new Infragistics.Win.UltraWinDataSource.UltraDataRow(view.Row);
				return GridRow.DataBoundItem;
			}
		}
		/// <summary>
		/// Every row reports band 0 here; in Infragistics the rows of a child band report that
		/// band.
		/// </summary>
		public UltraGridBand Band { get { return Grid.DisplayLayout.Bands[0]; } }
		public bool Selected { get { return GridRow.Selected; } set { GridRow.Selected = value; } }
		public bool Hidden { get { return !GridRow.Visible; } set { Grid.SetRowVisible(GridRow, !value); } }
		public int Height { get { return GridRow.Height; } set { GridRow.Height = Math.Max(value, GridRow.MinimumHeight); } }
		public Appearance Appearance
		{
			get { return appearance ?? (Appearance = new Appearance()); }
			set { Appearance.Bind(ref appearance, value, delegate { ApplyStyle(); }); }
		}
		Appearance appearance;

		void ApplyStyle()
		{
			if (GridRow.Index < 0) return;
			if (!appearance.BackColor.IsEmpty) GridRow.DefaultCellStyle.BackColor = appearance.BackColor;
			if (!appearance.ForeColor.IsEmpty) GridRow.DefaultCellStyle.ForeColor = appearance.ForeColor;
			Font f = appearance.FontData.CreateFont(Grid.Font);
			if (f != null) GridRow.DefaultCellStyle.Font = f;
		}

		internal UltraGridCell Existing(DataGridViewCell c)
		{
			UltraGridCell cell;
			return cells.TryGetValue(c, out cell) ? cell : null;
		}

		internal UltraGridCell Cell(DataGridViewCell c)
		{
			UltraGridCell cell;
			if (!cells.TryGetValue(c, out cell))
				cells[c] = cell = new UltraGridCell(this, Grid.LayoutColumn(c.OwningColumn), c);
			return cell;
		}

		public void Activate()
		{
			foreach (DataGridViewCell c in GridRow.Cells)
				if (c.Visible) { Grid.CurrentCell = c; return; }
		}

		public void Delete() { if (!GridRow.IsNewRow) Grid.Rows.RemoveGridRow(GridRow); }
		public void Refresh() { Grid.InvalidateRow(GridRow.Index); }
	}

	public class RowsCollection : IEnumerable<UltraGridRow>, IEnumerable
	{
		readonly UltraGrid grid;
		internal RowsCollection(UltraGrid grid) { this.grid = grid; }

		public ColumnFiltersCollection ColumnFilters { get; } = new ColumnFiltersCollection();

		public int Count { get { return grid.DataRows.Count - (grid.AllowUserToAddRows ? 1 : 0); } }
		/// <summary>The rows not hidden (by a filter or the code).</summary>
		public int VisibleRowCount { get { int n = 0; foreach (UltraGridRow row in this) if (!row.Hidden) n++; return n; } }
		public UltraGridRow this[int index] { get { return grid.Row(grid.DataRows[index]); } }
		/// <summary>The summaries of band 0 over the current rows; empty cells are left out of the sums.</summary>
		public SummaryValue[] SummaryValues
		{
			get
			{
				UltraGridBand band = grid.DisplayLayout.Bands[0];
				var values = new List<SummaryValue>();
				// Every summary is a sum of its source column here; in Infragistics a summary can
				// also be an average, a count, a minimum or a maximum.
				foreach (SummarySettings s in band.Summaries)
				{
					double sum = 0;
					foreach (UltraGridRow row in this) { object v = row.Cells[s.SourceColumnKey].Value; if (v != null) sum += Convert.ToDouble(v); }
					UltraGridColumn column = band.Columns.FindKey(s.SourceColumnKey);
					values.Add(new SummaryValue(s, sum, column == null ? null : column.FormatInfo));
				}
				return values.ToArray();
			}
		}
		public IEnumerator<UltraGridRow> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		internal void RemoveGridRow(DataGridViewRow row) { grid.DataRows.Remove(row); }
	}

	public class SelectedRowsCollection : IEnumerable<UltraGridRow>, IEnumerable
	{
		readonly UltraGrid grid;
		internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }

		List<UltraGridRow> List
		{
			get
			{
				var list = new List<UltraGridRow>();
				foreach (DataGridViewRow r in grid.SelectedRows) list.Add(grid.Row(r));
				list.Sort((a, b) => a.Index.CompareTo(b.Index));
				return list;
			}
		}

		public int Count { get { return grid.SelectedRows.Count; } }
		public UltraGridRow this[int index] { get { return List[index]; } }
		public void Clear() { grid.ClearSelection(); }
		public void Add(UltraGridRow row) { row.Selected = true; }
		public void AddRange(UltraGridRow[] rows) { foreach (UltraGridRow r in rows) r.Selected = true; }
		public IEnumerator<UltraGridRow> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Selected
	{
		internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
		public SelectedRowsCollection Rows { get; private set; }
	}

	public class UltraGrid : DataGridView, ISupportInitialize
	{
		readonly Dictionary<DataGridViewRow, UltraGridRow> rows = new Dictionary<DataGridViewRow, UltraGridRow>();
		readonly HashSet<DataGridViewRow> initialized = new HashSet<DataGridViewRow>();
		bool layoutInitialized;
		UltraGridCell lastCell;
		int rowsBottom;

		public event InitializeRowEventHandler InitializeRow;
		public event InitializeLayoutEventHandler InitializeLayout;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event CellEventHandler ClickCellButton;
		public event CellEventHandler AfterCellUpdate;
		public event BeforeCellUpdateEventHandler BeforeCellUpdate;
		public event CancelableCellEventHandler BeforeCellActivate;
		public event RowEventHandler AfterRowInsert;
		public event BandEventHandler AfterSortChange;
		public event BeforeSortChangeEventHandler BeforeSortChange;
		public event FilterRowEventHandler FilterRow;
		public event EventHandler AfterRowActivate;
		public event CancelEventHandler BeforeEnterEditMode;

		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout(this);
			Rows = new RowsCollection(this);
			Selected = new Selected(this);
			Element = new UIElement(() => lastCell);
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			AllowUserToAddRows = false;
			RowHeadersVisible = false;
			BackgroundColor = SystemColors.Window;
		}

		public UltraGridLayout DisplayLayout { get; private set; }
		public new RowsCollection Rows { get; private set; }
		public Selected Selected { get; private set; }
		public UltraGridRow ActiveRow
		{
			get { return CurrentRow == null || CurrentRow.IsNewRow ? null : Row(CurrentRow); }
			// Null is ignored here, so the current row stays active; in Infragistics setting null
			// leaves the grid with no active row.
			set { if (value != null) value.Activate(); }
		}
		public UltraGridCell ActiveCell { get { return CurrentCell == null ? null : Row(CurrentCell.OwningRow).Cell(CurrentCell); } }
		public RowScrollRegion ActiveRowScrollRegion { get { return new RowScrollRegion(this); } }
		public ColScrollRegion ActiveColScrollRegion { get { return new ColScrollRegion(); } }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		internal UIElement Element { get; private set; }
		internal DataGridViewRowCollection DataRows { get { return base.Rows; } }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { ApplyLayout(); }

		/// <summary>
		/// The rows go at once here, with no confirmation prompt and no BeforeRowsDeleted event,
		/// both of which Infragistics gives by default.
		/// </summary>
		public void DeleteSelectedRows()
		{
			foreach (DataGridViewRow r in SelectedRows) if (!r.IsNewRow) DataRows.Remove(r);
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			base.OnCellBeginEdit(e);
			if (BeforeEnterEditMode == null) return;
			var args = new CancelEventArgs();
			BeforeEnterEditMode(this, args);
			if (args.Cancel || CurrentCell != null && CurrentCell.ReadOnly) e.Cancel = true;
		}

		internal UltraGridRow Row(DataGridViewRow r)
		{
			UltraGridRow row;
			if (!rows.TryGetValue(r, out row)) rows[r] = row = new UltraGridRow(this, r);
			return row;
		}

		/// <summary>The layout column showing the grid column; the band gains one for a column it lacks.</summary>
		internal UltraGridColumn LayoutColumn(DataGridViewColumn c)
		{
			UltraGridBand band = DisplayLayout.Bands[0];
			string key = string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName;
			UltraGridColumn col = band.Columns.FindKey(key);
			if (col == null) { col = new UltraGridColumn(key); band.Columns.Add(col); col.GridColumn = c; }
			return col;
		}

		internal string ColumnName(string key)
		{
			foreach (DataGridViewColumn c in Columns)
				if (string.Equals(c.DataPropertyName, key, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, key, StringComparison.OrdinalIgnoreCase))
					return c.Name;
			return key;
		}

		/// <summary>Links the layout's columns to the grid's and applies them.</summary>
		internal void ApplyLayout()
		{
			UltraGridBand band = DisplayLayout.Bands[0];
			foreach (DataGridViewColumn c in Columns) LayoutColumn(c).GridColumn = c;
			foreach (UltraGridColumn col in band.Columns)
			{
				string name = ColumnName(col.Key);
				col.GridColumn = Columns.Contains(name) ? Columns[name] : null;
			}
			var ordered = new List<UltraGridColumn>(band.Columns);
			ordered.Sort((x, y) => x.Header.VisiblePosition.CompareTo(y.Header.VisiblePosition));
			foreach (UltraGridColumn col in ordered) col.Apply();
			foreach (UltraGridColumn col in ordered) col.ApplySort();
			ColumnHeadersVisible = band.ColHeadersVisible;
			AutoSizeColumnsMode = DisplayLayout.AutoFitColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			ReadOnly = DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False;
			AllowUserToDeleteRows = DisplayLayout.Override.AllowDelete != DefaultableBoolean.False;
			// SelectType.None still lets rows be selected here, several at once; in Infragistics
			// it allows no row selection.
			MultiSelect = DisplayLayout.Override.SelectTypeRow != SelectType.Single && DisplayLayout.Override.SelectTypeRow != SelectType.SingleAutoDrag;
			Appearance a = DisplayLayout.Appearance;
			// a see-through background stays the grid's own: DataGridView takes none (Mono's then paints nothing there,
			// and rows removed stay on screen)
			if (a != null && !a.BackColor.IsEmpty && a.BackColor.A == 255) BackgroundColor = a.BackColor;
			a = DisplayLayout.Override.HeaderAppearance;
			if (a != null)
			{
				EnableHeadersVisualStyles = false;
				if (!a.BackColor.IsEmpty) ColumnHeadersDefaultCellStyle.BackColor = a.BackColor;
				if (!a.ForeColor.IsEmpty) ColumnHeadersDefaultCellStyle.ForeColor = a.ForeColor;
			}
			a = DisplayLayout.Override.SelectedRowAppearance;
			if (a != null)
			{
				if (!a.BackColor.IsEmpty) DefaultCellStyle.SelectionBackColor = a.BackColor;
				if (!a.ForeColor.IsEmpty) DefaultCellStyle.SelectionForeColor = a.ForeColor;
			}
		}

		internal void SetRowVisible(DataGridViewRow row, bool visible)
		{
			if (!visible && CurrentRow == row) CurrentCell = null;
			row.Visible = visible;
		}

		/// <summary>Hides the rows the column filters turn away, after asking FilterRow about each.</summary>
		internal void Filter()
		{
			var shown = new List<bool>();
			foreach (UltraGridRow row in Rows)
			{
				bool passes = true;
				foreach (ColumnFilter f in Rows.ColumnFilters.Filters.Values)
				{
					string name = ColumnName(f.Key);
					if (f.FilterConditions.Count > 0 && Columns.Contains(name) && !f.Passes(Convert.ToString(row.GridRow.Cells[name].Value)))
						passes = false;
				}
				var e = new FilterRowEventArgs(row, !passes);
				if (FilterRow != null) FilterRow(this, e);
				shown.Add(!e.RowFilteredOut);
			}
			// A bound DataGridView cannot hide the row at its binding's position: the position goes to the
			// first row shown; with none shown, the rows are hidden with the binding out of sight.
			CurrencyManager binding = DataSource == null || BindingContext == null ? null : BindingContext[DataSource, DataMember ?? ""] as CurrencyManager;
			int first = shown.IndexOf(true);
			if (binding != null && first >= 0 && binding.Position != first) binding.Position = first;
			hidingAll = first < 0;
			try { for (int i = 0; i < shown.Count; i++) SetRowVisible(DataRows[i], shown[i]); }
			finally { hidingAll = false; }
		}

		bool hidingAll;

		/// <summary>None while every row is being hidden (see Filter).</summary>
		public override BindingContext BindingContext
		{
			get { return hidingAll ? null : base.BindingContext; }
			set { base.BindingContext = value; }
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			rows.Clear();
			initialized.Clear();
			if (!layoutInitialized) InitLayout(); else ApplyLayout();
			foreach (DataGridViewRow r in DataRows) InitRow(r);
			RepaintSummaries();
		}

		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			base.OnColumnAdded(e);
			LayoutColumn(e.Column).GridColumn = e.Column;
		}

		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
		{
			base.OnRowsAdded(e);
			if (!layoutInitialized) InitLayout();
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < Rows.Count; i++) InitRow(DataRows[i]);
			RepaintSummaries();
		}

		protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
		{
			base.OnRowsRemoved(e);
			RepaintSummaries();
		}

		/// <summary>Whether band 0 has summaries; asks for no band the grid has not got.</summary>
		bool HasSummaries { get { return DisplayLayout.Bands.Count > 0 && DisplayLayout.Bands[0].Summaries.Count > 0; } }

		void RepaintSummaries() { if (HasSummaries) Invalidate(); }

		/// <summary>Rows the grid adds without telling (new rows of a bound list) get InitializeRow before they show.</summary>
		protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < Rows.Count) InitRow(DataRows[e.RowIndex]);
			base.OnRowPrePaint(e);
		}

		void InitRow(DataGridViewRow r)
		{
			if (r.IsNewRow || !initialized.Add(r)) return;
			if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs(Row(r)));
		}

		void InitLayout()
		{
			ApplyLayout();
			layoutInitialized = true;
			if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs());
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			if (AfterRowActivate != null && CurrentRow != null) AfterRowActivate(this, e);
		}

		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			base.OnCellEnter(e);
			// This is raised after the cell is already current, and its Cancel is never read, so
			// activation always goes ahead here; in Infragistics setting Cancel keeps the cell
			// from becoming active.
			if (BeforeCellActivate != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
				BeforeCellActivate(this, new CancelableCellEventArgs(CellAt(e.RowIndex, e.ColumnIndex)));
		}

		protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
		{
			base.OnCellMouseEnter(e);
			lastCell = e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < DataRows.Count ? CellAt(e.RowIndex, e.ColumnIndex) : null;
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (ClickCellButton != null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewButtonColumn)
				ClickCellButton(this, new CellEventArgs(CellAt(e.RowIndex, e.ColumnIndex)));
		}

		protected override void OnCellClick(DataGridViewCellEventArgs e)
		{
			base.OnCellClick(e);
			if (ClickCellButton == null || e.RowIndex < 0 || e.ColumnIndex < 0 || Columns[e.ColumnIndex] is DataGridViewButtonColumn) return;
			UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
			if (cell.Column.Style == ColumnStyle.Button) ClickCellButton(this, new CellEventArgs(cell));
		}

		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			base.OnCellValidating(e);
			if (BeforeCellUpdate == null || !IsCurrentCellDirty || e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var args = new BeforeCellUpdateEventArgs(CellAt(e.RowIndex, e.ColumnIndex), e.FormattedValue);
			BeforeCellUpdate(this, args);
			if (args.Cancel) { e.Cancel = true; CancelEdit(); }
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			RepaintSummaries();
			if (AfterCellUpdate != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
				AfterCellUpdate(this, new CellEventArgs(CellAt(e.RowIndex, e.ColumnIndex)));
		}

		protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
		{
			base.OnUserAddedRow(e);
			if (AfterRowInsert != null) AfterRowInsert(this, new RowEventArgs(Row(e.Row)));
		}

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			if (BeforeSortChange != null && e.ColumnIndex >= 0)
			{
				var args = new BeforeSortChangeEventArgs(DisplayLayout.Bands[0], LayoutColumn(Columns[e.ColumnIndex]));
				BeforeSortChange(this, args);
				if (args.Cancel || args.SortedColumns.Count == 0)
				{
					// AfterSortChange is raised here even though the sort was refused;
					// Infragistics does not raise it when BeforeSortChange is cancelled.
					if (AfterSortChange != null) AfterSortChange(this, new BandEventArgs(DisplayLayout.Bands[0]));
					return;
				}
			}
			base.OnColumnHeaderMouseClick(e);
			if (AfterSortChange != null) AfterSortChange(this, new BandEventArgs(DisplayLayout.Bands[0]));
		}

		/// <summary>Draws the background image and the image a cell's appearance holds, the image before the text.</summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			UltraGridRow row;
			if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !rows.TryGetValue(DataRows[e.RowIndex], out row)) return;
			UltraGridCell cell = row.Existing(DataRows[e.RowIndex].Cells[e.ColumnIndex]);
			Appearance a = cell == null ? null : cell.SetAppearance;
			Image img = a == null ? null : a.GetImage();
			if (a == null || img == null && a.ImageBackground == null) return;
			e.PaintBackground(e.CellBounds, true);
			Rectangle r = e.CellBounds;
			if (a.ImageBackground != null) e.Graphics.DrawImage(a.ImageBackground, r);
			if (img != null)
			{
				int h = Math.Min(img.Height, r.Height - 2), w = img.Height == 0 ? 0 : img.Width * h / img.Height;
				e.Graphics.DrawImage(img, r.X + 2, r.Y + (r.Height - h) / 2, w, h);
				r = new Rectangle(r.X + w + 4, r.Y, Math.Max(0, r.Width - w - 4), r.Height);
			}
			TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, r, e.CellStyle.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			e.Handled = true;
		}

		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			base.OnRowPostPaint(e);
			rowsBottom = Math.Max(rowsBottom, e.RowBounds.Bottom);
		}

		/// <summary>Draws band 0's summary footer below the last row painted (under the headers without rows), kept in
		/// the client area: the SummaryFooterCaption in the headers' style, then each summary's text.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			rowsBottom = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
			base.OnPaint(e);
			if (!HasSummaries) return;
			SummaryValue[] values = Rows.SummaryValues;
			string caption = DisplayLayout.Bands[0].SummaryFooterCaption;
			int h = Font.Height + 8, lines = values.Length + (string.IsNullOrEmpty(caption) ? 0 : 1), edge = BorderStyle == BorderStyle.None ? 0 : 1;
			int bottom = ClientSize.Height - edge - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0);
			var r = new Rectangle(edge, Math.Max(edge, Math.Min(rowsBottom, bottom - lines * h)), ClientSize.Width - 2 * edge - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0), h);
			if (!string.IsNullOrEmpty(caption)) { DrawFooterLine(e.Graphics, r, caption, ColumnHeadersDefaultCellStyle, Color.Empty, TextFormatFlags.Left); r.Y += h; }
			foreach (SummaryValue v in values)
			{
				Appearance a = v.SummarySettings.Appearance;
				DrawFooterLine(e.Graphics, r, v.SummaryText, DefaultCellStyle, a == null ? Color.Empty : a.ForeColor,
					v.SummarySettings.SummaryPosition == SummaryPosition.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
				r.Y += h;
			}
		}

		void DrawFooterLine(Graphics g, Rectangle r, string text, DataGridViewCellStyle style, Color fore, TextFormatFlags align)
		{
			using (var b = new SolidBrush(style.BackColor)) g.FillRectangle(b, r);
			TextRenderer.DrawText(g, text, style.Font ?? Font, Rectangle.Inflate(r, -4, 0), fore.IsEmpty ? style.ForeColor : fore,
				align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		/// <summary>A column with a FormatInfo shows its cells through it; under Mono FormattedValue (the cell's Text) comes here too.</summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			UltraGridColumn col = e.RowIndex < 0 || e.ColumnIndex < 0 || e.FormattingApplied ? null : LayoutColumn(Columns[e.ColumnIndex]);
			if (col == null || col.FormatInfo == null) return;
			e.Value = e.Value == null || e.Value == DBNull.Value ? "" : String.Format(col.FormatInfo, col.Format == null ? "{0}" : "{0:" + col.Format + "}", e.Value);
			e.FormattingApplied = true;
		}

		UltraGridCell CellAt(int row, int column) { return Row(DataRows[row]).Cell(DataRows[row].Cells[column]); }
	}
}
