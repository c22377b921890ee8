/*
 * A WinForms user control for editing one print layout: its name, its type, the page size,
 * separation, indent, centring, background colour and one cut line. The m_Layout field links the
 * controls to the layout. Cfg_Frm copies the first page and first line of m_Layout into the
 * controls. Frm_Cfg reads the controls back into a fresh Layout and replaces m_Layout with the
 * result of LayoutControler.Clone. Establecer loads a layout by way of Cfg_Frm. Valid and
 * ObtenerConfiguracion each call Frm_Cfg first, so both return what the controls currently show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using fenvavik.PrintLayouts;

namespace fenvavik.PluginModels.Controles
{
	public class ControlLayoutModel : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraGroupBox ugName;
		private Infragistics.Win.Misc.UltraGroupBox ugTipo;
		private Infragistics.Win.Misc.UltraGroupBox ugPageSize;
		private Infragistics.Win.Misc.UltraGroupBox ugExtras;
		private UltraTextEditor txtNombre;
		private NumericUpDown nAltoPapel;
		private NumericUpDown nAnchoPapel;
		private NumericUpDown nAltoSangria;
		private NumericUpDown nAnchoSangria;
		private NumericUpDown nAltoSeparacion;
		private NumericUpDown nAnchoSeparacion;
		private ComboBox cmbTipo;
		private Infragistics.Win.Misc.UltraLabel lblNombre;
		private Infragistics.Win.Misc.UltraLabel lblTipoLAyout;
		private Infragistics.Win.Misc.UltraLabel lblAnchoPapel;
		private Infragistics.Win.Misc.UltraLabel lblAltoPapel;
		private Infragistics.Win.Misc.UltraLabel lblAltoSangria;
		private Infragistics.Win.Misc.UltraLabel lblAnchoSangria;
		private Infragistics.Win.Misc.UltraLabel lblAltoSeparacion;
		private Infragistics.Win.Misc.UltraLabel lblAnchoSeparacion;
		private Infragistics.Win.Misc.UltraGroupBox ugSeparacion;
		private Infragistics.Win.Misc.UltraGroupBox ugSangria;
		private Infragistics.Win.Misc.UltraGroupBox ugCenter;
		private Infragistics.Win.Misc.UltraGroupBox ugColor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCentrar;
		private Infragistics.Win.Misc.UltraLabel lblColorFondo;
		private System.Windows.Forms.ColorDialog ColorDialog;
		private System.Windows.Forms.ListBox lstColor;
		private Infragistics.Win.Misc.UltraGroupBox ugLineas;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkActivarLineas;
		private System.Windows.Forms.ListBox lstColorLinea;
		private Infragistics.Win.Misc.UltraLabel lblColorLinea;
		private System.Windows.Forms.ListBox lstTipoLinea;
		private System.Windows.Forms.Label lblTipoLinea;
		private Infragistics.Win.Misc.UltraLabel lblYLinea;
		private System.Windows.Forms.NumericUpDown nYLinea;
		private System.Windows.Forms.NumericUpDown nXLinea;
		private Infragistics.Win.Misc.UltraLabel lblXLinea;
		private Infragistics.Win.Misc.UltraLabel lblAltoLinea;
		private System.Windows.Forms.NumericUpDown nAltoLinea;
		private System.Windows.Forms.NumericUpDown nAnchoLinea;
		private Infragistics.Win.Misc.UltraLabel lblAnchoLinea;
		private NumericUpDown nGrosorLinea;
		private Infragistics.Win.Misc.UltraLabel lblGrosor;

		/// <summary>
		/// Designer container; Dispose releases it when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared by Cfg_Frm, which reads it, and Frm_Cfg, which replaces it. The constructor gives
		/// it one page, because Cfg_Frm reads LayoutPages[0].
		/// </summary>
		private Layout m_Layout = new Layout();
		private Color m_Color;

		public string Nombre{
			get{
				return this.txtNombre.Text;
			}
			set{
				this.txtNombre.Text = value;
			}
		}

		public Size PageSize{
			// Whole-number width and height taken from the two spinners. A setter value outside
			// the spinner range of 0 to 5000 makes NumericUpDown throw
			// ArgumentOutOfRangeException.
			get{
				return new Size((int)this.nAnchoPapel.Value,(int)this.nAltoPapel.Value);
			}
			set{
				this.nAnchoPapel.Value = value.Width;
				this.nAltoPapel.Value = value.Height;
			}
		}

		public Size SeparationSize{
			get{
				return new Size((int)this.nAnchoSeparacion.Value,(int)this.nAltoSeparacion.Value);
			}
			set{
				this.nAnchoSeparacion.Value = value.Width;
				this.nAltoSeparacion.Value = value.Height;
			}
		}

		public Size SangriaSize{
			get{
				return new Size((int)this.nAnchoSangria.Value,(int)this.nAltoSangria.Value);
			}
			set{
				this.nAnchoSangria.Value = value.Width;
				this.nAltoSangria.Value = value.Height;
			}
		}
		
		/// <summary>
		/// Desactiva la caja de texto del nombre
		/// </summary>
		public bool BloquearNombre{
			// True while the name box is disabled.
			get{
				return !this.txtNombre.Enabled; 
			}
			set{
				this.txtNombre.Enabled = !value;
			}
		}				

		public ControlLayoutModel()
		{
			// The page is added only after InitializeComponent. The list-filling calls come before
			// Cfg_Frm, because Cfg_Frm sets SelectedIndex on those lists. An index past the items
			// would throw.
			LayoutPage layoutpage = new LayoutPage();

			InitializeComponent();
			
			this.m_Layout.AddLayoutPage(layoutpage);

			this.RellenarTipoLayout();
			this.RellenarTipoLinea();
			this.RellenarColor();
			this.Cfg_Frm();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void RellenarTipoLayout()
		{
			this.cmbTipo.Items.Clear();
			this.cmbTipo.Items.Add(TypeLayout.Principal);
			this.cmbTipo.Items.Add(TypeLayout.ReturnSheets);
			this.cmbTipo.Items.Add(TypeLayout.AutoKeyInside);
			this.cmbTipo.Items.Add(TypeLayout.AutoKeyOutside);
			this.cmbTipo.Items.Add(TypeLayout.AutoKeyUpside);
			this.cmbTipo.Items.Add(TypeLayout.AutoKeyDownside);
	
			// Selects the last entry, AutoKeyDownside. Cfg_Frm then overrides this selection from
			// m_Layout.TipoLayOut.
			if(cmbTipo.Items.Count>0)
				this.cmbTipo.SelectedIndex = cmbTipo.Items.Count-1;					
		}

		private void RellenarTipoLinea()
		{
			this.lstTipoLinea.Items.Clear();
			this.lstTipoLinea.Items.Add("Dash");
			this.lstTipoLinea.Items.Add("DasDot");
			this.lstTipoLinea.Items.Add("Dot");
			this.lstTipoLinea.Items.Add("Custom");

			if(this.lstTipoLinea.Items.Count>0)
				this.lstTipoLinea.SelectedIndex = 2;					
		}

		private void RellenarColor()
		{
			this.lstColor.Items.Clear();
			// The same eight colour names fill both lists. Cfg_Frm and Frm_Cfg move colours as
			// these name strings, not as Color values.
			this.lstColor.Items.Add(Color.White.Name);
			this.lstColor.Items.Add(Color.Black.Name);
			this.lstColor.Items.Add(Color.Gray.Name);
			this.lstColor.Items.Add(Color.Red.Name);
			this.lstColor.Items.Add(Color.Green.Name);
			this.lstColor.Items.Add(Color.Blue.Name);
			this.lstColor.Items.Add(Color.Cyan.Name);
			this.lstColor.Items.Add(Color.Magenta.Name);
			
			if(this.lstColor.Items.Count>0)
				this.lstColor.SelectedIndex = 0;

			
			this.lstColorLinea.Items.Clear();
			this.lstColorLinea.Items.Add(Color.White.Name);
			this.lstColorLinea.Items.Add(Color.Black.Name);
			this.lstColorLinea.Items.Add(Color.Gray.Name);
			this.lstColorLinea.Items.Add(Color.Red.Name);
			this.lstColorLinea.Items.Add(Color.Green.Name);
			this.lstColorLinea.Items.Add(Color.Blue.Name);
			this.lstColorLinea.Items.Add(Color.Cyan.Name);
			this.lstColorLinea.Items.Add(Color.Magenta.Name);
			
			if(this.lstColorLinea.Items.Count>0)
				this.lstColorLinea.SelectedIndex = 0;

		}

		/// <summary>
		/// Rellena el layout con las cajas de texto
		/// </summary>
		private void Frm_Cfg()
		{
			LayoutPage layoutpage = new LayoutPage();			
			Layout layout = new Layout();
			LayoutControler cl = new LayoutControler();
			LayoutLine linea = new LayoutLine();
			
			layout.LayoutName = this.txtNombre.Text;
			// Relies on the combo index matching the TypeLayout value. This holds only while
			// RellenarTipoLayout adds the values in enum order.
			layout.TipoLayOut = (TypeLayout)this.cmbTipo.SelectedIndex;

			// The decimal is cut to an int and then widened to float, so 12.7 becomes 12f.
			layoutpage.LayoutPageSangriaWidth = (float)(int)this.nAnchoSangria.Value;
			layoutpage.LayoutPageSangriaHeight = (float)(int)this.nAltoSangria.Value;
			layoutpage.LayoutPageWidth = (float)(int)this.nAnchoPapel.Value;
			layoutpage.LayoutPageHeight = (float)(int)this.nAltoPapel.Value;
			layoutpage.LayoutSeparationWidth = (float)(int)this.nAnchoSeparacion.Value;
			layoutpage.LayoutSeparationHeight = (float)(int)this.nAltoSeparacion.Value;
			layoutpage.LayoutCenter = this.chkCentrar.Checked;
			if(this.lstColor.SelectedIndex>-1)
				layoutpage.LayoutColor = (string)this.lstColor.Items[this.lstColor.SelectedIndex];	

			layout.AddLayoutPage(layoutpage);

			// Only one cut line is built. Its second point comes from the Ancho/Alto spinners, for
			// example X=10, Y=20, Ancho=200, Alto=20 gives a line from (10,20) to (200,20).
			layoutpage.LayoutPrintLineCut = this.chkActivarLineas.Checked;
			linea.LayoutLineCoordinateX = (float)(int)this.nXLinea.Value;
			linea.LayoutLineCoordinateY = (float)(int)this.nYLinea.Value;
			linea.LayoutLineCoordinateX2 = (float)(int)this.nAnchoLinea.Value;
			linea.LayoutLineCoordinateY2 = (float)(int)this.nAltoLinea.Value;
			if(this.lstColor.SelectedIndex>-1)
				linea.LayoutLineColor  = (string)this.lstColorLinea.Items[this.lstColorLinea.SelectedIndex];

			linea.LayoutLineGrosor = (int)this.nGrosorLinea.Value;
			layoutpage.AddLayoutLine(linea);
			// m_Layout becomes the result of Clone, not the local layout, so later calls work on
			// the returned object.
			this.m_Layout = cl.Clone(layout);
		}

		/// <summary>
		/// configura el formulario con las caracteristicas del layout
		/// </summary>
		private void Cfg_Frm()
		{
			int i=0;
			LayoutPage layoutpage=null;
			LayoutLine linea = null;
			LayoutPageControler lpc = new LayoutPageControler();

			// Throws if m_Layout has no pages; the constructor and Establecer must supply at least
			// one.
			layoutpage = (LayoutPage)this.m_Layout.LayoutPages[0];

			// Each value must fit its spinner range, 0 to 5000 for the page, separation and indent
			// spinners. Otherwise NumericUpDown throws and the later controls are left unchanged.
			this.nAltoPapel.Value = (decimal)layoutpage.LayoutPageHeight;
			this.nAnchoPapel.Value = (decimal)layoutpage.LayoutPageWidth;
			this.nAnchoSeparacion.Value = (decimal)layoutpage.LayoutSeparationWidth;
			this.nAltoSeparacion.Value = (decimal)layoutpage.LayoutSeparationHeight;
			this.nAnchoSangria.Value = (decimal)layoutpage.LayoutPageSangriaWidth;
			this.nAltoSangria.Value = (decimal)layoutpage.LayoutPageSangriaHeight;

			this.txtNombre.Text = this.m_Layout.LayoutName;
			// The enum value is used as the combo index, so a value with no matching item throws.
			this.cmbTipo.SelectedIndex = (int)this.m_Layout.TipoLayOut;
			
			// A linear search for the colour name; i counts the position. If no name matches, the
			// list keeps its previous selection.
			foreach(string s in lstColor.Items){
				if(s ==  layoutpage.LayoutColor)
				{
					this.lstColor.SelectedIndex = i;
					break;
				}
				i++;
			}
			this.chkCentrar.Checked = layoutpage.LayoutCenter;


			
			// A failed read of the first line is swallowed and leaves linea null. The line
			// controls then keep their current values.
			if(layoutpage.LayoutLines!=null && layoutpage.LayoutLines.Count>0){
				try{
					linea = (LayoutLine)layoutpage.LayoutLines[0];
				}
				catch(Exception){
				}
			}

			this.chkActivarLineas.Checked = layoutpage.LayoutPrintLineCut;
			if(linea!=null){
				// The X and Y spinners accept -100 to 5000 and the Ancho/Alto spinners 0 to 5000.
				// Thickness has a minimum of 1, so a stored thickness of 0 throws here.
				this.nAltoLinea.Value = (decimal)linea.LayoutLineCoordinateY2;
				this.nAnchoLinea.Value = (decimal)linea.LayoutLineCoordinateX2;
				this.nXLinea.Value = (decimal)linea.LayoutLineCoordinateX;
				this.nYLinea.Value = (decimal)linea.LayoutLineCoordinateY;
				
				this.nGrosorLinea.Value = (decimal)linea.LayoutLineGrosor;
				this.lstTipoLinea.SelectedIndex = (int)linea.LayoutLineType;
				// The counter is reset because the background colour search above has already
				// advanced it.
				i=0;
				foreach(string s in lstColorLinea.Items){
					if(s ==  linea.LayoutLineColor)
					{
						this.lstColorLinea.SelectedIndex = i;
						break;
					}
					i++;
				}
			

			}
		}
		
		/// <summary>
		/// Comprueba los campos obligatorios y devuelve false si estos estan a falta.
		/// </summary>
		public bool Valid()
		{
			// Rebuilds m_Layout from the controls as a side effect. Only the name is checked: an
			// empty name returns false, and every other field is accepted.
			bool bvalid=true;
			this.Frm_Cfg();
			
			if(this.m_Layout.LayoutName=="")
				bvalid = false;

			return bvalid;
		}
	
		/// <summary>
		/// Devuelve un Layout con la configuracion del formulario
		/// </summary>
		public Layout ObtenerConfiguracion()
		{
			// The returned object is the control's own m_Layout. A later Frm_Cfg or Establecer
			// replaces the field, but it does not touch an object already handed out.
			this.Frm_Cfg();
			return this.m_Layout;
		}
		
		/// <summary>
		/// Establece un layout al formulario 
		/// </summary>
		public void Establecer(Layout layout)
		{
			// The caller's layout is cloned before it is stored. Cfg_Frm then fills the controls
			// from the clone.
			LayoutControler lc = new LayoutControler();
			this.m_Layout = lc.Clone(layout);

			this.Cfg_Frm();
		}




		private void MostrarTxtColor()
		{
		}

		private void BuscarColor()
		{
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ugName = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblNombre = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ugTipo = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbTipo = new System.Windows.Forms.ComboBox();
			this.lblTipoLAyout = new Infragistics.Win.Misc.UltraLabel();
			this.ugPageSize = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblAltoPapel = new Infragistics.Win.Misc.UltraLabel();
			this.nAltoPapel = new System.Windows.Forms.NumericUpDown();
			this.nAnchoPapel = new System.Windows.Forms.NumericUpDown();
			this.lblAnchoPapel = new Infragistics.Win.Misc.UltraLabel();
			this.ugExtras = new Infragistics.Win.Misc.UltraGroupBox();
			this.ugSangria = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblAnchoSangria = new Infragistics.Win.Misc.UltraLabel();
			this.lblAltoSangria = new Infragistics.Win.Misc.UltraLabel();
			this.nAltoSangria = new System.Windows.Forms.NumericUpDown();
			this.nAnchoSangria = new System.Windows.Forms.NumericUpDown();
			this.ugSeparacion = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblAnchoSeparacion = new Infragistics.Win.Misc.UltraLabel();
			this.nAnchoSeparacion = new System.Windows.Forms.NumericUpDown();
			this.lblAltoSeparacion = new Infragistics.Win.Misc.UltraLabel();
			this.nAltoSeparacion = new System.Windows.Forms.NumericUpDown();
			this.ugCenter = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkCentrar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ugColor = new Infragistics.Win.Misc.UltraGroupBox();
			this.lstColor = new System.Windows.Forms.ListBox();
			this.lblColorFondo = new Infragistics.Win.Misc.UltraLabel();
			this.ColorDialog = new System.Windows.Forms.ColorDialog();
			this.ugLineas = new Infragistics.Win.Misc.UltraGroupBox();
			this.nGrosorLinea = new System.Windows.Forms.NumericUpDown();
			this.lblGrosor = new Infragistics.Win.Misc.UltraLabel();
			this.lblAltoLinea = new Infragistics.Win.Misc.UltraLabel();
			this.nAltoLinea = new System.Windows.Forms.NumericUpDown();
			this.nAnchoLinea = new System.Windows.Forms.NumericUpDown();
			this.lblAnchoLinea = new Infragistics.Win.Misc.UltraLabel();
			this.lblYLinea = new Infragistics.Win.Misc.UltraLabel();
			this.nYLinea = new System.Windows.Forms.NumericUpDown();
			this.nXLinea = new System.Windows.Forms.NumericUpDown();
			this.lblXLinea = new Infragistics.Win.Misc.UltraLabel();
			this.lblTipoLinea = new System.Windows.Forms.Label();
			this.lstTipoLinea = new System.Windows.Forms.ListBox();
			this.lstColorLinea = new System.Windows.Forms.ListBox();
			this.lblColorLinea = new Infragistics.Win.Misc.UltraLabel();
			this.chkActivarLineas = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ugName)).BeginInit();
			this.ugName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugTipo)).BeginInit();
			this.ugTipo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPageSize)).BeginInit();
			this.ugPageSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nAltoPapel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoPapel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugExtras)).BeginInit();
			this.ugExtras.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugSangria)).BeginInit();
			this.ugSangria.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSangria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSangria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugSeparacion)).BeginInit();
			this.ugSeparacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSeparacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSeparacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugCenter)).BeginInit();
			this.ugCenter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugColor)).BeginInit();
			this.ugColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugLineas)).BeginInit();
			this.ugLineas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGrosorLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nYLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nXLinea)).BeginInit();
			this.SuspendLayout();
			// 
			// ugName
			// 
			this.ugName.Controls.Add(this.lblNombre);
			this.ugName.Controls.Add(this.txtNombre);
			this.ugName.Location = new System.Drawing.Point(0, 0);
			this.ugName.Name = "ugName";
			this.ugName.Size = new System.Drawing.Size(408, 56);
			this.ugName.SupportThemes = false;
			this.ugName.TabIndex = 0;
			this.ugName.Text = "Nombre";
			this.ugName.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lblNombre
			// 
			this.lblNombre.ImageTransparentColor = System.Drawing.Color.White;
			this.lblNombre.Location = new System.Drawing.Point(40, 24);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(64, 16);
			this.lblNombre.TabIndex = 1;
			this.lblNombre.Text = "Nombre";
			// 
			// txtNombre
			// 
			this.txtNombre.Location = new System.Drawing.Point(120, 24);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(272, 21);
			this.txtNombre.TabIndex = 0;
			// 
			// ugTipo
			// 
			this.ugTipo.Controls.Add(this.cmbTipo);
			this.ugTipo.Controls.Add(this.lblTipoLAyout);
			this.ugTipo.Location = new System.Drawing.Point(0, 56);
			this.ugTipo.Name = "ugTipo";
			this.ugTipo.Size = new System.Drawing.Size(408, 56);
			this.ugTipo.SupportThemes = false;
			this.ugTipo.TabIndex = 1;
			this.ugTipo.Text = "Tipo";
			this.ugTipo.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// cmbTipo
			// 
			this.cmbTipo.Location = new System.Drawing.Point(120, 24);
			this.cmbTipo.Name = "cmbTipo";
			this.cmbTipo.Size = new System.Drawing.Size(264, 21);
			this.cmbTipo.TabIndex = 0;
			// 
			// lblTipoLAyout
			// 
			this.lblTipoLAyout.Location = new System.Drawing.Point(40, 24);
			this.lblTipoLAyout.Name = "lblTipoLAyout";
			this.lblTipoLAyout.Size = new System.Drawing.Size(64, 16);
			this.lblTipoLAyout.TabIndex = 2;
			this.lblTipoLAyout.Text = "Tipo Layout";
			// 
			// ugPageSize
			// 
			this.ugPageSize.Controls.Add(this.lblAltoPapel);
			this.ugPageSize.Controls.Add(this.nAltoPapel);
			this.ugPageSize.Controls.Add(this.nAnchoPapel);
			this.ugPageSize.Controls.Add(this.lblAnchoPapel);
			this.ugPageSize.Location = new System.Drawing.Point(0, 112);
			this.ugPageSize.Name = "ugPageSize";
			this.ugPageSize.Size = new System.Drawing.Size(408, 56);
			this.ugPageSize.SupportThemes = false;
			this.ugPageSize.TabIndex = 2;
			this.ugPageSize.Text = "Tamaño";
			this.ugPageSize.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lblAltoPapel
			// 
			this.lblAltoPapel.Location = new System.Drawing.Point(208, 24);
			this.lblAltoPapel.Name = "lblAltoPapel";
			this.lblAltoPapel.Size = new System.Drawing.Size(64, 16);
			this.lblAltoPapel.TabIndex = 4;
			this.lblAltoPapel.Text = "Alto";
			// 
			// nAltoPapel
			// 
			this.nAltoPapel.Location = new System.Drawing.Point(304, 24);
			this.nAltoPapel.Maximum = new decimal(new int[] {
															5000,
															0,
															0,
															0});
			this.nAltoPapel.Name = "nAltoPapel";
			this.nAltoPapel.Size = new System.Drawing.Size(80, 20);
			this.nAltoPapel.TabIndex = 3;
			// 
			// nAnchoPapel
			// 
			this.nAnchoPapel.Location = new System.Drawing.Point(112, 24);
			this.nAnchoPapel.Maximum = new decimal(new int[] {
															  5000,
															  0,
															  0,
															  0});
			this.nAnchoPapel.Name = "nAnchoPapel";
			this.nAnchoPapel.Size = new System.Drawing.Size(80, 20);
			this.nAnchoPapel.TabIndex = 2;
			// 
			// lblAnchoPapel
			// 
			this.lblAnchoPapel.Location = new System.Drawing.Point(40, 24);
			this.lblAnchoPapel.Name = "lblAnchoPapel";
			this.lblAnchoPapel.Size = new System.Drawing.Size(48, 16);
			this.lblAnchoPapel.TabIndex = 3;
			this.lblAnchoPapel.Text = "Ancho";
			// 
			// ugExtras
			// 
			this.ugExtras.Controls.Add(this.ugSangria);
			this.ugExtras.Controls.Add(this.ugSeparacion);
			this.ugExtras.Location = new System.Drawing.Point(0, 168);
			this.ugExtras.Name = "ugExtras";
			this.ugExtras.Size = new System.Drawing.Size(408, 144);
			this.ugExtras.SupportThemes = false;
			this.ugExtras.TabIndex = 3;
			this.ugExtras.Text = "Extras";
			this.ugExtras.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ugExtras.Click += new System.EventHandler(this.ugExtras_Click);
			// 
			// ugSangria
			// 
			this.ugSangria.Controls.Add(this.lblAnchoSangria);
			this.ugSangria.Controls.Add(this.lblAltoSangria);
			this.ugSangria.Controls.Add(this.nAltoSangria);
			this.ugSangria.Controls.Add(this.nAnchoSangria);
			this.ugSangria.Location = new System.Drawing.Point(8, 80);
			this.ugSangria.Name = "ugSangria";
			this.ugSangria.Size = new System.Drawing.Size(392, 56);
			this.ugSangria.SupportThemes = false;
			this.ugSangria.TabIndex = 10;
			this.ugSangria.Text = "Sangria";
			this.ugSangria.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ugSangria.Click += new System.EventHandler(this.ugSangria_Click);
			// 
			// lblAnchoSangria
			// 
			this.lblAnchoSangria.Location = new System.Drawing.Point(32, 24);
			this.lblAnchoSangria.Name = "lblAnchoSangria";
			this.lblAnchoSangria.Size = new System.Drawing.Size(48, 16);
			this.lblAnchoSangria.TabIndex = 7;
			this.lblAnchoSangria.Text = "Ancho";
			// 
			// lblAltoSangria
			// 
			this.lblAltoSangria.Location = new System.Drawing.Point(200, 24);
			this.lblAltoSangria.Name = "lblAltoSangria";
			this.lblAltoSangria.Size = new System.Drawing.Size(64, 16);
			this.lblAltoSangria.TabIndex = 8;
			this.lblAltoSangria.Text = "Alto";
			// 
			// nAltoSangria
			// 
			this.nAltoSangria.Location = new System.Drawing.Point(296, 24);
			this.nAltoSangria.Maximum = new decimal(new int[] {
															  5000,
															  0,
															  0,
															  0});
			this.nAltoSangria.Name = "nAltoSangria";
			this.nAltoSangria.Size = new System.Drawing.Size(80, 20);
			this.nAltoSangria.TabIndex = 3;
			// 
			// nAnchoSangria
			// 
			this.nAnchoSangria.Location = new System.Drawing.Point(104, 24);
			this.nAnchoSangria.Maximum = new decimal(new int[] {
															   5000,
															   0,
															   0,
															   0});
			this.nAnchoSangria.Name = "nAnchoSangria";
			this.nAnchoSangria.Size = new System.Drawing.Size(80, 20);
			this.nAnchoSangria.TabIndex = 2;
			// 
			// ugSeparacion
			// 
			this.ugSeparacion.Controls.Add(this.lblAnchoSeparacion);
			this.ugSeparacion.Controls.Add(this.nAnchoSeparacion);
			this.ugSeparacion.Controls.Add(this.lblAltoSeparacion);
			this.ugSeparacion.Controls.Add(this.nAltoSeparacion);
			this.ugSeparacion.Location = new System.Drawing.Point(8, 24);
			this.ugSeparacion.Name = "ugSeparacion";
			this.ugSeparacion.Size = new System.Drawing.Size(392, 48);
			this.ugSeparacion.SupportThemes = false;
			this.ugSeparacion.TabIndex = 9;
			this.ugSeparacion.Text = "Separacion";
			this.ugSeparacion.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ugSeparacion.Click += new System.EventHandler(this.ugSeparacion_Click);
			// 
			// lblAnchoSeparacion
			// 
			this.lblAnchoSeparacion.Location = new System.Drawing.Point(32, 24);
			this.lblAnchoSeparacion.Name = "lblAnchoSeparacion";
			this.lblAnchoSeparacion.Size = new System.Drawing.Size(56, 16);
			this.lblAnchoSeparacion.TabIndex = 5;
			this.lblAnchoSeparacion.Text = "Ancho";
			// 
			// nAnchoSeparacion
			// 
			this.nAnchoSeparacion.Location = new System.Drawing.Point(104, 16);
			this.nAnchoSeparacion.Maximum = new decimal(new int[] {
																  5000,
																  0,
																  0,
																  0});
			this.nAnchoSeparacion.Name = "nAnchoSeparacion";
			this.nAnchoSeparacion.Size = new System.Drawing.Size(80, 20);
			this.nAnchoSeparacion.TabIndex = 4;
			// 
			// lblAltoSeparacion
			// 
			this.lblAltoSeparacion.Location = new System.Drawing.Point(200, 24);
			this.lblAltoSeparacion.Name = "lblAltoSeparacion";
			this.lblAltoSeparacion.Size = new System.Drawing.Size(64, 16);
			this.lblAltoSeparacion.TabIndex = 6;
			this.lblAltoSeparacion.Text = "Alto";
			// 
			// nAltoSeparacion
			// 
			this.nAltoSeparacion.Location = new System.Drawing.Point(296, 16);
			this.nAltoSeparacion.Maximum = new decimal(new int[] {
																 5000,
																 0,
																 0,
																 0});
			this.nAltoSeparacion.Name = "nAltoSeparacion";
			this.nAltoSeparacion.Size = new System.Drawing.Size(80, 20);
			this.nAltoSeparacion.TabIndex = 5;
			// 
			// ugCenter
			// 
			this.ugCenter.Controls.Add(this.chkCentrar);
			this.ugCenter.Location = new System.Drawing.Point(0, 312);
			this.ugCenter.Name = "ugCenter";
			this.ugCenter.Size = new System.Drawing.Size(408, 64);
			this.ugCenter.SupportThemes = false;
			this.ugCenter.TabIndex = 4;
			this.ugCenter.Text = "Centrar";
			this.ugCenter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// chkCentrar
			// 
			this.chkCentrar.ImageTransparentColor = System.Drawing.Color.White;
			this.chkCentrar.Location = new System.Drawing.Point(24, 24);
			this.chkCentrar.Name = "chkCentrar";
			this.chkCentrar.Size = new System.Drawing.Size(72, 24);
			this.chkCentrar.TabIndex = 0;
			this.chkCentrar.Text = "Centar";
			// 
			// ugColor
			// 
			this.ugColor.Controls.Add(this.lstColor);
			this.ugColor.Controls.Add(this.lblColorFondo);
			this.ugColor.Location = new System.Drawing.Point(0, 376);
			this.ugColor.Name = "ugColor";
			this.ugColor.Size = new System.Drawing.Size(408, 80);
			this.ugColor.SupportThemes = false;
			this.ugColor.TabIndex = 5;
			this.ugColor.Text = "Color Fondo";
			this.ugColor.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lstColor
			// 
			this.lstColor.Location = new System.Drawing.Point(144, 32);
			this.lstColor.Name = "lstColor";
			this.lstColor.Size = new System.Drawing.Size(216, 30);
			this.lstColor.TabIndex = 1;
			// 
			// lblColorFondo
			// 
			this.lblColorFondo.Location = new System.Drawing.Point(16, 32);
			this.lblColorFondo.Name = "lblColorFondo";
			this.lblColorFondo.Size = new System.Drawing.Size(96, 24);
			this.lblColorFondo.TabIndex = 0;
			this.lblColorFondo.Text = "Color de fondo";
			// 
			// ugLineas
			// 
			this.ugLineas.Controls.Add(this.nGrosorLinea);
			this.ugLineas.Controls.Add(this.lblGrosor);
			this.ugLineas.Controls.Add(this.lblAltoLinea);
			this.ugLineas.Controls.Add(this.nAltoLinea);
			this.ugLineas.Controls.Add(this.nAnchoLinea);
			this.ugLineas.Controls.Add(this.lblAnchoLinea);
			this.ugLineas.Controls.Add(this.lblYLinea);
			this.ugLineas.Controls.Add(this.nYLinea);
			this.ugLineas.Controls.Add(this.nXLinea);
			this.ugLineas.Controls.Add(this.lblXLinea);
			this.ugLineas.Controls.Add(this.lblTipoLinea);
			this.ugLineas.Controls.Add(this.lstTipoLinea);
			this.ugLineas.Controls.Add(this.lstColorLinea);
			this.ugLineas.Controls.Add(this.lblColorLinea);
			this.ugLineas.Controls.Add(this.chkActivarLineas);
			this.ugLineas.Location = new System.Drawing.Point(0, 456);
			this.ugLineas.Name = "ugLineas";
			this.ugLineas.Size = new System.Drawing.Size(408, 216);
			this.ugLineas.SupportThemes = false;
			this.ugLineas.TabIndex = 6;
			this.ugLineas.Text = "Lineas Corte";
			this.ugLineas.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// nGrosorLinea
			// 
			this.nGrosorLinea.Location = new System.Drawing.Point(88, 184);
			this.nGrosorLinea.Maximum = new decimal(new int[] {
															  5000,
															  0,
															  0,
															  0});
			this.nGrosorLinea.Minimum = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.nGrosorLinea.Name = "nGrosorLinea";
			this.nGrosorLinea.Size = new System.Drawing.Size(80, 20);
			this.nGrosorLinea.TabIndex = 14;
			this.nGrosorLinea.Value = new decimal(new int[] {
															1,
															0,
															0,
															0});
			// 
			// lblGrosor
			// 
			this.lblGrosor.Location = new System.Drawing.Point(16, 184);
			this.lblGrosor.Name = "lblGrosor";
			this.lblGrosor.Size = new System.Drawing.Size(48, 16);
			this.lblGrosor.TabIndex = 15;
			this.lblGrosor.Text = "Grosor";
			// 
			// lblAltoLinea
			// 
			this.lblAltoLinea.Location = new System.Drawing.Point(184, 144);
			this.lblAltoLinea.Name = "lblAltoLinea";
			this.lblAltoLinea.Size = new System.Drawing.Size(64, 16);
			this.lblAltoLinea.TabIndex = 13;
			this.lblAltoLinea.Text = "Alto";
			// 
			// nAltoLinea
			// 
			this.nAltoLinea.Location = new System.Drawing.Point(280, 144);
			this.nAltoLinea.Maximum = new decimal(new int[] {
															5000,
															0,
															0,
															0});
			this.nAltoLinea.Name = "nAltoLinea";
			this.nAltoLinea.Size = new System.Drawing.Size(80, 20);
			this.nAltoLinea.TabIndex = 12;
			// 
			// nAnchoLinea
			// 
			this.nAnchoLinea.Location = new System.Drawing.Point(88, 144);
			this.nAnchoLinea.Maximum = new decimal(new int[] {
															 5000,
															 0,
															 0,
															 0});
			this.nAnchoLinea.Name = "nAnchoLinea";
			this.nAnchoLinea.Size = new System.Drawing.Size(80, 20);
			this.nAnchoLinea.TabIndex = 10;
			// 
			// lblAnchoLinea
			// 
			this.lblAnchoLinea.Location = new System.Drawing.Point(16, 144);
			this.lblAnchoLinea.Name = "lblAnchoLinea";
			this.lblAnchoLinea.Size = new System.Drawing.Size(48, 16);
			this.lblAnchoLinea.TabIndex = 11;
			this.lblAnchoLinea.Text = "Ancho";
			// 
			// lblYLinea
			// 
			this.lblYLinea.Location = new System.Drawing.Point(184, 104);
			this.lblYLinea.Name = "lblYLinea";
			this.lblYLinea.Size = new System.Drawing.Size(64, 16);
			this.lblYLinea.TabIndex = 9;
			this.lblYLinea.Text = "Y";
			// 
			// nYLinea
			// 
			this.nYLinea.Location = new System.Drawing.Point(280, 104);
			this.nYLinea.Maximum = new decimal(new int[] {
														 5000,
														 0,
														 0,
														 0});
			this.nYLinea.Minimum = new decimal(new int[] {
														 100,
														 0,
														 0,
														 -2147483648});
			this.nYLinea.Name = "nYLinea";
			this.nYLinea.Size = new System.Drawing.Size(80, 20);
			this.nYLinea.TabIndex = 8;
			// 
			// nXLinea
			// 
			this.nXLinea.Location = new System.Drawing.Point(88, 104);
			this.nXLinea.Maximum = new decimal(new int[] {
														 5000,
														 0,
														 0,
														 0});
			this.nXLinea.Minimum = new decimal(new int[] {
														 100,
														 0,
														 0,
														 -2147483648});
			this.nXLinea.Name = "nXLinea";
			this.nXLinea.Size = new System.Drawing.Size(80, 20);
			this.nXLinea.TabIndex = 6;
			// 
			// lblXLinea
			// 
			this.lblXLinea.Location = new System.Drawing.Point(16, 104);
			this.lblXLinea.Name = "lblXLinea";
			this.lblXLinea.Size = new System.Drawing.Size(48, 16);
			this.lblXLinea.TabIndex = 7;
			this.lblXLinea.Text = "X";
			// 
			// lblTipoLinea
			// 
			this.lblTipoLinea.Location = new System.Drawing.Point(16, 64);
			this.lblTipoLinea.Name = "lblTipoLinea";
			this.lblTipoLinea.Size = new System.Drawing.Size(144, 16);
			this.lblTipoLinea.TabIndex = 5;
			this.lblTipoLinea.Text = "Tipo Linea";
			// 
			// lstTipoLinea
			// 
			this.lstTipoLinea.Enabled = false;
			this.lstTipoLinea.Location = new System.Drawing.Point(208, 64);
			this.lstTipoLinea.Name = "lstTipoLinea";
			this.lstTipoLinea.Size = new System.Drawing.Size(152, 17);
			this.lstTipoLinea.TabIndex = 4;
			// 
			// lstColorLinea
			// 
			this.lstColorLinea.Location = new System.Drawing.Point(216, 24);
			this.lstColorLinea.Name = "lstColorLinea";
			this.lstColorLinea.Size = new System.Drawing.Size(136, 30);
			this.lstColorLinea.TabIndex = 3;
			// 
			// lblColorLinea
			// 
			this.lblColorLinea.Location = new System.Drawing.Point(112, 24);
			this.lblColorLinea.Name = "lblColorLinea";
			this.lblColorLinea.Size = new System.Drawing.Size(96, 24);
			this.lblColorLinea.TabIndex = 2;
			this.lblColorLinea.Text = "Color linea";
			// 
			// chkActivarLineas
			// 
			this.chkActivarLineas.Location = new System.Drawing.Point(16, 24);
			this.chkActivarLineas.Name = "chkActivarLineas";
			this.chkActivarLineas.Size = new System.Drawing.Size(80, 24);
			this.chkActivarLineas.TabIndex = 0;
			this.chkActivarLineas.Text = "Lineas Corte";
			// 
			// ControlLayoutModel
			// 
			this.Controls.Add(this.ugLineas);
			this.Controls.Add(this.ugColor);
			this.Controls.Add(this.ugCenter);
			this.Controls.Add(this.ugExtras);
			this.Controls.Add(this.ugPageSize);
			this.Controls.Add(this.ugTipo);
			this.Controls.Add(this.ugName);
			this.Name = "ControlLayoutModel";
			this.Size = new System.Drawing.Size(408, 672);
			((System.ComponentModel.ISupportInitialize)(this.ugName)).EndInit();
			this.ugName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugTipo)).EndInit();
			this.ugTipo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugPageSize)).EndInit();
			this.ugPageSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nAltoPapel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoPapel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugExtras)).EndInit();
			this.ugExtras.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugSangria)).EndInit();
			this.ugSangria.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nAltoSangria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSangria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugSeparacion)).EndInit();
			this.ugSeparacion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSeparacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSeparacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugCenter)).EndInit();
			this.ugCenter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugColor)).EndInit();
			this.ugColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugLineas)).EndInit();
			this.ugLineas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nGrosorLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nYLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nXLinea)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Attached to ugSeparacion.Click in InitializeComponent. With an empty body, a click on
		/// the group does nothing.
		/// </summary>
		private void ugSeparacion_Click(object sender, System.EventArgs e)
		{
					
		}

		private void ugSangria_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Attached to ugExtras.Click. Like the two handlers above it, it has no body.
		/// </summary>
		private void ugExtras_Click(object sender, System.EventArgs e)
		{
		
		}
	

	}





}
