namespace fenvavik.iDesk
{
    using System.Drawing;
    using System.Windows.Forms;
    
    public class iDeskOrderOutputNew : System.Windows.Forms.UserControl {
        public CommonControls.PanelEx BottomPanel;
        public System.Windows.Forms.Label lbUserInfo;
        public CommonControls.PanelEx TopPanel;
        public PictureBox TopPanelPictureLeft;
        public CommonControls.PanelEx pnlMainPanel;
        public Panel pnlHorizontalLineTop;
        public Panel pnlHorizontalLineBottom;
        public Infragistics.Win.Misc.UltraButton btnSaveToFolder;
        public Infragistics.Win.Misc.UltraButton btnSaveToCD;
        public Infragistics.Win.Misc.UltraGroupBox grpBoxCD;
        public Infragistics.Win.Misc.UltraGroupBox grpBoxDisc;
        public fenvavik.CommonControls.PanelEx pnlBtnSeparator1;
        public PictureBox TopPanelPictureRight;
        public fenvavik.CommonControls.ButtonIDeskNew ButtonRight2;
        public Infragistics.Win.Misc.UltraButton btnSaveToCD2;
        public Infragistics.Win.Misc.UltraButton btnSaveToFolder2;
        public CommonControls.PanelEx pnlSaveToFolder;
        public CommonControls.PanelEx pnlSaveToCD;
        public CommonControls.PanelEx pnlSendToFTP;
        public Infragistics.Win.Misc.UltraButton btnSendToFTP;
        public Infragistics.Win.Misc.UltraGroupBox grpSendToFTP;
        public Infragistics.Win.Misc.UltraButton btnSendToFTP2;
        public CommonControls.PanelEx pnlOptions;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        #region Componentes del diseñador

        // Almacenar la instancia del administrador de documentos.
        private System.ComponentModel.IContainer components = null;

        public Bitmap AppTopPanelTexture
        {
            set { this.TopPanel.BackgroundImage = value; }
        }

        public Bitmap AppTopPanelLeftImage
        {
            set { this.TopPanelPictureLeft.Image = value; }
        }

        public Bitmap AppTopPanelRightImage
        {
            set { this.TopPanelPictureRight.Image = value; }
        }

        /// <summary> 
        /// Instancia el control iDeskOrderOutput.
        /// </summary>
        public iDeskOrderOutputNew()
        {
            InitializeComponent();
        }
        public iDeskOrderOutputNew(iDeskOrderOutputLocalization locale)
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Destruye todos los recursos que usa la aplicación.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben destruir; false en caso contrario, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

      

