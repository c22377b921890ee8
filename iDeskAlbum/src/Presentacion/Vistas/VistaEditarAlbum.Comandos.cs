/*
 * Registers every command that the album-editing view answers to and wires each one to the view
 * method that runs it. Each command id is added through Comandos.AgregarComando, optionally bound
 * to a control or to the view's toolbars manager. Its AlEfectuarComando event is then subscribed,
 * through the entry the returned Comando gives for this view, to a handler. Most ids get a handler
 * with the same name as the id. Whole families such as zoom, effects, opacity, alignment, borders
 * and view zoom share one handler each (COMANDO_FOTO, COMANDO_DISEÑO, VER). PrepararComandos does
 * all of this in one pass and keeps no state beyond the subscriptions it adds.
 */
using System;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Operacion;
using Infragistics.Win.UltraWinToolbars;

namespace iDeskAlbum.Presentacion.Vistas
{
public partial class VistaEditarAlbum : VistaEditarBase {
		#region Comandos

		/// <summary>
		/// Asignación de comandos en la interfáz
		/// </summary>
		/// <remarks>
		/// El nombre de la funcion que se ejecutara para cada comado debe ser :
		/// COMANDO
		/// </remarks>
		private void PrepararComandos() {
			// The same local is reused for every registration: each AgregarComando call overwrites
			// it and the very next line subscribes to it. Each pair of lines has to stay together
			// and in this order, or a handler would be attached to the command registered just
			// before.
			Comando r;
			// The toolbars manager is fetched once and the same instance is passed to every
			// toolbar-bound command below. Changing it here changes the toolbar that all of those
			// commands are bound to.
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager HBar = ObtenerToolbarsManager();

			// The left and right buttons are obtained through GetButtonLeft and GetButtonRight
			// rather than through designer fields. Whatever those methods return at this moment is
			// the control bound to each command.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.LEFT_BUTTON, GetButtonLeft());
			// The indexer is given this view, and the event is taken from the object it returns
			// for this view. The handler therefore hangs off this view's entry of the command.
			// Each run of this method adds one more subscription with +=, per command, to whatever
			// that indexer returns.
			r[this].AlEfectuarComando+=new System.EventHandler(LEFT_BUTTON);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RIGHT_BUTTON, GetButtonRight());
			r[this].AlEfectuarComando+=new System.EventHandler(RIGHT_BUTTON);

