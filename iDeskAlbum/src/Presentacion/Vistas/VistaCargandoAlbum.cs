/*
 * A full-window loading screen: a white rounded group box fills the view and holds a centred
 * spinner, an "Espere..." label and a bottom panel with a gradient and a one-pixel divider line.
 * Preparar runs from AlEstablecerFormulario, but of its steps only the skin step does any work,
 * through the base class. Showing the view sets up the host form's header and footer and starts
 * the spinner, and hiding its controls stops it. LoadAppearance can replace the designer look with
 * an optional appearance file.
 */
namespace iDeskAlbum.Presentacion.Vistas
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class VistaCargandoAlbum : Vista
    {
        /// <summary>
        /// Stays null until an appearance file loads as this type.
        /// </summary>
        private Appearances.AppearanceCargandoAlbum appearance;
        private UltraLabel labelMensaje;
        private UltraGroupBox pnlBottom;
        public Panel pnlBottomHorizontalLine;
        private fenvavik.CommonControls.WaitControl waitControl1;
       private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        public VistaCargandoAlbum()
        {
            InitializeComponent();
        }

        #region Protected methods
        protected override void AlEstablecerFormulario()
        {
            this.Preparar();
        }
        #endregion


        #region Métodos privados
        /// <summary>
        /// The order is skin first, then controls, commands, events and tasks.
        /// </summary>
        private void Preparar()
        {
            PrepararSkin();
            PrepararControles();
            PrepararComandos();
            PrepararEventos();
            PrepararTareas();
        }
        #endregion


        #region Metodos donde se establece el aspecto de la vista

        protected override void PrepararSkin()
        {
            base.PrepararSkin();
        }

        public override void LoadAppearance()
        {
            // The base runs first, so whatever the file merges below is applied after the base
            // appearance.
            base.LoadAppearance();

            string appearancesBasePath = this.GetAppearenceBasePath();
            string appearanceFileName = this.GetDeskAppearance().AppearanceCargandoAlbumPath;

            // If appearanceFileName is an absolute path, Path.Combine returns it alone and the
            // base path is ignored.
            string appearancePath = System.IO.Path.Combine(appearancesBasePath, appearanceFileName);

            // A missing appearance file is not an error; the view keeps the designer colours and
            // layout.
            if (!System.IO.File.Exists(appearancePath))
                return;

            // Any failure while loading or merging the file is swallowed, so a bad appearance file
            // leaves the default look in place instead of stopping the view.
            try
            {
                this.appearance = fenvavik.utils.ConfigManager.Load(appearancePath, typeof(Appearances.AppearanceCargandoAlbum)) as Appearances.AppearanceCargandoAlbum;
                // If the loaded object is not an AppearanceCargandoAlbum, the cast yields null and
                // this line throws, which the empty catch absorbs.
                this.MergeAppearance(appearance.GetType().GetProperties(), appearance);
            }
            catch { }
        }


        #endregion

        #region Métodos privados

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
            this.LoadFormAppearance();

            // The spinner is made visible and set to animate while the view is shown.
            this.waitControl1.Visible = true;
            this.waitControl1.Animate = true;

        }

        protected override void LoadFormAppearance()
        {
            // The header and footer are shown, but every text is blanked and both buttons are
            // hidden, so the form frames the spinner with no title or actions.
            this.ObtenerFormulario().ShowHeader = true;
            this.ObtenerFormulario().ShowHeaderTitle = true;


            this.ObtenerFormulario().ShowFooter = true;
            this.ObtenerFormulario().ShowLeftButton = false;
            this.ObtenerFormulario().ShowRightButton = false;
            this.ObtenerFormulario().HeaderText = "";
            this.ObtenerFormulario().FooterText = "";
            this.ObtenerFormulario().LeftButtonText = "";
            this.ObtenerFormulario().RightButtonText = "";

        }






        protected override void AlOcultarVista()
        {


        }

        /// <summary>
        /// Animation is stopped before hiding and the view is repainted at once, so no spinner
        /// frame stays on screen.
        /// </summary>
        protected override void AlOcultarControles()
        {
            this.waitControl1.Animate = false;
            this.waitControl1.Visible = false;
            this.Refresh();

        }






        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finaliser, so events are not
            // detached and only the base cleanup runs.
            if (disposing)
            {
                // Errors while detaching events are ignored so that base.Dispose always runs.
                try
                {
                    DesacoplarEventos();
                }
                catch { }
            }
            base.Dispose(disposing);
        }

        #region Codigo generado por el Diseñador de componentes

        /// <summary>
        /// ultraGroupBox1 fills the view and pnlBottom docks to its bottom at 130 pixels high. The
        /// spinner's Anchor of None keeps it centred as the view resizes. The label, anchored left
        /// and right, stretches with the width and keeps its text centred.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
            this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
            this.waitControl1 = new fenvavik.CommonControls.WaitControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();

            this.ultraGroupBox1.Appearance = appearance4;
            appearance4.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;


            this.ultraGroupBox1.Controls.Add(this.pnlBottom);
            this.ultraGroupBox1.Controls.Add(this.labelMensaje);
            this.ultraGroupBox1.Controls.Add(this.waitControl1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 5;

            // 
            // pnlBottom
            // 
            this.pnlBottom.Appearance = appearance;
            this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedTop5;

            this.pnlBottom.ContentAreaAppearance = appearance2;

            appearance.BackColor = System.Drawing.Color.White;
            appearance.BackColor2 = System.Drawing.Color.FromArgb(230, 230, 230);
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;


            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(1, 637);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1022, 130);
            this.pnlBottom.SupportThemes = false;
            this.pnlBottom.TabIndex = 39;
            // 
            // pnlBottomHorizontalLine
            // 
            this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
            this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
            this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(1018, 1);
            this.pnlBottomHorizontalLine.TabIndex = 44;


            // 
            // labelMensaje
            // 
            this.labelMensaje.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelMensaje.Appearance = appearance3;
            this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
            this.labelMensaje.Location = new System.Drawing.Point(252, 424);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new System.Drawing.Size(520, 40);
            this.labelMensaje.TabIndex = 38;
            this.labelMensaje.Text = "Espere...";

            this.waitControl1.Anchor = AnchorStyles.None;
            this.waitControl1.AngleDelay = 20;
            this.waitControl1.Animate = true;
            this.waitControl1.AnimateDelay = 50;
            this.waitControl1.AutosizeMode = fenvavik.CommonControls.AutosizeMode.ResizeWithMaintainAspectRatio;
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
            this.waitControl1.TabIndex = 45;


            // 
            // VistaCargandoAlbum
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaCargandoAlbum";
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
