/*
 * Registers the composer editor view's commands in the command collection inherited from the base
 * view, and attaches a handler to each one's AlEfectuarComando event. Each registration passes the
 * view, a command id and, where given, a source: the control from GetButtonLeft(), the toolbars
 * manager from ObtenerToolbarsManager(), or nothing at all. Many ids share one handler
 * (COMANDO_FOTO for 17 ids, COMANDO_DISEÑO for 34, VER for 9), so those handlers run for several
 * different commands. The rest each get a handler of their own.
 */
using Fenvavik.Infra.Aplicacion;
using System.Windows.Forms;
using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Vistas {
  public partial class VistaEditarComposer : VistaEditarComposerBase {


    /// <summary>
    /// Every registration follows one pattern. AgregarComando returns an object that is indexed
    /// with this view, and the handler is added to the AlEfectuarComando event of the result.
    /// Because the code uses +=, each line adds a handler to that event and does not replace any
    /// handler already on it.
    /// </summary>
    private void PrepararComandos() {
      // These two button commands are bound to the control returned by GetButtonLeft() instead of
      // the toolbars manager, and each one has its own handler.
      base.Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += RIGHT_BUTTON;
      base.Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += LEFT_BUTTON;
      // The manager is fetched once and the same reference is passed to every toolbar-bound
      // registration below, so it has to be assigned before the first of them runs.
      Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mngrToolBar = ObtenerToolbarsManager();
    
      // The save and edit commands (copy, cut, paste, undo, redo, delete) each map one id to one
      // dedicated handler.
      base.Comandos.AgregarComando(this, IdComando.GUARDAR, mngrToolBar)[this].AlEfectuarComando += GUARDAR;
      base.Comandos.AgregarComando(this, IdComando.EDITAR_COPIAR, mngrToolBar)[this].AlEfectuarComando += EDITAR_COPIAR;
      base.Comandos.AgregarComando(this, IdComando.EDITAR_CORTAR, mngrToolBar)[this].AlEfectuarComando += EDITAR_CORTAR;
      base.Comandos.AgregarComando(this, IdComando.EDITAR_PEGAR, mngrToolBar)[this].AlEfectuarComando += EDITAR_PEGAR;
      base.Comandos.AgregarComando(this, IdComando.EDITAR_DESHACER, mngrToolBar)[this].AlEfectuarComando += EDITAR_DESHACER;
      base.Comandos.AgregarComando(this, IdComando.EDITAR_REHACER, mngrToolBar)[this].AlEfectuarComando += EDITAR_REHACER;
      base.Comandos.AgregarComando(this, IdComando.EDITAR_ELIMINAR, mngrToolBar)[this].AlEfectuarComando += EDITAR_ELIMINAR;

      // ATRAS and PAGINA_PRIMERA are registered without a source argument, so unlike the
      // toolbar-bound commands they are not tied to the toolbars manager here.
      base.Comandos.AgregarComando(this, IdComando.ATRAS)[this].AlEfectuarComando += ATRAS;
      base.Comandos.AgregarComando(this, IdComando.PAGINA_PRIMERA)[this].AlEfectuarComando += PAGINA_PRIMERA;
      // The zoom, move and rotate ids in this run all attach COMANDO_FOTO. When that handler runs
      // it has to tell them apart itself, since nothing in the subscription says which id fired
      // it.
      base.Comandos.AgregarComando(this, IdComando.ZOOM_TODO, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.ZOOM_ENCAJAR, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.ZOOM_MAS, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.ZOOM_MENOS, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.MOVER_O, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.MOVER_E, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.MOVER_N, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.MOVER_S, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.ROTAR_I, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.ROTAR_D, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      // QUITAR, ELIMINAR, INSERTAR and INTERCAMBIAR break the shared-handler run, and each gets a
      // handler named after its id.
      base.Comandos.AgregarComando(this, IdComando.QUITAR, mngrToolBar)[this].AlEfectuarComando += QUITAR;
      base.Comandos.AgregarComando(this, IdComando.ELIMINAR, mngrToolBar)[this].AlEfectuarComando += ELIMINAR;
      base.Comandos.AgregarComando(this, IdComando.INSERTAR, mngrToolBar)[this].AlEfectuarComando += INSERTAR;
      base.Comandos.AgregarComando(this, IdComando.INTERCAMBIAR, mngrToolBar)[this].AlEfectuarComando += INTERCAMBIAR;
      // ASIGNAR_FOTO is one of the few commands in this group registered with no toolbars manager.
      base.Comandos.AgregarComando(this, IdComando.ASIGNAR_FOTO)[this].AlEfectuarComando += ASIGNAR_FOTO;
      // The automatic-adjust, color and red-eye commands use dedicated handlers, while the nearby
      // effect and opacity ids go back to the shared COMANDO_FOTO.
      base.Comandos.AgregarComando(this, IdComando.QUITAR_AJUSTE_AUTO, mngrToolBar)[this].AlEfectuarComando += QUITAR_AJUSTE_AUTO;
      base.Comandos.AgregarComando(this, IdComando.AJUSTAR_AUTO, mngrToolBar)[this].AlEfectuarComando += AJUSTAR_AUTO;
      base.Comandos.AgregarComando(this, IdComando.PERFECT_COLOR, mngrToolBar)[this].AlEfectuarComando += PERFECT_COLOR;
      base.Comandos.AgregarComando(this, IdComando.RED_EYES_ISYS, mngrToolBar)[this].AlEfectuarComando += RED_EYES_ISYS;
      base.Comandos.AgregarComando(this, IdComando.AJUSTAR_AVANZADO, mngrToolBar)[this].AlEfectuarComando += AJUSTAR_AVANZADO;
      // SEPIA, GRAYSCALE, QUITAR_EFECTOS and the four opacity levels (100, 75, 50, 25) bring the
      // ids sharing COMANDO_FOTO to 17 in total.
      base.Comandos.AgregarComando(this, IdComando.SEPIA, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.GRAYSCALE, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.QUITAR_EFECTOS, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.OPACIDAD_100, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.OPACIDAD_75, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.OPACIDAD_50, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.OPACIDAD_25, mngrToolBar)[this].AlEfectuarComando += COMANDO_FOTO;
      // RED_EYES has a handler separate from RED_EYES_ISYS, which is registered above.
      base.Comandos.AgregarComando(this, IdComando.RED_EYES, mngrToolBar)[this].AlEfectuarComando += RED_EYES;

      // From here through QUITAR_SOMBRA, all 34 ids attach COMANDO_DISEÑO. These cover alignment,
      // flipping, rotation, centering, stacking order, size matching, shape, borders and shadow.
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_N, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_S, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_E, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_O, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.VOLTEAR_E, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.VOLTEAR_O, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.VOLTEAR_H, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.VOLTEAR_V, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      // ROTAR_15 and ROTAR_15N are two separate ids, alongside ROTAR_45 and ROTAR_90, and all of
      // them reach the same COMANDO_DISEÑO handler.
      base.Comandos.AgregarComando(this, IdComando.ROTAR_15, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ROTAR_15N, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ROTAR_45, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ROTAR_90, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_H, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_V, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ALINEAR_C, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.CENTRAR_H, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.CENTRAR_V, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.CENTRAR, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ENVIAR_ATRAS, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.ENVIAR_AL_FRENTE, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.IGUALAR_H, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.IGUALAR_V, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.IGUALAR, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      // Both shape ids (rectangle and ellipse) share the layout handler with the border and shadow
      // ids that follow.
      base.Comandos.AgregarComando(this, IdComando.FORMA_RECTANGULO, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.FORMA_ELIPSE, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.QUITAR_BORDES, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      // The six border ids (BORDES_1 to BORDES_6) and QUITAR_BORDES are separate commands but fire
      // the same COMANDO_DISEÑO handler.
      base.Comandos.AgregarComando(this, IdComando.BORDES_1, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.BORDES_2, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.BORDES_3, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.BORDES_4, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.BORDES_5, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.BORDES_6, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.SOMBRA, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
      base.Comandos.AgregarComando(this, IdComando.QUITAR_SOMBRA, mngrToolBar)[this].AlEfectuarComando += COMANDO_DISEÑO;
  
      // The nine view ids (VER_200 down to VER_25, plus VER_TODO) all attach VER. That handler
      // therefore has to work out which view level was requested.
      base.Comandos.AgregarComando(this, IdComando.VER_200, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_175, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_150, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_125, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_100, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_75, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_50, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_25, mngrToolBar)[this].AlEfectuarComando += VER;
      base.Comandos.AgregarComando(this, IdComando.VER_TODO, mngrToolBar)[this].AlEfectuarComando += VER;

      // The two commands that add frames, one for a photo and one for text, each have a dedicated
      // handler and are bound to the toolbars manager.
      base.Comandos.AgregarComando(this, IdComando.AGREGAR_MARCO_FOTO, mngrToolBar)[this].AlEfectuarComando += AGREGAR_MARCO_FOTO;
      base.Comandos.AgregarComando(this, IdComando.AGREGAR_MARCO_TEXTO, mngrToolBar)[this].AlEfectuarComando += AGREGAR_MARCO_TEXTO;

      // The layer commands, AGREGAR_ARCHIVOS and VARIANTES_ALBUM are registered with no source
      // argument, like ATRAS and ASIGNAR_FOTO. Each has its own handler.
      base.Comandos.AgregarComando(this, IdComando.CAPA_FOTOS)[this].AlEfectuarComando += CAPA_FOTOS;
      base.Comandos.AgregarComando(this, IdComando.CAPA_FONDO)[this].AlEfectuarComando += CAPA_FONDO;
      base.Comandos.AgregarComando(this, IdComando.CAPA_CLIPART)[this].AlEfectuarComando += CAPA_CLIPART;
      base.Comandos.AgregarComando(this, IdComando.AGREGAR_ARCHIVOS)[this].AlEfectuarComando += AGREGAR_ARCHIVOS;
      base.Comandos.AgregarComando(this, IdComando.VARIANTES_ALBUM)[this].AlEfectuarComando += VARIANTES_ALBUM;

    }

  }

}
