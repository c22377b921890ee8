/*
 * Hosts a red-eye correction editor next to two previews, and turns buttons and toolbar tools into
 * commands that act on the editor or on the controller. Setup happens in two stages: when the view
 * gets its form, Preparar registers the command handlers; on each show, the appearance, toolbars
 * and translated texts are applied and CARGAR_REDEYES is deferred. CARGAR_REDEYES loads the editor
 * from the model and then defers CARGAR_PREVIEW, which loads both previews with the same data.
 * After that, editor events push regions to the previews. CONTINUAR and CANCELAR hand the result
 * to the controller, and hiding the view empties all three controls.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Fenvavik.Aplicacion.Operacion;

using Fenvavik.ImageAlbum;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using fenvavik.CommonControls;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Vista de corrección de ojos rojos.
	/// </summary>
	public class VistaRedEyes : Vista
	{
		#region Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the red-eye appearance read by LoadAppearance; it stays null when no appearance
		/// file exists or the load fails.
		/// </summary>
		private iDeskAlbum.Presentacion.Appearances.AppearanceRedEyes appearance;

		/// <summary>
		/// Left-docked panel with two instruction groups, one holding the add button and one the
		/// remove button.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox panelInfo;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraGroupBox panelEdicion;
		/// <summary>
		/// Holds the editable regions; its AlModificarDiseño and AlModificarSeleccion events are
		/// what keep both previews in step with it.
		/// </summary>
		private Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlEditorRedEyes editorRedEyes;
		/// <summary>
		/// Footer panel holding the Continuar and Cancelar buttons.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox panelPie;
		private Infragistics.Win.Misc.UltraButton botonAgregar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraButton botonQuitar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;

		/// <summary>
		/// Preview that is re-centred on one region after each design or selection change.
		/// </summary>
		private Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlPreviewRedEyes previewEdicion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		/// <summary>
		/// Preview that receives the same regions as previewEdicion but is never re-centred.
		/// </summary>
		private Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlPreviewRedEyes previewTotal;

        /// <summary>
        /// Botón que continua al paso siguiente (en el soporte que lo posea)
        /// </summary>
        public ButtonIDeskNew botonContinuar;

        /// <summary>
        /// Botón que cancela el paso actual (en el soporte que lo posea)
        /// </summary>
        public ButtonIDeskNew botonCancelar;

		#endregion

		#region Creación/Inicialización

		/// <summary>
		/// Only builds the designer controls; commands are registered later, when
		/// AlEstablecerFormulario calls Preparar.
		/// </summary>
		public VistaRedEyes() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Preparar is reached only from here, so command handlers exist only after the view has
		/// been given its form.
		/// </summary>
		protected override void AlEstablecerFormulario() {
			Preparar();
		}

		private void Preparar() {

			// CargandoDatos stays true across every preparation step so that handlers triggered
			// during setup can tell the view is still being built.
			CargandoDatos= true;

			PrepararSkin();
			PrepararControles();
			// Registers the handlers that the deferred CARGAR_REDEYES and CARGAR_PREVIEW commands,
			// and all button and toolbar commands, depend on.
			PrepararComandos();
			PrepararEventos();
			PrepararTareas();

			CargandoDatos= false;
		}

		protected override void PrepararSkin()
		{
			base.PrepararSkin();

		}

		/// <summary>
		/// The file path is the base appearance folder combined with the red-eye entry of the desk
		/// appearance settings. For example, "skins" and "redeyes.xml" give "skins\redeyes.xml". If
		/// the entry is a rooted path, Path.Combine returns that entry alone.
		/// </summary>
		public override void LoadAppearance()
		{
			base.LoadAppearance();

			//Load appearance from config file.
			string appearanceBasePath = GetAppearenceBasePath();
			string appearancePath = GetDeskAppearance().AppearanceRedEyesPath;
			string appFilePath = Path.Combine(appearanceBasePath, appearancePath);
			// A missing appearance file is not an error; the view keeps the base appearance.
			if (!System.IO.File.Exists(appFilePath))
			{
				return;
			}

			// Load or merge failures are swallowed, leaving this.appearance possibly null or
			// partly merged.
			try
			{
				// A cast failure, or a null result that makes GetType throw, also ends in the
				// empty catch. MergeAppearance receives every public property of the loaded
				// object.
				this.appearance = (iDeskAlbum.Presentacion.Appearances.AppearanceRedEyes) fenvavik.utils.ConfigManager.Load(appFilePath, typeof(iDeskAlbum.Presentacion.Appearances.AppearanceRedEyes));
				//merge all the properties in all of appearance object
				this.MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch{}

		}

		private void PrepararComandos() {

            Comando comando;
            // Zoom, rotate and undo commands are bound to the shared toolbars manager, while the
            // remaining commands bind to this view's own buttons or to none.
            UltraToolbarsManager toolbarsManager= ObtenerToolbarsManager();

			//COMANDOS DE OPERACIÓN
			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CARGAR_REDEYES);
			// CARGAR_REDEYES and CARGAR_PREVIEW have no control; they are only reached through
			// DiferirComando.
			comando[this].AlEfectuarComando += new EventHandler(CARGAR_REDEYES);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CARGAR_PREVIEW);
			comando[this].AlEfectuarComando += new EventHandler(CARGAR_PREVIEW);

			// The footer buttons are bound here, and their clicks reach these handlers through
			// ultraButton_Click and the deferred command queue.
			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CANCELAR, botonCancelar);
			comando[this].AlEfectuarComando += new EventHandler(CANCELAR);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CONTINUAR, botonContinuar);
			comando[this].AlEfectuarComando += new EventHandler(CONTINUAR);

			// Add and remove are bound to the buttons inside the two info groups.
			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.AGREGAR, botonAgregar);
			comando[this].AlEfectuarComando += new EventHandler(AGREGAR);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.QUITAR, botonQuitar);
			comando[this].AlEfectuarComando += new EventHandler(QUITAR);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_MAS, toolbarsManager);
			comando[this].AlEfectuarComando += new EventHandler(ZOOM_MAS);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_MENOS, toolbarsManager);
			comando[this].AlEfectuarComando += new EventHandler(ZOOM_MENOS);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ZOOM_TODO, toolbarsManager);
			comando[this].AlEfectuarComando += new EventHandler(ZOOM_TODO);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_I, toolbarsManager);
			comando[this].AlEfectuarComando += new EventHandler(ROTAR_I);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.ROTAR_D, toolbarsManager);
			comando[this].AlEfectuarComando += new EventHandler(ROTAR_D);

			comando= Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.EDITAR_DESHACER, toolbarsManager);
			comando[this].AlEfectuarComando += new EventHandler(EDITAR_DESHACER);
		}

		private void PrepararControles() {
		}


		private void PrepararTareas() {
		}


		private void PrepararEventos() {
		}

		private void DesacoplarEventos() {
		}

		#endregion

		#region Métodos

		/// <summary>
		/// The order matters: appearance and toolbars first, then texts, and last the deferred
		/// image load, which needs the view to be visible.
		/// </summary>
		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			
			MostrarBarras();

			// Runs on every show. Because each label's current text is its fallback, a key missing
			// on a later show keeps the text from the earlier translation.
			Traducir();

            // Deferred rather than run directly: CARGAR_REDEYES returns early while the view is
            // not yet visible, so it is queued to run after the view is shown.
            Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.CARGAR_REDEYES);
		}

		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();
		}

		protected override void AlOcultarVista()
		{
			// The editor and both previews are emptied on every hide, so each show reloads them
			// from the model through CARGAR_REDEYES.
			editorRedEyes.Vaciar();
			previewEdicion.Vaciar();
			previewTotal.Vaciar();

			OcultarBarras();
		}

		/// <summary>
		/// If ToolbarRedEyes is not found, nothing changes, including the visibility of the two
		/// tools.
		/// </summary>
		private void MostrarBarras() {

            UltraToolbar toolbar = ObtenerToolbar(iDeskAlbum.Operacion.IdToolbar.ToolbarRedEyes);
            if (toolbar != null) {

                UltraToolbarsManager toolbarsManager = ObtenerToolbarsManager();
                // While this toolbar is visible, the automatic-adjust and undo-edit tools are
                // hidden because they do not apply to red-eye editing.
                toolbarsManager.Tools[iDeskAlbum.Operacion.IdComando.AJUSTAR_AUTO.ToString()].SharedProps.Visible = false;
                toolbarsManager.Tools[iDeskAlbum.Operacion.IdComando.EDITAR_DESHACER_EDICION.ToString()].SharedProps.Visible = false;

                // The toolbar is shown only after the two tools are hidden, so it never appears
                // with them visible.
                toolbar.Visible = true;
            }
        }

		/// <summary>
		/// Reverses MostrarBarras for the automatic-adjust tool only, and sets that tool's
		/// visibility from UsePerfectlyClear before hiding the red-eye toolbar.
		/// </summary>
		private void OcultarBarras() {

            UltraToolbar toolbar = ObtenerToolbar(iDeskAlbum.Operacion.IdToolbar.ToolbarRedEyes);
            if (toolbar != null) {

                UltraToolbarsManager toolbarsManager = ObtenerToolbarsManager();
				// On hide, the automatic-adjust tool is shown again only when UsePerfectlyClear is
				// false.
				if (UsePerfectlyClear)
				{
					toolbarsManager.Tools[iDeskAlbum.Operacion.IdComando.AJUSTAR_AUTO.ToString()].SharedProps.Visible = false;
				}
				else
				{
					toolbarsManager.Tools[iDeskAlbum.Operacion.IdComando.AJUSTAR_AUTO.ToString()].SharedProps.Visible = true;
				}
				toolbar.Visible = false;
            }
        }

		/// <summary>
		/// Reads the flag from the DeskController of whichever product model is active. Each branch
		/// fetches the model again through ObtenerModelo.
		/// </summary>
		private bool UsePerfectlyClear
		{
			get
			{
				// Only the three known model types carry a DeskController; any other model yields
				// false.
				if (ObtenerModelo() is iDeskAlbum.Operacion.ModeloIDeskAlbum)
				{
					return ((iDeskAlbum.Operacion.ModeloIDeskAlbum)ObtenerModelo()).DeskController.UsePerfectlyClear;
				}
				else if (this.ObtenerModelo() is iDeskAlbum.Operacion.ModeloIDeskComposer)
				{
					return ((iDeskAlbum.Operacion.ModeloIDeskComposer)ObtenerModelo()).DeskController.UsePerfectlyClear; 
				}
				else if (this.ObtenerModelo() is iDeskAlbum.Operacion.ModeloIDeskGift)
				{
					return ((iDeskAlbum.Operacion.ModeloIDeskGift)ObtenerModelo()).DeskController.UsePerfectlyClear;
				}
				return false;
			}
		}

        private void Traducir()
        {
            // If the model is none of the three known types, the key starts with an empty prefix.
            string command = "";
            try
            {

                if (ObtenerModelo() is iDeskAlbum.Operacion.ModeloIDeskAlbum)
                {
                    command = "FormIDeskAlbum";
                }
                else if (ObtenerModelo() is iDeskAlbum.Operacion.ModeloIDeskComposer)
                {
                    command = "FormIDeskComposer";
                }
                else if (ObtenerModelo() is iDeskAlbum.Operacion.ModeloIDeskGift)
                {
                    command = "FormIDeskGift";
                }
                // Translation keys are built from the product form name plus the control path;
                // labels 2 and 7 use the VistaAjustes path, so they share their texts with that
                // view.
                ultraLabel2.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaAjustes\panelSuperior\panelEdicion\panelRedEyes\panel1\ultraLabel2", ultraLabel2.Text);
                ultraLabel3.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelEdicion\panelRedEyes\ultraLabel3", ultraLabel3.Text);
                ultraLabel7.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaAjustes\panelSuperior\panelEdicion\panelRedEyes\panel2\ultraLabel7", ultraLabel7.Text);
                ultraLabel5.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelInfo\ultraGroupBox1\ultraLabel5", ultraLabel5.Text);
                ultraLabel1.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelInfo\ultraGroupBox1\ultraLabel1", ultraLabel1.Text);
                botonAgregar.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelInfo\ultraGroupBox1\botonAgregar", botonAgregar.Text);
                ultraLabel6.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelInfo\ultraGroupBox2\ultraLabel6", ultraLabel6.Text);
                ultraLabel4.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelInfo\ultraGroupBox2\ultraLabel4", ultraLabel4.Text);
                botonQuitar.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelSuperior\panelInfo\ultraGroupBox2\botonQuitar", botonQuitar.Text);

                // The current text is passed as the fallback, so an untranslated key leaves the
                // designer text unchanged.
                botonContinuar.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelPie\botonContinuar", botonContinuar.Text);
                botonCancelar.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.Traductor.Traducir(command + @"\Fill_Panel\panelVistas\VistaRedEyes\panelPie\botonCancelar", botonCancelar.Text);
            }

            catch
            {
            }
        }

		#endregion

		#region Eventos de Objeto

		private void CARGAR_REDEYES(object sender, System.EventArgs e) {

			// Every command handler returns early when the view is hidden, because the commands
			// are registered with this view and may still arrive after AlOcultarVista has emptied
			// the editor and previews.
			if (!this.EsVisible)
				return;

			iDeskAlbum.Operacion.Modelo modelo = ObtenerModelo();
			
			// With no red-eye image in the model the editor keeps its previous (emptied) state and
			// no preview load is deferred.
			if (!modelo.ExisteImagenRedEyes)
				return;

			// The editor is loaded first and the previews are deferred to CARGAR_PREVIEW, so both
			// previews see the same composition, image and adjustment the editor was given.
			editorRedEyes.CargarImagenRedEyes(modelo.Composicion, modelo.ImagenRedEyes, modelo.AjusteImagenRedEyes);

			Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.CARGAR_PREVIEW);
		}

		/// <summary>
		/// Visibility and the image are checked again because the view may have been hidden or the
		/// model changed between the deferral in CARGAR_REDEYES and this run.
		/// </summary>
		private void CARGAR_PREVIEW(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			iDeskAlbum.Operacion.Modelo modelo = ObtenerModelo();
			
			if (!modelo.ExisteImagenRedEyes)
				return;

			previewEdicion.CargarImagenRedEyes(modelo.Composicion, modelo.ImagenRedEyes, modelo.AjusteImagenRedEyes);
			previewTotal.CargarImagenRedEyes(modelo.Composicion, modelo.ImagenRedEyes, modelo.AjusteImagenRedEyes);
			// Repaints the whole view only after both previews have been loaded, so they appear
			// together.
			this.Refresh();
		}

		private void ZOOM_MAS(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			// Zoom acts on the editor alone and nothing is sent to the previews here.
			editorRedEyes.ZoomMas();
		}

		private void ZOOM_MENOS(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			editorRedEyes.ZoomMenos();
		}

		private void ZOOM_TODO(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			editorRedEyes.ZoomTodo();
		}

		private void ROTAR_I(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			// Rotation, like zoom, is applied to the editor only; this handler passes nothing to
			// the previews.
			editorRedEyes.RotarIzquierda();
		}

		private void EDITAR_DESHACER(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;
		}

		private void ROTAR_D(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			editorRedEyes.RotarDerecha();
		}


		private void CANCELAR(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			// Unlike CONTINUAR, no regions are read from the editor; the controller decides what
			// happens to the edit.
			ObtenerControlador().CancelarEdicionRedEyes();
		}

		private void CONTINUAR(object sender, System.EventArgs e) {

			if (!this.EsVisible) {
				return;
			}

			// Size.Empty is only the starting value handed to LeerRegiones, which is expected to
			// replace it with the size the regions refer to.
			Size sizeTotal = Size.Empty;
			Rectangle[] regiones;

			// LeerRegiones fills sizeTotal through ref; the regions are relative to that size, so
			// both values are passed together to the controller.
			regiones = editorRedEyes.LeerRegiones(ref sizeTotal);
			ObtenerControlador().ConfirmarEdicionRedEyes(sizeTotal, regiones);
		}

		private void AGREGAR(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			// Only switches the editor's mode. The region itself is placed afterwards in the
			// editor, as the ultraLabel1 text tells the user.
			editorRedEyes.EstablecerModoAgregar();
		}

		private void QUITAR(object sender, System.EventArgs e) {

			if (!this.EsVisible)
				return;

			// Sends the generic delete command to the editor, which applies it to the current
			// selection, as the ultraLabel4 text describes.
			editorRedEyes.ProcesarComando(ComandosAlbum.EDITAR_ELIMINAR);
		}


		private void ultraButton_Click(object sender, System.EventArgs e) {
			// The clicked button itself is passed as the command source; its Tag ("AGREGAR",
			// "QUITAR", "CONTINUAR", "CANCELAR") must match the command registered for that
			// button.
			Comandos.DiferirComando(sender);
		}

		private void editorRedEyes_AlModificarDiseño(object sender, System.EventArgs e) {

			// Starting from Size.Empty, the editor is expected to overwrite it; both previews
			// receive the same size and region array on every design change.
			Size sizeTotal = Size.Empty;
			Rectangle[] regiones;

			regiones= editorRedEyes.LeerRegiones(ref sizeTotal);

			previewEdicion.ActualizarImagen(sizeTotal, regiones);
			previewTotal.ActualizarImagen(sizeTotal, regiones);

			//
			// El preview edición sólo muestra la región seleccionada
			//
			if (editorRedEyes.ExisteSeleccion) {
				
				// Only the first selected figure is centred, even when several are selected.
				Fenvavik.ImageAlbum.Figuras.Figura figura= (Fenvavik.ImageAlbum.Figuras.Figura)editorRedEyes.FigurasSeleccionadas[0];
				// Example: with regions A and B and B selected, both previews receive A and B, and
				// previewEdicion centres on B's box.
				previewEdicion.CentrarRegion(figura.CajaF);

			} else if (editorRedEyes.ExistenRegiones) {

				// With no selection, the edition preview follows the most recent region, so a
				// freshly added eye is shown right away.
				Fenvavik.ImageAlbum.Figuras.Figura figura= editorRedEyes.Figuras.Ultima;
				// Example: with regions A and B and nothing selected, both previews receive A and
				// B, and previewEdicion centres on B because it is the last figure.
				previewEdicion.CentrarRegion(figura.CajaF);
			}
		}

		/// <summary>
		/// Only centres previewEdicion. The region list is not sent again here, so the previews'
		/// regions change only through AlModificarDiseño.
		/// </summary>
		private void editorRedEyes_AlModificarSeleccion(object sender, System.EventArgs e) {

			// When the selection becomes empty the edition preview keeps its last centred region.
			if (editorRedEyes.ExisteSeleccion) {

				// As in the design handler, only the first selected figure decides where
				// previewEdicion is centred.
				Fenvavik.ImageAlbum.Figuras.Figura figura= (Fenvavik.ImageAlbum.Figuras.Figura)editorRedEyes.FigurasSeleccionadas[0];
				previewEdicion.CentrarRegion(figura.CajaF);
			}
		}


		#endregion

		#region Código generado por el Diseñador de Windows Forms 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Failures while detaching events must not prevent the designer components from
				// being disposed.
				try
				{
					DesacoplarEventos();
				}
				catch {}

				if(components != null)
				{
					components.Dispose();
					components = null;
				}
			}
			// The base disposal runs whether disposing is true or false, after this class's own
			// cleanup.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out three areas. panelInfo is docked left at 204 pixels wide, panelPie is docked
		/// bottom at 48 pixels high, and panelEdicion fills the rest, which is 828 by 720 in the
		/// 1032 by 768 design size (1032 - 204 and 768 - 48). The four buttons share
		/// ultraButton_Click, and their Tags are AGREGAR, QUITAR, CONTINUAR and CANCELAR. The
		/// editor's two events are wired here as well.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaRedEyes));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.panelInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.botonAgregar = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.botonQuitar = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.panelEdicion = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.editorRedEyes = new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlEditorRedEyes();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.previewEdicion = new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlPreviewRedEyes();
            this.previewTotal = new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlPreviewRedEyes();
            this.panelPie = new Infragistics.Win.Misc.UltraGroupBox();
            this.botonContinuar = new fenvavik.CommonControls.ButtonIDeskNew();
            this.botonCancelar = new fenvavik.CommonControls.ButtonIDeskNew();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelEdicion)).BeginInit();
            this.panelEdicion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPie)).BeginInit();
            this.panelPie.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.White;
            this.panelInfo.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid3D;
            this.panelInfo.Controls.Add(this.ultraGroupBox1);
            this.panelInfo.Controls.Add(this.ultraGroupBox2);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelInfo.Location = new System.Drawing.Point(0, 0);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(204, 720);
            this.panelInfo.SupportThemes = false;
            this.panelInfo.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.ContentPadding.Bottom = 4;
            this.ultraGroupBox1.ContentPadding.Left = 4;
            this.ultraGroupBox1.ContentPadding.Right = 4;
            this.ultraGroupBox1.ContentPadding.Top = 4;
            this.ultraGroupBox1.Controls.Add(this.botonAgregar);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 44);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(196, 170);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // botonAgregar
            // 
            this.botonAgregar.BackColor = System.Drawing.Color.Transparent;
            this.botonAgregar.Location = new System.Drawing.Point(36, 136);
            this.botonAgregar.Name = "botonAgregar";
            this.botonAgregar.Size = new System.Drawing.Size(124, 24);
            this.botonAgregar.TabIndex = 0;
            this.botonAgregar.Tag = "AGREGAR";
            this.botonAgregar.Text = "Agregar región";
            this.botonAgregar.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // ultraLabel1
            // 
            appearance1.ForeColor = System.Drawing.Color.Gray;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(7, 50);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(182, 72);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Presiona el botón Agregar y después haz click sobre el ojo a corregir. Ajusta la " +
                "región para que coincida con la pupila.";
            // 
            // ultraLabel5
            // 
            appearance2.ForeColor = System.Drawing.Color.Gray;
            this.ultraLabel5.Appearance = appearance2;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(7, 6);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(182, 44);
            this.ultraLabel5.TabIndex = 36;
            this.ultraLabel5.Text = "Para agregar una región de correción de ojos rojos:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.ContentPadding.Bottom = 4;
            this.ultraGroupBox2.ContentPadding.Left = 4;
            this.ultraGroupBox2.ContentPadding.Right = 4;
            this.ultraGroupBox2.ContentPadding.Top = 4;
            this.ultraGroupBox2.Controls.Add(this.botonQuitar);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Location = new System.Drawing.Point(4, 228);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(196, 156);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 1;
            // 
            // botonQuitar
            // 
            this.botonQuitar.BackColor = System.Drawing.Color.Transparent;
            this.botonQuitar.Location = new System.Drawing.Point(32, 124);
            this.botonQuitar.Name = "botonQuitar";
            this.botonQuitar.Size = new System.Drawing.Size(124, 24);
            this.botonQuitar.TabIndex = 0;
            this.botonQuitar.Tag = "QUITAR";
            this.botonQuitar.Text = "Quitar región";
            this.botonQuitar.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // ultraLabel4
            // 
            appearance3.ForeColor = System.Drawing.Color.Gray;
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(7, 50);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(182, 60);
            this.ultraLabel4.TabIndex = 35;
            this.ultraLabel4.Text = "Selecciona con el ratón la región de corrección y después presiona el botón Quita" +
                "r.";
            // 
            // ultraLabel6
            // 
            appearance4.ForeColor = System.Drawing.Color.Gray;
            this.ultraLabel6.Appearance = appearance4;
            this.ultraLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(7, 6);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(182, 44);
            this.ultraLabel6.TabIndex = 37;
            this.ultraLabel6.Text = "Para quitar una región de correción de ojos rojos:";
            // 
            // panelEdicion
            // 
            this.panelEdicion.BackColor = System.Drawing.Color.Transparent;
            this.panelEdicion.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid3D;
            this.panelEdicion.Controls.Add(this.ultraLabel3);
            this.panelEdicion.Controls.Add(this.ultraLabel2);
            this.panelEdicion.Controls.Add(this.editorRedEyes);
            this.panelEdicion.Controls.Add(this.ultraLabel7);
            this.panelEdicion.Controls.Add(this.previewEdicion);
            this.panelEdicion.Controls.Add(this.previewTotal);
            this.panelEdicion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdicion.Location = new System.Drawing.Point(204, 0);
            this.panelEdicion.Name = "panelEdicion";
            this.panelEdicion.Size = new System.Drawing.Size(828, 720);
            this.panelEdicion.SupportThemes = false;
            this.panelEdicion.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance5.BorderColor3DBase = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.SolidRaised;
            this.ultraLabel3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(828, 40);
            this.ultraLabel3.TabIndex = 67;
            this.ultraLabel3.Text = "Correción de Ojos Rojos";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance6.BorderColor3DBase = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.SolidRaised;
            this.ultraLabel2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(-1, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(502, 24);
            this.ultraLabel2.TabIndex = 68;
            this.ultraLabel2.Text = "Edición";
            // 
            // editorRedEyes
            // 
            this.editorRedEyes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.editorRedEyes.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.editorRedEyes.Location = new System.Drawing.Point(2, 68);
            this.editorRedEyes.Name = "editorRedEyes";
            this.editorRedEyes.Size = new System.Drawing.Size(496, 640);
            this.editorRedEyes.TabIndex = 0;
            this.editorRedEyes.AlModificarSeleccion += new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlSeleccionModificadaEventHandler(this.editorRedEyes_AlModificarSeleccion);
            this.editorRedEyes.AlModificarDiseño += new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlDiseñoModificadoEventHandler(this.editorRedEyes_AlModificarDiseño);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance7.BackColor2 = System.Drawing.Color.Silver;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance7.BorderColor3DBase = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel7.Appearance = appearance7;
            this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel7.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.SolidRaised;
            this.ultraLabel7.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(502, 40);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(326, 24);
            this.ultraLabel7.TabIndex = 69;
            this.ultraLabel7.Text = "Vista preliminar";
            // 
            // previewEdicion
            // 
            this.previewEdicion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.previewEdicion.Location = new System.Drawing.Point(508, 68);
            this.previewEdicion.Name = "previewEdicion";
            this.previewEdicion.Size = new System.Drawing.Size(314, 313);
            this.previewEdicion.TabIndex = 68;
            // 
            // previewTotal
            // 
            this.previewTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.previewTotal.Location = new System.Drawing.Point(508, 388);
            this.previewTotal.Name = "previewTotal";
            this.previewTotal.Size = new System.Drawing.Size(314, 320);
            this.previewTotal.TabIndex = 70;
            // 
            // panelPie
            // 
            this.panelPie.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid3D;
            this.panelPie.Controls.Add(this.botonContinuar);
            this.panelPie.Controls.Add(this.botonCancelar);
            this.panelPie.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPie.Location = new System.Drawing.Point(0, 720);
            this.panelPie.Name = "panelPie";
            this.panelPie.Size = new System.Drawing.Size(1032, 48);
            this.panelPie.SupportThemes = false;
            this.panelPie.TabIndex = 2;
            // 
            // botonContinuar
            // 
            this.botonContinuar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor = System.Drawing.Color.White;
            appearance8.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonContinuar.Appearance = appearance8;
            this.botonContinuar.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.botonContinuar.BackColor = System.Drawing.Color.Transparent;
            this.botonContinuar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.botonContinuar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botonContinuar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.botonContinuar.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.botonContinuar.HotTrackAppearance = appearance9;
            this.botonContinuar.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.botonContinuar.HotTracking = true;
            this.botonContinuar.ImageSize = new System.Drawing.Size(40, 24);
            this.botonContinuar.Location = new System.Drawing.Point(872, 7);
            this.botonContinuar.Name = "botonContinuar";
            this.botonContinuar.ShowFocusRect = false;
            this.botonContinuar.ShowOutline = false;
            this.botonContinuar.Size = new System.Drawing.Size(128, 34);
            this.botonContinuar.SupportThemes = false;
            this.botonContinuar.TabIndex = 84;
            this.botonContinuar.Tag = "CONTINUAR";
            this.botonContinuar.Text = "Continuar";
            this.botonContinuar.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // botonCancelar
            // 
            this.botonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonCancelar.Appearance = appearance10;
            this.botonCancelar.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.botonCancelar.BackColor = System.Drawing.Color.Transparent;
            this.botonCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.botonCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botonCancelar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.botonCancelar.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.botonCancelar.HotTrackAppearance = appearance11;
            this.botonCancelar.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.botonCancelar.HotTracking = true;
            this.botonCancelar.ImageSize = new System.Drawing.Size(40, 24);
            this.botonCancelar.Location = new System.Drawing.Point(30, 7);
            this.botonCancelar.Name = "botonCancelar";
            this.botonCancelar.ShowFocusRect = false;
            this.botonCancelar.ShowOutline = false;
            this.botonCancelar.Size = new System.Drawing.Size(139, 34);
            this.botonCancelar.SupportThemes = false;
            this.botonCancelar.TabIndex = 83;
            this.botonCancelar.Tag = "CANCELAR";
            this.botonCancelar.Text = "Cancelar";
            this.botonCancelar.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // VistaRedEyes
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEdicion);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelPie);
            this.Name = "VistaRedEyes";
            this.Size = new System.Drawing.Size(1032, 768);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelEdicion)).EndInit();
            this.panelEdicion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelPie)).EndInit();
            this.panelPie.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
