/*
 * Lays out a 1024x768 output-choice screen: a themed top banner, a centred area with large image
 * buttons and labelled buttons for saving to CD or disk, and a bottom bar with a status label,
 * cancel and back buttons. No event handlers are wired here, so callers attach behaviour through
 * the public controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;


using fenvavik.CommonControls;
using fenvavik.classes;

namespace fenvavik.iDesk
{
	public class iDeskOrderOutputNew : System.Windows.Forms.UserControl
	{

		#region "Controles Diseño"
		public fenvavik.CommonControls.PanelEx BottomPanel;
		public System.Windows.Forms.Label lbUserInfo;
		public fenvavik.CommonControls.PanelEx TopPanel;
		public System.Windows.Forms.PictureBox TopPanelPictureLeft;
		public fenvavik.CommonControls.PanelEx pnlMainPanel;
		public fenvavik.CommonControls.PanelEx pnlMainTitle;
		public Infragistics.Win.Misc.UltraButton btnGoBack;
		public System.Windows.Forms.Panel pnlHorizontalLineTop;
		public System.Windows.Forms.Panel pnlHorizontalLineBottom;
		public Infragistics.Win.Misc.UltraButton btnSaveToFolder;
		public Infragistics.Win.Misc.UltraButton btnSaveToFolder2;
		public Infragistics.Win.Misc.UltraButton btnSaveToCD;
		public Infragistics.Win.Misc.UltraButton btnSaveToCD2;
		public Infragistics.Win.Misc.UltraGroupBox grpBoxCD;
		public Infragistics.Win.Misc.UltraGroupBox grpBoxDisc;
		public fenvavik.CommonControls.PanelEx pnlBtnSeparator1;
		public PictureBox TopPanelPictureRight;
		public ButtonIDeskNew ButtonRight2;		
		#endregion

		

		
		private System.ComponentModel.Container components = null;
		
		public iDeskOrderOutputNew()
        {
            InitializeComponent();
        }

		
		public iDeskOrderOutputNew(iDeskOrderOutputLocalization locale) {
			InitializeComponent();
        }
		
		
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
		
		#region "Métodos update imagenes Theme"
		/// <summary>
		/// Setter-only theme hook: the image replaces TopPanel's background, which repeats in both
		/// directions.
		/// </summary>
		public Bitmap AppTopPanelTexture
		{
			set{TopPanel.BackgroundImage=value;}
		}

		public Bitmap AppTopPanelLeftImage
		{
			set{this.TopPanelPictureLeft.Image=value;}
		}

	
		public Bitmap AppTopPanelRightImage
		{
			set{this.TopPanelPictureRight.Image=value;}
		}

		#endregion

		#region "Mètodo InitializeComponent"
		/// <summary>
		/// pnlMainPanel is added before the docked bars, so it is docked last and fills the 610
		/// pixels they leave (768 - 108 - 50).
		/// </summary>
		private void InitializeComponent()
		{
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
			this.btnSaveToFolder = new Infragistics.Win.Misc.UltraButton();
			this.btnSaveToCD = new Infragistics.Win.Misc.UltraButton();
			this.BottomPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlBtnSeparator1 = new fenvavik.CommonControls.PanelEx();
			this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
			this.lbUserInfo = new System.Windows.Forms.Label();
			this.btnGoBack = new Infragistics.Win.Misc.UltraButton();
			this.TopPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
			this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.pnlMainPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlMainTitle = new fenvavik.CommonControls.PanelEx();
			this.grpBoxDisc = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnSaveToFolder2 = new Infragistics.Win.Misc.UltraButton();
			this.grpBoxCD = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnSaveToCD2 = new Infragistics.Win.Misc.UltraButton();
			this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
			this.BottomPanel.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.pnlMainPanel.SuspendLayout();
			this.pnlMainTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpBoxDisc)).BeginInit();
			this.grpBoxDisc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpBoxCD)).BeginInit();
			this.grpBoxCD.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSaveToFolder
			// 
			this.btnSaveToFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToFolder.Appearance = appearance1;
			this.btnSaveToFolder.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveToFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToFolder.HotTrackAppearance = appearance2;
			this.btnSaveToFolder.HotTracking = true;
			this.btnSaveToFolder.ImageSize = new System.Drawing.Size(188, 188);
			this.btnSaveToFolder.Location = new System.Drawing.Point(400, 51);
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
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToCD.Appearance = appearance3;
			this.btnSaveToCD.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveToCD.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToCD.HotTrackAppearance = appearance4;
			this.btnSaveToCD.HotTracking = true;
			this.btnSaveToCD.ImageSize = new System.Drawing.Size(188, 188);
			this.btnSaveToCD.Location = new System.Drawing.Point(88, 51);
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
			this.BottomPanel.Controls.Add(this.btnGoBack);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 718);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1024, 50);
			this.BottomPanel.TabIndex = 21;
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
			this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 0);
			this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
			this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1100, 1);
			this.pnlHorizontalLineBottom.TabIndex = 30;
			// 
			// lbUserInfo
			// 
			this.lbUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbUserInfo.BackColor = System.Drawing.Color.Transparent;
			this.lbUserInfo.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.lbUserInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.lbUserInfo.Location = new System.Drawing.Point(224, 4);
			this.lbUserInfo.Name = "lbUserInfo";
			this.lbUserInfo.Size = new System.Drawing.Size(512, 40);
			this.lbUserInfo.TabIndex = 5;
			this.lbUserInfo.Text = "Seleccione alguna de las opciones";
			this.lbUserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnGoBack
			// 
			this.btnGoBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnGoBack.Appearance = appearance5;
			this.btnGoBack.BackColor = System.Drawing.Color.Transparent;
			this.btnGoBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnGoBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnGoBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.btnGoBack.HotTrackAppearance = appearance6;
			this.btnGoBack.HotTracking = true;
			this.btnGoBack.ImageSize = new System.Drawing.Size(40, 24);
			this.btnGoBack.Location = new System.Drawing.Point(848, 8);
			this.btnGoBack.Name = "btnGoBack";
			this.btnGoBack.ShowFocusRect = false;
			this.btnGoBack.ShowOutline = false;
			this.btnGoBack.Size = new System.Drawing.Size(136, 36);
			this.btnGoBack.SupportThemes = false;
			this.btnGoBack.TabIndex = 29;
			this.btnGoBack.Text = "Volver";
			// 
			// TopPanel
			// 
			this.TopPanel.BackColor = System.Drawing.Color.White;
			this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
			this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Both;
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
			this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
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
			this.pnlMainPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontally;
			this.pnlMainPanel.Controls.Add(this.pnlMainTitle);
			this.pnlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainPanel.Location = new System.Drawing.Point(0, 108);
			this.pnlMainPanel.Name = "pnlMainPanel";
			this.pnlMainPanel.Size = new System.Drawing.Size(1024, 610);
			this.pnlMainPanel.TabIndex = 28;
			// 
			// pnlMainTitle
			// 
			this.pnlMainTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pnlMainTitle.Controls.Add(this.grpBoxDisc);
			this.pnlMainTitle.Controls.Add(this.grpBoxCD);
			this.pnlMainTitle.Controls.Add(this.btnSaveToCD);
			this.pnlMainTitle.Controls.Add(this.btnSaveToFolder);
			this.pnlMainTitle.Location = new System.Drawing.Point(172, 137);
			this.pnlMainTitle.Name = "pnlMainTitle";
			this.pnlMainTitle.Size = new System.Drawing.Size(664, 357);
			this.pnlMainTitle.TabIndex = 27;
			// 
			// grpBoxDisc
			// 
			appearance7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance7.BackColor2 = System.Drawing.Color.White;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grpBoxDisc.Appearance = appearance7;
			this.grpBoxDisc.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedBold2;
			appearance8.BorderColor = System.Drawing.Color.Transparent;
			this.grpBoxDisc.ContentAreaAppearance = appearance8;
			this.grpBoxDisc.Controls.Add(this.btnSaveToFolder2);
			this.grpBoxDisc.Location = new System.Drawing.Point(360, 260);
			this.grpBoxDisc.Name = "grpBoxDisc";
			this.grpBoxDisc.Size = new System.Drawing.Size(280, 85);
			this.grpBoxDisc.SupportThemes = false;
			this.grpBoxDisc.TabIndex = 30;
			// 
			// btnSaveToFolder2
			// 
			appearance9.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance9.FontData.BoldAsString = "True";
			appearance9.FontData.Name = "Arial";
			appearance9.FontData.SizeInPoints = 8F;
			appearance9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToFolder2.Appearance = appearance9;
			this.btnSaveToFolder2.BackColor = System.Drawing.Color.Transparent;
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.btnSaveToFolder2.HotTrackAppearance = appearance10;
			this.btnSaveToFolder2.HotTracking = true;
			this.btnSaveToFolder2.ImageSize = new System.Drawing.Size(40, 24);
			this.btnSaveToFolder2.Location = new System.Drawing.Point(16, 8);
			this.btnSaveToFolder2.Name = "btnSaveToFolder2";
			this.btnSaveToFolder2.Size = new System.Drawing.Size(208, 56);
			this.btnSaveToFolder2.SupportThemes = false;
			this.btnSaveToFolder2.TabIndex = 28;
			this.btnSaveToFolder2.Text = "Guardar en Disco";
			// 
			// grpBoxCD
			// 
			appearance11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance11.BackColor2 = System.Drawing.Color.White;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grpBoxCD.Appearance = appearance11;
			this.grpBoxCD.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedBold2;
			appearance12.BorderColor = System.Drawing.Color.Transparent;
			this.grpBoxCD.ContentAreaAppearance = appearance12;
			this.grpBoxCD.Controls.Add(this.btnSaveToCD2);
			this.grpBoxCD.Location = new System.Drawing.Point(40, 260);
			this.grpBoxCD.Name = "grpBoxCD";
			this.grpBoxCD.Size = new System.Drawing.Size(280, 85);
			this.grpBoxCD.SupportThemes = false;
			this.grpBoxCD.TabIndex = 29;
			// 
			// btnSaveToCD2
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance13.FontData.BoldAsString = "True";
			appearance13.FontData.Name = "Arial";
			appearance13.FontData.SizeInPoints = 8F;
			appearance13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			appearance13.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance13.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToCD2.Appearance = appearance13;
			this.btnSaveToCD2.BackColor = System.Drawing.Color.Transparent;
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			this.btnSaveToCD2.HotTrackAppearance = appearance14;
			this.btnSaveToCD2.HotTracking = true;
			this.btnSaveToCD2.ImageSize = new System.Drawing.Size(40, 24);
			this.btnSaveToCD2.Location = new System.Drawing.Point(16, 8);
			this.btnSaveToCD2.Name = "btnSaveToCD2";
			this.btnSaveToCD2.ShowFocusRect = false;
			this.btnSaveToCD2.ShowOutline = false;
			this.btnSaveToCD2.Size = new System.Drawing.Size(208, 56);
			this.btnSaveToCD2.SupportThemes = false;
			this.btnSaveToCD2.TabIndex = 27;
			this.btnSaveToCD2.Text = "Guardar en CD";
			// 
			// ButtonRight2
			// 
			this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance15.BackColor = System.Drawing.Color.Transparent;
			appearance15.BorderColor = System.Drawing.Color.Transparent;
			appearance15.BorderColor3DBase = System.Drawing.Color.Transparent;
			appearance15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			appearance15.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ButtonRight2.Appearance = appearance15;
			this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
			this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.ButtonRight2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ButtonRight2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			this.ButtonRight2.HotTrackAppearance = appearance16;
			this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
			this.ButtonRight2.HotTracking = true;
			this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
			this.ButtonRight2.Location = new System.Drawing.Point(8, 8);
			this.ButtonRight2.Name = "ButtonRight2";
			this.ButtonRight2.ShowFocusRect = false;
			this.ButtonRight2.ShowOutline = false;
			this.ButtonRight2.Size = new System.Drawing.Size(157, 34);
			this.ButtonRight2.SupportThemes = false;
			this.ButtonRight2.TabIndex = 41;
			this.ButtonRight2.Tag = "CANCELAR";
			this.ButtonRight2.Text = "Cancelar";			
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
			this.pnlMainTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpBoxDisc)).EndInit();
			this.grpBoxDisc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpBoxCD)).EndInit();
			this.grpBoxCD.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
