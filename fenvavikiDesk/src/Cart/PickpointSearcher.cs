/*
 * A Windows Forms control for choosing a pick-up point, from two sources that must agree. A nested
 * Hashtable (country, then a second key, then city, then ID, ending in a PickPoint) feeds
 * cascading combos and is used to look up grid rows. A PickPoint array fills a DataTable bound to
 * the grid. The call order is: the constructor, then init(locales), which builds the table and
 * wires the handlers, then the ListaTiendas and PickPointList setters. Search turns the combo
 * texts into wildcard grid filters. Activating or selecting a row finds its PickPoint, shows its
 * details and stores it for the Accept button, which raises AceptarClick.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using fenvavik.OrderModel;
using System.Diagnostics;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Control que permite mostrar un listado de tiendas y navegar por ellas mediante
	/// filtros de País-Provincia-Municipio
	/// </summary>
	public class PickpointSearcher : UserControl
	{
		#region Private members

		/// <summary>
		/// Grid data source with columns ID, Country, Province, ZIP Code, City and Name, in that
		/// order. It is null until init runs constructDataTable.
		/// </summary>
		private System.Data.DataTable dtListaTiendas;
		public global::fenvavik.CommonControls.ButtonIDesk cmdAccept;
		public global::fenvavik.CommonControls.ButtonIDesk cmdCancel;
		private global::fenvavik.CommonControls.BorderPanel MainBackPanel;
		/// <summary>
		/// Four-level lookup: country to a Hashtable of second-level keys, then to a Hashtable of
		/// cities, then to a Hashtable of ID to PickPoint. Both the combos and the grid handlers
		/// index it.
		/// </summary>
		private Hashtable mListaTiendas = null;
		/// <summary>
		/// Last array given to PickPointList; its rows are copied into dtListaTiendas rather than
		/// bound directly.
		/// </summary>
		private PickPoint[] pickPointList = null;
		/// <summary>
		/// Set only by the grid handlers when a row resolves to a PickPoint; cmdAccept_Click
		/// refuses to raise AceptarClick while it is null.
		/// </summary>
		private PickPoint selectedPickPoint = null;
		private iDeskCartLocalization locales;
		#endregion

		#region Public Properties

		public Hashtable ListaTiendas
		{
			get
			{
				return mListaTiendas;
			}			
			set
			{
				// A null value is ignored and the previous table and combo items stay.
				if(value == null)
					return;

				mListaTiendas = value;
				
				// The country combo is rebuilt from the top-level keys; Hashtable key order is
				// unspecified, so the item order follows its enumeration.
				this.pestañaCriterio1.cmbCountry.Items.Clear();
				foreach(string key in mListaTiendas.Keys)
				{
					this.pestañaCriterio1.cmbCountry.Items.Add(key);
				}
				// Selects whichever key was added last, so the table needs at least one country or
				// index Count-1 is -1. Setting SelectedItem raises SelectionChanged, which
				// cascades into SelectCountry.
				this.pestañaCriterio1.cmbCountry.SelectedItem = this.pestañaCriterio1.cmbCountry.Items[pestañaCriterio1.cmbCountry.Items.Count-1];
			}
		}

		/// <summary>
		/// Nuevo método para rellenar al control
		/// </summary>
		public PickPoint[] PickPointList
		{
			get 
			{
				return pickPointList;
			}
			set
			{
				// A null value keeps the old list and grid contents.
				if(value == null)
					return;

				pickPointList = value;

				// Needs init to have run, since dtListaTiendas is created there; the rows are
				// cleared, not the columns, so the schema survives repeated calls.
				dtListaTiendas.Clear();
				if(pickPointList != null)
				{
					foreach(PickPoint pick in PickPointList)
					{
						// Values must follow the column order from constructDataTable; for
						// example, PickPointPostalCode lands in "ZIP Code", which the search and
						// lookup code read by name.
						object[] row = new object[] {
							pick.PickPointID,
							pick.PickPointCountry,
							pick.PickPointProvince,
							pick.PickPointPostalCode,
							pick.PickPointCity,
							pick.PickPointName};
						dtListaTiendas.Rows.Add(row);
					}
				
					// Appearance is set before binding, and captions after, because SetGridLocales
					// indexes the band columns that exist only once DataSource is assigned.
					setGridAppearance();
					pestañaResultado1.grdTiendas.DataSource = dtListaTiendas;
					// Uses the locales field, so init or the Locales setter must have supplied it.
					SetGridLocales();
					pestañaResultado1.grdTiendas.Refresh();
				}
			}
		}

		public PickPoint SelectedPickPoint
		{
			get
			{
				return selectedPickPoint;
			}
			set
			{
				selectedPickPoint = value;
			}
		}

		public iDeskCartLocalization Locales
		{
			get
			{
				return locales;
			}
			set
			{
				// A null value leaves the current texts in place.
				if(value == null)
					return;
				
				locales = value;
				pestañaCriterio1.lblCountry.Text = locales.LocaleCountry;
				pestañaCriterio1.lblZipCode.Text = locales.LocalePostalCode;
				pestañaCriterio1.lblCity.Text = locales.LocaleCity;
				pestañaCriterio1.lblPickPoint.Text = locales.LocalePickPoint;
				// Tab captions come from localization, replacing the designer texts "Criterio de
				// búsqueda" and "Resultado".
				pestañaCriterio1.TabText = locales.LocaleSearchTabCriterio;
				pestañaResultado1.TabText = locales.LocaleSearchTabResultado;
				// The search button takes the same localized string as the results tab caption.
				pestañaCriterio1.cmdSearch.Text = locales.LocaleSearchTabResultado;
			}
		}
		#endregion
		public global::fenvavik.CommonControls.PestañaCriterio pestañaCriterio1;
		private global::fenvavik.CommonControls.PestañaResultado pestañaResultado1;
		public global::fenvavik.CommonControls.RoundedImage PestañaFormaEntregaLogo;
		public global::fenvavik.CommonControls.RoundedImage roundedImage1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True until grdTiendas_InitializeLayout finishes with a populated band. While it is true,
		/// both grid selection handlers only blank the info panel.
		/// </summary>
		private bool bInitializing = true;
		/// <summary>
		/// True only while cmdSearch_Click rebuilds and refreshes the filters, so
		/// grdTiendas_FilterRow auto-activates rows only for filtering started by a search.
		/// </summary>
		private bool bSearching = false;
		
		#region Constructor
		/// <summary>
		/// Only builds the designer controls; no handlers are attached and no table exists until
		/// init is called.
		/// </summary>
		public PickpointSearcher()
		{
			// Requerido para el soporte del Diseñador de Windows Forms
			InitializeComponent();
		}		

		/// <summary>
		/// Must run before PickPointList is set. Each call rebuilds the DataTable and adds one more
		/// subscription to every handler, so calling it twice makes each event fire its handler
		/// twice.
		/// </summary>
		public void init(iDeskCartLocalization pLocales)
		{   
			constructDataTable();
			// Assigns the field directly rather than through the Locales setter, so the combo
			// labels and tab texts are not updated here.
			this.locales = pLocales;
			//
			// Event handling
			//
			this.pestañaCriterio1.cmbCountry.SelectionChanged += new EventHandler(cmbCountry_SelectionChanged);
			this.pestañaCriterio1.provincia.SelectionChanged += new EventHandler(provincia_SelectionChanged);
			this.pestañaCriterio1.municipio.SelectionChanged += new EventHandler(municipio_SelectionChanged);
			
			this.pestañaCriterio1.cmdSearch.Click += new EventHandler(cmdSearch_Click);
			
			this.pestañaResultado1.grdTiendas.AfterRowActivate += new EventHandler(grdTiendas_AfterRowActivate);
			this.pestañaResultado1.grdTiendas.AfterSelectChange+=new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(grdTiendas_AfterSelectChange);
			this.pestañaResultado1.grdTiendas.FilterRow += new Infragistics.Win.UltraWinGrid.FilterRowEventHandler(grdTiendas_FilterRow);
			this.pestañaResultado1.grdTiendas.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdTiendas_InitializeLayout);

			// The clear events reuse the SelectionChanged handlers, so clearing a level rebuilds
			// the levels below it the same way a new selection does.
			this.pestañaCriterio1.CountryClear += new EventHandler(pestañaCriterio1_CountryClear);
			this.pestañaCriterio1.ProvinciaClear += new EventHandler(pestañaCriterio1_ProvinciaClear);
			this.pestañaCriterio1.MunicipioClear += new EventHandler(pestañaCriterio1_MunicipioClear);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fenvavik.iDesk.PickpointSearcher));
            this.MainBackPanel = new fenvavik.CommonControls.BorderPanel();
            this.cmdCancel = new fenvavik.CommonControls.ButtonIDesk();
            this.cmdAccept = new fenvavik.CommonControls.ButtonIDesk();
            this.pestañaResultado1 = new fenvavik.CommonControls.PestañaResultado();
            this.pestañaCriterio1 = new fenvavik.CommonControls.PestañaCriterio();
            this.PestañaFormaEntregaLogo = new fenvavik.CommonControls.RoundedImage();
            this.roundedImage1 = new fenvavik.CommonControls.RoundedImage();
            this.MainBackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainBackPanel
            // 
            this.MainBackPanel.BackColor = System.Drawing.Color.White;
            this.MainBackPanel.Controls.Add(this.roundedImage1);
            this.MainBackPanel.Controls.Add(this.PestañaFormaEntregaLogo);
            this.MainBackPanel.Controls.Add(this.cmdCancel);
            this.MainBackPanel.Controls.Add(this.cmdAccept);
            this.MainBackPanel.Controls.Add(this.pestañaResultado1);
            this.MainBackPanel.Controls.Add(this.pestañaCriterio1);
            this.MainBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainBackPanel.Location = new System.Drawing.Point(0, 0);
            this.MainBackPanel.Name = "MainBackPanel";
            this.MainBackPanel.Size = new System.Drawing.Size(912, 560);
            this.MainBackPanel.TabIndex = 11;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.DarkRed;
            appearance2.BackColor2 = System.Drawing.Color.Red;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.White;
            this.cmdCancel.Appearance = appearance2;
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Automatic;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(16, 520);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(96, 21);
            this.cmdCancel.SupportThemes = false;
            this.cmdCancel.TabIndex = 38;
            this.cmdCancel.Tag = "CANCELAR";
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdAccept
            // 
            this.cmdAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.DarkGreen;
            appearance1.BackColor2 = System.Drawing.Color.YellowGreen;
            appearance1.BorderColor = System.Drawing.Color.White;
            appearance1.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.cmdAccept.Appearance = appearance1;
            this.cmdAccept.BackColor = System.Drawing.Color.Transparent;
            this.cmdAccept.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Automatic;
            this.cmdAccept.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAccept.Location = new System.Drawing.Point(784, 520);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(101, 21);
            this.cmdAccept.SupportThemes = false;
            this.cmdAccept.TabIndex = 37;
            this.cmdAccept.Tag = "CONTINUAR";
            this.cmdAccept.Text = "Continuar";
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // pestañaResultado1
            // 
            this.pestañaResultado1.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.pestañaResultado1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.pestañaResultado1.BackTabColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.pestañaResultado1.BackTabColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.pestañaResultado1.BrightLineColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.pestañaResultado1.BrightLineColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.pestañaResultado1.BrightLineTab = System.Drawing.Color.White;
            this.pestañaResultado1.ForceFixedWidth = false;
            this.pestañaResultado1.Location = new System.Drawing.Point(16, 160);
            this.pestañaResultado1.Name = "pestañaResultado1";
            this.pestañaResultado1.ShadowLineColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.pestañaResultado1.ShadowLineColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.pestañaResultado1.ShadowTabColor = System.Drawing.Color.DimGray;
            this.pestañaResultado1.Size = new System.Drawing.Size(864, 338);
            this.pestañaResultado1.StringsOffsetLeft = 20;
            this.pestañaResultado1.TabHeight = 20;
            this.pestañaResultado1.TabIndex = 25;
            this.pestañaResultado1.TabText = "Resultado";
            this.pestañaResultado1.TabTextAlignment = System.Drawing.StringAlignment.Near;
            this.pestañaResultado1.TabTextColor = System.Drawing.Color.White;
            this.pestañaResultado1.TabTextFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.pestañaResultado1.TabWidth = 140F;
            // 
            // pestañaCriterio1
            // 
            this.pestañaCriterio1.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.pestañaCriterio1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.pestañaCriterio1.BackTabColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.pestañaCriterio1.BackTabColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.pestañaCriterio1.BrightLineColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.pestañaCriterio1.BrightLineColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.pestañaCriterio1.BrightLineTab = System.Drawing.Color.White;
            this.pestañaCriterio1.ForceFixedWidth = false;
            this.pestañaCriterio1.Location = new System.Drawing.Point(16, 16);
            this.pestañaCriterio1.Name = "pestañaCriterio1";
            this.pestañaCriterio1.ShadowLineColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.pestañaCriterio1.ShadowLineColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.pestañaCriterio1.ShadowTabColor = System.Drawing.Color.DimGray;
            this.pestañaCriterio1.Size = new System.Drawing.Size(864, 136);
            this.pestañaCriterio1.StringsOffsetLeft = 20;
            this.pestañaCriterio1.TabHeight = 20;
            this.pestañaCriterio1.TabIndex = 24;
            this.pestañaCriterio1.TabText = "Criterio de búsqueda";
            this.pestañaCriterio1.TabTextAlignment = System.Drawing.StringAlignment.Near;
            this.pestañaCriterio1.TabTextColor = System.Drawing.Color.White;
            this.pestañaCriterio1.TabTextFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.pestañaCriterio1.TabWidth = 140F;
            // 
            // PestañaFormaEntregaLogo
            // 
            this.PestañaFormaEntregaLogo.Image = ((System.Drawing.Bitmap)(resources.GetObject("PestañaFormaEntregaLogo.Image")));
            this.PestañaFormaEntregaLogo.Location = new System.Drawing.Point(16, 8);
            this.PestañaFormaEntregaLogo.Name = "PestañaFormaEntregaLogo";
            this.PestañaFormaEntregaLogo.Size = new System.Drawing.Size(27, 29);
            this.PestañaFormaEntregaLogo.TabIndex = 43;
            // 
            // roundedImage1
            // 
            this.roundedImage1.Image = ((System.Drawing.Bitmap)(resources.GetObject("roundedImage1.Image")));
            this.roundedImage1.Location = new System.Drawing.Point(16, 152);
            this.roundedImage1.Name = "roundedImage1";
            this.roundedImage1.Size = new System.Drawing.Size(27, 29);
            this.roundedImage1.TabIndex = 44;
            // 
            // PickpointSearcher
            // 
            this.Controls.Add(this.MainBackPanel);
            this.Name = "PickpointSearcher";
            this.Size = new System.Drawing.Size(912, 560);
            this.MainBackPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region grdTienda handlers
		/// <summary>
		/// Clears every column filter, then adds a Like filter with the combo text wrapped in
		/// asterisks. For example, "Madrid" in municipio becomes "*Madrid*" on City, matching any
		/// city containing that text. Empty combos leave their column unfiltered.
		/// </summary>
		private void cmdSearch_Click(object sender, System.EventArgs e)
		{
			this.bSearching = true;
			// Clearing all five columns first means filters from an earlier search never stack
			// with new ones.
			this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Country"].FilterConditions.Clear();
			this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Province"].FilterConditions.Clear();
			this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["ZIP Code"].FilterConditions.Clear();
			this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["City"].FilterConditions.Clear();
			this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Name"].FilterConditions.Clear();
				
			if(this.pestañaCriterio1.cmbCountry.Text != "")
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Country"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*" + this.pestañaCriterio1.cmbCountry.Text + "*");
			}
			else
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Country"].FilterConditions.Clear();
			}

			// The provincia combo filters the "ZIP Code" column, the same column the grid handlers
			// use as the second-level key into mListaTiendas. The "Province" column gets no
			// condition here.
			if(this.pestañaCriterio1.provincia.Text != "")
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["ZIP Code"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*" + this.pestañaCriterio1.provincia.Text + "*");
			}
			else
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["ZIP Code"].FilterConditions.Clear();
			}
			
			if(this.pestañaCriterio1.municipio.Text != "")
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["City"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*" + this.pestañaCriterio1.municipio.Text + "*");
			}
			else
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["City"].FilterConditions.Clear();
			}

			if(this.pestañaCriterio1.pickPoints.Text != "")
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Name"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*" + this.pestañaCriterio1.pickPoints.Text + "*");
			}
			else
			{
				this.pestañaResultado1.grdTiendas.Rows.ColumnFilters["Name"].FilterConditions.Clear();
			}
			// FilterRow events raised by this refresh still see bSearching true, so
			// grdTiendas_FilterRow can activate the first matching row.
			this.pestañaResultado1.grdTiendas.DisplayLayout.RefreshFilters();
			bSearching = false;
			try
			{
				if(this.pestañaResultado1.grdTiendas.DisplayLayout.Grid.Rows.VisibleRowCount > 0)
				{
					// Picks the first row in collection order that survived the filters and makes
					// it selected and active, which triggers the selection handlers that fill the
					// info panel.
					for(int i = 0; i < pestañaResultado1.grdTiendas.Rows.Count; i++)
					{
						if(pestañaResultado1.grdTiendas.Rows[i].Hidden == false)
						{
							this.pestañaResultado1.grdTiendas.Rows[i].Selected = true;
							pestañaResultado1.grdTiendas.Rows[i].Activate();
							break;
						}
					}
					
					// The top row shown in the first scroll region becomes the new selection.
					// Cells[5] is the Name column.
					Infragistics.Win.UltraWinGrid.UltraGridRow[] rows = new Infragistics.Win.UltraWinGrid.UltraGridRow[]{this.pestañaResultado1.grdTiendas.DisplayLayout.RowScrollRegions[0].VisibleRows[0].Row};
					Trace.WriteLine("cmdSearch: " + rows[0].Cells[5].Text);
		
					// Selection type is switched to Extended only long enough to replace
					// Selected.Rows, then restored to Single as set in setGridAppearance.
					this.pestañaResultado1.grdTiendas.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
					pestañaResultado1.grdTiendas.Selected.Rows.Clear();
					pestañaResultado1.grdTiendas.Selected.Rows.AddRange(rows);
					this.pestañaResultado1.grdTiendas.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
				}
			}
			catch(Exception ex)
			{
				// Any grid exception, for example when no scroll region has visible rows, is only
				// traced, and the filters stay applied.
				Trace.WriteLine(ex.ToString());
			}			
		}
		
		public event EventHandler CancelarClick;
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			if(CancelarClick != null)
				CancelarClick(sender, e);
		}
		public event EventHandler AceptarClick;
		private void cmdAccept_Click(object sender, System.EventArgs e)
		{
			// Accept does nothing until a row has resolved to a PickPoint.
			if(SelectedPickPoint == null)
				return;
			if(AceptarClick != null)
				AceptarClick(sender, e);
		}
		private void grdTiendas_InitializeLayout(System.Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The flag is cleared only when band 0 has columns; an empty layout leaves the
			// selection handlers inactive.
			this.bInitializing = true;
			if(pestañaResultado1.grdTiendas.DisplayLayout.Bands.Count == 0)
				return;
			if(pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns.Count == 0)
				return;
			// Column 0 holds the ID, which stays in the table for the lookup but is hidden from
			// view.
			this.pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns[0].Hidden = true;
			this.bInitializing = false;
		}
		#endregion

		#region Combo handlers

		/// <summary>
		/// An empty string is passed when nothing is selected.
		/// </summary>
		private void cmbCountry_SelectionChanged(object sender, System.EventArgs e)
		{
			string viewCountry = "";
			if(this.pestañaCriterio1.cmbCountry.SelectedItem != null)
			{
				viewCountry = this.pestañaCriterio1.cmbCountry.SelectedItem.ToString();
			}

			SelectCountry(viewCountry);
		}

		private void provincia_SelectionChanged(object sender, System.EventArgs e)
		{
			string viewProvincia = string.Empty;
			if(this.pestañaCriterio1.provincia.SelectedItem != null)
			{
				viewProvincia = this.pestañaCriterio1.provincia.SelectedItem.ToString();
			}
			string viewCountry = "";
			if(this.pestañaCriterio1.cmbCountry.SelectedItem != null)
			{
				// Uses DisplayText here, while the other handlers use ToString, to get the country
				// key.
				viewCountry = this.pestañaCriterio1.cmbCountry.SelectedItem.DisplayText;
			}
			
			SelectProvincia(viewCountry,viewProvincia);
		}

		private void municipio_SelectionChanged(object sender, System.EventArgs e)
		{
			string viewProvincia = string.Empty;
			string viewMunicipio = string.Empty;

			if(this.pestañaCriterio1.provincia.SelectedItem != null)
			{
				viewProvincia = this.pestañaCriterio1.provincia.SelectedItem.ToString();
			}

			if(this.pestañaCriterio1.municipio.SelectedItem != null)
			{
				viewMunicipio = this.pestañaCriterio1.municipio.SelectedItem.ToString();
			}
			string viewCountry = "";
			if(this.pestañaCriterio1.cmbCountry.SelectedItem != null)
			{
				viewCountry = this.pestañaCriterio1.cmbCountry.SelectedItem.ToString();
			}
			
			SelectMunicipio(viewCountry,viewProvincia,viewMunicipio);
		}
		#endregion

		#region combo selection methods
		/// <summary>
		/// Clears all three lower levels before refilling, so a new country never shows the cities
		/// or points of the old one. The null check never fires from the handlers, which pass ""
		/// instead.
		/// </summary>
		internal void SelectCountry(string country)
		{
			try
			{
				this.pestañaCriterio1.provincia.Items.Clear();
				this.pestañaCriterio1.provincia.Text = "";
				this.pestañaCriterio1.municipio.Items.Clear();
				this.pestañaCriterio1.municipio.Text = "";
				this.pestañaCriterio1.pickPoints.Items.Clear();
				this.pestañaCriterio1.pickPoints.Text = "";
		
				if(country == null)
					return;

				// For a country key that is not in the table, including "", the cast yields null
				// and reading Keys throws. The catch traces it, leaving the lower combos empty.
				ArrayList provs = new ArrayList(((Hashtable)(this.mListaTiendas[country])).Keys);
				foreach(string viewProvincia in provs)
				{
					this.pestañaCriterio1.provincia.Items.Add(viewProvincia);
				}
				this.pestañaCriterio1.provincia.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
				// Right after clearing there is normally no selection, so the first province is
				// picked only if the combo still reports one.
				if(this.pestañaCriterio1.provincia.SelectedItem != null)
				{
					this.pestañaCriterio1.provincia.SelectedItem = this.pestañaCriterio1.provincia.Items[0];
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		internal void SelectProvincia(string country,string provincia)
		{
			try
			{
				this.pestañaCriterio1.municipio.Items.Clear();
				this.pestañaCriterio1.municipio.Text = "";
				this.pestañaCriterio1.pickPoints.Items.Clear();
				this.pestañaCriterio1.pickPoints.Text = "";

				if(provincia == null)
					return;

				// An unknown second-level key under a known country returns quietly with the lower
				// combos empty. An unknown country throws and is traced.
				if(((Hashtable)(this.mListaTiendas[country]))[provincia] == null)
					return;

				ArrayList cities = new ArrayList(((Hashtable)((Hashtable)this.mListaTiendas[country])[provincia]).Keys);
				foreach(string municipio in cities)
				{
					this.pestañaCriterio1.municipio.Items.Add(municipio);
				}
				// Auto-selects the first city after filling, which cascades into SelectMunicipio.
				// A level with no cities makes Items[0] throw, which the catch traces.
				this.pestañaCriterio1.municipio.SelectedItem = this.pestañaCriterio1.municipio.Items[0];
				this.pestañaCriterio1.municipio.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		internal void SelectMunicipio(string country,string provincia,string municipio)
		{
			try
			{
				this.pestañaCriterio1.pickPoints.Items.Clear();
				this.pestañaCriterio1.pickPoints.Text = "";

				if(municipio == null)
					return;

				if(((Hashtable)((Hashtable)this.mListaTiendas[country])[provincia])[municipio] == null)
					return;
				
				
				// Values, not keys, are added: the combo items are the PickPoint objects
				// themselves, keyed by ID in the innermost Hashtable.
				ArrayList sites = new ArrayList(((Hashtable)((Hashtable)((Hashtable)this.mListaTiendas[country])[provincia])[municipio]).Values);
				foreach(fenvavik.OrderModel.PickPoint pp in sites)
				{
						
					this.pestañaCriterio1.pickPoints.Items.Add(pp);
				}
				this.pestañaCriterio1.pickPoints.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
				// A single point is selected automatically. With zero or several points, the
				// selection, text and detail panel are all blanked.
				if(this.pestañaCriterio1.pickPoints.Items.Count == 1)
					this.pestañaCriterio1.pickPoints.SelectedItem = this.pestañaCriterio1.pickPoints.Items[0];
				else
				{
					if(this.pestañaCriterio1.pickPoints.SelectedItem != null)
						this.pestañaCriterio1.pickPoints.SelectedItem = null;
					this.pestañaCriterio1.pickPoints.Text = "";
					SetSelectedPickPointInfo("","");
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Inserta los datos de la tienda seleccionada en el cuadro de detalle 
		/// </summary>
		/// <param name="title"></param>
		/// <param name="content"></param>
		internal void SetSelectedPickPointInfo(string title, string content)
		{
			pestañaResultado1.infoPanel1.TitleString = title;
			pestañaResultado1.infoPanel1.ContentString = content;
		}

		/// <summary>
		/// Indexes columns 1 to 5 by position, so it relies on the column order from
		/// constructDataTable and on the grid being bound. Column 0 (ID) keeps its name.
		/// </summary>
		internal void SetGridLocales()
		{
			pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns[1].Header.Caption = locales.LocaleCountry;
			pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns[2].Header.Caption = locales.LocaleProvince;
			pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns[3].Header.Caption = locales.LocalePostalCode;
			pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns[4].Header.Caption = locales.LocaleCity;
			pestañaResultado1.grdTiendas.DisplayLayout.Bands[0].Columns[5].Header.Caption = locales.LocalePickPoint;
		}

		/// <summary>
		/// Formatea el UltraGrid
		/// </summary>
		private void setGridAppearance()
		{
			try
			{
				// Whole-row single selection, no cell selection and no editing make a click pick a
				// row and never change the bound data.
				this.pestañaResultado1.grdTiendas.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
				this.pestañaResultado1.grdTiendas.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
				this.pestañaResultado1.grdTiendas.DisplayLayout.Override.AllowUpdate  = Infragistics.Win.DefaultableBoolean.False;
				this.pestañaResultado1.grdTiendas.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.Default;
				this.pestañaResultado1.grdTiendas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}
		
		/// <summary>
		/// Funcion que se llama para construir el DataTable que permite asociar los datos con 
		/// el grid
		/// </summary>
		private void constructDataTable()
		{
			try
			{
				this.dtListaTiendas = new System.Data.DataTable();
				// These column names are the keys for the column filters in cmdSearch_Click and
				// the cell lookups in the grid handlers; renaming one means renaming it there too.
				this.dtListaTiendas.Columns.Add("ID",System.Type.GetType("System.String"));
				this.dtListaTiendas.Columns.Add("Country",System.Type.GetType("System.String"));
				this.dtListaTiendas.Columns.Add("Province",System.Type.GetType("System.String"));
				this.dtListaTiendas.Columns.Add("ZIP Code",System.Type.GetType("System.String"));
				this.dtListaTiendas.Columns.Add("City",System.Type.GetType("System.String"));
				this.dtListaTiendas.Columns.Add("Name",System.Type.GetType("System.String"));
			}
			catch(Exception ex)
			{
				// A failure here is shown to the user rather than traced, unlike the other
				// handlers.
				MessageBox.Show(ex.ToString());
			}
		}
	
		/// <summary>
		/// Resolves the active row back to its PickPoint by walking mListaTiendas with the Country,
		/// ZIP Code, City and ID cell texts. The early returns leave SelectedPickPoint unchanged.
		/// </summary>
		private void grdTiendas_AfterRowActivate(object sender, EventArgs e)
		{
			try
			{
				if(this.bInitializing == true)
				{
					SetSelectedPickPointInfo("","");
					return;
				}
				
				if(this.pestañaResultado1.grdTiendas.Selected.Rows.Count == 0)
				{
					SetSelectedPickPointInfo("","");
					return;
				}

				Infragistics.Win.UltraWinGrid.UltraGridRow row = ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).ActiveRow;
				if(row == null)
					return;

				
				// A missing intermediate level makes the null cast and index throw, which the
				// catch traces, so SelectedPickPoint keeps its previous value. Only a missing ID
				// at the last level reaches the else branch.
				PickPoint pickPoint = (PickPoint)(((Hashtable)(((Hashtable)(((Hashtable)mListaTiendas[row.Cells["Country"].Text])[row.Cells["ZIP Code"].Text])))[row.Cells["City"].Text])[row.Cells["ID"].Text]);
				
				if(pickPoint != null)
				{
					// The pattern may contain {CRLF} markers, turned into newlines, and
					// placeholders {0} to {6} for address, postal code, city, province, email,
					// phone and instructions.
					string tiendaInfo = locales.LocalePickPointPattern.Replace("{CRLF}",Environment.NewLine);
					tiendaInfo = string.Format(tiendaInfo,pickPoint.PickPointAddress,
						pickPoint.PickPointPostalCode,
						pickPoint.PickPointCity,
						pickPoint.PickPointProvince,
						pickPoint.PickPointEmail,
						pickPoint.PickPointTelephoneNumber,
						pickPoint.PickPointInstructions);
					// A nonzero cost appends a description, the amount and the currency, each
					// after a space. For example, 3.5 with "EUR" adds " <description> 3.5 EUR",
					// with the number formatted by the current culture.
					if(pickPoint.PickPointCost != 0)
					{
						tiendaInfo += " " + (pickPoint.PickPointCost != 0? locales.LocalePickPointCostDescription: "");
						tiendaInfo += " " + (pickPoint.PickPointCost != 0? pickPoint.PickPointCost.ToString():"");
						tiendaInfo += " " + (pickPoint.PickPointCost != 0? pickPoint.PickPointCurrency: "");
					}
					SetSelectedPickPointInfo(pickPoint.PickPointName,tiendaInfo);
					SelectedPickPoint = pickPoint;
				}
				else
				{
					SetSelectedPickPointInfo("","");
					selectedPickPoint = null;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Does the same lookup and formatting as grdTiendas_AfterRowActivate, but reads the first
		/// selected row instead of the active one. Either event keeps the info panel and
		/// SelectedPickPoint in step with the grid.
		/// </summary>
		private void grdTiendas_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			try
			{
				if(this.bInitializing == true)
				{
					SetSelectedPickPointInfo("","");
					return;
				}
				
				if(this.pestañaResultado1.grdTiendas.Selected.Rows.Count == 0)
				{
					SetSelectedPickPointInfo("","");
					return;
				}

				Infragistics.Win.UltraWinGrid.UltraGridRow row = ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).Selected.Rows[0];
				if(row == null)
					return;

				// The second key comes from the ZIP Code cell, matching how cmdSearch_Click
				// filters that column with the provincia text. A missing level throws and is
				// traced.
				PickPoint pickPoint = (PickPoint)(((Hashtable)(((Hashtable)(((Hashtable)mListaTiendas[row.Cells["Country"].Text])[row.Cells["ZIP Code"].Text])))[row.Cells["City"].Text])[row.Cells["ID"].Text]);
				
				if(pickPoint != null)
				{
					string tiendaInfo = locales.LocalePickPointPattern.Replace("{CRLF}",Environment.NewLine);
					tiendaInfo = string.Format(tiendaInfo,pickPoint.PickPointAddress,
						pickPoint.PickPointPostalCode,
						pickPoint.PickPointCity,
						pickPoint.PickPointProvince,
						pickPoint.PickPointEmail,
						pickPoint.PickPointTelephoneNumber,
						pickPoint.PickPointInstructions);
					if(pickPoint.PickPointCost != 0)
					{
						tiendaInfo += " " + (pickPoint.PickPointCost != 0? locales.LocalePickPointCostDescription: "");
						tiendaInfo += " " + (pickPoint.PickPointCost != 0? pickPoint.PickPointCost.ToString():"");
						tiendaInfo += " " + (pickPoint.PickPointCost != 0? pickPoint.PickPointCurrency: "");
					}
					SetSelectedPickPointInfo(pickPoint.PickPointName,tiendaInfo);
					SelectedPickPoint = pickPoint;
				}
				else
				{
					SetSelectedPickPointInfo("","");
					selectedPickPoint = null;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}
		
		private void pestañaCriterio1_CountryClear(object sender, EventArgs e)
		{
			cmbCountry_SelectionChanged(sender,e);
		}

		private void pestañaCriterio1_ProvinciaClear(object sender, EventArgs e)
		{
			provincia_SelectionChanged(sender,e);
		}

		private void pestañaCriterio1_MunicipioClear(object sender, EventArgs e)
		{
			municipio_SelectionChanged(sender,e);
		}

		/// <summary>
		/// Runs for each row the grid filters, but acts only during a search: the first row that
		/// passes becomes the active and selected row if none is active yet.
		/// </summary>
		private void grdTiendas_FilterRow(object sender, Infragistics.Win.UltraWinGrid.FilterRowEventArgs e)
		{
			if(!this.bSearching)
				return;
			if(!e.RowFilteredOut && this.pestañaResultado1.grdTiendas.ActiveRow == null)
			{
				this.pestañaResultado1.grdTiendas.ActiveRow = e.Row;
				e.Row.Selected = true;
			}
		}
		
		#endregion
	}
}
