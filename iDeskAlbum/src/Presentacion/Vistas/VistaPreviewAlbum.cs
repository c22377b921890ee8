/*
 * Shows a finished album composition one sheet at a time in a viewer control, along with the order
 * price. The user can step back and forth over sheets that have content, return to editing, or go
 * on toward the order. When the form is set, Preparar wires up the skin, controls, commands and
 * the image-download event. Each time the view is shown, it defers MOSTRAR_COMPOSICION; that
 * handler rebuilds the page list, positions the viewer, updates the price and enables the
 * navigation commands. listaPaginas is state shared between MostrarComposicion, which fills it,
 * and ImprimirTituloPagina, which numbers pages from it.
 */
using System;
using System.Collections ;

using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Fenvavik.Aplicacion ;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum ;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes ;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.VisorHojaAlbum;

using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion;
using iDeskAlbum.Presentacion.Vistas;
using iDeskAlbum.Presentacion.Appearances;

using Infragistics.Win ;
using Infragistics.Win.Misc ;
using Fenvavik.Util;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Pantalla de revisión del álbum
    /// </summary>
    public class VistaPreviewAlbum : Vista
    {
        /// <summary>
        /// Filled by LoadAppearance from the appearance file; it stays null when that file does not
        /// exist or Load throws.
        /// </summary>
        private AppearanceRevisarAlbum appearance;
        private Infragistics.Win.Misc.UltraLabel labelPrecio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
        public System.Windows.Forms.Panel pnlBottomHorizontalLine;
        private Infragistics.Win.Misc.UltraGroupBox pnlClient;
        private Infragistics.Win.Misc.UltraGroupBox pnlCmd;
        public System.Windows.Forms.Panel panel10;
        public System.Windows.Forms.Panel panel9;
        public System.Windows.Forms.Panel panel8;
        private Infragistics.Win.Misc.UltraButton botonAnterior;
        private Infragistics.Win.Misc.UltraLabel labelPagina1;
        private Infragistics.Win.Misc.UltraLabel labelPagina2;
        private Infragistics.Win.Misc.UltraButton botonSiguiente;
        private Infragistics.Win.Misc.UltraLabel labelPagina3;
        private CtrlVisorHojaAlbum visorAlbum;

        /// <summary>
        /// Holds only the normal sheets, in the order ObtenerHojasUtilizadas returns them; a
        /// sheet's index plus one becomes its page number in the centre label.
        /// </summary>
        private ArrayList listaPaginas = new ArrayList();

        #region Constructores-Destructores
        public VistaPreviewAlbum()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Any exception while unsubscribing is swallowed so that base.Dispose below
                    // still runs.
                    DesacoplarEventos();
                }
                catch { }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Miembros Públicos
        /// <summary>
        /// Muestra las imágenes del álbum
        /// </summary>
        public void MostrarComposicion(ComposicionAlbum composicion)
        {
            int paginasEstimadas;
            int hojasEstimadas;
            int hojasSinContenido;

            // The three out counts are required by the call but not used here; only the returned
            // sheets matter.
            PaginaComposicionBase[] paginasDelAlbum = composicion.Hojas.ObtenerHojasUtilizadas(out paginasEstimadas, out hojasEstimadas, out hojasSinContenido);
            // The list is cleared before each rebuild so repeated shows do not add duplicates;
            // sheets that are not normal are left out and are titled from their template instead
            // of as "n / total".
            listaPaginas.Clear();
            foreach (PaginaComposicionBase pagina in paginasDelAlbum)
            {
                if (pagina.EsHojaNormal)
                {
                    listaPaginas.Add(pagina);
                }
            }

            if (composicion.PaginaSeleccionada == null)
            {
                // With mover set to false the walk starts on this page itself and only steps forward
                // past pages that have no content. If no page with content is found, the viewer
                // keeps whatever sheet it showed before.
                HojaSiguiente(composicion.Hojas.Inicial, false);
            }
            else
            {
                // With mover false the walk starts on the selected page itself, so it is shown if
                // it has content; otherwise it steps backward to the nearest earlier page that has
                // content.
                HojaAnterior(composicion.PaginaSeleccionada, false);
            }
        }

        /// <summary>
        /// Actualiza el precio del pedido
        /// </summary>
        private void ActualizarPrecio()
        {
            // The summary amount is the primary price; the model is cast to Modelo, so any other
            // model type throws here.
            Modelo modelo = (Modelo)ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;

            SumarioComposicion sumario = composicion.ObtenerSumario();
            decimal importe = sumario.CalcularImportePedido();
            // Fallback when the summary prices the order at zero: if ExistePedidoACargar returns
            // more than one element, the stored order's OrderPriceAmount is shown instead. For
            // example, an amount of 0 and a result of length 2 show the stored price, while
            // lengths 0 or 1 leave 0.
            if (importe == 0)
            {
                if (((Modelo)ObtenerModelo()).ExistePedidoACargar().Length > 1)
                    importe = (decimal)((Modelo)ObtenerModelo()).ObtenerOrder().OrderPriceAmount;
            }
                
            // GetCurrencyFormat supplies a composite format string with placeholder {0} for the
            // amount.
            labelPrecio.Text = string.Format(GetCurrencyFormat(), importe);
        }
        #endregion

        #region Miembros Privados
        /// <summary>
        /// Prepara los comandos de la pantalla
        /// </summary>
        private void PrepararComandos()
        {
            Fenvavik.Aplicacion.Operacion.Comando cmd;

            // CANCELAR and MOSTRAR_COMPOSICION have no bound control. LEFT_BUTTON and RIGHT_BUTTON
            // are bound to the form footer buttons, and ANTERIOR and SIGUIENTE to this view's own
            // buttons.
            cmd = base.Comandos.AgregarComando(this, IdComando.CANCELAR);
            cmd[this].AlEfectuarComando += new EventHandler(CANCELAR);

            cmd = base.Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft());
            cmd[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);

            cmd = base.Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonRight());
            cmd[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);

            cmd = base.Comandos.AgregarComando(this, IdComando.ANTERIOR, botonAnterior);
            cmd[this].AlEfectuarComando += new EventHandler(ANTERIOR);

            cmd = base.Comandos.AgregarComando(this, IdComando.SIGUIENTE, botonSiguiente);
            cmd[this].AlEfectuarComando += new EventHandler(SIGUIENTE);

            cmd = base.Comandos.AgregarComando(this, IdComando.MOSTRAR_COMPOSICION);
            cmd[this].AlEfectuarComando += new EventHandler(MOSTRAR_COMPOSICION);
        }

        /// <summary>
        /// Prepara los controles de la pantalla
        /// </summary>
        private void PrepararControles()
        {
            // Texts and icon come from the application literals and resources; the viewer uses
            // them while an image is still downloading or when its resolution is low.
            visorAlbum.TextoDescargandoImagen = Idiomas.LiteralesAplicacion.DescargandoImagen;
            visorAlbum.TextoAlertaResolucion = Idiomas.LiteralesAplicacion.BajaCalidad;
            visorAlbum.IconoAlertaResolucion = ObtenerImagenRecurso(Recursos.IdRecurso.alerta_resolucion);
            visorAlbum.ClippingAPapel = true;
        }

        /// <summary>
        /// Prepara las tareas asíncronas
        /// </summary>
        private void PrepararTareas()
        {
        }

        /// <summary>
        /// Asocia eventos
        /// </summary>
        private void PrepararEventos()
        {
            Modelo modelo = (Modelo)ObtenerModelo();

            // Lets the viewer repaint as catalogue images arrive. It must be matched by
            // DesacoplarEventos on dispose, otherwise the catalogue keeps a reference to this
            // view.
            modelo.CatalogoImagenes.AlDescargarImagen += new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
        }

        /// <summary>
        /// Desasocia eventos
        /// </summary>
        private void DesacoplarEventos()
        {
            Modelo modelo = (Modelo)ObtenerModelo();

            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match.
            modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
        }


        /// <summary>
        /// Prepara los recursos de la pantalla
        /// </summary>
        protected override void AlEstablecerFormulario()
        {
            // All screen preparation hangs off the moment the form is assigned, because the
            // commands bind to the form's footer buttons.
            Preparar();
        }

        /// <summary>
        /// Prepara el aspecto de la pantalla
        /// </summary>
        private void Preparar()
        {
            // Skin first, then controls, commands, events and tasks; PrepararTareas is empty.
            PrepararSkin();
            PrepararControles();
            PrepararComandos();
            PrepararEventos();
            PrepararTareas();
        }

        protected override void PrepararSkin()
        {
            base.PrepararSkin();
        }

        /// <summary>
        /// Aplicar el aspecto de la plantilla
        /// </summary>
        public override void LoadAppearance()
        {
            base.LoadAppearance();

            //Configuration
            string appearanceBasePath = GetAppearenceBasePath();
            // The appearance file path is the configured relative path combined with the base
            // appearance folder; if no file is there, the designer appearance stays in effect.
            string configFilePath = GetDeskAppearance().AppearanceRevisarAlbumPath;
            string appearanceFilePath = System.IO.Path.Combine(appearanceBasePath, configFilePath);

            if (File.Exists(appearanceFilePath))
            {
                try
                {
                    // Any failure in Load or in MergeAppearance is swallowed. If Load succeeded
                    // before the merge threw, appearance still holds the loaded object.
                    appearance = (AppearanceRevisarAlbum)fenvavik.utils.ConfigManager.Load(appearanceFilePath, typeof(AppearanceRevisarAlbum));
                    MergeAppearance(appearance.GetType().GetProperties(), appearance);
                }
                catch { }
            }
        }

        /// <summary>
        /// Enmascara este módulo, prepara los aspectos que no contemplan las plantillas
        /// </summary>
        protected override void LoadFormAppearance()
        {
            //Configurar la barra de navegación, para poner los nombres de los botones de la aplicación (Anterior, Confirmar) 
            ObtenerFormulario().ShowHeader = true;
            // Reapplied on every show from AlMostrarVista, so the header and footer are
            // reconfigured each time this view appears.
            ObtenerFormulario().ShowHeaderTitle = true;
            ObtenerFormulario().ShowFooter = true;
            ObtenerFormulario().ShowLeftButton = true;
            ObtenerFormulario().ShowRightButton = true;

            ObtenerFormulario().LeftButtonText = Idiomas.LiteralesAplicacion.BotonAnterior;
            ObtenerFormulario().RightButtonText = Idiomas.LiteralesAplicacion.BotonConfirmar;

            // The _ro images are the hover (hot-track) variants of each footer button image.
            ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_PreviousLeft);
            ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);
            ObtenerFormulario().ButtonRight.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_Confirm);
            ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_Confirm_ro);
        }



        /// <summary>
        /// Habilita los comandos de la pantalla
        /// </summary>
        private void HabilitarComandos()
        {
            // With no sheet loaded in the viewer, both previous and next are disabled.
            PaginaComposicionBase pagina = visorAlbum.HojaComposicion;

            bool anteriorDisponible = (pagina != null) ? pagina.ExistePaginaAnterior : false;
            bool siguienteDisponible = (pagina != null) ? pagina.ExistePaginaSiguiente : false;

            base.Comandos.HabilitarComando(IdComando.ANTERIOR, anteriorDisponible);
            base.Comandos.HabilitarComando(IdComando.SIGUIENTE, siguienteDisponible);
            base.Comandos.HabilitarControles();
            // The left footer button is hidden in full-automatic mode (TemplateEditMode 1). The
            // CANCELAR command, which also goes back via Atras, is not affected here.
            ObtenerFormulario().ButtonLeft.Visible = !ObtenerEsFullAutomaticMode();
        }

        /// <summary>
        /// Se llama al mostrar la vista
        /// </summary>
        protected override void AlMostrarVista()
        {
            // At this point the viewer may still hold nothing. The composition is loaded later
            // through the deferred MOSTRAR_COMPOSICION command, which calls HabilitarComandos
            // again once a sheet is loaded.
            LoadFormAppearance();
            HabilitarComandos();
            Comandos.DiferirComando(IdComando.MOSTRAR_COMPOSICION);
        }

        /// <summary>
        /// Se llama al ocultar la vista
        /// </summary>
        protected override void AlOcultarVista()
        {
            // The viewer is emptied on hide, and the next show reloads it through
            // MOSTRAR_COMPOSICION.
            visorAlbum.Vaciar();
        }

        /// <summary>
        /// Muestra una hoja anterior
        /// </summary>
        /// <param name="pagina">Página que se trata de mostrar</param>
        private void HojaAnterior(PaginaComposicionBase pagina, bool mover)
        {
            // When mover is true the loop steps to PaginaAnterior before each check; after the
            // first pass mover is forced true. It stops at the first page with content and loads
            // it, or at null, leaving the viewer unchanged. For example, with current C, empty B
            // and filled A, starting at C moves to B (empty), then to A, which is loaded.
            bool mostrada = false;
            do
            {
                if (mover)
                {
                    // When mover is true the page passed in must be non-null. ANTERIOR is only
                    // enabled while the viewer holds a sheet whose ExistePaginaAnterior is true.
                    pagina = pagina.PaginaAnterior;
                }
                mover = true;
                if (pagina == null)
                {
                    break;
                }
                mostrada = pagina.TieneContenido;

                if (mostrada)
                {
                    IrAHoja(pagina);
                }
            } while (!mostrada);
        }

        /// <summary>
        /// Muestra una hoja siguiente
        /// </summary>
        /// <param name="pagina">Página que se trata de mostrar</param>
        private void HojaSiguiente(PaginaComposicionBase pagina, bool mover)
        {
            // Mirror of HojaAnterior, walking PaginaSiguiente until a page with content is loaded
            // or the chain ends in null.
            bool mostrada = false;
            do
            {
                if (mover)
                {
                    pagina = pagina.PaginaSiguiente;
                }
                mover = true;
                if (pagina == null)
                {
                    break;
                }
                mostrada = pagina.TieneContenido;

                if (mostrada)
                {
                    IrAHoja(pagina);
                }
            } while (!mostrada);
        }

        /// <summary>
        /// Carga una hoja en el visor
        /// </summary>
        /// <param name="pagina">Hoja que muestra el visor</param>
        private void IrAHoja(PaginaComposicionBase pagina)
        {
            // A null page leaves both the viewer and the titles unchanged.
            if (pagina == null)
            {
                return;
            }
            // The sheet is loaded before its title is written, so the labels always describe what
            // the viewer shows.
            visorAlbum.CargarHoja(pagina);
            ImprimirTituloPagina(pagina);
        }

        /// <summary>
        /// Escribe el título de la hoja
        /// </summary>
        /// <param name="pagina">Página de la que hay que poner título</param>
        private void ImprimirTituloPagina(PaginaComposicionBase pagina)
        {
            int indicePagina;

            // A normal sheet found in listaPaginas gets "position / count" in the centre label,
            // and only that label is written. For example, the third of ten normal sheets shows "3
            // / 10".
            if (pagina.EsHojaNormal && listaPaginas != null)
            {
                indicePagina = listaPaginas.IndexOf(pagina);
                if (indicePagina != -1)
                {
                    labelPagina2.Text = (indicePagina + 1).ToString() + " / " + listaPaginas.Count.ToString();
                    return;
                }
            }

            // Sheets not numbered above are titled from their template's two page titles or from
            // the sheet's own Titulo.
            string tituloPagina1 = pagina.Plantilla.TituloPagina1;
            string tituloPagina = pagina.Titulo ;
            string tituloPagina2 = pagina.Plantilla.TituloPagina2;

            //Hoja doble, varios titulos, asignamos un titulo a cada etiqueta
            if (pagina.Plantilla.PaginasPorHoja > 1)
            {
                //Si no hay ninguna definición de título, lo genera: 
                if (tituloPagina1.Length < 1 && tituloPagina2.Length < 1)
                {
                    // For a multi-page sheet whose template defines neither title, the sheet's own
                    // title goes in the centre and the side labels are cleared.
                    labelPagina1.Text = string.Empty;
                    labelPagina2.Text = tituloPagina;
                    labelPagina3.Text = string.Empty;
                    return;
                }
                // Otherwise each template title goes under its page, passing the title as both
                // arguments to Traducir, and the centre label is cleared.
                labelPagina1.Text = Traductor.Traducir(tituloPagina1, tituloPagina1);
                labelPagina2.Text = string.Empty;
                labelPagina3.Text = Traductor.Traducir(tituloPagina2, tituloPagina2);
                return;
            }

            // Hoja sencilla, con los titulo de la hoja, o con la definición de la página pasa a la hoja.
            labelPagina1.Text = string.Empty;
            // For a single-page sheet, TituloPagina2 takes precedence over the sheet's Titulo, and
            // TituloPagina1 is not used.
            labelPagina3.Text = string.Empty;
            if (tituloPagina2.Length > 0)
            {
                labelPagina2.Text = Traductor.Traducir(tituloPagina2, tituloPagina2);
                return;
            }
            labelPagina2.Text = tituloPagina;
        }

        /// <summary>
        /// Realiza las comprobaciones necesarias y eventualmente continua con el proceso de revisado de pedido
        /// </summary>
        private void Continuar()
        {
            // The order only moves forward when the minimum sheet count is met; otherwise the user
            // sees a message and stays on this view.
            if (!ComprobarPedido())
            {
                return;
            }
            RevisarPedido();
        }

        /// <summary>
        /// Comprueba todos los elementos necesarios para la continuidad del pedido
        /// </summary>
        /// <returns></returns>
        private bool ComprobarPedido()
        {
            ComposicionAlbum composicion = ObtenerComposicion();
            SumarioComposicion sumario = composicion.ObtenerSumario();
            // The comparison is in sheets, but the message shows pages. For example, 8 sheets used
            // with a minimum of 10 at 2 pages per sheet reports 16 and 20.
            if (sumario.HojasUtilizadas >= sumario.HojasMinimo)
            {
                return true;
            }
            // The dialog is disposed by the using block after Mostrar returns.
            using (Presentacion.Dialogos.DlgMensaje mensaje = new Presentacion.Dialogos.DlgMensaje())
            {
                string textoPlantilla = Idiomas.LiteralesAplicacion.FaltaHojasMinimo;
                string textoPlantillaRellena = string.Format(textoPlantilla, sumario.HojasUtilizadas * composicion.PaginasPorHoja, sumario.HojasMinimo * composicion.PaginasPorHoja);
                mensaje.Mostrar(ObtenerFormulario(), textoPlantillaRellena, Idiomas.LiteralesAplicacion.BotonContinuar);
            }

            return false;
        }

        /// <summary>
        /// Continuar con el proceso previo a guardar el pedido
        /// </summary>
        private void RevisarPedido()
        {
            // Full-automatic mode defers PREPARAR_PEDIDO; every other mode defers REVISAR_PEDIDO.
            if (ObtenerEsFullAutomaticMode())
            {
                Comandos.DiferirComando(IdComando.PREPARAR_PEDIDO);
            }
            else
            {
                Comandos.DiferirComando(IdComando.REVISAR_PEDIDO);
            }
        }

        /// <summary>
        /// Retrocede al proceso de edición
        /// </summary>
        private void Atras()
        {
            // Deferring EDITAR_PEDIDO hands control back to the edit step through the command
            // system.
            Comandos.DiferirComando(IdComando.EDITAR_PEDIDO);
        }


        /// <summary>
        /// Retorna si el editor está en modo FullAutomatic’User Select By Template
        /// </summary>
        /// <returns></returns>
        private bool ObtenerEsFullAutomaticMode()
        {
            // Returns false unless the order's product is a ProductoIDesk whose DeskProduct is an
            // Album with TemplateEditMode 1.
            bool automatico = false;
            iDeskAlbum.Operacion.ProductoIDesk producto = ((Modelo)ObtenerModelo()).ObtenerProductoPedido() as iDeskAlbum.Operacion.ProductoIDesk;
            if (producto != null)
            {
                fenvavik.ProductModel.Products.Album album = producto.DeskProduct as fenvavik.ProductModel.Products.Album;
                if (album != null)
                {
                    automatico = album.TemplateEditMode == 1;
                }
            }
            return automatico;
        }

        /// <summary>
        /// Retorna si la plantilla esta automaticamente como Automatic
        /// </summary>
        /// <returns></returns>
        private bool ObtenerEsAutoAllowEdit()
        {
            // Same lookup as ObtenerEsFullAutomaticMode, but true only for TemplateEditMode 2.
            bool autoAllowEdit = false;
            iDeskAlbum.Operacion.ProductoIDesk producto = ((Modelo)ObtenerModelo()).ObtenerProductoPedido() as iDeskAlbum.Operacion.ProductoIDesk;
            if (producto != null)
            {
                fenvavik.ProductModel.Products.Album album = producto.DeskProduct as fenvavik.ProductModel.Products.Album;
                if (album != null)
                {
                    autoAllowEdit = album.TemplateEditMode == 2;
                }
            }
            return autoAllowEdit;
        }

        #region Administrar los comandos de la pantalla
        /// <summary>
        /// Respuestas a eventos de usuario
        /// </summary>
        private void MOSTRAR_COMPOSICION(object sender, EventArgs e)
        {
            // Every command handler returns at once while the view is not visible, so commands
            // handled here do nothing when another view is showing.
            if (!EsVisible)
            {
                return;
            }
            // Order matters: the composition is loaded and positioned first, so the price and
            // HabilitarComandos work on the sheet now in the viewer.
            MostrarComposicion(ObtenerComposicion());
            ActualizarPrecio();
            HabilitarComandos();
        }

        private void LEFT_BUTTON(object sender, EventArgs e)
        {
            if (!EsVisible)
            {
                return;
            }
            Atras();
        }

        private void RIGHT_BUTTON(object sender, EventArgs e)
        {
            if (!EsVisible)
            {
                return;
            }
            Continuar();
        }

        private void CANCELAR(object sender, EventArgs e)
        {
            if (!EsVisible)
            {
                return;
            }
            Atras();
        }

        private void SIGUIENTE(object sender, EventArgs e)
        {
            if (!EsVisible)
            {
                return;
            }
            // Starts from the viewer's current sheet with mover true, so it always moves at least
            // one page; the commands are then re-enabled for the new position.
            HojaSiguiente(visorAlbum.HojaComposicion, true);
            HabilitarComandos();
        }

        private void ANTERIOR(object sender, EventArgs e)
        {
            if (!EsVisible)
            {
                return;
            }
            HojaAnterior(visorAlbum.HojaComposicion, true);
            HabilitarComandos();
        }

        private void ultraButton_Click(object sender, EventArgs e)
        {
            // The sender is one of the two navigation buttons. They were registered with
            // AgregarComando in PrepararComandos, and their Tag values match the command names.
            base.Comandos.DiferirComando(sender);
        }


        #endregion

        #region Recepción de eventos del modelo
        private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
        {
            // The download event may be raised off the UI thread. Invoke re-enters this handler
            // synchronously on the control's thread before the viewer is touched.
            if (InvokeRequired)
            {
                Invoke(new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen), sender, e);
                return;
            }
            if (EsVisible)
            {
                // The viewer is only repainted while visible; a hidden view is reloaded on its
                // next show anyway.
                visorAlbum.Invalidate();
            }
        }
        #endregion

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: pnlClient holds the viewer, the navigation strip pnlCmd (two buttons
        /// and three title labels) and the price strip pnlBottom, both docked to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaPreviewAlbum));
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
            this.pnlClient = new Infragistics.Win.Misc.UltraGroupBox();
            this.visorAlbum = new CtrlVisorHojaAlbum();
            this.pnlCmd = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.botonAnterior = new Infragistics.Win.Misc.UltraButton();
            this.labelPagina1 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPagina2 = new Infragistics.Win.Misc.UltraLabel();
            this.botonSiguiente = new Infragistics.Win.Misc.UltraButton();
            this.labelPagina3 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClient)).BeginInit();
            this.pnlClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCmd)).BeginInit();
            this.pnlCmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.pnlClient.Appearance = appearance1;
            this.pnlClient.BackColor = System.Drawing.Color.White;
            this.pnlClient.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)12;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnlClient.ContentAreaAppearance = appearance2;
            this.pnlClient.ContentPadding.Bottom = 1;
            this.pnlClient.ContentPadding.Left = 1;
            this.pnlClient.ContentPadding.Right = 1;
            this.pnlClient.ContentPadding.Top = 1;
            this.pnlClient.Controls.Add(this.visorAlbum);
            this.pnlClient.Controls.Add(this.pnlCmd);
            this.pnlClient.Controls.Add(this.pnlBottom);
            this.pnlClient.Location = new System.Drawing.Point(18, 3);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(988, 767);
            this.pnlClient.SupportThemes = false;
            this.pnlClient.TabIndex = 0;
            // 
            // visorAlbum
            // 
            this.visorAlbum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.visorAlbum.ColorContornoEncuadernacion = System.Drawing.Color.RosyBrown;
            this.visorAlbum.ColorInteriorEncuadernacion = System.Drawing.Color.Transparent;
            this.visorAlbum.Location = new System.Drawing.Point(3, 3);
            this.visorAlbum.MostrarEncuadernacion = true;
            this.visorAlbum.MostrarMargenes = true;
            this.visorAlbum.Name = "visorAlbum";
            this.visorAlbum.Size = new System.Drawing.Size(982, 641);
            this.visorAlbum.TabIndex = 80;
            // 
            // pnlCmd
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(230, 230, 230);
            appearance3.BackGradientStyle = (Infragistics.Win.GradientStyle)2;
            this.pnlCmd.Appearance = appearance3;
            this.pnlCmd.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this.pnlCmd.ContentAreaAppearance = appearance4;
            this.pnlCmd.Controls.Add(this.panel10);
            this.pnlCmd.Controls.Add(this.panel9);
            this.pnlCmd.Controls.Add(this.panel8);
            this.pnlCmd.Controls.Add(this.botonAnterior);
            this.pnlCmd.Controls.Add(this.labelPagina1);
            this.pnlCmd.Controls.Add(this.labelPagina2);
            this.pnlCmd.Controls.Add(this.botonSiguiente);
            this.pnlCmd.Controls.Add(this.labelPagina3);
            this.pnlCmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCmd.Location = new System.Drawing.Point(3, 644);
            this.pnlCmd.Name = "pnlCmd";
            this.pnlCmd.Size = new System.Drawing.Size(982, 70);
            this.pnlCmd.SupportThemes = false;
            this.pnlCmd.TabIndex = 79;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(1, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1, 66);
            this.panel10.TabIndex = 81;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(980, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1, 66);
            this.panel9.TabIndex = 80;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(1, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(980, 1);
            this.panel8.TabIndex = 79;
            // 
            // botonAnterior
            // 
            this.botonAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance5.Image = resources.GetObject("appearance5.Image");
            appearance5.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance5.ImageBackground");
            this.botonAnterior.Appearance = appearance5;
            this.botonAnterior.BackColor = System.Drawing.Color.Transparent;
            this.botonAnterior.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            this.botonAnterior.FlatMode = true;
            this.botonAnterior.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.Image = resources.GetObject("appearance6.Image");
            appearance6.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance6.ImageBackground");
            this.botonAnterior.HotTrackAppearance = appearance6;
            this.botonAnterior.HotTracking = true;
            this.botonAnterior.ImageSize = new System.Drawing.Size(40, 24);
            this.botonAnterior.Location = new System.Drawing.Point(300, 32);
            this.botonAnterior.Name = "botonAnterior";
            this.botonAnterior.ShowFocusRect = false;
            this.botonAnterior.ShowOutline = false;
            this.botonAnterior.Size = new System.Drawing.Size(166, 30);
            this.botonAnterior.SupportThemes = false;
            this.botonAnterior.TabIndex = 78;
            this.botonAnterior.Tag = "ANTERIOR";
            this.botonAnterior.Text = "Página anterior";
            this.botonAnterior.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelPagina1
            // 
            this.labelPagina1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance7.FontData.Name = "Verdana";
            appearance7.FontData.SizeInPoints = 8F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPagina1.Appearance = appearance7;
            this.labelPagina1.BackColor = System.Drawing.Color.Transparent;
            this.labelPagina1.Location = new System.Drawing.Point(60, 8);
            this.labelPagina1.Name = "labelPagina1";
            this.labelPagina1.Size = new System.Drawing.Size(192, 17);
            this.labelPagina1.TabIndex = 35;
            this.labelPagina1.Text = "1/1";
            // 
            // labelPagina2
            // 
            this.labelPagina2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance8.FontData.Name = "Verdana";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPagina2.Appearance = appearance8;
            this.labelPagina2.BackColor = System.Drawing.Color.Transparent;
            this.labelPagina2.Location = new System.Drawing.Point(307, 8);
            this.labelPagina2.Name = "labelPagina2";
            this.labelPagina2.Size = new System.Drawing.Size(373, 17);
            this.labelPagina2.TabIndex = 34;
            this.labelPagina2.Text = "1/1";
            // 
            // botonSiguiente
            // 
            this.botonSiguiente.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance9.FontData.Name = "Verdana";
            appearance9.FontData.SizeInPoints = 8F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance9.Image = resources.GetObject("appearance9.Image");
            appearance9.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance9.ImageBackground");
            this.botonSiguiente.Appearance = appearance9;
            this.botonSiguiente.BackColor = System.Drawing.Color.Transparent;
            this.botonSiguiente.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            this.botonSiguiente.FlatMode = true;
            this.botonSiguiente.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance10.FontData.Name = "Verdana";
            appearance10.FontData.SizeInPoints = 8F;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.Image = resources.GetObject("appearance10.Image");
            appearance10.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance10.ImageBackground");
            this.botonSiguiente.HotTrackAppearance = appearance10;
            this.botonSiguiente.HotTracking = true;
            this.botonSiguiente.ImageSize = new System.Drawing.Size(40, 24);
            this.botonSiguiente.Location = new System.Drawing.Point(516, 32);
            this.botonSiguiente.Name = "botonSiguiente";
            this.botonSiguiente.ShowFocusRect = false;
            this.botonSiguiente.ShowOutline = false;
            this.botonSiguiente.Size = new System.Drawing.Size(166, 30);
            this.botonSiguiente.SupportThemes = false;
            this.botonSiguiente.TabIndex = 78;
            this.botonSiguiente.Tag = "SIGUIENTE";
            this.botonSiguiente.Text = "Página siguiente";
            this.botonSiguiente.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelPagina3
            // 
            this.labelPagina3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance11.FontData.Name = "Verdana";
            appearance11.FontData.SizeInPoints = 8F;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPagina3.Appearance = appearance11;
            this.labelPagina3.BackColor = System.Drawing.Color.Transparent;
            this.labelPagina3.Location = new System.Drawing.Point(716, 8);
            this.labelPagina3.Name = "labelPagina3";
            this.labelPagina3.Size = new System.Drawing.Size(192, 17);
            this.labelPagina3.TabIndex = 36;
            this.labelPagina3.Text = "1/1";
            // 
            // pnlBottom
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(230, 230, 230);
            appearance12.BackGradientStyle = (Infragistics.Win.GradientStyle)2;
            this.pnlBottom.Appearance = appearance12;
            this.pnlBottom.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)12;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBottom.ContentAreaAppearance = appearance13;
            this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
            this.pnlBottom.Controls.Add(this.ultraLabel5);
            this.pnlBottom.Controls.Add(this.labelPrecio);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 714);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(982, 50);
            this.pnlBottom.SupportThemes = false;
            this.pnlBottom.TabIndex = 73;
            // 
            // pnlBottomHorizontalLine
            // 
            this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
            this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
            this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(978, 1);
            this.pnlBottomHorizontalLine.TabIndex = 44;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance14.FontData.Name = "Verdana";
            appearance14.FontData.SizeInPoints = 10F;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance14;
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(637, 16);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(232, 19);
            this.ultraLabel5.TabIndex = 40;
            this.ultraLabel5.Text = "Precio del álbum";
            // 
            // labelPrecio
            // 
            this.labelPrecio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance15.BorderColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance15.FontData.Name = "Verdana";
            appearance15.FontData.SizeInPoints = 10F;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPrecio.Appearance = appearance15;
            this.labelPrecio.BackColor = System.Drawing.Color.White;
            this.labelPrecio.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelPrecio.Font = new System.Drawing.Font("Verdana", 10F);
            this.labelPrecio.Location = new System.Drawing.Point(880, 13);
            this.labelPrecio.Name = "labelPrecio";
            this.labelPrecio.Size = new System.Drawing.Size(88, 24);
            this.labelPrecio.TabIndex = 42;
            this.labelPrecio.Text = "0.0";
            // 
            // VistaPreviewAlbum
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlClient);
            this.Name = "VistaPreviewAlbum";
            this.Size = new System.Drawing.Size(1024, 768);
            ((System.ComponentModel.ISupportInitialize)(this.pnlClient)).EndInit();
            this.pnlClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCmd)).EndInit();
            this.pnlCmd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
