/*
 * Handles the album editing view's commands and the events from its editor, photo list and image
 * catalog. Each [Comando] handler returns early unless the view is visible, and usually unless a
 * page is selected. It then acts on editorComposicion, listaFotos, the catalog or the
 * composition's sheets, and refreshes with Invalidar, ImprimirEstadistica and HabilitarComandos.
 * The sheet-changing helpers bracket their work with DesactivarEdicion(true) and
 * DesactivarEdicion(false) in finally, so the sheet buttons are disabled during the change and
 * restored even on early return or exception. Photo search takes two steps: BUSCAR_FOTO builds
 * busquedaFotos and defers BUSCAR_FOTO_SIG, which steps through the matches.
 */
using System;
using System.Windows.Forms;

using Fenvavik.Util;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Filtros;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Composicion.Busquedas;
using Fenvavik.Aplicacion.Operacion;
using System.Xml;
using iDeskAlbum.Operacion;
using Fenvavik.Aplicacion;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Idiomas;
using Leadtools;
using Fenvavik.ImageAlbum.Figuras;
using Leadtools.ImageProcessing.Color;
using fenvavik.iDesk.Prints.Controls;

namespace iDeskAlbum.Presentacion.Vistas
{
	public partial class VistaEditarAlbum : VistaEditarBase
	{
		#region Comandos

		/// <summary>
		/// Maps the command key to a zoom percentage, so VER_75 gives 75.0f and calls
		/// EstablecerFactorZoom(75). VER_TODO leaves the factor as NaN, which selects ZoomTodo. An
		/// unknown key returns without touching the zoom or the commands.
		/// </summary>
		[Comando(true, IdComando.VER_200)]
		private void VER(object sender, EventArgs e)
		{
			if (!EsVisible) return;

			Comando cmd = (Comando)sender;
			// NaN is the "fit everything" marker. It must be tested with float.IsNaN because NaN
			// never compares equal to itself.
			float factor = float.NaN;

			switch (LectorIdComando.Leer(cmd.Clave))
			{
				case IdComando.VER_200: factor = 200.0f; break;
				case IdComando.VER_175: factor = 175.0f; break;
				case IdComando.VER_150: factor = 150.0f; break;
				case IdComando.VER_125: factor = 125.0f; break;
				case IdComando.VER_100: factor = 100.0f; break;
				case IdComando.VER_75: factor = 75.0f; break;
				case IdComando.VER_50: factor = 50.0f; break;
				case IdComando.VER_25: factor = 25.0f; break;
				case IdComando.VER_TODO: factor = float.NaN; break;
				default: return;
			}

			if (float.IsNaN(factor))
			{
				editorComposicion.ZoomTodo();
			}
			else
			{
				editorComposicion.EstablecerFactorZoom(factor);
			}

			HabilitarComandos();
		}

		/// <summary>
		/// Starts advanced editing for the first selected frame only; any other selected frames are
		/// ignored. Nothing happens unless that frame is a MarcoConImagen that has an image.
		/// </summary>
		[Comando(false, IdComando.AJUSTAR_AVANZADO)]
		private void AJUSTAR_AVANZADO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;
			if (!editorComposicion.ExisteSeleccion) return;

			MarcoComposicion[] marcos = editorComposicion.ObtenerMarcosSeleccionados();
			// Indexing element 0 relies on the ExisteSeleccion check above.
			MarcoComposicion marco = marcos[0];

			if (!(marco is MarcoConImagen)) return;
			MarcoConImagen mfoto = (MarcoConImagen)marco;

			if (!mfoto.TieneImagen) return;

			// ComenzarEdicionAvanzada receives only the frame, so the selected page is stored on
			// the composition before the call.
			edicionactiva = true;
			ObtenerComposicion().PaginaSeleccionada = ObtenerPaginaSeleccionada();
			ObtenerControlador().ComenzarEdicionAvanzada(mfoto);
		}