        #region Código generado por el Diseñador de componentes
        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskOrderOutputNew));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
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
            this.btnSaveToFolder = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveToCD = new Infragistics.Win.Misc.UltraButton();
            this.BottomPanel = new fenvavik.CommonControls.PanelEx();
            this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.pnlBtnSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
            this.lbUserInfo = new System.Windows.Forms.Label();
            this.TopPanel = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
            this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
            this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
            this.pnlMainPanel = new fenvavik.CommonControls.PanelEx();
            this.pnlOptions = new fenvavik.CommonControls.PanelEx();
            this.pnlSaveToCD = new fenvavik.CommonControls.PanelEx();
            this.grpBoxCD = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSaveToCD2 = new Infragistics.Win.Misc.UltraButton();
            this.pnlSaveToFolder = new fenvavik.CommonControls.PanelEx();
            this.grpBoxDisc = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSaveToFolder2 = new Infragistics.Win.Misc.UltraButton();
            this.pnlSendToFTP = new fenvavik.CommonControls.PanelEx();
            this.btnSendToFTP = new Infragistics.Win.Misc.UltraButton();
            this.grpSendToFTP = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSendToFTP2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.pnlMainPanel.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlSaveToCD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxCD)).BeginInit();
            this.grpBoxCD.SuspendLayout();
            this.pnlSaveToFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxDisc)).BeginInit();
            this.grpBoxDisc.SuspendLayout();
            this.pnlSendToFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSendToFTP)).BeginInit();
            this.grpSendToFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveToFolder
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSaveToFolder.Appearance = appearance1;
            this.btnSaveToFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveToFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSaveToFolder.FlatMode = true;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSaveToFolder.HotTrackAppearance = appearance2;
            this.btnSaveToFolder.HotTracking = true;
            this.btnSaveToFolder.ImageSize = new System.Drawing.Size(188, 188);
            this.btnSaveToFolder.Location = new System.Drawing.Point(62, 97);
            this.btnSaveToFolder.Name = "btnSaveToFolder";
            this.btnSaveToFolder.ShowFocusRect = false;
            this.btnSaveToFolder.ShowOutline = false;
            this.btnSaveToFolder.Size = new System.Drawing.Size(188, 188);
            this.btnSaveToFolder.SupportThemes = false;
            this.btnSaveToFolder.TabIndex = 17;
            // 
            // btnSaveToCD
            // 
            this.btnSaveToCD.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSaveToCD.Appearance = appearance3;
            this.btnSaveToCD.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveToCD.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSaveToCD.FlatMode = true;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSaveToCD.HotTrackAppearance = appearance4;
            this.btnSaveToCD.HotTracking = true;
            this.btnSaveToCD.ImageSize = new System.Drawing.Size(188, 188);
            this.btnSaveToCD.Location = new System.Drawing.Point(62, 97);
            this.btnSaveToCD.Name = "btnSaveToCD";
            this.btnSaveToCD.ShowFocusRect = false;
            this.btnSaveToCD.ShowOutline = false;
            this.btnSaveToCD.Size = new System.Drawing.Size(188, 188);
            this.btnSaveToCD.SupportThemes = false;
            this.btnSaveToCD.TabIndex = 17;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.Controls.Add(this.ButtonRight2);
            this.BottomPanel.Controls.Add(this.pnlBtnSeparator1);
            this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
            this.BottomPanel.Controls.Add(this.lbUserInfo);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 718);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1024, 50);
            this.BottomPanel.TabIndex = 21;
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.ButtonRight2.Appearance = appearance5;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight2.FlatMode = true;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.ButtonRight2.HotTrackAppearance = appearance6;
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.HotTracking = true;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(8, 8);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.ShowFocusRect = false;
            this.ButtonRight2.ShowOutline = false;
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.Size = new System.Drawing.Size(157, 34);
            this.ButtonRight2.TabIndex = 41;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // pnlBtnSeparator1
            // 
            this.pnlBtnSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBtnSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBtnSeparator1.BackgroundImage")));
            this.pnlBtnSeparator1.Location = new System.Drawing.Point(832, 8);
            this.pnlBtnSeparator1.Name = "pnlBtnSeparator1";
            this.pnlBtnSeparator1.Size = new System.Drawing.Size(8, 32);
            this.pnlBtnSeparator1.TabIndex = 31;
            // 
            // pnlHorizontalLineBottom
            // 
            this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1100, 1);
            this.pnlHorizontalLineBottom.TabIndex = 30;
            // 
            // lbUserInfo
            // 
            this.lbUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUserInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbUserInfo.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lbUserInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.lbUserInfo.Location = new System.Drawing.Point(224, 4);
            this.lbUserInfo.Name = "lbUserInfo";
            this.lbUserInfo.Size = new System.Drawing.Size(512, 40);
            this.lbUserInfo.TabIndex = 5;
            this.lbUserInfo.Text = "Seleccione alguna de las opciones";
            this.lbUserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Normal;
            this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
            this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
            this.TopPanel.Controls.Add(this.TopPanelPictureRight);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1024, 108);
            this.TopPanel.TabIndex = 27;
            // 
            // pnlHorizontalLineTop
            // 
            this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 107);
            this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
            this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1100, 1);
            this.pnlHorizontalLineTop.TabIndex = 1;
            // 
            // TopPanelPictureLeft
            // 
            this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureLeft.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelPictureLeft.Image")));
            this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
            this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
            this.TopPanelPictureLeft.Size = new System.Drawing.Size(400, 108);
            this.TopPanelPictureLeft.TabIndex = 0;
            this.TopPanelPictureLeft.TabStop = false;
            // 
            // TopPanelPictureRight
            // 
            this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureRight.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelPictureRight.Image")));
            this.TopPanelPictureRight.Location = new System.Drawing.Point(680, 0);
            this.TopPanelPictureRight.Name = "TopPanelPictureRight";
            this.TopPanelPictureRight.Size = new System.Drawing.Size(344, 108);
            this.TopPanelPictureRight.TabIndex = 3;
            this.TopPanelPictureRight.TabStop = false;
            // 
            // pnlMainPanel
            // 
            this.pnlMainPanel.BackColor = System.Drawing.Color.White;
            this.pnlMainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainPanel.BackgroundImage")));
            this.pnlMainPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.CenteredHV;
            this.pnlMainPanel.Controls.Add(this.pnlOptions);
            this.pnlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainPanel.Location = new System.Drawing.Point(0, 108);
            this.pnlMainPanel.Name = "pnlMainPanel";
            this.pnlMainPanel.Size = new System.Drawing.Size(1024, 610);
            this.pnlMainPanel.TabIndex = 28;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlOptions.Controls.Add(this.pnlSaveToCD);
            this.pnlOptions.Controls.Add(this.pnlSaveToFolder);
            this.pnlOptions.Controls.Add(this.pnlSendToFTP);
            this.pnlOptions.Location = new System.Drawing.Point(8, 40);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(1008, 384);
            this.pnlOptions.TabIndex = 27;
            // 
            // pnlSaveToCD
            // 
            this.pnlSaveToCD.Controls.Add(this.btnSaveToCD);
            this.pnlSaveToCD.Controls.Add(this.grpBoxCD);
            this.pnlSaveToCD.Location = new System.Drawing.Point(36, 5);
            this.pnlSaveToCD.Name = "pnlSaveToCD";
            this.pnlSaveToCD.Size = new System.Drawing.Size(312, 376);
            this.pnlSaveToCD.TabIndex = 27;
            // 
            // grpBoxCD
            // 
            this.grpBoxCD.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxCD.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            this.grpBoxCD.ContentAreaAppearance = appearance7;
            this.grpBoxCD.Controls.Add(this.btnSaveToCD2);
            this.grpBoxCD.Location = new System.Drawing.Point(16, 287);
            this.grpBoxCD.Name = "grpBoxCD";
            this.grpBoxCD.Size = new System.Drawing.Size(280, 85);
            this.grpBoxCD.SupportThemes = false;
            this.grpBoxCD.TabIndex = 29;
            // 
            // btnSaveToCD2
            // 
            appearance8.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSaveToCD2.Appearance = appearance8;
            this.btnSaveToCD2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnSaveToCD2.Font = new System.Drawing.Font("Arial", 8F);
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.btnSaveToCD2.HotTrackAppearance = appearance9;
            this.btnSaveToCD2.HotTracking = true;
            this.btnSaveToCD2.ImageSize = new System.Drawing.Size(40, 24);
            this.btnSaveToCD2.Location = new System.Drawing.Point(25, 18);
            this.btnSaveToCD2.Name = "btnSaveToCD2";
            this.btnSaveToCD2.ShowFocusRect = false;
            this.btnSaveToCD2.ShowOutline = false;
            this.btnSaveToCD2.Size = new System.Drawing.Size(230, 48);
            this.btnSaveToCD2.SupportThemes = false;
            this.btnSaveToCD2.TabIndex = 1;
            this.btnSaveToCD2.Text = "Guardar a CD";
            // 
            // pnlSaveToFolder
            // 
            this.pnlSaveToFolder.Controls.Add(this.btnSaveToFolder);
            this.pnlSaveToFolder.Controls.Add(this.grpBoxDisc);
            this.pnlSaveToFolder.Location = new System.Drawing.Point(348, 5);
            this.pnlSaveToFolder.Name = "pnlSaveToFolder";
            this.pnlSaveToFolder.Size = new System.Drawing.Size(312, 376);
            this.pnlSaveToFolder.TabIndex = 27;
            // 
            // grpBoxDisc
            // 
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            this.grpBoxDisc.Appearance = appearance10;
            this.grpBoxDisc.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxDisc.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance11.BackColor2 = System.Drawing.Color.White;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            this.grpBoxDisc.ContentAreaAppearance = appearance11;
            this.grpBoxDisc.Controls.Add(this.btnSaveToFolder2);
            this.grpBoxDisc.Location = new System.Drawing.Point(16, 287);
            this.grpBoxDisc.Name = "grpBoxDisc";
            this.grpBoxDisc.Size = new System.Drawing.Size(280, 85);
            this.grpBoxDisc.SupportThemes = false;
            this.grpBoxDisc.TabIndex = 30;
            // 
            // btnSaveToFolder2
            // 
            appearance12.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSaveToFolder2.Appearance = appearance12;
            this.btnSaveToFolder2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnSaveToFolder2.Font = new System.Drawing.Font("Arial", 8F);
            appearance13.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.btnSaveToFolder2.HotTrackAppearance = appearance13;
            this.btnSaveToFolder2.HotTracking = true;
            this.btnSaveToFolder2.ImageSize = new System.Drawing.Size(40, 24);
            this.btnSaveToFolder2.Location = new System.Drawing.Point(25, 18);
            this.btnSaveToFolder2.Name = "btnSaveToFolder2";
            this.btnSaveToFolder2.ShowFocusRect = false;
            this.btnSaveToFolder2.ShowOutline = false;
            this.btnSaveToFolder2.Size = new System.Drawing.Size(230, 48);
            this.btnSaveToFolder2.SupportThemes = false;
            this.btnSaveToFolder2.TabIndex = 1;
            this.btnSaveToFolder2.Text = "Guardar a carpeta";
            // 
            // pnlSendToFTP
            // 
            this.pnlSendToFTP.Controls.Add(this.btnSendToFTP);
            this.pnlSendToFTP.Controls.Add(this.grpSendToFTP);
            this.pnlSendToFTP.Location = new System.Drawing.Point(660, 5);
            this.pnlSendToFTP.Name = "pnlSendToFTP";
            this.pnlSendToFTP.Size = new System.Drawing.Size(312, 376);
            this.pnlSendToFTP.TabIndex = 27;
            // 
            // btnSendToFTP
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSendToFTP.Appearance = appearance14;
            this.btnSendToFTP.BackColor = System.Drawing.Color.Transparent;
            this.btnSendToFTP.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSendToFTP.FlatMode = true;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance15.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSendToFTP.HotTrackAppearance = appearance15;
            this.btnSendToFTP.HotTracking = true;
            this.btnSendToFTP.ImageSize = new System.Drawing.Size(188, 250);
            this.btnSendToFTP.Location = new System.Drawing.Point(62, 35);
            this.btnSendToFTP.Name = "btnSendToFTP";
            this.btnSendToFTP.ShowFocusRect = false;
            this.btnSendToFTP.ShowOutline = false;
            this.btnSendToFTP.Size = new System.Drawing.Size(188, 250);
            this.btnSendToFTP.SupportThemes = false;
            this.btnSendToFTP.TabIndex = 17;
            // 
            // grpSendToFTP
            // 
            appearance16.BorderColor = System.Drawing.Color.Transparent;
            this.grpSendToFTP.Appearance = appearance16;
            this.grpSendToFTP.BackColor = System.Drawing.Color.Transparent;
            this.grpSendToFTP.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance17.BackColor2 = System.Drawing.Color.White;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            this.grpSendToFTP.ContentAreaAppearance = appearance17;
            this.grpSendToFTP.Controls.Add(this.btnSendToFTP2);
            this.grpSendToFTP.Location = new System.Drawing.Point(16, 287);
            this.grpSendToFTP.Name = "grpSendToFTP";
            this.grpSendToFTP.Size = new System.Drawing.Size(280, 85);
            this.grpSendToFTP.SupportThemes = false;
            this.grpSendToFTP.TabIndex = 30;
            // 
            // btnSendToFTP2
            // 
            appearance18.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance18.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSendToFTP2.Appearance = appearance18;
            this.btnSendToFTP2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnSendToFTP2.Font = new System.Drawing.Font("Arial", 8F);
            appearance19.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            this.btnSendToFTP2.HotTrackAppearance = appearance19;
            this.btnSendToFTP2.HotTracking = true;
            this.btnSendToFTP2.ImageSize = new System.Drawing.Size(40, 24);
            this.btnSendToFTP2.Location = new System.Drawing.Point(25, 18);
            this.btnSendToFTP2.Name = "btnSendToFTP2";
            this.btnSendToFTP2.ShowFocusRect = false;
            this.btnSendToFTP2.ShowOutline = false;
            this.btnSendToFTP2.Size = new System.Drawing.Size(230, 48);
            this.btnSendToFTP2.SupportThemes = false;
            this.btnSendToFTP2.TabIndex = 1;
            this.btnSendToFTP2.Text = "Enviar por FTP";
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this.pnlOptions;
            this.ultraFlowLayoutManager1.HorizontalGap = 0;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // iDeskOrderOutputNew
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainPanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "iDeskOrderOutputNew";
            this.Size = new System.Drawing.Size(1024, 768);
            this.BottomPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.pnlMainPanel.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlSaveToCD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxCD)).EndInit();
            this.grpBoxCD.ResumeLayout(false);
            this.pnlSaveToFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxDisc)).EndInit();
            this.grpBoxDisc.ResumeLayout(false);
            this.pnlSendToFTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSendToFTP)).EndInit();
            this.grpSendToFTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
