/*
 * A modal dialog that lets the user pick a sheet range for the album composition. It shows how
 * many pages that range would add or remove, and the price at the current and chosen sizes.
 * Mostrar stores its arguments, fills the option set from the composition's sheet configuration,
 * shows the dialog, and on OK copies the checked range into the instance exposed by
 * RangoSeleccionado. CargandoDatos mutes listaRangos_ValueChanged while items are added from code.
 * CalcularHojasFinal writes labelHojasFinal, and ActualizarPrecio reads that label to decide
 * whether to show the "from" price, so the two must run in that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace iDeskAlbum.Presentacion.Dialogos
{
	public class DlgAgregarHojas : fenvavik.CommonControls.fenvavikForm
	{
		private iDeskAlbum.Operacion.Modelo modelo;
		private Fenvavik.ImageAlbum.RangoHojas rangoActual;
		/// <summary>
		/// Created once and filled through CopiarDesde, so RangoSeleccionado always returns this
		/// same object; it stays untouched when the dialog is cancelled or no item is checked.
		/// </summary>
		private Fenvavik.ImageAlbum.RangoHojas rangoSeleccionado = new Fenvavik.ImageAlbum.RangoHojas();

		/// <summary>
		/// True while EstablecerControles runs, so the ValueChanged event raised by setting
		/// CheckedIndex in AgregarRango returns at once; AgregarRango sets buttonOk itself instead.
		/// </summary>
		private bool CargandoDatos;
		private int hojasActuales = 0, hojasUtilizadas = 0;

		private string currencyFormat;

		private Fenvavik.ImageAlbum.ConfiguracionHojasAlbum cfgHojas;

		private iDeskAlbum.Presentacion.Formularios.Formulario formulario;

		private Infragistics.Win.Misc.UltraGroupBox panelTop;
		private Infragistics.Win.Misc.UltraGroupBox panelCenter;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		private Infragistics.Win.Misc.UltraLabel labelSubtitle;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet listaRangos;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel labelHojasAct;
		private Infragistics.Win.Misc.UltraLabel labelHojasFinal;
		private Infragistics.Win.Misc.UltraLabel labelPrecio;
		private System.Windows.Forms.Panel ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel labelPrecioActual;
		public fenvavik.CommonControls.PanelEx pnlFooter;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
		public System.Windows.Forms.Panel pnlFooterHorizontalLine;
		public fenvavik.CommonControls.ButtonIDeskNew buttonOk;
		public fenvavik.CommonControls.ButtonIDeskNew buttonCancel;

		/// <summary>
		/// Designer size of the option set, saved in the constructor and used as the width of one
		/// column when the list is widened.
		/// </summary>
		private System.Drawing.Size listaRangosSize;

		private System.ComponentModel.Container components = null;

		public DlgAgregarHojas()
		{
			//
			// Requerido para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			// guardar los datos que se pueden cambiar
			this.listaRangosSize = this.listaRangos.Size;

			base.ShowCaptionCloseButton = false;
			base.AllowMaxRestoreWindow = false;
			this.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_Caption;	// nuevas páginas
		}

		public Fenvavik.ImageAlbum.RangoHojas RangoSeleccionado
		{
			get
			{
				return this.rangoSeleccionado;
			}
		}

		/// <summary>
		/// currencyFormat is stored unchecked and later used as the composite format string in
		/// ActualizarPrecio.
		/// </summary>
		private void Preparar(iDeskAlbum.Presentacion.Formularios.Formulario formulario, iDeskAlbum.Operacion.Modelo modelo, string currencyFormat)
		{
			// comprobar argumentos
			if(formulario == null) throw new System.ArgumentNullException("formulario");
			if(modelo == null) throw new System.ArgumentNullException("modelo");

			// guardar los datos
			this.formulario = formulario;
			this.modelo = modelo;
			this.currencyFormat = currencyFormat;
		}

		public System.Windows.Forms.DialogResult Mostrar(iDeskAlbum.Presentacion.Formularios.Formulario formulario, iDeskAlbum.Operacion.Modelo modelo, string currencyFormat)
		{
			// preparar
			this.CargandoDatos = true;
			this.Preparar(formulario, modelo, currencyFormat);
			this.EstablecerControles();
			this.CargandoDatos = false;

			// mostrar y esperar result
			System.Windows.Forms.DialogResult dr = this.ShowDialog(formulario);
			// LeerControles runs only on OK, so a cancel leaves rangoSeleccionado as it was.
			if(System.Windows.Forms.DialogResult.OK == dr)
			{
				// leer controles
				this.LeerControles();
			}
			return dr;
		}

		private void EstablecerControles()
		{
			// caption
			this.buttonOk.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonAceptar;
			this.buttonCancel.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonCancelar;
			this.labelTitle.Text = System.String.Empty;

			// configurar lista según posibilidades
			this.listaRangos.Items.Clear();
			// OK stays disabled unless the preselected range in AgregarRango yields a nonzero page
			// difference.
			this.buttonOk.Enabled = false;

			// obtener datos de la composición
			Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = this.modelo.Composicion;

			// páginas actuales en el álbum
			this.hojasActuales = composicion.Hojas.ContarHojasNormales();
			// hojasActuales (normal sheets) drives the range lookup and the difference;
			// hojasUtilizadas drives the current-sheets label and the current price.
			this.hojasUtilizadas = composicion.Hojas.ContarHojasUtilizadas();

			try
			{
				// The format receives pages and then sheets, e.g. 10 used sheets at 2 pages per
				// sheet gives 20 and 10; the catch blanks the label if the localized format does
				// not fit these arguments.
				this.labelHojasAct.Text = System.String.Format(iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_CurrentSheets,
						this.hojasUtilizadas * composicion.PaginasPorHoja, this.hojasUtilizadas);
			}
			catch
			{
				this.labelHojasAct.Text = System.String.Empty;
			}
			
			// Cleared before the ranges are added, because AgregarRango may set it again through
			// CalcularHojasFinal when it reaches the current range.
			this.labelHojasFinal.Text = System.String.Empty;

			// obtener configurador de hojas
			this.cfgHojas = composicion.ObtenerConfiguracionHojas();

			// obtener rango asociado con las hojas actuales
			this.cfgHojas.ObtenerRangoDesdeHojas(this.hojasActuales, out this.rangoActual);

			// agregar posibilidades
			int paginasPorHoja = composicion.PaginasPorHoja;
			foreach(Fenvavik.ImageAlbum.RangoHojas rango in this.cfgHojas.Rangos)
			{
				// The range equal to the one matching the current sheet count is checked on load.
				this.AgregarRango( rango, (rango.Equals(this.rangoActual)), paginasPorHoja );
			}

			// Each column holds 54 items, and integer division gives the column count: 120 items
			// gives 120/54+1 = 3 columns, as does 108. A 752-pixel-wide list becomes 757*3+250 =
			// 2521 pixels. The height is kept, and the auto-scrolling parent panel scrolls
			// horizontally.
			if( this.listaRangos.Items.Count > 54 )
			{
				// ajustar el tamaño de la lista para que quepan todas las opciones
				int columns = this.listaRangos.Items.Count / 54 + 1;
				this.listaRangos.Size = new Size( ( this.listaRangosSize.Width + 5 ) * columns + this.listaRangosSize.Width / 3, this.listaRangosSize.Height );
			}

			// The list is disabled only when the sheet count can be neither raised nor lowered.
			if(!this.cfgHojas.EsPosibleAgregarHojas(this.hojasActuales) &&
			   !this.cfgHojas.EsPosibleQuitarHojas(this.hojasActuales) )
			{
				this.labelSubtitle.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_CannotAdd;
				this.listaRangos.Enabled = false;
			}
			else
			{
				this.labelSubtitle.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_PromptSheets;
			}

			// On load the "from" price is based on the current normal sheet count.
			this.ActualizarPrecio( hojasActuales );
		}

		private void AgregarRango(Fenvavik.ImageAlbum.RangoHojas rango, bool seleccionado, int paginasPorHoja)
		{
			Infragistics.Win.ValueListItem item = new ValueListItem();
			// The option text shows the range's maximum in pages, e.g. HojasMaximo 20 at 2 pages
			// per sheet gives "20*2 = 40" followed by the Paginas literal; DataValue keeps the
			// range object, which is cast back when read.
			int count = rango.HojasMaximo * paginasPorHoja;
			item.DisplayText = count.ToString() + " " + iDeskAlbum.Idiomas.LiteralesAplicacion.Paginas;
			item.DataValue = rango;

			// agregar
			ValueListItemsCollection items = this.listaRangos.Items;
			int position = items.Count;
			items.Add(item);
			if(seleccionado)
			{
				this.listaRangos.CheckedIndex = position;
				this.buttonOk.Enabled = !(0 == this.CalcularHojasFinal(rango));
			}
		}

		/// <summary>
		/// Copies into the owned rangoSeleccionado instead of replacing it, so callers holding that
		/// reference see the result.
		/// </summary>
		private void LeerControles()
		{
			// obtener item seleccionado
			Infragistics.Win.ValueListItem item = this.listaRangos.CheckedItem;
			if(item != null)
			{
				this.rangoSeleccionado.CopiarDesde((Fenvavik.ImageAlbum.RangoHojas) item.DataValue);
			}
		}


		/// <summary>
		/// The "from" price covers hojasMin plus the reserve sheets counted by the composition; the
		/// current price always covers hojasUtilizadas.
		/// </summary>
		private void ActualizarPrecio(int hojasMin)
		{
			iDeskAlbum.Operacion.ProductoIDeskAlbum producto;
			int hojasNormales, hojasReservo, hojasTapas;

			// calcular hojas pedidas y límites
			producto = (iDeskAlbum.Operacion.ProductoIDeskAlbum) this.modelo.ObtenerProductoPedido();
			this.modelo.Composicion.ContarHojasUtilizadas(out hojasNormales, out hojasReservo, out hojasTapas);

			// calcular precio
			decimal minimo = producto.ImportePedido(hojasMin + hojasReservo, 1);
			decimal actual = producto.ImportePedido(this.hojasUtilizadas, 1);

			// asignar etiquetas
			if(this.labelHojasFinal.Text != System.String.Empty)
			{
				this.labelPrecio.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_PriceFrom + " " + System.String.Format(this.currencyFormat, minimo);
			}
			else
			{
				this.labelPrecio.Text = System.String.Empty;
			}

			this.labelPrecioActual.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_PriceFrom + " " + System.String.Format(this.currencyFormat, actual);
		}

		/// <summary>
		/// Returns the difference in pages, not sheets: a difference of 5 sheets at 2 pages gives
		/// 10 and the add message; -3 gives -6 and the remove message with 6; 0 blanks the label.
		/// Callers only compare the result with zero.
		/// </summary>
		private int CalcularHojasFinal(Fenvavik.ImageAlbum.RangoHojas rango)
		{
			// calcular hojas normales
			int hojasFinal = this.cfgHojas.DeterminarDiferenciaHojas(this.hojasActuales, rango);

			// multiplicar
			hojasFinal *= this.modelo.Composicion.PaginasPorHoja;

			// mostrar mensaje
			try
			{
				if(hojasFinal == 0)
				{
					this.labelHojasFinal.Text = System.String.Empty;
				}
				else if(hojasFinal > 0)
				{
					this.labelHojasFinal.Text = System.String.Format(iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_SheetsToAdd, hojasFinal);
				}
				else
				{
					this.labelHojasFinal.Text = System.String.Format(iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_SheetsToRemove, System.Math.Abs(hojasFinal));
				}
			}
			catch
			{
				this.labelHojasFinal.Text = System.String.Empty;
			}

			return hojasFinal;
		}

		private void listaRangos_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.CargandoDatos) return;

			// obtener rango seleccionado
			Infragistics.Win.ValueListItem item = this.listaRangos.CheckedItem;
			// With no checked item there is no range to accept, so OK is disabled.
			if(item == null)
			{
				this.buttonOk.Enabled = false;
				return;
			}

			// leer datos
			Fenvavik.ImageAlbum.RangoHojas rango = (Fenvavik.ImageAlbum.RangoHojas) item.DataValue;

			// obtener número de páginas resultante
			this.buttonOk.Enabled = !(0 == this.CalcularHojasFinal(rango));

			// actualizar precio
			int paginasPorHoja = this.modelo.Composicion.PaginasPorHoja;
			// Must come after CalcularHojasFinal, since ActualizarPrecio reads the label it just
			// wrote; the price uses the chosen range's maximum sheet count.
			this.ActualizarPrecio( rango.HojasMaximo );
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

		#region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem45 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem46 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem47 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem48 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem49 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem50 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem51 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem52 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem53 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem54 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem55 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem56 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem57 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem58 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgAgregarHojas));
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			this.panelTop = new Infragistics.Win.Misc.UltraGroupBox();
			this.labelSubtitle = new Infragistics.Win.Misc.UltraLabel();
			this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
			this.panelCenter = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox2 = new System.Windows.Forms.Panel();
			this.listaRangos = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.labelHojasFinal = new Infragistics.Win.Misc.UltraLabel();
			this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
			this.labelHojasAct = new Infragistics.Win.Misc.UltraLabel();
			this.labelPrecioActual = new Infragistics.Win.Misc.UltraLabel();
			this.pnlFooter = new fenvavik.CommonControls.PanelEx();
			this.buttonCancel = new fenvavik.CommonControls.ButtonIDeskNew();
			this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
			this.pnlFooterHorizontalLine = new System.Windows.Forms.Panel();
			this.buttonOk = new fenvavik.CommonControls.ButtonIDeskNew();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelCenter)).BeginInit();
			this.panelCenter.SuspendLayout();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listaRangos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFormTop
			// 
			this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
			this.pnlFormTop.Name = "pnlFormTop";
			this.pnlFormTop.Size = new System.Drawing.Size(792, 30);
			// 
			// lblFormCaption
			// 
			this.lblFormCaption.Name = "lblFormCaption";
			this.lblFormCaption.Size = new System.Drawing.Size(77, 16);
			this.lblFormCaption.Text = "Agregar Hojas";
			// 
			// btnCloseForm
			// 
			this.btnCloseForm.Name = "btnCloseForm";
			// 
			// btnMaxForm
			// 
			this.btnMaxForm.Name = "btnMaxForm";
			// 
			// btnRestoreForm
			// 
			this.btnRestoreForm.Name = "btnRestoreForm";
			// 
			// btnMinimizeForm
			// 
			this.btnMinimizeForm.Location = new System.Drawing.Point(46, 0);
			this.btnMinimizeForm.Name = "btnMinimizeForm";
			// 
			// panelTop
			// 
			this.panelTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.panelTop.ContentPadding.Left = 8;
			this.panelTop.ContentPadding.Right = 8;
			this.panelTop.ContentPadding.Top = 8;
			this.panelTop.Controls.Add(this.labelSubtitle);
			this.panelTop.Controls.Add(this.labelTitle);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(4, 30);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(792, 78);
			this.panelTop.SupportThemes = false;
			this.panelTop.TabIndex = 22;
			// 
			// labelSubtitle
			// 
			appearance17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.labelSubtitle.Appearance = appearance17;
			this.labelSubtitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSubtitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelSubtitle.Location = new System.Drawing.Point(9, 36);
			this.labelSubtitle.Name = "labelSubtitle";
			this.labelSubtitle.Size = new System.Drawing.Size(774, 32);
			this.labelSubtitle.TabIndex = 1;
			this.labelSubtitle.Text = "Subtítulo";
			// 
			// labelTitle
			// 
			appearance18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.labelTitle.Appearance = appearance18;
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(9, 10);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(774, 26);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Título";
			// 
			// panelCenter
			// 
			this.panelCenter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.panelCenter.ContentPadding.Left = 8;
			this.panelCenter.ContentPadding.Right = 8;
			this.panelCenter.Controls.Add(this.ultraGroupBox2);
			this.panelCenter.Controls.Add(this.ultraGroupBox1);
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Location = new System.Drawing.Point(4, 108);
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(792, 438);
			this.panelCenter.SupportThemes = false;
			this.panelCenter.TabIndex = 23;
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.AutoScroll = true;
			this.ultraGroupBox2.Controls.Add(this.listaRangos);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.Location = new System.Drawing.Point(9, 2);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(774, 363);
			this.ultraGroupBox2.TabIndex = 25;
			// 
			// listaRangos
			// 
			appearance23.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.listaRangos.Appearance = appearance23;
			this.listaRangos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			appearance24.FontData.Name = "Arial";
			appearance24.FontData.SizeInPoints = 9F;
			this.listaRangos.ItemAppearance = appearance24;
			this.listaRangos.ItemOrigin = new System.Drawing.Point(24, 0);
			valueListItem1.DataValue = "";
			valueListItem1.DisplayText = "Item1";
			valueListItem2.DataValue = "";
			valueListItem2.DisplayText = "Item2";
			valueListItem3.DataValue = "";
			valueListItem3.DisplayText = "Item3";
			valueListItem4.DataValue = "ValueListItem3";
			valueListItem5.DataValue = "ValueListItem4";
			valueListItem6.DataValue = "ValueListItem5";
			valueListItem7.DataValue = "ValueListItem6";
			valueListItem8.DataValue = "ValueListItem7";
			valueListItem9.DataValue = "ValueListItem8";
			valueListItem10.DataValue = "ValueListItem9";
			valueListItem11.DataValue = "ValueListItem10";
			valueListItem12.DataValue = "ValueListItem11";
			valueListItem13.DataValue = "ValueListItem12";
			valueListItem14.DataValue = "ValueListItem13";
			valueListItem15.DataValue = "ValueListItem14";
			valueListItem16.DataValue = "ValueListItem15";
			valueListItem17.DataValue = "ValueListItem16";
			valueListItem18.DataValue = "ValueListItem17";
			valueListItem19.DataValue = "ValueListItem18";
			valueListItem20.DataValue = "ValueListItem19";
			valueListItem21.DataValue = "ValueListItem20";
			valueListItem22.DataValue = "ValueListItem21";
			valueListItem23.DataValue = "ValueListItem22";
			valueListItem24.DataValue = "ValueListItem23";
			valueListItem25.DataValue = "ValueListItem24";
			valueListItem26.DataValue = "ValueListItem25";
			valueListItem27.DataValue = "ValueListItem26";
			valueListItem28.DataValue = "ValueListItem27";
			valueListItem29.DataValue = "ValueListItem28";
			valueListItem30.DataValue = "ValueListItem29";
			valueListItem31.DataValue = "ValueListItem30";
			valueListItem32.DataValue = "ValueListItem31";
			valueListItem33.DataValue = "ValueListItem32";
			valueListItem34.DataValue = "ValueListItem33";
			valueListItem35.DataValue = "ValueListItem34";
			valueListItem36.DataValue = "ValueListItem35";
			valueListItem37.DataValue = "ValueListItem36";
			valueListItem38.DataValue = "ValueListItem37";
			valueListItem39.DataValue = "ValueListItem38";
			valueListItem40.DataValue = "ValueListItem39";
			valueListItem41.DataValue = "ValueListItem40";
			valueListItem42.DataValue = "ValueListItem41";
			valueListItem43.DataValue = "ValueListItem42";
			valueListItem44.DataValue = "ValueListItem43";
			valueListItem45.DataValue = "ValueListItem44";
			valueListItem46.DataValue = "ValueListItem45";
			valueListItem47.DataValue = "ValueListItem46";
			valueListItem48.DataValue = "ValueListItem47";
			valueListItem49.DataValue = "ValueListItem48";
			valueListItem50.DataValue = "ValueListItem49";
			valueListItem51.DataValue = "ValueListItem50";
			valueListItem52.DataValue = "ValueListItem51";
			valueListItem53.DataValue = "ValueListItem52";
			valueListItem54.DataValue = "ValueListItem53";
			valueListItem55.DataValue = "ValueListItem54";
			valueListItem56.DataValue = "ValueListItem55";
			valueListItem57.DataValue = "ValueListItem56";
			valueListItem58.DataValue = "ValueListItem57";
			this.listaRangos.Items.Add(valueListItem1);
			this.listaRangos.Items.Add(valueListItem2);
			this.listaRangos.Items.Add(valueListItem3);
			this.listaRangos.Items.Add(valueListItem4);
			this.listaRangos.Items.Add(valueListItem5);
			this.listaRangos.Items.Add(valueListItem6);
			this.listaRangos.Items.Add(valueListItem7);
			this.listaRangos.Items.Add(valueListItem8);
			this.listaRangos.Items.Add(valueListItem9);
			this.listaRangos.Items.Add(valueListItem10);
			this.listaRangos.Items.Add(valueListItem11);
			this.listaRangos.Items.Add(valueListItem12);
			this.listaRangos.Items.Add(valueListItem13);
			this.listaRangos.Items.Add(valueListItem14);
			this.listaRangos.Items.Add(valueListItem15);
			this.listaRangos.Items.Add(valueListItem16);
			this.listaRangos.Items.Add(valueListItem17);
			this.listaRangos.Items.Add(valueListItem18);
			this.listaRangos.Items.Add(valueListItem19);
			this.listaRangos.Items.Add(valueListItem20);
			this.listaRangos.Items.Add(valueListItem21);
			this.listaRangos.Items.Add(valueListItem22);
			this.listaRangos.Items.Add(valueListItem23);
			this.listaRangos.Items.Add(valueListItem24);
			this.listaRangos.Items.Add(valueListItem25);
			this.listaRangos.Items.Add(valueListItem26);
			this.listaRangos.Items.Add(valueListItem27);
			this.listaRangos.Items.Add(valueListItem28);
			this.listaRangos.Items.Add(valueListItem29);
			this.listaRangos.Items.Add(valueListItem30);
			this.listaRangos.Items.Add(valueListItem31);
			this.listaRangos.Items.Add(valueListItem32);
			this.listaRangos.Items.Add(valueListItem33);
			this.listaRangos.Items.Add(valueListItem34);
			this.listaRangos.Items.Add(valueListItem35);
			this.listaRangos.Items.Add(valueListItem36);
			this.listaRangos.Items.Add(valueListItem37);
			this.listaRangos.Items.Add(valueListItem38);
			this.listaRangos.Items.Add(valueListItem39);
			this.listaRangos.Items.Add(valueListItem40);
			this.listaRangos.Items.Add(valueListItem41);
			this.listaRangos.Items.Add(valueListItem42);
			this.listaRangos.Items.Add(valueListItem43);
			this.listaRangos.Items.Add(valueListItem44);
			this.listaRangos.Items.Add(valueListItem45);
			this.listaRangos.Items.Add(valueListItem46);
			this.listaRangos.Items.Add(valueListItem47);
			this.listaRangos.Items.Add(valueListItem48);
			this.listaRangos.Items.Add(valueListItem49);
			this.listaRangos.Items.Add(valueListItem50);
			this.listaRangos.Items.Add(valueListItem51);
			this.listaRangos.Items.Add(valueListItem52);
			this.listaRangos.Items.Add(valueListItem53);
			this.listaRangos.Items.Add(valueListItem54);
			this.listaRangos.Items.Add(valueListItem55);
			this.listaRangos.Items.Add(valueListItem56);
			this.listaRangos.Items.Add(valueListItem57);
			this.listaRangos.Items.Add(valueListItem58);
			this.listaRangos.ItemSpacingHorizontal = 8;
			this.listaRangos.ItemSpacingVertical = 16;
			this.listaRangos.Location = new System.Drawing.Point(12, 10);
			this.listaRangos.Name = "listaRangos";
			this.listaRangos.Size = new System.Drawing.Size(752, 344);
			this.listaRangos.TabIndex = 0;
			this.listaRangos.TextIndentation = 8;
			this.listaRangos.ValueChanged += new System.EventHandler(this.listaRangos_ValueChanged);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox1.Controls.Add(this.labelHojasFinal);
			this.ultraGroupBox1.Controls.Add(this.labelPrecio);
			this.ultraGroupBox1.Controls.Add(this.labelHojasAct);
			this.ultraGroupBox1.Controls.Add(this.labelPrecioActual);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox1.Location = new System.Drawing.Point(9, 365);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(774, 72);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 24;
			// 
			// labelHojasFinal
			// 
			appearance19.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance19.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelHojasFinal.Appearance = appearance19;
			this.labelHojasFinal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHojasFinal.Location = new System.Drawing.Point(1, 40);
			this.labelHojasFinal.Name = "labelHojasFinal";
			this.labelHojasFinal.Size = new System.Drawing.Size(455, 24);
			this.labelHojasFinal.TabIndex = 1;
			this.labelHojasFinal.Text = "hojasFinal";
			// 
			// labelPrecio
			// 
			appearance20.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance20.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelPrecio.Appearance = appearance20;
			this.labelPrecio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPrecio.Location = new System.Drawing.Point(472, 40);
			this.labelPrecio.Name = "labelPrecio";
			this.labelPrecio.Size = new System.Drawing.Size(128, 24);
			this.labelPrecio.TabIndex = 2;
			this.labelPrecio.Text = "precio";
			// 
			// labelHojasAct
			// 
			appearance25.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance25.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelHojasAct.Appearance = appearance25;
			this.labelHojasAct.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHojasAct.Location = new System.Drawing.Point(1, 2);
			this.labelHojasAct.Name = "labelHojasAct";
			this.labelHojasAct.Size = new System.Drawing.Size(455, 24);
			this.labelHojasAct.TabIndex = 0;
			this.labelHojasAct.Text = "hojasAct";
			// 
			// labelPrecioActual
			// 
			appearance26.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance26.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelPrecioActual.Appearance = appearance26;
			this.labelPrecioActual.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPrecioActual.Location = new System.Drawing.Point(472, 0);
			this.labelPrecioActual.Name = "labelPrecioActual";
			this.labelPrecioActual.Size = new System.Drawing.Size(128, 24);
			this.labelPrecioActual.TabIndex = 2;
			this.labelPrecioActual.Text = "precio";
			// 
			// pnlFooter
			// 
			this.pnlFooter.BackColor = System.Drawing.Color.White;
			this.pnlFooter.Controls.Add(this.buttonCancel);
			this.pnlFooter.Controls.Add(this.pnlButtonSeparator2);
			this.pnlFooter.Controls.Add(this.pnlButtonSeparator1);
			this.pnlFooter.Controls.Add(this.pnlFooterHorizontalLine);
			this.pnlFooter.Controls.Add(this.buttonOk);
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(4, 546);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(792, 50);
			this.pnlFooter.TabIndex = 100;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			appearance27.BackColor = System.Drawing.Color.Transparent;
			appearance27.BorderColor = System.Drawing.Color.Transparent;
			appearance27.BorderColor3DBase = System.Drawing.Color.Transparent;
			appearance27.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance27.Image = ((object)(resources.GetObject("appearance9.Image")));
			appearance27.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance27.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.buttonCancel.Appearance = appearance27;
			this.buttonCancel.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.buttonCancel.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			appearance28.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.buttonCancel.HotTrackAppearance = appearance28;
			this.buttonCancel.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
			this.buttonCancel.HotTracking = true;
			this.buttonCancel.ImageSize = new System.Drawing.Size(40, 24);
			this.buttonCancel.Location = new System.Drawing.Point(8, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.ShowFocusRect = false;
			this.buttonCancel.ShowOutline = false;
			this.buttonCancel.Size = new System.Drawing.Size(139, 34);
			this.buttonCancel.SupportThemes = false;
			this.buttonCancel.TabIndex = 47;
			this.buttonCancel.Tag = "";
			this.buttonCancel.Text = "Cancelar";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// pnlButtonSeparator2
			// 
			this.pnlButtonSeparator2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
			this.pnlButtonSeparator2.Location = new System.Drawing.Point(627, 11);
			this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
			this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator2.TabIndex = 38;
			// 
			// pnlButtonSeparator1
			// 
			this.pnlButtonSeparator1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
			this.pnlButtonSeparator1.Location = new System.Drawing.Point(165, 8);
			this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
			this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator1.TabIndex = 37;
			// 
			// pnlFooterHorizontalLine
			// 
			this.pnlFooterHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlFooterHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFooterHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.pnlFooterHorizontalLine.Name = "pnlFooterHorizontalLine";
			this.pnlFooterHorizontalLine.Size = new System.Drawing.Size(792, 1);
			this.pnlFooterHorizontalLine.TabIndex = 44;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			appearance29.BackColor = System.Drawing.Color.Transparent;
			appearance29.BorderColor = System.Drawing.Color.White;
			appearance29.BorderColor3DBase = System.Drawing.Color.Gray;
			appearance29.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance29.Image = ((object)(resources.GetObject("appearance11.Image")));
			appearance29.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance29.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance29.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.buttonOk.Appearance = appearance29;
			this.buttonOk.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.buttonOk.BackColor = System.Drawing.Color.Transparent;
			this.buttonOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.buttonOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonOk.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.buttonOk.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			appearance30.Image = ((object)(resources.GetObject("appearance12.Image")));
			this.buttonOk.HotTrackAppearance = appearance30;
			this.buttonOk.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
			this.buttonOk.HotTracking = true;
			this.buttonOk.ImageSize = new System.Drawing.Size(40, 24);
			this.buttonOk.Location = new System.Drawing.Point(644, 8);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.ShowFocusRect = false;
			this.buttonOk.ShowOutline = false;
			this.buttonOk.Size = new System.Drawing.Size(128, 34);
			this.buttonOk.SupportThemes = false;
			this.buttonOk.TabIndex = 46;
			this.buttonOk.Tag = "";
			this.buttonOk.Text = "Aceptar";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// DlgAgregarHojas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.pnlFooter);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DlgAgregarHojas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Agregar Hojas";
			this.Controls.SetChildIndex(this.pnlFormTop, 0);
			this.Controls.SetChildIndex(this.pnlFooter, 0);
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.Controls.SetChildIndex(this.panelCenter, 0);
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelCenter)).EndInit();
			this.panelCenter.ResumeLayout(false);
			this.ultraGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listaRangos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The result set here is what ShowDialog returns to Mostrar.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Returning OK makes Mostrar call LeerControles on the checked item.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
