/*
 * Shows the selected page of the current album composition for review, lets the user raise or
 * lower the number of copies, and shows the resulting price. Setup runs once, when the containing
 * form is set, in the order skin, controls, commands, events. Each time the view is shown it sets
 * up the host form's header, footer and buttons, then defers MOSTRAR_COMPOSICION, whose handler
 * loads the page and refreshes the price. Going back defers EDITAR_PEDIDO and confirming defers
 * PREPARAR_PEDIDO. The view listens for image downloads from the model's catalog, and Dispose
 * detaches that handler.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using Fenvavik.ImageAlbum.Controles.VisorHojaAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Appearances;
using iDeskAlbum.Recursos;
using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Vistas
{
	public partial class VistaRevisarGift : Vista   
	{
		/// <summary>
		/// Set only by LoadAppearance; it stays null if the appearance file is missing or fails to
		/// load.
		/// </summary>
		private AppearanceRevisarGift appearance;

		public VistaRevisarGift()
		{
		  InitializeComponent();
		}

		/// <summary>
		/// Invocado cuando el formulario que contiene las vistas ha sido establecido.
		/// </summary>
		protected override void AlEstablecerFormulario()
		{
			// Setup waits until the form is set, not the constructor, and runs Preparar from here.
			this.Preparar();    
		}

		/// <summary>
		/// Prepara la vista para trabajar.
		/// </summary>
		private void Preparar()
		{
			this.PrepararSkin();        
			this.PrepararControles();
			this.PrepararComandos();
			// Runs after the commands are registered; the subscription it adds is removed by
			// DesacoplarEventos during Dispose.
			this.PrepararEventos();
			this.PrepararTareas();
		}

		/// <summary>
		/// Prepara la apariencia de la pantalla completa.
		/// </summary>
		protected override void PrepararSkin()
		{
			base.PrepararSkin();
			// LoadFormAppearance copies these labels' Text into the host form's header and footer,
			// so the labels themselves stay hidden.
			this.labelMensaje.Visible = false;
			this.ultraLabel2.Visible = false;
		}

		public override void LoadAppearance()
		{
			base.LoadAppearance();

			string appBasePath = GetAppearenceBasePath();
			string appRevisarPath = GetDeskAppearance().AppearanceRevisarGiftPath;
			string appRevisarGiftPath = Path.Combine(appBasePath, appRevisarPath);


			// With no file, the base appearance from base.LoadAppearance stays in effect.
			if (!System.IO.File.Exists(appRevisarGiftPath))
				return;

			try
			{
				// Any error while loading or merging is swallowed, leaving whatever appearance was
				// already applied.
				appearance = (AppearanceRevisarGift)ConfigManager.Load(appRevisarGiftPath, typeof(AppearanceRevisarGift));
				this.MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch
			{ }
		}

		/// <summary>
		/// Prepara los comandos soportados por la vista.
		/// </summary>
		private void PrepararComandos()
		{
			// Cancelar revision y continuar editando
			this.Comandos.AgregarComando(this, IdComando.CANCELAR)[this].AlEfectuarComando += new System.EventHandler(CANCELAR);

			// Navegaciones
			this.Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, new object[] { GetButtonLeft() })[this].AlEfectuarComando += new System.EventHandler(LEFT_BUTTON);
			// LEFT_BUTTON leads to Atras and RIGHT_BUTTON to Continuar.
			this.Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, new object[] { GetButtonRight() })[this].AlEfectuarComando += new System.EventHandler(RIGHT_BUTTON);

			// Copias
			this.Comandos.AgregarComando(this, IdComando.MAS_COPIAS, new object[] { this.botonMasCopias })[this].AlEfectuarComando += new System.EventHandler(MAS_COPIAS);
			// These are the same button objects that ultraButton_Click passes to DiferirComando
			// when clicked.
			this.Comandos.AgregarComando(this, IdComando.MENOS_COPIAS, new object[] { this.botonMenosCopias })[this].AlEfectuarComando += new System.EventHandler(MENOS_COPIAS);

			// Cargar composicion
			this.Comandos.AgregarComando(this, IdComando.MOSTRAR_COMPOSICION)[this].AlEfectuarComando += new System.EventHandler(MOSTRAR_COMPOSICION);
		}

		/// <summary>
		/// Prepara los controles de la vista.
		/// </summary>
		private void PrepararControles()
		{
			this.visor.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
			this.visor.TextoAlertaResolucion = LiteralesAplicacion.BajaCalidad;
			this.visor.IconoAlertaResolucion = ObtenerImagenRecurso(IdRecurso.alerta_resolucion);
		}

		/// <summary>
		/// Prepara las tareas en ejecución de la vista.
		/// </summary>
		private void PrepararTareas()
		{
		}

		/// <summary>
		/// Prepara los eventos que debe manejar la vista para el correcto funcionamiento.
		/// </summary>
		private void PrepararEventos()
		{
			Modelo modelo = this.ObtenerModelo();
			// Lets the viewer repaint as catalog images finish downloading; the handler must be
			// removed with the same method in DesacoplarEventos.
			modelo.CatalogoImagenes.AlDescargarImagen += new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
		}

		/// <summary>
		/// Desacoplar los eventos de esta vista.
		/// </summary>
		private void DesacoplarEventos()
		{
			Modelo modelo = this.ObtenerModelo();
			modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
		}

		/// <summary>
		/// Inicializa la vista.
		/// </summary>
		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			// Loading is deferred as a command rather than done directly; its handler only acts
			// while the view is visible.
			this.Comandos.DiferirComando(IdComando.MOSTRAR_COMPOSICION);
		}

		protected override void LoadFormAppearance()
		{
			this.ObtenerFormulario().ShowHeader = true;
			this.ObtenerFormulario().ShowHeaderTitle = true;
			this.ObtenerFormulario().ShowFooter = true;
			this.ObtenerFormulario().ShowLeftButton = true;
			this.ObtenerFormulario().ShowRightButton = true;

			// Header and footer texts come from the hidden designer labels; the button captions
			// come from the application literals.
			this.ObtenerFormulario().FooterText = this.ultraLabel2.Text;
			this.ObtenerFormulario().HeaderText = this.labelMensaje.Text;
			this.ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
			this.ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonConfirmar;

			// Each button gets a normal image and a hot-track image, the latter from the matching
			// "_ro" entry of commonAppearance.
			this.ObtenerFormulario().ButtonLeft.Appearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_PreviousLeft);
			this.ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);

			this.ObtenerFormulario().ButtonRight.Appearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_Confirm);
			this.ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_Confirm_ro);

			this.botonMenosCopias.Appearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_Less);
			this.botonMenosCopias.HotTrackAppearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_Less_ro);

			this.botonMasCopias.Appearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_More);
			this.botonMasCopias.HotTrackAppearance.Image = (Image)LoadBitmap(commonAppearance.AppBtnStyle1Image_More_ro);
		}

		
		/// <summary>
		/// Invocado cuando la vista se oculta.
		/// </summary>
		protected override void AlOcultarVista()
		{
		}

		/// <summary>
		/// Continuar preparando el pedido.
		/// </summary>
		private void Continuar()
		{
			this.Comandos.DiferirComando(IdComando.PREPARAR_PEDIDO);
		}

		/// <summary>
		/// Continuar la revisión y editar el pedido.
		/// </summary>        
		private void Atras()
		{
			this.Comandos.DiferirComando(IdComando.EDITAR_PEDIDO);
		}

		public void MostrarComposicion(ComposicionAlbum composicion)
		{
			PaginaComposicionBase paginaRevisar = composicion.PaginaSeleccionada;

			// A composition with no selected page empties the viewer instead of showing a stale
			// sheet.
			if (paginaRevisar == null)
			{
				this.visor.Vaciar();
				return;
			}

			// Review shows a single sheet, so its title is fixed at "1/1".
			paginaRevisar.TituloRevision = "1/1";
			this.visor.CargarHoja(paginaRevisar);
		}

		/// <summary>
		/// Actualiza el precio del pedido en base a los parámetros actuales.
		/// </summary>
		private void ActualizarPrecio()
		{
			Modelo modelo = this.ObtenerModelo();
			ComposicionAlbum composicion = modelo.Composicion;
			SumarioComposicion sumario = composicion.ObtenerSumario();
			// The price comes from the composition summary, so it reflects CopiasSolicitadas as
			// already changed by MAS_COPIAS or MENOS_COPIAS.
			decimal precio = sumario.CalcularImportePedido();
			this.labelCopias.Text = composicion.CopiasSolicitadas.ToString();
			this.labelPrecio.Text = string.Format(GetCurrencyFormat(), precio);
		}

		#region Eventos de Vistas

		private void MOSTRAR_COMPOSICION(object sender, System.EventArgs e)
		{
			// Like the other command handlers, this ignores commands while the view is hidden.
			if (!this.EsVisible)
				return;

			MostrarComposicion(ObtenerComposicion());
			ActualizarPrecio();
		}

		private void CANCELAR(object sender, System.EventArgs e)
		{
			if (!this.EsVisible)
				return;

			this.Atras();
		}

		private void LEFT_BUTTON(object sender, System.EventArgs e)
		{
			if (!this.EsVisible)
				return;

			this.Atras();
		}

		private void RIGHT_BUTTON(object sender, System.EventArgs e)
		{
			if (!this.EsVisible)
				return;

			this.Continuar();
		}

		private void MAS_COPIAS(object sender, System.EventArgs e)
		{
			if (!this.EsVisible)
				return;

			Modelo modelo = this.ObtenerModelo();
			ComposicionAlbum composicion = modelo.Composicion;
			// No upper limit is checked here; the label and price are refreshed after each
			// increment.
			composicion.CopiasSolicitadas++;
			ActualizarPrecio();
		}

		private void MENOS_COPIAS(object sender, System.EventArgs e)
		{
			if (!this.EsVisible)
				return;

			Modelo modelo = this.ObtenerModelo();
			ComposicionAlbum composicion = modelo.Composicion;

			// The count never drops below 1: at 2 a press gives 1, and at 1 a press changes
			// nothing and skips the price update.
			if (composicion.CopiasSolicitadas > 1)
			{
				composicion.CopiasSolicitadas--;
				this.ActualizarPrecio();
			}
		}

		#endregion

		#region Eventos

		private void visor_Click(object sender, System.EventArgs e)
		{
			// Clicking the sheet returns to editing, like Cancelar and the left button, but
			// without the EsVisible check.
			Atras();
		}

		private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
		{
			// Download events may arrive on another thread; Invoke re-runs this handler on the UI
			// thread and blocks the caller until it finishes.
			if (this.InvokeRequired)
			{
				this.Invoke(new DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen), new object[] { sender, e });
				return;
			}

			// A hidden view skips the repaint; the page is reloaded when MOSTRAR_COMPOSICION runs
			// again.
			if (this.EsVisible)
				this.visor.Invalidate();
		}

		#endregion

		private void ultraButton_Click(object sender, System.EventArgs e)
		{
			// Both copy buttons share this handler, and the clicked button itself is what is
			// passed to DiferirComando.
			this.Comandos.DiferirComando(sender);
		}
	}
}
