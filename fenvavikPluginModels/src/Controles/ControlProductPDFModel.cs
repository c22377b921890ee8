/*
 * Provides a Windows Forms panel for editing one PDF product configuration. The constructor builds
 * the controls, fills the two combo boxes and loads a fresh product into them. EstablecerProducto
 * swaps in another product and copies its fields onto the controls through Config_Form.
 * ObtenerProducto copies the controls back into that same object through Form_Config and returns
 * it. Validar checks the name and, depending on the selected job, the destination folder and/or
 * the printer name, reporting the first failure in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Printing;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics.Shapes;

namespace fenvavik.PluginModels.Controles
{
	public class ControlProductPDFModel : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraGroupBox ugPrint;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBandeja;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreImpresora;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoble;
		private Infragistics.Win.Misc.UltraLabel lblBandeja;
		private Infragistics.Win.Misc.UltraLabel lblNombreImpresora;
		private Infragistics.Win.Misc.UltraButton cmbImpresora;
		private Infragistics.Win.Misc.UltraGroupBox ugLocal;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRutaTrabajo;
		private Infragistics.Win.Misc.UltraLabel cmbRuta;
		private Infragistics.Win.Misc.UltraButton cmbRutaTrabajo;
		private Infragistics.Win.Misc.UltraGroupBox ugTrabajo;
		private System.Windows.Forms.ComboBox cmdTrabajo;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraGroupBox ugCompresion;
		private System.Windows.Forms.Label lblDPI;
		private System.Windows.Forms.NumericUpDown nDPI;
		private System.Windows.Forms.NumericUpDown nCompresion;
		private System.Windows.Forms.ComboBox cmbTipoCompresion;
		private System.Windows.Forms.NumericUpDown nPaginacion;
		private Infragistics.Win.Misc.UltraLabel lblTipoCompresion;
		private Infragistics.Win.Misc.UltraLabel lblCompresion;
		private Infragistics.Win.Misc.UltraLabel lblPaginacion;
		private Infragistics.Win.Misc.UltraGroupBox ugGeneral;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombre;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkActivado;
		private Infragistics.Win.Misc.UltraLabel lblNombre;
		private System.Windows.Forms.FolderBrowserDialog Carpeta;

		/// <summary>
		/// Inverted flag: setting true disables the name box, so the name can be shown but not
		/// edited.
		/// </summary>
		public bool BloquearNombre
		{
			get { return !this.txtNombre.Enabled;}
			set { this.txtNombre.Enabled = !value; }
		}

		public string Nombre
		{
			get {return this.txtNombre.Text;}
			set {this.txtNombre.Text = value;}
		}

		public bool Activado
		{
			get {return this.chkActivado.Checked;}
			set {this.chkActivado.Checked = value;}
		}

		/// <summary>
		/// The NumericUpDown holds a decimal that is truncated to int; setting a value outside its
		/// range (minimum 1 here) throws instead of clamping.
		/// </summary>
		public int Paginacion
		{
			get {return (int)this.nPaginacion.Value;}
			set {this.nPaginacion.Value = value;}
		}

		public int Compresion
		{
			get {return (int)this.nCompresion.Value;}
			set {this.nCompresion.Value = value;}
		}

		public string RutaDestino
		{
			get {return this.txtRutaTrabajo.Text;}
			set {this.txtRutaTrabajo.Text = value;}
		}

		public string NombreImpresora
		{
			get {return this.txtNombreImpresora.Text;}
			set {this.txtNombreImpresora.Text = value;}
		}

		public string NombreBandeja
		{
			get {return this.txtBandeja.Text;}
			set {this.txtBandeja.Text = value;}
		}

		public bool DobleCara
		{
			get {return this.chkDoble.Checked;}
			set {this.chkDoble.Checked = value;}
		}

		/// <summary>
		/// Maps by position, so it only holds while item i in cmbTipoCompresion corresponds to the
		/// enum value i; with no selection the index -1 is cast as it stands.
		/// </summary>
		public ImageCompression TipoCompresion
		{
			get {return (ImageCompression) this.cmbTipoCompresion.SelectedIndex;}
			set {this.cmbTipoCompresion.SelectedIndex = (int) value;}
		}

		/// <summary>
		/// Same positional mapping as TipoCompresion, relying on the item order set in
		/// RellenarTipoTrabajo.
		/// </summary>
		public PelbeRa.Configuracion.TipoTrabajo TipoMetodo
		{
			get {return (PelbeRa.Configuracion.TipoTrabajo) this.cmdTrabajo.SelectedIndex;}
			set {this.cmdTrabajo.SelectedIndex = (int)value;}
		}
		private System.ComponentModel.Container components = null;
		
		//Referencia al producto sobre el que se realizan los cambios
		private PelbeRa.Configuracion.ProductPDF2 m_Product=null;
		
		public ControlProductPDFModel()
		{
			InitializeComponent();
			
			m_Product = new PelbeRa.Configuracion.ProductPDF2();
			
			// The combo boxes must be filled before Config_Form, otherwise its SelectedIndex
			// assignments are out of range and the load stops there.
			RellenarTipoCompresion();
			RellenarTipoTrabajo();

			Config_Form();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public PelbeRa.Configuracion.ProductPDF2 ObtenerProducto()
		{
			// Copies the current control values first, so the caller gets the latest edits.
			Form_Config();
			return m_Product;
		}

		public void EstablecerProducto(PelbeRa.Configuracion.ProductPDF2 productPDF2)
		{
			// A null product is accepted: Config_Form then leaves the controls untouched, and a
			// later Form_Config creates a new product.
			this.m_Product = productPDF2;
			this.Config_Form();
		}

		private void Config_Form()
		{
			// Any exception, such as a value outside a NumericUpDown range, is swallowed, so
			// fields after the failing assignment keep their previous control values.
			try
			{
				if (this.m_Product!=null)
				{
					this.txtNombre.Text = m_Product.Nombre;
					this.chkActivado.Checked = m_Product.Activado;

					this.nPaginacion.Value = m_Product.Paginacion;

					this.nCompresion.Value = m_Product.LevelCompresion;

					this.cmbTipoCompresion.SelectedIndex = (int) m_Product.TipoCompresion;

					// nDPI accepts 25 to 600 in steps of 25; a stored DPI of 300 loads, while 0
					// throws and skips the fields below.
					this.nDPI.Value = m_Product.DPI;

					this.cmdTrabajo.SelectedIndex = (int) this.m_Product.TipoMetodo;

					this.txtRutaTrabajo.Text = this.m_Product.RutaDestino;

					this.txtNombreImpresora.Text = m_Product.NombreImpresora;
					this.txtBandeja.Text = m_Product.Bandeja;
					this.chkDoble.Checked = m_Product.DobleCara;
				}
			}
			catch (Exception)
			{
			}
		}

		private void Form_Config()
		{
			try
			{
				// Recreates the product when none was set, so the copy below never writes to null.
				if (this.m_Product==null)
					this.m_Product = new PelbeRa.Configuracion.ProductPDF2();

				this.m_Product.Nombre = this.txtNombre.Text;
				this.m_Product.Activado = this.chkActivado.Checked;

				this.m_Product.Paginacion = (int) this.nPaginacion.Value;

				this.m_Product.LevelCompresion = (int) this.nCompresion.Value;
				this.m_Product.TipoCompresion = (ImageCompression) this.cmbTipoCompresion.SelectedIndex;
				this.m_Product.TipoMetodo = (PelbeRa.Configuracion.TipoTrabajo)this.cmdTrabajo.SelectedIndex;

				this.m_Product.RutaDestino = this.txtRutaTrabajo.Text;

				this.m_Product.NombreImpresora = this.txtNombreImpresora.Text;
				this.m_Product.Bandeja = this.txtBandeja.Text;
				this.m_Product.DobleCara = this.chkDoble.Checked;
				
				this.m_Product.DPI = (int) this.nDPI.Value;
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Returns false after showing a message for the first failing check, and true when all the
		/// checks for the selected job pass.
		/// </summary>
		public bool Validar()
		{
			//nombre no esta en blanco
			if (this.txtNombre.Text=="")
			{
				MessageBox.Show("El nombre no puede estar en blanco");
				return false;
			}

			//ruta de trabajo OK si es necesario
			if (this.cmdTrabajo.SelectedIndex==2)
			{
				if (!PathCorrect())
				{
					MessageBox.Show("La ruta de destino no es correcta");
					return false;
				}
			}
			else if (this.cmdTrabajo.SelectedIndex==0)
			{
				//Impresion de trabajos OK si es necesario
				if (!PrintCorrect())
				{
					MessageBox.Show("La impresora no esta bien configurada");
					return false;
				}
			}
			else
			{
				if (!PathCorrect())
				{
					MessageBox.Show("La ruta de destino no es correcta");
					return false;
				}

				// Fails when PrintCorrect returns false, that is, when the printer name is empty.
				if ((!PrintCorrect()) && (!PrintCorrect()))
				{
					MessageBox.Show("La impresora no esta bien configurada");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True only for a non-empty path naming an existing directory; any exception during the
		/// check counts as false.
		/// </summary>
		private bool PathCorrect()
		{
			try
			{
				if (this.txtRutaTrabajo.Text=="")
					return false;

				if (!System.IO.Directory.Exists(this.txtRutaTrabajo.Text))
					return false;
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks only that a printer name was entered, not that such a printer exists.
		/// </summary>
		private bool PrintCorrect()
		{
			try
			{
				if (this.txtNombreImpresora.Text=="")
					return false;
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// The insertion order fixes the index of each job type used by TipoMetodo, Config_Form,
		/// Form_Config and Validar.
		/// </summary>
		private void RellenarTipoTrabajo()
		{
			this.cmdTrabajo.Items.Clear();
			this.cmdTrabajo.Items.Add(PelbeRa.Configuracion.TipoTrabajo.Altobajo);
			this.cmdTrabajo.Items.Add(PelbeRa.Configuracion.TipoTrabajo.CopiaLocal);
			this.cmdTrabajo.Items.Add(PelbeRa.Configuracion.TipoTrabajo.Impresion);
		}

		/// <summary>
		/// Flate gets index 0 and JPEG index 1, matching the casts in TipoCompresion, Config_Form
		/// and Form_Config.
		/// </summary>
		private void RellenarTipoCompresion()
		{
			this.cmbTipoCompresion.Items.Clear();
			this.cmbTipoCompresion.Items.Add(ImageCompression.Flate);
			this.cmbTipoCompresion.Items.Add(ImageCompression.JPEG);
		}
			
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ugPrint = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtBandeja = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtNombreImpresora = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.chkDoble = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblBandeja = new Infragistics.Win.Misc.UltraLabel();
			this.lblNombreImpresora = new Infragistics.Win.Misc.UltraLabel();
			this.cmbImpresora = new Infragistics.Win.Misc.UltraButton();
			this.ugLocal = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtRutaTrabajo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmbRuta = new Infragistics.Win.Misc.UltraLabel();
			this.cmbRutaTrabajo = new Infragistics.Win.Misc.UltraButton();
			this.ugTrabajo = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmdTrabajo = new System.Windows.Forms.ComboBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ugCompresion = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblDPI = new System.Windows.Forms.Label();
			this.nDPI = new System.Windows.Forms.NumericUpDown();
			this.nCompresion = new System.Windows.Forms.NumericUpDown();
			this.cmbTipoCompresion = new System.Windows.Forms.ComboBox();
			this.nPaginacion = new System.Windows.Forms.NumericUpDown();
			this.lblTipoCompresion = new Infragistics.Win.Misc.UltraLabel();
			this.lblCompresion = new Infragistics.Win.Misc.UltraLabel();
			this.lblPaginacion = new Infragistics.Win.Misc.UltraLabel();
			this.ugGeneral = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.chkActivado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblNombre = new Infragistics.Win.Misc.UltraLabel();
			this.Carpeta = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.ugPrint)).BeginInit();
			this.ugPrint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBandeja)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreImpresora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugLocal)).BeginInit();
			this.ugLocal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRutaTrabajo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugTrabajo)).BeginInit();
			this.ugTrabajo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugCompresion)).BeginInit();
			this.ugCompresion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nDPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nCompresion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nPaginacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugGeneral)).BeginInit();
			this.ugGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			this.SuspendLayout();
			// 
			// ugPrint
			// 
			this.ugPrint.Controls.Add(this.txtBandeja);
			this.ugPrint.Controls.Add(this.txtNombreImpresora);
			this.ugPrint.Controls.Add(this.chkDoble);
			this.ugPrint.Controls.Add(this.lblBandeja);
			this.ugPrint.Controls.Add(this.lblNombreImpresora);
			this.ugPrint.Controls.Add(this.cmbImpresora);
			this.ugPrint.Location = new System.Drawing.Point(0, 336);
			this.ugPrint.Name = "ugPrint";
			this.ugPrint.Size = new System.Drawing.Size(424, 200);
			this.ugPrint.SupportThemes = false;
			this.ugPrint.TabIndex = 9;
			this.ugPrint.Text = "Impresión";
			this.ugPrint.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// txtBandeja
			// 
			this.txtBandeja.Location = new System.Drawing.Point(120, 96);
			this.txtBandeja.Name = "txtBandeja";
			this.txtBandeja.Size = new System.Drawing.Size(192, 21);
			this.txtBandeja.TabIndex = 5;
			this.txtBandeja.Visible = false;
			// 
			// txtNombreImpresora
			// 
			this.txtNombreImpresora.Location = new System.Drawing.Point(120, 48);
			this.txtNombreImpresora.Name = "txtNombreImpresora";
			this.txtNombreImpresora.Size = new System.Drawing.Size(192, 21);
			this.txtNombreImpresora.TabIndex = 4;
			// 
			// chkDoble
			// 
			this.chkDoble.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.chkDoble.Location = new System.Drawing.Point(16, 128);
			this.chkDoble.Name = "chkDoble";
			this.chkDoble.Size = new System.Drawing.Size(120, 32);
			this.chkDoble.TabIndex = 3;
			this.chkDoble.Text = "Doble cara";
			// 
			// lblBandeja
			// 
			this.lblBandeja.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblBandeja.Location = new System.Drawing.Point(16, 96);
			this.lblBandeja.Name = "lblBandeja";
			this.lblBandeja.Size = new System.Drawing.Size(96, 32);
			this.lblBandeja.TabIndex = 2;
			this.lblBandeja.Text = "Bandeja";
			this.lblBandeja.Visible = false;
			// 
			// lblNombreImpresora
			// 
			this.lblNombreImpresora.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblNombreImpresora.Location = new System.Drawing.Point(16, 56);
			this.lblNombreImpresora.Name = "lblNombreImpresora";
			this.lblNombreImpresora.Size = new System.Drawing.Size(96, 24);
			this.lblNombreImpresora.TabIndex = 1;
			this.lblNombreImpresora.Text = "Nombre";
			// 
			// cmbImpresora
			// 
			this.cmbImpresora.Location = new System.Drawing.Point(328, 48);
			this.cmbImpresora.Name = "cmbImpresora";
			this.cmbImpresora.Size = new System.Drawing.Size(72, 24);
			this.cmbImpresora.TabIndex = 0;
			this.cmbImpresora.Text = "...";
			this.cmbImpresora.Click += new System.EventHandler(this.cmbImpresora_Click);
			// 
			// ugLocal
			// 
			this.ugLocal.Controls.Add(this.txtRutaTrabajo);
			this.ugLocal.Controls.Add(this.cmbRuta);
			this.ugLocal.Controls.Add(this.cmbRutaTrabajo);
			this.ugLocal.Location = new System.Drawing.Point(0, 264);
			this.ugLocal.Name = "ugLocal";
			this.ugLocal.Size = new System.Drawing.Size(424, 72);
			this.ugLocal.SupportThemes = false;
			this.ugLocal.TabIndex = 8;
			this.ugLocal.Text = "Copia Local";
			this.ugLocal.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// txtRutaTrabajo
			// 
			this.txtRutaTrabajo.Location = new System.Drawing.Point(120, 32);
			this.txtRutaTrabajo.Name = "txtRutaTrabajo";
			this.txtRutaTrabajo.Size = new System.Drawing.Size(192, 21);
			this.txtRutaTrabajo.TabIndex = 2;
			// 
			// cmbRuta
			// 
			this.cmbRuta.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.cmbRuta.Location = new System.Drawing.Point(16, 32);
			this.cmbRuta.Name = "cmbRuta";
			this.cmbRuta.Size = new System.Drawing.Size(88, 24);
			this.cmbRuta.TabIndex = 1;
			this.cmbRuta.Text = "Ruta destino :";
			// 
			// cmbRutaTrabajo
			// 
			this.cmbRutaTrabajo.Location = new System.Drawing.Point(336, 24);
			this.cmbRutaTrabajo.Name = "cmbRutaTrabajo";
			this.cmbRutaTrabajo.Size = new System.Drawing.Size(56, 32);
			this.cmbRutaTrabajo.TabIndex = 0;
			this.cmbRutaTrabajo.Text = "...";
			this.cmbRutaTrabajo.Click += new System.EventHandler(this.cmbRutaTrabajo_Click);
			// 
			// ugTrabajo
			// 
			this.ugTrabajo.Controls.Add(this.cmdTrabajo);
			this.ugTrabajo.Controls.Add(this.ultraLabel5);
			this.ugTrabajo.Location = new System.Drawing.Point(0, 200);
			this.ugTrabajo.Name = "ugTrabajo";
			this.ugTrabajo.Size = new System.Drawing.Size(424, 64);
			this.ugTrabajo.SupportThemes = false;
			this.ugTrabajo.TabIndex = 7;
			this.ugTrabajo.Text = "Acciones";
			this.ugTrabajo.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// cmdTrabajo
			// 
			this.cmdTrabajo.Location = new System.Drawing.Point(120, 32);
			this.cmdTrabajo.Name = "cmdTrabajo";
			this.cmdTrabajo.Size = new System.Drawing.Size(216, 21);
			this.cmdTrabajo.TabIndex = 1;
			this.cmdTrabajo.Text = "comboBox1";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Location = new System.Drawing.Point(16, 32);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(112, 16);
			this.ultraLabel5.TabIndex = 0;
			this.ultraLabel5.Text = "Trabajo";
			// 
			// ugCompresion
			// 
			this.ugCompresion.Controls.Add(this.lblDPI);
			this.ugCompresion.Controls.Add(this.nDPI);
			this.ugCompresion.Controls.Add(this.nCompresion);
			this.ugCompresion.Controls.Add(this.cmbTipoCompresion);
			this.ugCompresion.Controls.Add(this.nPaginacion);
			this.ugCompresion.Controls.Add(this.lblTipoCompresion);
			this.ugCompresion.Controls.Add(this.lblCompresion);
			this.ugCompresion.Controls.Add(this.lblPaginacion);
			this.ugCompresion.Location = new System.Drawing.Point(0, 64);
			this.ugCompresion.Name = "ugCompresion";
			this.ugCompresion.Size = new System.Drawing.Size(424, 128);
			this.ugCompresion.SupportThemes = false;
			this.ugCompresion.TabIndex = 6;
			this.ugCompresion.Text = "Compresion";
			this.ugCompresion.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lblDPI
			// 
			this.lblDPI.Location = new System.Drawing.Point(16, 88);
			this.lblDPI.Name = "lblDPI";
			this.lblDPI.Size = new System.Drawing.Size(80, 16);
			this.lblDPI.TabIndex = 8;
			this.lblDPI.Text = "DPI ";
			// 
			// nDPI
			// 
			this.nDPI.Increment = new System.Decimal(new int[] {
																   25,
																   0,
																   0,
																   0});
			this.nDPI.Location = new System.Drawing.Point(136, 88);
			this.nDPI.Maximum = new System.Decimal(new int[] {
																 600,
																 0,
																 0,
																 0});
			this.nDPI.Minimum = new System.Decimal(new int[] {
																 25,
																 0,
																 0,
																 0});
			this.nDPI.Name = "nDPI";
			this.nDPI.Size = new System.Drawing.Size(72, 20);
			this.nDPI.TabIndex = 7;
			this.nDPI.Value = new System.Decimal(new int[] {
															   25,
															   0,
															   0,
															   0});
			// 
			// nCompresion
			// 
			this.nCompresion.Increment = new System.Decimal(new int[] {
																		  5,
																		  0,
																		  0,
																		  0});
			this.nCompresion.Location = new System.Drawing.Point(136, 56);
			this.nCompresion.Minimum = new System.Decimal(new int[] {
																		5,
																		0,
																		0,
																		0});
			this.nCompresion.Name = "nCompresion";
			this.nCompresion.Size = new System.Drawing.Size(72, 20);
			this.nCompresion.TabIndex = 6;
			this.nCompresion.Value = new System.Decimal(new int[] {
																	  5,
																	  0,
																	  0,
																	  0});
			// 
			// cmbTipoCompresion
			// 
			this.cmbTipoCompresion.Location = new System.Drawing.Point(256, 88);
			this.cmbTipoCompresion.Name = "cmbTipoCompresion";
			this.cmbTipoCompresion.Size = new System.Drawing.Size(152, 21);
			this.cmbTipoCompresion.TabIndex = 5;
			this.cmbTipoCompresion.Text = "comboBox2";
			// 
			// nPaginacion
			// 
			this.nPaginacion.Location = new System.Drawing.Point(16, 56);
			this.nPaginacion.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.nPaginacion.Name = "nPaginacion";
			this.nPaginacion.Size = new System.Drawing.Size(72, 20);
			this.nPaginacion.TabIndex = 3;
			this.nPaginacion.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// lblTipoCompresion
			// 
			this.lblTipoCompresion.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblTipoCompresion.Location = new System.Drawing.Point(264, 56);
			this.lblTipoCompresion.Name = "lblTipoCompresion";
			this.lblTipoCompresion.Size = new System.Drawing.Size(128, 16);
			this.lblTipoCompresion.TabIndex = 2;
			this.lblTipoCompresion.Text = "Tipo Compresion";
			// 
			// lblCompresion
			// 
			this.lblCompresion.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblCompresion.Location = new System.Drawing.Point(136, 32);
			this.lblCompresion.Name = "lblCompresion";
			this.lblCompresion.Size = new System.Drawing.Size(72, 16);
			this.lblCompresion.TabIndex = 1;
			this.lblCompresion.Text = "Compresion";
			// 
			// lblPaginacion
			// 
			this.lblPaginacion.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblPaginacion.Location = new System.Drawing.Point(16, 32);
			this.lblPaginacion.Name = "lblPaginacion";
			this.lblPaginacion.Size = new System.Drawing.Size(72, 16);
			this.lblPaginacion.TabIndex = 0;
			this.lblPaginacion.Text = "Paginación";
			// 
			// ugGeneral
			// 
			this.ugGeneral.Controls.Add(this.txtNombre);
			this.ugGeneral.Controls.Add(this.chkActivado);
			this.ugGeneral.Controls.Add(this.lblNombre);
			this.ugGeneral.Location = new System.Drawing.Point(0, 0);
			this.ugGeneral.Name = "ugGeneral";
			this.ugGeneral.Size = new System.Drawing.Size(424, 56);
			this.ugGeneral.SupportThemes = false;
			this.ugGeneral.TabIndex = 5;
			this.ugGeneral.Text = "General";
			this.ugGeneral.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// txtNombre
			// 
			this.txtNombre.Location = new System.Drawing.Point(88, 24);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(184, 21);
			this.txtNombre.TabIndex = 2;
			// 
			// chkActivado
			// 
			this.chkActivado.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.chkActivado.Location = new System.Drawing.Point(296, 24);
			this.chkActivado.Name = "chkActivado";
			this.chkActivado.Size = new System.Drawing.Size(112, 16);
			this.chkActivado.TabIndex = 1;
			this.chkActivado.Text = "Activado";
			// 
			// lblNombre
			// 
			this.lblNombre.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblNombre.Location = new System.Drawing.Point(16, 24);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(64, 16);
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre";
			// 
			// ControlProductPDFModel
			// 
			this.Controls.Add(this.ugPrint);
			this.Controls.Add(this.ugLocal);
			this.Controls.Add(this.ugTrabajo);
			this.Controls.Add(this.ugCompresion);
			this.Controls.Add(this.ugGeneral);
			this.Name = "ControlProductPDFModel";
			this.Size = new System.Drawing.Size(424, 536);
			((System.ComponentModel.ISupportInitialize)(this.ugPrint)).EndInit();
			this.ugPrint.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtBandeja)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreImpresora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugLocal)).EndInit();
			this.ugLocal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRutaTrabajo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugTrabajo)).EndInit();
			this.ugTrabajo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugCompresion)).EndInit();
			this.ugCompresion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nDPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nCompresion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nPaginacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugGeneral)).EndInit();
			this.ugGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmbImpresora_Click(object sender, System.EventArgs e)
		{
			// The dialog is given a document so it has printer settings to show and return;
			// cancelling leaves the printer name unchanged.
			PrintDialog pd = new PrintDialog();
			PrintDocument pdoc = new PrintDocument();
			pd.Document = pdoc;
			if (DialogResult.OK == pd.ShowDialog())
				this.txtNombreImpresora.Text = pd.PrinterSettings.PrinterName;
		}

		private void cmbRutaTrabajo_Click(object sender, System.EventArgs e)
		{
			// Opens the folder dialog at the current path when it exists; otherwise the dialog
			// keeps its previous selection. Cancelling leaves the text box unchanged.
			if ((this.txtRutaTrabajo.Text!="") && System.IO.Directory.Exists(this.txtRutaTrabajo.Text))
				this.Carpeta.SelectedPath = this.txtRutaTrabajo.Text;
			
			if (this.Carpeta.ShowDialog()==DialogResult.OK)
				this.txtRutaTrabajo.Text = this.Carpeta.SelectedPath;
		}
	}
}
