/*
 * A waiting screen shown while an order loads. The host form calls AlEstablecerFormulario, which
 * runs Preparar; only the skin step does any work. LoadAppearance can overlay settings from an
 * optional appearance file. Showing the view sets up the form chrome and starts the spinner, and
 * AlOcultarControles stops it. InitializeComponent builds the fixed 1024×768 layout: a spinner, a
 * centred message, and a bottom band with a grey divider.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Fenvavik.Aplicacion.Operacion;


using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using iDeskAlbum.Presentacion.Appearances;

using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Waiting screen shown while an order loads: a spinner and a message over a white background.
    /// </summary>
    public class VistaCargarPedido : Vista
    {
        #region Properties

        //La vista contiene sus parámetros de configuración en su interior.
        private AppearanceCargarPedido appearance;

        /// <summary>
        /// Bottom band docked to the foot of the view, 130 pixels high, with a vertical
        /// white-to-grey gradient and a one-pixel divider at its top.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
        public System.Windows.Forms.Panel pnlBottomHorizontalLine;
        /// <summary>
        /// Shows the fixed text "Espere..." set in InitializeComponent; nothing in this class
        /// changes it.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelMensaje;
        /// <summary>
        /// Created already animating, and restarted each time the view is shown.
        /// </summary>
        private fenvavik.CommonControls.WaitControl waitControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        #endregion

        #region Constructors

        public VistaCargarPedido()
            : base()
        {
            // Every control exists from construction, so the later show and hide hooks can use
            // waitControl1 and labelMensaje directly.
            this.InitializeComponent();
        }

        #endregion

        #region Private Methods

        protected override void AlEstablecerFormulario()
        {
            // The constructor only builds the controls; the Preparar steps run here.
            this.Preparar();
        }

        /// <summary>
        /// Setup order is skin, controls, commands, events, then tasks.
        /// </summary>
        private void Preparar()
        {
            this.PrepararSkin();
            this.PrepararControles();
            this.PrepararComandos();
            this.PrepararEventos();
            this.PrepararTareas();
        }

        protected override void PrepararSkin()
        {
            base.PrepararSkin();
        }

        /// <summary>
        /// A missing appearance file keeps the defaults, and a file that fails to load or merge is
        /// ignored silently.
        /// </summary>
        public override void LoadAppearance()
        {
            base.LoadAppearance();
            string BasePath = GetAppearenceBasePath();
            // Path.Combine returns _Path unchanged when it is absolute, so the base path applies
            // only to relative entries.
            string _Path = GetDeskAppearance().AppearanceCargarPedidoPath;
            string path = Path.Combine(BasePath, _Path);
            if (!File.Exists(path))
                return;
            try
            {
                // The cast throws if the file holds another type; the empty catch absorbs that
                // too, and appearance then keeps its previous value.
                appearance = (AppearanceCargarPedido)ConfigManager.Load(path, typeof(AppearanceCargarPedido));
                // Hands every public property of the loaded object to MergeAppearance.
                MergeAppearance(appearance.GetType().GetProperties(), appearance);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Commands, controls, tasks and events need no setup on this screen, but Preparar still
        /// calls each of these in its fixed order.
        /// </summary>
        private void PrepararComandos()
        {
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

        protected override void AlMostrarVista()
        {
            // The form header and footer are set before the spinner starts so the screen shows
            // without buttons or text.
            LoadFormAppearance();
            this.waitControl1.Animate = true;
            // The spinner is stopped and hidden whenever the controls are hidden, so both flags
            // are set again here.
            this.waitControl1.Visible = true;
        }

        protected override void LoadFormAppearance()
        {
            ObtenerFormulario().ShowHeader = true;
            ObtenerFormulario().ShowHeaderTitle = true;
            ObtenerFormulario().ShowFooter = true;
            ObtenerFormulario().ShowLeftButton = false;
            ObtenerFormulario().ShowRightButton = false;
            ObtenerFormulario().HeaderText = "";
            ObtenerFormulario().FooterText = "";
            ObtenerFormulario().LeftButtonText = "";
            ObtenerFormulario().RightButtonText = "";
        }

        protected override void AlOcultarVista()
        {
        }

        /// <summary>
        /// Stops the spinner and hides the message, then repaints so nothing stale stays on screen.
        /// </summary>
        protected override void AlOcultarControles()
        {
            this.waitControl1.Animate = false;
            this.waitControl1.Visible = false;
            this.labelMensaje.Visible = false;
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Errors while detaching events are swallowed so base disposal still runs.
                    this.DesacoplarEventos();
                }
                catch
                {
                    //ok!
                }
            }
            // The base disposal runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Windows FormGener.ado Code
        /// <summary>
        /// Positions assume a 1024×768 surface: spinner at (427,232) with no anchor, so it keeps
        /// its relative place on resize; label at (252,424) stretching with the width; bottom band
        /// starting at y 637.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.waitControl1 = new fenvavik.CommonControls.WaitControl();
            this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
            this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();

            this.ultraGroupBox1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();

            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;

            this.ultraGroupBox1.Appearance = appearance;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox1.Controls.Add(this.waitControl1);
            this.ultraGroupBox1.Controls.Add(this.labelMensaje);
            this.ultraGroupBox1.Controls.Add(this.pnlBottom);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 5;

            // 
            // waitControl1
            // 
            this.waitControl1.Anchor = System.Windows.Forms.AnchorStyles.None;

            this.waitControl1.AngleDelay = 20;
            this.waitControl1.Animate = true;
            this.waitControl1.AnimateDelay = 50;
            this.waitControl1.AutosizeMode = fenvavik.CommonControls.AutosizeMode.FitWidth;
            this.waitControl1.Color1 = System.Drawing.Color.White;
            this.waitControl1.Color2 = System.Drawing.Color.Silver;
            this.waitControl1.DrawInnerText = false;
            this.waitControl1.FillPercent = 50;
            this.waitControl1.InnerRadius = 39;
            this.waitControl1.InnerText = "";
            this.waitControl1.Location = new System.Drawing.Point(427, 232);
            this.waitControl1.Name = "waitControl1";
            this.waitControl1.OuterRadius = 78;
            this.waitControl1.Size = new System.Drawing.Size(157, 170);
            this.waitControl1.TabIndex = 38;
            // 
            // labelMensaje
            // 

            Infragistics.Win.Appearance labelAppearance = new Infragistics.Win.Appearance();
            labelAppearance.FontData.BoldAsString = "False";
            labelAppearance.FontData.Name = "Verdana";
            labelAppearance.FontData.SizeInPoints = 10F;
            labelAppearance.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            labelAppearance.TextHAlign = HAlign.Center;
            labelAppearance.TextVAlign = VAlign.Middle;

            this.labelMensaje.Appearance = labelAppearance;

            this.labelMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
            this.labelMensaje.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMensaje.Location = new System.Drawing.Point(252, 424);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new System.Drawing.Size(520, 40);
            this.labelMensaje.TabIndex = 37;
            this.labelMensaje.Text = "Espere...";
            
            Infragistics.Win.Appearance pnlBottomAppearance = new Infragistics.Win.Appearance();
            pnlBottomAppearance.BackColor = System.Drawing.Color.White;
            pnlBottomAppearance.BackColor2 = System.Drawing.Color.FromArgb(230, 230, 230);
            pnlBottomAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

            this.pnlBottom.Appearance = pnlBottomAppearance;

            this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;

            Infragistics.Win.Appearance pnlBottomContentAreaAppearance = new Infragistics.Win.Appearance();
            pnlBottomContentAreaAppearance.BorderColor = Color.Transparent;

            this.pnlBottom.ContentAreaAppearance = pnlBottomContentAreaAppearance;


            this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(1, 637);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1022, 130);
            this.pnlBottom.SupportThemes = false;
            this.pnlBottom.TabIndex = 36;
            // 
            // pnlBottomHorizontalLine
            // 
            this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
            this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
            this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(1018, 1);
            this.pnlBottomHorizontalLine.TabIndex = 44;


            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaCargarPedido";
            this.Size = new System.Drawing.Size(1024, 768);

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
