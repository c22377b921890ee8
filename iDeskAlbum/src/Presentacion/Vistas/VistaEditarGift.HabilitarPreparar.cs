/*
 * Decides, on each refresh, which commands, menus and tools of the gift editing view are enabled
 * or visible, and sets up the view's controls, events and tasks once. HabilitarComandos runs the
 * edit, design, framing and effects groups in that order. Each group reads the selected page, the
 * design lock and the selection state of editorComposicion, and passes one boolean per IdComando
 * to Comandos; the controls, menus, variants tool and palettes are handled after that.
 * PrepararControles ends with PrepararHerramientas, which stores modIDESK. The effects group reads
 * that field on every refresh, so preparation has to run before the first refresh.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.Util;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;
using AjusteImagen = Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes;
using fenvavik.ProductModel.Material;

using iDeskAlbum.Operacion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion.Tareas;
using iDeskAlbum.Presentacion.Formularios;



namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
	/// Vista de edición de compaginaciones de álbum.
	/// </summary>
	public partial class VistaEditarGift : VistaEditarComposerBase
	{

        #region --- Métodos privados ---

        /// <summary>
        /// Habilita las opciones del menú.
        /// </summary>
		protected override void HabilitarComandos()
		{
			// Some commands are set by more than one group. AJUSTAR_AUTO, QUITAR_AJUSTE_AUTO,
			// RED_EYES, SEPIA, GRAYSCALE, QUITAR_EFECTOS and the four OPACIDAD commands are set in
			// HabilitarComandosEncuadre and again in HabilitarComandosEfectos, which is called
			// after it.
			HabilitarComandosEdicion();
			HabilitarComandosDiseño();
			HabilitarComandosEncuadre();
			HabilitarComandosEfectos();

			// Called only once every per-command state of this pass has been passed to Comandos;
			// menus, the variants tool and the palettes are handled after it.
			Comandos.HabilitarControles();
			HabilitarMenus();
			HabilitarToolVariantes();
            HabilitarPaletasComposicion();
		}


        /// <summary>
        /// Habilita la herramienta de variantes.
        /// </summary>
        private void HabilitarToolVariantes()
        {
            // Shows the variants tool only when there is a composition whose SelectorVariantes
            // exists and has Cuenta above zero. For example, a selector with Cuenta 0 hides the
            // tool. A null manager or a missing tool leaves visibility as it was.
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager =
                    ObtenerToolbarsManager();
            if (manager != null)
            {
                ToolBase tool;
                tool = manager.Tools[IdComando.VARIANTES_ALBUM.ToString()];
                if (tool != null)
                {
                    ComposicionAlbum composicion = ObtenerComposicion();
                    tool.SharedProps.Visible = (composicion != null && composicion.SelectorVariantes != null
                        && composicion.SelectorVariantes.Cuenta > 0);
                }
            }
        }

        /// <summary>
        /// Habilita opciones de edición.
        /// </summary>
        private void HabilitarComandosEdicion()
        {
            string mensajeDeshacerRehacer = string.Empty;

            UltraToolbarsManager manager = ObtenerToolbarsManager();
            bool existePagina = ExistePaginaSeleccionada;
            // permitirEditar adds the design lock to page selection. Select all, copy, undo and
            // redo need only a selected page plus the editor's own answer; paste, delete and cut
            // also need the design not to be locked.
            bool permitirEditar = existePagina && !EsDiseñoBloqueado;

            bool comando;
            comando = (existePagina && editorComposicion.EsComandoHabilitado(IdComando.SELECCIONAR_TODO));
            Comandos.HabilitarComando(IdComando.SELECCIONAR_TODO, comando);

            comando = (existePagina && editorComposicion.EsComandoHabilitado(IdComando.EDITAR_COPIAR));
            Comandos.HabilitarComando(IdComando.EDITAR_COPIAR, comando);

            comando = (existePagina && permitirEditar &&
                editorComposicion.EsComandoHabilitado(IdComando.EDITAR_PEGAR));
            Comandos.HabilitarComando(IdComando.EDITAR_PEGAR, comando);

            mensajeDeshacerRehacer = string.Empty;
            // The out argument receives a description of the step that would be redone, and it is
            // used only for the tooltip below.
            comando = (existePagina &&
                editorComposicion.EsComandoHabilitado(IdComando.EDITAR_REHACER, out mensajeDeshacerRehacer));
            Comandos.HabilitarComando(IdComando.EDITAR_REHACER, comando);
            string nombreTool = IdComando.EDITAR_REHACER.ToString();
            // The tooltip is touched only when the toolbar defines a tool named after the command.
            if (manager.Tools.Exists(nombreTool))
            {
                ToolBase tool = manager.Tools[nombreTool];
                // When enabled, the tooltip joins the redo literal with the translated,
                // lower-cased message. For example, a literal "Redo" and a message translating to
                // "Move Frame" give "Redo move frame". When disabled, the tooltip shows only the
                // literal.
                if (comando)
                    tool.SharedProps.ToolTipText = string.Format("{0} {1}", LiteralesAplicacion.ComandoRehacer,
                        Traductor.Traducir(mensajeDeshacerRehacer).ToLower());
                else
                    tool.SharedProps.ToolTipText = LiteralesAplicacion.ComandoRehacer;
            }

            mensajeDeshacerRehacer = string.Empty;
            // Undo follows the same pattern as redo; when disabled, its tooltip falls back to the
            // bare undo literal.
            comando = (existePagina &&
                editorComposicion.EsComandoHabilitado(IdComando.EDITAR_DESHACER, out mensajeDeshacerRehacer));
            Comandos.HabilitarComando(IdComando.EDITAR_DESHACER, comando);
            nombreTool = IdComando.EDITAR_DESHACER.ToString();
            if (manager.Tools.Exists(nombreTool))
            {
                ToolBase tool = manager.Tools[nombreTool];
                if (comando)
                    tool.SharedProps.ToolTipText = string.Format("{0} {1}", LiteralesAplicacion.ComandoDeshacer,
                        Traductor.Traducir(mensajeDeshacerRehacer).ToLower());
                else
                    tool.SharedProps.ToolTipText = LiteralesAplicacion.ComandoDeshacer;
            }

            comando = (existePagina && permitirEditar &&
                editorComposicion.EsComandoHabilitado(IdComando.EDITAR_ELIMINAR));
            Comandos.HabilitarComando(IdComando.EDITAR_ELIMINAR, comando);

            comando = (existePagina && permitirEditar &&
                editorComposicion.EsComandoHabilitado(IdComando.EDITAR_CORTAR));
            Comandos.HabilitarComando(IdComando.EDITAR_CORTAR, comando);
        }

        /// <summary>
        /// Habilita comandos de encuadre.
        /// </summary>
        private void HabilitarComandosEncuadre()
        {
            UltraToolbarsManager manager = ObtenerToolbarsManager();
            bool existePagina = ExistePaginaSeleccionada;
            bool permitirEditar = existePagina && !EsDiseñoBloqueado;
            bool comando;
            // permitirEditar is not used in any condition here, so the framing commands depend
            // only on a selected page, the selection and the editor's answers, not on the design
            // lock.
            bool existenMarcos = editorComposicion.ExisteSeleccion;

            // borrar
            comando = existePagina && existenMarcos && !editorComposicion.EsMarcoTextoSeleccionado;
            // Text frames are excluded through comando. QUITAR is blocked only when the selection
            // holds a paper frame and the background is locked, while ELIMINAR and INSERTAR are
            // blocked by any paper frame. Example: a paper frame selected with EsFondoBloqueado
            // false enables QUITAR but not ELIMINAR or INSERTAR.
            bool existeMarcoPapelSeleccionado = editorComposicion.SeleccionContieneMarcoPapel;
            Comandos.HabilitarComando(IdComando.QUITAR, comando && (!existeMarcoPapelSeleccionado || !EsFondoBloqueado));
            Comandos.HabilitarComando(IdComando.ELIMINAR, comando && !existeMarcoPapelSeleccionado );
            Comandos.HabilitarComando(IdComando.INSERTAR, comando && !existeMarcoPapelSeleccionado);
            // Swapping needs exactly two selected figures; with one or three selected it is
            // disabled.
            Comandos.HabilitarComando(IdComando.INTERCAMBIAR, comando && 2 == editorComposicion.CuentaFigurasSeleccionadas);

            // mejora automatica
            comando = existePagina && existenMarcos && editorComposicion.EsMarcoConImagenSeleccionado;
            // These three commands are set again, with a narrower condition, by
            // HabilitarComandosEfectos later in the same refresh.
            Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, comando);
            Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, comando);
            Comandos.HabilitarComando(IdComando.RED_EYES, comando);

            // ajustes y efectos
            comando = existePagina && editorComposicion.EsComandoHabilitado(IdComando.ZOOM_MAS);

            // The editor's answer for ZOOM_MAS alone decides the whole zoom, move, rotate, colour
            // effect and opacity group here. The effect and opacity commands are set again in
            // HabilitarComandosEfectos, where opacity uses its own test.
            Comandos.HabilitarComando(IdComando.ZOOM_TODO, comando);
            Comandos.HabilitarComando(IdComando.ZOOM_ENCAJAR, comando);
            Comandos.HabilitarComando(IdComando.ZOOM_MAS, comando);
            Comandos.HabilitarComando(IdComando.ZOOM_MENOS, comando);
            Comandos.HabilitarComando(IdComando.MOVER_O, comando);
            Comandos.HabilitarComando(IdComando.MOVER_E, comando);
            Comandos.HabilitarComando(IdComando.MOVER_N, comando);
            Comandos.HabilitarComando(IdComando.MOVER_S, comando);
            Comandos.HabilitarComando(IdComando.ROTAR_I, comando);
            Comandos.HabilitarComando(IdComando.ROTAR_D, comando);

            Comandos.HabilitarComando(IdComando.SEPIA, comando);
            Comandos.HabilitarComando(IdComando.GRAYSCALE, comando);
            Comandos.HabilitarComando(IdComando.QUITAR_EFECTOS, comando);

            Comandos.HabilitarComando(IdComando.OPACIDAD_100, comando);
            Comandos.HabilitarComando(IdComando.OPACIDAD_75, comando);
            Comandos.HabilitarComando(IdComando.OPACIDAD_50, comando);
            Comandos.HabilitarComando(IdComando.OPACIDAD_25, comando);
        }

        /// <summary>
        /// Habilita comandos de efectos.
        /// </summary>
        private void HabilitarComandosEfectos()
        {
            bool existePagina = ExistePaginaSeleccionada;
            bool existenMarcos = editorComposicion.ExisteSeleccion;
            // Image adjustment needs a selected page, a selection and a frame holding an image.
            // All six adjustment commands are first set to that plain condition, and some of them
            // are narrowed right after.
            bool comando = existePagina && existenMarcos && editorComposicion.EsMarcoConImagenSeleccionado;

            // mejora automatica
            Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, comando);
            Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, comando);
            Comandos.HabilitarComando(IdComando.RED_EYES, comando);
            Comandos.HabilitarComando(IdComando.RED_EYES_ISYS, comando);
            Comandos.HabilitarComando(IdComando.PERFECT_COLOR, comando);
            Comandos.HabilitarComando(IdComando.AJUSTAR_AVANZADO, comando);
            // The flags start false. If comando is true but no adjustment is returned, the apply
            // commands stay enabled and the remove commands disabled.
            bool mejoraActiva = false;
            bool mejoraVieussActiva = false;
            bool mejoraPerfectClearActiva = false;
            bool mejoraAutomaticaActiva = false;
            if (comando && editorComposicion.EsMarcoConImagenSeleccionado)
            {
                AjusteImagen ajusteImagen = editorComposicion.ObtenerImagenSeleccionada();
                if (ajusteImagen != null)
                {
                    OpsAjusteImagen listaOps = ajusteImagen.Ajuste.Operaciones;
                    // mejoraActiva is true unless the operation list is marked as having automatic
                    // enhancement disabled. The other two flags test whether a specific operation
                    // type is active in the list.
                    mejoraActiva = !listaOps.TieneMejoraAutomaticaDesactivada;
                    mejoraVieussActiva = listaOps.TieneAjusteActivo(TipoOpAjusteImagen.MejoraAutomatica);
                    mejoraPerfectClearActiva = listaOps.TieneAjusteActivo(TipoOpAjusteImagen.MejoraPerfectClear);
                }
            }
            // HABILITAR MEJORA AUTOMATICA (o perfect color)
            mejoraAutomaticaActiva = mejoraVieussActiva || mejoraPerfectClearActiva;
            // Only the apply command whose tool PrepararHerramientas left visible is narrowed.
            // modIDESK is assigned in PrepararHerramientas, so this line needs that method to have
            // run. Example: with UsePerfectlyClear true and an active MejoraPerfectClear
            // operation, PERFECT_COLOR is disabled and QUITAR_AJUSTE_AUTO is enabled.
            if (modIDESK.DeskController.UsePerfectlyClear)
            {
                Comandos.HabilitarComando(IdComando.PERFECT_COLOR, comando && !mejoraAutomaticaActiva);
            }
            else
            {
                Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, comando && !mejoraAutomaticaActiva);
            }
            // Removal is offered when either a MejoraAutomatica or a MejoraPerfectClear operation
            // is active, whichever apply command is in use.
            Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, comando && mejoraAutomaticaActiva);

            // MEJORA AUTOMATICA TRADICIONAL VIEUSS
            Comandos.HabilitarComando(IdComando.AJUSTAR_VIESUS, comando && !mejoraActiva);
            // This pair toggles on mejoraActiva alone. When the list is not marked as disabled,
            // apply is off and remove is on; when it is marked, the reverse.
            Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_VIESUS, comando && mejoraActiva);
            
            // EFECTOS
            comando = existePagina && editorComposicion.EsComandoHabilitado(IdComando.ZOOM_MAS);
            // The colour effects keep the ZOOM_MAS test used in HabilitarComandosEncuadre. These
            // calls come after the ones made there.
            Comandos.HabilitarComando(IdComando.SEPIA, comando);
            Comandos.HabilitarComando(IdComando.GRAYSCALE, comando);
            Comandos.HabilitarComando(IdComando.QUITAR_EFECTOS, comando);

            // Opacity uses the editor's OPACIDAD_25 answer as the test for all four levels, which
            // replaces the ZOOM_MAS test applied to them earlier in the refresh.
            comando = existePagina && editorComposicion.EsComandoHabilitado(IdComando.OPACIDAD_25);
            Comandos.HabilitarComando(IdComando.OPACIDAD_25, comando);
            Comandos.HabilitarComando(IdComando.OPACIDAD_50, comando);
            Comandos.HabilitarComando(IdComando.OPACIDAD_75, comando);
            Comandos.HabilitarComando(IdComando.OPACIDAD_100, comando);
        }

        /// <summary>
        /// Habilita comandos de diseño.
        /// </summary>
        private void HabilitarComandosDiseño()
        {
            string mensaje = string.Empty;

            UltraToolbarsManager manager = ObtenerToolbarsManager();
            bool existePagina = ExistePaginaSeleccionada;
            bool permitirEditar = existePagina && !EsDiseñoBloqueado;
            bool comando;

            // marcos
            comando = (existePagina && permitirEditar);
            // Adding photo or text frames needs only a selected page on an unlocked design. Each
            // later group asks the editor about one representative command and gives that answer
            // to its siblings; for example, ALINEAR_N decides all seven alignments.
            Comandos.HabilitarComando(IdComando.AGREGAR_MARCO_FOTO, comando);
            Comandos.HabilitarComando(IdComando.AGREGAR_MARCO_TEXTO, comando);

            // alinear
            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.ALINEAR_N));
            Comandos.HabilitarComando(IdComando.ALINEAR_N, comando);
            Comandos.HabilitarComando(IdComando.ALINEAR_S, comando );
            Comandos.HabilitarComando(IdComando.ALINEAR_E, comando );
            Comandos.HabilitarComando(IdComando.ALINEAR_O, comando );
            Comandos.HabilitarComando(IdComando.ALINEAR_C, comando );
            Comandos.HabilitarComando(IdComando.ALINEAR_H, comando);
            Comandos.HabilitarComando(IdComando.ALINEAR_V, comando);

            // centrar
            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.CENTRAR));
            Comandos.HabilitarComando(IdComando.CENTRAR, comando );
            Comandos.HabilitarComando(IdComando.CENTRAR_V, comando );
            Comandos.HabilitarComando(IdComando.CENTRAR_H, comando );

            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.ROTAR_90));
            Comandos.HabilitarComando(IdComando.ROTAR_90, comando );
            Comandos.HabilitarComando(IdComando.ROTAR_15, comando );
            Comandos.HabilitarComando(IdComando.ROTAR_15N, comando);
            Comandos.HabilitarComando(IdComando.VOLTEAR_E, comando );
            Comandos.HabilitarComando(IdComando.VOLTEAR_O, comando );
            Comandos.HabilitarComando(IdComando.VOLTEAR_H, comando );
            Comandos.HabilitarComando(IdComando.VOLTEAR_V, comando);

            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.ENVIAR_ATRAS));
            Comandos.HabilitarComando(IdComando.ENVIAR_ATRAS, comando );
            Comandos.HabilitarComando(IdComando.ENVIAR_AL_FRENTE, comando);
            
            // igualar
            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.IGUALAR));
            Comandos.HabilitarComando(IdComando.IGUALAR, comando );
            Comandos.HabilitarComando(IdComando.IGUALAR_H, comando );
            Comandos.HabilitarComando(IdComando.IGUALAR_V, comando);

            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.FORMA_RECTANGULO));
            Comandos.HabilitarComando(IdComando.FORMA_RECTANGULO, comando);
            Comandos.HabilitarComando(IdComando.FORMA_ELIPSE, comando);

            comando = (existePagina && permitirEditar && editorComposicion.EsComandoHabilitado(IdComando.QUITAR_BORDES));
            Comandos.HabilitarComando(IdComando.QUITAR_BORDES, comando );
            Comandos.HabilitarComando(IdComando.BORDES_1, comando );
            Comandos.HabilitarComando(IdComando.BORDES_2, comando );
            Comandos.HabilitarComando(IdComando.BORDES_3, comando );
            Comandos.HabilitarComando(IdComando.BORDES_4, comando );
            Comandos.HabilitarComando(IdComando.BORDES_5, comando );
            Comandos.HabilitarComando(IdComando.BORDES_6, comando);

            // SOMBRA and QUITAR_SOMBRA reuse the QUITAR_BORDES answer; the editor is not queried
            // separately for them.
            Comandos.HabilitarComando(IdComando.SOMBRA, comando );
            Comandos.HabilitarComando(IdComando.QUITAR_SOMBRA, comando);
        }

		/// <summary>
		/// Gestiona la accesibilidad de los menús.
		/// </summary>
		private void HabilitarMenus()
		{
			UltraToolbarsManager manager = ObtenerToolbarsManager();

			// Only the menus in this list are passed to HabilitarMenu on each refresh; this method
			// does not touch any other menu.
			HabilitarMenu(manager, IdMenu.MenuEfectos);
			HabilitarMenu(manager, IdMenu.MenuMarco);
			HabilitarMenu(manager, IdMenu.MenuIgualar);
			HabilitarMenu(manager, IdMenu.MenuCentrar);
			HabilitarMenu(manager, IdMenu.MenuAlinear);
			HabilitarMenu(manager, IdMenu.MenuOrganizar);
			HabilitarMenu(manager, IdMenu.MenuEdicion);
			HabilitarMenu(manager, IdMenu.MenuAjustes);

			HabilitarMenu(manager, IdMenu.MenuAgregar);
			HabilitarMenu(manager, IdMenu.MenuFotos);
		}

		private void PrepararControles()
		{
			UltraToolbarsManager manager = ObtenerToolbarsManager();

			// The context menu is found by its IdMenu name, so the toolbar has to define a tool
			// called MenuContextoEditar.
			manager.SetContextMenuUltra(editorComposicion, IdMenu.MenuContextoEditar.ToString());

			editorComposicion.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
			editorComposicion.FuenteMarcosTexto = GetDeskAppearance().DefaultTextFrameFont;

            // configurar herramientas
            PaletaHerramientasEditor paleta = editorComposicion.PaletaHerramientas;
            paleta.ToolTipRotarDer = LiteralesAplicacion.ToolTipRotarDer;
            paleta.ToolTipRotarIzq = LiteralesAplicacion.ToolTipRotarIzq;
            paleta.ToolTipZoomMas = LiteralesAplicacion.ToolTipZoomMas;
            paleta.ToolTipZoomMenos = LiteralesAplicacion.ToolTipZoomMenos;
            paleta.ToolTipZoomTodo = LiteralesAplicacion.ToolTipZoomTodo;
            paleta.ToolTipEncajar = LiteralesAplicacion.ToolTipEncajar;
            paleta.ToolTipQuitarFoto = LiteralesAplicacion.ToolTipQuitarFoto;
            paleta.ToolTipEditarFoto = LiteralesAplicacion.ToolTipEditarFoto;

            //minuaturas y lista de fotos
            listaFotos.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaImagenes;
            // The photo list is laid out from the top with automatic arrangement. Its status texts
            // and selection colour come from the application literals and the presentation style,
            // in the same way as for the composition editor above.
            listaFotos.Alignment = ListViewAlignment.Top;
            listaFotos.AutoArrange = true;
            listaFotos.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
            listaFotos.TextoImagenNoDisponible = LiteralesAplicacion.ImagenNoDisponible;
            listaFotos.TextoImagenEnUso = LiteralesAplicacion.ImagenEnUso;
            listaFotos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;

            // Material settings and the design and clipart lists are prepared before the text
            // editor form and the tools.
            PrepararControlMaterial();

            // configurar editor de texto
			editorTexto = ObtenerControlador().ObtenerFormEditorTexto();
            editorTexto.Owner = Formulario;
			// The text editor form is owned by the view's form, placed at the fixed point 190, 72
			// and then bound to editorComposicion.
			editorTexto.Location = new Point(190, 72);
			editorTexto.AsociarEditor(editorComposicion);

			// PrepararHerramientas comes last and stores modIDESK; HabilitarComandosEfectos reads
			// that field on every refresh.
			PrepararHerramientas();
		}

        private void PrepararControlMaterial()
        {
            // Each read casts the controller to ControladorIDeskGift, so this method requires that
            // controller type. materialList has to be stored here before PrepararCliparts reads it
            // at the end of this method.
            materialList = ((ControladorIDeskGift)ObtenerControlador()).ObtenerDeskController().MaterialList;
            carpetaMisCliparts = ((ControladorIDeskGift)ObtenerControlador()).ObtenerDeskController().CarpetaMisCliparts;
            carpetaMisFondos = ((ControladorIDeskGift)ObtenerControlador()).ObtenerDeskController().CarpetaMisFondos;

            //miniaturas
            listaDiseños.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaDiseños;
            listaDiseños.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;

            listaCliparts.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaCliparts;
            listaCliparts.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            Modelo m = ObtenerModelo();
            // The download flag, the add-cliparts flag and the clipart size limits are read only
            // from a ModeloIDeskGift; for any other model these fields keep their current values.
            if (m is ModeloIDeskGift)
            {
                canDonwloadMaterial = ((ModeloIDeskGift)m).DeskController.CanDonwloadMaterial;
                canUserAddCliparts = ((ModeloIDeskGift)m).DeskController.CanAddCliparts;
                CLIPARTS_MAX_WIDTH = ((ModeloIDeskGift)m).DeskController.MaxWidthCliparts;
                CLIPARTS_MAX_HEIGHT = ((ModeloIDeskGift)m).DeskController.MaxHeightCliparts;
            }

            // The add-cliparts button is visible only when material download and user cliparts are
            // both allowed.
            btnAddCliparts.Visible = canDonwloadMaterial && canUserAddCliparts;

            PrepararDiseños();
            PrepararCliparts();
        }


		private void PrepararDiseños()
		{
			listaDiseños.TextoNumeroDeMarcos = LiteralesAplicacion.NumeroDeMarcos;
		}

		private void PrepararCliparts()
		{
            // Titles are appended to TitulosCarpetas, never replaced. Without a material list, a
            // fixed set of six titles is used. Otherwise the list starts with the general clipart
            // title, adds one title per clipart-type material in list order and ends with
            // CategoriaCliparts1000. Example: two clipart materials plus one material of another
            // type give four titles.
            if (materialList == null)
            {
                listaCliparts.TitulosCarpetas.AddRange(new string[] {
                    LiteralesAplicacion.Clipart,
                    LiteralesAplicacion.CategoriaCliparts1, LiteralesAplicacion.CategoriaCliparts2,
                    LiteralesAplicacion.CategoriaCliparts3, LiteralesAplicacion.CategoriaCliparts4,
                    LiteralesAplicacion.CategoriaCliparts5 });
                return;
            }

            listaCliparts.TitulosCarpetas.Add(LiteralesAplicacion.Clipart);

            foreach (Material oMaterial in materialList)
            {
                if (oMaterial.MaterialType == enumMaterialType.Cliparts)
                    listaCliparts.TitulosCarpetas.Add(oMaterial.MaterialLanguageVariable);
            }
            listaCliparts.TitulosCarpetas.Add(LiteralesAplicacion.CategoriaCliparts1000);
		}

		private void PrepararHerramientas()
		{
            // The as cast gives modIDESK only for a ModeloIDeskGift model; the following lines
            // read its DeskController.
            modIDESK = ObtenerModelo() as ModeloIDeskGift;
			
            UltraToolbarsManager manager = ObtenerToolbarsManager();
			ToolBase tool;
            // Tool visibility is set once here, while enablement changes on every refresh. With
            // PerfectlyClear, the red-eye and automatic-adjust tools are hidden; otherwise
            // PERFECT_COLOR and RED_EYES_ISYS are hidden. Any tool the toolbar lacks is skipped.
            if (modIDESK.DeskController.UsePerfectlyClear)
            {
                tool = manager.Tools[IdComando.RED_EYES.ToString()];
                if (tool != null)
                    tool.SharedProps.Visible = false;
                tool = manager.Tools[IdComando.AJUSTAR_AUTO.ToString()];
                if (tool != null)
                    tool.SharedProps.Visible = false;
            }
            else
            {
                tool = manager.Tools[IdComando.PERFECT_COLOR.ToString()];
                if (tool != null)
                    tool.SharedProps.Visible = false;

                tool = manager.Tools[IdComando.RED_EYES_ISYS.ToString()];
                if (tool != null)
                    tool.SharedProps.Visible = false;
            }

            // The advanced adjustment tool is hidden when AdvancedEdit is off; this method never
            // makes it visible again.
            if (!modIDESK.DeskController.AdvancedEdit)
            {
                tool = manager.Tools[IdComando.AJUSTAR_AVANZADO.ToString()];
                if (tool != null)
                    tool.SharedProps.Visible = false;
            }
		}

		private void PrepararEventos()
		{
            Modelo m = ObtenerModelo();
            // Hooks the image-added and image-downloaded events of the model's image catalogue.
            // DesacoplarEventos removes these same two handlers.
            m.CatalogoImagenes.AlAgregarImagen += new
				AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
            m.CatalogoImagenes.AlDescargarImagen += new
				DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
			
			ControladorIDeskGift controlador = (ControladorIDeskGift)ObtenerControlador();

            fenvavik.iDesk.iDeskMaterialNavigatorController materialController = controlador.ObtenerDeskController().MaterialNavigatorController;
            // The material navigator controller can be null; in that case the handlers for the
            // user's own backgrounds, cliparts and images are not attached.
            if (materialController != null)
            {
                materialController.AddMyBackgrounds += new fenvavik.iDesk.MaterialNavigator.MaterialAddMyBackgroundsEventHandler(materialController_AddMyBackgrounds);
                materialController.AddMyCliparts += new fenvavik.iDesk.MaterialNavigator.MaterialAddMyClipartsEventHandler(materialController_AddMyCliparts);
                materialController.AddMyImages += new fenvavik.iDesk.MaterialNavigator.MaterialAddMyImagesEventHandler(materialController_AddMyImages);
            }
		}

		private void DesacoplarEventos()
		{
            Modelo m = ObtenerModelo();
            // Removing through new delegate instances still detaches the handlers added in
            // PrepararEventos, because delegates compare equal when their target and method match.
            m.CatalogoImagenes.AlAgregarImagen -= new
				AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
            m.CatalogoImagenes.AlDescargarImagen -= new
				DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
		}

		private void PrepararTareas()
		{
			TareaBase tarea;
			// The task is requested by both its id and its type, and CatalogarImagenes_Finalizada
			// is attached to its completion event.
			tarea = Controlador.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes, typeof(TareaCatalogarImagenes));
			tarea.AlFinalizarTarea += new Fenvavik.Aplicacion.Operacion.TareaEventHandler(CatalogarImagenes_Finalizada);
		}

        /// <summary>
        /// Prepara el menú de capas.
        /// </summary>
        private void PrepararMenuCapas()
        {
            UltraToolbarsManager manager = ObtenerToolbarsManager();
            string comando = IdMenu.MenuCapas.ToString();
            // The method returns early when there is no MenuCapas tool, or when that tool is not a
            // ComboBoxTool. In the second case the as cast leaves comboCapas null.
            if (!manager.Tools.Exists(comando))
                return;
            this.comboCapas = manager.Tools[comando] as ComboBoxTool;
            if (this.comboCapas == null)
                return;

            // Two entries are built in order: the frames layer, carrying CapasConocidas.Fotos, at
            // index 0, and the background layer, carrying CapasConocidas.Papel, at index 1.
            ValueList valores = new ValueList();
            ValueListItem element = new ValueListItem();
            element.DisplayText = LiteralesAplicacion.CapaMarcos;
            element.DataValue = Fenvavik.ImageAlbum.CapasConocidas.Fotos;
            valores.ValueListItems.Add(element);
            
            element = new ValueListItem();
            element.DisplayText = LiteralesAplicacion.CapaFondo;
            element.DataValue = Fenvavik.ImageAlbum.CapasConocidas.Papel;
            valores.ValueListItems.Add(element);
            
            this.comboCapas.ValueList = valores;
            // Index 0 makes the frames layer the initial choice. The change handler is attached
            // only after this line, so setting the initial value does not reach
            // comboCapas_ToolValueChanged.
            this.comboCapas.SelectedIndex = 0;

            this.comboCapas.ToolValueChanged +=
                new Infragistics.Win.UltraWinToolbars.ToolEventHandler(comboCapas_ToolValueChanged);
        }


        #endregion


    }
}
