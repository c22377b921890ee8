/*
 * Hosts a Windows Forms user control that edits one ProductPDF2 output method: name, compression
 * level, DPI, job type, destination folder and printer. SetConfig stores the configuration object
 * and copies its values into the controls, and GetConfig copies the controls back into that same
 * object and returns it. The job-type combo drives which fields are visible: changing its
 * selection calls ModificarVistas, which shows the folder fields, the printer fields or both. The
 * two combos are filled in the constructor, so their indices are only meaningful after
 * construction.
 */
namespace fenvavik.PluginModels.Controles
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Drawing.Printing;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using PelbeRa;
	using PelbeRa.Configuracion;
	using O2S.Components.PDF4NET.Graphics;
    using fenvavik.PRBDManager;

	/// <summary>
	/// Control de configuración de un método de salida PDF.
	/// </summary>
	public class ControlProductPDFModel2 : System.Windows.Forms.UserControl
	{
		#region --- Miembros de la clase ---

		#region --- Definición de variables privadas ---

		private Infragistics.Win.Misc.UltraLabel lblNombre;
		private Infragistics.Win.Misc.UltraLabel lblCompresion;
		private Infragistics.Win.Misc.UltraLabel lblDPI;
		private Infragistics.Win.Misc.UltraLabel lblTipoImpresion;
		private Infragistics.Win.Misc.UltraLabel lblRutaDestino;
		private Infragistics.Win.Misc.UltraLabel lblImpresora;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombre;
		private System.Windows.Forms.ComboBox cmbNivelCompresion;
		private System.Windows.Forms.NumericUpDown nDPI;
		private System.Windows.Forms.ComboBox cmbTipoImpresion;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRutaDestino;
		private Infragistics.Win.Misc.UltraButton ubBuscarPathDestino;
		private Infragistics.Win.Misc.UltraButton ubImpresora;
		private System.Windows.Forms.FolderBrowserDialog Carpeta;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtImpresora;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

		/// <summary>
		/// Configuración del PDF
		/// </summary>
		private PelbeRa.Configuracion.ProductPDF2	m_pPDF;
		#endregion

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region --- Métodos ---

		#region --- Construcción/Destrucción ---

		public ControlProductPDFModel2()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// A default configuration exists before SetConfig is called, so GetConfig works on a
			// freshly built control.
			m_pPDF = new PelbeRa.Configuracion.ProductPDF2();
			// Datos Iniciales
			RellenarCompresiones();
			// Selecting index 0 here fires SelectedIndexChanged, which InitializeComponent has
			// already wired, so the folder fields start hidden and the printer fields visible.
			RellenarTipoImpresion();
		}

		#region Codigo generado por el diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblNombre = new Infragistics.Win.Misc.UltraLabel();
			this.lblCompresion = new Infragistics.Win.Misc.UltraLabel();
			this.lblDPI = new Infragistics.Win.Misc.UltraLabel();
			this.lblTipoImpresion = new Infragistics.Win.Misc.UltraLabel();
			this.lblRutaDestino = new Infragistics.Win.Misc.UltraLabel();
			this.lblImpresora = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmbNivelCompresion = new System.Windows.Forms.ComboBox();
			this.nDPI = new System.Windows.Forms.NumericUpDown();
			this.cmbTipoImpresion = new System.Windows.Forms.ComboBox();
			this.txtRutaDestino = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtImpresora = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ubBuscarPathDestino = new Infragistics.Win.Misc.UltraButton();
			this.ubImpresora = new Infragistics.Win.Misc.UltraButton();
			this.Carpeta = new System.Windows.Forms.FolderBrowserDialog();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nDPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRutaDestino)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImpresora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNombre
			// 
			this.lblNombre.BackColor = System.Drawing.Color.Transparent;
			this.lblNombre.Location = new System.Drawing.Point(8, 16);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(96, 24);
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre";
			// 
			// lblCompresion
			// 
			this.lblCompresion.BackColor = System.Drawing.Color.Transparent;
			this.lblCompresion.Location = new System.Drawing.Point(8, 48);
			this.lblCompresion.Name = "lblCompresion";
			this.lblCompresion.Size = new System.Drawing.Size(96, 24);
			this.lblCompresion.TabIndex = 1;
			this.lblCompresion.Text = "Nivel compresion";
			// 
			// lblDPI
			// 
			this.lblDPI.BackColor = System.Drawing.Color.Transparent;
			this.lblDPI.Location = new System.Drawing.Point(8, 80);
			this.lblDPI.Name = "lblDPI";
			this.lblDPI.Size = new System.Drawing.Size(96, 24);
			this.lblDPI.TabIndex = 2;
			this.lblDPI.Text = "DPI";
			// 
			// lblTipoImpresion
			// 
			this.lblTipoImpresion.BackColor = System.Drawing.Color.Transparent;
			this.lblTipoImpresion.Location = new System.Drawing.Point(8, 112);
			this.lblTipoImpresion.Name = "lblTipoImpresion";
			this.lblTipoImpresion.Size = new System.Drawing.Size(96, 24);
			this.lblTipoImpresion.TabIndex = 3;
			this.lblTipoImpresion.Text = "Tipo Impresión";
			// 
			// lblRutaDestino
			// 
			this.lblRutaDestino.BackColor = System.Drawing.Color.Transparent;
			this.lblRutaDestino.Location = new System.Drawing.Point(8, 144);
			this.lblRutaDestino.Name = "lblRutaDestino";
			this.lblRutaDestino.Size = new System.Drawing.Size(96, 24);
			this.lblRutaDestino.TabIndex = 4;
			this.lblRutaDestino.Text = "Ruta Destino";
			// 
			// lblImpresora
			// 
			this.lblImpresora.BackColor = System.Drawing.Color.Transparent;
			this.lblImpresora.Location = new System.Drawing.Point(8, 176);
			this.lblImpresora.Name = "lblImpresora";
			this.lblImpresora.Size = new System.Drawing.Size(96, 24);
			this.lblImpresora.TabIndex = 5;
			this.lblImpresora.Text = "Impresora";
			// 
			// txtNombre
			// 
			this.txtNombre.Location = new System.Drawing.Point(104, 16);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(144, 21);
			this.txtNombre.TabIndex = 7;
			// 
			// cmbNivelCompresion
			// 
			this.cmbNivelCompresion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNivelCompresion.Location = new System.Drawing.Point(104, 48);
			this.cmbNivelCompresion.Name = "cmbNivelCompresion";
			this.cmbNivelCompresion.Size = new System.Drawing.Size(144, 21);
			this.cmbNivelCompresion.TabIndex = 8;
			// 
			// nDPI
			// 
			this.nDPI.Increment = new System.Decimal(new int[] {
																   25,
																   0,
																   0,
																   0});
			this.nDPI.Location = new System.Drawing.Point(104, 88);
			this.nDPI.Maximum = new System.Decimal(new int[] {
																 500,
																 0,
																 0,
																 0});
			this.nDPI.Minimum = new System.Decimal(new int[] {
																 100,
																 0,
																 0,
																 0});
			this.nDPI.Name = "nDPI";
			this.nDPI.Size = new System.Drawing.Size(144, 20);
			this.nDPI.TabIndex = 9;
			this.nDPI.Value = new System.Decimal(new int[] {
															   200,
															   0,
															   0,
															   0});
			// 
			// cmbTipoImpresion
			// 
			this.cmbTipoImpresion.AllowDrop = true;
			this.cmbTipoImpresion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTipoImpresion.Location = new System.Drawing.Point(104, 112);
			this.cmbTipoImpresion.Name = "cmbTipoImpresion";
			this.cmbTipoImpresion.Size = new System.Drawing.Size(144, 21);
			this.cmbTipoImpresion.TabIndex = 10;
			this.cmbTipoImpresion.SelectedIndexChanged += new System.EventHandler(this.cmbTipoImpresion_SelectedIndexChanged);
			// 
			// txtRutaDestino
			// 
			this.txtRutaDestino.Enabled = false;
			this.txtRutaDestino.Location = new System.Drawing.Point(104, 144);
			this.txtRutaDestino.Name = "txtRutaDestino";
			this.txtRutaDestino.Size = new System.Drawing.Size(144, 21);
			this.txtRutaDestino.TabIndex = 11;
			// 
			// txtImpresora
			// 
			this.txtImpresora.Enabled = false;
			this.txtImpresora.Location = new System.Drawing.Point(104, 176);
			this.txtImpresora.Name = "txtImpresora";
			this.txtImpresora.Size = new System.Drawing.Size(144, 21);
			this.txtImpresora.TabIndex = 12;
			// 
			// ubBuscarPathDestino
			// 
			this.ubBuscarPathDestino.Location = new System.Drawing.Point(264, 144);
			this.ubBuscarPathDestino.Name = "ubBuscarPathDestino";
			this.ubBuscarPathDestino.Size = new System.Drawing.Size(48, 24);
			this.ubBuscarPathDestino.TabIndex = 13;
			this.ubBuscarPathDestino.Text = "...";
			this.ubBuscarPathDestino.Click += new System.EventHandler(this.ubBuscarPathDestino_Click);
			// 
			// ubImpresora
			// 
			this.ubImpresora.Location = new System.Drawing.Point(264, 176);
			this.ubImpresora.Name = "ubImpresora";
			this.ubImpresora.Size = new System.Drawing.Size(48, 24);
			this.ubImpresora.TabIndex = 14;
			this.ubImpresora.Text = "...";
			this.ubImpresora.Click += new System.EventHandler(this.ubImpresora_Click);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.txtRutaDestino);
			this.ultraGroupBox1.Controls.Add(this.txtImpresora);
			this.ultraGroupBox1.Controls.Add(this.ubBuscarPathDestino);
			this.ultraGroupBox1.Controls.Add(this.ubImpresora);
			this.ultraGroupBox1.Controls.Add(this.cmbTipoImpresion);
			this.ultraGroupBox1.Controls.Add(this.nDPI);
			this.ultraGroupBox1.Controls.Add(this.cmbNivelCompresion);
			this.ultraGroupBox1.Controls.Add(this.txtNombre);
			this.ultraGroupBox1.Controls.Add(this.lblImpresora);
			this.ultraGroupBox1.Controls.Add(this.lblRutaDestino);
			this.ultraGroupBox1.Controls.Add(this.lblTipoImpresion);
			this.ultraGroupBox1.Controls.Add(this.lblDPI);
			this.ultraGroupBox1.Controls.Add(this.lblCompresion);
			this.ultraGroupBox1.Controls.Add(this.lblNombre);
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, -8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(320, 216);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 15;
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ControlProductPDFModel2
			// 
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "ControlProductPDFModel2";
			this.Size = new System.Drawing.Size(320, 208);
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nDPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRutaDestino)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImpresora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region --- Propiedades ---

		/// <summary>
		/// Bloqueo a mano del nombre
		/// </summary>
		public bool BloquearNombre
		{
            set
            {
                // The property is the inverse of the editor's Enabled state, so true locks the
                // name against manual editing.
                txtNombre.Enabled = !value;
            }
            get
            {
                return !txtNombre.Enabled;
            }
		}
		#endregion
	
		#region --- Methods ---

		/// <summary>
		/// Pasa los datos del formulario a la CFG
		/// </summary>
		public void PasarFormularioCFG()
		{
			// Creación del objeto
			if(m_pPDF==null)
				m_pPDF = new PelbeRa.Configuracion.ProductPDF2();
			// Asignación de los datos
			m_pPDF.Nombre = txtNombre.Text;
			// NumericUpDown holds a decimal; the designer limits it to 100 to 500 in steps of 25,
			// so the cast to int keeps the value whole.
			m_pPDF.DPI =(int)nDPI.Value;
			m_pPDF.RutaDestino = txtRutaDestino.Text;
			m_pPDF.NombreImpresora = txtImpresora.Text;
			// Combo index maps to a quality number: Bajo gives 95, Medio 90 and Alto 85. With no
			// selection (-1) no case matches and LevelCompresion keeps its previous value.
			switch(cmbNivelCompresion.SelectedIndex)
			{
				case 0:
					m_pPDF.LevelCompresion = 95;
					break;
				case 1:
					m_pPDF.LevelCompresion =  90;
					break;
				case 2:
					m_pPDF.LevelCompresion = 85;
					break;
			}
            // The combo index is cast straight to TipoTrabajo, so the order of the items added in
            // RellenarTipoImpresion must match the enum's numeric values.
            m_pPDF.TipoMetodo = (TipoTrabajo)cmbTipoImpresion.SelectedIndex;
		}

		/// <summary>
		/// Pasa los datos de la CFG al formulario
		/// </summary>
		public void PasaCFGFormulario()
		{	        
			// Asignación de los datos
            if(m_pPDF==null)
                m_pPDF = new PelbeRa.Configuracion.ProductPDF2();

			txtNombre.Text = m_pPDF.Nombre;
			// NumericUpDown throws ArgumentOutOfRangeException if the stored DPI is outside 100 to
			// 500.
			nDPI.Value = (decimal)m_pPDF.DPI;
			txtRutaDestino.Text = m_pPDF.RutaDestino;
			txtImpresora.Text = m_pPDF.NombreImpresora;
			// Both 85 and 80 select Alto, so a stored 80 comes back as 85 after a GetConfig round
			// trip. Any other value leaves the previous selection in place.
			switch(m_pPDF.LevelCompresion)
			{
				case 95:
					this.cmbNivelCompresion.SelectedIndex = 0;
					break;
				case 90:
					this.cmbNivelCompresion.SelectedIndex = 1;
					break;
				case 85:
				case 80:
					this.cmbNivelCompresion.SelectedIndex = 2;
					break;
			}
            // If this changes the index, the SelectedIndexChanged handler runs and updates which
            // fields are visible. A value outside 0 to 2 makes the combo throw.
            this.cmbTipoImpresion.SelectedIndex = (int)m_pPDF.TipoMetodo;
		}
		/// <summary>
		/// SetCFG
		/// </summary>
        public void SetConfig(PelbeRa.Configuracion.ProductPDF2 pPDF)
		{
			// Construcción
			m_pPDF = pPDF;
			// Poner en formulario
			this.PasaCFGFormulario();

		}
		/// <summary>
		/// GetCFG
		/// </summary>
        public PelbeRa.Configuracion.ProductPDF2 GetConfig()
		{
            // The value returned is m_pPDF itself, refreshed from the form. After SetConfig(x),
            // GetConfig() writes the form data into x and returns that same instance.
            PelbeRa.Configuracion.ProductPDF2 config = new PelbeRa.Configuracion.ProductPDF2();
			// Leer datos del formulario
			this.PasarFormularioCFG();
			// Config
			config = m_pPDF;
			// Retorno
			return config;
		}

		/// <summary>
		/// Rellenar Compresiones
		/// </summary>
		public void RellenarCompresiones()
		{
			// Limpiar antes el combo
			cmbNivelCompresion.Items.Clear();
			// Rellenar el combo
			cmbNivelCompresion.Items.Add("Bajo");
			cmbNivelCompresion.Items.Add("Medio");
			cmbNivelCompresion.Items.Add("Alto");
			// Seleccionar la primera por defecto
			cmbNivelCompresion.SelectedIndex = 0;
		}

		/// <summary>
		/// Obtener las impresoras del sistema y mostrar panel de selección
		/// </summary>
		public void BuscarImpresora()
		{
            PrintDialog oPrintDialog = new PrintDialog();
            PrintDocument oPrintDocument = new PrintDocument();

            oPrintDialog.Document = oPrintDocument;

            // Muestra el cuadro de selección de la impresora
            if (DialogResult.OK == oPrintDialog.ShowDialog())
            {
                // The printer name is copied only when the dialog is accepted; cancelling keeps
                // the current text.
                txtImpresora.Text = oPrintDialog.PrinterSettings.PrinterName;
            }		
		
		}
		
		/// <summary>
		/// Buscar Path Destino
		/// </summary>
		public void BuscarCarpetaDestino()
		{
			// Si ya tiene un path
			if(this.txtRutaDestino.Text!="" && System.IO.Directory.Exists(this.txtRutaDestino.Text))
				this.Carpeta.SelectedPath = this.txtRutaDestino.Text ;
			// Abrir el cuadro de dialogo
			if(this.Carpeta.ShowDialog()==DialogResult.OK)
			{
				// Tomar el path y mostrarlo
				txtRutaDestino.Text = this.Carpeta.SelectedPath;
			}
		}

		/// <summary>
		/// Rellenar Tipo Impresión
		/// </summary>
		private void RellenarTipoImpresion()
		{
			// Limpiar antes
			this.cmbTipoImpresion.Items.Clear();
			// Rellenar
			this.cmbTipoImpresion.Items.Add("Imprimir");
			// Item positions 0, 1 and 2 are also the case values in ModificarVistas and the
			// TipoTrabajo cast in PasarFormularioCFG.
			this.cmbTipoImpresion.Items.Add("Guardar y Imprimir");
			this.cmbTipoImpresion.Items.Add("Guardar");
			// Seleccionar la primera
			this.cmbTipoImpresion.SelectedIndex = 0;
		}

		/// <summary>
		/// Modificar Vistas
		/// </summary>
		private void ModificarVistas(int selec)
		{
			// Local
			bool bImpre = false;
			// Both groups start hidden, and each case turns on only the groups it needs.
			bool bCarpe = false;
			// Control de errores
			if(selec<-1) return;
			// Vistas
			switch(selec)
			{
				// Index -1 (no selection) passes the guard, but no case matches, so both groups
				// end up hidden. Any value below -1 returns and leaves visibility unchanged.
				case 0:
					// Imprimir
					bImpre=true;
					break;
				// Example: index 1 sets both flags, so the folder and printer rows are both shown.
				case 1:
					// Imprimir y guardar
					bImpre=true;
					bCarpe=true;
					break;
				case 2:
					// Guardar
					bCarpe=true;
					break;
			}
			// Propiedades
			this.txtRutaDestino.Visible = bCarpe;
			this.lblRutaDestino.Visible = bCarpe;
			this.ubBuscarPathDestino.Visible = bCarpe;
			this.txtImpresora.Visible = bImpre;
			this.lblImpresora.Visible = bImpre;
			this.ubImpresora.Visible = bImpre;
		}

		/// <summary>
		/// Buscar Path Destino
		/// </summary>
		private void ubBuscarPathDestino_Click(object sender, System.EventArgs e)
		{
			BuscarCarpetaDestino();
		}

		/// <summary>
		/// Buscar impresora
		/// </summary>
		private void ubImpresora_Click(object sender, System.EventArgs e)
		{
			BuscarImpresora();
		}

		/// <summary>
		/// Cambia el tipo de impresión
		/// </summary>
		private void cmbTipoImpresion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs on every selection change, including the ones made in code by the constructor
			// and PasaCFGFormulario.
			ModificarVistas(cmbTipoImpresion.SelectedIndex);
		}
		#endregion

		#endregion

	}
}
