/*
 * Registers VistaEditarGift's commands with its Comandos registry and attaches one of this view's
 * handler methods to each. Every statement follows one pattern: AgregarComando(this, id, args)
 * registers an id for this view, the indexer [this] selects this view's entry from the result, and
 * += subscribes a handler to that entry's AlEfectuarComando event. One toolbars manager is fetched
 * once and passed in a one-element array to most registrations, while a few ids get an empty
 * array. Many ids share a handler: COMANDO_FOTO, COMANDO_DISEÑO and VER each serve a whole family
 * of ids, and the rest have a handler of their own.
 */
using System;
using Fenvavik.ImageAlbum;
using Infragistics.Win.UltraWinToolbars;

namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarGift : VistaEditarComposerBase
    {
        /// <summary>
        /// Until this runs, raising AlEfectuarComando on one of these entries calls nothing in this
        /// view, because no handler is attached yet. Within the method, order matters in one place:
        /// ultraToolbarsManager has to be assigned before the first registration that uses it.
        /// </summary>
        private void PrepararComandos()
        {
            // RIGHT_BUTTON and LEFT_BUTTON are the only registrations whose arguments come from
            // GetButtonLeft() rather than from an array built here. They are registered before the
            // toolbars manager is fetched, so they do not depend on it.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RIGHT_BUTTON, this.GetButtonLeft())[this].AlEfectuarComando += new EventHandler(this.RIGHT_BUTTON);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.LEFT_BUTTON, this.GetButtonLeft())[this].AlEfectuarComando += new EventHandler(this.LEFT_BUTTON);
            // Fetched once and reused as the single element of each later one-element argument
            // array, so every registration that takes it gets the same instance. Because it is a
            // local, moving this line below a statement that names it would not compile.
            UltraToolbarsManager ultraToolbarsManager = this.ObtenerToolbarsManager();
            // GUARDAR, the EDITAR_ clipboard ids, undo/redo and EDITAR_ELIMINAR each get a
            // dedicated handler. A change to one of them does not reach the shared handlers
            // further down.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.GUARDAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.GUARDAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_COPIAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.EDITAR_COPIAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_CORTAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.EDITAR_CORTAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_PEGAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.EDITAR_PEGAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_DESHACER, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.EDITAR_DESHACER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_REHACER, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.EDITAR_REHACER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_ELIMINAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.EDITAR_ELIMINAR);
            // ATRAS is registered with an empty argument array, so no toolbars manager is handed
            // to AgregarComando for it. The same holds for PAGINA_PRIMERA, ASIGNAR_FOTO, the three
            // CAPA ids, AGREGAR_ARCHIVOS and VARIANTES_ALBUM.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ATRAS, new object[0])[this].AlEfectuarComando += new EventHandler(this.ATRAS);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.PAGINA_PRIMERA, new object[0])[this].AlEfectuarComando += new EventHandler(this.PAGINA_PRIMERA);
            // ZOOM_TODO through ROTAR_D share COMANDO_FOTO, ten ids in all, together with SEPIA,
            // GRAYSCALE, QUITAR_EFECTOS and the four OPACIDAD ids further down. EventHandler
            // passes only a sender and EventArgs, so COMANDO_FOTO can tell these ids apart only
            // through those two values. Any new id routed to COMANDO_FOTO must be distinguishable
            // there.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_TODO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_ENCAJAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_MAS, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_MENOS, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_O, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_E, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_N, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_S, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            // ROTAR_I and ROTAR_D go to COMANDO_FOTO, while ROTAR_15, ROTAR_15N, ROTAR_45 and
            // ROTAR_90 below go to COMANDO_DISEÑO. The two groups of rotation ids therefore reach
            // different handlers.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_I, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_D, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            // QUITAR, ELIMINAR, INSERTAR and INTERCAMBIAR each have their own handler, yet still
            // receive the toolbars manager like the shared-handler ids around them.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.QUITAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ELIMINAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.ELIMINAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.INSERTAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.INSERTAR);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.INTERCAMBIAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.INTERCAMBIAR);
            // ASIGNAR_FOTO takes no arguments, unlike every neighbouring registration from QUITAR
            // to AJUSTAR_AVANZADO, all of which receive the toolbars manager.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ASIGNAR_FOTO, new object[0])[this].AlEfectuarComando += new EventHandler(this.ASIGNAR_FOTO);
            // QUITAR_AJUSTE_AUTO and AJUSTAR_AUTO are wired to separate methods, so the removal id
            // is not routed through the handler of the applying id.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_AJUSTE_AUTO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.QUITAR_AJUSTE_AUTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AJUSTAR_AUTO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.AJUSTAR_AUTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.PERFECT_COLOR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.PERFECT_COLOR);
            // There are two red-eye ids with separate handlers: RED_EYES_ISYS here, and RED_EYES
            // after the opacity block. Editing one handler leaves the other id's behaviour
            // unchanged.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RED_EYES_ISYS, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.RED_EYES_ISYS);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AJUSTAR_AVANZADO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.AJUSTAR_AVANZADO);
            // SEPIA, GRAYSCALE, QUITAR_EFECTOS and the OPACIDAD ids rejoin COMANDO_FOTO, the
            // handler registered above for the zoom, move and ROTAR_I/ROTAR_D ids.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SEPIA, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.GRAYSCALE, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_EFECTOS, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            // The four OPACIDAD ids carry no level in their registration. Each argument array
            // holds only the toolbars manager, so the level must come from which id raised the
            // event. It cannot come from anything passed to AgregarComando here.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_100, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_75, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_50, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_25, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_FOTO);
            // RED_EYES breaks the run of COMANDO_FOTO ids with its own handler. It sits between
            // the opacity ids and the layout group.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RED_EYES, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.RED_EYES);
            // Every id from ALINEAR_N to QUITAR_SOMBRA goes to COMANDO_DISEÑO. These are the
            // ALINEAR, VOLTEAR, ROTAR_15/15N/45/90, CENTRAR, ENVIAR, IGUALAR, FORMA, BORDES and
            // SOMBRA ids, forty registrations on one method. As with COMANDO_FOTO, that handler
            // can separate them only by the sender and EventArgs it receives.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_N, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_S, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_E, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_O, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_E, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_O, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_H, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_V, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            // These four rotation ids share COMANDO_DISEÑO with alignment and flipping. They are
            // distinct from ROTAR_I and ROTAR_D, which were bound to COMANDO_FOTO.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_15, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_15N, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_45, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_90, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_H, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_V, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_C, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CENTRAR_H, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CENTRAR_V, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CENTRAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            // ENVIAR_ATRAS and ENVIAR_AL_FRENTE use the same layout handler as alignment, so
            // stacking changes and alignment changes reach the view by one route.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ENVIAR_ATRAS, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ENVIAR_AL_FRENTE, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.IGUALAR_H, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.IGUALAR_V, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.IGUALAR, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            // FORMA_RECTANGULO and FORMA_ELIPSE are two separate ids on the shared layout handler
            // rather than one id with a parameter.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.FORMA_RECTANGULO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.FORMA_ELIPSE, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            // QUITAR_BORDES and BORDES_1 through BORDES_6 are seven ids on one handler. Any border
            // level has to be derived from which command fired, because each argument array holds
            // only the toolbars manager.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_BORDES, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_1, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_2, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_3, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_4, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_5, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_6, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            // SOMBRA and QUITAR_SOMBRA close the COMANDO_DISEÑO group, so the next registrations
            // go to a different handler.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SOMBRA, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_SOMBRA, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.COMANDO_DISEÑO);
            // VER_200 through VER_25, plus VER_TODO, are nine ids sharing the VER handler. As with
            // opacity, no percentage travels in the argument array. These are kept apart from
            // ZOOM_TODO..ZOOM_MENOS, which were bound to COMANDO_FOTO.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_200, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_175, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_150, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_125, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_100, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_75, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_50, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_25, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            // VER_TODO is the last id on VER. A new view level added here would also need VER to
            // recognise it from the sender or event arguments.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_TODO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.VER);
            // AGREGAR_MARCO_FOTO and AGREGAR_MARCO_TEXTO have separate handlers, and both still
            // receive the toolbars manager.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_MARCO_FOTO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.AGREGAR_MARCO_FOTO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_MARCO_TEXTO, new object[]
			{
				ultraToolbarsManager
			})[this].AlEfectuarComando += new EventHandler(this.AGREGAR_MARCO_TEXTO);
            // CAPA_FOTOS, CAPA_FONDO and CAPA_CLIPART each get an empty array and a handler of
            // their own. Nothing of the toolbars manager reaches them through registration.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CAPA_FOTOS, new object[0])[this].AlEfectuarComando += new EventHandler(this.CAPA_FOTOS);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CAPA_FONDO, new object[0])[this].AlEfectuarComando += new EventHandler(this.CAPA_FONDO);
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CAPA_CLIPART, new object[0])[this].AlEfectuarComando += new EventHandler(this.CAPA_CLIPART);
            // AGREGAR_ARCHIVOS and VARIANTES_ALBUM also register with empty arrays and individual
            // handlers.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_ARCHIVOS, new object[0])[this].AlEfectuarComando += new EventHandler(this.AGREGAR_ARCHIVOS);
            // This is the final registration. A new id follows the same three steps: an
            // AgregarComando call with this view and an argument array, the [this] index, and a +=
            // subscription of a handler with EventHandler's (object, EventArgs) signature.
            this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VARIANTES_ALBUM, new object[0])[this].AlEfectuarComando += new EventHandler(this.VARIANTES_ALBUM);
        }
    }
}
