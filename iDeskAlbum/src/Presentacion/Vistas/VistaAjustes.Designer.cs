namespace iDeskAlbum.Presentacion.Vistas
{
    partial class VistaAjustes
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DesacoplarEventos();
                }
                catch { }

                if (components != null)
                {
                    components.Dispose();
                    components = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaAjustes));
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
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.panelInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlAjustes = new System.Windows.Forms.Panel();
            this.gbAjuste_RGB = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtR = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.trackB = new System.Windows.Forms.TrackBar();
            this.trackG = new System.Windows.Forms.TrackBar();
            this.trackR = new System.Windows.Forms.TrackBar();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.btnReset = new Infragistics.Win.Misc.UltraButton();
            this.txtG = new Infragistics.Win.Misc.UltraLabel();
            this.txtB = new Infragistics.Win.Misc.UltraLabel();
            this.labelRGB = new System.Windows.Forms.Label();
            this.gbAjuste_Flash = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnFlash = new Infragistics.Win.Misc.UltraButton();
            this.labelFlash = new System.Windows.Forms.Label();
            this.trackFlash = new System.Windows.Forms.TrackBar();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.txtFlash = new Infragistics.Win.Misc.UltraLabel();
            this.gbAjuste_Saturate = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSaturation = new Infragistics.Win.Misc.UltraButton();
            this.labelSaturation = new System.Windows.Forms.Label();
            this.trackSaturation = new System.Windows.Forms.TrackBar();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.txtSaturation = new Infragistics.Win.Misc.UltraLabel();
            this.gbAjuste_Intensidad = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnIntensidadReset = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.trackIntensidad = new System.Windows.Forms.TrackBar();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.txtIntensidad = new Infragistics.Win.Misc.UltraLabel();
            this.gbAjuste_Brillo = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnBrilloReset = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBrillo = new System.Windows.Forms.TrackBar();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.txtBrillo = new Infragistics.Win.Misc.UltraLabel();
            this.gbAjuste_Contrast = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnContrastReset = new Infragistics.Win.Misc.UltraButton();
            this.labelContrast = new System.Windows.Forms.Label();
            this.trackContrast = new System.Windows.Forms.TrackBar();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.txtContrast = new Infragistics.Win.Misc.UltraLabel();
            this.gbAjuste_Density = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnDensityReset = new Infragistics.Win.Misc.UltraButton();
            this.labelDensity = new System.Windows.Forms.Label();
            this.trackDensity = new System.Windows.Forms.TrackBar();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtDensity = new Infragistics.Win.Misc.UltraLabel();
            this.gbAjuste_Sepia = new Infragistics.Win.Misc.UltraGroupBox();
            this.pctSepia = new System.Windows.Forms.PictureBox();
            this.btnSepia = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.labelSepia = new System.Windows.Forms.Label();
            this.gbAjuste_BlackWhite = new Infragistics.Win.Misc.UltraGroupBox();
            this.pctBlack = new System.Windows.Forms.PictureBox();
            this.btnBlack = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelBlackWhite = new System.Windows.Forms.Label();
            this.gbAjuste_Autoadjust = new Infragistics.Win.Misc.UltraGroupBox();
            this.pctAutoPerfect = new System.Windows.Forms.PictureBox();
            this.btnAutoPerfect = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelPerfect = new System.Windows.Forms.Label();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.gbAjuste_AutoRedEyes = new Infragistics.Win.Misc.UltraGroupBox();
            this.pctAutoRedEyes = new System.Windows.Forms.PictureBox();
            this.btnAutoRedEyes = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelOjosRojos = new System.Windows.Forms.Label();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.editor = new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlEditorRedEyes();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uflmLayoutAjustes = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            this.pnlAjustes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_RGB)).BeginInit();
            this.gbAjuste_RGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Flash)).BeginInit();
            this.gbAjuste_Flash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Saturate)).BeginInit();
            this.gbAjuste_Saturate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Intensidad)).BeginInit();
            this.gbAjuste_Intensidad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackIntensidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Brillo)).BeginInit();
            this.gbAjuste_Brillo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBrillo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Contrast)).BeginInit();
            this.gbAjuste_Contrast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Density)).BeginInit();
            this.gbAjuste_Density.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Sepia)).BeginInit();
            this.gbAjuste_Sepia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_BlackWhite)).BeginInit();
            this.gbAjuste_BlackWhite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Autoadjust)).BeginInit();
            this.gbAjuste_Autoadjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_AutoRedEyes)).BeginInit();
            this.gbAjuste_AutoRedEyes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uflmLayoutAjustes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.panelInfo.ContentPadding.Top = 2;
            this.panelInfo.Controls.Add(this.pnlAjustes);
            this.panelInfo.Controls.Add(this.ultraLabel8);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelInfo.Location = new System.Drawing.Point(1, 2);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(243, 689);
            this.panelInfo.SupportThemes = false;
            this.panelInfo.TabIndex = 0;
            // 
            // pnlAjustes
            // 
            this.pnlAjustes.AutoScroll = true;
            this.pnlAjustes.Controls.Add(this.gbAjuste_RGB);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Flash);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Saturate);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Intensidad);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Brillo);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Contrast);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Density);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Sepia);
            this.pnlAjustes.Controls.Add(this.gbAjuste_BlackWhite);
            this.pnlAjustes.Controls.Add(this.gbAjuste_Autoadjust);
            this.pnlAjustes.Controls.Add(this.gbAjuste_AutoRedEyes);
            this.pnlAjustes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAjustes.Location = new System.Drawing.Point(1, 28);
            this.pnlAjustes.Name = "pnlAjustes";
            this.pnlAjustes.Size = new System.Drawing.Size(241, 660);
            this.pnlAjustes.TabIndex = 103;
            // 
            // gbAjuste_RGB
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.gbAjuste_RGB.Appearance = appearance1;
            this.gbAjuste_RGB.BackColor = System.Drawing.Color.White;
            this.gbAjuste_RGB.ContentPadding.Bottom = 4;
            this.gbAjuste_RGB.ContentPadding.Left = 4;
            this.gbAjuste_RGB.ContentPadding.Right = 4;
            this.gbAjuste_RGB.ContentPadding.Top = 4;
            this.gbAjuste_RGB.Controls.Add(this.txtR);
            this.gbAjuste_RGB.Controls.Add(this.pictureBox19);
            this.gbAjuste_RGB.Controls.Add(this.pictureBox20);
            this.gbAjuste_RGB.Controls.Add(this.pictureBox21);
            this.gbAjuste_RGB.Controls.Add(this.trackB);
            this.gbAjuste_RGB.Controls.Add(this.trackG);
            this.gbAjuste_RGB.Controls.Add(this.trackR);
            this.gbAjuste_RGB.Controls.Add(this.pictureBox24);
            this.gbAjuste_RGB.Controls.Add(this.btnReset);
            this.gbAjuste_RGB.Controls.Add(this.txtG);
            this.gbAjuste_RGB.Controls.Add(this.txtB);
            this.gbAjuste_RGB.Controls.Add(this.labelRGB);
            this.gbAjuste_RGB.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_RGB.Location = new System.Drawing.Point(0, 776);
            this.gbAjuste_RGB.Name = "gbAjuste_RGB";
            this.gbAjuste_RGB.Size = new System.Drawing.Size(224, 120);
            this.gbAjuste_RGB.SupportThemes = false;
            this.gbAjuste_RGB.TabIndex = 102;
            // 
            // txtR
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.txtR.Appearance = appearance2;
            this.txtR.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtR.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtR.Location = new System.Drawing.Point(41, 11);
            this.txtR.Name = "txtR";
            this.txtR.Size = new System.Drawing.Size(40, 20);
            this.txtR.SupportThemes = false;
            this.txtR.TabIndex = 101;
            this.txtR.Text = "0.002";
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox19.Image")));
            this.pictureBox19.Location = new System.Drawing.Point(10, 92);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(16, 16);
            this.pictureBox19.TabIndex = 100;
            this.pictureBox19.TabStop = false;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            this.pictureBox20.Location = new System.Drawing.Point(10, 68);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(16, 16);
            this.pictureBox20.TabIndex = 99;
            this.pictureBox20.TabStop = false;
            // 
            // pictureBox21
            // 
            this.pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox21.Image")));
            this.pictureBox21.Location = new System.Drawing.Point(10, 44);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(16, 16);
            this.pictureBox21.TabIndex = 98;
            this.pictureBox21.TabStop = false;
            // 
            // trackB
            // 
            this.trackB.AutoSize = false;
            this.trackB.BackColor = System.Drawing.Color.White;
            this.trackB.Location = new System.Drawing.Point(20, 88);
            this.trackB.Maximum = 20;
            this.trackB.Minimum = -20;
            this.trackB.Name = "trackB";
            this.trackB.Size = new System.Drawing.Size(197, 24);
            this.trackB.TabIndex = 93;
            this.trackB.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackB.ValueChanged += new System.EventHandler(this.OnTrackRGB_ValueChanged);
            // 
            // trackG
            // 
            this.trackG.AutoSize = false;
            this.trackG.BackColor = System.Drawing.Color.White;
            this.trackG.Location = new System.Drawing.Point(20, 64);
            this.trackG.Maximum = 20;
            this.trackG.Minimum = -20;
            this.trackG.Name = "trackG";
            this.trackG.Size = new System.Drawing.Size(197, 24);
            this.trackG.TabIndex = 92;
            this.trackG.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackG.ValueChanged += new System.EventHandler(this.OnTrackRGB_ValueChanged);
            // 
            // trackR
            // 
            this.trackR.AutoSize = false;
            this.trackR.BackColor = System.Drawing.Color.White;
            this.trackR.Location = new System.Drawing.Point(20, 40);
            this.trackR.Maximum = 20;
            this.trackR.Minimum = -20;
            this.trackR.Name = "trackR";
            this.trackR.Size = new System.Drawing.Size(197, 24);
            this.trackR.TabIndex = 91;
            this.trackR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackR.ValueChanged += new System.EventHandler(this.OnTrackRGB_ValueChanged);
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(8, 48);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(16, 16);
            this.pictureBox24.TabIndex = 73;
            this.pictureBox24.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(136, 10);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 23);
            this.btnReset.TabIndex = 87;
            this.btnReset.Tag = "RESET";
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnRGB_Click);
            // 
            // txtG
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.txtG.Appearance = appearance3;
            this.txtG.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtG.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtG.Location = new System.Drawing.Point(81, 11);
            this.txtG.Name = "txtG";
            this.txtG.Size = new System.Drawing.Size(40, 20);
            this.txtG.SupportThemes = false;
            this.txtG.TabIndex = 101;
            this.txtG.Text = "0";
            // 
            // txtB
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.txtB.Appearance = appearance4;
            this.txtB.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtB.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtB.Location = new System.Drawing.Point(121, 11);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(40, 20);
            this.txtB.SupportThemes = false;
            this.txtB.TabIndex = 101;
            this.txtB.Text = "0";
            // 
            // labelRGB
            // 
            this.labelRGB.Location = new System.Drawing.Point(12, 10);
            this.labelRGB.Name = "labelRGB";
            this.labelRGB.Size = new System.Drawing.Size(116, 23);
            this.labelRGB.TabIndex = 74;
            this.labelRGB.Text = "RGB";
            this.labelRGB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbAjuste_Flash
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Flash.Appearance = appearance5;
            this.gbAjuste_Flash.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Flash.ContentPadding.Bottom = 4;
            this.gbAjuste_Flash.ContentPadding.Left = 4;
            this.gbAjuste_Flash.ContentPadding.Right = 4;
            this.gbAjuste_Flash.ContentPadding.Top = 4;
            this.gbAjuste_Flash.Controls.Add(this.btnFlash);
            this.gbAjuste_Flash.Controls.Add(this.labelFlash);
            this.gbAjuste_Flash.Controls.Add(this.trackFlash);
            this.gbAjuste_Flash.Controls.Add(this.pictureBox11);
            this.gbAjuste_Flash.Controls.Add(this.pictureBox12);
            this.gbAjuste_Flash.Controls.Add(this.txtFlash);
            this.gbAjuste_Flash.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Flash.Location = new System.Drawing.Point(0, 688);
            this.gbAjuste_Flash.Name = "gbAjuste_Flash";
            this.gbAjuste_Flash.Size = new System.Drawing.Size(224, 88);
            this.gbAjuste_Flash.SupportThemes = false;
            this.gbAjuste_Flash.TabIndex = 89;
            // 
            // btnFlash
            // 
            this.btnFlash.Location = new System.Drawing.Point(136, 8);
            this.btnFlash.Name = "btnFlash";
            this.btnFlash.Size = new System.Drawing.Size(80, 23);
            this.btnFlash.TabIndex = 87;
            this.btnFlash.Tag = "RESET";
            this.btnFlash.Text = "Restablecer";
            this.btnFlash.Click += new System.EventHandler(this.btnFlash_Click);
            // 
            // labelFlash
            // 
            this.labelFlash.Location = new System.Drawing.Point(12, 8);
            this.labelFlash.Name = "labelFlash";
            this.labelFlash.Size = new System.Drawing.Size(116, 23);
            this.labelFlash.TabIndex = 74;
            this.labelFlash.Text = "Flash";
            this.labelFlash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackFlash
            // 
            this.trackFlash.AutoSize = false;
            this.trackFlash.BackColor = System.Drawing.Color.White;
            this.trackFlash.Location = new System.Drawing.Point(8, 56);
            this.trackFlash.Name = "trackFlash";
            this.trackFlash.Size = new System.Drawing.Size(200, 24);
            this.trackFlash.TabIndex = 81;
            this.trackFlash.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackFlash.ValueChanged += new System.EventHandler(this.trackFlash_ValueChanged);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(176, 32);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(28, 28);
            this.pictureBox11.TabIndex = 73;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.Location = new System.Drawing.Point(12, 32);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(28, 28);
            this.pictureBox12.TabIndex = 89;
            this.pictureBox12.TabStop = false;
            // 
            // txtFlash
            // 
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.txtFlash.Appearance = appearance6;
            this.txtFlash.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtFlash.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtFlash.Location = new System.Drawing.Point(83, 32);
            this.txtFlash.Name = "txtFlash";
            this.txtFlash.Size = new System.Drawing.Size(50, 20);
            this.txtFlash.SupportThemes = false;
            this.txtFlash.TabIndex = 101;
            this.txtFlash.Text = "0";
            // 
            // gbAjuste_Saturate
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Saturate.Appearance = appearance7;
            this.gbAjuste_Saturate.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Saturate.ContentPadding.Bottom = 4;
            this.gbAjuste_Saturate.ContentPadding.Left = 4;
            this.gbAjuste_Saturate.ContentPadding.Right = 4;
            this.gbAjuste_Saturate.ContentPadding.Top = 4;
            this.gbAjuste_Saturate.Controls.Add(this.btnSaturation);
            this.gbAjuste_Saturate.Controls.Add(this.labelSaturation);
            this.gbAjuste_Saturate.Controls.Add(this.trackSaturation);
            this.gbAjuste_Saturate.Controls.Add(this.pictureBox9);
            this.gbAjuste_Saturate.Controls.Add(this.pictureBox10);
            this.gbAjuste_Saturate.Controls.Add(this.txtSaturation);
            this.gbAjuste_Saturate.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Saturate.Location = new System.Drawing.Point(0, 604);
            this.gbAjuste_Saturate.Name = "gbAjuste_Saturate";
            this.gbAjuste_Saturate.Size = new System.Drawing.Size(224, 84);
            this.gbAjuste_Saturate.SupportThemes = false;
            this.gbAjuste_Saturate.TabIndex = 88;
            // 
            // btnSaturation
            // 
            this.btnSaturation.Location = new System.Drawing.Point(136, 8);
            this.btnSaturation.Name = "btnSaturation";
            this.btnSaturation.Size = new System.Drawing.Size(80, 23);
            this.btnSaturation.TabIndex = 87;
            this.btnSaturation.Tag = "RESET";
            this.btnSaturation.Text = "Reset";
            this.btnSaturation.Click += new System.EventHandler(this.btnSaturation_Click);
            // 
            // labelSaturation
            // 
            this.labelSaturation.Location = new System.Drawing.Point(12, 8);
            this.labelSaturation.Name = "labelSaturation";
            this.labelSaturation.Size = new System.Drawing.Size(116, 23);
            this.labelSaturation.TabIndex = 74;
            this.labelSaturation.Text = "Saturation";
            this.labelSaturation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackSaturation
            // 
            this.trackSaturation.AutoSize = false;
            this.trackSaturation.BackColor = System.Drawing.Color.White;
            this.trackSaturation.Location = new System.Drawing.Point(8, 56);
            this.trackSaturation.Minimum = -10;
            this.trackSaturation.Name = "trackSaturation";
            this.trackSaturation.Size = new System.Drawing.Size(200, 24);
            this.trackSaturation.TabIndex = 84;
            this.trackSaturation.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackSaturation.ValueChanged += new System.EventHandler(this.trackSaturation_ValueChanged);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(12, 32);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(28, 28);
            this.pictureBox9.TabIndex = 73;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(176, 32);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(28, 28);
            this.pictureBox10.TabIndex = 89;
            this.pictureBox10.TabStop = false;
            // 
            // txtSaturation
            // 
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            this.txtSaturation.Appearance = appearance8;
            this.txtSaturation.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtSaturation.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtSaturation.Location = new System.Drawing.Point(83, 32);
            this.txtSaturation.Name = "txtSaturation";
            this.txtSaturation.Size = new System.Drawing.Size(50, 20);
            this.txtSaturation.SupportThemes = false;
            this.txtSaturation.TabIndex = 101;
            this.txtSaturation.Text = "0";
            // 
            // gbAjuste_Intensidad
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Intensidad.Appearance = appearance9;
            this.gbAjuste_Intensidad.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Intensidad.ContentPadding.Bottom = 4;
            this.gbAjuste_Intensidad.ContentPadding.Left = 4;
            this.gbAjuste_Intensidad.ContentPadding.Right = 4;
            this.gbAjuste_Intensidad.ContentPadding.Top = 4;
            this.gbAjuste_Intensidad.Controls.Add(this.btnIntensidadReset);
            this.gbAjuste_Intensidad.Controls.Add(this.label2);
            this.gbAjuste_Intensidad.Controls.Add(this.trackIntensidad);
            this.gbAjuste_Intensidad.Controls.Add(this.pictureBox15);
            this.gbAjuste_Intensidad.Controls.Add(this.pictureBox16);
            this.gbAjuste_Intensidad.Controls.Add(this.txtIntensidad);
            this.gbAjuste_Intensidad.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Intensidad.Location = new System.Drawing.Point(0, 516);
            this.gbAjuste_Intensidad.Name = "gbAjuste_Intensidad";
            this.gbAjuste_Intensidad.Size = new System.Drawing.Size(224, 88);
            this.gbAjuste_Intensidad.SupportThemes = false;
            this.gbAjuste_Intensidad.TabIndex = 103;
            // 
            // btnIntensidadReset
            // 
            this.btnIntensidadReset.Location = new System.Drawing.Point(136, 8);
            this.btnIntensidadReset.Name = "btnIntensidadReset";
            this.btnIntensidadReset.Size = new System.Drawing.Size(80, 23);
            this.btnIntensidadReset.TabIndex = 87;
            this.btnIntensidadReset.Tag = "RESET";
            this.btnIntensidadReset.Text = "Reset";
            this.btnIntensidadReset.Click += new System.EventHandler(this.btnIntensidadReset_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 23);
            this.label2.TabIndex = 74;
            this.label2.Text = "Intensidad";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackIntensidad
            // 
            this.trackIntensidad.AutoSize = false;
            this.trackIntensidad.BackColor = System.Drawing.Color.White;
            this.trackIntensidad.Location = new System.Drawing.Point(8, 56);
            this.trackIntensidad.Minimum = -10;
            this.trackIntensidad.Name = "trackIntensidad";
            this.trackIntensidad.Size = new System.Drawing.Size(200, 24);
            this.trackIntensidad.TabIndex = 83;
            this.trackIntensidad.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackIntensidad.ValueChanged += new System.EventHandler(this.trackContrast_ValueChanged);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.Location = new System.Drawing.Point(12, 32);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(20, 20);
            this.pictureBox15.TabIndex = 89;
            this.pictureBox15.TabStop = false;
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
            this.pictureBox16.Location = new System.Drawing.Point(176, 32);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(20, 20);
            this.pictureBox16.TabIndex = 73;
            this.pictureBox16.TabStop = false;
            // 
            // txtIntensidad
            // 
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Middle";
            this.txtIntensidad.Appearance = appearance10;
            this.txtIntensidad.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtIntensidad.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtIntensidad.Location = new System.Drawing.Point(83, 32);
            this.txtIntensidad.Name = "txtIntensidad";
            this.txtIntensidad.Size = new System.Drawing.Size(50, 20);
            this.txtIntensidad.SupportThemes = false;
            this.txtIntensidad.TabIndex = 101;
            this.txtIntensidad.Text = "0";
            // 
            // gbAjuste_Brillo
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Brillo.Appearance = appearance11;
            this.gbAjuste_Brillo.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Brillo.ContentPadding.Bottom = 4;
            this.gbAjuste_Brillo.ContentPadding.Left = 4;
            this.gbAjuste_Brillo.ContentPadding.Right = 4;
            this.gbAjuste_Brillo.ContentPadding.Top = 4;
            this.gbAjuste_Brillo.Controls.Add(this.btnBrilloReset);
            this.gbAjuste_Brillo.Controls.Add(this.label1);
            this.gbAjuste_Brillo.Controls.Add(this.trackBrillo);
            this.gbAjuste_Brillo.Controls.Add(this.pictureBox13);
            this.gbAjuste_Brillo.Controls.Add(this.pictureBox14);
            this.gbAjuste_Brillo.Controls.Add(this.txtBrillo);
            this.gbAjuste_Brillo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Brillo.Location = new System.Drawing.Point(0, 428);
            this.gbAjuste_Brillo.Name = "gbAjuste_Brillo";
            this.gbAjuste_Brillo.Size = new System.Drawing.Size(224, 88);
            this.gbAjuste_Brillo.SupportThemes = false;
            this.gbAjuste_Brillo.TabIndex = 90;
            // 
            // btnBrilloReset
            // 
            this.btnBrilloReset.Location = new System.Drawing.Point(136, 8);
            this.btnBrilloReset.Name = "btnBrilloReset";
            this.btnBrilloReset.Size = new System.Drawing.Size(80, 23);
            this.btnBrilloReset.TabIndex = 87;
            this.btnBrilloReset.Tag = "RESET";
            this.btnBrilloReset.Text = "Reset";
            this.btnBrilloReset.Click += new System.EventHandler(this.btnBrilloReset_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 23);
            this.label1.TabIndex = 74;
            this.label1.Text = "Brillo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackBrillo
            // 
            this.trackBrillo.AutoSize = false;
            this.trackBrillo.BackColor = System.Drawing.Color.White;
            this.trackBrillo.Location = new System.Drawing.Point(8, 56);
            this.trackBrillo.Minimum = -10;
            this.trackBrillo.Name = "trackBrillo";
            this.trackBrillo.Size = new System.Drawing.Size(200, 24);
            this.trackBrillo.TabIndex = 83;
            this.trackBrillo.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBrillo.ValueChanged += new System.EventHandler(this.trackContrast_ValueChanged);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.Location = new System.Drawing.Point(12, 32);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(28, 28);
            this.pictureBox13.TabIndex = 73;
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.Location = new System.Drawing.Point(176, 32);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(28, 28);
            this.pictureBox14.TabIndex = 89;
            this.pictureBox14.TabStop = false;
            // 
            // txtBrillo
            // 
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.txtBrillo.Appearance = appearance12;
            this.txtBrillo.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtBrillo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtBrillo.Location = new System.Drawing.Point(83, 32);
            this.txtBrillo.Name = "txtBrillo";
            this.txtBrillo.Size = new System.Drawing.Size(50, 20);
            this.txtBrillo.SupportThemes = false;
            this.txtBrillo.TabIndex = 101;
            this.txtBrillo.Text = "0";
            // 
            // gbAjuste_Contrast
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Contrast.Appearance = appearance13;
            this.gbAjuste_Contrast.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Contrast.ContentPadding.Bottom = 4;
            this.gbAjuste_Contrast.ContentPadding.Left = 4;
            this.gbAjuste_Contrast.ContentPadding.Right = 4;
            this.gbAjuste_Contrast.ContentPadding.Top = 4;
            this.gbAjuste_Contrast.Controls.Add(this.btnContrastReset);
            this.gbAjuste_Contrast.Controls.Add(this.labelContrast);
            this.gbAjuste_Contrast.Controls.Add(this.trackContrast);
            this.gbAjuste_Contrast.Controls.Add(this.pictureBox8);
            this.gbAjuste_Contrast.Controls.Add(this.pictureBox6);
            this.gbAjuste_Contrast.Controls.Add(this.txtContrast);
            this.gbAjuste_Contrast.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Contrast.Location = new System.Drawing.Point(0, 340);
            this.gbAjuste_Contrast.Name = "gbAjuste_Contrast";
            this.gbAjuste_Contrast.Size = new System.Drawing.Size(224, 88);
            this.gbAjuste_Contrast.SupportThemes = false;
            this.gbAjuste_Contrast.TabIndex = 86;
            // 
            // btnContrastReset
            // 
            this.btnContrastReset.Location = new System.Drawing.Point(136, 8);
            this.btnContrastReset.Name = "btnContrastReset";
            this.btnContrastReset.Size = new System.Drawing.Size(80, 23);
            this.btnContrastReset.TabIndex = 87;
            this.btnContrastReset.Tag = "RESET";
            this.btnContrastReset.Text = "Reset";
            this.btnContrastReset.Click += new System.EventHandler(this.btnContrastReset_Click);
            // 
            // labelContrast
            // 
            this.labelContrast.Location = new System.Drawing.Point(12, 8);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(116, 23);
            this.labelContrast.TabIndex = 74;
            this.labelContrast.Text = "Contrast";
            this.labelContrast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackContrast
            // 
            this.trackContrast.AutoSize = false;
            this.trackContrast.BackColor = System.Drawing.Color.White;
            this.trackContrast.Location = new System.Drawing.Point(8, 56);
            this.trackContrast.Minimum = -10;
            this.trackContrast.Name = "trackContrast";
            this.trackContrast.Size = new System.Drawing.Size(200, 24);
            this.trackContrast.TabIndex = 83;
            this.trackContrast.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackContrast.ValueChanged += new System.EventHandler(this.trackContrast_ValueChanged);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(176, 32);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(28, 28);
            this.pictureBox8.TabIndex = 89;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(12, 32);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(28, 28);
            this.pictureBox6.TabIndex = 73;
            this.pictureBox6.TabStop = false;
            // 
            // txtContrast
            // 
            appearance14.TextHAlignAsString = "Center";
            appearance14.TextVAlignAsString = "Middle";
            this.txtContrast.Appearance = appearance14;
            this.txtContrast.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtContrast.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtContrast.Location = new System.Drawing.Point(83, 32);
            this.txtContrast.Name = "txtContrast";
            this.txtContrast.Size = new System.Drawing.Size(50, 20);
            this.txtContrast.SupportThemes = false;
            this.txtContrast.TabIndex = 101;
            this.txtContrast.Text = "0";
            // 
            // gbAjuste_Density
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Density.Appearance = appearance15;
            this.gbAjuste_Density.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Density.ContentPadding.Bottom = 4;
            this.gbAjuste_Density.ContentPadding.Left = 4;
            this.gbAjuste_Density.ContentPadding.Right = 4;
            this.gbAjuste_Density.ContentPadding.Top = 4;
            this.gbAjuste_Density.Controls.Add(this.btnDensityReset);
            this.gbAjuste_Density.Controls.Add(this.labelDensity);
            this.gbAjuste_Density.Controls.Add(this.trackDensity);
            this.gbAjuste_Density.Controls.Add(this.pictureBox7);
            this.gbAjuste_Density.Controls.Add(this.pictureBox2);
            this.gbAjuste_Density.Controls.Add(this.txtDensity);
            this.gbAjuste_Density.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Density.Location = new System.Drawing.Point(0, 256);
            this.gbAjuste_Density.Name = "gbAjuste_Density";
            this.gbAjuste_Density.Size = new System.Drawing.Size(224, 84);
            this.gbAjuste_Density.SupportThemes = false;
            this.gbAjuste_Density.TabIndex = 87;
            // 
            // btnDensityReset
            // 
            this.btnDensityReset.Location = new System.Drawing.Point(136, 8);
            this.btnDensityReset.Name = "btnDensityReset";
            this.btnDensityReset.Size = new System.Drawing.Size(80, 23);
            this.btnDensityReset.TabIndex = 87;
            this.btnDensityReset.Tag = "RESET";
            this.btnDensityReset.Text = "Reset";
            this.btnDensityReset.Click += new System.EventHandler(this.btnDensityReset_Click);
            // 
            // labelDensity
            // 
            this.labelDensity.Location = new System.Drawing.Point(12, 8);
            this.labelDensity.Name = "labelDensity";
            this.labelDensity.Size = new System.Drawing.Size(116, 23);
            this.labelDensity.TabIndex = 74;
            this.labelDensity.Text = "Density";
            this.labelDensity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackDensity
            // 
            this.trackDensity.AutoSize = false;
            this.trackDensity.BackColor = System.Drawing.Color.White;
            this.trackDensity.Location = new System.Drawing.Point(8, 56);
            this.trackDensity.Minimum = -10;
            this.trackDensity.Name = "trackDensity";
            this.trackDensity.Size = new System.Drawing.Size(200, 24);
            this.trackDensity.TabIndex = 82;
            this.trackDensity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackDensity.ValueChanged += new System.EventHandler(this.trackDensity_ValueChanged);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(176, 32);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.TabIndex = 89;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(16, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 73;
            this.pictureBox2.TabStop = false;
            // 
            // txtDensity
            // 
            appearance16.TextHAlignAsString = "Center";
            appearance16.TextVAlignAsString = "Middle";
            this.txtDensity.Appearance = appearance16;
            this.txtDensity.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this.txtDensity.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.txtDensity.Location = new System.Drawing.Point(83, 32);
            this.txtDensity.Name = "txtDensity";
            this.txtDensity.Size = new System.Drawing.Size(50, 20);
            this.txtDensity.SupportThemes = false;
            this.txtDensity.TabIndex = 101;
            this.txtDensity.Text = "0";
            // 
            // gbAjuste_Sepia
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Sepia.Appearance = appearance17;
            this.gbAjuste_Sepia.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Sepia.ContentPadding.Bottom = 4;
            this.gbAjuste_Sepia.ContentPadding.Left = 4;
            this.gbAjuste_Sepia.ContentPadding.Right = 4;
            this.gbAjuste_Sepia.ContentPadding.Top = 4;
            this.gbAjuste_Sepia.Controls.Add(this.pctSepia);
            this.gbAjuste_Sepia.Controls.Add(this.btnSepia);
            this.gbAjuste_Sepia.Controls.Add(this.pictureBox5);
            this.gbAjuste_Sepia.Controls.Add(this.labelSepia);
            this.gbAjuste_Sepia.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Sepia.Location = new System.Drawing.Point(0, 192);
            this.gbAjuste_Sepia.Name = "gbAjuste_Sepia";
            this.gbAjuste_Sepia.Size = new System.Drawing.Size(224, 64);
            this.gbAjuste_Sepia.SupportThemes = false;
            this.gbAjuste_Sepia.TabIndex = 78;
            // 
            // pctSepia
            // 
            this.pctSepia.Image = ((System.Drawing.Image)(resources.GetObject("pctSepia.Image")));
            this.pctSepia.Location = new System.Drawing.Point(168, 32);
            this.pctSepia.Name = "pctSepia";
            this.pctSepia.Size = new System.Drawing.Size(24, 24);
            this.pctSepia.TabIndex = 76;
            this.pctSepia.TabStop = false;
            // 
            // btnSepia
            // 
            this.btnSepia.Location = new System.Drawing.Point(48, 32);
            this.btnSepia.Name = "btnSepia";
            this.btnSepia.Size = new System.Drawing.Size(112, 23);
            this.btnSepia.TabIndex = 75;
            this.btnSepia.Tag = "SEPIA";
            this.btnSepia.Text = "Apply";
            this.btnSepia.Click += new System.EventHandler(this.SEPIA);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(12, 28);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(28, 28);
            this.pictureBox5.TabIndex = 73;
            this.pictureBox5.TabStop = false;
            // 
            // labelSepia
            // 
            this.labelSepia.Location = new System.Drawing.Point(12, 8);
            this.labelSepia.Name = "labelSepia";
            this.labelSepia.Size = new System.Drawing.Size(188, 23);
            this.labelSepia.TabIndex = 74;
            this.labelSepia.Text = "Sepia";
            // 
            // gbAjuste_BlackWhite
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.gbAjuste_BlackWhite.Appearance = appearance18;
            this.gbAjuste_BlackWhite.BackColor = System.Drawing.Color.White;
            this.gbAjuste_BlackWhite.ContentPadding.Bottom = 4;
            this.gbAjuste_BlackWhite.ContentPadding.Left = 4;
            this.gbAjuste_BlackWhite.ContentPadding.Right = 4;
            this.gbAjuste_BlackWhite.ContentPadding.Top = 4;
            this.gbAjuste_BlackWhite.Controls.Add(this.pctBlack);
            this.gbAjuste_BlackWhite.Controls.Add(this.btnBlack);
            this.gbAjuste_BlackWhite.Controls.Add(this.pictureBox4);
            this.gbAjuste_BlackWhite.Controls.Add(this.labelBlackWhite);
            this.gbAjuste_BlackWhite.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_BlackWhite.Location = new System.Drawing.Point(0, 128);
            this.gbAjuste_BlackWhite.Name = "gbAjuste_BlackWhite";
            this.gbAjuste_BlackWhite.Size = new System.Drawing.Size(224, 64);
            this.gbAjuste_BlackWhite.SupportThemes = false;
            this.gbAjuste_BlackWhite.TabIndex = 77;
            // 
            // pctBlack
            // 
            this.pctBlack.Image = ((System.Drawing.Image)(resources.GetObject("pctBlack.Image")));
            this.pctBlack.Location = new System.Drawing.Point(168, 32);
            this.pctBlack.Name = "pctBlack";
            this.pctBlack.Size = new System.Drawing.Size(24, 24);
            this.pctBlack.TabIndex = 76;
            this.pctBlack.TabStop = false;
            // 
            // btnBlack
            // 
            this.btnBlack.Location = new System.Drawing.Point(48, 32);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Size = new System.Drawing.Size(112, 23);
            this.btnBlack.TabIndex = 75;
            this.btnBlack.Tag = "BLACKWHITE";
            this.btnBlack.Text = "Apply";
            this.btnBlack.Click += new System.EventHandler(this.GRAYSCALE);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(12, 28);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(28, 28);
            this.pictureBox4.TabIndex = 73;
            this.pictureBox4.TabStop = false;
            // 
            // labelBlackWhite
            // 
            this.labelBlackWhite.Location = new System.Drawing.Point(12, 8);
            this.labelBlackWhite.Name = "labelBlackWhite";
            this.labelBlackWhite.Size = new System.Drawing.Size(188, 23);
            this.labelBlackWhite.TabIndex = 74;
            this.labelBlackWhite.Text = "Black and white";
            // 
            // gbAjuste_Autoadjust
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Autoadjust.Appearance = appearance19;
            this.gbAjuste_Autoadjust.BackColor = System.Drawing.Color.White;
            this.gbAjuste_Autoadjust.ContentPadding.Bottom = 4;
            this.gbAjuste_Autoadjust.ContentPadding.Left = 4;
            this.gbAjuste_Autoadjust.ContentPadding.Right = 4;
            this.gbAjuste_Autoadjust.ContentPadding.Top = 4;
            this.gbAjuste_Autoadjust.Controls.Add(this.pctAutoPerfect);
            this.gbAjuste_Autoadjust.Controls.Add(this.btnAutoPerfect);
            this.gbAjuste_Autoadjust.Controls.Add(this.pictureBox3);
            this.gbAjuste_Autoadjust.Controls.Add(this.labelPerfect);
            this.gbAjuste_Autoadjust.Controls.Add(this.pictureBox17);
            this.gbAjuste_Autoadjust.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_Autoadjust.Location = new System.Drawing.Point(0, 64);
            this.gbAjuste_Autoadjust.Name = "gbAjuste_Autoadjust";
            this.gbAjuste_Autoadjust.Size = new System.Drawing.Size(224, 64);
            this.gbAjuste_Autoadjust.SupportThemes = false;
            this.gbAjuste_Autoadjust.TabIndex = 74;
            // 
            // pctAutoPerfect
            // 
            this.pctAutoPerfect.Image = ((System.Drawing.Image)(resources.GetObject("pctAutoPerfect.Image")));
            this.pctAutoPerfect.Location = new System.Drawing.Point(168, 31);
            this.pctAutoPerfect.Name = "pctAutoPerfect";
            this.pctAutoPerfect.Size = new System.Drawing.Size(24, 24);
            this.pctAutoPerfect.TabIndex = 76;
            this.pctAutoPerfect.TabStop = false;
            // 
            // btnAutoPerfect
            // 
            this.btnAutoPerfect.Location = new System.Drawing.Point(48, 32);
            this.btnAutoPerfect.Name = "btnAutoPerfect";
            this.btnAutoPerfect.Size = new System.Drawing.Size(112, 23);
            this.btnAutoPerfect.TabIndex = 75;
            this.btnAutoPerfect.Tag = "AJUSTES_COLOR";
            this.btnAutoPerfect.Text = "Apply";
            this.btnAutoPerfect.Click += new System.EventHandler(this.AJUSTES_COLOR);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(12, 29);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.TabIndex = 73;
            this.pictureBox3.TabStop = false;
            // 
            // labelPerfect
            // 
            this.labelPerfect.Location = new System.Drawing.Point(12, 8);
            this.labelPerfect.Name = "labelPerfect";
            this.labelPerfect.Size = new System.Drawing.Size(188, 23);
            this.labelPerfect.TabIndex = 74;
            this.labelPerfect.Text = "Perfectly Clear";
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox17.Image")));
            this.pictureBox17.Location = new System.Drawing.Point(12, 29);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(28, 28);
            this.pictureBox17.TabIndex = 73;
            this.pictureBox17.TabStop = false;
            // 
            // gbAjuste_AutoRedEyes
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.gbAjuste_AutoRedEyes.Appearance = appearance20;
            this.gbAjuste_AutoRedEyes.BackColor = System.Drawing.Color.White;
            this.gbAjuste_AutoRedEyes.ContentPadding.Bottom = 4;
            this.gbAjuste_AutoRedEyes.ContentPadding.Left = 4;
            this.gbAjuste_AutoRedEyes.ContentPadding.Right = 4;
            this.gbAjuste_AutoRedEyes.ContentPadding.Top = 4;
            this.gbAjuste_AutoRedEyes.Controls.Add(this.pctAutoRedEyes);
            this.gbAjuste_AutoRedEyes.Controls.Add(this.btnAutoRedEyes);
            this.gbAjuste_AutoRedEyes.Controls.Add(this.pictureBox1);
            this.gbAjuste_AutoRedEyes.Controls.Add(this.labelOjosRojos);
            this.gbAjuste_AutoRedEyes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAjuste_AutoRedEyes.Location = new System.Drawing.Point(0, 0);
            this.gbAjuste_AutoRedEyes.Name = "gbAjuste_AutoRedEyes";
            this.gbAjuste_AutoRedEyes.Size = new System.Drawing.Size(224, 64);
            this.gbAjuste_AutoRedEyes.SupportThemes = false;
            this.gbAjuste_AutoRedEyes.TabIndex = 76;
            // 
            // pctAutoRedEyes
            // 
            this.pctAutoRedEyes.Image = ((System.Drawing.Image)(resources.GetObject("pctAutoRedEyes.Image")));
            this.pctAutoRedEyes.Location = new System.Drawing.Point(168, 32);
            this.pctAutoRedEyes.Name = "pctAutoRedEyes";
            this.pctAutoRedEyes.Size = new System.Drawing.Size(24, 24);
            this.pctAutoRedEyes.TabIndex = 76;
            this.pctAutoRedEyes.TabStop = false;
            // 
            // btnAutoRedEyes
            // 
            this.btnAutoRedEyes.Location = new System.Drawing.Point(48, 32);
            this.btnAutoRedEyes.Name = "btnAutoRedEyes";
            this.btnAutoRedEyes.Size = new System.Drawing.Size(112, 23);
            this.btnAutoRedEyes.TabIndex = 75;
            this.btnAutoRedEyes.Tag = "AJUSTES_REDEYES";
            this.btnAutoRedEyes.Text = "Apply";
            this.btnAutoRedEyes.Click += new System.EventHandler(this.AJUSTES_REDEYES);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 28);
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            // 
            // labelOjosRojos
            // 
            this.labelOjosRojos.Location = new System.Drawing.Point(12, 8);
            this.labelOjosRojos.Name = "labelOjosRojos";
            this.labelOjosRojos.Size = new System.Drawing.Size(188, 23);
            this.labelOjosRojos.TabIndex = 74;
            this.labelOjosRojos.Text = "Auto Red Eyes correction";
            // 
            // ultraLabel8
            // 
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance21.BackColor2 = System.Drawing.Color.Silver;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance21.BorderColor3DBase = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.White;
            appearance21.TextHAlignAsString = "Center";
            appearance21.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance21;
            this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel8.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(1, 4);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(241, 24);
            this.ultraLabel8.TabIndex = 70;
            this.ultraLabel8.Text = "Herramientas";
            // 
            // editor
            // 
            this.editor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editor.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.editor.Location = new System.Drawing.Point(246, 34);
            this.editor.Name = "editor";
            this.editor.Size = new System.Drawing.Size(670, 654);
            this.editor.TabIndex = 0;
            this.editor.AlModificarDiseño += new Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlDiseñoModificadoEventHandler(this.editor_AlModificarDiseño);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance22.BackColor2 = System.Drawing.Color.Silver;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance22.BorderColor3DBase = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Center";
            appearance22.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance22;
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(246, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(670, 24);
            this.ultraLabel2.TabIndex = 68;
            this.ultraLabel2.Text = "Edición";
            // 
            // uflmLayoutAjustes
            // 
            this.uflmLayoutAjustes.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
            this.uflmLayoutAjustes.ContainerControl = this.pnlAjustes;
            this.uflmLayoutAjustes.HorizontalGap = 0;
            this.uflmLayoutAjustes.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.uflmLayoutAjustes.VerticalGap = 0;
            this.uflmLayoutAjustes.WrapItems = false;
            // 
            // VistaAjustes
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.ultraLabel2);
            this.Name = "VistaAjustes";
            this.Size = new System.Drawing.Size(920, 692);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.pnlAjustes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_RGB)).EndInit();
            this.gbAjuste_RGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Flash)).EndInit();
            this.gbAjuste_Flash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Saturate)).EndInit();
            this.gbAjuste_Saturate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Intensidad)).EndInit();
            this.gbAjuste_Intensidad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackIntensidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Brillo)).EndInit();
            this.gbAjuste_Brillo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBrillo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Contrast)).EndInit();
            this.gbAjuste_Contrast.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Density)).EndInit();
            this.gbAjuste_Density.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Sepia)).EndInit();
            this.gbAjuste_Sepia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_BlackWhite)).EndInit();
            this.gbAjuste_BlackWhite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_Autoadjust)).EndInit();
            this.gbAjuste_Autoadjust.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAjuste_AutoRedEyes)).EndInit();
            this.gbAjuste_AutoRedEyes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uflmLayoutAjustes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

		private System.Windows.Forms.Panel pnlAjustes;
        private Infragistics.Win.Misc.UltraGroupBox gbAjuste_RGB;
        private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Flash;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Saturate;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Contrast;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Density;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Sepia;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_BlackWhite;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Autoadjust;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_AutoRedEyes;
		private Infragistics.Win.Misc.UltraFlowLayoutManager uflmLayoutAjustes;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Brillo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar trackBrillo;
		private Infragistics.Win.Misc.UltraGroupBox gbAjuste_Intensidad;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox15;
		private System.Windows.Forms.PictureBox pictureBox16;
		private System.Windows.Forms.PictureBox pictureBox13;
		private System.Windows.Forms.PictureBox pictureBox14;
		private Infragistics.Win.Misc.UltraButton btnIntensidadReset;
		private Infragistics.Win.Misc.UltraButton btnBrilloReset;
		private System.Windows.Forms.TrackBar trackIntensidad;
		private System.Windows.Forms.PictureBox pictureBox17;
		private Infragistics.Win.Misc.UltraLabel txtR;
		private Infragistics.Win.Misc.UltraLabel txtG;
		private Infragistics.Win.Misc.UltraLabel txtB;
		private Infragistics.Win.Misc.UltraLabel txtFlash;
		private Infragistics.Win.Misc.UltraLabel txtSaturation;
		private Infragistics.Win.Misc.UltraLabel txtIntensidad;
		private Infragistics.Win.Misc.UltraLabel txtBrillo;
		private Infragistics.Win.Misc.UltraLabel txtContrast;
		private Infragistics.Win.Misc.UltraLabel txtDensity;

		#region Declaracion de controles
		private iDeskAlbum.Presentacion.Appearances.AppearanceAjustes appearance;
		private Infragistics.Win.Misc.UltraButton btnAutoPerfect;
		private Infragistics.Win.Misc.UltraButton btnAutoRedEyes;
		private Infragistics.Win.Misc.UltraButton btnBlack;
		private Infragistics.Win.Misc.UltraButton btnContrastReset;
		private Infragistics.Win.Misc.UltraButton btnDensityReset;
		private Infragistics.Win.Misc.UltraButton btnFlash;
		private Infragistics.Win.Misc.UltraButton btnReset;
		private Infragistics.Win.Misc.UltraButton btnSaturation;
		private Infragistics.Win.Misc.UltraButton btnSepia;
        private System.Windows.Forms.Label labelBlackWhite;
        private System.Windows.Forms.Label labelContrast;
        private System.Windows.Forms.Label labelDensity;
        private System.Windows.Forms.Label labelFlash;
        private System.Windows.Forms.Label labelOjosRojos;
        private System.Windows.Forms.Label labelPerfect;
        private System.Windows.Forms.Label labelRGB;
        private System.Windows.Forms.Label labelSaturation;
        private System.Windows.Forms.Label labelSepia;
        private Infragistics.Win.Misc.UltraGroupBox panelInfo;
		private System.Windows.Forms.PictureBox pctAutoPerfect;
		private System.Windows.Forms.PictureBox pctAutoRedEyes;
		private System.Windows.Forms.PictureBox pctBlack;
		private System.Windows.Forms.PictureBox pctSepia;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
		private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox20;
		private System.Windows.Forms.PictureBox pictureBox21;
		private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.TrackBar trackB;
        private System.Windows.Forms.TrackBar trackContrast;
        private System.Windows.Forms.TrackBar trackDensity;
        private System.Windows.Forms.TrackBar trackFlash;
        private System.Windows.Forms.TrackBar trackG;
        private System.Windows.Forms.TrackBar trackR;
        private System.Windows.Forms.TrackBar trackSaturation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        #endregion
        private Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlEditorRedEyes editor;

    }
}
