/*
 * Runs a two-step wizard in which the user orders the chosen photos for an automatic album and
 * then hands them to the album composition. When the form is assigned, Preparar registers the
 * navigation and sort commands, subscribes to catalogue events and hooks the cataloguing task.
 * Each time the view is shown, it reloads the catalogue into the photo list, resets the order to
 * date ascending, drops the cached sheet range and refreshes the photos-per-page readout. Sort
 * buttons and radio editors both defer a sort command, whose handler orders the list and records
 * the order on the model. The right button ends in Continuar, which checks the photo count, writes
 * the average and the ordered files into the composition and catalogue, and defers the automatic
 * layout. The left button steps back according to the template type.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using iDeskAlbum.Operacion;
using iDeskAlbum.Operacion.Tareas;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Overrides the Vista hooks AlEstablecerFormulario, AlMostrarVista, AlOcultarVista,
	/// LoadFormAppearance and Dispose, and reaches the command manager, controller, form and model
	/// through base members.
	/// </summary>
	public class VistaAlbumWizard : Vista
	{
		#region CONTROLES. DEFINICION DE CONTROLES Y ELEMENTOS DE DISSEÑO	
		
		// Contenido para la apariencia de los ficheros de skin
        private Appearances.AppearanceElegirFotos appearance;

		/// <summary>
		/// Cached result of DeterminarRangoHojasModoAuto. Null means "not computed yet", and only
		/// ObtenerRangoHojas fills it.
		/// </summary>
		private RangoHojasAuto rangoHojasAuto = null;
        private UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Lives on the third tab page and starts hidden, yet it still supplies the photo order
        /// that Continuar passes on and the item count used for the low-photo warning.
        /// </summary>
        private CtrlListaFotosAlbum listaSeleccionadas;
        /// <summary>
        /// Each sort button's Tag matches its command id name, and its Click goes to
        /// OnButtonSort_Click.
        /// </summary>
        private UltraButton btnSortDateAsc;
        private UltraButton btnSortDateDesc;
        private UltraButton btnSortSizeAsc;
        private UltraButton btnSortSizeDesc;
        private UltraButton btnSortNameAsc;
        private UltraButton btnSortNameDesc;
        /// <summary>
        /// Radio-style editors, each paired with the button of the same sort. Their CheckedChanged
        /// events all go to OnCheckedSort_CheckedChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSortDateAsc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSortDateDesc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSortSizeAsc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSortSizeDesc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSortNameAsc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSortNameDesc;
        private UltraGroupBox gbPanelOpciones;
        /// <summary>
        /// A single comparer is reused for every sort. OrdenarFotos sets its Ordenacion before each
        /// call, so the list always sorts with the order just chosen.
        /// </summary>
        private ComparadorFotosLista comparadorFotos = new ComparadorFotosLista();
        private UltraGroupBox gbPanelDecoracion;
        /// <summary>
        /// The tab keys are Step1, Step2 and Step3. Navigation compares SelectedTab against Tabs[0]
        /// and Tabs[1] by position, not by key, so reordering the tabs changes where Back and
        /// Continue lead.
        /// </summary>
        private UltraTabControl tcWizardSteps;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox ultraGroupBox3;
        private UltraGroupBox ultraGroupBox4;
		/// <summary>
		/// The designer range of 10 to 70 is overwritten by CargarSeleccion on every show. Its
		/// ValueChanged event is wired to OnTrackerDensidadFotos_ValueChanged.
		/// </summary>
		private fenvavik.CommonControls.ImxTracker ctrlDensidadFotos;
        /// <summary>
        /// Receives the formatted photos-per-page text from EstablecerFotosPagina.
        /// </summary>
        private UltraLabel ultraLabel5;
        private UltraLabel lbMaxFotos;
        private UltraLabel lbMinFotos;
        private UltraGroupBox gbTitleAlbumWizard;
        private UltraLabel lbWizardTitle;
        private UltraGroupBox gbAlbumWizard;
        private UltraGroupBox ultraGroupBox2;
        private UltraGroupBox ultraGroupBox5;
        private UltraLabel ultraLabel1;
        private UltraGroupBox ultraGroupBox6;
        private UltraGroupBox ultraGroupBox7;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        /// <summary>
        /// Shown or hidden only by EstablecerFotosPagina, from the list's item count.
        /// </summary>
        private UltraLabel lbMensajeError;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Scale between the tracker's integer positions and photos. With 2, each whole photo spans
        /// two tracker units.
        /// </summary>
        private int STEP_TRACK = 2;

        #endregion

		#region CODIGO GENERADO POR EL DISEÑADOR DE COMPONENTES

		/// <summary>
		/// The designer code also attaches the control event handlers (Click, CheckedChanged,
		/// ValueChanged and SeleccionModificada). Commands and model events are wired later, in
		/// Preparar.
		/// </summary>
		public VistaAlbumWizard()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        #endregion

        #region COMPORTAMIENTO GLOBAL DEL FORMULARIO

        /// <summary>
        /// Preparar runs from this hook rather than from the constructor. The command wiring it
        /// performs binds the controls returned by GetButtonLeft and GetButtonRight.
        /// </summary>
        protected override void AlEstablecerFormulario()
        {
            Preparar();
        }

        /// <summary>
        /// CargandoDatos stays true while the controls, commands, events and tasks are wired up. It
        /// is reset to false only after PrepararTareas finishes.
        /// </summary>
        private void Preparar()
        {
            base.CargandoDatos = true;
            PrepararSkin();
            PrepararControles();
            PrepararComandos();
            PrepararEventos();
            PrepararTareas();
            base.CargandoDatos = false;
        }

        protected override void PrepararSkin()
        {
            base.PrepararSkin();
        }

        /// <summary>
        /// The base appearance is loaded first, and the view-specific skin file is then merged over
        /// it.
        /// </summary>
        public override void LoadAppearance()
        {
            base.LoadAppearance();

            string rootPath = GetAppearenceBasePath();
            string AppearancePath = GetDeskAppearance().AppearanceElegirFotosPath;
            // Path.Combine returns AppearancePath unchanged when it is already rooted, so an
            // absolute skin path ignores rootPath.
            string AbsoluteAppearancePath = Path.Combine(rootPath, AppearancePath);

            // When the skin file is missing, the view keeps the look set in the designer. A load
            // or merge that throws is also ignored, with the same result.
            if (!File.Exists(AbsoluteAppearancePath))
                return;

            try
            {
                // Cargo la apariencia
                appearance = (Appearances.AppearanceElegirFotos)fenvavik.utils.ConfigManager.Load(
                    AbsoluteAppearancePath, typeof(Appearances.AppearanceElegirFotos));

                // The loaded object is kept in the appearance field, and every public property it
                // exposes is handed to MergeAppearance through reflection.
                MergeAppearance(appearance.GetType().GetProperties(), appearance);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each AgregarComando call binds a control to a command id for this view. The handler is
        /// then attached to the entry that the indexer returns for this view. The navigation and
        /// sort handlers run only through these registrations.
        /// </summary>
        private void PrepararComandos()
        {
            Fenvavik.Aplicacion.Operacion.GestorComandos gestorComandos = base.Comandos;
            Fenvavik.Aplicacion.Operacion.Comando comando;
            // The form's navigation buttons are bound to the LEFT_BUTTON and RIGHT_BUTTON
            // handlers.
            comando = gestorComandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft());
            comando[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
            comando = gestorComandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonRight());
            comando[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);

            // The button's Click is also handled by OnButtonSort_Click, which passes the button to
            // DiferirComando. The sort itself happens in the handler attached here.
            comando = gestorComandos.AgregarComando(this, IdComando.SORT_DATE_ASC, this.btnSortDateAsc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_DATE_ASC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_DATE_DESC, this.btnSortDateDesc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_DATE_DESC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_SIZE_ASC, this.btnSortSizeAsc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_SIZE_ASC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_SIZE_DESC, this.btnSortSizeDesc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_SIZE_DESC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_NAME_ASC, this.btnSortNameAsc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_NAME_ASC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_NAME_DESC, this.btnSortNameDesc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_NAME_DESC);

            // The check editors are registered under the same command ids as the buttons, so
            // either control triggers the same sort handler.
            comando = gestorComandos.AgregarComando(this, IdComando.SORT_DATE_ASC, this.chkSortDateAsc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_DATE_ASC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_DATE_DESC, this.chkSortDateDesc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_DATE_DESC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_SIZE_ASC, this.chkSortSizeAsc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_SIZE_ASC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_SIZE_DESC, this.chkSortSizeDesc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_SIZE_DESC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_NAME_ASC, this.chkSortNameAsc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_NAME_ASC);

            comando = gestorComandos.AgregarComando(this, IdComando.SORT_NAME_DESC, this.chkSortNameDesc);
            comando[this].AlEfectuarComando += new EventHandler(SORT_NAME_DESC);
        }

        /// <summary>
        /// All sort commands are re-enabled on every show and on every selection change in the
        /// list.
        /// </summary>
        private void HabilitarComandos()
        {
            // General control enabling comes first, and each sort command is then switched on
            // explicitly.
            base.Comandos.HabilitarControles();
            base.Comandos.HabilitarComando(IdComando.SORT_DATE_ASC, true);
            base.Comandos.HabilitarComando(IdComando.SORT_DATE_DESC, true);
            base.Comandos.HabilitarComando(IdComando.SORT_SIZE_ASC, true);
            base.Comandos.HabilitarComando(IdComando.SORT_SIZE_DESC, true);
            base.Comandos.HabilitarComando(IdComando.SORT_NAME_ASC, true);
            base.Comandos.HabilitarComando(IdComando.SORT_NAME_DESC, true);
        }

        /// <summary>
        /// The localized captions replace the Spanish texts set in the designer. The size buttons
        /// get captions too, even though MostrarControles hides them.
        /// </summary>
        private void PrepararControles()
        {
            // Selected items in the list use the application's shared list selection colour.
            listaSeleccionadas.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;

            btnSortDateAsc.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.OrdenarFechaAsc;
            btnSortDateDesc.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.OrdenarFechaDes;
            btnSortNameAsc.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.OrdenarNombreAsc;
            btnSortNameDesc.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.OrdenarNombreDes;
            btnSortSizeAsc.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.OrdenarTamanyoAsc;
            btnSortSizeDesc.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.OrdenarTamanyoDes;
        }

        /// <summary>
        /// The handlers attached here are removed in DesacoplarEventos, which Dispose calls.
        /// </summary>
        private void PrepararEventos()
        {
            iDeskAlbum.Operacion.Modelo modelo = ObtenerModelo();
            // Additions and downloads in the model's image catalogue are routed to this view's
            // handlers.
            modelo.CatalogoImagenes.AlAgregarImagen += new Fenvavik.ImageAlbum.Catalogacion.Imagenes.AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
            modelo.CatalogoImagenes.AlDescargarImagen += new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
        }

        private void DesacoplarEventos()
        {
            iDeskAlbum.Operacion.Modelo modelo = ObtenerModelo();
            // Removal works with newly created delegates because delegate equality compares the
            // target and method, so these match the ones added in PrepararEventos.
            modelo.CatalogoImagenes.AlAgregarImagen -= new Fenvavik.ImageAlbum.Catalogacion.Imagenes.AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
            modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
        }

        private void PrepararTareas()
        {
            // The task is fetched from the controller by id, and its type is passed along with it.
            Fenvavik.Aplicacion.Operacion.TareaBase tareaCatalogarImagenes =
                base.Controlador.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes, typeof(TareaCatalogarImagenes));

            // The completion handler is attached once, during Preparar.
            tareaCatalogarImagenes.AlFinalizarTarea += new Fenvavik.Aplicacion.Operacion.TareaEventHandler(CatalogarImagenes_Finalizada);
        }

        protected override void AlMostrarVista()
        {
            // The form header, footer and navigation buttons are configured before any data is
            // loaded.
            LoadFormAppearance();
            // The cached sheet range is cleared on every show. The composition may have changed
            // since the last visit, and CargarSeleccion and Continuar both read the range.
            InvalidarRangoHojas();
            // Loading the selection resets the sort to date ascending and selects the first tab
            // each time the view is shown.
            CargarSeleccion();
            // Commands are enabled after the list has been reloaded and sorted. The size options
            // are hidden last.
            HabilitarComandos();
            MostrarControles();
        }

        /// <summary>
        /// Shows the header without its title and shows the footer with both navigation buttons.
        /// Both texts are empty, and the button captions come from the localized literals.
        /// </summary>
        protected override void LoadFormAppearance()
        {
            ObtenerFormulario().ShowHeader = true;
            ObtenerFormulario().ShowHeaderTitle = false;
            ObtenerFormulario().ShowFooter = true;
            ObtenerFormulario().ShowLeftButton = true;
            ObtenerFormulario().ShowRightButton = true;
            ObtenerFormulario().HeaderText = "";
            ObtenerFormulario().FooterText = "";
            ObtenerFormulario().LeftButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonAnterior;
            ObtenerFormulario().RightButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonContinuar;

            // The normal and hot-track images come from the common appearance. The _ro variant is
            // used while the pointer is over a button.
            this.ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft);
            this.ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);
            this.ObtenerFormulario().ButtonRight.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextLeft);
            this.ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextLeft_ro);

        }

        protected override void AlOcultarVista()
        {
        }

        /// <summary>
        /// The size sort options are always hidden at show time, so only the date and name sorts
        /// are offered.
        /// </summary>
        private void MostrarControles()
        {

            this.btnSortSizeAsc.Visible = false;
            this.chkSortSizeAsc.Visible = false;
            this.chkSortSizeDesc.Visible = false;
            this.btnSortSizeDesc.Visible = false;

        }

        private void CargarSeleccion()
        {
            Fenvavik.ImageAlbum.Catalogacion.Imagenes.CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            // The photo list is refilled from the catalogue on every show, replacing its previous
            // contents.
            this.listaSeleccionadas.CargarCatalogo(catalogoImagenes);

            // When this changes the editor's state, it raises OnCheckedSort_CheckedChanged, which
            // clears the other radio editors.
            chkSortDateAsc.Checked = true;
            // The sort is also applied directly, so the list is in date order as soon as loading
            // ends, whatever the radio state was.
            OrdenarFotos(TipoOrdenacionFotos.FechaAscendente);

            tcWizardSteps.SelectedTab = tcWizardSteps.Tabs[0];

            // Establecemos la composicion
            Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = ObtenerComposicion();

            // Establecemos el rango de fotos por pagina
            RangoHojasAuto rangoHojas = ObtenerRangoHojas();
            // These per-sheet limits come from the cached range. For example, a maximum of 6 and a
            // minimum of 2 show "6" and "2" and set the tracker limits to 12 and 4.
            float FotosMax = rangoHojas.FotosMaximoPorHoja;
            float FotosMin = rangoHojas.FotosMinimoPorHoja;

            // The int cast drops any fraction, so 4.5 is shown as "4".
            this.lbMaxFotos.Text = ((int)FotosMax).ToString();
            this.lbMinFotos.Text = ((int)FotosMin).ToString();

            // The tracker works in units of 1/STEP_TRACK photo, so both limits are scaled by
            // STEP_TRACK. The step sizes below use STEP_TRACK / 2, which is integer division and
            // stays at 1 as long as STEP_TRACK is 2 or 3.
            ctrlDensidadFotos.Maximum =(int) FotosMax * STEP_TRACK;
            ctrlDensidadFotos.Minimum = (int)FotosMin * STEP_TRACK;
            ctrlDensidadFotos.SmallChange = (STEP_TRACK / 2);
            ctrlDensidadFotos.LargeChange = (STEP_TRACK / 2);
            ctrlDensidadFotos.TickFrequency = (STEP_TRACK / 2);
            ctrlDensidadFotos.Value = ((ctrlDensidadFotos.Maximum - ctrlDensidadFotos.Minimum) / STEP_TRACK);

            // Runs after the range is cached, so the warning check reuses it instead of
            // recomputing it.
            EstablecerFotosPagina();
        }

        /// <summary>
        /// The sort type is applied to the list and also stored on the model, so later steps can
        /// read which order was chosen.
        /// </summary>
        private void OrdenarFotos(Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos tipo)
        {
            // The comparer must be updated before OrdenarFotos on the list, because the list sorts
            // with whatever Ordenacion the comparer holds at that moment.
            this.comparadorFotos.Ordenacion = tipo;
            this.listaSeleccionadas.OrdenarFotos((IComparadorListaFotosAlbum)this.comparadorFotos);
            this.ObtenerModelo().TipoOrdenacion = tipo;
        }

        private void InvalidarRangoHojas()
        {
            rangoHojasAuto = null;
        }

        /// <summary>
        /// The sheet range is computed from the composition once and then cached.
        /// InvalidarRangoHojas clears it so the next call recomputes it.
        /// </summary>
        private RangoHojasAuto ObtenerRangoHojas()
        {
            if (rangoHojasAuto == null)
            {
                Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = ObtenerComposicion();
                // Recomputed only after InvalidarRangoHojas has set the cache to null, which
                // AlMostrarVista does on every show.
                rangoHojasAuto = composicion.DeterminarRangoHojasModoAuto();
            }
            return rangoHojasAuto;
        }

        private void Continuar()
        {
            iDeskAlbum.Operacion.Modelo modelo = ObtenerModelo();
            // The count comes from the model's catalogue selection, not from the items in the
            // photo list.
            int numArchivosSeleccionados = modelo.CatalogoImagenes.ContarArchivosSeleccionados();

            // An empty selection is rejected before the sheet range is read or computed.
            if (numArchivosSeleccionados < 1)
            {
                ObtenerFormulario().MostrarMensaje(iDeskAlbum.Idiomas.LiteralesAplicacion.FaltaFotosMinimo);
                return;
            }

            RangoHojasAuto rangoHojas = this.ObtenerRangoHojas();

            // The selection must also reach the product's minimum photo count from the sheet
            // range. Otherwise the user sees the same message as for an empty selection.
            if (numArchivosSeleccionados < rangoHojas.FotosMinimo)
            {
                ObtenerFormulario().MostrarMensaje(iDeskAlbum.Idiomas.LiteralesAplicacion.FaltaFotosMinimo);
                return;
            }

            // The average is stored on the composition and the files are set before the automatic
            // layout command is queued. The deferred command then works with this state.
            Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = ObtenerComposicion();
            // The product average is copied onto the composition, so the composition carries the
            // value the product reports at this moment.
            composicion.MediaFotosPorHoja = this.ObtenerMediaFotosPorHoja();

            // The files are taken in the list's current order, so the sort chosen by the user is
            // the order handed to the catalogue. FotosMaximo is passed along as the upper bound on
            // the selection.
            Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes[] archivos = listaSeleccionadas.ObtenerArchivos();
            ObtenerCatalogoImagenes().EstablecerArchivosSeleccionados(archivos, rangoHojas.FotosMaximo);


            // The automatic layout is only queued here. It does not run inside this call.
            base.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.COMPONER_AUTOMATICO_COMPLETO);
        }

        /// <summary>
        /// The tracker position is not read here. The label and warning are recomputed only from
        /// the product average and the current list.
        /// </summary>
        private void OnTrackerDensidadFotos_ValueChanged(object sender, decimal value)
        {
            EstablecerFotosPagina();
        }

        /// <summary>
        /// Rebuilds the photos-per-page text and the warning. It is called at the end of
        /// CargarSeleccion and on every tracker change.
        /// </summary>
        private void EstablecerFotosPagina()
        {
            // Obtenemos el promedio de fotos
            float fotosMedia = this.ObtenerMediaFotosPorHoja();

            // Desde el promedio, creamos el rango comprendido entre el primero y el primero entero superior
            int Fotos1 = System.Convert.ToInt32(Math.Ceiling(fotosMedia));
            // The int cast truncates toward zero, so this is the lower whole number of the range.
            int Fotos2 = (int)fotosMedia;

            // Establecemos el texto de fotos por hoja y visualizacion de mensaje de error
            string fotorPaginaLabel = Fotos2.ToString();
            if (Fotos2 != Fotos1) fotorPaginaLabel = Fotos2.ToString() + " - " + Fotos1.ToString();
            this.ultraLabel5.Text = string.Format(iDeskAlbum.Idiomas.LiteralesAplicacion.VistaWizard_FotosPagina, fotorPaginaLabel);

            // Establecemos aviso de poca cantidad de fotos
            RangoHojasAuto rangoHojas = this.ObtenerRangoHojas();
            // The warning uses the rounded-up count per sheet. With HojasMinimo 10 and an average
            // of 2.5, it appears when fewer than 30 photos are listed.
            int FotosMinTotales = rangoHojas.HojasMinimo * Fotos1;
            // Compares the list's item count, while Continuar checks the catalogue's selected-file
            // count.
            this.lbMensajeError.Visible = listaSeleccionadas.Items.Count < FotosMinTotales;
        }

        /// <summary>
        /// The average photos per sheet comes from the product, not from the tracker position.
        /// </summary>
        private float ObtenerMediaFotosPorHoja()
        {
            Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = ObtenerComposicion();

            return composicion.Producto.MediaFotosPorHoja;
        }

        
        #endregion



        #region COMANDOS DE LA VISTA

        /// <summary>
        /// Each sort button checks its matching check editor, so the visible radio state follows
        /// the button. The sort itself runs through the command.
        /// </summary>
        private void OnButtonSort_Click(object sender, EventArgs e)
        {
            // The checks are independent ifs, but because the sender is a single control, at most
            // one of them matches.
            if (this.btnSortDateAsc == sender)
            {
                this.chkSortDateAsc.Checked = true;
            }

            if (this.btnSortDateDesc == sender)
            {
                this.chkSortDateDesc.Checked = true;
            }

            if (this.btnSortSizeAsc == sender)
            {
                this.chkSortSizeAsc.Checked = true;
            }

            if (this.btnSortSizeDesc == sender)
            {
                this.chkSortSizeDesc.Checked = true;
            }

            if (this.btnSortNameAsc == sender)
            {
                this.chkSortNameAsc.Checked = true;
            }

            if (this.btnSortNameDesc == sender)
            {
                this.chkSortNameDesc.Checked = true;
            }

            base.Comandos.DiferirComando(sender);
        }

        /// <summary>
        /// The check editors act as one radio group. When one becomes checked, all the others are
        /// cleared. Clearing them raises this handler again with Checked false, and those calls
        /// skip the clearing block.
        /// </summary>
        private void OnCheckedSort_CheckedChanged(object sender, EventArgs e)
        {
            // Assumes the sender is an UltraCheckEditor. In the designer code, only the six sort
            // editors are wired to this handler.
            if (((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).Checked)
            {
                if (chkSortDateAsc != sender)
                {
                    this.chkSortDateAsc.Checked = false;
                }

                if (chkSortDateDesc != sender)
                {
                    this.chkSortDateDesc.Checked = false;
                }

                if (chkSortSizeAsc != sender)
                {
                    this.chkSortSizeAsc.Checked = false;
                }

                if (chkSortSizeDesc != sender)
                {
                    this.chkSortSizeDesc.Checked = false;
                }

                if (chkSortNameAsc != sender)
                {
                    this.chkSortNameAsc.Checked = false;
                }

                if (chkSortNameDesc != sender)
                {
                    this.chkSortNameDesc.Checked = false;
                }
            }

            base.Comandos.DiferirComando(sender);
        }

        /// <summary>
        /// The previous step depends on the template type. Templates that are neither Libre nor
        /// Completa take the default path. That path returns to variant choice, or cancels the
        /// order when there are no variants.
        /// </summary>
        private void Atras()
        {
            // The branch is chosen from the TipoPlantilla of the album summary.
            switch (ObtenerSumarioAlbum().TipoPlantilla)
            {
                // Recortable templates take the same path as unknown template types.
                case TipoPlantillaAlbum.Recortable:
                default:
                    ObtenerModelo();
                    if (ObtenerComposicion().SelectorVariantes.EsVacio)
                        base.Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
                    else
                        base.Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
                    break;
                // Libre templates always go back to choosing a composition, whatever the variants
                // are.
                case TipoPlantillaAlbum.Libre:
                    ObtenerModelo();
                    ObtenerComposicion();
                    base.Comandos.DiferirComando(IdComando.ELEGIR_COMPOSICION);
                    break;
                case TipoPlantillaAlbum.Completa:
                    // A Completa template with fewer than two sheet ranges has no range step to go
                    // back to, so it follows the same path as the default case.
                    if (ObtenerAlbum().ConfiguracionHojas.CuentaRangos < 2)
                    {
                        ObtenerModelo();
                        var composicion2 = ObtenerComposicion();
                        if (composicion2.SelectorVariantes.EsVacio)
                            base.Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
                        else
                            base.Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
                    }
                    else
                    {
                        // With two or more sheet ranges, Back returns to the sheet-range step.
                        base.Comandos.DiferirComando(IdComando.ELEGIR_RANGO_HOJAS);
                    }
                    break;
            }
        }

        /// <summary>
        /// Continue handler, bound to the form's right button in PrepararComandos.
        /// </summary>
        private void RIGHT_BUTTON(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }
            // Tab 0 is the sort step, and tab 1 is the photos-per-page step.
            // ObtenerPuedeSeleccionarDensidad always returns false, so Continue from tab 0 always
            // goes straight to Continuar.
            if (tcWizardSteps.SelectedTab == tcWizardSteps.Tabs[0])
            {
                // Si es seleccionable la pagina 1, saltamos al paso 2.
                // Si no lo es, pasamos al componer
                bool DensidadSeleccionable = ObtenerPuedeSeleccionarDensidad();

                if (DensidadSeleccionable)
                    tcWizardSteps.SelectedTab = tcWizardSteps.Tabs[1];
                else
                    Continuar();

                return;
            }
            if (tcWizardSteps.SelectedTab == tcWizardSteps.Tabs[1])
            {
                Continuar();
                return;
            }

            // From the third tab, or any other, Continue also goes to Continuar.
            Continuar();
        }

        private bool ObtenerPuedeSeleccionarDensidad()
        {
            return false;
        }

        /// <summary>
        /// Back handler, bound to the form's left button in PrepararComandos.
        /// </summary>
        private void LEFT_BUTTON(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }
            // Back from the first tab leaves the wizard. Back from tab 1 returns to tab 0, and any
            // other tab also leaves the wizard.
            if (tcWizardSteps.SelectedTab == tcWizardSteps.Tabs[0])
            {
                Atras();
                return;
            }

            if (tcWizardSteps.SelectedTab == tcWizardSteps.Tabs[1])
            {
                tcWizardSteps.SelectedTab = tcWizardSteps.Tabs[0];
                return;
            }

            Atras();
        }

        /// <summary>
        /// Every command handler returns early when the view is not visible, because the commands
        /// are registered on this view and can be raised while another view is showing.
        /// </summary>
        private void SORT_DATE_ASC(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }

            OrdenarFotos(TipoOrdenacionFotos.FechaAscendente);
        }

        private void SORT_DATE_DESC(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }

            OrdenarFotos(TipoOrdenacionFotos.FechaDescendente);
        }

        private void SORT_SIZE_ASC(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }

            // The size commands sort by OrigenAscendente and OrigenDescendente. What that order
            // compares is decided by ComparadorFotosLista.
            OrdenarFotos(TipoOrdenacionFotos.OrigenAscendente);
        }

        private void SORT_SIZE_DESC(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }

            OrdenarFotos(TipoOrdenacionFotos.OrigenDescendente);
        }

        private void SORT_NAME_ASC(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }

            OrdenarFotos(TipoOrdenacionFotos.NombreAscendente);
        }

        private void SORT_NAME_DESC(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
            {
                return;
            }

            OrdenarFotos(TipoOrdenacionFotos.NombreDescendente);
        }

        #endregion

        #region TAREAS DE LA VISTA

        private void CatalogarImagenes_Finalizada(object sender, Fenvavik.Aplicacion.Operacion.TareaEventArgs e)
        {
        }

        #endregion

        #region EVENTOS DE LA VISTA

        private void CatalogoImagenes_AlAgregarImagen(object sender, AgregarImagenEventArgs e)
        {
        }

        private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
        {
        }

        /// <summary>
        /// Raised by the photo list's SeleccionModificada event, which is wired in the designer
        /// code.
        /// </summary>
        private void listaSeleccionadas_SeleccionModificada(object sender, ListaFotosSeleccionEventArgs e)
        {
            HabilitarComandos();
        }

        private void ultraButton_Click(object sender, EventArgs e)
        {
            base.Comandos.DiferirComando(sender);
        }

        #endregion



        #region CONTENIDO DE Vista

        protected override void Dispose(bool disposing)
        {
            // Detaching touches the model, which is another managed object, so it happens only on
            // explicit disposal and not from a finalizer.
            if (disposing)
            {
                // Exceptions from detaching are swallowed so that base.Dispose always runs.
                try
                {
                    DesacoplarEventos();
                }
                catch
                {
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region CODIGO GENERADO POR EL DISEÑADOR DE COMPONENTES
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaAlbumWizard));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.gbPanelDecoracion = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbPanelOpciones = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkSortNameDesc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSortDateAsc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnSortDateDesc = new Infragistics.Win.Misc.UltraButton();
            this.btnSortSizeAsc = new Infragistics.Win.Misc.UltraButton();
            this.btnSortSizeDesc = new Infragistics.Win.Misc.UltraButton();
            this.btnSortNameAsc = new Infragistics.Win.Misc.UltraButton();
            this.btnSortNameDesc = new Infragistics.Win.Misc.UltraButton();
            this.chkSortDateDesc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSortSizeAsc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSortSizeDesc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnSortDateAsc = new Infragistics.Win.Misc.UltraButton();
            this.chkSortNameAsc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ctrlDensidadFotos = new fenvavik.CommonControls.ImxTracker();
            this.lbMaxFotos = new Infragistics.Win.Misc.UltraLabel();
            this.lbMinFotos = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbMensajeError = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.listaSeleccionadas = new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.CtrlListaFotosAlbum();
            this.gbTitleAlbumWizard = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbWizardTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbAlbumWizard = new Infragistics.Win.Misc.UltraGroupBox();
            this.tcWizardSteps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbPanelDecoracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPanelOpciones)).BeginInit();
            this.gbPanelOpciones.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTitleAlbumWizard)).BeginInit();
            this.gbTitleAlbumWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAlbumWizard)).BeginInit();
            this.gbAlbumWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcWizardSteps)).BeginInit();
            this.tcWizardSteps.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl1.Controls.Add(this.gbPanelDecoracion);
            this.ultraTabPageControl1.Controls.Add(this.gbPanelOpciones);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(728, 496);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.ultraGroupBox2.ContentAreaAppearance = appearance1;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox2.Location = new System.Drawing.Point(16, 16);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(343, 45);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 80;
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.ultraGroupBox5.ContentAreaAppearance = appearance4;
            this.ultraGroupBox5.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox5.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox5.Location = new System.Drawing.Point(368, 16);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(343, 45);
            this.ultraGroupBox5.SupportThemes = false;
            this.ultraGroupBox5.TabIndex = 80;
            // 
            // ultraLabel1
            // 
            appearance5.FontData.SizeInPoints = 11F;
            appearance5.ForeColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(248, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Paso 1 - Orden de las fotos";
            // 
            // gbPanelDecoracion
            // 
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.gbPanelDecoracion.Appearance = appearance2;
            this.gbPanelDecoracion.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.gbPanelDecoracion.ContentAreaAppearance = appearance3;
            this.gbPanelDecoracion.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gbPanelDecoracion.Location = new System.Drawing.Point(16, 58);
            this.gbPanelDecoracion.Name = "gbPanelDecoracion";
            this.gbPanelDecoracion.Size = new System.Drawing.Size(343, 424);
            this.gbPanelDecoracion.SupportThemes = false;
            this.gbPanelDecoracion.TabIndex = 80;
            // 
            // gbPanelOpciones
            // 
            this.gbPanelOpciones.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.gbPanelOpciones.ContentAreaAppearance = appearance6;
            this.gbPanelOpciones.Controls.Add(this.btnSortSizeAsc);
            this.gbPanelOpciones.Controls.Add(this.chkSortNameDesc);
            this.gbPanelOpciones.Controls.Add(this.chkSortDateAsc);
            this.gbPanelOpciones.Controls.Add(this.btnSortDateDesc);
            this.gbPanelOpciones.Controls.Add(this.btnSortSizeDesc);
            this.gbPanelOpciones.Controls.Add(this.btnSortNameAsc);
            this.gbPanelOpciones.Controls.Add(this.btnSortNameDesc);
            this.gbPanelOpciones.Controls.Add(this.chkSortDateDesc);
            this.gbPanelOpciones.Controls.Add(this.chkSortSizeAsc);
            this.gbPanelOpciones.Controls.Add(this.chkSortSizeDesc);
            this.gbPanelOpciones.Controls.Add(this.btnSortDateAsc);
            this.gbPanelOpciones.Controls.Add(this.chkSortNameAsc);
            this.gbPanelOpciones.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gbPanelOpciones.Location = new System.Drawing.Point(368, 58);
            this.gbPanelOpciones.Name = "gbPanelOpciones";
            this.gbPanelOpciones.Size = new System.Drawing.Size(343, 424);
            this.gbPanelOpciones.SupportThemes = false;
            this.gbPanelOpciones.TabIndex = 80;
            // 
            // chkSortNameDesc
            // 
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.chkSortNameDesc.Appearance = appearance7;
            this.chkSortNameDesc.BackColor = System.Drawing.Color.Transparent;
            this.chkSortNameDesc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.chkSortNameDesc.CheckedAppearance = appearance8;
            this.chkSortNameDesc.FlatMode = true;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            this.chkSortNameDesc.HotTrackingAppearance = appearance9;
            this.chkSortNameDesc.Location = new System.Drawing.Point(34, 277);
            this.chkSortNameDesc.Name = "chkSortNameDesc";
            this.chkSortNameDesc.Size = new System.Drawing.Size(16, 20);
            this.chkSortNameDesc.Style = Infragistics.Win.EditCheckStyle.RadioButton;
            this.chkSortNameDesc.SupportThemes = false;
            this.chkSortNameDesc.TabIndex = 11;
            this.chkSortNameDesc.Tag = "SORT_NAME_DESC";
            this.chkSortNameDesc.CheckedChanged += new System.EventHandler(this.OnCheckedSort_CheckedChanged);
            // 
            // chkSortDateAsc
            // 
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.chkSortDateAsc.Appearance = appearance10;
            this.chkSortDateAsc.BackColor = System.Drawing.Color.Transparent;
            this.chkSortDateAsc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.chkSortDateAsc.CheckedAppearance = appearance11;
            this.chkSortDateAsc.FlatMode = true;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            this.chkSortDateAsc.HotTrackingAppearance = appearance12;
            this.chkSortDateAsc.Location = new System.Drawing.Point(34, 127);
            this.chkSortDateAsc.Name = "chkSortDateAsc";
            this.chkSortDateAsc.Size = new System.Drawing.Size(16, 20);
            this.chkSortDateAsc.Style = Infragistics.Win.EditCheckStyle.RadioButton;
            this.chkSortDateAsc.SupportThemes = false;
            this.chkSortDateAsc.TabIndex = 1;
            this.chkSortDateAsc.Tag = "SORT_DATE_ASC";
            this.chkSortDateAsc.CheckedChanged += new System.EventHandler(this.OnCheckedSort_CheckedChanged);
            // 
            // btnSortDateDesc
            // 
            appearance13.FontData.Name = "Verdana";
            appearance13.FontData.SizeInPoints = 8F;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            this.btnSortDateDesc.Appearance = appearance13;
            this.btnSortDateDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnSortDateDesc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSortDateDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortDateDesc.FlatMode = true;
            this.btnSortDateDesc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance14.FontData.Name = "Verdana";
            appearance14.FontData.SizeInPoints = 8F;
            appearance14.ForeColor = System.Drawing.Color.White;
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            this.btnSortDateDesc.HotTrackAppearance = appearance14;
            this.btnSortDateDesc.HotTracking = true;
            this.btnSortDateDesc.ImageSize = new System.Drawing.Size(47, 42);
            this.btnSortDateDesc.Location = new System.Drawing.Point(69, 164);
            this.btnSortDateDesc.Name = "btnSortDateDesc";
            this.btnSortDateDesc.Padding = new System.Drawing.Size(10, 0);
            this.btnSortDateDesc.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnSortDateDesc.ShapeImage")));
            this.btnSortDateDesc.ShowFocusRect = false;
            this.btnSortDateDesc.ShowOutline = false;
            this.btnSortDateDesc.Size = new System.Drawing.Size(240, 46);
            this.btnSortDateDesc.SupportThemes = false;
            this.btnSortDateDesc.TabIndex = 2;
            this.btnSortDateDesc.Tag = "SORT_DATE_DESC";
            this.btnSortDateDesc.Text = "Por fecha descendente";
            this.btnSortDateDesc.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnSortSizeAsc
            // 
            appearance15.FontData.Name = "Verdana";
            appearance15.FontData.SizeInPoints = 8F;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            this.btnSortSizeAsc.Appearance = appearance15;
            this.btnSortSizeAsc.BackColor = System.Drawing.Color.Transparent;
            this.btnSortSizeAsc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSortSizeAsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortSizeAsc.FlatMode = true;
            this.btnSortSizeAsc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance16.FontData.Name = "Verdana";
            appearance16.FontData.SizeInPoints = 8F;
            appearance16.ForeColor = System.Drawing.Color.White;
            appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.btnSortSizeAsc.HotTrackAppearance = appearance16;
            this.btnSortSizeAsc.HotTracking = true;
            this.btnSortSizeAsc.ImageSize = new System.Drawing.Size(47, 42);
            this.btnSortSizeAsc.Location = new System.Drawing.Point(59, 336);
            this.btnSortSizeAsc.Name = "btnSortSizeAsc";
            this.btnSortSizeAsc.Padding = new System.Drawing.Size(7, 0);
            this.btnSortSizeAsc.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnSortSizeAsc.ShapeImage")));
            this.btnSortSizeAsc.ShowFocusRect = false;
            this.btnSortSizeAsc.ShowOutline = false;
            this.btnSortSizeAsc.Size = new System.Drawing.Size(240, 46);
            this.btnSortSizeAsc.SupportThemes = false;
            this.btnSortSizeAsc.TabIndex = 4;
            this.btnSortSizeAsc.Tag = "SORT_SIZE_ASC";
            this.btnSortSizeAsc.Text = "Por tamaño ascendente";
            this.btnSortSizeAsc.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnSortSizeDesc
            // 
            appearance17.FontData.Name = "Verdana";
            appearance17.FontData.SizeInPoints = 8F;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            appearance17.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance17.ImageBackground")));
            this.btnSortSizeDesc.Appearance = appearance17;
            this.btnSortSizeDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnSortSizeDesc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSortSizeDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortSizeDesc.FlatMode = true;
            this.btnSortSizeDesc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance18.FontData.Name = "Verdana";
            appearance18.FontData.SizeInPoints = 8F;
            appearance18.ForeColor = System.Drawing.Color.White;
            appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
            this.btnSortSizeDesc.HotTrackAppearance = appearance18;
            this.btnSortSizeDesc.HotTracking = true;
            this.btnSortSizeDesc.ImageSize = new System.Drawing.Size(47, 42);
            this.btnSortSizeDesc.Location = new System.Drawing.Point(59, 392);
            this.btnSortSizeDesc.Name = "btnSortSizeDesc";
            this.btnSortSizeDesc.Padding = new System.Drawing.Size(7, 0);
            this.btnSortSizeDesc.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnSortSizeDesc.ShapeImage")));
            this.btnSortSizeDesc.ShowFocusRect = false;
            this.btnSortSizeDesc.ShowOutline = false;
            this.btnSortSizeDesc.Size = new System.Drawing.Size(240, 46);
            this.btnSortSizeDesc.SupportThemes = false;
            this.btnSortSizeDesc.TabIndex = 6;
            this.btnSortSizeDesc.Tag = "SORT_SIZE_DESC";
            this.btnSortSizeDesc.Text = "Por tamaño descendente";
            this.btnSortSizeDesc.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnSortNameAsc
            // 
            appearance19.FontData.Name = "Verdana";
            appearance19.FontData.SizeInPoints = 8F;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance19.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance19.ImageBackground")));
            this.btnSortNameAsc.Appearance = appearance19;
            this.btnSortNameAsc.BackColor = System.Drawing.Color.Transparent;
            this.btnSortNameAsc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSortNameAsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortNameAsc.FlatMode = true;
            this.btnSortNameAsc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance20.FontData.Name = "Verdana";
            appearance20.FontData.SizeInPoints = 8F;
            appearance20.ForeColor = System.Drawing.Color.White;
            appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance20.ImageBackground")));
            this.btnSortNameAsc.HotTrackAppearance = appearance20;
            this.btnSortNameAsc.HotTracking = true;
            this.btnSortNameAsc.ImageSize = new System.Drawing.Size(47, 42);
            this.btnSortNameAsc.Location = new System.Drawing.Point(69, 214);
            this.btnSortNameAsc.Name = "btnSortNameAsc";
            this.btnSortNameAsc.Padding = new System.Drawing.Size(10, 0);
            this.btnSortNameAsc.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnSortNameAsc.ShapeImage")));
            this.btnSortNameAsc.ShowFocusRect = false;
            this.btnSortNameAsc.ShowOutline = false;
            this.btnSortNameAsc.Size = new System.Drawing.Size(240, 46);
            this.btnSortNameAsc.SupportThemes = false;
            this.btnSortNameAsc.TabIndex = 8;
            this.btnSortNameAsc.Tag = "SORT_NAME_ASC";
            this.btnSortNameAsc.Text = "Por nombre ascendente";
            this.btnSortNameAsc.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnSortNameDesc
            // 
            appearance21.FontData.Name = "Verdana";
            appearance21.FontData.SizeInPoints = 8F;
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            appearance21.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance21.ImageBackground")));
            this.btnSortNameDesc.Appearance = appearance21;
            this.btnSortNameDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnSortNameDesc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSortNameDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortNameDesc.FlatMode = true;
            this.btnSortNameDesc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance22.FontData.Name = "Verdana";
            appearance22.FontData.SizeInPoints = 8F;
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance22.ImageBackground")));
            this.btnSortNameDesc.HotTrackAppearance = appearance22;
            this.btnSortNameDesc.HotTracking = true;
            this.btnSortNameDesc.ImageSize = new System.Drawing.Size(47, 42);
            this.btnSortNameDesc.Location = new System.Drawing.Point(69, 264);
            this.btnSortNameDesc.Name = "btnSortNameDesc";
            this.btnSortNameDesc.Padding = new System.Drawing.Size(10, 0);
            this.btnSortNameDesc.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnSortNameDesc.ShapeImage")));
            this.btnSortNameDesc.ShowFocusRect = false;
            this.btnSortNameDesc.ShowOutline = false;
            this.btnSortNameDesc.Size = new System.Drawing.Size(240, 46);
            this.btnSortNameDesc.SupportThemes = false;
            this.btnSortNameDesc.TabIndex = 10;
            this.btnSortNameDesc.Tag = "SORT_NAME_DESC";
            this.btnSortNameDesc.Text = "Por nombre descendente";
            this.btnSortNameDesc.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // chkSortDateDesc
            // 
            appearance23.BorderColor = System.Drawing.Color.Transparent;
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            this.chkSortDateDesc.Appearance = appearance23;
            this.chkSortDateDesc.BackColor = System.Drawing.Color.Transparent;
            this.chkSortDateDesc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance24.BorderColor = System.Drawing.Color.Transparent;
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            this.chkSortDateDesc.CheckedAppearance = appearance24;
            this.chkSortDateDesc.FlatMode = true;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            this.chkSortDateDesc.HotTrackingAppearance = appearance25;
            this.chkSortDateDesc.Location = new System.Drawing.Point(34, 178);
            this.chkSortDateDesc.Name = "chkSortDateDesc";
            this.chkSortDateDesc.Size = new System.Drawing.Size(16, 20);
            this.chkSortDateDesc.Style = Infragistics.Win.EditCheckStyle.RadioButton;
            this.chkSortDateDesc.SupportThemes = false;
            this.chkSortDateDesc.TabIndex = 3;
            this.chkSortDateDesc.Tag = "SORT_DATE_DESC";
            this.chkSortDateDesc.CheckedChanged += new System.EventHandler(this.OnCheckedSort_CheckedChanged);
            // 
            // chkSortSizeAsc
            // 
            appearance26.BorderColor = System.Drawing.Color.Transparent;
            appearance26.Image = ((object)(resources.GetObject("appearance26.Image")));
            this.chkSortSizeAsc.Appearance = appearance26;
            this.chkSortSizeAsc.BackColor = System.Drawing.Color.Transparent;
            this.chkSortSizeAsc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.Image = ((object)(resources.GetObject("appearance27.Image")));
            this.chkSortSizeAsc.CheckedAppearance = appearance27;
            this.chkSortSizeAsc.FlatMode = true;
            appearance28.BorderColor = System.Drawing.Color.Transparent;
            this.chkSortSizeAsc.HotTrackingAppearance = appearance28;
            this.chkSortSizeAsc.Location = new System.Drawing.Point(24, 352);
            this.chkSortSizeAsc.Name = "chkSortSizeAsc";
            this.chkSortSizeAsc.Size = new System.Drawing.Size(16, 20);
            this.chkSortSizeAsc.Style = Infragistics.Win.EditCheckStyle.RadioButton;
            this.chkSortSizeAsc.SupportThemes = false;
            this.chkSortSizeAsc.TabIndex = 5;
            this.chkSortSizeAsc.Tag = "SORT_SIZE_ASC";
            this.chkSortSizeAsc.CheckedChanged += new System.EventHandler(this.OnCheckedSort_CheckedChanged);
            // 
            // chkSortSizeDesc
            // 
            appearance29.BorderColor = System.Drawing.Color.Transparent;
            appearance29.Image = ((object)(resources.GetObject("appearance29.Image")));
            this.chkSortSizeDesc.Appearance = appearance29;
            this.chkSortSizeDesc.BackColor = System.Drawing.Color.Transparent;
            this.chkSortSizeDesc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance30.BorderColor = System.Drawing.Color.Transparent;
            appearance30.Image = ((object)(resources.GetObject("appearance30.Image")));
            this.chkSortSizeDesc.CheckedAppearance = appearance30;
            this.chkSortSizeDesc.FlatMode = true;
            appearance31.BorderColor = System.Drawing.Color.Transparent;
            this.chkSortSizeDesc.HotTrackingAppearance = appearance31;
            this.chkSortSizeDesc.Location = new System.Drawing.Point(24, 400);
            this.chkSortSizeDesc.Name = "chkSortSizeDesc";
            this.chkSortSizeDesc.Size = new System.Drawing.Size(16, 20);
            this.chkSortSizeDesc.Style = Infragistics.Win.EditCheckStyle.RadioButton;
            this.chkSortSizeDesc.SupportThemes = false;
            this.chkSortSizeDesc.TabIndex = 7;
            this.chkSortSizeDesc.Tag = "SORT_SIZE_DESC";
            this.chkSortSizeDesc.CheckedChanged += new System.EventHandler(this.OnCheckedSort_CheckedChanged);
            // 
            // btnSortDateAsc
            // 
            appearance32.FontData.Name = "Verdana";
            appearance32.FontData.SizeInPoints = 8F;
            appearance32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance32.Image = ((object)(resources.GetObject("appearance32.Image")));
            appearance32.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance32.ImageBackground")));
            appearance32.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.btnSortDateAsc.Appearance = appearance32;
            this.btnSortDateAsc.BackColor = System.Drawing.Color.Transparent;
            this.btnSortDateAsc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSortDateAsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortDateAsc.FlatMode = true;
            this.btnSortDateAsc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance33.FontData.Name = "Verdana";
            appearance33.FontData.SizeInPoints = 8F;
            appearance33.ForeColor = System.Drawing.Color.White;
            appearance33.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance33.ImageBackground")));
            this.btnSortDateAsc.HotTrackAppearance = appearance33;
            this.btnSortDateAsc.HotTracking = true;
            this.btnSortDateAsc.ImageSize = new System.Drawing.Size(47, 42);
            this.btnSortDateAsc.Location = new System.Drawing.Point(69, 114);
            this.btnSortDateAsc.Name = "btnSortDateAsc";
            this.btnSortDateAsc.Padding = new System.Drawing.Size(10, 0);
            this.btnSortDateAsc.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnSortDateAsc.ShapeImage")));
            this.btnSortDateAsc.ShowFocusRect = false;
            this.btnSortDateAsc.ShowOutline = false;
            this.btnSortDateAsc.Size = new System.Drawing.Size(240, 46);
            this.btnSortDateAsc.SupportThemes = false;
            this.btnSortDateAsc.TabIndex = 0;
            this.btnSortDateAsc.Tag = "SORT_DATE_ASC";
            this.btnSortDateAsc.Text = "Por fecha ascendente";
            this.btnSortDateAsc.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // chkSortNameAsc
            // 
            appearance34.BorderColor = System.Drawing.Color.Transparent;
            appearance34.Image = ((object)(resources.GetObject("appearance34.Image")));
            this.chkSortNameAsc.Appearance = appearance34;
            this.chkSortNameAsc.BackColor = System.Drawing.Color.Transparent;
            this.chkSortNameAsc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance35.BorderColor = System.Drawing.Color.Transparent;
            appearance35.Image = ((object)(resources.GetObject("appearance35.Image")));
            this.chkSortNameAsc.CheckedAppearance = appearance35;
            this.chkSortNameAsc.FlatMode = true;
            appearance36.BorderColor = System.Drawing.Color.Transparent;
            this.chkSortNameAsc.HotTrackingAppearance = appearance36;
            this.chkSortNameAsc.Location = new System.Drawing.Point(34, 227);
            this.chkSortNameAsc.Name = "chkSortNameAsc";
            this.chkSortNameAsc.Size = new System.Drawing.Size(16, 20);
            this.chkSortNameAsc.Style = Infragistics.Win.EditCheckStyle.RadioButton;
            this.chkSortNameAsc.SupportThemes = false;
            this.chkSortNameAsc.TabIndex = 9;
            this.chkSortNameAsc.Tag = "SORT_NAME_ASC";
            this.chkSortNameAsc.CheckedChanged += new System.EventHandler(this.OnCheckedSort_CheckedChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox7);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(728, 496);
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance37.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.ultraGroupBox7.ContentAreaAppearance = appearance37;
            this.ultraGroupBox7.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox7.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox7.Location = new System.Drawing.Point(368, 16);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(343, 45);
            this.ultraGroupBox7.SupportThemes = false;
            this.ultraGroupBox7.TabIndex = 86;
            // 
            // ultraLabel2
            // 
            appearance38.FontData.SizeInPoints = 11F;
            appearance38.ForeColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance38;
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 11);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(248, 23);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Paso 2 - Fotos por página";
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance50.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.ultraGroupBox6.ContentAreaAppearance = appearance50;
            this.ultraGroupBox6.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox6.Location = new System.Drawing.Point(16, 16);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(343, 45);
            this.ultraGroupBox6.SupportThemes = false;
            this.ultraGroupBox6.TabIndex = 85;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance51.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ultraGroupBox3.ContentAreaAppearance = appearance51;
            this.ultraGroupBox3.Controls.Add(this.ctrlDensidadFotos);
            this.ultraGroupBox3.Controls.Add(this.lbMaxFotos);
            this.ultraGroupBox3.Controls.Add(this.lbMinFotos);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox3.Controls.Add(this.lbMensajeError);
            this.ultraGroupBox3.Location = new System.Drawing.Point(368, 58);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(343, 424);
            this.ultraGroupBox3.SupportThemes = false;
            this.ultraGroupBox3.TabIndex = 84;
            // 
            // ctrlDensidadFotos
            // 
            this.ctrlDensidadFotos.AutoSize = true;
            this.ctrlDensidadFotos.BackColor = System.Drawing.Color.Transparent;
            this.ctrlDensidadFotos.BorderColor = System.Drawing.Color.Transparent;
            this.ctrlDensidadFotos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlDensidadFotos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.ctrlDensidadFotos.IndentHeight = 0;
            this.ctrlDensidadFotos.IndentWidth = 1;
            this.ctrlDensidadFotos.LargeChange = 5;
            this.ctrlDensidadFotos.Location = new System.Drawing.Point(16, 98);
            this.ctrlDensidadFotos.Maximum = 70;
            this.ctrlDensidadFotos.Minimum = 10;
            this.ctrlDensidadFotos.Name = "ctrlDensidadFotos";
            this.ctrlDensidadFotos.ShowFocus = false;
            this.ctrlDensidadFotos.Size = new System.Drawing.Size(310, 25);
            this.ctrlDensidadFotos.SmallChange = 5;
            this.ctrlDensidadFotos.TabIndex = 44;
            this.ctrlDensidadFotos.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.ctrlDensidadFotos.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.ctrlDensidadFotos.TickFrequency = 5;
            this.ctrlDensidadFotos.TickHeight = 4;
            this.ctrlDensidadFotos.TickOffset = 6;
            this.ctrlDensidadFotos.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.ctrlDensidadFotos.TrackerImage = ((System.Drawing.Image)(resources.GetObject("ctrlDensidadFotos.TrackerImage")));
            this.ctrlDensidadFotos.TrackerSize = new System.Drawing.Size(9, 20);
            this.ctrlDensidadFotos.TrackerStyle = fenvavik.CommonControls.TrackerStyle.DownArrow;
            this.ctrlDensidadFotos.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.ctrlDensidadFotos.TrackLineHeight = 3;
            this.ctrlDensidadFotos.Value = 40;
            this.ctrlDensidadFotos.ValueChanged += new fenvavik.CommonControls.ValueChangedHandler(this.OnTrackerDensidadFotos_ValueChanged);
            // 
            // lbMaxFotos
            // 
            appearance39.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance39.FontData.SizeInPoints = 11F;
            appearance39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance39.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance39.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbMaxFotos.Appearance = appearance39;
            this.lbMaxFotos.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxFotos.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lbMaxFotos.Location = new System.Drawing.Point(308, 61);
            this.lbMaxFotos.Name = "lbMaxFotos";
            this.lbMaxFotos.Size = new System.Drawing.Size(26, 32);
            this.lbMaxFotos.TabIndex = 0;
            this.lbMaxFotos.Text = "00";
            // 
            // lbMinFotos
            // 
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance40.FontData.SizeInPoints = 11F;
            appearance40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance40.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance40.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbMinFotos.Appearance = appearance40;
            this.lbMinFotos.BackColor = System.Drawing.Color.Transparent;
            this.lbMinFotos.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lbMinFotos.Location = new System.Drawing.Point(9, 61);
            this.lbMinFotos.Name = "lbMinFotos";
            this.lbMinFotos.Size = new System.Drawing.Size(26, 32);
            this.lbMinFotos.TabIndex = 0;
            this.lbMinFotos.Text = "00";
            // 
            // ultraLabel5
            // 
            appearance41.FontData.SizeInPoints = 10F;
            appearance41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.ultraLabel5.Appearance = appearance41;
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 146);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(320, 40);
            this.ultraLabel5.TabIndex = 0;
            this.ultraLabel5.Text = "Su álbum tendra 00 fotos por página";
            // 
            // ultraLabel3
            // 
            appearance42.FontData.SizeInPoints = 10F;
            appearance42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.ultraLabel3.Appearance = appearance42;
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 16);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(320, 40);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Ajuste el número de fotos por página moviendo la barra desplazadora";
            // 
            // lbMensajeError
            // 
            appearance43.FontData.SizeInPoints = 10F;
            appearance43.ForeColor = System.Drawing.Color.Red;
            appearance43.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance43.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.lbMensajeError.Appearance = appearance43;
            this.lbMensajeError.BackColor = System.Drawing.Color.Transparent;
            this.lbMensajeError.Location = new System.Drawing.Point(8, 336);
            this.lbMensajeError.Name = "lbMensajeError";
            this.lbMensajeError.Size = new System.Drawing.Size(312, 72);
            this.lbMensajeError.TabIndex = 0;
            this.lbMensajeError.Text = "No ha escogido suficientes imagenes para el promedios de fotos/página seleccionad" +
                "o. Seleccione menos fotos/página";
            // 
            // ultraGroupBox4
            // 
            appearance44.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance46.ImageBackground")));
            this.ultraGroupBox4.Appearance = appearance44;
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance45.BorderColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox4.ContentAreaAppearance = appearance45;
            this.ultraGroupBox4.Location = new System.Drawing.Point(16, 58);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(343, 424);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 81;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.listaSeleccionadas);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(728, 496);
            // 
            // listaSeleccionadas
            // 
            this.listaSeleccionadas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listaSeleccionadas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaSeleccionadas.Location = new System.Drawing.Point(24, 24);
            this.listaSeleccionadas.Name = "listaSeleccionadas";
            this.listaSeleccionadas.Size = new System.Drawing.Size(652, 418);
            this.listaSeleccionadas.TabIndex = 4;
            this.listaSeleccionadas.TamañoMiniaturas = new System.Drawing.Size(50, 50);
            this.listaSeleccionadas.Visible = false;
            this.listaSeleccionadas.SeleccionModificada += new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.ListaFotosSeleccionEventHandler(this.listaSeleccionadas_SeleccionModificada);
            // 
            // gbTitleAlbumWizard
            // 
            this.gbTitleAlbumWizard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbTitleAlbumWizard.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance46.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.gbTitleAlbumWizard.ContentAreaAppearance = appearance46;
            this.gbTitleAlbumWizard.Controls.Add(this.lbWizardTitle);
            this.gbTitleAlbumWizard.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gbTitleAlbumWizard.Location = new System.Drawing.Point(32, 28);
            this.gbTitleAlbumWizard.Name = "gbTitleAlbumWizard";
            this.gbTitleAlbumWizard.Size = new System.Drawing.Size(736, 45);
            this.gbTitleAlbumWizard.SupportThemes = false;
            this.gbTitleAlbumWizard.TabIndex = 80;
            // 
            // lbWizardTitle
            // 
            appearance47.FontData.SizeInPoints = 11F;
            appearance47.ForeColor = System.Drawing.Color.White;
            this.lbWizardTitle.Appearance = appearance47;
            this.lbWizardTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbWizardTitle.Location = new System.Drawing.Point(13, 13);
            this.lbWizardTitle.Name = "lbWizardTitle";
            this.lbWizardTitle.Size = new System.Drawing.Size(248, 23);
            this.lbWizardTitle.TabIndex = 0;
            this.lbWizardTitle.Text = "Asistente album automático";
            // 
            // ultraGroupBox1
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance48;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox1.Controls.Add(this.gbTitleAlbumWizard);
            this.ultraGroupBox1.Controls.Add(this.gbAlbumWizard);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(800, 600);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // gbAlbumWizard
            // 
            this.gbAlbumWizard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbAlbumWizard.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Style1;
            appearance49.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.gbAlbumWizard.ContentAreaAppearance = appearance49;
            this.gbAlbumWizard.Controls.Add(this.tcWizardSteps);
            this.gbAlbumWizard.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gbAlbumWizard.Location = new System.Drawing.Point(32, 68);
            this.gbAlbumWizard.Name = "gbAlbumWizard";
            this.gbAlbumWizard.Size = new System.Drawing.Size(736, 504);
            this.gbAlbumWizard.SupportThemes = false;
            this.gbAlbumWizard.TabIndex = 82;
            // 
            // tcWizardSteps
            // 
            this.tcWizardSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tcWizardSteps.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcWizardSteps.Controls.Add(this.ultraTabPageControl1);
            this.tcWizardSteps.Controls.Add(this.ultraTabPageControl2);
            this.tcWizardSteps.Controls.Add(this.ultraTabPageControl3);
            this.tcWizardSteps.Location = new System.Drawing.Point(4, 4);
            this.tcWizardSteps.Name = "tcWizardSteps";
            this.tcWizardSteps.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcWizardSteps.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.tcWizardSteps.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcWizardSteps.ShowToolTips = false;
            this.tcWizardSteps.Size = new System.Drawing.Size(728, 496);
            this.tcWizardSteps.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.HotTracking;
            this.tcWizardSteps.SupportThemes = false;
            this.tcWizardSteps.TabIndex = 81;
            ultraTab1.Key = "Step1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Paso 1";
            ultraTab2.Key = "Step2";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Paso 2";
            ultraTab3.Key = "Step3";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Paso 2";
            this.tcWizardSteps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(728, 496);
            // 
            // VistaAlbumWizard
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaAlbumWizard";
            this.Size = new System.Drawing.Size(800, 600);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPanelDecoracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPanelOpciones)).EndInit();
            this.gbPanelOpciones.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTitleAlbumWizard)).EndInit();
            this.gbTitleAlbumWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAlbumWizard)).EndInit();
            this.gbAlbumWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcWizardSteps)).EndInit();
            this.tcWizardSteps.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
