/*
 * Main window of an order workflow, run as a chain of named commands. When the session is set,
 * Preparar runs once: it sizes the window, loads appearance, registers one handler per IdComando
 * and subscribes to background task completion. Each command handler then shows a view, defers
 * another command through Comandos.DiferirComando, or starts a task, and task completions defer
 * the next command or ABORTAR_PEDIDO. Closing depends on PermitirCerrar and salidaConfirmada, so
 * each exit path sets both before calling Close. Appearance setters are empty virtual hooks for
 * derived forms, with missing values filled from a shared appearance file.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;

using Fenvavik;
using Fenvavik.IOF;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using iDeskAlbum.Operacion;
using iDeskAlbum.Operacion.Tareas;
using Fenvavik.Util.Traza;
using fenvavik.ProductModel.Products;

using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Aplicacion.Operacion;

using fenvavik.OrderModel;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using PhotoProducts.Albums;

using iDeskAlbum.Idiomas;
using iDeskAlbum.Presentacion.Dialogos;

using Fenvavik.Controles.Animacion;

#endregion

namespace iDeskAlbum.Presentacion.Formularios
{
	/// <summary>
	/// Base form whose derived forms override the appearance properties and the virtual Preparar
	/// hooks (PrepararVistas, PrepararBarras, LoadSkin, PrepararFormulario) to supply actual
	/// controls.
	/// </summary>
	public class FormMarco : Formulario
	{
		/// <summary>
		/// El pedido ha sido descartado y esta pendiente de confirmar el cerrado de formulario
		/// </summary>
		private bool salidaConfirmada = false;
		/// <summary>
		/// Shared appearance read by LoadAppearance. It stays null when the application has no
		/// appearance, the file is absent or loading throws, and MergeAppearance then does nothing.
		/// </summary>
		protected iDeskCommonAppearance commonAppearance;

		#region IDesk APPEARANCE

		/// <summary>
		/// These setters discard their value in this class, so setting them on a plain FormMarco
		/// has no visible effect; only overrides in derived forms apply them.
		/// </summary>
		public virtual bool ShowHeader
		{
			set { }
		}

		public virtual bool ShowHeaderTitle
		{
			set { }
		}

		public virtual bool ShowFooter
		{
			set { }
		}
		public virtual bool ShowLeftButton
		{
			set { }
		}

		public virtual bool ShowRightButton
		{
			set { }
		}

		public virtual string HeaderText
		{
			set { }
		}

		public virtual string FooterText
		{
			set { }
		}

		public virtual string LeftButtonText
		{
			set { }
		}

		public virtual string RightButtonText
		{
			set { }
		}

		public virtual Bitmap TopPanelTexture
		{
			set { }
		}

		public virtual Bitmap HeaderLeftLogo
		{
			set { }
		}

		public virtual Bitmap TopPanelPictureRight
		{
			set { }
		}

		/// <summary>
		/// Both button getters return null here, so code that reads them must handle null unless a
		/// derived form overrides them.
		/// </summary>
		public virtual ButtonIDeskNew ButtonRight
		{
			get { return null; }
		}

		public virtual ButtonIDeskNew ButtonLeft
		{
			get { return null; }
		}

		#endregion IDesk APPEARANCE

		public FormMarco()
		{
		}

		/// <summary>
		/// An exception from DesacoplarEventos is caught so that base.Dispose still runs and the
		/// form's components are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DesacoplarEventos();
				}
				catch {}
			}
			base.Dispose(disposing);
		}

		#region Eventos Aplicacion

		/// <summary>
		/// Any exception from Preparar is shown with its message and stack trace instead of
		/// propagating, so the remaining preparation steps after the failing one do not run.
		/// </summary>
		protected override void AlEstablecerSesion()
		{
			try
			{
				Preparar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Resetting salidaConfirmada means every showing of the form starts unconfirmed, so a
		/// plain close attempt is turned into CONFIRMAR_SALIDA by OnClosing.
		/// </summary>
		public override void AlMostrarFormulario()
		{
			this.salidaConfirmada = false;
			
			this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Inicializando);
			this.ActivarVista(IdVista.VistaInicio);
			this.EstablecerTituloFormulario();
		}
		#endregion

		#region Preparacion de componentes

		/// <summary>
		/// Steps run in a fixed order: literals are translated before the form is translated in
		/// PrepararIdioma, commands and task handlers are registered before any command can be
		/// deferred, and the title is set last, once the composition may exist.
		/// </summary>
		private void Preparar()
		{
			this.UbicarFormulario();
			this.PrepararLiterales();
			this.PrepararModelo();
			this.PrepararControles();
			this.PrepararAnimaciones();
			this.PrepararVistas();
			this.PrepararComandos();
			this.PrepararTareas();
			this.PrepararEventos();
			this.PrepararIdioma();
			this.PrepararBarras();
			this.LoadAppearance();
			this.LoadSkin();
			this.PrepararFormulario();
			this.EstablecerTituloFormulario();
		}

		protected virtual void LoadSkin()
		{
		}

		/// <summary>
		/// Builds the file path from the expanded AppearanceBasePath and AppearanceCommonPath. It
		/// checks GetDeskAppearance first because GetAppearenceBasePath dereferences it without a
		/// check. A load or cast failure leaves commonAppearance as it was.
		/// </summary>
		protected virtual void LoadAppearance()
		{
			if (this.GetDeskAppearance() == null) return;

			string appearancePath = this.GetAppearenceBasePath();
			string appearanceFile = this.GetDeskAppearance().AppearanceCommonPath;

			string fullAppearancePath = Path.Combine(appearancePath,appearanceFile);

			if (!File.Exists(fullAppearancePath)) return;

			try
			{
				this.commonAppearance = (iDeskCommonAppearance)fenvavik.utils.ConfigManager.Load(fullAppearancePath,typeof(iDeskCommonAppearance));
			}
			catch{}
		}

		/// <summary>
		/// Returns null when the base path or the relative path is null, when the combined file
		/// does not exist, or when the Bitmap constructor throws. GetImagesBasePath is called
		/// before any check, so an appearance object must exist.
		/// </summary>
		protected Bitmap LoadBitmap(string path)
		{
			string bitmapPath = this.GetImagesBasePath();

			if (bitmapPath != null && path != null)
			{
				string fullPath = Path.Combine(bitmapPath,path);

				if (File.Exists(fullPath))
				{
					try
					{
						return new Bitmap(fullPath);
					}
					catch{}
				}
			}
			return null;
		}

		/// <summary>
		/// Fills only the unset properties of the target object (appearanceType) from
		/// commonAppearance, matching properties by name. Example: target HeaderText null and
		/// common HeaderText "A" gives "A"; target FooterText "B" stays "B". Value-typed properties
		/// never read as null, so they are never overwritten.
		/// </summary>
		protected void MergeAppearance(PropertyInfo[] appearanceProperties, object appearanceType)
		{
			if (this.commonAppearance == null) return;

			foreach(PropertyInfo commonProperty in this.commonAppearance.GetType().GetProperties())
			{
				foreach(PropertyInfo originalProperty in appearanceProperties)
				{
					if (commonProperty.Name == originalProperty.Name)
					{
						object objectValue = originalProperty.GetValue(appearanceType,null);
						if (objectValue == null)
						{
							originalProperty.SetValue(appearanceType,commonProperty.GetValue(this.commonAppearance,null),null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Picks DeskAppearance from whichever of the three application types is running. Any other
		/// application type gives null, which LoadAppearance treats as no appearance.
		/// </summary>
		protected IDeskAppearanceBase GetDeskAppearance()
		{
			if (this.ObtenerAplicacion() is AplicacionIDeskAlbum)
			{
				return ((AplicacionIDeskAlbum)this.ObtenerAplicacion()).DeskAppearance;
			}
			else if (this.ObtenerAplicacion() is AplicacionIDeskComposer)
			{
				return ((AplicacionIDeskComposer)this.ObtenerAplicacion()).DeskAppearance;
			}
			else if (this.ObtenerAplicacion() is AplicacionIDeskGift)
			{
				return ((AplicacionIDeskGift)this.ObtenerAplicacion()).DeskAppearance;
			}

			return null;
		}

		/// <summary>
		/// Both base-path getters expand environment variables in the configured path. They require
		/// GetDeskAppearance to return non-null.
		/// </summary>
		public virtual string GetAppearenceBasePath()
		{
			return this.ObtenerAplicacion().Entorno.ExpandirVariables(GetDeskAppearance().AppearanceBasePath);
		}

		public virtual string GetImagesBasePath()
		{
			return this.ObtenerAplicacion().Entorno.ExpandirVariables(GetDeskAppearance().ImagesBasePath);
		}

		protected virtual void PrepararBarras()
		{
		}

		private void PrepararModelo()
		{
			this.ObtenerModelo().PrepararComponentes();
		}

		private void PrepararIdioma()
		{
			//traducimos el formulario y los componentes del toolbarmanager
			TraductorForm.Traducir(this);
			TraductorForm.TraducirComponente(this,this.ObtenerToolbarsManager());
		}

		private void PrepararLiterales()
		{
			this.ObtenerAplicacion().TraducirLiterales();
		}

		/// <summary>
		/// Sets a fixed 1024x768 size at the origin, then CenterScreen recentres it when it is
		/// first shown. The minimum size lets the user shrink it only slightly, to 1000x700.
		/// </summary>
		private void UbicarFormulario()
		{
			Rectangle boundsHotelero = new Rectangle(0,0,1024,768);

			SetBounds(boundsHotelero.X,boundsHotelero.Y,boundsHotelero.Width,boundsHotelero.Height);
			StartPosition = FormStartPosition.CenterScreen;
			MinimumSize = new Size(1000,700);
		}

		private void PrepararControles()
		{
		}

		protected virtual void PrepararFormulario()
		{
		}

		protected virtual void PrepararVistas()
		{
		}

		/// <summary>
		/// Without an animation manager nothing is hooked. With one, the screen-transition
		/// animation reports to animacion_AlReproducir, which performs the actual view activation.
		/// </summary>
		private void PrepararAnimaciones()
		{
			CtlAnimacion gestorAnimaciones = this.ObtenerGestorAnimaciones();
			if (gestorAnimaciones != null)
			{
				gestorAnimaciones.Initialize();
				AnimacionBase animacionTransicionPantalla = gestorAnimaciones.ObtenerAnimacion(Animaciones.TransicionPantalla);
				animacionTransicionPantalla.AlReproducir += new AnimacionEventHandler(animacion_AlReproducir);
			}
		}

		protected virtual void AgregarVista(IdVista idVista, Fenvavik.Aplicacion.Presentacion.VistaControl vista)
		{
		}

		/// <summary>
		/// Registers each command with this form as owner and attaches its handler. Later calls to
		/// DiferirComando with these ids rely on this registration.
		/// </summary>
		private void PrepararComandos()
		{
			Comando comando;
			
			comando = this.Comandos.AgregarComando(this,IdComando.CONFIRMAR_SALIDA);
			comando[this].AlEfectuarComando += new EventHandler(this.CONFIRMAR_SALIDA);

			comando = this.Comandos.AgregarComando(this,IdComando.ERROR_RENDERIZADO);
			comando[this].AlEfectuarComando += new EventHandler(this.ERROR_RENDERIZADO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ABORTAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.ABORTAR_PEDIDO);

			comando = this.Comandos.AgregarComando(this,IdComando.CANCELAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.CANCELAR_PEDIDO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.CONFIRMAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.CONFIRMAR_PEDIDO);

			comando = this.Comandos.AgregarComando(this,IdComando.INICIAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.INICIAR_PEDIDO);

			comando = this.Comandos.AgregarComando(this,IdComando.INICIAR_PEDIDO_PREDETERMINADO);
			comando[this].AlEfectuarComando += new EventHandler(this.INICIAR_PEDIDO_PREDETERMINADO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.REINICIAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.REINICIAR_PEDIDO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.GUARDAR_Y_SALIR);
			comando[this].AlEfectuarComando += new EventHandler(this.GUARDAR_Y_SALIR);
			
			comando = this.Comandos.AgregarComando(this,IdComando.CARGAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.CARGAR_PEDIDO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_FAMILIA);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_FAMILIA);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_PRODUCTO);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_PRODUCTO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_PLANTILLA);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_PLANTILLA);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_VARIANTE);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_VARIANTE);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ALBUM_WIZARD);
			comando[this].AlEfectuarComando += new EventHandler(this.ALBUM_WIZARD);

			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_FECHAS);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_FECHAS);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_FOTOS);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_FOTOS);

			comando = this.Comandos.AgregarComando(this,IdComando.ABRIR_PLANTILLA);
			comando[this].AlEfectuarComando += new EventHandler(this.ABRIR_PLANTILLA);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_COMPOSICION);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_COMPOSICION);
			
			comando = this.Comandos.AgregarComando(this,IdComando.ELEGIR_RANGO_HOJAS);
			comando[this].AlEfectuarComando += new EventHandler(this.ELEGIR_RANGO_HOJAS);
			
			comando = this.Comandos.AgregarComando(this,IdComando.COMPONER_AUTOMATICO);
			comando[this].AlEfectuarComando += new EventHandler(this.COMPONER_AUTOMATICO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.COMPONER_MANUAL);
			comando[this].AlEfectuarComando += new EventHandler(this.COMPONER_MANUAL);
			
			comando = this.Comandos.AgregarComando(this,IdComando.AUTOMATICO);
			comando[this].AlEfectuarComando += new EventHandler(this.AUTOMATICO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.MANUAL);
			comando[this].AlEfectuarComando += new EventHandler(this.MANUAL);
			
			comando = this.Comandos.AgregarComando(this,IdComando.COMPONER_MANUAL_COMPLETO);
			comando[this].AlEfectuarComando += new EventHandler(this.COMPONER_MANUAL_COMPLETO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.COMPONER_MANUAL_VACIO);
			comando[this].AlEfectuarComando += new EventHandler(this.COMPONER_MANUAL_VACIO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.COMPONER_AUTOMATICO_COMPLETO);
			comando[this].AlEfectuarComando += new EventHandler(this.COMPONER_AUTOMATICO_COMPLETO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.COMENZAR_EDICION);
			comando[this].AlEfectuarComando += new EventHandler(this.COMENZAR_EDICION);

			comando = this.Comandos.AgregarComando(this,IdComando.EDITAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.EDITAR_PEDIDO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.REVISAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.REVISAR_PEDIDO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.PREPARAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.PREPARAR_PEDIDO);

			comando = this.Comandos.AgregarComando(this,IdComando.FINALIZAR_PEDIDO);
			comando[this].AlEfectuarComando += new EventHandler(this.FINALIZAR_PEDIDO);
			
			comando = this.Comandos.AgregarComando(this,IdComando.PREVIEW_ALBUM);
			comando[this].AlEfectuarComando += new EventHandler(this.PREVIEW_ALBUM);

			comando = this.Comandos.AgregarComando(this,IdComando.PREFLIGHT);
			comando[this].AlEfectuarComando += new EventHandler(this.PREFLIGHT);
		}

		/// <summary>
		/// Subscribes to completion of the album-open, catalogue, compose, order-load and preflight
		/// tasks. Their handlers may run off the UI thread, so each one re-invokes itself through
		/// Invoke.
		/// </summary>
		private void PrepararTareas()
		{
			TareaBase tareaBase;
			
			tareaBase = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes,typeof(TareaCatalogarImagenes));
			tareaBase.AlFinalizarTarea += new TareaEventHandler(catalogarImagenes_Finalizada);
			
			tareaBase = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaAbrirAlbum,typeof(TareaAbrirAlbum));
			tareaBase.AlFinalizarTarea += new TareaEventHandler(abrirAlbum_Finalizada);
			
			tareaBase = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaComponerAlbum,typeof(TareaComponerAlbum));
			tareaBase.AlFinalizarTarea += new TareaEventHandler(componerAlbum_Finalizada);
			
			tareaBase = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaCargarPedido,typeof(TareaCargarPedido));
			tareaBase.AlFinalizarTarea += new TareaEventHandler(cargarPedido_Finalizada);
			
			tareaBase = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaPreFlight,typeof(TareaPreFlight));
			tareaBase.AlFinalizarTarea += new TareaEventHandler(preFlight_Finalizada);
		}

		private void PrepararEventos()
		{
		}

		private void DesacoplarEventos()
		{
		}

		#endregion

		#region Comandos

		protected void HabilitarComandos()
		{
			this.Comandos.HabilitarControles();
		}

		/// <summary>
		/// The controller loads its default template. The rest of the flow continues from
		/// controller and task events.
		/// </summary>
		private void INICIAR_PEDIDO_PREDETERMINADO(object sender,EventArgs e)
		{
			this.ObtenerControlador().CargarPlantillaPrederminada();
		}
		
		private void INICIAR_PEDIDO(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaElegirFamilia);
		}
		
		/// <summary>
		/// Closes the current composition and clears the album selection. If a folder is selected,
		/// it is replaced by its Carpeta; the null check skips this when nothing is selected. Then
		/// the family view is requested again.
		/// </summary>
		private void REINICIAR_PEDIDO(object sender,EventArgs e)
		{
			Modelo modelo = this.ObtenerModelo();
			
			modelo.CerrarComposicion();
			
			CatalogoAlbumes catalogoAlbumes = modelo.CatalogoAlbumes;
			
			catalogoAlbumes.AlbumSeleccionado = null;
			
			if (catalogoAlbumes.CarpetaSeleccionada != null)
			{
				catalogoAlbumes.CarpetaSeleccionada = catalogoAlbumes.CarpetaSeleccionada.Carpeta;
			}
			
			this.Comandos.DiferirComando(IdComando.ELEGIR_FAMILIA);
		}

		private void ELEGIR_FAMILIA(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaElegirFamilia);
		}

		private void ABRIR_PLANTILLA(object sender,EventArgs e)
		{
			this.ActivarVista(IdVista.VistaCargandoAlbum);
		}

		private void ELEGIR_PRODUCTO(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaElegirProducto);
		}

		/// <summary>
		/// For PAGINA_ABIERTA or MONTAJE_PIEZA with a multi-template album, shows the template
		/// view. Every other case goes to ELEGIR_RANGO_HOJAS, which for these non-closed work types
		/// forwards to ELEGIR_COMPOSICION and then COMPONER_MANUAL_VACIO.
		/// </summary>
		private void ELEGIR_PLANTILLA(object sender,EventArgs e)
		{
			if (this.ObtenerWorkType() == WorkTypeIOF.PAGINA_ABIERTA
				|| this.ObtenerWorkType() == WorkTypeIOF.MONTAJE_PIEZA
				)
			{
				Fenvavik.ImageAlbum.Album album = this.ObtenerAlbum();
				if (!album.EsMultiplantilla)
				{
					this.Comandos.DiferirComando(IdComando.ELEGIR_RANGO_HOJAS);
				}
				else
				{
					this.TransicionAVista(IdVista.VistaElegirPlantilla);
				}
			}
			else
			{
				this.Comandos.DiferirComando(IdComando.ELEGIR_RANGO_HOJAS);
			}
		}

		private void ELEGIR_VARIANTE(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaElegirVariante);
		}

		private void ELEGIR_FECHAS(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaElegirFechas);
		}

		/// <summary>
		/// Selects every catalogued file, then compares the selected count with the minimum photos
		/// the composition needs in automatic mode. Example: FotosMinimo 20 with 12 selected calls
		/// NotificarFaltanFotos(12, 20, flag) instead of opening the wizard view.
		/// </summary>
		private void ALBUM_WIZARD(object sender,EventArgs e)
		{
			CatalogoImagenes catalogoImagenes = this.ObtenerCatalogoImagenes();
			catalogoImagenes.SeleccionarArchivosTodos(true);

			ComposicionAlbum composicion = this.ObtenerComposicion();
			RangoHojasAuto rangoHojasAuto = composicion.DeterminarRangoHojasModoAuto();

			// The switch always overwrites this initial value: only OneImageAlwaysPortrait
			// templates allow leaving, and in that case the shortage cancels the order.
			bool permitirSalirWizard = true;
			TipoPlantillaAlbum tipoPlantilla = this.ObtenerSumarioAlbum().TipoPlantilla;
			switch(tipoPlantilla)
			{
				case TipoPlantillaAlbum.OneImageAlwaysPortrait:
					permitirSalirWizard = true;
					break;
				
				default:
					permitirSalirWizard = false;
					break;
			}

			int selectedCount = catalogoImagenes.ContarArchivosSeleccionados();
			if (selectedCount < rangoHojasAuto.FotosMinimo)
			{
				this.NotificarFaltanFotos(selectedCount,rangoHojasAuto.FotosMinimo,permitirSalirWizard);
			}
			else
			{
				this.TransicionAVista(IdVista.VistaAlbumWizard);
			}
		}

		/// <summary>
		/// Same photo-count check as ALBUM_WIZARD, but on success it defers
		/// COMPONER_AUTOMATICO_COMPLETO, which composes automatically without showing the wizard
		/// view.
		/// </summary>
		private void ELEGIR_FOTOS(object sender,EventArgs e)
		{
			CatalogoImagenes catalogoImagenes = this.ObtenerCatalogoImagenes();
			catalogoImagenes.SeleccionarArchivosTodos(true);

			ComposicionAlbum composicion = this.ObtenerComposicion();
			RangoHojasAuto rangoHojasAuto = composicion.DeterminarRangoHojasModoAuto();

			bool permitirSalirWizard = true;
			TipoPlantillaAlbum tipoPlantilla = this.ObtenerSumarioAlbum().TipoPlantilla;
			switch(tipoPlantilla)
			{
				case TipoPlantillaAlbum.OneImageAlwaysPortrait:
					permitirSalirWizard = true;
					break;
				
				default:
					permitirSalirWizard = false;
					break;
			}

			int selectedCount = catalogoImagenes.ContarArchivosSeleccionados();
			if (selectedCount < rangoHojasAuto.FotosMinimo)
			{
				this.NotificarFaltanFotos(selectedCount,rangoHojasAuto.FotosMinimo,permitirSalirWizard);
			}
			else
			{
				this.Comandos.DiferirComando(IdComando.COMPONER_AUTOMATICO_COMPLETO);
			}
		}

		/// <summary>
		/// Logs the shortage, then formats the localised message. If formatting throws, for example
		/// on a null or badly formed literal, it uses the built-in English text. The dialog is
		/// modal, so the cancellation happens only after the user dismisses it.
		/// </summary>
		private void NotificarFaltanFotos(int seleccionadas, int requeridas, bool salir)
		{
			this.Traza.RegistrarErrorF(AmbitoTraza.Presentacion, "Not enough pictures selected. Selected[{0}] required[{1}]",seleccionadas,requeridas);

			string format = null;
			try
			{
				format = string.Format(LiteralesAplicacion.FaltaFotosMinimo,seleccionadas,requeridas);
			}
			catch
			{
				format = string.Format("You haven't selected the minimum pictures to complete this album.Selected {0}, required {1}.",seleccionadas,requeridas);
			}

			using (DlgMensaje dlgMensaje = new DlgMensaje())
			{
				dlgMensaje.Mostrar(this, format,LiteralesAplicacion.BotonAceptar);
			}

			// Deferring CANCELAR_PEDIDO closes the order and the form with ExitCode -1.
			if (salir)
			{
				this.Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
			}
		}

		/// <summary>
		/// Non-closed work types always get an empty manual composition. For closed pages:
		/// CollageLayouts goes to MANUAL (also an empty composition), one template type goes to
		/// ELEGIR_FECHAS, OneImageAlwaysPortrait goes through COMPONER_AUTOMATICO to ALBUM_WIZARD,
		/// and any other type shows the compose view.
		/// </summary>
		private void ELEGIR_COMPOSICION(object sender,EventArgs e)
		{
			if (WorkTypeIOF.PAGINA_CERRADA != this.ObtenerWorkType())
			{
				this.Comandos.DiferirComando(IdComando.COMPONER_MANUAL_VACIO);
			}
			else
			{
				TipoPlantillaAlbum tipo = this.ObtenerSumarioAlbum().TipoPlantilla;
				switch (tipo)
				{
					case TipoPlantillaAlbum.CollageLayouts:
						this.Comandos.DiferirComando(IdComando.MANUAL);
						break;
					case TipoPlantillaAlbum.OneImagePepeGrils:
						this.Comandos.DiferirComando(IdComando.ELEGIR_FECHAS);
						break;
					case TipoPlantillaAlbum.OneImageAlwaysPortrait:
						this.Comandos.DiferirComando(IdComando.COMPONER_AUTOMATICO);
						break;
					default:
						this.TransicionAVista(IdVista.VistaComponerAlbum);
						break;
				}
			}
		}

		/// <summary>
		/// The range view appears only for closed pages with at least two sheet ranges. Example:
		/// CuentaRangos 1 skips it and goes straight to ELEGIR_COMPOSICION; CuentaRangos 3 shows
		/// the view.
		/// </summary>
		private void ELEGIR_RANGO_HOJAS(object sender,EventArgs e)
		{
			if (WorkTypeIOF.PAGINA_CERRADA != this.ObtenerWorkType())
			{
				this.Comandos.DiferirComando(IdComando.ELEGIR_COMPOSICION);
			}
			else if (this.ObtenerAlbum().ConfiguracionHojas.CuentaRangos < 2)
			{
				this.Comandos.DiferirComando(IdComando.ELEGIR_COMPOSICION);
			}
			else
			{
				this.TransicionAVista(IdVista.VistaElegirRangoHojas);
			}
		}

		private void COMPONER_MANUAL(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaComponerAlbum);
		}

		/// <summary>
		/// COMPONER_AUTOMATICO and COMPONER_MANUAL_COMPLETO both end in ALBUM_WIZARD, and
		/// AUTOMATICO reaches it through COMPONER_MANUAL_COMPLETO.
		/// </summary>
		private void COMPONER_AUTOMATICO(object sender,EventArgs e)
		{
			this.Comandos.DiferirComando(IdComando.ALBUM_WIZARD);
		}

		/// <summary>
		/// Automatic layout with the flag set to true. This differs from COMPONER_MANUAL_VACIO only
		/// in mode and flag.
		/// </summary>
		private void COMPONER_AUTOMATICO_COMPLETO(object sender,EventArgs e)
		{
			this.ObtenerControlador().ComponerAlbum(ModalidadMaquetacion.Automatico,true);
		}

		private void MANUAL(object sender,EventArgs e)
		{
			this.Comandos.DiferirComando(IdComando.COMPONER_MANUAL_VACIO);
		}

		private void COMPONER_MANUAL_VACIO(object sender,EventArgs e)
		{
			this.ObtenerControlador().ComponerAlbum(ModalidadMaquetacion.Vacio,false);
		}

		private void AUTOMATICO(object sender,EventArgs e)
		{
			this.Comandos.DiferirComando(IdComando.COMPONER_MANUAL_COMPLETO);
		}

		private void COMPONER_MANUAL_COMPLETO(object sender,EventArgs e)
		{
			this.Comandos.DiferirComando(IdComando.ALBUM_WIZARD);
		}

		/// <summary>
		/// Reached after composing. A missing composition or one without sheets aborts the order
		/// with ErrorPrepararCompo. Otherwise the page selection is cleared, the preview or edit
		/// view is chosen, and a project name is requested whatever the pending changes are.
		/// </summary>
		private void COMENZAR_EDICION(object sender,EventArgs e)
		{
			ComposicionAlbum composicion = this.ObtenerComposicion();
			if (composicion == null || composicion.Hojas.EsVacio)
			{
				this.Traza.RegistrarError(AmbitoTraza.Presentacion,"Album composition failed");

				this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,LiteralesAplicacion.ErrorPrepararCompo);
			}
			else
			{
				composicion.PaginaSeleccionada = null;
			
				if (ObtenerEsFullAutomaticMode())
				{
					this.ActivarVista(IdVista.VistaPreviewAlbum);
				}
				else
				{
					this.ActivarVista(IdVista.VistaEditarProducto);
				}
				this.SolicitarNombreProyecto(false);
			}
		}

		/// <summary>
		/// True only when the ordered product is a ProductoIDesk whose DeskProduct is an Album with
		/// TemplateEditMode 1 or 2. Any other product type or mode value gives false.
		/// </summary>
		private bool ObtenerEsFullAutomaticMode()
		{
			bool esAutomatico = false;
			ProductoIDesk productoIDesk = this.ObtenerModelo().ObtenerProductoPedido() as ProductoIDesk;
			if (productoIDesk != null)
			{
				fenvavik.ProductModel.Products.Album album = productoIDesk.DeskProduct as fenvavik.ProductModel.Products.Album;
				if (album != null)
				{
					esAutomatico = album.TemplateEditMode == 1
						|| album.TemplateEditMode == 2;
				}
			}
			return esAutomatico;
		}

		/// <summary>
		/// With chequearcambios false it prompts whenever the work type is PAGINA_CERRADA. With
		/// true it also requires pending changes. It returns true only when the dialog was shown.
		/// </summary>
		public bool SolicitarNombreProyecto(bool chequearcambios)
		{
			if (!chequearcambios || this.ObtenerModelo().ExistenCambiosPendientes)
			{
				if (this.ObtenerProducto().WorkTypeIOF == WorkTypeIOF.PAGINA_CERRADA)
				{
					using (DlgGuardarNombre dlgNombre = new DlgGuardarNombre())
					{
						fenvavik.OrderModel.Order pedido = this.ObtenerModelo().ObtenerOrder();
						fenvavik.OrderModel.Job job = null;
						try
						{
							ulong jobId;
							this.ObtenerModelo().ObtenerJobIdEnEdicion(out jobId);
							job = this.ObtenerModelo().ObtenerJob(jobId);
						}
						catch{}

						// The initial name comes from the first non-empty source: the edited job's
						// ProjectTitle, then the composition title, then an empty string. A failed
						// job lookup leaves job null and falls through.
						if (job != null && job.ProjectTitle != "" && job.ProjectTitle != null)
						{
							dlgNombre.ProjectNameText = job.ProjectTitle;
						}
						else if (this.ObtenerComposicion() != null
						&& this.ObtenerComposicion().TituloComposicion != null
						&& this.ObtenerComposicion().TituloComposicion != string.Empty)
						{
							dlgNombre.ProjectNameText = this.ObtenerComposicion().TituloComposicion;
						}
						else
						{
							dlgNombre.ProjectNameText = "";
						}
						
						dlgNombre.Mostrar(this,LiteralesAplicacion.GuardandoNombre,LiteralesAplicacion.BotonContinuar);
						
						// Whatever text the dialog holds on return is written to both the order
						// envelope name and the composition title, and the window title is
						// refreshed.
						pedido.EnvelopeName = dlgNombre.ProjectNameText;
						
						this.ObtenerComposicion().TituloComposicion = dlgNombre.ProjectNameText;
						EstablecerTituloFormulario();
					}
					return true;
				};
			}
			return false;
		}

		/// <summary>
		/// Caption plus the composition title. Example: caption "Album" and title "Trip" give
		/// "Album Trip"; a null title gives "Album " because string concatenation treats null as
		/// empty.
		/// </summary>
		void EstablecerTituloFormulario()
		{
			string titulo = ObtenerIDeskCaption();
			if (this.ObtenerComposicion() != null)
			{
				try
				{
					titulo += " " + this.ObtenerComposicion().TituloComposicion;
				}
				catch{}
			}
			this.Text = titulo;
		}

		/// <summary>
		/// Reads CaptionText from whichever of the three controller types is active. Any other
		/// controller gives an empty caption.
		/// </summary>
		string ObtenerIDeskCaption()
		{
			if (this.ObtenerControlador() is ControladorIDeskAlbum)
			{
				iDeskAlbumControler controller = ((ControladorIDeskAlbum)this.ObtenerControlador()).ObtenerDeskController();
				return controller.CaptionText;
			}
			else if (this.ObtenerControlador() is ControladorIDeskComposer)
			{
				iDeskComposerControler controller = ((ControladorIDeskComposer)this.ObtenerControlador()).ObtenerDeskController();
				return controller.CaptionText;
			}
			else if (this.ObtenerControlador() is ControladorIDeskGift)
			{
				iDeskGiftControler controller = ((ControladorIDeskGift)this.ObtenerControlador()).ObtenerDeskController();
				return controller.CaptionText;
			}
			return string.Empty;
		}
		/// <summary>
		/// The edit view opens only when EsperarCatalogoCargado returns true; otherwise the command
		/// does nothing.
		/// </summary>
		private void EDITAR_PEDIDO(object sender,EventArgs e)
		{
			int cantidadArchivos;
			if (this.ObtenerControlador().EsperarCatalogoCargado(out cantidadArchivos))
			{
				this.TransicionAVista(IdVista.VistaEditarProducto);
			}
		}
		
		private void REVISAR_PEDIDO(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaRevisarPedido);
		}
	
		private void PREVIEW_ALBUM(object sender,EventArgs e)
		{
			this.TransicionAVista(IdVista.VistaPreviewAlbum);
		}

		/// <summary>
		/// Clearing PermitirCerrar makes OnClosing cancel every close attempt while files are
		/// downloaded. The view is shown before the task starts, and the Produciendo state is
		/// reported after it starts.
		/// </summary>
		private void PREPARAR_PEDIDO(object sender,EventArgs e)
		{
			this.PermitirCerrar = false;
			
			Modelo modelo = this.ObtenerModelo();

			this.TransicionAVista(IdVista.VistaPrepararPedido);

			TareaBase tareaDescargarArchivos = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaDescargarArchivos,typeof(TareaDescargarArchivos));
			this.Controlador.Tareas.IniciarTarea(tareaDescargarArchivos,new TareaDescargarArchivos.Param(modelo));
			
			this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Produciendo);
		}

		/// <summary>
		/// Shows the finishing view and starts preflight. preFlight_Finalizada decides whether the
		/// order finalises or returns to editing.
		/// </summary>
		private void PREFLIGHT(object sender,EventArgs e)
		{
			Modelo modelo = this.ObtenerModelo();
			
			this.ActivarVista(IdVista.VistaFinalizarPedido);
			
			TareaBase tareaPrefligth = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaPreFlight,typeof(TareaPreFlight));
			this.Controlador.Tareas.IniciarTarea(tareaPrefligth,new TareaPreFlight.Param(modelo));
		}

		/// <summary>
		/// ConfirmarSalida(false) decides whether a save comes first. If saving is chosen and the
		/// save dialog is not accepted, finalising stops and the current view stays.
		/// </summary>
		private void FINALIZAR_PEDIDO(object sender,EventArgs e)
		{
			TipoAccionSalida accion = this.ConfirmarSalida(false);
			if (accion == TipoAccionSalida.GuardarCambios && !this.Guardar())
			{
				return;
			}

			Modelo modelo = this.ObtenerModelo();

			this.ActivarVista(IdVista.VistaFinalizarPedido);

			TareaBase tareaFinalizarPedido = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaFinalizarPedido,typeof(TareaFinalizarPedido));
			this.Controlador.Tareas.IniciarTarea(tareaFinalizarPedido,new TareaFinalizarPedido.Param(modelo));
		}

		/// <summary>
		/// Flags are set before Close so OnClosing accepts the close and runs FinalizarOperacion.
		/// This is the only exit path here that sets ExitCode 0.
		/// </summary>
		private void CONFIRMAR_PEDIDO(object sender,EventArgs e)
		{
			Modelo modelo = this.ObtenerModelo();
			modelo.CerrarPedido();
			this.ObtenerAplicacion().ExitCode = 0;
			
			this.salidaConfirmada = true;
			this.PermitirCerrar = true;

			this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Finalizado);
			this.Close();
		}
	
		/// <summary>
		/// Same closing sequence as CONFIRMAR_PEDIDO, but with ExitCode -1 and the Cancelado state.
		/// </summary>
		private void CANCELAR_PEDIDO(object sender,EventArgs e)
		{
			Modelo modelo = this.ObtenerModelo();
			modelo.CerrarPedido();
			
			this.salidaConfirmada = true;
			this.PermitirCerrar = true;
			this.ObtenerAplicacion().ExitCode = -1;

			this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Cancelado);
			this.Close();
		}
		
		/// <summary>
		/// Shows the loading view while the controller loads the order. cargarPedido_Finalizada
		/// then continues editing or aborts.
		/// </summary>
		private void CARGAR_PEDIDO(object sender,EventArgs e)
		{
			this.ObtenerModelo();
			
			this.ActivarVista(IdVista.VistaCargarPedido);
			
			this.ObtenerControlador().CargarPedido();
		}

		/// <summary>
		/// Any dialog result other than OK returns false without notifying. Guardado is reported
		/// only after an accepted save, once the dialog is disposed.
		/// </summary>
		private bool Guardar()
		{
			using (DlgGuardar dlgGuardar = new DlgGuardar())
			{
				DialogResult r = dlgGuardar.Mostrar(this);
				if (DialogResult.OK != r)
				{
					return false;
				}
			}

			this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Guardado);
			return true;
		}

		/// <summary>
		/// No prompt is shown for non-closed work types or when nothing is pending. Yes runs
		/// Guardar, and a cancelled save returns false with changes still pending; No, or a
		/// successful save, clears the pending flag.
		/// </summary>
		private bool SolicitarGuardar()
		{
			if (WorkTypeIOF.PAGINA_CERRADA != this.ObtenerWorkType())
			{
				return true;
			}

			Modelo modelo = this.ObtenerModelo();
			if (!modelo.ExistenCambiosPendientes)
			{
				return true;
			}
			
			using (DlgMensaje dlg = new DlgMensaje())
			{
				// The prompt text depends on whether the order was already printed.
				string mensaje = modelo.PedidoImpreso ? LiteralesAplicacion.MensajeGuardarFinalizado : LiteralesAplicacion.MensajeGuardarNoFinalizado;
				DialogResult r = dlg.Mostrar(this,mensaje,LiteralesAplicacion.BotonSi,LiteralesAplicacion.BotonNo);
				
				if (DialogResult.OK == r)
				{
					if (!this.Guardar())
					{
						return false;
					}
				}
				modelo.ExistenCambiosPendientes = false;
			}
			
			return true;
		}

		/// <summary>
		/// CONFIRMAR_SALIDA sets salidaConfirmada before deferring here, so a cancelled save resets
		/// it and the next close attempt asks again. After saving, the form still exits as
		/// cancelled with ExitCode -1.
		/// </summary>
		private void GUARDAR_Y_SALIR(object sender,EventArgs e)
		{
			if (!this.Guardar())
			{
				this.salidaConfirmada = false;
				return;
			}
			
			Modelo modelo = this.ObtenerModelo();
			modelo.CerrarPedido();
			
			this.salidaConfirmada = true;
			this.PermitirCerrar = true;
			this.ObtenerAplicacion().ExitCode = -1;

			this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Cancelado);
			this.Close();
		}

		/// <summary>
		/// Continuar and Cancelar keep the form open with nothing changed. The other two answers
		/// mark the exit as confirmed and defer the command that closes the form.
		/// </summary>
		private void CONFIRMAR_SALIDA(object sender,EventArgs e)
		{
			TipoAccionSalida accionSalida = this.ConfirmarSalida(true);
			switch (accionSalida)
			{
				case TipoAccionSalida.Continuar:
				case TipoAccionSalida.Cancelar:
					break;
				case TipoAccionSalida.GuardarCambios:
					this.salidaConfirmada = true;
					this.Comandos.DiferirComando(IdComando.GUARDAR_Y_SALIR);
					break;
				case TipoAccionSalida.DescartarCambios:
					this.salidaConfirmada = true;
					this.Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
					break;
			}
		}

		/// <summary>
		/// The detail text is the first parameter of the Comando sender, as passed to
		/// DiferirComando, for example ErrorEjecutarPreFlight from preflight. A missing sender, no
		/// parameters or a null first parameter leave it empty.
		/// </summary>
		private void ERROR_RENDERIZADO(object sender,EventArgs e)
		{
			string mensaje = string.Empty;
			Comando comando = sender as Comando;
			if (comando != null)
			{
				object [] param = comando.Parametros;
				if (param.Length > 0)
				{
					if (param[0] != null)
					{
						mensaje = param[0].ToString();
					}
				}
			}

			try
			{
				this.Controlador.Traza.RegistrarErrorF(AmbitoTraza.General,"Critical error [{0}]",mensaje);

				using (DlgMensaje dlg = new DlgMensaje())
				{
					// Example: detail "X" gives HaOcurridoError + " X " + ApDebeFinalizar; an
					// empty detail gives HaOcurridoErrorSevero + " " + ApDebeFinalizar.
					if (mensaje == null || mensaje.Length < 1)
						mensaje = LiteralesAplicacion.HaOcurridoErrorSevero;
					else
						mensaje = LiteralesAplicacion.HaOcurridoError + " " + mensaje;
					mensaje = mensaje + " " + LiteralesAplicacion.ApDebeFinalizar;
						
					dlg.Mostrar(this, mensaje,LiteralesAplicacion.BotonSalir);
				}

				// The user gets a chance to save before the forced exit.
				this.SolicitarGuardar();
				
				this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.ErrorRenderizado);
				this.ObtenerAplicacion().ExitCode = -1;
			}
			catch{}
			
			// These run outside the try, so the form closes even if logging, the dialog or saving
			// threw.
			this.PermitirCerrar = true;
			this.salidaConfirmada = true;
			this.Close();
		}

		/// <summary>
		/// Same message flow as ERROR_RENDERIZADO, but pending changes are discarded without a save
		/// prompt and the state reported is Abortado.
		/// </summary>
		private void ABORTAR_PEDIDO(object sender,EventArgs e)
		{
			string mensaje = string.Empty;
			Comando comando = sender as Comando;
			if (comando != null)
			{
				object [] param = comando.Parametros;
				if (param.Length > 0)
				{
					if (param[0] != null)
					{
						mensaje = param[0].ToString();
					}
				}
			}

			try
			{
				this.Controlador.Traza.RegistrarErrorF(AmbitoTraza.General,"Error severo [{0}]",mensaje);
				
				using (DlgMensaje dlg = new DlgMensaje())
				{
					if (mensaje == null || mensaje.Length < 1)
						mensaje = LiteralesAplicacion.HaOcurridoErrorSevero;
					else
						mensaje = LiteralesAplicacion.HaOcurridoError + " " + mensaje;
					mensaje = mensaje + " " + LiteralesAplicacion.ApDebeFinalizar;
						
					dlg.Mostrar(this, mensaje,LiteralesAplicacion.BotonSalir);
				}

				Modelo modelo = this.ObtenerModelo();
				modelo.ExistenCambiosPendientes = false;

				this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Abortado);
				this.ObtenerAplicacion().ExitCode = -1;
			}
			catch{}
			
			this.PermitirCerrar = true;
			this.salidaConfirmada = true;
			this.Close();
		}
		
		/// <summary>
		/// Three cases. If PermitirCerrar is false, the close is refused. If closing is allowed but
		/// not confirmed, it is refused and CONFIRMAR_SALIDA is deferred so the user chooses how to
		/// leave. If confirmed, the operation is finalised and FINALIZAR_OPERACION is deferred.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (!this.PermitirCerrar)
			{
				e.Cancel = true;
			}
			else
			{
				if (!this.salidaConfirmada)
				{
					this.Comandos.DiferirComando(IdComando.CONFIRMAR_SALIDA);
					e.Cancel = true;
				}
				else
				{
					this.ObtenerControlador().FinalizarOperacion();
					this.Comandos.DiferirComando(IdComando.FINALIZAR_OPERACION);
				}
			}
		}
		#endregion

		#region Finalizacion de tareas
		/// <summary>
		/// Off the UI thread it re-invokes itself synchronously with the same arguments, so the
		/// branches below always run on the UI thread. On success, composition begins; on failure,
		/// the order aborts with ErrorCargarPlantilla.
		/// </summary>
		private void abrirAlbum_Finalizada(object sender,TareaEventArgs e)
		{
			if (this.InvokeRequired)
			{
				TareaEventHandler del = new TareaEventHandler(this.abrirAlbum_Finalizada);
				this.Invoke(del,new object[]{sender,e});
			}
			else if (e.Tarea.TieneError)
			{
				this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,LiteralesAplicacion.ErrorCargarPlantilla);
			}
			else
			{
				this.ObtenerControlador().ComenzarComposicion();
			}
		}

		/// <summary>
		/// Only failures are handled; a successful catalogue load needs no follow-up here.
		/// </summary>
		private void catalogarImagenes_Finalizada(object sender,TareaEventArgs e)
		{
			if (this.InvokeRequired)
			{
				TareaEventHandler del = new TareaEventHandler(this.catalogarImagenes_Finalizada);
				this.Invoke(del,new object[]{sender,e});
			}
			else if (e.Tarea.TieneError)
			{
				this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,LiteralesAplicacion.ErrorLeerImagenes);
			}
		}

		/// <summary>
		/// On success the controller starts editing; on failure the order aborts with
		/// ErrorPrepararCompo.
		/// </summary>
		private void componerAlbum_Finalizada(object sender,TareaEventArgs e)
		{
			
			if (this.InvokeRequired)
			{
				TareaEventHandler del = new TareaEventHandler(this.componerAlbum_Finalizada);
				this.Invoke(del,new object[]{sender,e});
			}
			else if (e.Tarea.TieneError)
			{
				this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,LiteralesAplicacion.ErrorPrepararCompo);
			}
			else
			{
				this.ObtenerControlador().ComenzarEdicion();
			}
		}

		/// <summary>
		/// On failure the order aborts with the same ErrorCargarPlantilla text used for album
		/// opening; on success editing continues.
		/// </summary>
		private void cargarPedido_Finalizada(object sender,TareaEventArgs e)
		{
			if (this.InvokeRequired)
			{
				TareaEventHandler del = new TareaEventHandler(this.cargarPedido_Finalizada);
				this.Invoke(del,new object[]{sender,e});
			}
			else if (e.Tarea.TieneError)
			{
				this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,LiteralesAplicacion.ErrorCargarPlantilla);
			}
			else
			{
				this.ObtenerControlador().ContinuarEdicion();
			}
		}
		#endregion

		#region Finalizacion de animaciones
		/// <summary>
		/// Acts only when a TransicionPantalla animation starts. It passes the animation's UserData
		/// to EfectuarActivacionVista, so the view switch happens at the start of the transition.
		/// </summary>
		private void animacion_AlReproducir(object sender,AnimacionEventArgs e)
		{
			if (this.InvokeRequired)
			{
				AnimacionEventHandler del = new AnimacionEventHandler(this.animacion_AlReproducir);
				this.Invoke(del,new object[]{sender,e});
			}
			else if (e.EsIniciada && e.Animacion is TransicionPantalla)
			{
				this.EfectuarActivacionVista(e.UserData);
			}
		}

		/// <summary>
		/// A task error becomes ERROR_RENDERIZADO, which forces the application to end. A completed
		/// preflight that passes goes on to FINALIZAR_PEDIDO. One that does not pass selects the
		/// first sheet and returns to the edit view.
		/// </summary>
		private void preFlight_Finalizada(object sender,TareaEventArgs e)
		{
			if (this.InvokeRequired)
			{
				TareaEventHandler del = new TareaEventHandler(this.preFlight_Finalizada);
				this.Invoke(del,new object[]{sender,e});
			}
			else if (e.Tarea.TieneError)
			{
				this.Comandos.DiferirComando(IdComando.ERROR_RENDERIZADO,LiteralesAplicacion.ErrorEjecutarPreFlight);
			}
			else
			{
				if (this.ObtenerModelo().EsPreFlightOk)
				{
					this.Comandos.DiferirComando(IdComando.FINALIZAR_PEDIDO);
				}
				else
				{
					ComposicionAlbum composicion = this.ObtenerComposicion();
					composicion.PaginaSeleccionada = composicion.Hojas.Primera;
					this.Comandos.DiferirComando(IdComando.EDITAR_PEDIDO);
				}
			}
		}
		#endregion

	}
}
