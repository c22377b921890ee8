/*
 * Shows the screen where the user picks automatic or manual album composition and routes each
 * choice to an application command. When the form is set, Preparar applies skin images from the
 * appearance data loaded by LoadAppearance, then binds the buttons to command ids. Each time the
 * view is shown, LoadFormAppearance configures the host form's header, footer and left button. The
 * left button runs Atras, which defers a backward command chosen from the model and composition
 * state, while designer click handlers defer a command from the clicked control.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Appearances;
using Fenvavik.Aplicacion;
using Fenvavik.ImageAlbum.Composicion;
using Infragistics.Win.Misc;
using fenvavik.utils;
using Fenvavik.Util.Traza;

#endregion

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Vista para elegir el modo de composición
    /// </summary>
    public class VistaElegirComposicion : Vista
    {
        #region Variables

        /// <summary>
        /// Stays null when the appearance file is missing or fails to load; PrepararSkin then keeps
        /// the designer images.
        /// </summary>
        private AppearanceElegirComposicion appearance;
        private UltraLabel labelMensaje;
        /// <summary>
        /// These two buttons are registered under the same command ids as botonManual and
        /// botonAutomatico, so either control of a pair triggers the same action.
        /// </summary>
        public Infragistics.Win.Misc.UltraButton ultraLabel2;
        public Infragistics.Win.Misc.UltraButton ultraLabel1;
        private Infragistics.Win.Misc.UltraButton botonAutomatico;
        private Infragistics.Win.Misc.UltraButton botonManual;
        private UltraGroupBox ultraGroupBox1;

        #endregion

        #region Constructor

        public VistaElegirComposicion()
        {
            InitializeComponent();
        }

        #endregion

        #region *** IMPLEMENTACIÓN vista ***
        protected override void AlEstablecerFormulario()
        {
            Preparar();
        }
        #endregion

        #region ** Preparación **
        /// <summary>
        /// PrepararSkin reads the appearance field, so file-based images appear only if
        /// LoadAppearance has already run.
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


            // Kept hidden because its text is reused as the form's footer text in
            // LoadFormAppearance.
            labelMensaje.Visible = false;

            if (appearance != null)
            {
                // Componer automáticamente
                this.botonAutomatico.Appearance.Image = LoadBitmap(appearance.ButtonImage_botonAutomatico);
                this.botonAutomatico.HotTrackAppearance.Image = LoadBitmap(appearance.ButtonImage_botonAutomatico_ro);

                // Componer manualmente
                this.botonManual.Appearance.Image = LoadBitmap(appearance.ButtonImage_botonManual);
                this.botonManual.HotTrackAppearance.Image = LoadBitmap(appearance.ButtonImage_botonManual_ro);
            }
        }

        public override void LoadAppearance()
        {
            base.LoadAppearance();

            // The appearance file path is the device and resolution base path combined with the
            // relative path from the desk appearance settings.
            string devicePathPlusResolution = GetAppearenceBasePath();
            string appearancePath = GetDeskAppearance().AppearanceElegirComposicionPath;

            string file = System.IO.Path.Combine(devicePathPlusResolution, appearancePath);

            // A missing file is logged and the method returns without throwing, leaving appearance
            // unchanged.
            if (!System.IO.File.Exists(file))
            {
                Traza.RegistrarErrorF(AmbitoTraza.VISTA, "The appearance file doesn't exist {0}", file);
                return;
            }

            try
            {
                // If ConfigManager.Load succeeds but MergeAppearance throws, appearance is already
                // assigned; the exception is only logged.
                appearance = (AppearanceElegirComposicion)ConfigManager.Load(file, typeof(AppearanceElegirComposicion));

                MergeAppearance(appearance.GetType().GetProperties(), appearance);

            }
            catch (Exception ex)
            {
                Traza.RegistrarExcepcion(AmbitoTraza.VISTA, ex);
            }
        }

        private void PrepararComandos()
        {
            Comandos.AgregarComando(this, IdComando.COMPONER_AUTOMATICO, this.botonAutomatico);
            Comandos.AgregarComando(this, IdComando.COMPONER_AUTOMATICO, this.ultraLabel1);

            Comandos.AgregarComando(this, IdComando.COMPONER_MANUAL_VACIO, this.botonManual);
            Comandos.AgregarComando(this, IdComando.COMPONER_MANUAL_VACIO, this.ultraLabel2);

            // The handler is attached to the entry returned for this view, so executing
            // LEFT_BUTTON calls Atras.
            Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, this.GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
        }

        private void PrepararControles()
        {

        }

        private void PrepararTareas()
        {

        }

        private void PrepararEventos()
        {

        }

        private void DesacoplarEventos()
        {

        }
        #endregion

        /// <summary>
        /// The header, footer and button settings are reapplied every time the view is shown.
        /// </summary>
        protected override void AlMostrarVista()
        {
            LoadFormAppearance();
        }

        protected override void LoadFormAppearance()
        {
            ObtenerFormulario().ShowHeader = true;
            ObtenerFormulario().ShowHeaderTitle = true;
            ObtenerFormulario().ShowFooter = true;

            ObtenerFormulario().ShowLeftButton = true;
            ObtenerFormulario().ShowRightButton = false;
            ObtenerFormulario().HeaderText = "";
            // The footer shows the designer text of labelMensaje.
            ObtenerFormulario().FooterText = this.labelMensaje.Text;

            ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
            ObtenerFormulario().RightButtonText = "";

            ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft);
            ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);

            // The common next-arrow images replace the designer images on both text buttons.
            ultraLabel1.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight);
            ultraLabel1.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight_ro);

            ultraLabel2.Appearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight);
            ultraLabel2.HotTrackAppearance.Image = LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight_ro);
        }

        protected override void AlOcultarVista()
        {

        }
        #region *** MÉTODOS ***

        /// <summary>
        /// Picks the previous step. In default-template mode with more than 2 sheet ranges (for
        /// example 3), it goes to range selection. With 2 or fewer ranges, an empty variant
        /// selector cancels the order and a non-empty one goes to variant selection. Outside
        /// template mode, an empty selector goes to product selection and a non-empty one to
        /// variant selection.
        /// </summary>
        private void Atras()
        {
            Modelo l_modelo = ObtenerModelo();
            ComposicionAlbum l_composicion = ObtenerComposicion();
            if (l_modelo.EsModoPlantillaPredeterminada)
            {
                if (l_composicion.Album.ConfiguracionHojas.CuentaRangos > 2)
                {
                    Comandos.DiferirComando(IdComando.ELEGIR_RANGO_HOJAS);
                }
                else
                {
                    if (l_composicion.SelectorVariantes.EsVacio)
                    {
                        Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
                    }
                    else
                    {
                        Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
                    }
                }
            }
            else
            {
                if (l_composicion.SelectorVariantes.EsVacio)
                {
                    Comandos.DiferirComando(IdComando.ELEGIR_PRODUCTO);
                }
                else
                {
                    Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
                }
            }
        }

        private void LEFT_BUTTON(object sender, EventArgs e)
        {
            // The command is ignored unless this view is visible.
            if (!base.EsVisible)
            {
                return;
            }
            Atras();
        }
        #endregion

        #region *** IDISPOSABLE ***
        /// <summary>
        /// Errors from DesacoplarEventos are swallowed so that base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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

        /// <summary>
        /// Clase generada por el Diseñador de Windows Forms
        ///  no modificar el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VistaElegirComposicion));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.botonAutomatico = new Infragistics.Win.Misc.UltraButton();
            this.botonManual = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraButton();
            this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox1.Controls.Add(this.botonAutomatico);
            this.ultraGroupBox1.Controls.Add(this.botonManual);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.labelMensaje);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // botonAutomatico
            // 
            this.botonAutomatico.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.BorderColor = System.Drawing.Color.White;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.botonAutomatico.Appearance = appearance1;
            this.botonAutomatico.BackColor = System.Drawing.Color.Transparent;
            this.botonAutomatico.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPTaskbarButton;
            this.botonAutomatico.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botonAutomatico.FlatMode = true;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.botonAutomatico.HotTrackAppearance = appearance2;
            this.botonAutomatico.HotTracking = true;
            this.botonAutomatico.ImageSize = new System.Drawing.Size(300, 360);
            this.botonAutomatico.Location = new System.Drawing.Point(160, 179);
            this.botonAutomatico.Name = "botonAutomatico";
            this.botonAutomatico.ShowFocusRect = false;
            this.botonAutomatico.ShowOutline = false;
            this.botonAutomatico.Size = new System.Drawing.Size(300, 360);
            this.botonAutomatico.SupportThemes = false;
            this.botonAutomatico.TabIndex = 30;
            this.botonAutomatico.Tag = "COMPONER_AUTOMATICO";
            this.botonAutomatico.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // botonManual
            // 
            this.botonManual.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.botonManual.Appearance = appearance3;
            this.botonManual.BackColor = System.Drawing.Color.Transparent;
            this.botonManual.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPTaskbarButton;
            this.botonManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botonManual.FlatMode = true;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.botonManual.HotTrackAppearance = appearance4;
            this.botonManual.HotTracking = true;
            this.botonManual.ImageSize = new System.Drawing.Size(300, 360);
            this.botonManual.Location = new System.Drawing.Point(565, 177);
            this.botonManual.Name = "botonManual";
            this.botonManual.ShowFocusRect = false;
            this.botonManual.ShowOutline = false;
            this.botonManual.Size = new System.Drawing.Size(300, 360);
            this.botonManual.SupportThemes = false;
            this.botonManual.TabIndex = 29;
            this.botonManual.Tag = "COMPONER_MANUAL";
            this.botonManual.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance5.BackColor2 = System.Drawing.Color.White;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraLabel2.Font = new System.Drawing.Font("Arial", 8F);
            appearance6.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.ultraLabel2.HotTrackAppearance = appearance6;
            this.ultraLabel2.HotTracking = true;
            this.ultraLabel2.ImageSize = new System.Drawing.Size(40, 24);
            this.ultraLabel2.Location = new System.Drawing.Point(554, 544);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.ShowFocusRect = false;
            this.ultraLabel2.ShowOutline = false;
            this.ultraLabel2.Size = new System.Drawing.Size(323, 48);
            this.ultraLabel2.SupportThemes = false;
            this.ultraLabel2.TabIndex = 28;
            this.ultraLabel2.Tag = "COMPONER_MANUAL";
            this.ultraLabel2.Text = "Componer el Álbum utilizando plantillas";
            this.ultraLabel2.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelMensaje
            // 
            this.labelMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            appearance7.FontData.Name = "Verdana";
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelMensaje.Appearance = appearance7;
            this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
            this.labelMensaje.Location = new System.Drawing.Point(308, 120);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new System.Drawing.Size(408, 33);
            this.labelMensaje.TabIndex = 26;
            this.labelMensaje.Text = "Elija el modo de efectuar su álbum";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance8.BackColor2 = System.Drawing.Color.White;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance8.FontData.Name = "Verdana";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraLabel1.Font = new System.Drawing.Font("Arial", 8F);
            appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance9.FontData.Name = "Verdana";
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.ultraLabel1.HotTrackAppearance = appearance9;
            this.ultraLabel1.HotTracking = true;
            this.ultraLabel1.ImageSize = new System.Drawing.Size(40, 24);
            this.ultraLabel1.Location = new System.Drawing.Point(149, 544);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.ShowFocusRect = false;
            this.ultraLabel1.ShowOutline = false;
            this.ultraLabel1.Size = new System.Drawing.Size(323, 48);
            this.ultraLabel1.SupportThemes = false;
            this.ultraLabel1.TabIndex = 27;
            this.ultraLabel1.Tag = "COMPONER_AUTOMATICO";
            this.ultraLabel1.Text = "Componer el Álbum automáticamente";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // VistaElegirComposicion
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaElegirComposicion";
            this.Size = new System.Drawing.Size(1024, 768);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shared by the designer-wired buttons and the group box; the clicked control itself is
        /// handed to DiferirComando to identify the command.
        /// </summary>
        private void ultraButton_Click(object sender, EventArgs e)
        {
            this.Comandos.DiferirComando(sender);
        }

    }
}
