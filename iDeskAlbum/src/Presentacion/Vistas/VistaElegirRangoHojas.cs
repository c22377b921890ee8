/*
 * Shows a wizard step in which the user picks one of the album's sheet ranges, each listed by its
 * page count, and sees an entry price for the checked one. Each time the view is shown,
 * AlMostrarVista sets the host form's header, footer, button texts and images. EstablecerControles
 * then rebuilds the option list from the composition's sheet configuration, checks the default
 * range and prices it. Later user changes reprice through listaRangos_ValueChanged, which shares
 * GetHojasEspeciales and ActualizarPrecio with the initial load. Once the form is set, the host
 * form's left and right buttons are bound as commands. They defer the next wizard command: back to
 * variant choice, product choice or order cancellation, or forward to composition choice after the
 * checked range is copied into the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Infragistics.Win;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Usuario elige el rango de hojas del album
    /// </summary>
    public class VistaElegirRangoHojas : Vista
    {
        /// <summary>
        /// Set by LoadAppearance and merged into the view. It stays null when the appearance file
        /// is missing or ConfigManager.Load throws.
        /// </summary>
        private iDeskAlbum.Presentacion.Appearances.AppearanceElegirComposicion appearance;
        /// <summary>
        /// Option set whose items carry RangoHojas objects as DataValue. Its CheckedItem is read
        /// both for repricing and in Continuar.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet listaRangos;
        /// <summary>
        /// Large button whose Text holds the price. ActualizarPrecio replaces that text on every
        /// repricing.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton botonAutomatico;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        public fenvavik.CommonControls.PanelEx pnlFooter;
        public System.Windows.Forms.Panel pnlBorder_Top;
        public System.Windows.Forms.Panel pnlBorder_Bottom;
        public System.Windows.Forms.Panel pnlBorder_Right;
        public System.Windows.Forms.Panel pnlBorder_Left;
        private Infragistics.Win.Misc.UltraGroupBox gbPanelDecoracionCabecera;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lbStepMessage;
        private System.Drawing.Size listaRangosSize;

        // ----------------------------------------------------------------------
        public VistaElegirRangoHojas ()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent ();

            // Keep the designer size so the widening below always starts from the original list
            // width, not from a width already enlarged on an earlier showing.
            listaRangosSize = listaRangos.Size;
        }

        #region Control Preparation (Comandos, Eventos, Skin)

        /// <summary>
        /// Mostramos ventana construida
        /// </summary>
        protected override void AlEstablecerFormulario ()
        {
            Preparar ();
        }

        /// <summary>
        /// Order of preparation: skin, controls, commands, events, then tasks.
        /// </summary>
        private void Preparar ()
        {
            PrepararSkin ();
            PrepararControles ();
            // Of the five steps, only PrepararSkin and PrepararComandos have a body.
            // PrepararComandos binds the host buttons to LEFT_BUTTON and RIGHT_BUTTON.
            PrepararComandos ();
            PrepararEventos ();
            PrepararTareas ();
        }

        protected override void PrepararSkin ()
        {
            base.PrepararSkin ();
        }

        public override void LoadAppearance ()
        {
            base.LoadAppearance ();

            // The file name comes from AppearanceElegirComposicionPath and is joined to the base
            // appearance folder, and the file is read as an AppearanceElegirComposicion object.
            String path = GetAppearenceBasePath ();
            String fn = GetDeskAppearance ().AppearanceElegirComposicionPath;
            String appearancePath = System.IO.Path.Combine (path, fn);

            // With no appearance file, the base appearance from base.LoadAppearance stays in
            // place.
            if (!System.IO.File.Exists (appearancePath))
            {
                return;
            }

            // Any load or merge error is swallowed, and the view keeps whatever appearance was
            // already set.
            try
            {
                appearance = (iDeskAlbum.Presentacion.Appearances.AppearanceElegirComposicion)fenvavik.utils.ConfigManager.Load (appearancePath, typeof (iDeskAlbum.Presentacion.Appearances.AppearanceElegirComposicion));
                // MergeAppearance receives every public property of the loaded object, found
                // through reflection, together with the object itself.
                MergeAppearance (appearance.GetType ().GetProperties (), appearance);
            }
            catch
            {
            }
        }

        private void PrepararComandos ()
        {
            Fenvavik.Aplicacion.Operacion.GestorComandos gc = Comandos;

            // The [this] indexer picks the entry registered for this view, and its
            // AlEfectuarComando event gets the handler. LEFT_BUTTON leads to Atras and
            // RIGHT_BUTTON to Continuar.
            gc.AgregarComando (this, iDeskAlbum.Operacion.IdComando.LEFT_BUTTON, GetButtonLeft ())[this].AlEfectuarComando += new EventHandler (LEFT_BUTTON);
            gc.AgregarComando (this, iDeskAlbum.Operacion.IdComando.RIGHT_BUTTON, GetButtonRight ())[this].AlEfectuarComando += new EventHandler (RIGHT_BUTTON);
        }

        private void PrepararControles ()
        {
        }

        private void PrepararTareas ()
        {
        }

        private void PrepararEventos ()
        {
        }

        /// <summary>
        /// Called from Dispose. PrepararEventos attaches nothing, so there is nothing here to
        /// detach.
        /// </summary>
        private void DesacoplarEventos ()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The list and price are rebuilt on every showing, so they follow the current composition.
        /// </summary>
        protected override void AlMostrarVista ()
        {
            // LoadFormAppearance sets only texts and images on the host form and labels.
            // EstablecerControles then fills the list and writes the price into botonAutomatico.
            LoadFormAppearance ();
            EstablecerControles ();
        }

        protected override void LoadFormAppearance ()
        {
            // Every setting goes through ObtenerFormulario, so it applies to the form hosting the
            // view at this showing. Header title, header text and footer text are blanked, so the
            // step prompt shows only in lbStepMessage.
            ObtenerFormulario ().ShowHeader = true;
            ObtenerFormulario ().ShowHeaderTitle = false;
            ObtenerFormulario ().ShowFooter = true;
            ObtenerFormulario ().ShowLeftButton = true;
            ObtenerFormulario ().ShowRightButton = true;

            ObtenerFormulario ().HeaderText = "";
            ObtenerFormulario ().FooterText = "";

            ObtenerFormulario ().LeftButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonAnterior;
            ObtenerFormulario ().RightButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonContinuar;

            lbStepMessage.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_PromptSheets;

            // Each host button gets a normal image and a hot-track image shown while the pointer
            // is over it.
            ObtenerFormulario ().ButtonLeft.Appearance.Image = LoadBitmap (commonAppearance.AppBtnStyle1Image_PreviousLeft);
            ObtenerFormulario ().ButtonLeft.HotTrackAppearance.Image = LoadBitmap (commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);
            ObtenerFormulario ().ButtonRight.Appearance.Image = LoadBitmap (commonAppearance.AppBtnStyle1Image_NextRight);
            ObtenerFormulario ().ButtonRight.HotTrackAppearance.Image = LoadBitmap (commonAppearance.AppBtnStyle1Image_NextRight_ro);

            ultraLabel1.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_ChangeSheets;
        }

        /// <summary>
        /// Nothing is undone on hiding, because the next showing rebuilds the list and price from
        /// scratch.
        /// </summary>
        protected override void AlOcultarVista ()
        {
        }

        #endregion

        #region Utils

        private void EstablecerControles ()
        {
            // While this flag is set, listaRangos_ValueChanged returns at once, so setting
            // CheckedIndex in AgregarRango does not reprice for every item. The price is computed
            // once, below.
            CargandoDatos = true;
            iDeskAlbum.Operacion.Modelo m = ObtenerModelo ();
            Fenvavik.ImageAlbum.Composicion.ComposicionAlbum comp = m.Composicion;
            // The sheet configuration supplies both the ranges to list and the default range.
            Fenvavik.ImageAlbum.ConfiguracionHojasAlbum coh = comp.ObtenerConfiguracionHojas ();

            Fenvavik.ImageAlbum.RangoHojas rango = coh.RangoPredeterminado;
            // With no default range, the first range is used.
            if (rango == null && coh.Rangos.Count > 0)
            {
                rango = (RangoHojas)coh.Rangos[0];
            }

            // Drops the placeholder items added in InitializeComponent before the product's ranges
            // are listed.
            listaRangos.Items.Clear ();
            // With no ranges, the loop adds nothing and rango stays null. The price step below is
            // then skipped, so botonAutomatico keeps its earlier text.
            int paginasPorHoja = comp.PaginasPorHoja;
            // Items keep the configuration's order. A default range that equals none of them
            // leaves no item checked by this loop.
            foreach (Fenvavik.ImageAlbum.RangoHojas r in coh.Rangos)
            {
                // CheckedIndex is set for every range equal to the default. If several are equal,
                // the last one stays checked.
                AgregarRango (r, paginasPorHoja, r.Equals (rango));
            }

            if (listaRangos.Items.Count > 42)
            {
                // Integer division: 50 items gives 50 / 42 + 1 = 2 columns and a width of (501 +
                // 5) * 2 + 501 / 3 = 1179. Exactly 42 items does not resize. The height stays
                // fixed, and panel1 scrolls.
                int cols = (listaRangos.Items.Count / 42) + 1;
                listaRangos.Size = new Size ((listaRangosSize.Width + 5) * cols + (listaRangosSize.Width / 3), listaRangosSize.Height);
            }

            // cálculo precio
            int hojasEspeciales = GetHojasEspeciales ();
            // The price shown is the entry price: the range's minimum sheets plus the special
            // sheets.
            if (rango != null)
            {
                ActualizarPrecio (rango.HojasMinimo + hojasEspeciales);
            }

            // From here on, a change of the checked option by the user reprices through
            // listaRangos_ValueChanged.
            CargandoDatos = false;
        }

        private int GetHojasEspeciales ()
        {
            int hojasesp = 0;

            // The album is reached through ObtenerComposicion. For example, an album with two
            // visible cover templates, neither a normal sheet, returns 2, and 2 is added to every
            // price query.
            Fenvavik.ImageAlbum.Album album = ObtenerComposicion ().Album;
            foreach (Fenvavik.ImageAlbum.PlantillaAlbum pt in album.Plantillas)
            {
                // Only templates that are visible, not normal sheets, and covers are counted.
                // Every other template is skipped.
                if (!(pt.EsVisible && !pt.EsHojaNormal && pt.EsPortada))
                {
                    continue;
                }

                hojasesp++;
            }

            return hojasesp;
        }

        private void AgregarRango (Fenvavik.ImageAlbum.RangoHojas rango, int paginasPorHoja, bool seleccionado)
        {
            ValueListItem item = new ValueListItem ();
            // The label shows the range's maximum as pages. For example, 20 sheets at 2 pages per
            // sheet reads "40" followed by the pages literal.
            int paginas = rango.HojasMaximo * paginasPorHoja;
            item.DisplayText = paginas + " " + iDeskAlbum.Idiomas.LiteralesAplicacion.Paginas;
            // The RangoHojas itself is kept as the value, and Continuar and
            // listaRangos_ValueChanged cast it back.
            item.DataValue = rango;

            ValueListItemsCollection coll = listaRangos.Items;

            // The count is read before Add, so it is the new item's index.
            int index = coll.Count;
            coll.Add (item);

            if (seleccionado)
            {
                listaRangos.CheckedIndex = index;
            }
        }

        private void Atras ()
        {
            iDeskAlbum.Operacion.Modelo m = ObtenerModelo ();
            // The model supplies only the template-mode flag here. The variant selector is read
            // from ObtenerComposicion.
            ComposicionAlbum comp = ObtenerComposicion ();
            // Going back: in default-template mode, go to variant choice, or cancel the order when
            // there are no variants. Otherwise go to variant choice, or to product choice when
            // there are no variants.
            if (m.EsModoPlantillaPredeterminada)
            {
                if (comp.SelectorVariantes.EsVacio)
                {
                    Comandos.DiferirComando (iDeskAlbum.Operacion.IdComando.CANCELAR_PEDIDO);
                    return;
                }

                Comandos.DiferirComando (iDeskAlbum.Operacion.IdComando.ELEGIR_VARIANTE);
                return;
            }

            if (comp.SelectorVariantes.EsVacio)
            {
                Comandos.DiferirComando (iDeskAlbum.Operacion.IdComando.ELEGIR_PRODUCTO);
                return;
            }

            Comandos.DiferirComando (iDeskAlbum.Operacion.IdComando.ELEGIR_VARIANTE);
        }

        private void Continuar ()
        {
            iDeskAlbum.Operacion.Modelo m = ObtenerModelo ();
            // CheckedItem is read when the button is pressed, so it reflects the user's last
            // choice even though ValueChanged was ignored during loading.
            ValueListItem vli = listaRangos.CheckedItem;

            // With nothing checked, the model's selected range is left as it was, and the wizard
            // still moves on.
            if (vli != null)
            {
                // The model keeps its own RangoHojasSeleccionado. The checked range is passed to
                // CopiarDesde rather than assigned over it.
                m.Composicion.RangoHojasSeleccionado.CopiarDesde ((Fenvavik.ImageAlbum.RangoHojas)vli.DataValue);
            }

            // Moving forward always leads to composition choice, whatever was or wasn't checked.
            Comandos.DiferirComando (iDeskAlbum.Operacion.IdComando.ELEGIR_COMPOSICION);
        }

        private void ActualizarPrecio (int hojasMin)
        {
            iDeskAlbum.Operacion.Modelo m = ObtenerModelo ();
            Fenvavik.ImageAlbum.Productos.Producto prod = m.ObtenerProductoPedido ();
            // The price is asked of the ordered product for hojasMin sheets, with a fixed second
            // argument of 1. For example, a range with a minimum of 10 sheets plus 2 special
            // sheets is priced at 12 sheets.
            decimal precio = prod.ImportePedido (hojasMin, 1);

            // The whole button text is replaced: the price-from literal, a space, then the amount
            // formatted with GetCurrencyFormat.
            botonAutomatico.Text = iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_PriceFrom
                + " " + string.Format (GetCurrencyFormat (), precio);
        }

        private void LEFT_BUTTON (Object sender, EventArgs e)
        {
            // The left and right buttons come from the hosting form, so clicks are ignored while
            // this view is not visible.
            if (!EsVisible)
            {
                return;
            }
            Atras ();
        }

        private void RIGHT_BUTTON (Object sender, EventArgs e)
        {
            if (!EsVisible)
            {
                return;
            }
            Continuar ();
        }

        private void ultraButton_Click (object sender, EventArgs e)
        {
            // Wired to ultraGroupBox1.Click in InitializeComponent. The clicked control itself, as
            // the sender, is passed to DiferirComando.
            Comandos.DiferirComando (sender);
        }

        private void listaRangos_ValueChanged (object sender, EventArgs e)
        {
            if (CargandoDatos)
            {
                return;
            }

            ValueListItem vli = listaRangos.CheckedItem;

            // With nothing checked, the price shown is left as it was.
            if (vli != null)
            {
                Fenvavik.ImageAlbum.RangoHojas rango = (RangoHojas)vli.DataValue;
                int paginasPorHoja = ObtenerComposicion ().PaginasPorHoja;

                int hojasesp = GetHojasEspeciales ();
                // Reprices with the newly checked range's minimum plus the current special-sheet
                // count.
                ActualizarPrecio (rango.HojasMinimo + hojasesp);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean all the resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // Errors while detaching events are swallowed so that base.Dispose always runs.
                try
                {
                    // DesacoplarEventos runs only on an explicit dispose, not when disposing is
                    // false.
                    DesacoplarEventos ();
                }
                catch
                {
                }
            }

            base.Dispose (disposing);
        }
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaElegirRangoHojas));
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
        this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
        this.pnlFooter = new fenvavik.CommonControls.PanelEx();
        this.pnlBorder_Left = new System.Windows.Forms.Panel();
        this.pnlBorder_Right = new System.Windows.Forms.Panel();
        this.pnlBorder_Bottom = new System.Windows.Forms.Panel();
        this.pnlBorder_Top = new System.Windows.Forms.Panel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.listaRangos = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
        this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        this.botonAutomatico = new Infragistics.Win.Misc.UltraButton();
        this.gbPanelDecoracionCabecera = new Infragistics.Win.Misc.UltraGroupBox();
        this.lbStepMessage = new Infragistics.Win.Misc.UltraLabel();
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
        this.ultraGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
        this.pnlFooter.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.listaRangos)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gbPanelDecoracionCabecera)).BeginInit();
        this.gbPanelDecoracionCabecera.SuspendLayout();
        this.SuspendLayout();
        // 
        // ultraGroupBox1
        // 
        this.ultraGroupBox1.BackColor = System.Drawing.Color.White;
        this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
        this.ultraGroupBox1.Controls.Add(this.ultraGroupBox2);
        this.ultraGroupBox1.Controls.Add(this.pnlFooter);
        this.ultraGroupBox1.Controls.Add(this.botonAutomatico);
        this.ultraGroupBox1.Controls.Add(this.gbPanelDecoracionCabecera);
        this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
        this.ultraGroupBox1.Name = "ultraGroupBox1";
        this.ultraGroupBox1.Size = new System.Drawing.Size(992, 608);
        this.ultraGroupBox1.SupportThemes = false;
        this.ultraGroupBox1.TabIndex = 0;
        this.ultraGroupBox1.Click += new System.EventHandler(this.ultraButton_Click);
        // 
        // ultraGroupBox2
        // 
        this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.MonthCalendar;
        appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
        appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
        appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
        this.ultraGroupBox2.ContentAreaAppearance = appearance2;
        this.ultraGroupBox2.Location = new System.Drawing.Point(568, 17);
        this.ultraGroupBox2.Name = "ultraGroupBox2";
        this.ultraGroupBox2.Size = new System.Drawing.Size(409, 48);
        this.ultraGroupBox2.SupportThemes = false;
        this.ultraGroupBox2.TabIndex = 82;
        // 
        // pnlFooter
        // 
        this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlFooter.BackColor = System.Drawing.Color.White;
        this.pnlFooter.Controls.Add(this.pnlBorder_Left);
        this.pnlFooter.Controls.Add(this.pnlBorder_Right);
        this.pnlFooter.Controls.Add(this.pnlBorder_Bottom);
        this.pnlFooter.Controls.Add(this.pnlBorder_Top);
        this.pnlFooter.Controls.Add(this.panel1);
        this.pnlFooter.Controls.Add(this.ultraLabel1);
        this.pnlFooter.Location = new System.Drawing.Point(8, 64);
        this.pnlFooter.Name = "pnlFooter";
        this.pnlFooter.Size = new System.Drawing.Size(552, 520);
        this.pnlFooter.TabIndex = 36;
        this.pnlFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFooter_Paint);
        // 
        // pnlBorder_Left
        // 
        this.pnlBorder_Left.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
        this.pnlBorder_Left.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlBorder_Left.Location = new System.Drawing.Point(0, 1);
        this.pnlBorder_Left.Name = "pnlBorder_Left";
        this.pnlBorder_Left.Size = new System.Drawing.Size(1, 518);
        this.pnlBorder_Left.TabIndex = 47;
        // 
        // pnlBorder_Right
        // 
        this.pnlBorder_Right.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
        this.pnlBorder_Right.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlBorder_Right.Location = new System.Drawing.Point(551, 1);
        this.pnlBorder_Right.Name = "pnlBorder_Right";
        this.pnlBorder_Right.Size = new System.Drawing.Size(1, 518);
        this.pnlBorder_Right.TabIndex = 46;
        // 
        // pnlBorder_Bottom
        // 
        this.pnlBorder_Bottom.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
        this.pnlBorder_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlBorder_Bottom.Location = new System.Drawing.Point(0, 519);
        this.pnlBorder_Bottom.Name = "pnlBorder_Bottom";
        this.pnlBorder_Bottom.Size = new System.Drawing.Size(552, 1);
        this.pnlBorder_Bottom.TabIndex = 45;
        // 
        // pnlBorder_Top
        // 
        this.pnlBorder_Top.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
        this.pnlBorder_Top.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlBorder_Top.Location = new System.Drawing.Point(0, 0);
        this.pnlBorder_Top.Name = "pnlBorder_Top";
        this.pnlBorder_Top.Size = new System.Drawing.Size(552, 1);
        this.pnlBorder_Top.TabIndex = 44;
        // 
        // panel1
        // 
        this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.panel1.AutoScroll = true;
        this.panel1.BackColor = System.Drawing.Color.Transparent;
        this.panel1.Controls.Add(this.listaRangos);
        this.panel1.Location = new System.Drawing.Point(12, 16);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(528, 432);
        this.panel1.TabIndex = 35;
        // 
        // listaRangos
        // 
        this.listaRangos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)));
        appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
        this.listaRangos.Appearance = appearance1;
        this.listaRangos.BackColor = System.Drawing.Color.Transparent;
        this.listaRangos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        this.listaRangos.FlatMode = true;
        appearance3.FontData.Name = "Arial";
        appearance3.FontData.SizeInPoints = 10F;
        this.listaRangos.ItemAppearance = appearance3;
        this.listaRangos.ItemOrigin = new System.Drawing.Point(12, 0);
        valueListItem1.DataValue = "";
        valueListItem1.DisplayText = "Item1";
        valueListItem2.DataValue = "";
        valueListItem2.DisplayText = "Item2";
        valueListItem3.DataValue = "";
        valueListItem3.DisplayText = "Item3";
        valueListItem4.DataValue = "ValueListItem3";
        valueListItem5.DataValue = "ValueListItem4";
        valueListItem6.DataValue = "ValueListItem5";
        valueListItem7.DataValue = "ValueListItem6";
        valueListItem8.DataValue = "ValueListItem7";
        valueListItem9.DataValue = "ValueListItem8";
        valueListItem10.DataValue = "ValueListItem9";
        valueListItem11.DataValue = "ValueListItem10";
        valueListItem12.DataValue = "ValueListItem11";
        valueListItem13.DataValue = "ValueListItem12";
        valueListItem14.DataValue = "ValueListItem13";
        valueListItem15.DataValue = "ValueListItem14";
        valueListItem16.DataValue = "ValueListItem15";
        valueListItem17.DataValue = "ValueListItem16";
        valueListItem18.DataValue = "ValueListItem17";
        valueListItem19.DataValue = "ValueListItem18";
        valueListItem20.DataValue = "ValueListItem19";
        valueListItem21.DataValue = "ValueListItem20";
        valueListItem22.DataValue = "ValueListItem21";
        valueListItem23.DataValue = "ValueListItem22";
        valueListItem24.DataValue = "ValueListItem23";
        valueListItem25.DataValue = "ValueListItem24";
        valueListItem26.DataValue = "ValueListItem25";
        valueListItem27.DataValue = "ValueListItem26";
        valueListItem28.DataValue = "ValueListItem27";
        valueListItem29.DataValue = "ValueListItem28";
        valueListItem30.DataValue = "ValueListItem29";
        valueListItem31.DataValue = "ValueListItem30";
        valueListItem32.DataValue = "ValueListItem31";
        this.listaRangos.Items.Add(valueListItem1);
        this.listaRangos.Items.Add(valueListItem2);
        this.listaRangos.Items.Add(valueListItem3);
        this.listaRangos.Items.Add(valueListItem4);
        this.listaRangos.Items.Add(valueListItem5);
        this.listaRangos.Items.Add(valueListItem6);
        this.listaRangos.Items.Add(valueListItem7);
        this.listaRangos.Items.Add(valueListItem8);
        this.listaRangos.Items.Add(valueListItem9);
        this.listaRangos.Items.Add(valueListItem10);
        this.listaRangos.Items.Add(valueListItem11);
        this.listaRangos.Items.Add(valueListItem12);
        this.listaRangos.Items.Add(valueListItem13);
        this.listaRangos.Items.Add(valueListItem14);
        this.listaRangos.Items.Add(valueListItem15);
        this.listaRangos.Items.Add(valueListItem16);
        this.listaRangos.Items.Add(valueListItem17);
        this.listaRangos.Items.Add(valueListItem18);
        this.listaRangos.Items.Add(valueListItem19);
        this.listaRangos.Items.Add(valueListItem20);
        this.listaRangos.Items.Add(valueListItem21);
        this.listaRangos.Items.Add(valueListItem22);
        this.listaRangos.Items.Add(valueListItem23);
        this.listaRangos.Items.Add(valueListItem24);
        this.listaRangos.Items.Add(valueListItem25);
        this.listaRangos.Items.Add(valueListItem26);
        this.listaRangos.Items.Add(valueListItem27);
        this.listaRangos.Items.Add(valueListItem28);
        this.listaRangos.Items.Add(valueListItem29);
        this.listaRangos.Items.Add(valueListItem30);
        this.listaRangos.Items.Add(valueListItem31);
        this.listaRangos.Items.Add(valueListItem32);
        this.listaRangos.ItemSpacingVertical = 12;
        this.listaRangos.Location = new System.Drawing.Point(11, 16);
        this.listaRangos.Name = "listaRangos";
        this.listaRangos.Size = new System.Drawing.Size(501, 410);
        this.listaRangos.TabIndex = 27;
        this.listaRangos.TextIndentation = 8;
        this.listaRangos.ValueChanged += new System.EventHandler(this.listaRangos_ValueChanged);
        // 
        // ultraLabel1
        // 
        this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
        appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
        appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
        this.ultraLabel1.Appearance = appearance6;
        this.ultraLabel1.BackColor = System.Drawing.Color.White;
        this.ultraLabel1.Font = new System.Drawing.Font("Arial", 10F);
        this.ultraLabel1.Location = new System.Drawing.Point(12, 454);
        this.ultraLabel1.Name = "ultraLabel1";
        this.ultraLabel1.Size = new System.Drawing.Size(524, 56);
        this.ultraLabel1.TabIndex = 33;
        this.ultraLabel1.Text = "precio";
        // 
        // botonAutomatico
        // 
        this.botonAutomatico.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Right)));
        appearance5.BackColor = System.Drawing.Color.White;
        appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance5.BorderColor = System.Drawing.Color.Silver;
        appearance5.FontData.BoldAsString = "True";
        appearance5.FontData.Name = "Arial";
        appearance5.FontData.SizeInPoints = 11.25F;
        appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
        appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
        appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
        appearance5.TextVAlign = Infragistics.Win.VAlign.Bottom;
        this.botonAutomatico.Appearance = appearance5;
        this.botonAutomatico.BackColor = System.Drawing.Color.White;
        this.botonAutomatico.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
        this.botonAutomatico.Cursor = System.Windows.Forms.Cursors.Hand;
        this.botonAutomatico.FlatMode = true;
        this.botonAutomatico.ImageSize = new System.Drawing.Size(280, 247);
        this.botonAutomatico.Location = new System.Drawing.Point(568, 64);
        this.botonAutomatico.Name = "botonAutomatico";
        this.botonAutomatico.Padding = new System.Drawing.Size(0, 20);
        this.botonAutomatico.ShowFocusRect = false;
        this.botonAutomatico.ShowOutline = false;
        this.botonAutomatico.Size = new System.Drawing.Size(408, 520);
        this.botonAutomatico.SupportThemes = false;
        this.botonAutomatico.TabIndex = 31;
        this.botonAutomatico.Tag = "COMPONER_AUTOMATICO";
        this.botonAutomatico.Text = "Precio";
        this.botonAutomatico.WrapText = false;
        // 
        // gbPanelDecoracionCabecera
        // 
        this.gbPanelDecoracionCabecera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.gbPanelDecoracionCabecera.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.MonthCalendar;
        appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
        appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(139)))), ((int)(((byte)(150)))));
        appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
        this.gbPanelDecoracionCabecera.ContentAreaAppearance = appearance4;
        this.gbPanelDecoracionCabecera.Controls.Add(this.lbStepMessage);
        this.gbPanelDecoracionCabecera.Location = new System.Drawing.Point(7, 17);
        this.gbPanelDecoracionCabecera.Name = "gbPanelDecoracionCabecera";
        this.gbPanelDecoracionCabecera.Size = new System.Drawing.Size(554, 48);
        this.gbPanelDecoracionCabecera.SupportThemes = false;
        this.gbPanelDecoracionCabecera.TabIndex = 81;
        // 
        // lbStepMessage
        // 
        this.lbStepMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        appearance7.FontData.SizeInPoints = 11F;
        appearance7.ForeColor = System.Drawing.Color.White;
        this.lbStepMessage.Appearance = appearance7;
        this.lbStepMessage.BackColor = System.Drawing.Color.Transparent;
        this.lbStepMessage.Location = new System.Drawing.Point(22, 14);
        this.lbStepMessage.Name = "lbStepMessage";
        this.lbStepMessage.Size = new System.Drawing.Size(498, 23);
        this.lbStepMessage.TabIndex = 1;
        this.lbStepMessage.Text = "Asistente album automático";
        // 
        // VistaElegirRangoHojas
        // 
        this.Controls.Add(this.ultraGroupBox1);
        this.Name = "VistaElegirRangoHojas";
        this.Size = new System.Drawing.Size(992, 608);
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
        this.ultraGroupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
        this.pnlFooter.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.listaRangos)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gbPanelDecoracionCabecera)).EndInit();
        this.gbPanelDecoracionCabecera.ResumeLayout(false);
        this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Attached to pnlFooter.Paint in InitializeComponent. It draws nothing, so pnlFooter
        /// paints just as it would without a handler.
        /// </summary>
        private void pnlFooter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
    }
}
