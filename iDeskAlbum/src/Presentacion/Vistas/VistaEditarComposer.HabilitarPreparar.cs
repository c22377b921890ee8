/*
 * Keeps the composition editor's commands, menus and tools enabled or visible to match the
 * selected page, the locks and the current selection, and prepares the editor, thumbnail lists,
 * material folders, events and tasks of the view. HabilitarComandos runs the edit, design, framing
 * and effects checks, which record each command's state through Comandos.HabilitarComando, and
 * only then applies them with Comandos.HabilitarControles. Several commands get a state in more
 * than one group, so the last call wins. HabilitarComandosEfectos reads modIDESK, which this file
 * assigns only in PrepararHerramientas, called at the end of PrepararControles.
 */
#region

using System;
using System.Drawing;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.Infra.Aplicacion;
using Fenvavik.Util.Imagenes.Ajustes;
using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.iDesk.MaterialNavigator;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Operacion.Tareas;
using fenvavik.ProductModel.Material;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;

#endregion

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Vista para editar composer.
	/// </summary>
	public partial class VistaEditarComposer : VistaEditarComposerBase
	{
		#region METODOS PRIVADOS
		
		/// <summary>
		/// Enables the comandos.
		/// </summary>
		protected override void HabilitarComandos()
		{
			// The order matters: HabilitarComandosEfectos runs after HabilitarComandosEncuadre and
			// overwrites the states that group gave to the adjust, red eye, sepia, grayscale and
			// opacity commands.
			HabilitarComandosEdicion();
			HabilitarComandosDiseño();
			HabilitarComandosEncuadre();
			HabilitarComandosEfectos();
			// Runs once all four groups have recorded their states, so each command's last
			// recorded value is the one used.
			Comandos.HabilitarControles();
			HabilitarMenus();
			HabilitarToolVariantes();
			HabilitarPaletasComposicion();
		}
		
		
		/// <summary>
		/// Habilitar la herramienta de las variantes.
		/// </summary>
		private void HabilitarToolVariantes()
		{
			// The variants tool is shown only when a composition exists and its variant selector
			// holds at least one entry; with no composition its visibility is left as it was.
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();
			if(tbm != null) {
				ToolBase tb = tbm.Tools[IdComando.VARIANTES_ALBUM.ToString()];
				if(tb != null) {
					
					Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = this.ObtenerComposicion();
					if(composicion != null)
						tb.SharedProps.Visible = (composicion != null && composicion.SelectorVariantes != null && composicion.SelectorVariantes.Cuenta > 0);
				}
			}
		}
		
		/// <summary>
		/// Habilitar comandos edicion.
		/// </summary>
		private void HabilitarComandosEdicion()
		{
			// Receives, through the out parameter of EsComandoHabilitado, the name of the action
			// that undo or redo would act on.
			String txtComando = string.Empty;
			
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();
			
			// Every edit command needs a selected page; each one also asks the editor whether it
			// can run the command in its current state.
			bool existePagina = ExistePaginaSeleccionada;
			// Paste, cut and delete also need an unlocked design. Copy, select all, undo and redo
			// only need a selected page.
			bool editarComposicion = existePagina && !EsDiseñoBloqueado;
			
			// Habilitar comando seleccionar
			
			bool habilitar = existePagina && editorComposicion.EsComandoHabilitado(IdComando.SELECCIONAR_TODO);
			Comandos.HabilitarComando(IdComando.SELECCIONAR_TODO, habilitar);
			
			// Habilitar comando copiar
			
			habilitar = existePagina && editorComposicion.EsComandoHabilitado(IdComando.EDITAR_COPIAR);
			Comandos.HabilitarComando(IdComando.EDITAR_COPIAR, habilitar);
			
			// Habilitar comando pegar
			
			habilitar = existePagina && editarComposicion
				&& editorComposicion.EsComandoHabilitado(IdComando.EDITAR_PEGAR);
			Comandos.HabilitarComando(IdComando.EDITAR_PEGAR, habilitar);
			
			// Habilitar comando rehacer
			
			txtComando = string.Empty;
			// For example, if the editor reports an action name, the tooltip becomes
			// ComandoRehacer, a space and the lowercased translation of that name; when redo is
			// disabled the tooltip is just ComandoRehacer.
			habilitar = existePagina && editorComposicion.EsComandoHabilitado(IdComando.EDITAR_REHACER, out txtComando);
			Comandos.HabilitarComando(IdComando.EDITAR_REHACER, habilitar);
			
			string key = IdComando.EDITAR_REHACER.ToString();
			// Exists guards the indexer, because the redo tool may not be registered in the
			// toolbars manager.
			if(tbm.Tools.Exists(key)) {
				ToolBase tool = tbm.Tools[key];
				tool.SharedProps.ToolTipText = habilitar ? LiteralesAplicacion.ComandoRehacer + " " + Traductor.Traducir(txtComando).ToLower() : LiteralesAplicacion.ComandoRehacer;
			}
			
			// Habilitar comando deshacer
			
			txtComando = string.Empty;
			// Same scheme as redo: txtComando is reset first so a value left from the redo query
			// cannot leak into the undo tooltip.
			habilitar = existePagina && editorComposicion.EsComandoHabilitado(IdComando.EDITAR_DESHACER, out txtComando);
			Comandos.HabilitarComando(IdComando.EDITAR_DESHACER, habilitar);
			
			key = IdComando.EDITAR_DESHACER.ToString();
			if(tbm.Tools.Exists(key)) {
				ToolBase tool = tbm.Tools[key];
				tool.SharedProps.ToolTipText = habilitar ? LiteralesAplicacion.ComandoDeshacer + " " + Traductor.Traducir(txtComando).ToLower() : LiteralesAplicacion.ComandoDeshacer;
			}
			
			// Habilitar comando suprimir
			
			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.EDITAR_ELIMINAR);
			Comandos.HabilitarComando(IdComando.EDITAR_ELIMINAR, habilitar);
			
			// Habilitar comando cortar
			
			habilitar = existePagina && editarComposicion
				&& editorComposicion.EsComandoHabilitado(IdComando.EDITAR_CORTAR);
			Comandos.HabilitarComando(IdComando.EDITAR_CORTAR, habilitar);
		}
		
		/// <summary>
		/// Habilitar comandos encuadre.
		/// </summary>
		private void HabilitarComandosEncuadre()
		{
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();
			
			bool existePagina = ExistePaginaSeleccionada;
			
			bool editarComposicion;
			// The framing commands depend on the editor's current selection, not on the design
			// lock used by the edit and design groups.
			bool existeSeleccion = editorComposicion.ExisteSeleccion;
			
			// Habilitar comandos quitar y eliminar.
			
			editarComposicion = existePagina && existeSeleccion && !editorComposicion.EsMarcoTextoSeleccionado;
			// A paper frame in the selection limits what can be done: remove is allowed only while
			// the background is unlocked, and delete and insert are never allowed.
			bool bContieneMarcoPapel = editorComposicion.SeleccionContieneMarcoPapel;
			Comandos.HabilitarComando(IdComando.QUITAR, editarComposicion && (!bContieneMarcoPapel || !EsFondoBloqueado));
			// For example, with a paper frame selected and the background unlocked, QUITAR is
			// enabled and ELIMINAR and INSERTAR are disabled; INTERCAMBIAR below also needs
			// exactly two selected figures.
			Comandos.HabilitarComando(IdComando.ELIMINAR, editarComposicion && !bContieneMarcoPapel);
			
			// Habilitar comando insertar.
			
			Comandos.HabilitarComando(IdComando.INSERTAR, editarComposicion && !bContieneMarcoPapel);
			
			// Habilitar comando intercambiar.
			
			Comandos.HabilitarComando(IdComando.INTERCAMBIAR, editarComposicion && 2 == editorComposicion.CuentaFigurasSeleccionadas);
			
			// These three states are recomputed by HabilitarComandosEfectos with the same
			// condition plus the active-adjustment checks, so the values set here do not last.
			editarComposicion = existePagina && existeSeleccion && editorComposicion.EsMarcoConImagenSeleccionado;
			Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, editarComposicion);
			Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, editarComposicion);
			Comandos.HabilitarComando(IdComando.RED_EYES, editarComposicion);
			
			
			// Modificar zoom
			
			editarComposicion = existePagina && editorComposicion.EsComandoHabilitado(IdComando.ZOOM_MAS);
			
			// The editor is asked only about ZOOM_MAS, and that one answer drives zoom, move,
			// rotate, effects and opacity in this method.
			Comandos.HabilitarComando(IdComando.ZOOM_TODO, editarComposicion);
			Comandos.HabilitarComando(IdComando.ZOOM_ENCAJAR, editarComposicion);
			Comandos.HabilitarComando(IdComando.ZOOM_MAS, editarComposicion);
			Comandos.HabilitarComando(IdComando.ZOOM_MENOS, editarComposicion);
			
			// Mover la imagen
			
			Comandos.HabilitarComando(IdComando.MOVER_O, editarComposicion);
			Comandos.HabilitarComando(IdComando.MOVER_E, editarComposicion);
			Comandos.HabilitarComando(IdComando.MOVER_N, editarComposicion);
			Comandos.HabilitarComando(IdComando.MOVER_S, editarComposicion);
			
			// Rotar la imagen
			
			Comandos.HabilitarComando(IdComando.ROTAR_I, editarComposicion);
			Comandos.HabilitarComando(IdComando.ROTAR_D, editarComposicion);
			
			// Efectos sepia y grayscale
			
			Comandos.HabilitarComando(IdComando.SEPIA, editarComposicion);
			// HabilitarComandosEfectos sets sepia, grayscale and remove effects again from the
			// same ZOOM_MAS check.
			Comandos.HabilitarComando(IdComando.GRAYSCALE, editarComposicion);
			Comandos.HabilitarComando(IdComando.QUITAR_EFECTOS, editarComposicion);
			
			// Opacidad
			
			Comandos.HabilitarComando(IdComando.OPACIDAD_100, editarComposicion);
			// These opacity states are later replaced by HabilitarComandosEfectos, which asks the
			// editor about OPACIDAD_25 instead.
			Comandos.HabilitarComando(IdComando.OPACIDAD_75, editarComposicion);
			Comandos.HabilitarComando(IdComando.OPACIDAD_50, editarComposicion);
			Comandos.HabilitarComando(IdComando.OPACIDAD_25, editarComposicion);
		}
		
		
		/// <summary>
		/// Habilita the comandos efectos.
		/// </summary>
		private void HabilitarComandosEfectos()
		{
			bool existePagina = ExistePaginaSeleccionada;
			bool existeSeleccion = editorComposicion.ExisteSeleccion;
			
			// Image adjustments need a selected frame that holds an image; this value is the base
			// for each apply and remove pair below.
			bool habilitar = existePagina && existeSeleccion && editorComposicion.EsMarcoConImagenSeleccionado;
			
			Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, habilitar);
			Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, habilitar);
			Comandos.HabilitarComando(IdComando.RED_EYES, habilitar);
			Comandos.HabilitarComando(IdComando.RED_EYES_ISYS, habilitar);
			Comandos.HabilitarComando(IdComando.PERFECT_COLOR, habilitar);
			Comandos.HabilitarComando(IdComando.AJUSTAR_AVANZADO, habilitar);

			// All flags start false, so with no image frame selected, or no image found, every
			// apply command keeps habilitar and every remove command is disabled.
			bool viesusActivo = false;
			bool autoColorActivo = false;
			bool perfectColorActivo = false;
			bool amdActivo = false;
			
			if(habilitar && editorComposicion.EsMarcoConImagenSeleccionado)
			{
				// A null image leaves the flags false, as if no adjustment were active.
				ArchivoCatalogoImagenes imagen = editorComposicion.ObtenerImagenSeleccionada();
				if(imagen != null)
				{
					OpsAjusteImagen ajuste = imagen.Ajuste.Operaciones;
					// Automatic improvement counts as active unless the image's adjustment
					// operations have it turned off.
					viesusActivo = !ajuste.TieneMejoraAutomaticaDesactivada;
					autoColorActivo = ajuste.TieneAjusteActivo(Fenvavik.Util.Imagenes.TipoOpAjusteImagen.AjusteAuto);
					perfectColorActivo = ajuste.TieneAjusteActivo(Fenvavik.Util.Imagenes.TipoOpAjusteImagen.PerfectColorNetServer);
				}
			}
			
			// True when either the auto adjustment or the PerfectColor server adjustment is
			// active.
			amdActivo = autoColorActivo ? true : perfectColorActivo;
			// Only the command of the adjustment in use is recomputed; the other keeps the plain
			// habilitar value set above. For example, with PerfectlyClear in use and AjusteAuto
			// active, PERFECT_COLOR is disabled, while AJUSTAR_AUTO stays enabled but is hidden by
			// PrepararHerramientas.
			if(modIDESK.DeskController.UsePerfectlyClear)
			{
				Comandos.HabilitarComando(IdComando.PERFECT_COLOR, habilitar && !amdActivo);
			}
			else 
			{
				Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, habilitar && !amdActivo);
			}
			// Apply and remove form a pair: remove is enabled only while an adjustment is active,
			// so at most one of the two is enabled for the mode in use.
			Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, habilitar ? amdActivo : false);
			
			// The same apply and remove pairing for the automatic improvement, based on
			// viesusActivo.
			Comandos.HabilitarComando(IdComando.AJUSTAR_VIESUS, habilitar && !viesusActivo);
			Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_VIESUS, habilitar ? viesusActivo : false);
			
			// Effects follow the editor's zoom answer, matching the value the framing group gave
			// them.
			habilitar = existePagina && editorComposicion.EsComandoHabilitado(IdComando.ZOOM_MAS);

			Comandos.HabilitarComando(IdComando.SEPIA, habilitar);
			Comandos.HabilitarComando(IdComando.GRAYSCALE, habilitar);
			Comandos.HabilitarComando(IdComando.QUITAR_EFECTOS, habilitar);
			
			// Opacity is gated by one representative command, OPACIDAD_25, and the result is
			// applied to all four levels.
			habilitar = existePagina && editorComposicion.EsComandoHabilitado(IdComando.OPACIDAD_25);
			Comandos.HabilitarComando(IdComando.OPACIDAD_25, habilitar);
			Comandos.HabilitarComando(IdComando.OPACIDAD_50, habilitar);
			Comandos.HabilitarComando(IdComando.OPACIDAD_75, habilitar);
			Comandos.HabilitarComando(IdComando.OPACIDAD_100, habilitar);
		}
		
		/// <summary>
		/// Habilita the comandos diseño.
		/// </summary>
		private void HabilitarComandosDiseño()
		{
			String txtComando = string.Empty;
			
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();
			
			bool existePagina = ExistePaginaSeleccionada;
			bool editarComposicion = existePagina && !EsDiseñoBloqueado;
			
			// Equal to editarComposicion: frames can be added whenever a page is selected and the
			// design is not locked.
			bool habilitar = !existePagina ? false : editarComposicion;
			
			// Habilitar agregar marcos
			
			Comandos.HabilitarComando(IdComando.AGREGAR_MARCO_FOTO, habilitar);
			Comandos.HabilitarComando(IdComando.AGREGAR_MARCO_TEXTO, habilitar);

			// Habilitar comando alineaciones

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.ALINEAR_N);
			// Each design group asks the editor about one representative command and applies the
			// result to every command in the group.
			Comandos.HabilitarComando(IdComando.ALINEAR_N, habilitar);
			Comandos.HabilitarComando(IdComando.ALINEAR_S, habilitar);
			Comandos.HabilitarComando(IdComando.ALINEAR_E, habilitar);
			Comandos.HabilitarComando(IdComando.ALINEAR_O, habilitar);
			Comandos.HabilitarComando(IdComando.ALINEAR_C, habilitar);
			Comandos.HabilitarComando(IdComando.ALINEAR_H, habilitar);
			Comandos.HabilitarComando(IdComando.ALINEAR_V, habilitar);

			// Habilitar comando centrar

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.CENTRAR);
			Comandos.HabilitarComando(IdComando.CENTRAR, habilitar);
			Comandos.HabilitarComando(IdComando.CENTRAR_V, habilitar);
			Comandos.HabilitarComando(IdComando.CENTRAR_H, habilitar);

			// Habilitar comandos rotacines

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.ROTAR_90);
			Comandos.HabilitarComando(IdComando.ROTAR_90, habilitar);
			Comandos.HabilitarComando(IdComando.ROTAR_15, habilitar);
			Comandos.HabilitarComando(IdComando.ROTAR_15N, habilitar);
			Comandos.HabilitarComando(IdComando.VOLTEAR_E, habilitar);
			Comandos.HabilitarComando(IdComando.VOLTEAR_O, habilitar);
			Comandos.HabilitarComando(IdComando.VOLTEAR_H, habilitar);
			Comandos.HabilitarComando(IdComando.VOLTEAR_V, habilitar);

			// Habilitar comandos enviar atras y enviar al frente

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.ENVIAR_ATRAS);
			Comandos.HabilitarComando(IdComando.ENVIAR_ATRAS, habilitar);
			Comandos.HabilitarComando(IdComando.ENVIAR_AL_FRENTE, habilitar);

			// Habilitar comandos de igualar

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.IGUALAR);
			Comandos.HabilitarComando(IdComando.IGUALAR, habilitar);
			Comandos.HabilitarComando(IdComando.IGUALAR_H, habilitar);
			Comandos.HabilitarComando(IdComando.IGUALAR_V, habilitar);

			// Habilitar comandos de formas de marco

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.FORMA_RECTANGULO);
			Comandos.HabilitarComando(IdComando.FORMA_RECTANGULO, habilitar);
			Comandos.HabilitarComando(IdComando.FORMA_ELIPSE, habilitar);

			// Habilitar bordes

			habilitar = existePagina && editarComposicion && editorComposicion.EsComandoHabilitado(IdComando.QUITAR_BORDES);
			// Borders and shadow are all gated by the editor's answer for QUITAR_BORDES.
			Comandos.HabilitarComando(IdComando.QUITAR_BORDES, habilitar);
			Comandos.HabilitarComando(IdComando.BORDES_1, habilitar);
			Comandos.HabilitarComando(IdComando.BORDES_2, habilitar);
			Comandos.HabilitarComando(IdComando.BORDES_3, habilitar);
			Comandos.HabilitarComando(IdComando.BORDES_4, habilitar);
			Comandos.HabilitarComando(IdComando.BORDES_5, habilitar);
			Comandos.HabilitarComando(IdComando.BORDES_6, habilitar);
			Comandos.HabilitarComando(IdComando.SOMBRA, habilitar);
			Comandos.HabilitarComando(IdComando.QUITAR_SOMBRA, habilitar);
		}
		
		/// <summary>
		/// Habilitar menus.
		/// </summary>
		private void HabilitarMenus()
		{
			// Each menu is passed in turn to HabilitarMenu with the same toolbars manager.
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();
			
			// Menu efectos
			
			HabilitarMenu(tbm, IdMenu.MenuEfectos);
			
			// Menu marco
			
			HabilitarMenu(tbm, IdMenu.MenuMarco);
			
			// Menu igualar
			
			HabilitarMenu(tbm, IdMenu.MenuIgualar);
			
			// Menu centrar
			
			HabilitarMenu(tbm, IdMenu.MenuCentrar);
			
			// Menu alinear
			
			HabilitarMenu(tbm, IdMenu.MenuAlinear);
			
			// Menu organizar
			
			HabilitarMenu(tbm, IdMenu.MenuOrganizar);
			
			// Menu editar
			
			HabilitarMenu(tbm, IdMenu.MenuEdicion);
			
			// Menu ajustes
			
			HabilitarMenu(tbm, IdMenu.MenuAjustes);
			
			// Menu agregar
			
			HabilitarMenu(tbm, IdMenu.MenuAgregar);
			
			// Menu fotos
			
			HabilitarMenu(tbm, IdMenu.MenuFotos);
		}
		
		/// <summary>
		/// Prepara los controles necesarios.
		/// </summary>
		private void PrepararControles()
		{
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();

			// Attaches the edit context menu of the toolbars manager to the composition editor by
			// its menu key.
			tbm.SetContextMenuUltra(editorComposicion, IdMenu.MenuContextoEditar.ToString());
			editorComposicion.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
			// Text frames start with the default font of the desk appearance.
			editorComposicion.FuenteMarcosTexto = GetDeskAppearance().DefaultTextFrameFont;
			
			// Paleta de herramientas flotante.
			
			PaletaHerramientasEditor paleta = editorComposicion.PaletaHerramientas;
			// The floating tool palette takes its tooltips from the application literals.
			paleta.ToolTipRotarDer = LiteralesAplicacion.ToolTipRotarDer;
			paleta.ToolTipRotarIzq = LiteralesAplicacion.ToolTipRotarIzq;
			paleta.ToolTipZoomMas = LiteralesAplicacion.ToolTipZoomMas;
			paleta.ToolTipZoomMenos = LiteralesAplicacion.ToolTipZoomMenos;
			paleta.ToolTipZoomTodo = LiteralesAplicacion.ToolTipZoomTodo;
			paleta.ToolTipEncajar = LiteralesAplicacion.ToolTipEncajar;
			paleta.ToolTipQuitarFoto = LiteralesAplicacion.ToolTipQuitarFoto;
			paleta.ToolTipEditarFoto = LiteralesAplicacion.ToolTipEditarFoto;
			
			// Lista de miniaturas
			
			listaFotos.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
			// Texts the thumbnail list shows while an image downloads, when it is missing and when
			// it is already in use.
			listaFotos.TextoImagenNoDisponible = LiteralesAplicacion.ImagenNoDisponible;
			listaFotos.TextoImagenEnUso = LiteralesAplicacion.ImagenEnUso;

			// Loads the material list and capability flags and fills the design, background and
			// clipart lists before the photo list is sized.
			PrepararControlMaterial();
			
			listaFotos.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaImagenes;
			listaFotos.Alignment = System.Windows.Forms.ListViewAlignment.Top;
			listaFotos.AutoArrange = true;
			listaFotos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
			
			// Editor de texto
			
			editorTexto = ObtenerControlador().ObtenerFormEditorTexto();
			// The text editor form is owned by the view's form and associated with the composition
			// editor it edits.
			editorTexto.Owner = Formulario;
			editorTexto.Location = new Point(190, 72);
			// PrepararHerramientas, called next, also sets modIDESK, which the effects group reads
			// every time commands are enabled.
			editorTexto.AsociarEditor(editorComposicion);
			
			// Preparar opciones de visibilidad de herramientas.
			
			PrepararHerramientas();
			
		}
		
		private void PrepararControlMaterial()
		{
			// materialList may be null; PrepararFondos and PrepararCliparts choose a fixed set of
			// folder titles in that case.
			materialList = ((ControladorIDeskComposer)ObtenerControlador()).ObtenerDeskController().MaterialList;
			carpetaMisCliparts = ((ControladorIDeskComposer)ObtenerControlador()).ObtenerDeskController().CarpetaMisCliparts;
			carpetaMisFondos = ((ControladorIDeskComposer)ObtenerControlador()).ObtenerDeskController().CarpetaMisFondos;

			listaDiseños.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
			listaFondos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
			listaCliparts.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
			
			listaDiseños.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaDiseños;
			listaCliparts.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaCliparts;
			listaFondos.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaFondos;
			
			Modelo modelo = ObtenerModelo();
			// The capability flags and size limits are read only when the model is a
			// ModeloIDeskComposer; otherwise the fields keep whatever values they already had.
			if(modelo is ModeloIDeskComposer)
			{
				this.canDonwloadMaterial = ((ModeloIDeskComposer)modelo).DeskController.CanDonwloadMaterial;
				this.canUserAddCliparts = ((ModeloIDeskComposer)modelo).DeskController.CanAddCliparts;
				this.canUserAddBackgrounds = ((ModeloIDeskComposer)modelo).DeskController.CanAddBackgrounds;
				this.CLIPARTS_MAX_WIDTH = ((ModeloIDeskComposer)modelo).DeskController.MaxWidthCliparts;
				this.CLIPARTS_MAX_HEIGHT = ((ModeloIDeskComposer)modelo).DeskController.MaxHeightCliparts;
				this.BACKGROUND_MAX_WIDTH = ((ModeloIDeskComposer)modelo).DeskController.MaxWidthBackgrounds;
				this.BACKGROUND_MAX_HEIGHT = ((ModeloIDeskComposer)modelo).DeskController.MaxHeightBackgrounds;		
			}
			
			// An add button is shown only when material can be downloaded and the user is also
			// allowed to add that kind of material.
			btnAddBackgrounds.Visible = 
				canDonwloadMaterial && canUserAddBackgrounds;
			btnAddCliparts.Visible =
				canDonwloadMaterial && canUserAddCliparts;

			// These run after materialList is assigned above, which decides how their folder
			// titles are built.
			PrepararDiseños();
			PrepararFondos();
			PrepararCliparts();
		}
		
		private void PrepararDiseños()
		{
			listaDiseños.TextoNumeroDeMarcos = LiteralesAplicacion.NumeroDeMarcos;
		}
		
		private void PrepararFondos()
		{
			// With no material list, six fixed titles are used: the texture folder followed by
			// five background categories.
			if (materialList == null)
			{
				// backward comp.
				listaFondos.TitulosCarpetas.AddRange(new string[]{
				                                     	LiteralesAplicacion.Textura,
				                                     	LiteralesAplicacion.CategoriaFondos1, 
				                                     	LiteralesAplicacion.CategoriaFondos2, 
				                                     	LiteralesAplicacion.CategoriaFondos3, 
				                                     	LiteralesAplicacion.CategoriaFondos4, 
				                                     	LiteralesAplicacion.CategoriaFondos5});
				return;
			}

			// Otherwise the texture folder comes first, then each background material in list
			// order, then CategoriaFondos1000 last; for example, two background materials give
			// four titles.
			listaFondos.TitulosCarpetas.Add(LiteralesAplicacion.Textura);
			foreach(Material m in materialList)
			{
				// Materials of other types, such as cliparts, are skipped here.
				if (m.MaterialType == enumMaterialType.Backgroud)
					listaFondos.TitulosCarpetas.Add(m.MaterialLanguageVariable);
			}
			listaFondos.TitulosCarpetas.Add(LiteralesAplicacion.CategoriaFondos1000);
		}
		
		private void PrepararCliparts()
		{
			// With no material list, six fixed titles are used: the clipart folder followed by
			// five clipart categories.
			if (materialList == null)
			{
				// backward comp.
				listaCliparts.TitulosCarpetas.AddRange(new string[]{
				                                       	LiteralesAplicacion.Clipart,
				                                       	LiteralesAplicacion.CategoriaCliparts1, 
				                                       	LiteralesAplicacion.CategoriaCliparts2, 
				                                       	LiteralesAplicacion.CategoriaCliparts3, 
				                                       	LiteralesAplicacion.CategoriaCliparts4, 
				                                       	LiteralesAplicacion.CategoriaCliparts5});
				return;
			}
			
			// The clipart folder comes first, then each clipart material in list order, then
			// CategoriaCliparts1000 last.
			listaCliparts.TitulosCarpetas.Add(LiteralesAplicacion.Clipart);
			foreach(Material m in materialList)
			{
				if (m.MaterialType == enumMaterialType.Cliparts)
					listaCliparts.TitulosCarpetas.Add(m.MaterialLanguageVariable);
			}
			listaCliparts.TitulosCarpetas.Add(LiteralesAplicacion.CategoriaCliparts1000);
		}
		
		/// <summary>
		/// Prepara los controles de la herramienta.
		/// </summary>
		private void PrepararHerramientas()
		{
			
			// modIDESK is assigned here and read again by HabilitarComandosEfectos to choose which
			// adjustment command to recompute.
			modIDESK = ObtenerModelo() as ModeloIDeskComposer;
			
			ToolBase t;
			UltraToolbarsManager tbm = this.ObtenerToolbarsManager();
			// Tools of the adjustment not in use are hidden: with PerfectlyClear the red eye and
			// auto adjust tools, otherwise the PerfectColor and RED_EYES_ISYS tools. This method
			// only hides tools and never shows them.
			if (modIDESK.DeskController.UsePerfectlyClear)
			{
				t = tbm.Tools[IdComando.RED_EYES.ToString()];
				if (t != null)
					t.SharedProps.Visible = false;
				
				t = tbm.Tools[IdComando.AJUSTAR_AUTO.ToString()];
				if (t != null)
					t.SharedProps.Visible = false;
			}
			else
			{
				t = tbm.Tools[IdComando.PERFECT_COLOR.ToString()];
				if (t != null)
					t.SharedProps.Visible = false;
				
				t = tbm.Tools[IdComando.RED_EYES_ISYS.ToString()];
				if (t != null)
					t.SharedProps.Visible = false;
			}
			
			// The advanced adjustment tool is hidden when the desk controller does not allow
			// advanced editing.
			if (!modIDESK.DeskController.AdvancedEdit)
			{
				t = tbm.Tools[IdComando.AJUSTAR_AVANZADO.ToString()];
				if (t != null)
					t.SharedProps.Visible = false;
			}
		}
		
		/// <summary>
		/// Prepara los eventos soportados por la vista.
		/// </summary>
		private void PrepararEventos() {
			Modelo modelo = ObtenerModelo();
			
			// Catalogo de imagenes.
			modelo.CatalogoImagenes.AlAgregarImagen += new AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
			// The catalog handlers added here are removed by DesacoplarEventos.
			modelo.CatalogoImagenes.AlDescargarImagen += new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
			
			// Eventos desktop
			iDeskMaterialNavigatorController materialController = ((ControladorIDeskComposer)ObtenerControlador()).ObtenerDeskController().MaterialNavigatorController;
			// The material navigator events are subscribed only when the desk controller provides
			// a navigator controller.
			if (materialController != null)
			{
				// fondos
				materialController.AddMyBackgrounds
					+= new MaterialAddMyBackgroundsEventHandler(materialController_AddMyBackgrounds);
				
				// cliparts
				materialController.AddMyCliparts
					+= new MaterialAddMyClipartsEventHandler(materialController_AddMyCliparts);
				
				// imagenes
				materialController.AddMyImages
					+= new MaterialAddMyImagesEventHandler(materialController_AddMyImages);
			}
		}
		
		/// <summary>
		/// Elimina los eventos soportados por la vista.
		/// </summary>
		private void DesacoplarEventos() {
			Modelo modelo = ObtenerModelo();
			
			// Catalogo de imagenes.
			modelo.CatalogoImagenes.AlAgregarImagen -= new AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
			// Removing with a new delegate instance works because delegates compare equal when
			// they have the same target and method.
			modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
		}
		
		/// <summary>
		/// Prepara las tareas y sus respectivos eventos.
		/// </summary>
		private void PrepararTareas()
		{
			// The task is looked up by its id and type, and CatalogarImagenes_Finalizada runs when
			// the catalog task finishes.
			TareaBase t = this.Controlador.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes, typeof(TareaCatalogarImagenes));
			t.AlFinalizarTarea += new Fenvavik.Aplicacion.Operacion.TareaEventHandler(CatalogarImagenes_Finalizada);
		}
		#endregion
	}
}