		/// <summary>
		/// Applies automatic colour adjustment (true turns it on) to the selection. Text frames are
		/// excluded, and whether the paper frame is selected is passed through. The selected page
		/// is redrawn afterwards.
		/// </summary>
		[Comando(false, IdComando.AJUSTAR_AUTO)]
		private void AJUSTAR_AUTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!editorComposicion.ExisteSeleccion) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			AutoAjusteColor(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		/// <summary>
		/// Same guard and refresh sequence as AJUSTAR_AUTO, using the Perfect colour routine.
		/// </summary>
		[Comando(false, IdComando.PERFECT_COLOR)]
		private void PERFECT_COLOR(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!editorComposicion.ExisteSeleccion) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			AutoAjusteColorPerfect(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		/// <summary>
		/// Same guard and refresh sequence as AJUSTAR_AUTO, using the red-eye routine.
		/// </summary>
		[Comando(false, IdComando.RED_EYES_ISYS)]
		private void RED_EYES_ISYS(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!editorComposicion.ExisteSeleccion) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			RedEyesIsys(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		/// <summary>
		/// Removes the automatic adjustment by passing false. When DeskController.AdvancedColor is
		/// set, the Perfect routine receives the false; otherwise the plain routine does.
		/// </summary>
		[Comando(false, IdComando.QUITAR_AJUSTE_AUTO)]
		private void QUITAR_AJUSTE_AUTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!editorComposicion.ExisteSeleccion) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			if (modIDESK.DeskController.AdvancedColor)
				AutoAjusteColorPerfect(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, false);
			else
				AutoAjusteColor(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, false);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		/// <summary>
		/// Turns automatic enhancement on (true) for the selection, with the same text-frame
		/// exclusion as the colour commands.
		/// </summary>
		[Comando(false, IdComando.AJUSTAR_VIESUS)]
		private void AJUSTAR_VIESUS(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!editorComposicion.ExisteSeleccion) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			ActivarMejoraAutomatica(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		/// <summary>
		/// Mirror of AJUSTAR_VIESUS that passes false to turn the enhancement off.
		/// </summary>
		[Comando(false, IdComando.QUITAR_AJUSTE_VIESUS)]
		private void QUITAR_AJUSTE_VIESUS(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!editorComposicion.ExisteSeleccion) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			ActivarMejoraAutomatica(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, false);
			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			HabilitarComandos();
		}

		/// <summary>
		/// Swaps the images of exactly two selected frames; any other count does nothing. Paper or
		/// text selections are rejected first. If either frame is not a photo frame, the command
		/// ends without a refresh.
		/// </summary>
		[Comando(false, IdComando.INTERCAMBIAR)]
		private void INTERCAMBIAR(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;
			if (editorComposicion.EsMarcoPapelSeleccionado) return;
			if (editorComposicion.EsMarcoTextoSeleccionado) return;

			MarcoComposicion[] marcos = editorComposicion.ObtenerMarcosSeleccionados();

			if (2 != marcos.Length) return;

			MarcoComposicion marco0 = marcos[0];
			MarcoComposicion marco1 = marcos[1];

			if (marco0.EsMarcoFoto && marco1.EsMarcoFoto)
			{
				((MarcoFoto)marco0).IntercambiarImagen(marco1);
				Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
				ImprimirEstadistica();
				HabilitarComandos();
			}
		}

		/// <summary>
		/// Inserts an empty image at the selected photo frame through the composition, then redraws
		/// the page and updates the statistics.
		/// </summary>
		[Comando(true, IdComando.INSERTAR)]
		private void INSERTAR(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;
			if (!ExisteMarcoSeleccionado) return;

			MarcoFoto marco = ObtenerMarcoSeleccionado();
			ComposicionAlbum composicion = ObtenerComposicion();

			composicion.InsertarImagenVacia(marco);

			Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);
			ImprimirEstadistica();
			HabilitarComandos();
		}

		/// <summary>
		/// Takes one of two paths. With the paper frame selected, it removes the page's paper image
		/// unless the background is locked, and still refreshes. Otherwise it needs a selected
		/// photo frame and removes that frame's image through the composition.
		/// </summary>
		[Comando(true, IdComando.ELIMINAR)]
		private void ELIMINAR(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;

			PaginaComposicionBase pagina = ObtenerPaginaSeleccionada();

			if (editorComposicion.EsMarcoPapelSeleccionado)
			{
				if (!EsFondoBloqueado)
				{
					pagina.QuitarImagenPapel();
				}
			}
			else
			{
				if (!ExisteMarcoSeleccionado) return;
				MarcoFoto marco = ObtenerMarcoSeleccionado();
				ComposicionAlbum composicion = ObtenerComposicion();

				composicion.EliminarImagen(marco);
			}

			Invalidar(true, true, ObtenerPaginaSeleccionada(), true, null);
			ImprimirEstadistica();
			HabilitarComandos();
		}

		/// <summary>
		/// Delegates removal to the editor through ProcesarComando with QUITAR_FOTO and an empty
		/// argument array.
		/// </summary>
		[Comando(true, IdComando.QUITAR)]
		private void QUITAR(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;

			editorComposicion.ProcesarComando(ComandosAlbum.QUITAR_FOTO, new object[] { });

			Invalidar(true, true, ObtenerPaginaSeleccionada(), true, null);
			ImprimirEstadistica();
			HabilitarComandos();
		}

		/// <summary>
		/// Removes photos from the catalog, not from pages. If any selected photo is still used by
		/// the composition, the whole operation is aborted with an error and nothing is removed.
		/// Otherwise it asks for confirmation, drops the photos from the list and catalog, and
		/// persists the catalog through the model.
		/// </summary>
		[Comando(true, IdComando.ELIMINAR_FOTO)]
		private void ELIMINAR_FOTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;
			if (!listaFotos.ExisteFotoSeleccionada) return;

			ItemListaFotos[] fotos = listaFotos.ObtenerFotosSeleccionadas();
			CatalogoImagenes catalogo = ObtenerCatalogoImagenes();
			ComposicionAlbum composicion = ObtenerComposicion();

			// Must run before the loop so that CuentaUso reflects the current composition.
			composicion.ActualizarCuentaDeUsoImagenes();

			foreach (ItemListaFotos foto in fotos)
			{
				if (foto.Archivo.CuentaUso > 0)
				{
					System.Windows.Forms.MessageBox.Show(this.Formulario, LiteralesAplicacion.AdvertenciaEliminarFotosEnUso, LiteralesAplicacion.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			string mensaje;
			// If the localized format string is malformed, string.Format throws, and an English
			// fallback message is used instead.
			try { mensaje = string.Format(LiteralesAplicacion.MensajeEliminarFotos, fotos.Length); }
			catch { mensaje = string.Format("Do you want to remove the selected photos ({0})?", fotos.Length); }

			DialogResult dr = MessageBox.Show(this.Formulario, mensaje, LiteralesAplicacion.Confirmacion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (DialogResult.No == dr) return;

			listaFotos.QuitarFotos(fotos);

			foreach (ItemListaFotos foto in fotos)
			{
				catalogo.QuitarArchivo(foto.Clave);
			}

			Modelo mod = this.ObtenerModelo();

			// With no model, the catalog change is made in memory only and is not saved or flagged
			// as pending here.
			if (null != mod)
			{
				mod.GuardarCatalogoFotos();
				mod.ExistenCambiosPendientes = true;
			}

			HabilitarComandos();
		}

		/// <summary>
		/// Starts a new search over the composition that matches figures using any of the selected
		/// photo keys, replacing any earlier search. BUSCAR_FOTO_SIG is deferred rather than called
		/// directly, and it shows the first match.
		/// </summary>
		[Comando(true, IdComando.BUSCAR_FOTO)]
		private void BUSCAR_FOTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;
			if (!listaFotos.ExisteFotoSeleccionada) return;

			String[] claves = listaFotos.ObtenerClavesFotosSeleccionadas();
			ComposicionAlbum composicion = ObtenerComposicion();

			busquedaFotos = new BusquedaComposicion(composicion);

			busquedaFotos.FiltrarPor(new FiltroFiguraUtilizaImagen(claves));

			HabilitarComandos();

			Comandos.DiferirComando(IdComando.BUSCAR_FOTO_SIG);
		}

		[Comando(false, IdComando.INVALIDAR_LISTA_HOJAS)]
		private void INVALIDAR_LISTA_HOJAS(object sender, System.EventArgs e)
		{
			listaHojas.InvalidarTodo();
		}

		/// <summary>
		/// Shows the variant chooser with the form, model, controller, currency format and text
		/// format. The using block disposes the dialog whichever button closed it.
		/// </summary>
		[Comando(false, IdComando.VARIANTES_ALBUM)]
		private void VARIANTES_ALBUM(object sender, EventArgs e)
		{
			if (!EsVisible) return;

			ComposicionAlbum composicion = ObtenerComposicion();

			using (Dialogos.DlgElegirVariante dlg = new Dialogos.DlgElegirVariante())
			{
				DialogResult dr = dlg.Mostrar(ObtenerFormulario(), ObtenerModelo(), ObtenerControlador(), this.GetCurrencyFormat(), this.FormatoTexto);
				if (DialogResult.OK != dr) return;
			}
		}

		/// <summary>
		/// Advances busquedaFotos to the next figure that has a composition frame which is a photo
		/// frame. It moves to that figure's page if it differs from the page selected at entry,
		/// selects the frame and keeps the search for the next call. Once no matches remain, the
		/// search is cleared, so later calls do nothing until BUSCAR_FOTO runs again.
		/// </summary>
		[Comando(false, IdComando.BUSCAR_FOTO_SIG)]
		private void BUSCAR_FOTO_SIG(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;

			if (null == busquedaFotos) return;
			PaginaComposicionBase paginaOriginal = ObtenerPaginaSeleccionada();

			// Clearing the selection first means nothing stays selected when no further match
			// exists.
			editorComposicion.VaciarSeleccion();

			while (busquedaFotos.BuscarFigura(out PaginaComposicionBase pagina, out Capa capa, out Fenvavik.ImageAlbum.Figuras.Figura figura))
			{
				if (figura.TieneComposicion)
				{
					MarcoComposicion marco = figura.MarcoComposicion;

					if (marco.EsMarcoFoto)
					{
						if (pagina != paginaOriginal)
						{
							IrAHoja(pagina);
						}

						editorComposicion.SeleccionarMarco((MarcoFoto)marco);

						HabilitarComandos();

						return;
					}
				}
			}

			busquedaFotos = null;
			HabilitarComandos();
		}

		/// <summary>
		/// Assigns the selected list photo only when the editor's selection is an editable photo
		/// frame; otherwise it only refreshes the commands.
		/// </summary>
		[Comando(false, IdComando.ASIGNAR_FOTO)]
		private void ASIGNAR_FOTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;
			if (!listaFotos.ExisteFotoSeleccionada) return;

			if (editorComposicion.EsMarcoFotoEditableSeleccionado)
			{
				AsignarFoto();
				ImprimirEstadistica();
				OcultarPanelTeclado();
			}

			HabilitarComandos();
		}

		/// <summary>
		/// Adds a photo frame through the editor, then updates statistics and commands.
		/// </summary>
		[Comando(true, IdComando.AGREGAR_MARCO_FOTO)]
		private void AGREGAR_MARCO_FOTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;

			editorComposicion.AgregarMarcoFoto();

			ImprimirEstadistica();
			HabilitarComandos();
		}

		/// <summary>
		/// Adds a text frame through the editor, then updates statistics and commands.
		/// </summary>
		[Comando(true, IdComando.AGREGAR_MARCO_TEXTO)]
		private void AGREGAR_MARCO_TEXTO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;

			editorComposicion.AgregarMarcoTexto();

			ImprimirEstadistica();
			HabilitarComandos();
		}

		/// <summary>
		/// Starts red-eye editing on the image of the selected frame, storing the selected page on
		/// the composition first, as AJUSTAR_AVANZADO does.
		/// </summary>
		[Comando(false, IdComando.RED_EYES)]
		private void RED_EYES(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			if (!ExistePaginaSeleccionada) return;

			ArchivoCatalogoImagenes fotoSeleccionada = editorComposicion.ObtenerImagenSeleccionada();
			if (fotoSeleccionada == null) return;

			ComposicionAlbum composicion = ObtenerComposicion();

			composicion.PaginaSeleccionada = this.ObtenerPaginaSeleccionada();

			ObtenerControlador().ComenzarEdicionRedEyes(fotoSeleccionada);
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Removes the current sheet after confirmation. The message shows one sheet times
		/// PaginasPorHoja pages, for example 2. Afterwards it goes to the next page, else the
		/// previous page, else Hojas.Inicial. Exceptions are swallowed, and finally restores the
		/// buttons even when the user cancels.
		/// </summary>
		private void QuitarHoja()
		{
			try
			{
				DesactivarEdicion(true);

				Formulario form = ObtenerFormulario();
				ComposicionAlbum composicion = ObtenerComposicion();
				int hojas = 1;
				string msg;
				// If formatting fails, the confirmation is shown with an empty message.
				try { msg = string.Format(LiteralesAplicacion.DlgAddSheet_ConfirmRemove, hojas * composicion.PaginasPorHoja); }
				catch { msg = string.Empty; }

				DialogResult dr = form.SolicitarConfirmacion(msg);
				if (DialogResult.OK != dr) return;

				PaginaComposicionBase paginaActual = ObtenerPaginaSeleccionada();
				// Both neighbours are captured before QuitarHoja, while paginaActual is still in
				// Hojas.
				PaginaComposicionBase paginaAnterior = composicion.Hojas.PaginaAnterior(paginaActual);
				PaginaComposicionBase paginaSiguiente = composicion.Hojas.PaginaSiguiente(paginaActual);

				composicion.QuitarHoja(paginaActual);
				if (paginaSiguiente != null)
				{
					IrAHoja(paginaSiguiente);
				}
				else if (paginaAnterior != null)
				{
					IrAHoja(paginaAnterior);
				}
				else
				{
					IrAHoja(composicion.Hojas.Inicial);
				}

				RecargarHojas();

				ImprimirEstadistica();

				Invalidar(false, false, null, true, null);
			}
			catch
			{
			}
			finally
			{
				DesactivarEdicion(false);
				HabilitarComandos();
			}
		}

		/// <summary>
		/// Reduces the sheet count to the chosen range. With 10 sheets now, rangoSel.Hojas of 6 and
		/// 2 pages per sheet, the confirmation shows (10 − 6) × 2 = 8 pages. Unlike QuitarHoja, it
		/// does not disable the sheet buttons, and exceptions reach the caller.
		/// </summary>
		private void QuitarHojas(int hojasActuales, RangoHojas rangoSel)
		{
			Formulario form = ObtenerFormulario();
			ComposicionAlbum composicion = ObtenerComposicion();
			int hojas = hojasActuales - rangoSel.Hojas;
			string msg;
			try { msg = string.Format(LiteralesAplicacion.DlgAddSheet_ConfirmRemove, hojas * composicion.PaginasPorHoja); }
			catch { msg = string.Empty; }

			DialogResult dr = form.SolicitarConfirmacion(msg);
			if (DialogResult.OK != dr) return;

			PaginaComposicionBase paginaSeleccionada = ObtenerPaginaSeleccionada();
			// hojas is reused as the out value, so the result message reports the count the
			// composition actually removed.
			if (composicion.QuitarHojas(rangoSel, out hojas))
			{
				// If the selected page was among those removed, the view moves to the last sheet.
				if (!composicion.Hojas.Contiene(paginaSeleccionada.Clave))
				{
					IrAHoja(composicion.Hojas.Ultima);
				}

				RecargarHojas();

				ImprimirEstadistica();

				Invalidar(false, false, null, true, null);

				try { msg = string.Format(LiteralesAplicacion.DlgAddSheet_MsgRemoved, hojas * composicion.PaginasPorHoja); }
				catch { msg = string.Empty; }

				form.MostrarMensaje(msg);
			}
		}

		/// <summary>
		/// true saves each sheet button's Enabled state into its field and disables the button;
		/// false restores the saved states. Calls must pair true then false, and a second true
		/// before false would overwrite the saved states with false.
		/// </summary>
		private void DesactivarEdicion(bool desactivar)
		{
			if (desactivar)
			{
				//deshabilita los botones
				this.buttonAddSheetsEnabled = this.buttonAddSheets.Enabled;
				this.buttonAddSheetEnabled = this.buttonAddSheet.Enabled;
				this.btnMoveUpEnabled = this.btnMoveUp.Enabled;
				this.btnMoveDownEnabled = this.btnMoveDown.Enabled;
				this.buttonRemoveSheetEnabled = this.buttonRemoveSheet.Enabled;

				this.buttonAddSheets.Enabled = false;
				this.buttonAddSheet.Enabled = false;
				this.btnMoveUp.Enabled = false;
				this.btnMoveDown.Enabled = false;
				this.buttonRemoveSheet.Enabled = false;
			}
			else
			{
				//habilita los botones
				this.buttonAddSheets.Enabled = this.buttonAddSheetsEnabled;
				this.buttonAddSheet.Enabled = this.buttonAddSheetEnabled;
				this.btnMoveUp.Enabled = this.btnMoveUpEnabled;
				this.btnMoveDown.Enabled = this.btnMoveDownEnabled;
				this.buttonRemoveSheet.Enabled = this.buttonRemoveSheetEnabled;
			}

			//transparencia a los botones dependiendo si estan habilitados o no
			this.buttonAddSheets.Appearance.AlphaLevel = this.buttonAddSheets.Enabled ? (short)255 : (short)75;
			this.buttonAddSheet.Appearance.AlphaLevel = this.buttonAddSheet.Enabled ? (short)255 : (short)75;
			this.btnMoveUp.Appearance.AlphaLevel = this.btnMoveUp.Enabled ? (short)255 : (short)75;
			this.btnMoveDown.Appearance.AlphaLevel = this.btnMoveDown.Enabled ? (short)255 : (short)75;
			this.buttonRemoveSheet.Appearance.AlphaLevel = this.buttonRemoveSheet.Enabled ? (short)255 : (short)75;
		}

		/// <summary>
		/// Inserts one sheet while keeping new sheets among the normal ones. On the back cover, it
		/// adds after the last normal sheet. On any other non-normal page, it adds before the first
		/// normal sheet. On a normal sheet, it adds directly after it. The view then moves to the
		/// new sheet if one was created.
		/// </summary>
		private void AgregarHoja()
		{
			try
			{
				DesactivarEdicion(true);

				ComposicionAlbum composicion = ObtenerComposicion();
				PaginaComposicionBase paginaActual = ObtenerPaginaSeleccionada();
				PaginaComposicionBase paginaAgregada = null;

				if (!paginaActual.EsHojaNormal)
				{
					if (paginaActual.EsContraportada)
					{
						paginaActual = composicion.ObtenerUltimaHojaNormal();
						paginaAgregada = composicion.AgregarHojaDespues((PaginaComposicion)paginaActual);
					}
					else
					{
						paginaActual = composicion.ObtenerPrimeraHojaNormal();
						paginaAgregada = composicion.AgregarHojaAntes((PaginaComposicion)paginaActual);
					}
				}
				else
				{
					paginaAgregada = composicion.AgregarHojaDespues((PaginaComposicion)paginaActual);
				}

				if (paginaAgregada != null)
				{
					IrAHoja(paginaAgregada);
				}

				RecargarHojas();

				ImprimirEstadistica();

				Invalidar(false, false, null, true, null);
			}
			catch
			{
			}
			finally
			{
				DesactivarEdicion(false);
				HabilitarComandos();
			}
		}

		/// <summary>
		/// Lets the composition add sheets for the chosen range. It reports the sheets added times
		/// PaginasPorHoja as pages. Unlike QuitarHojas, it asks for no confirmation and does not
		/// change the selected page.
		/// </summary>
		private void AgregarHojas(int hojasActuales, RangoHojas rangoSel)
		{
			try
			{
				DesactivarEdicion(true);

				Formulario form = ObtenerFormulario();
				ComposicionAlbum composicion = ObtenerComposicion();

				if (composicion.AgregarHojas(rangoSel, out int hojas))
				{
					RecargarHojas();

					ImprimirEstadistica();

					string msg;
					try { msg = string.Format(LiteralesAplicacion.DlgAddSheet_MsgAdded, hojas * composicion.PaginasPorHoja); }
					catch { msg = string.Empty; }

					form.MostrarMensaje(msg);
				}
			}
			catch
			{
			}
			finally
			{
				DesactivarEdicion(false);
				HabilitarComandos();
			}
		}

		[Comando(true, IdComando.MOVER_HOJA_ARRIBA)]
		private void MOVER_HOJA_ARRIBA(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			MoverHojaArriba();
		}

		[Comando(true, IdComando.MOVER_HOJA_ABAJO)]
		private void MOVER_HOJA_ABAJO(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			MoverHojaAbajo();
		}

		[Comando(true, IdComando.AGREGAR_HOJA)]
		private void AGREGAR_HOJA(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			AgregarHoja();
		}

		[Comando(true, IdComando.ELIMINAR_HOJA)]
		private void ELIMINAR_HOJA(object sender, EventArgs e)
		{
			if (!EsVisible) return;
			QuitarHoja();
		}

		/// <summary>
		/// Compares the current normal sheet count with the dialog's HojasMaximo: more sheets
		/// removes, fewer sheets adds, and an equal count does nothing. For example, 12 sheets with
		/// a maximum of 10 calls QuitarHojas. An empty range is ignored.
		/// </summary>
		[Comando(true, IdComando.AGREGAR_HOJAS)]
		private void AGREGAR_HOJAS(object sender, EventArgs e)
		{
			if (!EsVisible) return;

			ComposicionAlbum composicion = ObtenerComposicion();

			using (Dialogos.DlgAgregarHojas dlg = new Dialogos.DlgAgregarHojas())
			{
				DialogResult dr = dlg.Mostrar(ObtenerFormulario(), ObtenerModelo(), this.GetCurrencyFormat());
				if (DialogResult.OK != dr) return;

				RangoHojas rangoSel = dlg.RangoSeleccionado;

				if (!rangoSel.EsVacio)
				{
					int hojasActuales = composicion.Hojas.ContarHojasNormales();
					if (hojasActuales > rangoSel.HojasMaximo)
					{
						this.QuitarHojas(hojasActuales, rangoSel);
					}
					else if (hojasActuales < rangoSel.HojasMaximo)
					{
						this.AgregarHojas(hojasActuales, rangoSel);
					}
				}

				HabilitarComandos();
			}
		}

		/// <summary>
		/// Reconfigures the shared openFileDialog1 on each use for multi-selection of image files.
		/// IxOpenFileDialog.AnyCase builds the filter, and the chosen files are added to the
		/// catalog.
		/// </summary>
		[Comando(true, IdComando.AGREGAR_ARCHIVOS)]
		private void AGREGAR_ARCHIVOS(object sender, EventArgs e)
		{
			if (!EsVisible) return;

			openFileDialog1.Title = "";
			openFileDialog1.Multiselect = true;
			openFileDialog1.AddExtension = true;
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.Filter = IxOpenFileDialog.AnyCase(LiteralesAplicacion.ArchivosDeImagen + " (*.bmp;*.jpg;*.png;*.tif;*.gif)|*.bmp;*.jpg;*.png;*.tif;*.gif");

			DialogResult dr = openFileDialog1.ShowDialog(this.Formulario);
			if (DialogResult.OK != dr) return;

			CatalogoImagenes catalogo = ObtenerCatalogoImagenes();

			catalogo.AgregarArchivos(openFileDialog1.FileNames);
		}

		/// <summary>
		/// Swaps the current sheet with the next one, but only when both are normal sheets, so
		/// cover pages never move. The view then reselects pActual so the selection follows the
		/// moved sheet. Early returns still pass through finally.
		/// </summary>
		private void MoverHojaAbajo()
		{
			try
			{
				DesactivarEdicion(true);

				ComposicionAlbum composicion = ObtenerComposicion();

				if (composicion == null) return;

				PaginaComposicionBase pActual = ObtenerPaginaSeleccionada();
				PaginaComposicionBase pSiguiente = composicion.Hojas.PaginaSiguiente(pActual);

				if (pActual == null) return;
				if (pSiguiente == null) return;
				if (!pActual.EsHojaNormal) return;
				if (!pSiguiente.EsHojaNormal) return;

				listaHojas.IntercambiarHojas(pSiguiente, pActual);

				IrAHoja(pActual);

				RecargarHojas();

				ImprimirEstadistica();

				Invalidar(false, false, null, true, null);
			}
			catch
			{
			}
			finally
			{
				DesactivarEdicion(false);
				HabilitarComandos();
			}
		}

		/// <summary>
		/// Same as MoverHojaAbajo but with the previous sheet, and with the swap arguments ordered
		/// current first.
		/// </summary>
		private void MoverHojaArriba()
		{
			try
			{
				DesactivarEdicion(true);

				ComposicionAlbum composicion = ObtenerComposicion();

				if (composicion == null) return;

				PaginaComposicionBase pActual = ObtenerPaginaSeleccionada();
				PaginaComposicionBase pAnterior = composicion.Hojas.PaginaAnterior(pActual);

				if (pActual == null) return;
				if (pAnterior == null) return;
				if (!pActual.EsHojaNormal) return;
				if (!pAnterior.EsHojaNormal) return;

				listaHojas.IntercambiarHojas(pActual, pAnterior);

				IrAHoja(pActual);

				RecargarHojas();

				ImprimirEstadistica();

				Invalidar(false, false, null, true, null);
			}
			catch
			{
			}
			finally
			{
				DesactivarEdicion(false);
				HabilitarComandos();
			}
		}

		#endregion

		#region Eventos de componentes

		private void CatalogoImagenes_AlAgregarImagen(object sender, AgregarImagenEventArgs e)
		{
		}

		/// <summary>
		/// May be raised off the UI thread, so it re-invokes itself synchronously on the UI thread.
		/// Work is done only while the view is visible and the catalog is not disposed. The page is
		/// invalidated with the matching list photo, which may be null.
		/// </summary>
		private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
		{
			if (InvokeRequired)
			{
				DescargaImagenEventHandler d = new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
				Invoke(d, new object[] { sender, e });
				return;
			}

			if (EsVisible)
			{
				CatalogoImagenes catalogo = ObtenerCatalogoImagenes();
				if (!catalogo.IsDisposed)
				{
                    ItemListaFotos fotoAsociada = listaFotos.ObtenerFotoPorClave(e.Archivo.Clave);

                    // Si no se encuentra la foto entre la lista que tenemos es porque está marcada como que utiliza en diras que no hay que volver a generar

                    if (fotoAsociada == null && !e.Archivo.EstoyMarcadoComoError)
					{
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(catalogo.ObtenerXML());

                        // Buscamos en el catálogo la referencia
                        if (doc.SelectSingleNode("//invalida//ArchivoCatalogoImagenes[@clave='" + e.Archivo.Clave + "']")==null)
                        {
                            listaFotos.NotificarHayQueRegenerarMiniaturas(catalogo.ObtenerXML());
                            listaFotos.CargarCatalogo(catalogo);
                            listaFotos.NotificarTerminoMiniaturas();
							e.Archivo.EstoyMarcadoComoError = false;
						}
                    }

					Invalidar(true, true, ObtenerPaginaSeleccionada(), true, fotoAsociada);
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread. It empties the photo list when the cataloguing task failed and
		/// loads the catalog otherwise. The worker-thread call returns after Invoke, so only the
		/// UI-thread pass resets the item spacing.
		/// </summary>
		private void CatalogarImagenes_Finalizada(object sender, TareaEventArgs e)
		{
			if (InvokeRequired)
			{
				TareaEventHandler d = new TareaEventHandler(CatalogarImagenes_Finalizada);
				Invoke(d, new object[] { sender, e });
				return;
			}
			else
			{
				if (e.Tarea.TieneError)
				{
					//Vacía listaFotos y le informa de que no debe regenerar nada;
					listaFotos.Vaciar(true);
				}
				else
				{
					listaFotos.CargarCatalogo(ObtenerCatalogoImagenes());
				}
			}

			// Restablecer el tamaño del componente (doy por supuesto que no está en pregeneración):
			listaFotos.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingImagenes.Width, EstiloPresentacion.MiniaturasSpacingImagenes.Height);
		}

		/// <summary>
		/// Ignored while a drag is in progress. Otherwise it refreshes the statistics, the selected
		/// page and the commands after a design change.
		/// </summary>
		private void editorComposicion_AlModificarDiseño(object sender, EventArgs e)
		{
			if (editorComposicion.ExisteArrastreEnCurso) return;

			ImprimirEstadistica();

			Invalidar(false, true, ObtenerPaginaSeleccionada(), true, null);

			HabilitarComandos();
		}

		/// <summary>
		/// Keeps the selected-frame field and the keyboard panel in step with the editor. Paper and
		/// text selections clear the field, and only text shows the keyboard. Any other selection
		/// stores the editor's photo frame and hides the keyboard.
		/// </summary>
		private void editorComposicion_AlModificarSeleccion(object sender, EventArgs e)
		{
			if (editorComposicion.EsMarcoPapelSeleccionado)
			{
				EstablecerMarcoSeleccionado(null);
				OcultarPanelTeclado();
			}
			else if (editorComposicion.EsMarcoTextoSeleccionado)
			{
				EstablecerMarcoSeleccionado(null);
				MostrarPanelTeclado();
			}
			else
			{
				MarcoFoto marco = editorComposicion.ObtenerMarcoFotoSeleccionado();
				EstablecerMarcoSeleccionado(marco);
				OcultarPanelTeclado();
			}

			HabilitarComandos();
		}

    #endregion
  }
}
