/*
 * Holds a Config in m_Config and lets the user edit it across tabs: a grid of product relations, a
 * list and editor for print methods, and a list and editor for layouts. LoadCFG fills m_Config by
 * XML deserialization from configModelPDF.cfg, and the fill methods copy names from it into combos
 * and lists in the same order, so list positions index straight into m_Config.Metodos and
 * m_Config.Layouts. Edits to methods and layouts write into m_Config as soon as they are accepted.
 * Relations live in the Relaciones data source until Aceptar copies them in and serializes the
 * whole Config back to the same file. Each editor runs as a two-click cycle whose mode is kept in
 * a button caption and in the editor's BloquearNombre flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace fenvavik.PluginModels.Configuracion
{
	/// <summary>
	/// Dialog that edits a Config holding print methods, layouts and the product relations shown in
	/// GridRelaciones. Aceptar saves it to configModelPDF.cfg beside the assembly.
	/// </summary>
	public class FomrConfig2 : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton bAceptar;
		private Infragistics.Win.Misc.UltraButton bCancelar;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraGroupBox ugImpresiones;
		private Infragistics.Win.Misc.UltraLabel lblEdicionImpresion;
		private Infragistics.Win.Misc.UltraButton bNuevaImpresión;
		private Infragistics.Win.Misc.UltraButton bEliminarImpresión;
		private System.Windows.Forms.ListBox lstEdicionImpresiones;
		private Infragistics.Win.Misc.UltraGroupBox ugEdicionDiseño;
		private Infragistics.Win.Misc.UltraButton ubEliminarDiseño;
		private Infragistics.Win.Misc.UltraButton ubNuevoDiseño;
		private Infragistics.Win.Misc.UltraLabel lblListaDiseño;
		private Infragistics.Win.Misc.UltraGroupBox ugEdiconRelaciones;
		private System.Windows.Forms.ListBox lstEdicionDiseño;
		private Infragistics.Win.Misc.UltraLabel lblImpresiones;
		private Infragistics.Win.Misc.UltraLabel lblDiseño;
		private System.Windows.Forms.ComboBox cmbImpresiones;
		private System.Windows.Forms.ComboBox cmbDiseño;
		/// <summary>
		/// Bound to Relaciones; all code reads and writes its cells by position: 0 product id, 1
		/// name, 2 layout name, 3 print method name.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid GridRelaciones;
		private Infragistics.Win.Misc.UltraGroupBox ugImpresion;
		/// <summary>
		/// Editor for one ProductPDF2; AceptarImpresion reads its BloquearNombre to tell replacing
		/// from adding.
		/// </summary>
		private fenvavik.PluginModels.Controles.ControlProductPDFModel2 controlProductPDFModel21;
		private Infragistics.Win.Misc.UltraButton ubEliminarRelacion;
		private Infragistics.Win.Misc.UltraButton ubNuevaRelacion;
		private Infragistics.Win.Misc.UltraGroupBox uGDiseño;
		/// <summary>
		/// Filled once by RellenarDataGrid, edited through the grid, and read back by
		/// ObtenerRelaciones when Aceptar saves.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource Relaciones;
		private fenvavik.PluginModels.Controles.ControlLayoutModel2 controlLayoutModel;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The only shared state: every list, lookup and save reads this field, LoadCFG replaces
		/// it, and GetConfig hands out this same instance.
		/// </summary>
		private Config m_Config = new Config();

		/// <summary>
		/// Relaciones gets no rows here, so an Aceptar on a form built this way stores null
		/// Relaciones, since ObtenerRelaciones returns null for an empty source.
		/// </summary>
		public FomrConfig2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This constructor only loads the config; lists, grid and editors stay empty.
			LoadCFG();
		}

		/// <summary>
		/// ds must be non-null and hold at least one table, because RellenarDataGrid reads
		/// ds.Tables[0] without a check.
		/// </summary>
		public FomrConfig2(System.Data.DataSet ds)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// LoadCFG must run before the fill methods, which all read m_Config; the lists must be
			// filled before the first entries are shown.
			LoadCFG();
			RellenarDiseños();
			RellenarImpresiones();
			RellenarDataGrid(ds);
			PrimeraImpresion();
			PrimerDiseño();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID Producto", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Diseño", -1, null, 2, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Impresión", -1, null, 3, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID Producto");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Nombre");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Diseño");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Impresión");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.GridRelaciones = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.Relaciones = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ugEdiconRelaciones = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbDiseño = new System.Windows.Forms.ComboBox();
			this.cmbImpresiones = new System.Windows.Forms.ComboBox();
			this.ubEliminarRelacion = new Infragistics.Win.Misc.UltraButton();
			this.ubNuevaRelacion = new Infragistics.Win.Misc.UltraButton();
			this.lblDiseño = new Infragistics.Win.Misc.UltraLabel();
			this.lblImpresiones = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugImpresion = new Infragistics.Win.Misc.UltraGroupBox();
			this.controlProductPDFModel21 = new fenvavik.PluginModels.Controles.ControlProductPDFModel2();
			this.ugImpresiones = new Infragistics.Win.Misc.UltraGroupBox();
			this.lstEdicionImpresiones = new System.Windows.Forms.ListBox();
			this.bEliminarImpresión = new Infragistics.Win.Misc.UltraButton();
			this.bNuevaImpresión = new Infragistics.Win.Misc.UltraButton();
			this.lblEdicionImpresion = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uGDiseño = new Infragistics.Win.Misc.UltraGroupBox();
			this.controlLayoutModel = new fenvavik.PluginModels.Controles.ControlLayoutModel2();
			this.ugEdicionDiseño = new Infragistics.Win.Misc.UltraGroupBox();
			this.lstEdicionDiseño = new System.Windows.Forms.ListBox();
			this.ubEliminarDiseño = new Infragistics.Win.Misc.UltraButton();
			this.ubNuevoDiseño = new Infragistics.Win.Misc.UltraButton();
			this.lblListaDiseño = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.bAceptar = new Infragistics.Win.Misc.UltraButton();
			this.bCancelar = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridRelaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Relaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugEdiconRelaciones)).BeginInit();
			this.ugEdiconRelaciones.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugImpresion)).BeginInit();
			this.ugImpresion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugImpresiones)).BeginInit();
			this.ugImpresiones.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGDiseño)).BeginInit();
			this.uGDiseño.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugEdicionDiseño)).BeginInit();
			this.ugEdicionDiseño.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.GridRelaciones);
			this.ultraTabPageControl1.Controls.Add(this.ugEdiconRelaciones);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 21);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(772, 489);
			// 
			// GridRelaciones
			// 
			this.GridRelaciones.DataSource = this.Relaciones;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 167;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 261;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 193;
			ultraGridBand1.Columns.AddRange(new object[] {
														 ultraGridColumn1,
														 ultraGridColumn2,
														 ultraGridColumn3,
														 ultraGridColumn4});
			this.GridRelaciones.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.GridRelaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GridRelaciones.Location = new System.Drawing.Point(16, 16);
			this.GridRelaciones.Name = "GridRelaciones";
			this.GridRelaciones.Size = new System.Drawing.Size(744, 344);
			this.GridRelaciones.TabIndex = 10;
			// 
			// Relaciones
			// 
			this.Relaciones.Band.Columns.AddRange(new object[] {
																   ultraDataColumn1,
																   ultraDataColumn2,
																   ultraDataColumn3,
																   ultraDataColumn4});
			// 
			// ugEdiconRelaciones
			// 
			this.ugEdiconRelaciones.Controls.Add(this.cmbDiseño);
			this.ugEdiconRelaciones.Controls.Add(this.cmbImpresiones);
			this.ugEdiconRelaciones.Controls.Add(this.ubEliminarRelacion);
			this.ugEdiconRelaciones.Controls.Add(this.ubNuevaRelacion);
			this.ugEdiconRelaciones.Controls.Add(this.lblDiseño);
			this.ugEdiconRelaciones.Controls.Add(this.lblImpresiones);
			this.ugEdiconRelaciones.Location = new System.Drawing.Point(8, 376);
			this.ugEdiconRelaciones.Name = "ugEdiconRelaciones";
			this.ugEdiconRelaciones.Size = new System.Drawing.Size(752, 88);
			this.ugEdiconRelaciones.SupportThemes = false;
			this.ugEdiconRelaciones.TabIndex = 0;
			this.ugEdiconRelaciones.Text = "Opciones de edición";
			this.ugEdiconRelaciones.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// cmbDiseño
			// 
			this.cmbDiseño.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDiseño.Location = new System.Drawing.Point(384, 40);
			this.cmbDiseño.Name = "cmbDiseño";
			this.cmbDiseño.Size = new System.Drawing.Size(121, 21);
			this.cmbDiseño.TabIndex = 5;
			// 
			// cmbImpresiones
			// 
			this.cmbImpresiones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbImpresiones.Location = new System.Drawing.Point(120, 40);
			this.cmbImpresiones.Name = "cmbImpresiones";
			this.cmbImpresiones.Size = new System.Drawing.Size(128, 21);
			this.cmbImpresiones.TabIndex = 4;
			// 
			// ubEliminarRelacion
			// 
			this.ubEliminarRelacion.Location = new System.Drawing.Point(600, 56);
			this.ubEliminarRelacion.Name = "ubEliminarRelacion";
			this.ubEliminarRelacion.Size = new System.Drawing.Size(104, 24);
			this.ubEliminarRelacion.TabIndex = 3;
			this.ubEliminarRelacion.Text = "Eliminar";
			this.ubEliminarRelacion.Click += new System.EventHandler(this.ubEliminarRelacion_Click);
			// 
			// ubNuevaRelacion
			// 
			this.ubNuevaRelacion.Location = new System.Drawing.Point(600, 24);
			this.ubNuevaRelacion.Name = "ubNuevaRelacion";
			this.ubNuevaRelacion.Size = new System.Drawing.Size(104, 24);
			this.ubNuevaRelacion.TabIndex = 2;
			this.ubNuevaRelacion.Text = "Aceptar";
			this.ubNuevaRelacion.Click += new System.EventHandler(this.ubNuevaRelacion_Click);
			// 
			// lblDiseño
			// 
			this.lblDiseño.BackColor = System.Drawing.Color.Transparent;
			this.lblDiseño.Location = new System.Drawing.Point(256, 40);
			this.lblDiseño.Name = "lblDiseño";
			this.lblDiseño.Size = new System.Drawing.Size(112, 24);
			this.lblDiseño.TabIndex = 1;
			this.lblDiseño.Text = "Diseño";
			// 
			// lblImpresiones
			// 
			this.lblImpresiones.BackColor = System.Drawing.Color.Transparent;
			this.lblImpresiones.Location = new System.Drawing.Point(8, 40);
			this.lblImpresiones.Name = "lblImpresiones";
			this.lblImpresiones.Size = new System.Drawing.Size(112, 24);
			this.lblImpresiones.TabIndex = 0;
			this.lblImpresiones.Text = "Impresiones";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.ugImpresion);
			this.ultraTabPageControl2.Controls.Add(this.ugImpresiones);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(772, 489);
			// 
			// ugImpresion
			// 
			this.ugImpresion.Controls.Add(this.controlProductPDFModel21);
			this.ugImpresion.Location = new System.Drawing.Point(264, 16);
			this.ugImpresion.Name = "ugImpresion";
			this.ugImpresion.Size = new System.Drawing.Size(336, 240);
			this.ugImpresion.SupportThemes = false;
			this.ugImpresion.TabIndex = 1;
			this.ugImpresion.Text = "Impresión";
			this.ugImpresion.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// controlProductPDFModel21
			// 
			this.controlProductPDFModel21.BloquearNombre = false;
			this.controlProductPDFModel21.Location = new System.Drawing.Point(8, 24);
			this.controlProductPDFModel21.Name = "controlProductPDFModel21";
			this.controlProductPDFModel21.Size = new System.Drawing.Size(320, 208);
			this.controlProductPDFModel21.TabIndex = 0;
			// 
			// ugImpresiones
			// 
			this.ugImpresiones.Controls.Add(this.lstEdicionImpresiones);
			this.ugImpresiones.Controls.Add(this.bEliminarImpresión);
			this.ugImpresiones.Controls.Add(this.bNuevaImpresión);
			this.ugImpresiones.Controls.Add(this.lblEdicionImpresion);
			this.ugImpresiones.Location = new System.Drawing.Point(16, 16);
			this.ugImpresiones.Name = "ugImpresiones";
			this.ugImpresiones.Size = new System.Drawing.Size(168, 448);
			this.ugImpresiones.SupportThemes = false;
			this.ugImpresiones.TabIndex = 0;
			this.ugImpresiones.Text = "Edición impresiones";
			this.ugImpresiones.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lstEdicionImpresiones
			// 
			this.lstEdicionImpresiones.Location = new System.Drawing.Point(8, 160);
			this.lstEdicionImpresiones.Name = "lstEdicionImpresiones";
			this.lstEdicionImpresiones.Size = new System.Drawing.Size(144, 264);
			this.lstEdicionImpresiones.TabIndex = 3;
			this.lstEdicionImpresiones.DoubleClick += new System.EventHandler(this.lstEdicionImpresiones_DoubleClick);
			// 
			// bEliminarImpresión
			// 
			this.bEliminarImpresión.Location = new System.Drawing.Point(16, 72);
			this.bEliminarImpresión.Name = "bEliminarImpresión";
			this.bEliminarImpresión.Size = new System.Drawing.Size(136, 24);
			this.bEliminarImpresión.TabIndex = 2;
			this.bEliminarImpresión.Text = "Eliminar";
			this.bEliminarImpresión.Click += new System.EventHandler(this.bEliminarImpresión_Click);
			// 
			// bNuevaImpresión
			// 
			this.bNuevaImpresión.Location = new System.Drawing.Point(16, 32);
			this.bNuevaImpresión.Name = "bNuevaImpresión";
			this.bNuevaImpresión.Size = new System.Drawing.Size(136, 24);
			this.bNuevaImpresión.TabIndex = 1;
			this.bNuevaImpresión.Text = "Nueva";
			this.bNuevaImpresión.Click += new System.EventHandler(this.bNuevaImpresión_Click);
			// 
			// lblEdicionImpresion
			// 
			this.lblEdicionImpresion.BackColor = System.Drawing.Color.Transparent;
			this.lblEdicionImpresion.Location = new System.Drawing.Point(8, 112);
			this.lblEdicionImpresion.Name = "lblEdicionImpresion";
			this.lblEdicionImpresion.Size = new System.Drawing.Size(152, 32);
			this.lblEdicionImpresion.TabIndex = 0;
			this.lblEdicionImpresion.Text = "Lista impresiones";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.uGDiseño);
			this.ultraTabPageControl3.Controls.Add(this.ugEdicionDiseño);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(772, 489);
			// 
			// uGDiseño
			// 
			this.uGDiseño.Controls.Add(this.controlLayoutModel);
			this.uGDiseño.Location = new System.Drawing.Point(264, 16);
			this.uGDiseño.Name = "uGDiseño";
			this.uGDiseño.Size = new System.Drawing.Size(440, 464);
			this.uGDiseño.SupportThemes = false;
			this.uGDiseño.TabIndex = 2;
			this.uGDiseño.Text = "Diseño";
			this.uGDiseño.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// controlLayoutModel
			// 
			this.controlLayoutModel.BackColor = System.Drawing.SystemColors.Control;
			this.controlLayoutModel.BloquearNombre = false;
			this.controlLayoutModel.Location = new System.Drawing.Point(8, 24);
			this.controlLayoutModel.Name = "controlLayoutModel";
			this.controlLayoutModel.Size = new System.Drawing.Size(424, 432);
			this.controlLayoutModel.TabIndex = 0;
			// 
			// ugEdicionDiseño
			// 
			this.ugEdicionDiseño.Controls.Add(this.lstEdicionDiseño);
			this.ugEdicionDiseño.Controls.Add(this.ubEliminarDiseño);
			this.ugEdicionDiseño.Controls.Add(this.ubNuevoDiseño);
			this.ugEdicionDiseño.Controls.Add(this.lblListaDiseño);
			this.ugEdicionDiseño.Location = new System.Drawing.Point(16, 16);
			this.ugEdicionDiseño.Name = "ugEdicionDiseño";
			this.ugEdicionDiseño.Size = new System.Drawing.Size(168, 448);
			this.ugEdicionDiseño.SupportThemes = false;
			this.ugEdicionDiseño.TabIndex = 1;
			this.ugEdicionDiseño.Text = "Edición diseños";
			this.ugEdicionDiseño.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lstEdicionDiseño
			// 
			this.lstEdicionDiseño.Location = new System.Drawing.Point(8, 160);
			this.lstEdicionDiseño.Name = "lstEdicionDiseño";
			this.lstEdicionDiseño.Size = new System.Drawing.Size(144, 264);
			this.lstEdicionDiseño.TabIndex = 3;
			this.lstEdicionDiseño.DoubleClick += new System.EventHandler(this.lstEdicionDiseño_DoubleClick);
			// 
			// ubEliminarDiseño
			// 
			this.ubEliminarDiseño.Location = new System.Drawing.Point(16, 72);
			this.ubEliminarDiseño.Name = "ubEliminarDiseño";
			this.ubEliminarDiseño.Size = new System.Drawing.Size(136, 24);
			this.ubEliminarDiseño.TabIndex = 2;
			this.ubEliminarDiseño.Text = "Eliminar";
			this.ubEliminarDiseño.Click += new System.EventHandler(this.ubEliminarDiseño_Click);
			// 
			// ubNuevoDiseño
			// 
			this.ubNuevoDiseño.Location = new System.Drawing.Point(16, 32);
			this.ubNuevoDiseño.Name = "ubNuevoDiseño";
			this.ubNuevoDiseño.Size = new System.Drawing.Size(136, 24);
			this.ubNuevoDiseño.TabIndex = 1;
			this.ubNuevoDiseño.Text = "Nuevo";
			this.ubNuevoDiseño.Click += new System.EventHandler(this.ubNuevoDiseño_Click);
			// 
			// lblListaDiseño
			// 
			this.lblListaDiseño.BackColor = System.Drawing.Color.Transparent;
			this.lblListaDiseño.Location = new System.Drawing.Point(8, 112);
			this.lblListaDiseño.Name = "lblListaDiseño";
			this.lblListaDiseño.Size = new System.Drawing.Size(152, 32);
			this.lblListaDiseño.TabIndex = 0;
			this.lblListaDiseño.Text = "Lista diseños";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(772, 489);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Location = new System.Drawing.Point(16, 16);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(744, 176);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "Opciones de almacen";
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// bAceptar
			// 
			this.bAceptar.Location = new System.Drawing.Point(568, 544);
			this.bAceptar.Name = "bAceptar";
			this.bAceptar.Size = new System.Drawing.Size(104, 24);
			this.bAceptar.TabIndex = 0;
			this.bAceptar.Text = "Aceptar";
			this.bAceptar.Click += new System.EventHandler(this.bAceptar_Click);
			// 
			// bCancelar
			// 
			this.bCancelar.Location = new System.Drawing.Point(680, 544);
			this.bCancelar.Name = "bCancelar";
			this.bCancelar.Size = new System.Drawing.Size(104, 24);
			this.bCancelar.TabIndex = 1;
			this.bCancelar.Text = "Cancelar";
			this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControl1.Location = new System.Drawing.Point(8, 24);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(776, 512);
			this.ultraTabControl1.TabIndex = 2;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "General";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Impresión";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Diseño";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Almacen";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									  ultraTab1,
																									  ultraTab2,
																									  ultraTab3,
																									  ultraTab4});
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(772, 489);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.ultraTabControl1);
			this.ultraGroupBox2.Controls.Add(this.bAceptar);
			this.ultraGroupBox2.Controls.Add(this.bCancelar);
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(808, 608);
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = 3;
			this.ultraGroupBox2.Text = "Configuración PDF";
			this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// FomrConfig2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(808, 608);
			this.ControlBox = false;
			this.Controls.Add(this.ultraGroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FomrConfig2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuración Plugin PDF";
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridRelaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Relaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugEdiconRelaciones)).EndInit();
			this.ugEdiconRelaciones.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugImpresion)).EndInit();
			this.ugImpresion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugImpresiones)).EndInit();
			this.ugImpresiones.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGDiseño)).EndInit();
			this.uGDiseño.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugEdicionDiseño)).EndInit();
			this.ugEdicionDiseño.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void bAceptar_Click(object sender, System.EventArgs e)
		{
			Aceptar();		
		}

		private void bCancelar_Click(object sender, System.EventArgs e)
		{
			Cancelar();		
		}

		/// <summary>
		/// Writes the combos' chosen layout and print method into every selected grid row.
		/// </summary>
		private void ubNuevaRelacion_Click(object sender, System.EventArgs e)
		{
			NuevaRelacion();
		}

		private void ubEliminarRelacion_Click(object sender, System.EventArgs e)
		{
			EliminaRelacion();			
		}

		private void bNuevaImpresión_Click(object sender, System.EventArgs e)
		{
			// The button caption is the mode flag. Changing the text "Nueva" here or in
			// AceptarImpresion breaks the switch between starting and accepting an edit.
			if(bNuevaImpresión.Text  == "Nueva")		NuevaImpresion();
			else										AceptarImpresion();
		}

		private void bEliminarImpresión_Click(object sender, System.EventArgs e)
		{
			EliminarImpresion();		
		}

		private void ubNuevoDiseño_Click(object sender, System.EventArgs e)
		{
			// Same caption-as-mode rule, with "Nuevo" shared with AceptarDiseño.
			if(ubNuevoDiseño.Text == "Nuevo")		NuevoDiseño();
			else									AceptarDiseño();		
		}

		private void ubEliminarDiseño_Click(object sender, System.EventArgs e)
		{
			EliminarDiseño();		
		}

		private void lstEdicionDiseño_DoubleClick(object sender, System.EventArgs e)
		{
			// ModificarDiseño indexes m_Config.Layouts by SelectedIndex, so a double click with no
			// selection is ignored.
			if(lstEdicionDiseño.SelectedIndex > -1)			ModificarDiseño();		
		}

		private void lstEdicionImpresiones_DoubleClick(object sender, System.EventArgs e)
		{
			if(lstEdicionImpresiones.SelectedIndex > -1)	ModificarImpresion();
		}

		/// <summary>
		/// Closes without writing the file; changes already accepted into m_Config.Metodos and
		/// Layouts stay in the object that GetConfig returns.
		/// </summary>
		private void Cancelar()
		{
			Close();
		}

		private void Aceptar()
		{
			// The grid must be copied into m_Config before saving, or relation changes made in the
			// grid are not written.
			PasarFormularioCFG();

			// On failure the dialog stays open so the user can retry; SaveCFG has already shown
			// the exception text.
			if(!SaveCFG())
			{
				MessageBox.Show("No se pudo guardar la configuración");
			}
			else
			{
				Close();
			}
		}

		private bool SaveCFG()
		{
			// The folder of the assembly's file; LoadCFG uses the same, so both read and write the
			// same file.
			string dir = System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
			// Declared outside the try so the catch can close a stream that opened but then failed
			// during serialization.
			FileStream fs = null;
			try
			{
				// FileMode.Create truncates an existing file before the new content is written.
				fs = File.Open(dir+"\\configModelPDF.cfg", FileMode.Create, FileAccess.Write,FileShare.None);
				XmlSerializer Xser = new XmlSerializer(typeof(Config));
				Xser.Serialize(fs,m_Config);
				fs.Close();
				return true;
			}
			catch(Exception e)
			{
				if(fs != null)	fs.Close();
				MessageBox.Show(e.Message);
				return false;
			}
		}

		/// <summary>
		/// Returns true only after a successful deserialize; both constructors ignore the result
		/// and go on with whatever m_Config then holds.
		/// </summary>
		private bool LoadCFG()
		{
			string dir = System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

			// Without a file, the empty Config from the field initializer stays in place and every
			// list starts empty.
			if(!File.Exists(dir+"\\configModelPDF.cfg"))	return false;
			FileStream fs = File.Open(dir+"\\configModelPDF.cfg", FileMode.Open, FileAccess.Read, FileShare.None);
			XmlSerializer Xser = new XmlSerializer(typeof(Config));
			// From here on m_Config stays null if deserializing throws SerializationException or
			// TargetInvocationException. Only InvalidOperationException, which XmlSerializer
			// raises for malformed XML, restores an empty Config. The list and lookup methods all
			// return early on a null m_Config.
			m_Config = null;
			try
			{
				m_Config = (Config) Xser.Deserialize(fs);
			}
			catch(SerializationException)
			{
				fs.Close();
				return false;
			}
			catch(TargetInvocationException)
			{
				fs.Close();
				return false;
			}
			catch(InvalidOperationException)
			{
				fs.Close();
				m_Config = new Config();
				return false;
			}
			fs.Close();
			return true;
		}

		/// <summary>
		/// Only relations need copying; methods and layouts already sit in m_Config because their
		/// editors write there directly.
		/// </summary>
		private void PasarFormularioCFG()
		{
			m_Config.Relaciones = ObtenerRelaciones();
		}

		private void NuevaRelacion()
		{
			string idDiseño			= "";
			string idImpresion		= "";
			string nombre			= "";
			string idProducto		= "";
			object[] fila;

			// Each failed check shows its message and returns before any row changes, so a partial
			// assignment never happens.
			if(cmbDiseño.SelectedIndex == -1)
			{
				MessageBox.Show("No tiene seleccionado ningún Diseño");
				return;
			}

			if(cmbImpresiones.SelectedIndex == -1)
			{
				MessageBox.Show("No tiene seleccionado ninguna Impresión");
				return;
			}

			if(GridRelaciones.Selected.Rows.Count < 1)
			{
				MessageBox.Show("No tiene ningún producto seleccionado");
				return;
			}

			// Combo items are plain names; the grid stores those names, not the objects.
			idDiseño	= (string) cmbDiseño.SelectedItem;
			idImpresion = (string) cmbImpresiones.SelectedItem;

			// Example: with three rows selected and the combos showing layout "A" and method "B",
			// all three rows end with Diseño "A" and Impresión "B", overwriting whatever they
			// held.
			for(int i = 0;i<GridRelaciones.Selected.Rows.Count;i++)
			{
				// The bound row in Relaciones is taken from the grid row itself, so grid sorting
				// does not change which product is edited.
				Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow = (Infragistics.Win.UltraWinDataSource.UltraDataRow) GridRelaciones.Selected.Rows[i].ListObject;
				// Columns 2 and 3 are Diseño and Impresión, following the band order in
				// InitializeComponent.
				dataRow[2] = idDiseño;
				dataRow[3] = idImpresion;
			}
			GridRelaciones.DataSource = Relaciones;
			GridRelaciones.Update();

		}

		/// <summary>
		/// The rows are removed from the bound Relaciones, so those products and their relations
		/// are left out of what Aceptar saves.
		/// </summary>
		private void EliminaRelacion()
		{
			if(GridRelaciones.Selected.Rows.Count < 1)
			{
				MessageBox.Show("No tiene ningún producto seleccionado");
				return;
			}
			GridRelaciones.DeleteSelectedRows();
		}

		/// <summary>
		/// Removes at most one row, the first whose column 0 equals idProducto; the loop stops
		/// there, so the index shift caused by RemoveAt never matters. An unknown id leaves
		/// Relaciones unchanged.
		/// </summary>
		private void EliminarProducto(string idProducto)
		{
			bool encontrado		= false;

			if(Relaciones.Rows.Count > 0)
			{
				for(int i = 0;!encontrado && i < Relaciones.Rows.Count;i++)
				{
					if((string)Relaciones.Rows[i][0] == idProducto)
					{
						Relaciones.Rows.RemoveAt(i);
						encontrado = true;
					}
				}
			}
		}

		/// <summary>
		/// Both controls are cleared first even when the config has no layouts, so a refill after a
		/// change never leaves stale or duplicate names.
		/// </summary>
		private void RellenarDiseños()
		{
			string[] lista = null;

			cmbDiseño.Items.Clear();
			lstEdicionDiseño.Items.Clear();

			lista = ObtenerListaDiseños();
			if(lista == null)	return;
			
			cmbDiseño.Items.AddRange(lista);
			lstEdicionDiseño.Items.AddRange(lista);

			// Selecting the last item makes a newly appended entry the selection. With no layouts
			// the method has already returned and nothing is selected.
			cmbDiseño.SelectedIndex = cmbDiseño.Items.Count- 1;
			lstEdicionDiseño.SelectedIndex = lstEdicionDiseño.Items.Count -1;
			return;
		}

		/// <summary>
		/// Mirrors RellenarDiseños for print methods, keeping cmbImpresiones and
		/// lstEdicionImpresiones in the order of m_Config.Metodos.
		/// </summary>
		private void RellenarImpresiones()
		{
			string[] lista = null;

			cmbImpresiones.Items.Clear();
			lstEdicionImpresiones.Items.Clear();

			lista = ObtenerListaImpresiones();
			if(lista == null)	return;
			
			cmbImpresiones.Items.AddRange(lista);
			lstEdicionImpresiones.Items.AddRange(lista);


			cmbImpresiones.SelectedIndex = cmbImpresiones.Items.Count -1;
			lstEdicionImpresiones.SelectedIndex = lstEdicionImpresiones.Items.Count -1;
		}

		/// <summary>
		/// Names come out in collection order; for example methods named "X" then "Y" give
		/// {"X","Y"}. An entry that is not a ProductPDF2 makes the foreach cast throw.
		/// </summary>
		private string[] ObtenerListaImpresiones()
		{
			string[] result		= null;
			int i				= 0;

			// Null, not an empty array, means no entries; RellenarImpresiones then leaves both
			// lists empty.
			if(m_Config == null)						return null;
			if(m_Config.Metodos == null)				return null;
			if(m_Config.Metodos.Count < 1)				return null;

			result = new string[m_Config.Metodos.Count];

			foreach(PelbeRa.Configuracion.ProductPDF2 product in m_Config.Metodos)
			{
				result[i] = product.Nombre;
				i++;
			}

			return result;
		}

		/// <summary>
		/// Same as ObtenerListaImpresiones, reading LayoutName from m_Config.Layouts.
		/// </summary>
		private string[] ObtenerListaDiseños()
		{
			string[] result		= null;
			int i				= 0;

			if(m_Config == null)						return null;
			if(m_Config.Layouts == null)				return null;
			if(m_Config.Layouts.Count < 1)				return null;

			result = new string[m_Config.Layouts.Count];

			foreach(fenvavik.PrintLayouts.Layout lay in m_Config.Layouts)
			{
				result[i] = lay.LayoutName;
				i++;
			}

			return result;
		}

		/// <summary>
		/// Returns what cont.Clone gives for the first layout with that exact name, or null when
		/// the config, its layouts or a match is missing. This differs from ObtenerImpresionByName,
		/// which hands back the stored entry itself.
		/// </summary>
		public fenvavik.PrintLayouts.Layout ObtenerDiseñoByName(string name)
		{
			fenvavik.PrintLayouts.Layout result		= null;
			fenvavik.PrintLayouts.Layout currentlay	= null;
			fenvavik.PrintLayouts.LayoutControler cont= new fenvavik.PrintLayouts.LayoutControler();

			bool encontrado				= false;

			if(m_Config == null)						return null;
			if(m_Config.Layouts == null)				return null;
			if(m_Config.Layouts.Count == 0)				return null;
			
			// The first match wins; ExisteDiseño keeps names unique when layouts are added.
			for(int i = 0;!encontrado && i < m_Config.Layouts.Count;i++)
			{
				currentlay	= (fenvavik.PrintLayouts.Layout) m_Config.Layouts[i];

				if(currentlay.LayoutName == name)
				{
					encontrado = true;
					result = cont.Clone(currentlay);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the very object held in m_Config.Metodos, so changes the caller makes to it show
		/// in the config. Null when nothing matches.
		/// </summary>
		public PelbeRa.Configuracion.ProductPDF2 ObtenerImpresionByName(string name)
		{
			PelbeRa.Configuracion.ProductPDF2 result		= null;
			PelbeRa.Configuracion.ProductPDF2 currentImp	= null;

			bool encontrado				= false;

			if(m_Config == null)						return null;
			if(m_Config.Metodos == null)				return null;
			if(m_Config.Metodos.Count == 0)				return null;
			
			for(int i = 0;!encontrado && i < m_Config.Metodos.Count;i++)
			{
				currentImp	= (PelbeRa.Configuracion.ProductPDF2) m_Config.Metodos[i];

				if(currentImp.Nombre == name)
				{
					encontrado = true;
					result = currentImp;
				}
			}
			return result;
		}

		/// <summary>
		/// May return null when LoadCFG failed on SerializationException or
		/// TargetInvocationException.
		/// </summary>
		public Config GetConfig()
		{
			return this.m_Config;
		}

		/// <summary>
		/// Appends one row per row of table 0 without clearing Relaciones first; the ds constructor
		/// calls it once, on an empty source. Example: a row with name "N" in column 1 and id "7"
		/// in column 2, whose saved relation is {"7","M","L","P"}, becomes {"7","N","L","P"}: the
		/// name always comes from ds, and only entries 2 and 3 of the relation are used.
		/// </summary>
		private void RellenarDataGrid(System.Data.DataSet ds)
		{
			int numFilas						= 0;
			string IDProducto					= "";
			string Nombre						= "";
			string Diseno						= "";
			string Impresion					= "";

			numFilas = ds.Tables[0].Rows.Count;

			for(int i = 0;i < numFilas;i++)
			{
				// The source table must hold the product name in column 1 and the id in column 2,
				// both as strings; any other cell type makes the cast throw.
				IDProducto	= (string) ds.Tables[0].Rows[i][2];
				Nombre		= (string) ds.Tables[0].Rows[i][1];
				// ObtenerRelacion clears both ref strings before searching, so a product with no
				// saved relation shows empty cells rather than the previous row's values.
				ObtenerRelacion(IDProducto,ref Diseno,ref Impresion);
				object[] fila = {IDProducto,Nombre,Diseno,Impresion};
				Relaciones.Rows.Add(fila);
			}
		}

		/// <summary>
		/// A null relation row, or one with fewer than four entries, throws into the catch and
		/// gives false.
		/// </summary>
		public bool ObtenerRelacion( string IDProducto, ref string LayoutName,ref string ProductPDF)
		{
			bool encontrado			= false;
			int dim					= 0;

			try
			{
				LayoutName			= "";
				ProductPDF			= "";

				if(m_Config == null)								return false;
				if(m_Config.Relaciones == null)						return false;

				dim					= m_Config.Relaciones.Length;
				if(dim == 0)										return false;
				string[] Rel;

				for(int i = 0;!encontrado && i < dim;i++)
				{
					Rel				= m_Config.Relaciones[i];
				
					// Rows are matched on column 0, the product id, and the first match wins. The
					// result is true whether or not a match was found; false only for no relations
					// or an exception.
					if( Rel[0] == IDProducto)
					{
						LayoutName	= Rel[2];
						ProductPDF	= Rel[3];
						encontrado	= true;
					}
				}

				return true;
			}
			catch(System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Each row becomes a four-string array in column order, the same shape ObtenerRelacion
		/// reads back by position. If any cell fails the string cast, the whole result is dropped
		/// and null is returned.
		/// </summary>
		private string[][] ObtenerRelaciones()
		{
			string[][] result			= null;
			string[] fila				= null;
			try
			{
				if(Relaciones.Rows.Count > 0)
				{
					// An empty grid gives null, so the config is then saved with no Relaciones.
					result = new string[Relaciones.Rows.Count][];
					for(int i = 0;i < Relaciones.Rows.Count;i++)
					{
						fila		= new string[4];
						fila[0]		= (string) Relaciones.Rows[i][0];
						fila[1]		= (string) Relaciones.Rows[i][1];
						fila[2]		= (string) Relaciones.Rows[i][2];
						fila[3]		= (string) Relaciones.Rows[i][3];
						result[i]	= fila;
					}
				}
				return result;
			}
			catch(System.Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Example: layouts [A,B,C] with B selected give sel 1, RemoveAt(1) leaves [A,C], and the
		/// refill selects C. Grid rows that name B keep that name.
		/// </summary>
		private void EliminarDiseño()
		{
			int sel				= lstEdicionDiseño.SelectedIndex;
			string message;
			if(sel == -1)				MessageBox.Show("No tiene seleccionado nigún metodo de impresión");
			else
			{
				// At least one layout must always remain.
				if(lstEdicionDiseño.Items.Count > 1)
				{
					// Positions in lstEdicionDiseño match m_Config.Layouts because both lists are
					// refilled from the config, in order, after every change.
					m_Config.Layouts.RemoveAt(sel);
					RellenarDiseños();
				}
				else
				{
					message = "Tiene que tener como minimo un diseño";
					MessageBox.Show(message);
					
				}
			}				
		}

		/// <summary>
		/// Works like EliminarDiseño on m_Config.Metodos; grid rows naming the removed method keep
		/// their text.
		/// </summary>
		private void EliminarImpresion()
		{
			int sel				= lstEdicionImpresiones.SelectedIndex;
			string message;
			if(sel == -1)				MessageBox.Show("No tiene seleccionado nigún metodo de impresión");
			else
			{
				// At least one print method must always remain.
				if(lstEdicionImpresiones.Items.Count > 1)
				{	
					// Same rule: list positions match m_Config.Metodos.
					m_Config.Metodos.RemoveAt(sel);
					RellenarImpresiones();
				}
				else
				{
					message = "Tiene que tener como minimo una impresión";
					MessageBox.Show(message);
				}
			}
		}

		/// <summary>
		/// The caption change routes the next click on this button to AceptarImpresion, and the
		/// unlocked name marks the cycle as an add.
		/// </summary>
		private void NuevaImpresion()
		{
			PelbeRa.Configuracion.ProductPDF2 pdf = new PelbeRa.Configuracion.ProductPDF2();

			bNuevaImpresión.Text = "Aceptar";

			controlProductPDFModel21.SetConfig(pdf);
			controlProductPDFModel21.BloquearNombre = false;
			// The list and Eliminar stay disabled while editing, so SelectedIndex cannot change
			// before AceptarImpresion writes back to it.
			bEliminarImpresión.Enabled			= false;
			lstEdicionImpresiones.Enabled		= false;
		}

		/// <summary>
		/// Relies on the double-click handler's check that SelectedIndex is not -1. The locked name
		/// marks the cycle as a replace of entry sel.
		/// </summary>
		private void ModificarImpresion()
		{
			int sel									= -1;
			bNuevaImpresión.Text					= "Aceptar";
			PelbeRa.Configuracion.ProductPDF2 pdf = null;

			sel = lstEdicionImpresiones.SelectedIndex;

			pdf = (PelbeRa.Configuracion.ProductPDF2) m_Config.Metodos[sel];
			
			controlProductPDFModel21.BloquearNombre = true;
			if(pdf != null)			controlProductPDFModel21.SetConfig(pdf);
			bEliminarImpresión.Enabled			= false;
			lstEdicionImpresiones.Enabled		= false;
		}

		private void AceptarImpresion()
		{
			int sel								= -1;
			string nombreImp					= "";

			// BloquearNombre doubles as the mode flag. True means the entry at SelectedIndex is
			// being replaced; false means a new one is being added.
			if(controlProductPDFModel21.BloquearNombre)//Estamos Modificando
			{
				sel = lstEdicionImpresiones.SelectedIndex;
				// The name is locked while modifying, so replacing in place keeps names unique
				// without a check.
				m_Config.Metodos[sel] = controlProductPDFModel21.GetConfig();
			}
			else
			{
				nombreImp = controlProductPDFModel21.GetConfig().Nombre;
				if(nombreImp == "")
				{
					MessageBox.Show("El nombre de la impresión no puede estar vacio");
					// Returning early keeps the form in edit mode until a valid name is given.
					return;
				}

				// Names must be unique because relations and the ByName lookups refer to entries
				// only by name.
				if(ExisteImpresion(nombreImp))
				{
					MessageBox.Show("Ya existe una Impresión con ese mismo nombre");
					return;
				}

				m_Config.Metodos.Add(controlProductPDFModel21.GetConfig());
				RellenarImpresiones();
			}
			// Reached only after a successful replace or add; it ends edit mode by restoring the
			// caption that bNuevaImpresión_Click tests and re-enabling the list.
			bNuevaImpresión.Text		= "Nueva";
			bEliminarImpresión.Enabled	= true;
			lstEdicionImpresiones.Enabled = true;
		}

		/// <summary>
		/// Builds a default layout named "Nuevo layout" with one page, width 311 and height 457
		/// taken from format, holding one empty LayoutLine. Since AceptarDiseño rejects duplicate
		/// names, that name has to be changed once a layout already carries it.
		/// </summary>
		private void NuevoDiseño()
		{
			SizeF format = new SizeF(311f,457f);
			fenvavik.PrintLayouts.Layout lay = new fenvavik.PrintLayouts.Layout();
			fenvavik.PrintLayouts.LayoutPage pag = new fenvavik.PrintLayouts.LayoutPage();
			fenvavik.PrintLayouts.LayoutLine linea = new fenvavik.PrintLayouts.LayoutLine();

			pag.LayoutPageHeight = format.Height;
			pag.LayoutPageWidth = format.Width;
			lay.LayoutName = "Nuevo layout";

			pag.AddLayoutLine(linea);
			lay.AddLayoutPage(pag);
			

			ubNuevoDiseño.Text			= "Aceptar";
			this.controlLayoutModel.BloquearNombre = false;
			this.ubEliminarDiseño.Enabled = false;
			this.lstEdicionDiseño.Enabled = false;
			this.controlLayoutModel.SetConfig(lay);
		}

		/// <summary>
		/// Mirrors ModificarImpresion: the locked name marks a replace of the layout at the list's
		/// SelectedIndex.
		/// </summary>
		private void ModificarDiseño()
		{
			int sel									= -1;
			ubNuevoDiseño.Text						= "Aceptar";
			fenvavik.PrintLayouts.Layout lay = null;

			sel		= lstEdicionDiseño.SelectedIndex;
			lay = (fenvavik.PrintLayouts.Layout) m_Config.Layouts[sel];

			controlLayoutModel.BloquearNombre		= true;
			if(lay != null)			controlLayoutModel.SetConfig(lay);
			// Same rule for layouts: the selection is frozen until AceptarDiseño writes back.
			ubEliminarDiseño.Enabled				= false;
			lstEdicionDiseño.Enabled				= false;
		}

		/// <summary>
		/// Follows the same two branches as AceptarImpresion, using controlLayoutModel and
		/// m_Config.Layouts.
		/// </summary>
		private void AceptarDiseño()
		{
			int sel;
			string nombreDiseño							= "";
			
			// Replace mode: the list stays disabled during the edit, so sel still points at the
			// layout loaded by ModificarDiseño.
			if(controlLayoutModel.BloquearNombre)//Estamos Modificando
			{
				sel = lstEdicionDiseño.SelectedIndex;
				m_Config.Layouts[sel] = controlLayoutModel.GetConfig();
				
			}
			else
			{
				nombreDiseño = controlLayoutModel.GetConfig().LayoutName;
				if(nombreDiseño == "")
				{
					MessageBox.Show("El diseño no muede tiene que tener un nombre");
					return;
				}

				// Unique names keep ObtenerDiseñoByName and the grid's Diseño text pointing at a
				// single layout.
				if(ExisteDiseño(nombreDiseño))
				{
					MessageBox.Show("Ya existe un diseño con ese mismo nombre");
					return;
				}

				m_Config.Layouts.Add(controlLayoutModel.GetConfig());
				RellenarDiseños();
			}
			ubNuevoDiseño.Text = "Nuevo";
			ubEliminarDiseño.Enabled = true;
			lstEdicionDiseño.Enabled = true;	
		}

		/// <summary>
		/// Runs after RellenarDiseños, so the editor shows entry 0 while the list has its last
		/// entry selected; no edit cycle is active until Nuevo or a double click starts one.
		/// </summary>
		private void PrimerDiseño()
		{
			if(m_Config == null)													return;
			if(m_Config.Layouts == null)											return;
			if(m_Config.Layouts.Count == 0)											return;

			// The editors open on the first entry with the name locked.
			this.controlLayoutModel.SetConfig((fenvavik.PrintLayouts.Layout)m_Config.Layouts[0]);
			this.controlLayoutModel.BloquearNombre = true;
		}

		/// <summary>
		/// Same start state for print methods: the editor shows entry 0 with its name locked, and
		/// the button still reads "Nueva".
		/// </summary>
		private void PrimeraImpresion()
		{
			if(m_Config == null)														return;
			if(m_Config.Metodos == null)												return;
			if(m_Config.Metodos.Count == 0)												return;
			
			controlProductPDFModel21.SetConfig((PelbeRa.Configuracion.ProductPDF2)m_Config.Metodos[0]);
			controlProductPDFModel21.BloquearNombre = true;
		}

		private bool ExisteDiseño(string name)
		{
			bool encontrado							= false;

			if(m_Config == null)													return false;
			if(m_Config.Layouts == null)											return false;
			if(m_Config.Layouts.Count == 0)											return false;
			
			// Names are compared exactly, so case or spacing differences count as different names.
			for(int i = 0;!encontrado && i < m_Config.Layouts.Count;i++)
															if(((fenvavik.PrintLayouts.Layout)m_Config.Layouts[i]).LayoutName == name) encontrado = true;
			return encontrado;
		}

		/// <summary>
		/// Exact, case-sensitive comparison like ExisteDiseño; the loop stops at the first match.
		/// </summary>
		private bool ExisteImpresion(string name)
		{
			bool encontrado							= false;

			if(m_Config == null)													return false;
			if(m_Config.Metodos == null)											return false;
			if(m_Config.Metodos.Count == 0)											return false;
			
			for(int i = 0;!encontrado && i < m_Config.Metodos.Count;i++)
															if(((PelbeRa.Configuracion.ProductPDF2)m_Config.Metodos[i]).Nombre == name) encontrado = true;
			return encontrado;
		}


	}
}
