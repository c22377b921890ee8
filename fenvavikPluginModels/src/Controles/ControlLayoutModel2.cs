/*
 * Edits a print layout through a form of labels, combo boxes, check boxes and numeric boxes
 * covering name, type, page size, orientation, background color, centering, indent, image spacing
 * and cut lines. SetConfig stores the given layout in m_lay and PasarCFGFormulario pushes its
 * first page and first line into the controls. GetConfig runs PasarFormularioCFG, which builds a
 * new Layout from the controls into m_lay, and returns a clone of it. Both directions map combo
 * boxes by index, so the item order set by the Rellenar methods must match the switch statements
 * and index checks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PelbeRa;
using fenvavik.PrintLayouts;
namespace fenvavik.PluginModels.Controles
{
	/// <summary>
	/// Control Layout para diseño de Layout personalizado.
	/// </summary>
	public class ControlLayoutModel2 : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel lblNombre;
		private Infragistics.Win.Misc.UltraLabel lblTamaño;
		private Infragistics.Win.Misc.UltraLabel lblTipoDiseño;
		private Infragistics.Win.Misc.UltraLabel lblColordefondo;
		private Infragistics.Win.Misc.UltraLabel lblCentrar;
		private Infragistics.Win.Misc.UltraLabel lblSeparacion;
		private Infragistics.Win.Misc.UltraLabel lblSangria;
		private Infragistics.Win.Misc.UltraLabel lblLinasdecorte;
		private Infragistics.Win.Misc.UltraLabel lblTamañoLinasdecorte;
		private Infragistics.Win.Misc.UltraLabel lblColorLineasdeCorte;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombre;
		private System.Windows.Forms.ComboBox cmbTamaño;
		private System.Windows.Forms.ComboBox cmbTipoDiseño;
		private System.Windows.Forms.ComboBox cmbColorFondo;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCentrar;
		private Infragistics.Win.Misc.UltraLabel lblAnchoSeparacion;
		private System.Windows.Forms.ComboBox cmbColorLineasCorte;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLineasCorte;
		private System.Windows.Forms.NumericUpDown nAnchoSeparion;
		private System.Windows.Forms.NumericUpDown nAltoSeparacion;
		private System.Windows.Forms.NumericUpDown nTamañoLineasCorte;
		private Infragistics.Win.Misc.UltraLabel lblAltoSeparacion;
		private Infragistics.Win.Misc.UltraLabel lblAltoSangria;
		private Infragistics.Win.Misc.UltraLabel lblAnchoSangria;
		private System.Windows.Forms.NumericUpDown nAltoSangria;
		private System.Windows.Forms.NumericUpDown nAnchoSangria;
		private System.Windows.Forms.NumericUpDown nGrosorLineasdecortre;
		private Infragistics.Win.Misc.UltraLabel lblGrosorLineasdeCorte;
		private Infragistics.Win.Misc.UltraLabel lblOrientacion;
		private System.Windows.Forms.ComboBox cmbOrientación;
		private Infragistics.Win.Misc.UltraLabel lblAltoPapel;
		private Infragistics.Win.Misc.UltraLabel lblAnchoPapel;
		private System.Windows.Forms.NumericUpDown nAltoPapel;
		private System.Windows.Forms.NumericUpDown nAnchoPapel;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Layout last loaded by SetConfig or built by PasarFormularioCFG; it stays null until one
		/// of them runs, so PasarCFGFormulario must not be called before that.
		/// </summary>
		private Layout m_lay;

		/// <summary>
		/// Constructor del control.
		/// </summary>
		public ControlLayoutModel2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These run after InitializeComponent, so the event handlers are already wired:
			// selecting Letter (index 3) in RellenarTamaños raises SelectedIndexChanged, which
			// hides the custom width and height boxes because 3 is not the last index.
			RellenarColoresFondo();
			RellenarColorLineaCorte();
			RellenarTamaños();
			RellenarTiposLayout();
			RellenarOrientacionesPapel();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblNombre = new Infragistics.Win.Misc.UltraLabel();
			this.lblTamaño = new Infragistics.Win.Misc.UltraLabel();
			this.lblTipoDiseño = new Infragistics.Win.Misc.UltraLabel();
			this.lblColordefondo = new Infragistics.Win.Misc.UltraLabel();
			this.lblCentrar = new Infragistics.Win.Misc.UltraLabel();
			this.lblSeparacion = new Infragistics.Win.Misc.UltraLabel();
			this.lblSangria = new Infragistics.Win.Misc.UltraLabel();
			this.lblLinasdecorte = new Infragistics.Win.Misc.UltraLabel();
			this.lblTamañoLinasdecorte = new Infragistics.Win.Misc.UltraLabel();
			this.lblColorLineasdeCorte = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmbTamaño = new System.Windows.Forms.ComboBox();
			this.cmbTipoDiseño = new System.Windows.Forms.ComboBox();
			this.cmbColorFondo = new System.Windows.Forms.ComboBox();
			this.cmbColorLineasCorte = new System.Windows.Forms.ComboBox();
			this.chkCentrar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkLineasCorte = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.nAnchoSeparion = new System.Windows.Forms.NumericUpDown();
			this.nAltoSeparacion = new System.Windows.Forms.NumericUpDown();
			this.nTamañoLineasCorte = new System.Windows.Forms.NumericUpDown();
			this.lblAnchoSeparacion = new Infragistics.Win.Misc.UltraLabel();
			this.lblAltoSeparacion = new Infragistics.Win.Misc.UltraLabel();
			this.lblAltoSangria = new Infragistics.Win.Misc.UltraLabel();
			this.lblAnchoSangria = new Infragistics.Win.Misc.UltraLabel();
			this.nAltoSangria = new System.Windows.Forms.NumericUpDown();
			this.nAnchoSangria = new System.Windows.Forms.NumericUpDown();
			this.nGrosorLineasdecortre = new System.Windows.Forms.NumericUpDown();
			this.lblGrosorLineasdeCorte = new Infragistics.Win.Misc.UltraLabel();
			this.lblOrientacion = new Infragistics.Win.Misc.UltraLabel();
			this.cmbOrientación = new System.Windows.Forms.ComboBox();
			this.lblAltoPapel = new Infragistics.Win.Misc.UltraLabel();
			this.lblAnchoPapel = new Infragistics.Win.Misc.UltraLabel();
			this.nAltoPapel = new System.Windows.Forms.NumericUpDown();
			this.nAnchoPapel = new System.Windows.Forms.NumericUpDown();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSeparion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSeparacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nTamañoLineasCorte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSangria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSangria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nGrosorLineasdecortre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoPapel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoPapel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNombre
			// 
			this.lblNombre.BackColor = System.Drawing.Color.Transparent;
			this.lblNombre.Location = new System.Drawing.Point(8, 16);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(104, 24);
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre";
			// 
			// lblTamaño
			// 
			this.lblTamaño.BackColor = System.Drawing.Color.Transparent;
			this.lblTamaño.Location = new System.Drawing.Point(8, 80);
			this.lblTamaño.Name = "lblTamaño";
			this.lblTamaño.Size = new System.Drawing.Size(104, 24);
			this.lblTamaño.TabIndex = 1;
			this.lblTamaño.Text = "Tamaño";
			// 
			// lblTipoDiseño
			// 
			this.lblTipoDiseño.BackColor = System.Drawing.Color.Transparent;
			this.lblTipoDiseño.Location = new System.Drawing.Point(8, 144);
			this.lblTipoDiseño.Name = "lblTipoDiseño";
			this.lblTipoDiseño.Size = new System.Drawing.Size(104, 24);
			this.lblTipoDiseño.TabIndex = 2;
			this.lblTipoDiseño.Text = "Tipo Diseño";
			// 
			// lblColordefondo
			// 
			this.lblColordefondo.BackColor = System.Drawing.Color.Transparent;
			this.lblColordefondo.Location = new System.Drawing.Point(8, 176);
			this.lblColordefondo.Name = "lblColordefondo";
			this.lblColordefondo.Size = new System.Drawing.Size(104, 24);
			this.lblColordefondo.TabIndex = 3;
			this.lblColordefondo.Text = "Color de fondo";
			// 
			// lblCentrar
			// 
			this.lblCentrar.BackColor = System.Drawing.Color.Transparent;
			this.lblCentrar.Location = new System.Drawing.Point(8, 208);
			this.lblCentrar.Name = "lblCentrar";
			this.lblCentrar.Size = new System.Drawing.Size(104, 24);
			this.lblCentrar.TabIndex = 4;
			this.lblCentrar.Text = "Centrar";
			// 
			// lblSeparacion
			// 
			this.lblSeparacion.BackColor = System.Drawing.Color.Transparent;
			this.lblSeparacion.Location = new System.Drawing.Point(8, 232);
			this.lblSeparacion.Name = "lblSeparacion";
			this.lblSeparacion.Size = new System.Drawing.Size(152, 24);
			this.lblSeparacion.TabIndex = 5;
			this.lblSeparacion.Text = "Separacion entre imágenes";
			// 
			// lblSangria
			// 
			this.lblSangria.BackColor = System.Drawing.Color.Transparent;
			this.lblSangria.Location = new System.Drawing.Point(8, 272);
			this.lblSangria.Name = "lblSangria";
			this.lblSangria.Size = new System.Drawing.Size(104, 24);
			this.lblSangria.TabIndex = 6;
			this.lblSangria.Text = "Sangria";
			// 
			// lblLinasdecorte
			// 
			this.lblLinasdecorte.BackColor = System.Drawing.Color.Transparent;
			this.lblLinasdecorte.Location = new System.Drawing.Point(8, 304);
			this.lblLinasdecorte.Name = "lblLinasdecorte";
			this.lblLinasdecorte.Size = new System.Drawing.Size(104, 24);
			this.lblLinasdecorte.TabIndex = 7;
			this.lblLinasdecorte.Text = "Lineas de corte";
			// 
			// lblTamañoLinasdecorte
			// 
			this.lblTamañoLinasdecorte.BackColor = System.Drawing.Color.Transparent;
			this.lblTamañoLinasdecorte.Location = new System.Drawing.Point(8, 336);
			this.lblTamañoLinasdecorte.Name = "lblTamañoLinasdecorte";
			this.lblTamañoLinasdecorte.Size = new System.Drawing.Size(136, 24);
			this.lblTamañoLinasdecorte.TabIndex = 8;
			this.lblTamañoLinasdecorte.Text = "Tamaño lineas de corte";
			// 
			// lblColorLineasdeCorte
			// 
			this.lblColorLineasdeCorte.BackColor = System.Drawing.Color.Transparent;
			this.lblColorLineasdeCorte.Location = new System.Drawing.Point(8, 368);
			this.lblColorLineasdeCorte.Name = "lblColorLineasdeCorte";
			this.lblColorLineasdeCorte.Size = new System.Drawing.Size(136, 24);
			this.lblColorLineasdeCorte.TabIndex = 9;
			this.lblColorLineasdeCorte.Text = "Color lineas de corte";
			// 
			// txtNombre
			// 
			this.txtNombre.Location = new System.Drawing.Point(176, 16);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(224, 21);
			this.txtNombre.TabIndex = 10;
			// 
			// cmbTamaño
			// 
			this.cmbTamaño.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTamaño.Location = new System.Drawing.Point(176, 80);
			this.cmbTamaño.Name = "cmbTamaño";
			this.cmbTamaño.Size = new System.Drawing.Size(224, 21);
			this.cmbTamaño.TabIndex = 11;
			this.cmbTamaño.SelectedIndexChanged += new System.EventHandler(this.cmbTamaño_SelectedIndexChanged);
			// 
			// cmbTipoDiseño
			// 
			this.cmbTipoDiseño.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTipoDiseño.Location = new System.Drawing.Point(176, 144);
			this.cmbTipoDiseño.Name = "cmbTipoDiseño";
			this.cmbTipoDiseño.Size = new System.Drawing.Size(224, 21);
			this.cmbTipoDiseño.TabIndex = 12;
			// 
			// cmbColorFondo
			// 
			this.cmbColorFondo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbColorFondo.Location = new System.Drawing.Point(176, 176);
			this.cmbColorFondo.Name = "cmbColorFondo";
			this.cmbColorFondo.Size = new System.Drawing.Size(224, 21);
			this.cmbColorFondo.TabIndex = 13;
			// 
			// cmbColorLineasCorte
			// 
			this.cmbColorLineasCorte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbColorLineasCorte.Location = new System.Drawing.Point(176, 368);
			this.cmbColorLineasCorte.Name = "cmbColorLineasCorte";
			this.cmbColorLineasCorte.Size = new System.Drawing.Size(224, 21);
			this.cmbColorLineasCorte.TabIndex = 14;
			// 
			// chkCentrar
			// 
			this.chkCentrar.BackColor = System.Drawing.Color.Transparent;
			this.chkCentrar.Checked = true;
			this.chkCentrar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCentrar.Location = new System.Drawing.Point(176, 208);
			this.chkCentrar.Name = "chkCentrar";
			this.chkCentrar.Size = new System.Drawing.Size(16, 16);
			this.chkCentrar.TabIndex = 15;
			// 
			// chkLineasCorte
			// 
			this.chkLineasCorte.Checked = true;
			this.chkLineasCorte.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLineasCorte.Location = new System.Drawing.Point(176, 304);
			this.chkLineasCorte.Name = "chkLineasCorte";
			this.chkLineasCorte.Size = new System.Drawing.Size(16, 16);
			this.chkLineasCorte.TabIndex = 16;
			this.chkLineasCorte.CheckedValueChanged += new System.EventHandler(this.chkLineasCorte_CheckedValueChanged);
			// 
			// nAnchoSeparion
			// 
			this.nAnchoSeparion.Location = new System.Drawing.Point(240, 240);
			this.nAnchoSeparion.Maximum = new System.Decimal(new int[] {
																		   500,
																		   0,
																		   0,
																		   0});
			this.nAnchoSeparion.Name = "nAnchoSeparion";
			this.nAnchoSeparion.Size = new System.Drawing.Size(48, 20);
			this.nAnchoSeparion.TabIndex = 17;
			this.nAnchoSeparion.ValueChanged += new System.EventHandler(this.nAnchoSeparion_ValueChanged);
			// 
			// nAltoSeparacion
			// 
			this.nAltoSeparacion.Location = new System.Drawing.Point(352, 240);
			this.nAltoSeparacion.Maximum = new System.Decimal(new int[] {
																			500,
																			0,
																			0,
																			0});
			this.nAltoSeparacion.Name = "nAltoSeparacion";
			this.nAltoSeparacion.Size = new System.Drawing.Size(48, 20);
			this.nAltoSeparacion.TabIndex = 18;
			// 
			// nTamañoLineasCorte
			// 
			this.nTamañoLineasCorte.Location = new System.Drawing.Point(176, 344);
			this.nTamañoLineasCorte.Minimum = new System.Decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.nTamañoLineasCorte.Name = "nTamañoLineasCorte";
			this.nTamañoLineasCorte.Size = new System.Drawing.Size(48, 20);
			this.nTamañoLineasCorte.TabIndex = 19;
			this.nTamañoLineasCorte.Value = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			// 
			// lblAnchoSeparacion
			// 
			this.lblAnchoSeparacion.BackColor = System.Drawing.Color.Transparent;
			this.lblAnchoSeparacion.Location = new System.Drawing.Point(176, 240);
			this.lblAnchoSeparacion.Name = "lblAnchoSeparacion";
			this.lblAnchoSeparacion.Size = new System.Drawing.Size(56, 24);
			this.lblAnchoSeparacion.TabIndex = 20;
			this.lblAnchoSeparacion.Text = "Ancho";
			// 
			// lblAltoSeparacion
			// 
			this.lblAltoSeparacion.BackColor = System.Drawing.Color.Transparent;
			this.lblAltoSeparacion.Location = new System.Drawing.Point(288, 240);
			this.lblAltoSeparacion.Name = "lblAltoSeparacion";
			this.lblAltoSeparacion.Size = new System.Drawing.Size(56, 24);
			this.lblAltoSeparacion.TabIndex = 21;
			this.lblAltoSeparacion.Text = "Alto";
			// 
			// lblAltoSangria
			// 
			this.lblAltoSangria.BackColor = System.Drawing.Color.Transparent;
			this.lblAltoSangria.Location = new System.Drawing.Point(288, 280);
			this.lblAltoSangria.Name = "lblAltoSangria";
			this.lblAltoSangria.Size = new System.Drawing.Size(56, 24);
			this.lblAltoSangria.TabIndex = 25;
			this.lblAltoSangria.Text = "Alto";
			// 
			// lblAnchoSangria
			// 
			this.lblAnchoSangria.BackColor = System.Drawing.Color.Transparent;
			this.lblAnchoSangria.Location = new System.Drawing.Point(176, 280);
			this.lblAnchoSangria.Name = "lblAnchoSangria";
			this.lblAnchoSangria.Size = new System.Drawing.Size(56, 24);
			this.lblAnchoSangria.TabIndex = 24;
			this.lblAnchoSangria.Text = "Ancho";
			// 
			// nAltoSangria
			// 
			this.nAltoSangria.Location = new System.Drawing.Point(352, 280);
			this.nAltoSangria.Maximum = new System.Decimal(new int[] {
																		 500,
																		 0,
																		 0,
																		 0});
			this.nAltoSangria.Name = "nAltoSangria";
			this.nAltoSangria.Size = new System.Drawing.Size(48, 20);
			this.nAltoSangria.TabIndex = 23;
			// 
			// nAnchoSangria
			// 
			this.nAnchoSangria.Location = new System.Drawing.Point(240, 280);
			this.nAnchoSangria.Maximum = new System.Decimal(new int[] {
																		  500,
																		  0,
																		  0,
																		  0});
			this.nAnchoSangria.Name = "nAnchoSangria";
			this.nAnchoSangria.Size = new System.Drawing.Size(48, 20);
			this.nAnchoSangria.TabIndex = 22;
			this.nAnchoSangria.ValueChanged += new System.EventHandler(this.nAnchoSangria_ValueChanged);
			// 
			// nGrosorLineasdecortre
			// 
			this.nGrosorLineasdecortre.Location = new System.Drawing.Point(176, 408);
			this.nGrosorLineasdecortre.Minimum = new System.Decimal(new int[] {
																				  1,
																				  0,
																				  0,
																				  0});
			this.nGrosorLineasdecortre.Name = "nGrosorLineasdecortre";
			this.nGrosorLineasdecortre.Size = new System.Drawing.Size(48, 20);
			this.nGrosorLineasdecortre.TabIndex = 27;
			this.nGrosorLineasdecortre.Value = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			// 
			// lblGrosorLineasdeCorte
			// 
			this.lblGrosorLineasdeCorte.BackColor = System.Drawing.Color.Transparent;
			this.lblGrosorLineasdeCorte.Location = new System.Drawing.Point(8, 400);
			this.lblGrosorLineasdeCorte.Name = "lblGrosorLineasdeCorte";
			this.lblGrosorLineasdeCorte.Size = new System.Drawing.Size(136, 24);
			this.lblGrosorLineasdeCorte.TabIndex = 26;
			this.lblGrosorLineasdeCorte.Text = "Grosor lineas de corte";
			// 
			// lblOrientacion
			// 
			this.lblOrientacion.BackColor = System.Drawing.Color.Transparent;
			this.lblOrientacion.Location = new System.Drawing.Point(8, 48);
			this.lblOrientacion.Name = "lblOrientacion";
			this.lblOrientacion.Size = new System.Drawing.Size(112, 24);
			this.lblOrientacion.TabIndex = 28;
			this.lblOrientacion.Text = "Orientación del papel";
			// 
			// cmbOrientación
			// 
			this.cmbOrientación.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOrientación.Location = new System.Drawing.Point(176, 48);
			this.cmbOrientación.Name = "cmbOrientación";
			this.cmbOrientación.Size = new System.Drawing.Size(224, 21);
			this.cmbOrientación.TabIndex = 29;
			// 
			// lblAltoPapel
			// 
			this.lblAltoPapel.BackColor = System.Drawing.Color.Transparent;
			this.lblAltoPapel.Location = new System.Drawing.Point(288, 120);
			this.lblAltoPapel.Name = "lblAltoPapel";
			this.lblAltoPapel.Size = new System.Drawing.Size(56, 24);
			this.lblAltoPapel.TabIndex = 33;
			this.lblAltoPapel.Text = "Alto";
			// 
			// lblAnchoPapel
			// 
			this.lblAnchoPapel.BackColor = System.Drawing.Color.Transparent;
			this.lblAnchoPapel.Location = new System.Drawing.Point(176, 120);
			this.lblAnchoPapel.Name = "lblAnchoPapel";
			this.lblAnchoPapel.Size = new System.Drawing.Size(56, 24);
			this.lblAnchoPapel.TabIndex = 32;
			this.lblAnchoPapel.Text = "Ancho";
			// 
			// nAltoPapel
			// 
			this.nAltoPapel.Location = new System.Drawing.Point(352, 120);
			this.nAltoPapel.Maximum = new System.Decimal(new int[] {
																	   2000,
																	   0,
																	   0,
																	   0});
			this.nAltoPapel.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.nAltoPapel.Name = "nAltoPapel";
			this.nAltoPapel.Size = new System.Drawing.Size(48, 20);
			this.nAltoPapel.TabIndex = 31;
			this.nAltoPapel.Value = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			// 
			// nAnchoPapel
			// 
			this.nAnchoPapel.Location = new System.Drawing.Point(240, 120);
			this.nAnchoPapel.Maximum = new System.Decimal(new int[] {
																		2000,
																		0,
																		0,
																		0});
			this.nAnchoPapel.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.nAnchoPapel.Name = "nAnchoPapel";
			this.nAnchoPapel.Size = new System.Drawing.Size(48, 20);
			this.nAnchoPapel.TabIndex = 30;
			this.nAnchoPapel.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.nAnchoPapel);
			this.ultraGroupBox1.Controls.Add(this.nAltoPapel);
			this.ultraGroupBox1.Controls.Add(this.lblAnchoPapel);
			this.ultraGroupBox1.Controls.Add(this.lblAltoPapel);
			this.ultraGroupBox1.Controls.Add(this.cmbOrientación);
			this.ultraGroupBox1.Controls.Add(this.lblOrientacion);
			this.ultraGroupBox1.Controls.Add(this.lblGrosorLineasdeCorte);
			this.ultraGroupBox1.Controls.Add(this.nGrosorLineasdecortre);
			this.ultraGroupBox1.Controls.Add(this.nAnchoSangria);
			this.ultraGroupBox1.Controls.Add(this.nAltoSangria);
			this.ultraGroupBox1.Controls.Add(this.lblAnchoSangria);
			this.ultraGroupBox1.Controls.Add(this.lblAltoSangria);
			this.ultraGroupBox1.Controls.Add(this.lblAltoSeparacion);
			this.ultraGroupBox1.Controls.Add(this.lblAnchoSeparacion);
			this.ultraGroupBox1.Controls.Add(this.nTamañoLineasCorte);
			this.ultraGroupBox1.Controls.Add(this.nAltoSeparacion);
			this.ultraGroupBox1.Controls.Add(this.nAnchoSeparion);
			this.ultraGroupBox1.Controls.Add(this.chkLineasCorte);
			this.ultraGroupBox1.Controls.Add(this.chkCentrar);
			this.ultraGroupBox1.Controls.Add(this.cmbColorLineasCorte);
			this.ultraGroupBox1.Controls.Add(this.cmbColorFondo);
			this.ultraGroupBox1.Controls.Add(this.cmbTipoDiseño);
			this.ultraGroupBox1.Controls.Add(this.cmbTamaño);
			this.ultraGroupBox1.Controls.Add(this.txtNombre);
			this.ultraGroupBox1.Controls.Add(this.lblColorLineasdeCorte);
			this.ultraGroupBox1.Controls.Add(this.lblTamañoLinasdecorte);
			this.ultraGroupBox1.Controls.Add(this.lblLinasdecorte);
			this.ultraGroupBox1.Controls.Add(this.lblSangria);
			this.ultraGroupBox1.Controls.Add(this.lblSeparacion);
			this.ultraGroupBox1.Controls.Add(this.lblCentrar);
			this.ultraGroupBox1.Controls.Add(this.lblColordefondo);
			this.ultraGroupBox1.Controls.Add(this.lblTipoDiseño);
			this.ultraGroupBox1.Controls.Add(this.lblTamaño);
			this.ultraGroupBox1.Controls.Add(this.lblNombre);
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, -8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(424, 464);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 34;
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ControlLayoutModel2
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "ControlLayoutModel2";
			this.Size = new System.Drawing.Size(424, 456);
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSeparion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSeparacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nTamañoLineasCorte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoSangria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoSangria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nGrosorLineasdecortre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAltoPapel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnchoPapel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Propiedades
		/// <summary>
		/// True disables the name editor. The getter reports the inverse of Enabled, so a disabled
		/// parent also makes it read true.
		/// </summary>
		public bool BloquearNombre
		{
			get {return !txtNombre.Enabled;}
			set {txtNombre.Enabled = !value;}
		}
		#endregion

		#region Métodos
		/// <summary>
		/// Builds a fresh Layout holding one page and one line from the current control values,
		/// then stores the Clone result in m_lay. cmbTipoDiseño must have a selection, since an
		/// index of -1 would fail when read from Items.
		/// </summary>
		public void PasarFormularioCFG()
		{
			fenvavik.PrintLayouts.LayoutPage ppage = new LayoutPage();
			fenvavik.PrintLayouts.Layout playout = new Layout();
			fenvavik.PrintLayouts.LayoutControler playoutC = new LayoutControler();
			fenvavik.PrintLayouts.LayoutLine pLine = new LayoutLine();
			int año =0;

			// Orientation index 0 (Vertical) gives a vertical page; any other index, including -1,
			// gives horizontal.
			playout.LayoutName = txtNombre.Text;		
			//Tipo Layout
			playout.TipoLayOut = (TypeLayout)cmbTipoDiseño.Items[cmbTipoDiseño.SelectedIndex];

			//Medida del papel.
			if (cmbTamaño.SelectedIndex < cmbTamaño.Items.Count-1)
				ppage.LayoutSize = playoutC.SizeLayout((LayoutSize)cmbTamaño.Items[cmbTamaño.SelectedIndex]);
			else
			{
				// Only the last size item (Custom, index 5 of 6) reaches here; any lower index
				// converts the named LayoutSize through SizeLayout instead.
				ppage.LayoutPageWidth = (float)nAnchoPapel.Value;
				ppage.LayoutPageHeight =  (float)nAltoPapel.Value;
			}

			//Centrado
			ppage.LayoutCenter = chkCentrar.Checked;
			
			//Orientación del papel.
			if (cmbOrientación.SelectedIndex == 0)
				ppage.LayoutPageVerticalOrintacion = true;
			else
				ppage.LayoutPageVerticalOrintacion = false;
		
			//Color Layout
			if (cmbColorFondo.SelectedIndex > -1)
				ppage.LayoutColor = (string)cmbColorFondo.Items[cmbColorFondo.SelectedIndex];

			//Chequear linea de corte.
			ppage.LayoutPrintLineCut = chkLineasCorte.Checked;

			//Sangria
			ppage.LayoutPageSangriaWidth = (float)nAnchoSangria.Value;
			// The height usually equals the width, because nAnchoSangria_ValueChanged copies each
			// width change into the height box.
			ppage.LayoutPageSangriaHeight = (float)nAltoSangria.Value;

			//Separación entre las imágenes.
			ppage.LayoutSeparationWidth = (float)nAnchoSeparion.Value;
			// Same mirroring as the indent: nAnchoSeparion_ValueChanged copies the width into the
			// height.
			ppage.LayoutSeparationHeight = (float)nAltoSeparacion.Value;
			
			//Grosor Linea de corte
			pLine.LayoutLineGrosor = (int)nGrosorLineasdecortre.Value;
			
			//Color de la linea 
			if (cmbColorLineasCorte.SelectedIndex > -1)
				pLine.LayoutLineColor = (string)cmbColorLineasCorte.Items[cmbColorLineasCorte.SelectedIndex];


			// The cut-line size is encoded as coordinates: for año = 3 this gives X = 3, Y = -3,
			// X2 = 6, Y2 = 6. PasarCFGFormulario reads the size back from X alone.
			año = (int)nTamañoLineasCorte.Value;
			if(año >0)
			{
				pLine.LayoutLineCoordinateX = año;
				pLine.LayoutLineCoordinateY = año * -1;
				pLine.LayoutLineCoordinateX2 = año * 2;
				pLine.LayoutLineCoordinateY2 = año * 2;
			}
			
			

			//Linea de corte
			ppage.AddLayoutLine(pLine);
			//Pagina del Layout
			playout.AddLayoutPage(ppage);

			//Export a Layout
			m_lay = playoutC.Clone(playout);
		}

		/// <summary>
		/// Reads the first page and first line of m_lay, so the layout must hold at least one of
		/// each. Every value written to a numeric box must fall within that box's Minimum and
		/// Maximum, or setting Value throws.
		/// </summary>
		public void PasarCFGFormulario()
		{
			fenvavik.PrintLayouts.LayoutPage ppage = new LayoutPage();
			fenvavik.PrintLayouts.LayoutControler playout = new LayoutControler();
			fenvavik.PrintLayouts.LayoutLine pLine = new LayoutLine();
			
			ppage = (LayoutPage)m_lay.LayoutPages[0];
			pLine = (LayoutLine)ppage.LayoutLines[0];

			int i =0;
			int año = 0;
			txtNombre.Text = m_lay.LayoutName;
			// Indexes follow the order in RellenarTiposLayout; any other type leaves the current
			// selection unchanged.
			switch(m_lay.TipoLayOut)
			{
				case TypeLayout.Laboratorio:
					cmbTipoDiseño.SelectedIndex = 0;
					break;
				case TypeLayout.Completo:
					cmbTipoDiseño.SelectedIndex = 1;
					break;
				case TypeLayout.Firma:
					cmbTipoDiseño.SelectedIndex = 2;
					break;
			}

			// Indexes follow the order in RellenarTamaños. Custom is the last item, so selecting
			// it makes the handler show the width and height boxes before they are filled, and
			// those sizes must be between 1 and 2000.
			switch (playout.GetLayoutSize(ppage.LayoutSize))
			{
				case LayoutSize.A4:
					cmbTamaño.SelectedIndex = 0;
					break;
				case LayoutSize.A3:
					cmbTamaño.SelectedIndex = 1;
					break;
				case LayoutSize.Legal:
					cmbTamaño.SelectedIndex = 2;
					break;
				case LayoutSize.Letter:
					cmbTamaño.SelectedIndex = 3;
					break;
				case LayoutSize.SuperA3:
					cmbTamaño.SelectedIndex = 4;
					break;
				case LayoutSize.Custom:
					cmbTamaño.SelectedIndex = 5;
					nAnchoPapel.Value = (decimal)ppage.LayoutSize.Width;
					nAltoPapel.Value = (decimal)ppage.LayoutSize.Height;
					break;
				default:
					break;
			}


			if (ppage.LayoutPageVerticalOrintacion)
				cmbOrientación.SelectedIndex = 0;
			else
				cmbOrientación.SelectedIndex = 1;

			chkCentrar.Checked =ppage.LayoutCenter;

			// Searches for the stored color name by string equality. If nothing matches, the
			// default selected in RellenarColoresFondo stays.
			foreach(string item in cmbColorFondo.Items)
			{
				if (item == ppage.LayoutColor)
				{
					cmbColorFondo.SelectedIndex = i;
					break;
				}
				i++;
			}
			// Resets the counter so the cut-line color search below starts from index 0.
			i=0;
			// Setting Checked raises CheckedValueChanged, which shows or hides the cut-line
			// options to match.
			chkLineasCorte.Checked = ppage.LayoutPrintLineCut;
			
			// The width goes first because its handler overwrites the height; setting the height
			// second keeps the stored height.
			nAnchoSangria.Value = (decimal)ppage.LayoutSangria.Width;
			nAltoSangria.Value = (decimal)ppage.LayoutSangria.Height;

			// Same order as the indent, for the same reason.
			nAnchoSeparion.Value = (decimal)ppage.LayoutSeparation.Width;
			nAltoSeparacion.Value = (decimal)ppage.LayoutSeparation.Height;
			
			// The box has a minimum of 1 and the default maximum of 100, so the stored thickness
			// must lie in that range.
			nGrosorLineasdecortre.Value = (decimal)pLine.LayoutLineGrosor;
			
			foreach(string item in cmbColorLineasCorte.Items)
			{
				if (item == pLine.LayoutLineColor)
				{
					cmbColorLineasCorte.SelectedIndex = i;
					break;
				}
				i++;
			}
			// X holds the size unchanged, as written by PasarFormularioCFG. The box accepts 1 to
			// 100, its default maximum.
			año = (int)pLine.LayoutLineCoordinateX;
			nTamañoLineasCorte.Value = año;
		}
		
		/// <summary>
		/// Pasar una configuración al formulario.
		/// </summary>
		/// <param name="layout">Diseño a cargar en el control.</param>
		public void SetConfig(fenvavik.PrintLayouts.Layout layout)
		{
			// Stores the Clone result rather than the argument, then fills the controls from it.
			fenvavik.PrintLayouts.LayoutControler playout = new LayoutControler();
			m_lay = playout.Clone(layout);
			PasarCFGFormulario();
		}

		/// <summary>
		/// Obtener una configuración del formulario.
		/// </summary>
		/// <returns>Configuración con los cambios necesarios.</returns>
		public fenvavik.PrintLayouts.Layout GetConfig()
		{
			// PasarFormularioCFG replaces m_lay from the controls, and the caller receives the
			// Clone result rather than m_lay itself.
			fenvavik.PrintLayouts.LayoutControler playout = new LayoutControler();
			PasarFormularioCFG();
			fenvavik.PrintLayouts.Layout nlay;
			nlay = playout.Clone(m_lay);
			return nlay;
		}

		/// <summary>
		/// Custom must stay last: PasarFormularioCFG and cmbTamaño_SelectedIndexChanged both treat
		/// the last index as the custom size. Letter (index 3) is the default.
		/// </summary>
		public void RellenarTamaños()
		{
		
			cmbTamaño.Items.Clear();
			cmbTamaño.Items.Add(LayoutSize.A4);
			cmbTamaño.Items.Add(LayoutSize.A3);
			cmbTamaño.Items.Add(LayoutSize.Legal);
			cmbTamaño.Items.Add(LayoutSize.Letter);
			cmbTamaño.Items.Add(LayoutSize.SuperA3);
			cmbTamaño.Items.Add(LayoutSize.Custom);
	
			if (cmbTamaño.Items.Count >0)
				cmbTamaño.SelectedIndex = 3;
		
		}

		/// <summary>
		/// The order must match the switch in PasarCFGFormulario: Laboratorio 0, Completo 1, Firma
		/// 2.
		/// </summary>
		public void RellenarTiposLayout()
		{
			cmbTipoDiseño.Items.Clear();
			cmbTipoDiseño.Items.Add(TypeLayout.Laboratorio);
			cmbTipoDiseño.Items.Add(TypeLayout.Completo);
			cmbTipoDiseño.Items.Add(TypeLayout.Firma);
			if (cmbTipoDiseño.Items.Count >0)
				cmbTipoDiseño.SelectedIndex = 0;
		}

		/// <summary>
		/// Items are color name strings, which PasarFormularioCFG stores directly in the page;
		/// White (index 0) is the default.
		/// </summary>
		public void RellenarColoresFondo()
		{
			cmbColorFondo.Items.Clear();
			cmbColorFondo.Items.Add(Color.White.Name);
			cmbColorFondo.Items.Add(Color.Black.Name);
			cmbColorFondo.Items.Add(Color.Gray.Name);
			cmbColorFondo.Items.Add(Color.Red.Name);
			cmbColorFondo.Items.Add(Color.Green.Name);
			cmbColorFondo.Items.Add(Color.Blue.Name);
			cmbColorFondo.Items.Add(Color.Cyan.Name);
			cmbColorFondo.Items.Add(Color.Magenta.Name);
			if (cmbColorFondo.Items.Count >0)
				cmbColorFondo.SelectedIndex = 0;
		}

		/// <summary>
		/// Same list as the background colors, but Black (index 1) is the default.
		/// </summary>
		public void RellenarColorLineaCorte()
		{
			cmbColorLineasCorte.Items.Clear();
			cmbColorLineasCorte.Items.Add(Color.White.Name);
			cmbColorLineasCorte.Items.Add(Color.Black.Name);
			cmbColorLineasCorte.Items.Add(Color.Gray.Name);
			cmbColorLineasCorte.Items.Add(Color.Red.Name);
			cmbColorLineasCorte.Items.Add(Color.Green.Name);
			cmbColorLineasCorte.Items.Add(Color.Blue.Name);
			cmbColorLineasCorte.Items.Add(Color.Cyan.Name);
			cmbColorLineasCorte.Items.Add(Color.Magenta.Name);
			if (cmbColorLineasCorte.Items.Count >0)
				cmbColorLineasCorte.SelectedIndex = 1;
		}

		/// <summary>
		/// Only changes visibility; PasarFormularioCFG still reads these values while they are
		/// hidden.
		/// </summary>
		public void OpcionesLineas(bool visible)
		{
			lblColorLineasdeCorte.Visible = visible;
			lblGrosorLineasdeCorte.Visible = visible;
			lblTamañoLinasdecorte.Visible = visible;

			cmbColorLineasCorte.Visible = visible;
			nGrosorLineasdecortre.Visible = visible;
			nTamañoLineasCorte.Visible = visible;
		}

		//Eventos
		private void nAnchoSeparion_ValueChanged(object sender, System.EventArgs e)
		{
			// Changes flow one way only: editing the height does not change the width.
			nAltoSeparacion.Value = nAnchoSeparion.Value;
		}

		private void nAnchoSangria_ValueChanged(object sender, System.EventArgs e)
		{
			nAltoSangria.Value = nAnchoSangria.Value;
		}

		private void chkLineasCorte_CheckedValueChanged(object sender, System.EventArgs e)
		{
			// Runs on every check change, including changes made by PasarCFGFormulario.
			OpcionesLineas(chkLineasCorte.Checked);
		}

		private void cmbTamaño_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// True only when the last item, Custom, is selected.
			bool chi = false;
			//Comprobar si está marcado personalizado.
			if (cmbTamaño.SelectedIndex == cmbTamaño.Items.Count -1)
			   chi = true;
			   
			//Mostrar opciones personalizadas.
			OpcionesTamaño(chi);
			
		}

		private void OpcionesTamaño(bool chi)
		{
			lblAnchoPapel.Visible = chi;
			lblAltoPapel.Visible = chi;	
			nAltoPapel.Visible = chi;
			nAnchoPapel.Visible = chi;
		}
		/// <summary>
		/// Index 0 (Vertical) maps to a vertical page in both directions, and any other index maps
		/// to horizontal.
		/// </summary>
		private void RellenarOrientacionesPapel()
		{
			cmbOrientación.Items.Clear();
			cmbOrientación.Items.Add("Vertical");
			cmbOrientación.Items.Add("Horizontal");

			if (cmbOrientación.Items.Count >0)
				cmbOrientación.SelectedIndex = 0;
		}
		#endregion
	}
}
