/*
 * Shows the album composition as a list of sheets so the user can review it before ordering,
 * change the number of copies, see the price, go back to edit a sheet, or move on. When the base
 * class sets the form, Preparar registers the view's commands with Comandos and subscribes to
 * image downloads in the model's catalogue. On each show, AlMostrarVista sets up the form's
 * header, footer and buttons, then defers MOSTRAR_COMPOSICION, whose handler loads the sheet list
 * and the price. Every command handler returns early unless the view is visible. The copy buttons
 * reach their handlers through the command layer, and Dispose removes the catalogue subscription.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum;
using Fenvavik.ImageAlbum.Composicion;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// A Vista that keeps no album state of its own: it reads and changes the model's
    /// ComposicionAlbum through ObtenerModelo and ObtenerComposicion, and the base class calls it
    /// through the AlEstablecerFormulario, AlMostrarVista and AlOcultarVista overrides.
    /// </summary>
    public class VistaRevisarAlbum : Vista
    {
        /// <summary>
        /// Set only by LoadAppearance, when the appearance file exists and loads; otherwise it
        /// stays null.
        /// </summary>
        private iDeskAlbum.Presentacion.Appearances.AppearanceRevisarAlbum appearance;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel labelCopias;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel labelPrecio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox gbTop;
        public Panel pnlTopHorizontalLine;
        private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
        public Panel pnlBottomHorizontalLine;
        public Infragistics.Win.Misc.UltraButton botonMenosCopias;
        public Infragistics.Win.Misc.UltraButton botonMasCopias;
        private Infragistics.Win.Misc.UltraLabel lbAlbumMensaje;
        private Infragistics.Win.Misc.UltraLabel lbAlbumPreview;
        /// <summary>
        /// Sheet list that MostrarComposicion fills and AlOcultarVista empties; its selection and
        /// double-click events are wired in InitializeComponent.
        /// </summary>
        private CtrlListaRevisarAlbum listaHojas;

        public VistaRevisarAlbum() : base() {
            InitializeComponent();
        }

        protected override void AlEstablecerFormulario()
        {
            Preparar();
        }

        /// <summary>
        /// Skin and controls are set up before the commands and events; PrepararTareas is empty, so
        /// it adds nothing to this sequence.
        /// </summary>
        private void Preparar()
        {
            PrepararSkin();
            PrepararControles();
            PrepararComandos();
            PrepararEventos();
            PrepararTareas();
        }

        protected override void PrepararSkin()
        {
            base.PrepararSkin();
            // Both labels stay hidden, because LoadFormAppearance only uses their text as the
            // form's footer and header.
            lbAlbumMensaje.Visible = false;
            lbAlbumPreview.Visible = false;
        }

        public override void LoadAppearance()
        {
            base.LoadAppearance();
            // The file path is the appearance base path combined with AppearanceRevisarAlbumPath;
            // if no file exists at that path, the inherited appearance is left unchanged.
            string apperancesPath = this.GetAppearenceBasePath();
            string appFile = GetDeskAppearance().AppearanceRevisarAlbumPath;
            string path = System.IO.Path.Combine(apperancesPath, appFile);
            if (!File.Exists(path))
                return;

            try
            {
                appearance = (iDeskAlbum.Presentacion.Appearances.AppearanceRevisarAlbum)fenvavik.utils.ConfigManager.Load(path, typeof(iDeskAlbum.Presentacion.Appearances.AppearanceRevisarAlbum));
                if (appearance != null)
                {
                    // The loaded object's public properties are found by reflection and handed to
                    // MergeAppearance. Any exception from loading or merging is swallowed, so a
                    // broken file leaves the base appearance in place.
                    MergeAppearance(appearance.GetType().GetProperties(), appearance);
                }
            }
            catch { }
        }

        /// <summary>
        /// Prepara los comandos
        /// </summary>
        private void PrepararComandos()
        {
            //CANCELAR
            Fenvavik.Aplicacion.Operacion.Comando comandoCANCELAR = this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.CANCELAR);
            // Each command id is bound to a handler on this view. CANCELAR and MOSTRAR_COMPOSICION
            // have no control, LEFT_BUTTON and RIGHT_BUTTON use the form's buttons, and the copy
            // commands use the view's own plus and minus buttons.
            comandoCANCELAR[this].AlEfectuarComando += new EventHandler(CANCELAR);

            //LEFT_BUTTON
            Fenvavik.Aplicacion.Operacion.Comando comandoLEFT_BUTTON = this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.LEFT_BUTTON, this.GetButtonLeft());
            comandoLEFT_BUTTON[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);

            //RIGHT_BUTTON
            Fenvavik.Aplicacion.Operacion.Comando comandoRIGHT_BUTTON = this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.RIGHT_BUTTON, this.GetButtonRight());
            comandoRIGHT_BUTTON[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);

            //MAS_COPIAS
            Fenvavik.Aplicacion.Operacion.Comando comandoMAS_COPIAS = this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MAS_COPIAS, this.botonMasCopias);
            comandoMAS_COPIAS[this].AlEfectuarComando += new EventHandler(MAS_COPIAS);

            //MENOS_COPIAS
            Fenvavik.Aplicacion.Operacion.Comando comandoMENOS_COPIAS = this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MENOS_COPIAS, this.botonMenosCopias);
            comandoMENOS_COPIAS[this].AlEfectuarComando += new EventHandler(MENOS_COPIAS);

            //MOSTRAR_COMPOSICION
            Fenvavik.Aplicacion.Operacion.Comando comandoMostrarComposicion = this.Comandos.AgregarComando(this, iDeskAlbum.Operacion.IdComando.MOSTRAR_COMPOSICION);
            comandoMostrarComposicion[this].AlEfectuarComando += new EventHandler(MOSTRAR_COMPOSICION);
        }

        private void PrepararControles()
        {
            listaHojas.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaHojas.ColorMarcador = System.Drawing.Color.FromArgb(78, 96, 105);
            // Ordering is switched off, so the user cannot reorder the sheets in this view.
            listaHojas.PermitirOrdenacion = false;
        }

        /// <summary>
        /// Prepara el control de botones y triggers
        /// </summary>
        private void PrepararTareas()
        {
        }

        /// <summary>
        /// Prepara el control de eventos
        /// </summary>
        private void PrepararEventos()
        {
            iDeskAlbum.Operacion.Modelo dmodelo = this.ObtenerModelo();

            // Subscribing here lets sheets that show an image be redrawn once that image finishes
            // downloading; DesacoplarEventos removes the subscription.
            dmodelo.CatalogoImagenes.AlDescargarImagen += new Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
        }

        private void DesacoplarEventos()
        {
            iDeskAlbum.Operacion.Modelo dmodelo = this.ObtenerModelo();

            // Removing a newly created delegate works because delegate equality compares the
            // target and the method, not the instance.
            dmodelo.CatalogoImagenes.AlDescargarImagen -= new Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
        }

        protected override void AlMostrarVista()
        {
            LoadFormAppearance();
            HabilitarComandos();
            // The composition is not loaded here directly; deferring MOSTRAR_COMPOSICION runs
            // MostrarComposicion and ActualizarPrecio through the command layer, and that handler
            // checks EsVisible first.
            this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.MOSTRAR_COMPOSICION);
        }

        protected override void LoadFormAppearance()
        {
            ObtenerFormulario().ShowHeader = true;
            ObtenerFormulario().ShowHeaderTitle = true;
            ObtenerFormulario().ShowFooter = true;
            ObtenerFormulario().ShowLeftButton = true;
            ObtenerFormulario().ShowRightButton = true;
            // The footer and header text come from the hidden designer labels, so changing those
            // labels' Text changes what the form shows.
            ObtenerFormulario().FooterText = this.lbAlbumMensaje.Text;
            ObtenerFormulario().HeaderText = this.lbAlbumPreview.Text;
            ObtenerFormulario().LeftButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonAnterior;
            ObtenerFormulario().RightButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonConfirmar;
            ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft);
            ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);
            ObtenerFormulario().ButtonRight.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Confirm);
            ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Confirm_ro);
            botonMenosCopias.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Less);
            botonMenosCopias.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Less_ro);
            botonMasCopias.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_More);
            botonMasCopias.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_More_ro);
        }

        private void HabilitarComandos()
        {
            this.Comandos.HabilitarControles();
        }

        /// <summary>
        /// Se producira cuando la vista pierde visibilidad
        /// </summary>
        protected override void AlOcultarVista()
        {
            // The list is emptied on hide, and the next AlMostrarVista reloads it through
            // MOSTRAR_COMPOSICION.
            listaHojas.Vaciar();
        }

        /// <summary>
        /// Continuacion al paso siguiente
        /// </summary>
        private void Continuar()
        {
            // Leaving forward goes through the deferred PREPARAR_PEDIDO command; RIGHT_BUTTON
            // calls this only after CheckAlbumImages passes.
            this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.PREPARAR_PEDIDO);
        }

        /// <summary>
        /// Vista anterior
        /// </summary>
        private void Atras()
        {
            iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;

            PaginaComposicionBase pagina = composicion.PaginaSeleccionada;
            if (pagina == null)
            {
                pagina = composicion.Hojas[0];
            }

            // LEFT_BUTTON, CANCELAR and a sheet selection all end here, and each returns to
            // editing through the deferred EDITAR_PEDIDO command.
            this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.EDITAR_PEDIDO);
        }

        /// <summary>
        /// Muestra la composicion
        /// </summary>
        public void MostrarComposicion(ComposicionAlbum composicion)
        {
            // MostrarHojasVacias makes the list include sheets that have no content.
            listaHojas.CargarComposicion(composicion, OpcionesListaRevisarAlbum.MostrarHojasVacias);
        }

        /// <summary>
        /// Actualiza el precio mostrado
        /// </summary>
        private void ActualizarPrecio()
        {
            iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;
            SumarioComposicion resumen = composicion.ObtenerSumario();
            // The price comes from the composition summary. If it is zero and ExistePedidoACargar
            // returns something longer than one, the loaded order's OrderPriceAmount is shown
            // instead. For example, a summary of 0 with a pending order shows that order's amount.
            decimal precio = resumen.CalcularImportePedido();

            if (precio == 0 && ObtenerModelo().ExistePedidoACargar().Length > 1)
            {
                precio = (decimal)ObtenerModelo().ObtenerOrder().OrderPriceAmount;
            }

            labelCopias.Text = resumen.CopiasSolicitadas.ToString();
            // GetCurrencyFormat supplies the format string, with the price as argument 0; the
            // copies label shows the summary's CopiasSolicitadas, not the composition field
            // directly.
            labelPrecio.Text = string.Format(GetCurrencyFormat(), precio);
        }

        private void MOSTRAR_COMPOSICION(object sender, EventArgs e)
        {
            if (!EsVisible) return;

            MostrarComposicion(ObtenerComposicion());
            ActualizarPrecio();
        }

        private void LEFT_BUTTON(object sender, EventArgs e)
        {
            if (!EsVisible) return;
            Atras();
        }

        private void RIGHT_BUTTON(object sender, EventArgs e)
        {
            if (!EsVisible) return;

            if (!CheckAlbumImages())
            {
                return;
            }

            Continuar();
        }

        /// <summary>
        /// returns true if the album has the minimum number of images
        /// </summary>
        /// <returns></returns>
        private bool CheckAlbumImages()
        {
            ComposicionAlbum composicion = ObtenerComposicion();

            // The minimum-photo rule applies only when ModalidadRender equals 3; for any other
            // value the check passes. With that mode and zero photos used, a message is shown with
            // "1" as the minimum and navigation is blocked.
            if (composicion.Producto.ModalidadRender == 3)
            {
                SumarioComposicion resumen = composicion.ObtenerSumario();

                if (resumen.FotosUtilizadas == 0)
                {
                    // The using block disposes the dialog once Mostrar returns.
                    using (Presentacion.Dialogos.DlgMensaje dlg = new iDeskAlbum.Presentacion.Dialogos.DlgMensaje())
                    {
                        string message = string.Format(iDeskAlbum.Idiomas.LiteralesAplicacion.AlbumMinimoFotos, "1");
                        dlg.Mostrar(this.ObtenerFormulario(), message, Idiomas.LiteralesAplicacion.BotonContinuar);
                    }
                    return false;
                }
            }
            return true;
        }

        private void CANCELAR(object sender, EventArgs e)
        {
            if (!EsVisible) return;
            Atras();
        }

        private void MAS_COPIAS(object sender, EventArgs e) {
            if( !EsVisible )
                return;

            iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;
            // No upper limit is applied here; the price label is refreshed after each increment.
            composicion.CopiasSolicitadas++;
            ActualizarPrecio();
        }

        private void MENOS_COPIAS(object sender, EventArgs e) {
            if( !EsVisible )
                return;

            iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;
            // The count never drops below 1. At 1 the click does nothing, not even a price
            // refresh.
            if (composicion.CopiasSolicitadas > 1)
            {
                composicion.CopiasSolicitadas--;
                ActualizarPrecio();
            }
        }

        /// <summary>
        /// Efectua la edición de la página seleccionada
        /// </summary>
        private void EditarHojaSeleccionada()
        {
            // With no sheet selected, nothing changes. Otherwise the chosen sheet becomes the
            // composition's PaginaSeleccionada before Atras hands control to the editing step.
            if (!listaHojas.ExisteHojaSeleccionada)
            {
                return;
            }

            ComposicionAlbum composicion = ObtenerComposicion();
            composicion.PaginaSeleccionada = listaHojas.ObtenerHojaSeleccionada();
            Atras();
        }

        /// <summary>
        /// Se produce un evento cuando la hoja seleccionada es modificada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listaHojas_SeleccionModificada(object sender, ListaRevisarSeleccionModificadaEventArgs e)
        {
            // Selecting a sheet leaves this view straight away to edit it; commands are re-enabled
            // whether or not a sheet is selected.
            if (e.ExisteHojaSeleccionada)
            {
                EditarHojaSeleccionada();
            }

            HabilitarComandos();
        }

        private void listaHojas_DoubleClick(object sender, EventArgs e)
        {
            HabilitarComandos();
        }

        private void CatalogoImagenes_AlDescargarImagen(object sender, Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventArgs e)
        {
            // Downloads may be reported off the UI thread. Invoke re-runs this same handler
            // synchronously on the control's thread, where InvokeRequired is false and the code
            // below runs.
            if (InvokeRequired)
            {
                Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventHandler eventHandler = new Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
                Object[] parameters = new Object[2];
                parameters[0] = sender;
                parameters[1] = e;
                this.Invoke(eventHandler, parameters);
                return;
            }

            if (!EsVisible)
            {
                return;
            }

            // Only sheets that use the image with this file key are invalidated, and nothing is
            // done while the view is hidden.
            listaHojas.InvalidarHojasPorImagen(e.Archivo.Clave);
        }

        private void ultraButton_Click(object sender, EventArgs e)
        {
            // The clicked button itself is passed on. The plus and minus buttons were registered
            // as the controls of MAS_COPIAS and MENOS_COPIAS in PrepararComandos.
            this.Comandos.DiferirComando(sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Errors while unsubscribing are swallowed so base.Dispose always runs;
                // unsubscribing happens only on explicit disposal, not on finalization.
                try {
                    DesacoplarEventos();
                } catch { }
            }
            base.Dispose(disposing);
        }

        #region Codigo generado
        /// <summary>
        /// Builds the layout: a top band with the hidden header labels, the sheet list in the
        /// middle, and a bottom band with the copy and price controls. It also wires the list's
        /// selection and double-click events and sends both copy buttons' Click events to
        /// ultraButton_Click.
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaRevisarAlbum));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.listaHojas = new Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum.CtrlListaRevisarAlbum();
            this.gbTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlTopHorizontalLine = new System.Windows.Forms.Panel();
            this.lbAlbumMensaje = new Infragistics.Win.Misc.UltraLabel();
            this.lbAlbumPreview = new Infragistics.Win.Misc.UltraLabel();
            this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.botonMenosCopias = new Infragistics.Win.Misc.UltraButton();
            this.botonMasCopias = new Infragistics.Win.Misc.UltraButton();
            this.labelCopias = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTop)).BeginInit();
            this.gbTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ultraGroupBox1.ContentAreaAppearance = appearance2;
            this.ultraGroupBox1.ContentPadding.Bottom = 1;
            this.ultraGroupBox1.ContentPadding.Left = 1;
            this.ultraGroupBox1.ContentPadding.Right = 1;
            this.ultraGroupBox1.ContentPadding.Top = 1;
            this.ultraGroupBox1.Controls.Add(this.listaHojas);
            this.ultraGroupBox1.Controls.Add(this.gbTop);
            this.ultraGroupBox1.Controls.Add(this.pnlBottom);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1001, 758);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // listaHojas
            // 
            this.listaHojas.AllowDrop = true;
            this.listaHojas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listaHojas.BackColor = System.Drawing.Color.White;
            this.listaHojas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaHojas.Location = new System.Drawing.Point(13, 46);
            this.listaHojas.MultiSelect = false;
            this.listaHojas.Name = "listaHojas";
            this.listaHojas.Size = new System.Drawing.Size(975, 661);
            this.listaHojas.TabIndex = 74;
            this.listaHojas.SeleccionModificada += new Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum.ListaRevisarSeleccionModificadaEventHandler(this.listaHojas_SeleccionModificada);
            this.listaHojas.DoubleClick += new EventHandler(listaHojas_DoubleClick);
            // 
            // gbTop
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.gbTop.Appearance = appearance3;
            this.gbTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this.gbTop.ContentAreaAppearance = appearance4;
            this.gbTop.Controls.Add(this.pnlTopHorizontalLine);
            this.gbTop.Controls.Add(this.lbAlbumMensaje);
            this.gbTop.Controls.Add(this.lbAlbumPreview);
            this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTop.Location = new System.Drawing.Point(3, 3);
            this.gbTop.Name = "gbTop";
            this.gbTop.Size = new System.Drawing.Size(995, 40);
            this.gbTop.SupportThemes = false;
            this.gbTop.TabIndex = 72;
            // 
            // pnlTopHorizontalLine
            // 
            this.pnlTopHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTopHorizontalLine.Location = new System.Drawing.Point(2, 37);
            this.pnlTopHorizontalLine.Name = "pnlTopHorizontalLine";
            this.pnlTopHorizontalLine.Size = new System.Drawing.Size(991, 1);
            this.pnlTopHorizontalLine.TabIndex = 44;
            // 
            // lbAlbumMensaje
            // 
            this.lbAlbumMensaje.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbAlbumMensaje.Appearance = appearance5;
            this.lbAlbumMensaje.BackColor = System.Drawing.Color.Transparent;
            this.lbAlbumMensaje.Location = new System.Drawing.Point(370, 8);
            this.lbAlbumMensaje.Name = "lbAlbumMensaje";
            this.lbAlbumMensaje.Size = new System.Drawing.Size(568, 19);
            this.lbAlbumMensaje.TabIndex = 38;
            this.lbAlbumMensaje.Text = "Revisa tu pedido: puedes presionar sobre una hoja para modificarla";
            // 
            // lbAlbumPreview
            // 
            this.lbAlbumPreview.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbAlbumPreview.Appearance = appearance6;
            this.lbAlbumPreview.BackColor = System.Drawing.Color.Transparent;
            this.lbAlbumPreview.Location = new System.Drawing.Point(42, 8);
            this.lbAlbumPreview.Name = "lbAlbumPreview";
            this.lbAlbumPreview.Size = new System.Drawing.Size(280, 19);
            this.lbAlbumPreview.TabIndex = 38;
            this.lbAlbumPreview.Text = "Previsualización álbum";
            // 
            // pnlBottom
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.pnlBottom.Appearance = appearance7;
            this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBottom.ContentAreaAppearance = appearance8;
            this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
            this.pnlBottom.Controls.Add(this.ultraLabel4);
            this.pnlBottom.Controls.Add(this.botonMenosCopias);
            this.pnlBottom.Controls.Add(this.botonMasCopias);
            this.pnlBottom.Controls.Add(this.labelCopias);
            this.pnlBottom.Controls.Add(this.ultraLabel5);
            this.pnlBottom.Controls.Add(this.labelPrecio);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 707);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(995, 48);
            this.pnlBottom.SupportThemes = false;
            this.pnlBottom.TabIndex = 73;
            // 
            // pnlBottomHorizontalLine
            // 
            this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
            this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
            this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(991, 1);
            this.pnlBottomHorizontalLine.TabIndex = 44;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance9.FontData.Name = "Verdana";
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance9;
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(192, 16);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(240, 19);
            this.ultraLabel4.TabIndex = 38;
            this.ultraLabel4.Text = "Copias del álbum";
            // 
            // botonMenosCopias
            // 
            this.botonMenosCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.botonMenosCopias.Appearance = appearance10;
            this.botonMenosCopias.BackColor = System.Drawing.Color.Transparent;
            this.botonMenosCopias.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.botonMenosCopias.HotTrackAppearance = appearance11;
            this.botonMenosCopias.HotTracking = true;
            this.botonMenosCopias.ImageSize = new System.Drawing.Size(24, 24);
            this.botonMenosCopias.Location = new System.Drawing.Point(438, 10);
            this.botonMenosCopias.Name = "botonMenosCopias";
            this.botonMenosCopias.Size = new System.Drawing.Size(30, 30);
            this.botonMenosCopias.SupportThemes = false;
            this.botonMenosCopias.TabIndex = 75;
            this.botonMenosCopias.Tag = "MENOS_COPIAS";
            this.botonMenosCopias.Text = "-";
            this.botonMenosCopias.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // botonMasCopias
            // 
            this.botonMasCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.botonMasCopias.Appearance = appearance12;
            this.botonMasCopias.BackColor = System.Drawing.Color.Transparent;
            this.botonMasCopias.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.botonMasCopias.HotTrackAppearance = appearance13;
            this.botonMasCopias.HotTracking = true;
            this.botonMasCopias.ImageSize = new System.Drawing.Size(24, 24);
            this.botonMasCopias.Location = new System.Drawing.Point(527, 10);
            this.botonMasCopias.Name = "botonMasCopias";
            this.botonMasCopias.Size = new System.Drawing.Size(30, 30);
            this.botonMasCopias.SupportThemes = false;
            this.botonMasCopias.TabIndex = 74;
            this.botonMasCopias.Tag = "MAS_COPIAS";
            this.botonMasCopias.Text = "+";
            this.botonMasCopias.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelCopias
            // 
            this.labelCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance14.FontData.Name = "Verdana";
            appearance14.FontData.SizeInPoints = 10F;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance14.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelCopias.Appearance = appearance14;
            this.labelCopias.BackColor = System.Drawing.Color.White;
            this.labelCopias.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelCopias.Font = new System.Drawing.Font("Verdana", 10F);
            this.labelCopias.Location = new System.Drawing.Point(472, 15);
            this.labelCopias.Name = "labelCopias";
            this.labelCopias.Size = new System.Drawing.Size(51, 20);
            this.labelCopias.TabIndex = 47;
            this.labelCopias.Text = "0";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.FontData.Name = "Verdana";
            appearance15.FontData.SizeInPoints = 10F;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(655, 16);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(232, 19);
            this.ultraLabel5.TabIndex = 40;
            this.ultraLabel5.Text = "Precio del álbum";
            // 
            // labelPrecio
            // 
            this.labelPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance16.FontData.Name = "Verdana";
            appearance16.FontData.SizeInPoints = 10F;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance16.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPrecio.Appearance = appearance16;
            this.labelPrecio.BackColor = System.Drawing.Color.White;
            this.labelPrecio.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelPrecio.Font = new System.Drawing.Font("Verdana", 10F);
            this.labelPrecio.Location = new System.Drawing.Point(896, 13);
            this.labelPrecio.Name = "labelPrecio";
            this.labelPrecio.Size = new System.Drawing.Size(88, 24);
            this.labelPrecio.TabIndex = 42;
            this.labelPrecio.Text = "0.0";
            // 
            // VistaRevisarAlbum
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaRevisarAlbum";
            this.Size = new System.Drawing.Size(1024, 768);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTop)).EndInit();
            this.gbTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