			//Hojas y fotos
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.GUARDAR,HBar);
			// Save and the edit commands (copy, cut, paste, undo, redo, delete) each get a
			// dedicated handler whose name matches the id. This follows the naming rule stated in
			// the remarks above.
			r[this].AlEfectuarComando+=new System.EventHandler(GUARDAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_COPIAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(EDITAR_COPIAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_CORTAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(EDITAR_CORTAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_PEGAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(EDITAR_PEGAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_DESHACER,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(EDITAR_DESHACER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_REHACER,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(EDITAR_REHACER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_ELIMINAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(EDITAR_ELIMINAR);

			// ATRAS is registered with no control argument, so nothing in this view is handed over
			// for it to bind to. Its handler still runs whenever the command itself is fired.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ATRAS);
			r[this].AlEfectuarComando+=new System.EventHandler(ATRAS);
			// Previous and next are bound to designer buttons of this view rather than to the
			// toolbars manager.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ANTERIOR, this.botonAnterior);
			r[this].AlEfectuarComando+=new System.EventHandler(ANTERIOR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SIGUIENTE, this.botonSiguiente);
			r[this].AlEfectuarComando+=new System.EventHandler(SIGUIENTE);
			// PAGINA_PRIMERA, like ATRAS, is added without a control and only gets its handler
			// subscribed.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.PAGINA_PRIMERA);
			r[this].AlEfectuarComando+=new System.EventHandler(PAGINA_PRIMERA);

			// Comandos de foto
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_TODO,HBar);
			// Zoom, move and rotate photo commands all subscribe the same COMANDO_FOTO delegate.
			// For example, ZOOM_MAS and ZOOM_MENOS reach identical code. Which command fired is
			// therefore not carried by the subscription, and any distinction has to come from the
			// arguments the handler receives.
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_ENCAJAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_MAS,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_MENOS,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_O,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_E,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_N,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_S,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_I,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_D,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR,HBar);
			// From QUITAR onward the photo group mixes dedicated handlers with the shared one.
			// Moving a command between its own handler and COMANDO_FOTO only means changing its
			// subscription line here.
			r[this].AlEfectuarComando+=new System.EventHandler(QUITAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ELIMINAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(ELIMINAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.INSERTAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(INSERTAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.INTERCAMBIAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(INTERCAMBIAR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_AJUSTE_AUTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(QUITAR_AJUSTE_AUTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AJUSTAR_AVANZADO, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(AJUSTAR_AVANZADO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AJUSTAR_AUTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(AJUSTAR_AUTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.PERFECT_COLOR,HBar);
			// PERFECT_COLOR, both red-eye variants and the VIESUS adjust/undo pair each keep their
			// own handler instead of COMANDO_FOTO.
			r[this].AlEfectuarComando+=new System.EventHandler(PERFECT_COLOR);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RED_EYES_ISYS, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(RED_EYES_ISYS);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AJUSTAR_VIESUS, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(AJUSTAR_VIESUS);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_AJUSTE_VIESUS, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(QUITAR_AJUSTE_VIESUS);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SEPIA, HBar);
			// Sepia, grayscale, removing effects and the four opacity levels (100, 75, 50, 25) all
			// fall back to the shared COMANDO_FOTO handler again.
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.GRAYSCALE, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_EFECTOS, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_100, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_75, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_50, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.OPACIDAD_25, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RED_EYES, HBar);
			// RED_EYES is the last photo command and gets its own handler, separate from
			// RED_EYES_ISYS registered above.
			r[this].AlEfectuarComando+=new System.EventHandler(RED_EYES);
	
			//Comandos de diseño
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_N,HBar);
			// Every layout command from here to the shadow commands subscribes COMANDO_DISEÑO.
			// That covers alignment, flips, fixed rotations (15, -15 by name, 45, 90), centering,
			// stacking order, size equalizing, frame shape, border widths and shadow. A new layout
			// command added to this group normally only needs its id registered and this same
			// delegate attached.
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_S,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_E,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_O,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_E,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_O,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_H,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VOLTEAR_V,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			// The rotation ids here belong to the layout group and go to COMANDO_DISEÑO. ROTAR_I
			// and ROTAR_D above go to COMANDO_FOTO instead.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_15,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_15N,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_45,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_90,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_H,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_V,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ALINEAR_C,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CENTRAR_H,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CENTRAR_V,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CENTRAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ENVIAR_ATRAS,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ENVIAR_AL_FRENTE,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.IGUALAR_H,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.IGUALAR_V,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.IGUALAR,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.FORMA_RECTANGULO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.FORMA_ELIPSE,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_BORDES,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			// BORDES_1 through BORDES_6 are separate ids that all land in the same layout handler.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_1,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_2,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_3,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_4,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_5,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_6,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SOMBRA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_SOMBRA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BORDES_COLOR,HBar);
			

			// All view-zoom levels (200 down to 25 percent, plus VER_TODO) share the VER handler.
			// Like the other shared handlers, VER receives the same delegate for each level.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_200,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_175,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_150,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_125,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_100,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_75,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_50,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_25,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);	
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VER_TODO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(VER);
			// Grid display and adding photo or text frames each have their own handler and are
			// bound to the same toolbars manager as the rest.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOSTRAR_CUADRICULA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(MOSTRAR_CUADRICULA);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_MARCO_FOTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(AGREGAR_MARCO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_MARCO_TEXTO, HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(AGREGAR_MARCO_TEXTO);
			
			// Capas
            r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CAPA_FOTOS);
			// The three layer commands are registered without a control, so their handlers run
			// only when the command is fired by some other means than a widget bound here.
			r[this].AlEfectuarComando+=new System.EventHandler(CAPA_FOTOS);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CAPA_FONDO);
			r[this].AlEfectuarComando+=new System.EventHandler(CAPA_FONDO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CAPA_CLIPART);
			r[this].AlEfectuarComando+=new System.EventHandler(CAPA_CLIPART);

			//Hojas
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_ARCHIVOS,this.buttonAddFiles);
			// Sheet commands in this group are bound to designer buttons of the view, one button
			// per command.
			r[this].AlEfectuarComando+=new System.EventHandler(AGREGAR_ARCHIVOS);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_HOJAS,this.buttonAddSheets);
			r[this].AlEfectuarComando+=new System.EventHandler(AGREGAR_HOJAS);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_HOJA,this.buttonAddSheet);
			r[this].AlEfectuarComando+=new System.EventHandler(AGREGAR_HOJA);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ELIMINAR_HOJA,this.buttonRemoveSheet);
			r[this].AlEfectuarComando+=new System.EventHandler(ELIMINAR_HOJA);
			
			// The toolbar variant for adding the selected sheet reuses the AGREGAR_HOJA handler,
			// and deleting the selected sheet reuses ELIMINAR_HOJA. The button and the toolbar
			// entry therefore run identical code, an exception to the name-equals-handler rule in
			// the remarks.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR_HOJA_SELECCIONADA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(AGREGAR_HOJA);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ELIMINAR_HOJA_SELECCIONADA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(ELIMINAR_HOJA);
			// Move up and move down are bound to their buttons here. The toolbar versions
			// registered next reuse the same two handlers.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_HOJA_ARRIBA,this.btnMoveUp);
			r[this].AlEfectuarComando+=new System.EventHandler(MOVER_HOJA_ARRIBA);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_HOJA_ABAJO,this.btnMoveDown);
			r[this].AlEfectuarComando+=new System.EventHandler(MOVER_HOJA_ABAJO);
			// MOVER_HOJA_ARRIBA_SELECCIONADA and MOVER_HOJA_ABAJO_SELECCIONADA are toolbar ids
			// that reuse MOVER_HOJA_ARRIBA and MOVER_HOJA_ABAJO, as the add and delete sheet
			// variants do.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_HOJA_ARRIBA_SELECCIONADA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(MOVER_HOJA_ARRIBA);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOVER_HOJA_ABAJO_SELECCIONADA,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(MOVER_HOJA_ABAJO);
			
