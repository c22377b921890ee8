/*
 * A full-screen 1024x768 control that asks where to save the work and offers two destinations,
 * each an image button with a caption, plus a back button. All layout and images come from
 * InitializeComponent and embedded resources, and no events are wired here. The setters at the end
 * replace top-panel artwork after construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using fenvavik.CommonControls;
using fenvavik.WiewInterfaces;

namespace fenvavik.iDesk
{
	public class iDeskOrderOutput : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Label lbMainTitle;
		public Infragistics.Win.Misc.UltraButton btnSaveToFolder;
		public Infragistics.Win.Misc.UltraButton btnSaveToCD;
		public PanelEx BottomPanel;
		public System.Windows.Forms.PictureBox bottomPanelLogo;
		public System.Windows.Forms.Label fenvavikRightsLabel;
		public PanelEx ButtonPanel;
		public System.Windows.Forms.Label lbUserInfo;
		public System.Windows.Forms.Label lbSaveToCD;
		public System.Windows.Forms.Label lbSaveToFolder;
		public PanelEx TopPanel;
		public System.Windows.Forms.PictureBox TopPanelPictureLeft;
		public System.Windows.Forms.PictureBox TopPanelPictureRight;
		/// <summary>
		/// Docked Fill, so it takes what the docked panels leave: 768 - 116 (top) - 26 - 26 (two
		/// bottom panels) = 600 pixels high.
		/// </summary>
		public PanelEx pnlMainPanel;
		public PanelEx pnlMainTitle;
		public PanelEx pnlUserInfo;
        public System.Windows.Forms.Label lbGoBack;
        public Infragistics.Win.Misc.UltraButton btnGoBack;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public iDeskOrderOutput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public iDeskOrderOutput(iDeskOrderOutputLocalization locale)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on explicit disposal, but base.Dispose runs in
			// every case.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskOrderOutput));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.lbMainTitle = new System.Windows.Forms.Label();
			this.btnSaveToFolder = new Infragistics.Win.Misc.UltraButton();
			this.btnSaveToCD = new Infragistics.Win.Misc.UltraButton();
			this.BottomPanel = new fenvavik.CommonControls.PanelEx();
			this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
			this.fenvavikRightsLabel = new System.Windows.Forms.Label();
			this.ButtonPanel = new fenvavik.CommonControls.PanelEx();
			this.lbGoBack = new System.Windows.Forms.Label();
			this.lbUserInfo = new System.Windows.Forms.Label();
			this.lbSaveToCD = new System.Windows.Forms.Label();
			this.lbSaveToFolder = new System.Windows.Forms.Label();
			this.TopPanel = new fenvavik.CommonControls.PanelEx();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
			this.pnlMainPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlUserInfo = new fenvavik.CommonControls.PanelEx();
			this.pnlMainTitle = new fenvavik.CommonControls.PanelEx();
			this.btnGoBack = new Infragistics.Win.Misc.UltraButton();
			this.BottomPanel.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.pnlMainPanel.SuspendLayout();
			this.pnlUserInfo.SuspendLayout();
			this.pnlMainTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbMainTitle
			// 
			this.lbMainTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbMainTitle.BackColor = System.Drawing.Color.Transparent;
			this.lbMainTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lbMainTitle.ForeColor = System.Drawing.Color.White;
			this.lbMainTitle.Location = new System.Drawing.Point(8, 8);
			this.lbMainTitle.Name = "lbMainTitle";
			this.lbMainTitle.Size = new System.Drawing.Size(648, 40);
			this.lbMainTitle.TabIndex = 5;
			this.lbMainTitle.Text = "¿Donde quiere guardar su trabajo?";
			this.lbMainTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnSaveToFolder
			// 
			this.btnSaveToFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToFolder.Appearance = appearance1;
			this.btnSaveToFolder.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveToFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToFolder.HotTrackAppearance = appearance2;
			this.btnSaveToFolder.HotTracking = true;
			this.btnSaveToFolder.Location = new System.Drawing.Point(369, 96);
			this.btnSaveToFolder.Name = "btnSaveToFolder";
			this.btnSaveToFolder.ShowFocusRect = false;
			this.btnSaveToFolder.ShowOutline = false;
			this.btnSaveToFolder.Size = new System.Drawing.Size(210, 127);
			this.btnSaveToFolder.SupportThemes = false;
			this.btnSaveToFolder.TabIndex = 17;
			// 
			// btnSaveToCD
			// 
			this.btnSaveToCD.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
			appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToCD.Appearance = appearance3;
			this.btnSaveToCD.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveToCD.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnSaveToCD.HotTrackAppearance = appearance4;
			this.btnSaveToCD.HotTracking = true;
			this.btnSaveToCD.Location = new System.Drawing.Point(78, 96);
			this.btnSaveToCD.Name = "btnSaveToCD";
			this.btnSaveToCD.ShowFocusRect = false;
			this.btnSaveToCD.ShowOutline = false;
			this.btnSaveToCD.Size = new System.Drawing.Size(212, 139);
			this.btnSaveToCD.SupportThemes = false;
			this.btnSaveToCD.TabIndex = 17;
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.Color.White;
			this.BottomPanel.Controls.Add(this.bottomPanelLogo);
			this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 742);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1024, 26);
			this.BottomPanel.TabIndex = 21;
			// 
			// bottomPanelLogo
			// 
			this.bottomPanelLogo.BackColor = System.Drawing.Color.Transparent;
			this.bottomPanelLogo.Location = new System.Drawing.Point(8, 0);
			this.bottomPanelLogo.Name = "bottomPanelLogo";
			this.bottomPanelLogo.Size = new System.Drawing.Size(184, 26);
			this.bottomPanelLogo.TabIndex = 1;
			this.bottomPanelLogo.TabStop = false;
			// 
			// fenvavikRightsLabel
			// 
			this.fenvavikRightsLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
			this.fenvavikRightsLabel.Location = new System.Drawing.Point(403, 0);
			this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
			this.fenvavikRightsLabel.Size = new System.Drawing.Size(595, 26);
			this.fenvavikRightsLabel.TabIndex = 0;
			this.fenvavikRightsLabel.Text = "fenvavikRights";
			this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.BackColor = System.Drawing.Color.White;
			this.ButtonPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonPanel.BackgroundImage")));
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 716);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(1024, 26);
			this.ButtonPanel.TabIndex = 22;
			// 
			// lbGoBack
			// 
			this.lbGoBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbGoBack.BackColor = System.Drawing.Color.Transparent;
			this.lbGoBack.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbGoBack.ForeColor = System.Drawing.Color.DarkGray;
			this.lbGoBack.Location = new System.Drawing.Point(848, 568);
			this.lbGoBack.Name = "lbGoBack";
			this.lbGoBack.Size = new System.Drawing.Size(120, 24);
			this.lbGoBack.TabIndex = 23;
			this.lbGoBack.Text = "Volver";
			this.lbGoBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUserInfo
            // 
            this.lbUserInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbUserInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbUserInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbUserInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lbUserInfo.Location = new System.Drawing.Point(64, 30);
            this.lbUserInfo.Name = "lbUserInfo";
            this.lbUserInfo.Size = new System.Drawing.Size(704, 40);
            this.lbUserInfo.TabIndex = 5;
            this.lbUserInfo.Text = "Seleccione alguna de las opciones";
            this.lbUserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSaveToCD
            // 
            this.lbSaveToCD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbSaveToCD.BackColor = System.Drawing.Color.Transparent;
            this.lbSaveToCD.Font = new System.Drawing.Font("Arial", 9F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSaveToCD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lbSaveToCD.Image = ((System.Drawing.Image)(resources.GetObject("lbSaveToCD.Image")));
            this.lbSaveToCD.Location = new System.Drawing.Point(76, 232);
            this.lbSaveToCD.Name = "lbSaveToCD";
            this.lbSaveToCD.Size = new System.Drawing.Size(216, 60);
            this.lbSaveToCD.TabIndex = 25;
            this.lbSaveToCD.Text = "Guardar en CD";
            this.lbSaveToCD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSaveToFolder
            // 
            this.lbSaveToFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbSaveToFolder.BackColor = System.Drawing.Color.Transparent;
            this.lbSaveToFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbSaveToFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lbSaveToFolder.Image = ((System.Drawing.Image)(resources.GetObject("lbSaveToFolder.Image")));
            this.lbSaveToFolder.Location = new System.Drawing.Point(366, 232);
            this.lbSaveToFolder.Name = "lbSaveToFolder";
            this.lbSaveToFolder.Size = new System.Drawing.Size(216, 60);
            this.lbSaveToFolder.TabIndex = 26;
            this.lbSaveToFolder.Text = "Guardar en Disco";
            this.lbSaveToFolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Both;
            this.TopPanel.Controls.Add(this.TopPanelPictureRight);
            this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1024, 116);
            this.TopPanel.TabIndex = 27;
            // 
            // TopPanelPictureRight
            // 
            this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureRight.Location = new System.Drawing.Point(676, 0);
            this.TopPanelPictureRight.Name = "TopPanelPictureRight";
            this.TopPanelPictureRight.Size = new System.Drawing.Size(348, 108);
            this.TopPanelPictureRight.TabIndex = 1;
            this.TopPanelPictureRight.TabStop = false;
            // 
            // TopPanelPictureLeft
            // 
            this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
            this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
            this.TopPanelPictureLeft.Size = new System.Drawing.Size(341, 108);
            this.TopPanelPictureLeft.TabIndex = 0;
            this.TopPanelPictureLeft.TabStop = false;
            // 
            // pnlMainPanel
            // 
            this.pnlMainPanel.BackColor = System.Drawing.Color.White;
            this.pnlMainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainPanel.BackgroundImage")));
            this.pnlMainPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Vertical;
            this.pnlMainPanel.Controls.Add(this.pnlUserInfo);
            this.pnlMainPanel.Controls.Add(this.pnlMainTitle);
            this.pnlMainPanel.Controls.Add(this.btnGoBack);
            this.pnlMainPanel.Controls.Add(this.lbGoBack);
            this.pnlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainPanel.Location = new System.Drawing.Point(0, 116);
            this.pnlMainPanel.Name = "pnlMainPanel";
            this.pnlMainPanel.Size = new System.Drawing.Size(1024, 600);
            this.pnlMainPanel.TabIndex = 28;
            // 
            // pnlUserInfo
            // 
            this.pnlUserInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUserInfo.BackgroundImage")));
            this.pnlUserInfo.Controls.Add(this.lbUserInfo);
            this.pnlUserInfo.Location = new System.Drawing.Point(119, 20);
            this.pnlUserInfo.Name = "pnlUserInfo";
            this.pnlUserInfo.Size = new System.Drawing.Size(786, 78);
            this.pnlUserInfo.TabIndex = 28;
            // 
            // pnlMainTitle
            // 
            this.pnlMainTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMainTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainTitle.BackgroundImage")));
            this.pnlMainTitle.Controls.Add(this.lbMainTitle);
            this.pnlMainTitle.Controls.Add(this.btnSaveToCD);
            this.pnlMainTitle.Controls.Add(this.btnSaveToFolder);
            this.pnlMainTitle.Controls.Add(this.lbSaveToFolder);
            this.pnlMainTitle.Controls.Add(this.lbSaveToCD);
            this.pnlMainTitle.Location = new System.Drawing.Point(172, 108);
            this.pnlMainTitle.Name = "pnlMainTitle";
            this.pnlMainTitle.Size = new System.Drawing.Size(664, 357);
            this.pnlMainTitle.TabIndex = 27;
            // 
            // btnGoBack
            // 
            this.btnGoBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnGoBack.Appearance = appearance5;
            this.btnGoBack.BackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnGoBack.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnGoBack.HotTrackAppearance = appearance6;
            this.btnGoBack.HotTracking = true;
            this.btnGoBack.Location = new System.Drawing.Point(872, 504);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.ShowFocusRect = false;
            this.btnGoBack.ShowOutline = false;
            this.btnGoBack.Size = new System.Drawing.Size(62, 64);
            this.btnGoBack.SupportThemes = false;
            this.btnGoBack.TabIndex = 29;
            // 
            // iDeskOrderOutput
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainPanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "iDeskOrderOutput";
            this.Size = new System.Drawing.Size(1024, 768);
            this.BottomPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.pnlMainPanel.ResumeLayout(false);
            this.pnlUserInfo.ResumeLayout(false);
            this.pnlMainTitle.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region App Customization
		/// <summary>
		/// Write-only. Replaces the resource texture that TopPanel tiles both horizontally and
		/// vertically.
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelTexture
		{
            set { TopPanel.BackgroundImage = value;}
		}
		public System.Drawing.Bitmap AppTopPanelLeftImage
		{
            set { TopPanelPictureLeft.Image = value; }
		}
		public System.Drawing.Bitmap AppTopPanelRightImage
		{
            // The right picture box is anchored top-right, so a new image stays against the right
            // edge when the control resizes.
            set { TopPanelPictureRight.Image = value; }
		}
		#endregion
    }
}
