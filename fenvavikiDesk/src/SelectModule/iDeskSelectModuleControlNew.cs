/*
 * Builds a three-band screen: a header with a toolbar, a centre area with two side-by-side choice
 * panels that each have a button, and a bottom bar with a rights label. The toolbar starts hidden.
 * On the first Load a one-shot timer starts. About 300 ms later its tick passes the header and
 * toolbar to iDeskToolbar.CaptureBackground, applies the static TheBackgroundImage as the
 * toolbar's background, and shows the toolbar. Write-only properties let the host replace the
 * panel textures, the header image and the rights label's text, font and colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.iDesk
{
	public class iDeskSelectModuleControlNew : System.Windows.Forms.UserControl
	{
		public fenvavik.CommonControls.PanelEx TopPanel;
		public System.Windows.Forms.PictureBox TopPanelPictureLeft;
		public fenvavik.CommonControls.PanelEx BottomPanel;
		public System.Windows.Forms.Label fenvavikRightsLabel;
		public fenvavik.CommonControls.PanelEx panel1;
		public System.Windows.Forms.PictureBox imageFolder;
		public System.Windows.Forms.Label label1;
		public fenvavik.CommonControls.PanelEx pnlMainPanel;
		public Infragistics.Win.Misc.UltraButton btnGoBack;
		public Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		public System.Windows.Forms.Panel pnlHolderLeft;
		public System.Windows.Forms.Panel pnlHolderRight;
		public System.Windows.Forms.Panel pnlHolderOuter;
		public Infragistics.Win.Misc.UltraButton btnNewComposition;
		public Infragistics.Win.Misc.UltraButton btnNewCopies;
		public System.Windows.Forms.Panel pnlHorizontalLine1;
		public System.Windows.Forms.Panel pnlHorizontalLine2;
		public Infragistics.Win.Misc.UltraGroupBox uGrpBoxCopies;
		public Infragistics.Win.Misc.UltraGroupBox uGrpBoxComposition;
		public Infragistics.Win.Misc.UltraGroupBox uGrpBoxCopiesBottom;
		public Infragistics.Win.Misc.UltraGroupBox uGrpBoxCompostionBottom;
		private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
		private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager2;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
		/// <summary>
		/// Exposed only through the read-only IDeskToolbar property, and kept invisible until the
		/// timer tick has given it a background.
		/// </summary>
		private fenvavik.CommonControls.iDeskToolbar ctrlDeskToolbar;		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timerCaptureBackground;

		public fenvavik.CommonControls.iDeskToolbar IDeskToolbar
		{
			get { return ctrlDeskToolbar; }
		}

		public iDeskSelectModuleControlNew()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Load += new EventHandler(iDeskSelectModuleControlNew_Load);
			ctrlDeskToolbar.Visible = false;
			// Created here rather than in InitializeComponent, so it is not placed in the
			// components container.
			timerCaptureBackground = new Timer();
			timerCaptureBackground.Enabled = false;
			timerCaptureBackground.Interval = 300;
			timerCaptureBackground.Tick += new EventHandler(OnTimerCaptureBackground_Tick);
			SetStyle(ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// True until the first Load or tick, so only the first Load starts the timer.
		/// </summary>
		bool firstime = true;

		void iDeskSelectModuleControlNew_Load(object sender, EventArgs e)
		{
			// A later Load finds this false and turns the timer off.
			timerCaptureBackground.Enabled = firstime;
			firstime = false;
		}


		void OnTimerCaptureBackground_Tick(object sender, EventArgs e)
		{
			// A Windows Forms timer keeps ticking until disabled, so it is stopped first to make
			// the capture run once.
			timerCaptureBackground.Enabled = false;
			firstime = false;
			// The capture must come before TheBackgroundImage is read on the next line.
			CommonControls.iDeskToolbar.CaptureBackground(TopPanel, ctrlDeskToolbar);
			ctrlDeskToolbar.BackgroundImage = CommonControls.iDeskToolbar.TheBackgroundImage;
			ctrlDeskToolbar.Visible = true;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskSelectModuleControlNew));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 0");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 1");
			this.btnGoBack = new Infragistics.Win.Misc.UltraButton();
			this.panel1 = new fenvavik.CommonControls.PanelEx();
			this.TopPanel = new fenvavik.CommonControls.PanelEx();
			this.ctrlDeskToolbar = new fenvavik.CommonControls.iDeskToolbar();
			this.pnlHorizontalLine1 = new System.Windows.Forms.Panel();
			this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
			this.BottomPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
			this.pnlHorizontalLine2 = new System.Windows.Forms.Panel();
			this.fenvavikRightsLabel = new System.Windows.Forms.Label();
			this.imageFolder = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlMainPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlHolderOuter = new System.Windows.Forms.Panel();
			this.pnlHolderLeft = new System.Windows.Forms.Panel();
			this.uGrpBoxCompostionBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnNewComposition = new Infragistics.Win.Misc.UltraButton();
			this.uGrpBoxComposition = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlHolderRight = new System.Windows.Forms.Panel();
			this.uGrpBoxCopiesBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnNewCopies = new Infragistics.Win.Misc.UltraButton();
			this.uGrpBoxCopies = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
			this.ultraFlowLayoutManager2 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
			this.TopPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.pnlMainPanel.SuspendLayout();
			this.pnlHolderOuter.SuspendLayout();
			this.pnlHolderLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxCompostionBottom)).BeginInit();
			this.uGrpBoxCompostionBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxComposition)).BeginInit();
			this.pnlHolderRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxCopiesBottom)).BeginInit();
			this.uGrpBoxCopiesBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxCopies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager2)).BeginInit();
			this.SuspendLayout();
			// 
			// btnGoBack
			// 
			this.btnGoBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance1.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnGoBack.Appearance = appearance1;
			this.btnGoBack.BackColor = System.Drawing.Color.Transparent;
			this.btnGoBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
			this.btnGoBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnGoBack.Font = new System.Drawing.Font("Verdana", 10F);
			appearance2.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.btnGoBack.HotTrackAppearance = appearance2;
			this.btnGoBack.HotTracking = true;
			this.btnGoBack.ImageSize = new System.Drawing.Size(40, 24);
			this.btnGoBack.Location = new System.Drawing.Point(24, 13);
			this.btnGoBack.Name = "btnGoBack";
			this.btnGoBack.ShowFocusRect = false;
			this.btnGoBack.ShowOutline = false;
			this.btnGoBack.Size = new System.Drawing.Size(112, 24);
			this.btnGoBack.SupportThemes = false;
			this.btnGoBack.TabIndex = 8;
			this.btnGoBack.Text = "Volver";
			this.btnGoBack.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 0;
			// 
			// TopPanel
			// 
			this.TopPanel.BackColor = System.Drawing.Color.White;
			this.TopPanel.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("TopPanel.BackgroundImage")));
			this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.FullRectFit;
			this.TopPanel.Controls.Add(this.ctrlDeskToolbar);
			this.TopPanel.Controls.Add(this.pnlHorizontalLine1);
			this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(1010, 108);
			this.TopPanel.TabIndex = 9;
			// 
			// ctrlDeskToolbar
			// 
			this.ctrlDeskToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlDeskToolbar.Appearance = null;
			this.ctrlDeskToolbar.BackColor = System.Drawing.Color.White;
			this.ctrlDeskToolbar.ImagesBasePath = null;
			this.ctrlDeskToolbar.IsBrowseOrdersVisible = true;
			this.ctrlDeskToolbar.IsLoadAlbumVisible = true;
			this.ctrlDeskToolbar.IsLoadLanguageVisible = true;
			this.ctrlDeskToolbar.IsOrderCartVisible = false;
			this.ctrlDeskToolbar.IsPriceListVisible = true;
			this.ctrlDeskToolbar.Location = new System.Drawing.Point(360, 32);
			this.ctrlDeskToolbar.Name = "ctrlDeskToolbar";
			this.ctrlDeskToolbar.SeparatorBrowseOrdersVisible = true;
			this.ctrlDeskToolbar.SeparatorLoadAlbumVisible = true;
			this.ctrlDeskToolbar.SeparatorOrderCartVisible = true;
			this.ctrlDeskToolbar.SeparatorPriceListVisible = true;
			this.ctrlDeskToolbar.Size = new System.Drawing.Size(624, 40);
			this.ctrlDeskToolbar.TabIndex = 3;
			// 
			// pnlHorizontalLine1
			// 
			this.pnlHorizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLine1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlHorizontalLine1.Location = new System.Drawing.Point(0, 107);
			this.pnlHorizontalLine1.Name = "pnlHorizontalLine1";
			this.pnlHorizontalLine1.Size = new System.Drawing.Size(1010, 1);
			this.pnlHorizontalLine1.TabIndex = 2;
			// 
			// TopPanelPictureLeft
			// 
			this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureLeft.Image = ((System.Drawing.Bitmap)(resources.GetObject("TopPanelPictureLeft.Image")));
			this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
			this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
			this.TopPanelPictureLeft.Size = new System.Drawing.Size(350, 108);
			this.TopPanelPictureLeft.TabIndex = 0;
			this.TopPanelPictureLeft.TabStop = false;
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.Color.White;
			this.BottomPanel.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("BottomPanel.BackgroundImage")));
			this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.WestEast;
			this.BottomPanel.Controls.Add(this.pnlButtonSeparator2);
			this.BottomPanel.Controls.Add(this.pnlButtonSeparator1);
			this.BottomPanel.Controls.Add(this.pnlHorizontalLine2);
			this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
			this.BottomPanel.Controls.Add(this.btnGoBack);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 686);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1010, 50);
			this.BottomPanel.TabIndex = 10;
			// 
			// pnlButtonSeparator2
			// 
			this.pnlButtonSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
			this.pnlButtonSeparator2.Location = new System.Drawing.Point(793, 11);
			this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
			this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator2.TabIndex = 40;
			this.pnlButtonSeparator2.Visible = false;
			// 
			// pnlButtonSeparator1
			// 
			this.pnlButtonSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
			this.pnlButtonSeparator1.Location = new System.Drawing.Point(209, 8);
			this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
			this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator1.TabIndex = 39;
			this.pnlButtonSeparator1.Visible = false;
			// 
			// pnlHorizontalLine2
			// 
			this.pnlHorizontalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLine2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlHorizontalLine2.Location = new System.Drawing.Point(0, 1);
			this.pnlHorizontalLine2.Name = "pnlHorizontalLine2";
			this.pnlHorizontalLine2.Size = new System.Drawing.Size(1010, 1);
			this.pnlHorizontalLine2.TabIndex = 1;
			// 
			// fenvavikRightsLabel
			// 
			this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
			this.fenvavikRightsLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.fenvavikRightsLabel.Location = new System.Drawing.Point(440, 16);
			this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
			this.fenvavikRightsLabel.Size = new System.Drawing.Size(72, 26);
			this.fenvavikRightsLabel.TabIndex = 0;
			this.fenvavikRightsLabel.Text = "fenvavikRights";
			this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fenvavikRightsLabel.Visible = false;
			// 
			// imageFolder
			// 
			this.imageFolder.Location = new System.Drawing.Point(0, 0);
			this.imageFolder.Name = "imageFolder";
			this.imageFolder.TabIndex = 0;
			this.imageFolder.TabStop = false;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(32, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 40);
			this.label1.TabIndex = 8;
			this.label1.Text = "Cargar Album";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlMainPanel
			// 
			this.pnlMainPanel.BackColor = System.Drawing.Color.White;
			this.pnlMainPanel.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pnlMainPanel.BackgroundImage")));
			this.pnlMainPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.WestEast;
			this.pnlMainPanel.Controls.Add(this.pnlHolderOuter);
			this.pnlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainPanel.Location = new System.Drawing.Point(0, 108);
			this.pnlMainPanel.Name = "pnlMainPanel";
			this.pnlMainPanel.Size = new System.Drawing.Size(1010, 578);
			this.pnlMainPanel.TabIndex = 12;
			// 
			// pnlHolderOuter
			// 
			this.pnlHolderOuter.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlHolderOuter.BackColor = System.Drawing.Color.Transparent;
			this.pnlHolderOuter.Controls.Add(this.pnlHolderLeft);
			this.pnlHolderOuter.Controls.Add(this.pnlHolderRight);
			this.pnlHolderOuter.Location = new System.Drawing.Point(118, 71);
			this.pnlHolderOuter.Name = "pnlHolderOuter";
			this.pnlHolderOuter.Size = new System.Drawing.Size(765, 450);
			this.pnlHolderOuter.TabIndex = 0;
			// 
			// pnlHolderLeft
			// 
			this.pnlHolderLeft.Controls.Add(this.uGrpBoxCompostionBottom);
			this.pnlHolderLeft.Controls.Add(this.uGrpBoxComposition);
			this.pnlHolderLeft.Location = new System.Drawing.Point(15, 5);
			this.pnlHolderLeft.Name = "pnlHolderLeft";
			this.pnlHolderLeft.Size = new System.Drawing.Size(360, 450);
			this.pnlHolderLeft.TabIndex = 0;
			// 
			// uGrpBoxCompostionBottom
			// 
			this.uGrpBoxCompostionBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance3.BackColor2 = System.Drawing.Color.White;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.uGrpBoxCompostionBottom.ContentAreaAppearance = appearance3;
			this.uGrpBoxCompostionBottom.Controls.Add(this.btnNewComposition);
			this.uGrpBoxCompostionBottom.Location = new System.Drawing.Point(0, 365);
			this.uGrpBoxCompostionBottom.Name = "uGrpBoxCompostionBottom";
			this.uGrpBoxCompostionBottom.Size = new System.Drawing.Size(360, 85);
			this.uGrpBoxCompostionBottom.SupportThemes = false;
			this.uGrpBoxCompostionBottom.TabIndex = 1;
			// 
			// btnNewComposition
			// 
			appearance4.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnNewComposition.Appearance = appearance4;
			this.btnNewComposition.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btnNewComposition.Font = new System.Drawing.Font("Arial", 8F);
			appearance5.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance5.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.btnNewComposition.HotTrackAppearance = appearance5;
			this.btnNewComposition.HotTracking = true;
			this.btnNewComposition.ImageSize = new System.Drawing.Size(40, 24);
			this.btnNewComposition.Location = new System.Drawing.Point(27, 8);
			this.btnNewComposition.Name = "btnNewComposition";
			this.btnNewComposition.ShowFocusRect = false;
			this.btnNewComposition.ShowOutline = false;
			this.btnNewComposition.Size = new System.Drawing.Size(288, 48);
			this.btnNewComposition.SupportThemes = false;
			this.btnNewComposition.TabIndex = 0;
			this.btnNewComposition.Text = "Pedir Álbums, Composiciones, Regalos...";
			// 
			// uGrpBoxComposition
			// 
			appearance6.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance6.ImageAlpha = Infragistics.Win.Alpha.Transparent;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.uGrpBoxComposition.ContentAreaAppearance = appearance6;
			this.uGrpBoxComposition.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uGrpBoxComposition.Location = new System.Drawing.Point(0, 0);
			this.uGrpBoxComposition.Name = "uGrpBoxComposition";
			this.uGrpBoxComposition.Size = new System.Drawing.Size(360, 365);
			this.uGrpBoxComposition.SupportThemes = false;
			this.uGrpBoxComposition.TabIndex = 0;
			// 
			// pnlHolderRight
			// 
			this.pnlHolderRight.Controls.Add(this.uGrpBoxCopiesBottom);
			this.pnlHolderRight.Controls.Add(this.uGrpBoxCopies);
			this.pnlHolderRight.Location = new System.Drawing.Point(390, 5);
			this.pnlHolderRight.Name = "pnlHolderRight";
			this.pnlHolderRight.Size = new System.Drawing.Size(360, 450);
			this.pnlHolderRight.TabIndex = 1;
			// 
			// uGrpBoxCopiesBottom
			// 
			this.uGrpBoxCopiesBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
			appearance7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance7.BackColor2 = System.Drawing.Color.White;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance7.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.uGrpBoxCopiesBottom.ContentAreaAppearance = appearance7;
			this.uGrpBoxCopiesBottom.Controls.Add(this.btnNewCopies);
			this.uGrpBoxCopiesBottom.Location = new System.Drawing.Point(0, 365);
			this.uGrpBoxCopiesBottom.Name = "uGrpBoxCopiesBottom";
			this.uGrpBoxCopiesBottom.Size = new System.Drawing.Size(360, 85);
			this.uGrpBoxCopiesBottom.SupportThemes = false;
			this.uGrpBoxCopiesBottom.TabIndex = 1;
			// 
			// btnNewCopies
			// 
			appearance8.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance8.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnNewCopies.Appearance = appearance8;
			this.btnNewCopies.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btnNewCopies.Font = new System.Drawing.Font("Arial", 8F);
			appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance9.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			this.btnNewCopies.HotTrackAppearance = appearance9;
			this.btnNewCopies.HotTracking = true;
			this.btnNewCopies.ImageSize = new System.Drawing.Size(40, 24);
			this.btnNewCopies.Location = new System.Drawing.Point(27, 8);
			this.btnNewCopies.Name = "btnNewCopies";
			this.btnNewCopies.ShowFocusRect = false;
			this.btnNewCopies.ShowOutline = false;
			this.btnNewCopies.Size = new System.Drawing.Size(288, 48);
			this.btnNewCopies.SupportThemes = false;
			this.btnNewCopies.TabIndex = 0;
			this.btnNewCopies.Text = "Pedir Copias";
			// 
			// uGrpBoxCopies
			// 
			appearance10.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
			appearance10.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.uGrpBoxCopies.ContentAreaAppearance = appearance10;
			this.uGrpBoxCopies.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uGrpBoxCopies.Location = new System.Drawing.Point(0, 0);
			this.uGrpBoxCopies.Name = "uGrpBoxCopies";
			this.uGrpBoxCopies.Size = new System.Drawing.Size(360, 365);
			this.uGrpBoxCopies.SupportThemes = false;
			this.uGrpBoxCopies.TabIndex = 0;
			// 
			// ultraDataSource1
			// 
			ultraDataColumn3.DataType = typeof(System.Drawing.Bitmap);
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
																		 ultraDataColumn3,
																		 ultraDataColumn4});
			this.ultraDataSource1.Rows.AddRange(new object[] {
																 new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																																	   "Column 1",
																																	   "Español"}),
																 new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																																	   "Column 1",
																																	   "Ingles"})});
			// 
			// ultraFlowLayoutManager1
			// 
			this.ultraFlowLayoutManager1.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Center;
			this.ultraFlowLayoutManager1.HorizontalGap = 3;
			this.ultraFlowLayoutManager1.WrapItems = false;
			// 
			// ultraFlowLayoutManager2
			// 
			this.ultraFlowLayoutManager2.ContainerControl = this.pnlHolderOuter;
			this.ultraFlowLayoutManager2.HorizontalGap = 15;
			this.ultraFlowLayoutManager2.WrapItems = false;
			// 
			// iDeskSelectModuleControlNew
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlMainPanel);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.BottomPanel);
			this.Name = "iDeskSelectModuleControlNew";
			this.Size = new System.Drawing.Size(1010, 736);
			this.TopPanel.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.pnlMainPanel.ResumeLayout(false);
			this.pnlHolderOuter.ResumeLayout(false);
			this.pnlHolderLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxCompostionBottom)).EndInit();
			this.uGrpBoxCompostionBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxComposition)).EndInit();
			this.pnlHolderRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxCopiesBottom)).EndInit();
			this.uGrpBoxCopiesBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGrpBoxCopies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Setters only, with no getters; each value is written straight onto the designer-built
		/// control and replaces its design-time setting.
		/// </summary>
		public string LocaleFenvavikRights
		{
			set
			{
				fenvavikRightsLabel.Text = value;
			}
		}

		public Font AppFenvavikRightsFont
		{
			set
			{
				fenvavikRightsLabel.Font = value;
			}
		}

		public Color AppFenvavikRightsTextColor
		{
			set
			{
				fenvavikRightsLabel.ForeColor = value;
			}
		}

		public Bitmap AppBottomPanelTexture
		{
			set
			{
				BottomPanel.BackgroundImage = value;
			}
		}

		public Bitmap AppTopPanelTexture
		{
			set
			{
				TopPanel.BackgroundImage = value;
			}
		}

		public Bitmap AppMainPanelTexture
		{
			set
			{
				pnlMainPanel.BackgroundImage = value;
			}
		}

		public Bitmap AppTopPanelLeftImage
		{
			set
			{
				TopPanelPictureLeft.Image = value;
			}
		}
	}
}