			//motaje
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR_MASCARA,HBar);
			// QUITAR_MASCARA sits under its own heading but is wired to the shared layout handler
			// COMANDO_DISEÑO.
			r[this].AlEfectuarComando+=new System.EventHandler(COMANDO_DISEÑO);	

			// The drag and design tool commands each have a dedicated handler and are bound to the
			// toolbars manager.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.HERRAMIENTA_ARRASTRE,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(HERRAMIENTA_ARRASTRE);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.HERRAMIENTA_DISEÑO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(HERRAMIENTA_DISEÑO);
			// Selecting a photo or a photo frame, assigning a photo and deleting a photo each
			// subscribe their own same-named handler.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SELECCIONAR_FOTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(SELECCIONAR_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.SELECCIONAR_MARCO_FOTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(SELECCIONAR_MARCO_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ASIGNAR_FOTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(ASIGNAR_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ELIMINAR_FOTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(ELIMINAR_FOTO);
			// Finding a photo and finding the next match are separate commands with separate
			// handlers, both bound to the toolbars manager.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BUSCAR_FOTO,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(BUSCAR_FOTO);
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.BUSCAR_FOTO_SIG,HBar);
			r[this].AlEfectuarComando+=new System.EventHandler(BUSCAR_FOTO_SIG);


			// VARIANTES_ALBUM is added without a control and only gets its handler subscribed
			// here.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.VARIANTES_ALBUM);
			r[this].AlEfectuarComando+=new System.EventHandler(VARIANTES_ALBUM);


			// INVALIDAR_LISTA_HOJAS is also registered without a control, so no widget of this
			// view is passed for it. Its handler runs only when that command is fired directly.
			r=Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.INVALIDAR_LISTA_HOJAS);
			r[this].AlEfectuarComando+=new System.EventHandler(INVALIDAR_LISTA_HOJAS);

		}
		#endregion

	}
}
