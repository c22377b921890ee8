/*
 * Shows terms-of-use text in a read-only, vertically scrolling text box. The text box sits inside
 * a bordered group box, between a header strip with two images and a footer with two styled
 * buttons, and an accept check box is laid out under the group box. A host constructs the control,
 * which builds every child in InitializeComponent, and then configures it only through setter
 * properties. Each setter forwards its value straight to a child control: localized labels, fonts,
 * colors, textures, offsets and click handlers. TermsOfUse reads and writes the displayed text.
 * Only AppTextColor and AppTextFont keep their own state, in the two private fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace fenvavik.iDesk 
{	
	/// <summary>
	/// Terms of use control.
	/// </summary>
	public class iDeskTermsOfUseControlNew : System.Windows.Forms.UserControl
    {
        public fenvavik.CommonControls.BorderPanel MainBackPanel;
        public fenvavik.CommonControls.BorderPanel TopPanel;
        public System.Windows.Forms.PictureBox TopPanelPictureLeft;
        public fenvavik.CommonControls.RoundedInfoPanel panelTerms;
        public System.Windows.Forms.TextBox textTerms;
        public fenvavik.CommonControls.ButtonIDeskNew ButtonRight1;
        public fenvavik.CommonControls.ButtonIDeskNew ButtonRight2;
        public fenvavik.CommonControls.BorderPanel BottomPanel;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSkipTermsOfUse;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPreAccept;
        public System.Windows.Forms.Panel pnlHorizontalLineTop;
        public System.Windows.Forms.Panel pnlHorizontalLineBottom;
        public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
        public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
        public Infragistics.Win.Misc.UltraGroupBox grpBxBorder;
        public Infragistics.Win.Misc.UltraLabel lblTitle;
        public System.Windows.Forms.Panel pnlHorizontalLineTitle;
        public System.Windows.Forms.PictureBox TopPanelPictureRight;

        #region Constructor.		
        /// <summary>
        /// Child controls are public and created only by InitializeComponent, so every forwarding
        /// property below needs the constructor to have finished first.
        /// </summary>
        public iDeskTermsOfUseControlNew()
		{			
			// Must come before any other member is used, because all property setters dereference
			// the child fields that this call assigns.
			InitializeComponent();

            // ResizeRedraw repaints the whole surface on every resize. DoubleBuffer and
            // AllPaintingInWmPaint together paint off-screen and skip the separate background
            // erase, which reduces flicker on this heavily layered layout.
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);			
		}
		#endregion        
        #region Private fields.
        /// <summary>
		/// Obligatory designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Text color.
		/// </summary>
		private System.Drawing.Color textColor;

		/// <summary>
		/// Text font.
		/// </summary>
		private System.Drawing.Font textFont;
        #endregion

        #region Dispose.
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child controls in Controls are disposed by base.Dispose. The components container
			// only holds non-visual designer components, if any were registered.
			if (disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Dispose.

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskTermsOfUseControlNew));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.MainBackPanel = new fenvavik.CommonControls.BorderPanel();
            this.grpBxBorder = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlHorizontalLineTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.textTerms = new System.Windows.Forms.TextBox();
            this.panelTerms = new fenvavik.CommonControls.RoundedInfoPanel();
            this.chkPreAccept = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSkipTermsOfUse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.TopPanel = new fenvavik.CommonControls.BorderPanel();
            this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
            this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
            this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
            this.BottomPanel = new fenvavik.CommonControls.BorderPanel();
            this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
            this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
            this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.MainBackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBxBorder)).BeginInit();
            this.grpBxBorder.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainBackPanel
            // 
            this.MainBackPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainBackPanel.AutoScrollMargin = new System.Drawing.Size(0, 30);
            this.MainBackPanel.BackColor = System.Drawing.Color.White;
            this.MainBackPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Tiled;
            this.MainBackPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.MainBackPanel.Controls.Add(this.grpBxBorder);
            this.MainBackPanel.Controls.Add(this.chkPreAccept);
            this.MainBackPanel.Controls.Add(this.chkSkipTermsOfUse);
            this.MainBackPanel.Location = new System.Drawing.Point(0, 108);
            this.MainBackPanel.Name = "MainBackPanel";
            this.MainBackPanel.Size = new System.Drawing.Size(976, 539);
            this.MainBackPanel.TabIndex = 12;
            // 
            // grpBxBorder
            // 
            this.grpBxBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.grpBxBorder.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Alert;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.grpBxBorder.ContentAreaAppearance = appearance4;
            this.grpBxBorder.Controls.Add(this.pnlHorizontalLineTitle);
            this.grpBxBorder.Controls.Add(this.lblTitle);
            this.grpBxBorder.Controls.Add(this.textTerms);
            this.grpBxBorder.Controls.Add(this.panelTerms);
            this.grpBxBorder.Location = new System.Drawing.Point(168, 24);
            this.grpBxBorder.Name = "grpBxBorder";
            this.grpBxBorder.Size = new System.Drawing.Size(624, 475);
            this.grpBxBorder.SupportThemes = false;
            this.grpBxBorder.TabIndex = 4;
            // 
            // pnlHorizontalLineTitle
            // 
            this.pnlHorizontalLineTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineTitle.Location = new System.Drawing.Point(-8, 32);
            this.pnlHorizontalLineTitle.Name = "pnlHorizontalLineTitle";
            this.pnlHorizontalLineTitle.Size = new System.Drawing.Size(700, 1);
            this.pnlHorizontalLineTitle.TabIndex = 6;
            // 
            // lblTitle
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblTitle.Appearance = appearance5;
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(608, 24);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "panelTerms";
            // 
            // textTerms
            // 
            this.textTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.textTerms.BackColor = System.Drawing.Color.White;
            this.textTerms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textTerms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.textTerms.Location = new System.Drawing.Point(24, 48);
            this.textTerms.MaxLength = 65000;
            this.textTerms.Multiline = true;
            this.textTerms.Name = "textTerms";
            this.textTerms.ReadOnly = true;
            this.textTerms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textTerms.Size = new System.Drawing.Size(576, 407);
            this.textTerms.TabIndex = 1;
            this.textTerms.Text = "Texto  uááá";
            // 
            // panelTerms
            // 
            this.panelTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panelTerms.ContentColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.panelTerms.ContentFont = new System.Drawing.Font("Arial", 8F);
            this.panelTerms.ContentString = "";
            this.panelTerms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.panelTerms.HorizontalTextAlign = System.Drawing.StringAlignment.Center;
            this.panelTerms.InfoBitmapOffsetX = 10;
            this.panelTerms.InfoBitmapOffsetY = 10;
            this.panelTerms.InfoImage = null;
            this.panelTerms.LineColor = System.Drawing.Color.White;
            this.panelTerms.LineWidth = 1F;
            this.panelTerms.Location = new System.Drawing.Point(16, 8);
            this.panelTerms.Name = "panelTerms";
            this.panelTerms.ShadowBackColor = System.Drawing.Color.DarkGray;
            this.panelTerms.ShadowOffsetBottom = 0;
            this.panelTerms.ShadowOffsetLeft = 0;
            this.panelTerms.Size = new System.Drawing.Size(600, 463);
            this.panelTerms.StringsRectOffsetBottom = 5;
            this.panelTerms.StringsRectOffsetLeft = 50;
            this.panelTerms.StringsRectOffsetRight = 10;
            this.panelTerms.StringsRectOffsetTop = 15;
            this.panelTerms.TabIndex = 0;
            this.panelTerms.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.panelTerms.TitleFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTerms.TitleString = "";
            this.panelTerms.VerticalTextAlign = System.Drawing.StringAlignment.Near;
            // 
            // chkPreAccept
            // 
            this.chkPreAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.chkPreAccept.Appearance = appearance6;
            this.chkPreAccept.Location = new System.Drawing.Point(184, 509);
            this.chkPreAccept.Name = "chkPreAccept";
            this.chkPreAccept.Size = new System.Drawing.Size(592, 16);
            this.chkPreAccept.TabIndex = 3;
            this.chkPreAccept.Text = "I accept the terms of use";
            this.chkPreAccept.Visible = true;
            // 
            // chkSkipTermsOfUse
            // 
            this.chkSkipTermsOfUse.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.chkSkipTermsOfUse.Appearance = appearance7;
            this.chkSkipTermsOfUse.Location = new System.Drawing.Point(8, 319);
            this.chkSkipTermsOfUse.Name = "chkSkipTermsOfUse";
            this.chkSkipTermsOfUse.Size = new System.Drawing.Size(144, 16);
            this.chkSkipTermsOfUse.TabIndex = 2;
            this.chkSkipTermsOfUse.Text = "Skip this page next time.";
            this.chkSkipTermsOfUse.Visible = false;
            // 
            // TopPanel
            // 
            this.TopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TiledHorizontal;
            this.TopPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
            this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
            this.TopPanel.Controls.Add(this.TopPanelPictureRight);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(978, 108);
            this.TopPanel.TabIndex = 9;
            // 
            // pnlHorizontalLineTop
            // 
            this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.TopPanelPictureRight.Location = new System.Drawing.Point(634, 0);
            this.TopPanelPictureRight.Name = "TopPanelPictureRight";
            this.TopPanelPictureRight.Size = new System.Drawing.Size(344, 108);
            this.TopPanelPictureRight.TabIndex = 3;
            this.TopPanelPictureRight.TabStop = false;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TiledHorizontal;
            this.BottomPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator2);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator1);
            this.BottomPanel.Controls.Add(this.ButtonRight2);
            this.BottomPanel.Controls.Add(this.ButtonRight1);
            this.BottomPanel.Location = new System.Drawing.Point(0, 650);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(978, 50);
            this.BottomPanel.TabIndex = 10;
            // 
            // pnlHorizontalLineBottom
            // 
            this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(1, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1100, 1);
            this.pnlHorizontalLineBottom.TabIndex = 36;
            // 
            // pnlButtonSeparator2
            // 
            this.pnlButtonSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
            this.pnlButtonSeparator2.Location = new System.Drawing.Point(760, 8);
            this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
            this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 32);
            this.pnlButtonSeparator2.TabIndex = 38;
            // 
            // pnlButtonSeparator1
            // 
            this.pnlButtonSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
            this.pnlButtonSeparator1.Location = new System.Drawing.Point(216, 8);
            this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
            this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
            this.pnlButtonSeparator1.TabIndex = 37;
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.DarkRed;
            appearance1.BackColor2 = System.Drawing.Color.Red;
            appearance1.BorderColor = System.Drawing.Color.White;
            appearance1.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.White;
            this.ButtonRight2.Appearance = appearance1;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010ButtonSeriesExplorer;
            this.ButtonRight2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(24, 8);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.Size = new System.Drawing.Size(168, 32);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 35;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.DarkGreen;
            appearance2.BackColor2 = System.Drawing.Color.YellowGreen;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.ButtonRight1.Appearance = appearance2;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010ButtonSeriesExplorer;
            this.ButtonRight1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight1.Location = new System.Drawing.Point(800, 8);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.Size = new System.Drawing.Size(160, 32);
            this.ButtonRight1.SupportThemes = false;
            this.ButtonRight1.TabIndex = 34;
            this.ButtonRight1.Tag = "CONTINUAR";
            this.ButtonRight1.Text = "Continuar";
            // 
            // iDeskTermsOfUseControlNew
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MainBackPanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "iDeskTermsOfUseControlNew";
            this.Size = new System.Drawing.Size(978, 700);
            this.MainBackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBxBorder)).EndInit();
            this.grpBxBorder.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events.               
        /// <summary>
		/// Button one click assignment.
		/// </summary>
		public System.EventHandler OnButtonRight1Click
		{
			// Each assignment adds another handler and never replaces the earlier ones. Assigning
			// the same delegate twice makes it run twice per click, and this property offers no
			// way to remove a handler.
			set { ButtonRight1.Click += value;}
		}
		
		/// <summary>
		/// Button two click assignment.
		/// </summary>
		public System.EventHandler OnButtonRight2Click
		{
			// Same add-only behavior as OnButtonRight1Click, but wired to ButtonRight2, which the
			// designer labels Cancelar.
			set { ButtonRight2.Click += value;}
		}      			
		#endregion Events.
		
		#region Localized strings.
		/// <summary>
		/// Locale button one.
		/// </summary>
		public string LocaleButtonRight1
		{
			// Replaces the designer text Continuar. Tag keeps CONTINUAR, so code that identifies
			// the button by Tag is unaffected.
			set { ButtonRight1.Text = value;}
		}
		
		/// <summary>
		/// Locale button two.
		/// </summary>
		public string LocaleButtonRight2
		{
			set { ButtonRight2.Text = value;}
		}
		
		/// <summary>
		/// Locale rights text.
		/// </summary>
		public string LocaleFenvavikRights
		{
			set { }	
		}
		
		/// <summary>
		/// Locale title.
		/// </summary>
		public string LocaleTitleTermsOfUse
		{
			// Overwrites the designer placeholder text on the centered title label above the
			// horizontal title line.
			set { lblTitle.Text = value; }
		}

	    /// <summary>
		/// Check box label.
		/// </summary>
		public string LocaleSkipTermsOfUse
		{
			set { chkPreAccept.Text = value; }
		}
		#endregion Locales
        		
		#region Application variables.
		/// <summary>
		/// Image rights font.
		/// </summary>
		public System.Drawing.Font AppFenvavikRightsFont
		{
			set {}
		}

		/// <summary>
		/// Image rights text color.
		/// </summary>
		public System.Drawing.Color AppFenvavikRightsTextColor
		{
			set {}
		}

		/// <summary>
		/// Button one font.
		/// </summary>
		public System.Drawing.Font AppButtonRight1Font
		{
			set {ButtonRight1.Font=value;}
		}

		/// <summary>
		/// Button one color.
		/// </summary>
		public System.Drawing.Color AppButtonRight1TextColor
		{
			// Writes into the Appearance object assigned in InitializeComponent, so the new color
			// combines with that object's green gradient and white border.
			set {ButtonRight1.Appearance.ForeColor=value;}
		}

		/// <summary>
		/// Button one color over.
		/// </summary>
		public System.Drawing.Color AppButtonRight1TextColorOver
		{
			// HotTrackAppearance is the appearance shown while the pointer is over the button. Its
			// ForeColor was set to Color.Empty in the designer.
			set {ButtonRight1.HotTrackAppearance.ForeColor=value;}
		}

		/// <summary>
		/// Button two font.
		/// </summary>
		public System.Drawing.Font AppButtonRight2Font
		{
			set {ButtonRight2.Font=value;}
		}

		/// <summary>
		/// Button two color.
		/// </summary>
		public System.Drawing.Color AppButtonRight2TextColor
		{
			set {ButtonRight2.Appearance.ForeColor=value;}
		}

		/// <summary>
		/// Button two color over.
		/// </summary>
		public System.Drawing.Color AppButtonRight2TextColorOver
		{
			set {ButtonRight2.HotTrackAppearance.ForeColor=value;}
		}

		/// <summary>
		/// Back panel image.
		/// </summary>
		public System.Drawing.Bitmap AppBackMainPanelTexture
		{
			// MainBackPanel uses the Tiled background style set in InitializeComponent, so a small
			// bitmap repeats across the whole 976x539 area.
			set{ MainBackPanel.BackgroundImage = value;}
		}
		
		/// <summary>
		/// Buttons panel image.
		/// </summary>
		public System.Drawing.Bitmap AppButtonPanelTexture
		{
            set { }
		}

		/// <summary>
		/// Bottom panel texture.
		/// </summary>
		public System.Drawing.Bitmap AppBottomPanelTexture
		{
			// Drawn with the TiledHorizontal style that the designer gave BottomPanel.
			set{ BottomPanel.BackgroundImage = value;}
		}

		/// <summary>
		/// Top panel texture.
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelTexture
		{
			set{ TopPanel.BackgroundImage = value;}
		}

		/// <summary>
		/// Top panel left image.
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelLeftImage
		{
			// The PictureBox keeps its default SizeMode, so the bitmap is drawn unscaled from the
			// top-left corner and clipped to 400x108.
			set{ TopPanelPictureLeft.Image = value;}
		}

		/// <summary>
		/// Top panel right image.
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelRightImage
		{
			// This box is anchored Top|Right, so the image stays against the right edge as the
			// control widens.
			set{ TopPanelPictureRight.Image = value;}
		}

		/// <summary>
		/// Bottom Panel logo.
		/// </summary>
		public System.Drawing.Bitmap AppBottomPanelLogo
		{
			set{}
		}

		/// <summary>
		/// Terms panel title color.
		/// </summary>
		public System.Drawing.Color AppPanelTermsTitleColor
		{
			set {panelTerms.ForeColor = value;}
		}

		/// <summary>
		/// Terms panel title font.
		/// </summary>
		public System.Drawing.Font AppPanelTermsTitleFont
		{			
			set{panelTerms.TitleFont = value;}
		}
		
		/// <summary>
		/// Terms panel content color.
		/// </summary>
		public System.Drawing.Color AppPanelTermsContentColor
		{
			// Writes the same panelTerms.ForeColor as AppPanelTermsTitleColor, so whichever of the
			// two is set last decides the color.
			set{ panelTerms.ForeColor = value;}
		}
		
		/// <summary>
		/// Terms panel content font.
		/// </summary>
		public System.Drawing.Font AppPanelTermsContentFont
		{
			set{panelTerms.ContentFont = value;}
		}
		
		/// <summary>
		/// Left offset.
		/// </summary>
		public int AppPanelTermsStringsRectOffsetLeft
		{
			// The designer default is 50. The four StringsRectOffset setters shrink the panel's
			// 600x463 text area by the given margin on each side.
			set{panelTerms.StringsRectOffsetLeft = value;}
		}
		
		/// <summary>
		/// Right offset.
		/// </summary>
		public int AppPanelTermsStringsRectOffsetRight
		{
			set{panelTerms.StringsRectOffsetRight = value;}
		}
		
		/// <summary>
		/// Top offset.
		/// </summary>
		public int AppPanelTermsStringsRectOffsetTop
		{
			set{panelTerms.StringsRectOffsetTop = value;}
		}
		
		/// <summary>
		/// Bottom offset.
		/// </summary>
		public int AppPanelTermsStringsRectOffsetBottom
		{
			set{panelTerms.StringsRectOffsetBottom = value;}
		}
		
		/// <summary>
		/// Horizontal align.
		/// </summary>
		public System.Drawing.StringAlignment AppPanelTermsHorizontalTextAlign
		{
			set{panelTerms.HorizontalTextAlign = value;}
		}
		
		/// <summary>
		/// Vertical align.
		/// </summary>
		public System.Drawing.StringAlignment AppPanelTermsVerticalTextAlign
		{
			set{panelTerms.VerticalTextAlign = value;}
		}

		/// <summary>
		/// Logo image.
		/// </summary>
		public System.Drawing.Bitmap AppPanelTermsLogo
		{
			// The designer starts with no image. Its position comes from the two offsets below,
			// which both default to 10.
			set{panelTerms.InfoImage = value;}
		}
		
		/// <summary>
		/// Logo offset horizontal.
		/// </summary>
		public int AppPanelTermsLogoOffsetX
		{
			set{panelTerms.InfoBitmapOffsetX = value;}
		}
		
		/// <summary>
		/// Logo offset vertical.
		/// </summary>
		public int AppPanelTermsLogoOffsetY
		{
			set{panelTerms.InfoBitmapOffsetY = value;}
		}
		
		/// <summary>
		/// Back color.
		/// </summary>
		public System.Drawing.Color AppPanelTermsBackColor
		{
			set
            { 
                // textTerms lies on top of panelTerms because it was added to grpBxBorder first.
                // Setting both colors keeps the text box from showing as a separate rectangle over
                // the panel.
                panelTerms.BackColor = value;
                textTerms.BackColor = value;
            }
		}
		
		/// <summary>
		/// Line color.
		/// </summary>
		public System.Drawing.Color AppPanelTermsLineColor
		{
			set {panelTerms.LineColor = value;}
		}
		
		/// <summary>
		/// Line width.
		/// </summary>
		public float AppPanelTermsLineWidth
		{
			set{panelTerms.LineWidth = value;}
		}
		#endregion Application variables.

		#region Custom setup properties        
		/// <summary>
		/// Text color.
		/// </summary>
		public System.Drawing.Color AppTextColor
		{
			get{ return textColor;}
			set
			{
				textColor = value;
			}
		}
				
		/// <summary>
		/// Text font.
		/// </summary>
		public System.Drawing.Font AppTextFont
		{
			get{ return textFont;}
			set
			{
				textFont = value;
			}
		}
        
        /// <summary>
		/// TermsOfUse.
		/// </summary>
		public String  TermsOfUse
		{
			// Setting Text in code is not limited by MaxLength 65000, which only caps typed input.
			// Assigning null leaves an empty string.
			get{ return textTerms.Text;}
			set{ textTerms.Text = value;}
		}//TermsOfUse			
		#endregion Custom setup properties
	}
}
