/*
 * A message dialog form with two stacked regions. The top panel holds a centred message label, a
 * progress bar, a title label and a hidden text editor. Below it, a gradient group box holds a
 * one-pixel divider and two buttons. The colour and font properties pass their values straight to
 * those inner controls. Setting Appearance reads colours from a theme object and applies them
 * through the same properties and to the group box.
 */
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.CommonControls;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Message dialog built on fenvavikForm. The caption text and the close, maximise and restore
	/// buttons are turned off in the constructor.
	/// </summary>
	public class MessageBoxViewNew : fenvavikForm
	{
		/// <summary>
		/// Docked to the top at 170 pixels high; AppBackColor1 reads and writes its back colour.
		/// </summary>
		private System.Windows.Forms.Panel pnlTextContainer;
		public UltraGroupBox ultraGroupBox1;
		public Infragistics.Win.Misc.UltraLabel lblSaveDialogTitle;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor txtProjectName;
		private System.ComponentModel.IContainer components;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 buttonRight2;
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar1;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 buttonRight1;
		public Infragistics.Win.Misc.UltraLabel lblMessage;
		private System.Windows.Forms.Panel pnlButtons;
		private UltraFlowLayoutManager ultraFlowLayoutManager1;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Panel pnlHorizontalLine;

		#region Properties

		[Browsable(true)]
		[Category("Personalización")]
		[Bindable(true)]
		[Description("Color de fondo 1")]
		public Color AppBackColor1
		{
			get { return pnlTextContainer.BackColor; }
			set { pnlTextContainer.BackColor = value; }
		}

		[Browsable(true)]
		[Category("Personalización")]
		[Bindable(true)]
		[Description("Color de texto")]
		public Color AppStringsTextColor
		{
			get { return lblMessage.Appearance.ForeColor; }
			set { lblMessage.Appearance.ForeColor = value; }
		}

		[Browsable(true)]
		[Category("Personalización")]
		[Bindable(true)]
		[Description("Fuente del texto")]
		public Font AppStringsTextFont
		{
			get { return lblMessage.Font; }
			set { lblMessage.Font = value; }
		}

		[Browsable(true)]
		[Category("Personalización")]
		[Bindable(true)]
		[Description("Color de la linea")]
		public Color AppLineColor
		{
			get { return pnlHorizontalLine.BackColor; }
			set { pnlHorizontalLine.BackColor = value; }
		}

		/// <summary>
		/// Stays null until Appearance is first set, so the getter returns null before then.
		/// </summary>
		private iDeskMessageBoxAppearanceNew appearance;
		public iDeskMessageBoxAppearanceNew Appearance
		{
			get
			{
				return this.appearance;
			}
			set
			{
				// The field is replaced first, so a null value throws on the getColor calls below
				// after the old theme is already gone.
				this.appearance = value;

				this.AppBackColor1 = this.appearance.AppBackColor1.getColor();
				this.AppLineColor = this.appearance.HorizontalLineColor.getColor();
				// BackColor and BackColor2 are the two ends of the group box fill, behind the
				// divider and buttons.
				this.ultraGroupBox1.Appearance.BackColor = this.appearance.AppGradientStyle1_Colour1.getColor();
				this.ultraGroupBox1.Appearance.BackColor2 = this.appearance.AppGradientStyle1_Colour2.getColor();
			}
		}
		#endregion

		#region Constructor and cleaning functions
		public MessageBoxViewNew()
		{
			InitializeComponent();

            // Cleared after InitializeComponent, which sets the caption to the class name.
            this.lblFormCaption.Text = "";

            this.ShowCaptionCloseButton = false; // false to disable all
            this.AllowMaxRestoreWindow = false; // false to disable max and restore
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the two buttons and the flow layout manager, which were constructed
			// with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Visual Studio Generated code

		/// <summary>
		/// The flow layout manager arranges both buttons inside pnlButtons, 40 pixels apart
		/// horizontally.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fenvavik.iDesk.MessageBoxViewNew));
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            this.pnlTextContainer = new System.Windows.Forms.Panel();
            this.lblSaveDialogTitle = new Infragistics.Win.Misc.UltraLabel();
            this.txtProjectName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMessage = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.buttonRight1 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.buttonRight2 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.pnlHorizontalLine = new System.Windows.Forms.Panel();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.pnlTextContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectName)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(536, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(117, 16);
            this.lblFormCaption.Text = "MessageBoxViewNew";
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.Name = "btnCloseForm";
            // 
            // btnMaxForm
            // 
            this.btnMaxForm.Name = "btnMaxForm";
            // 
            // btnRestoreForm
            // 
            this.btnRestoreForm.Name = "btnRestoreForm";
            // 
            // btnMinimizeForm
            // 
            this.btnMinimizeForm.Location = new System.Drawing.Point(35, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // pnlTextContainer
            // 
            this.pnlTextContainer.Controls.Add(this.lblSaveDialogTitle);
            this.pnlTextContainer.Controls.Add(this.txtProjectName);
            this.pnlTextContainer.Controls.Add(this.lblMessage);
            this.pnlTextContainer.Controls.Add(this.panel2);
            this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
            this.pnlTextContainer.Name = "pnlTextContainer";
            this.pnlTextContainer.Size = new System.Drawing.Size(536, 170);
            this.pnlTextContainer.TabIndex = 17;
            // 
            // lblSaveDialogTitle
            // 
            this.lblSaveDialogTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance58.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.lblSaveDialogTitle.Appearance = appearance58;
            this.lblSaveDialogTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveDialogTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSaveDialogTitle.Location = new System.Drawing.Point(115, 59);
            this.lblSaveDialogTitle.Name = "lblSaveDialogTitle";
            this.lblSaveDialogTitle.Size = new System.Drawing.Size(141, 20);
            this.lblSaveDialogTitle.TabIndex = 9;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance59.BackColor = System.Drawing.Color.Transparent;
            this.txtProjectName.Appearance = appearance59;
            this.txtProjectName.Location = new System.Drawing.Point(107, 83);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(337, 21);
            this.txtProjectName.TabIndex = 8;
            this.txtProjectName.Visible = false;
            // 
            // lblMessage
            // 
            appearance65.TextHAlignAsString = "Center";
            appearance65.TextVAlignAsString = "Middle";
            this.lblMessage.Appearance = appearance65;
            this.lblMessage.Location = new System.Drawing.Point(72, 32);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 112);
            this.lblMessage.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Location = new System.Drawing.Point(32, 144);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(472, 24);
            this.panel2.TabIndex = 11;
            // 
            // progressBar1
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            this.progressBar1.Appearance = appearance67;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            appearance78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.progressBar1.FillAppearance = appearance78;
            this.progressBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(472, 24);
            this.progressBar1.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.progressBar1.SupportThemes = false;
            this.progressBar1.TabIndex = 7;
            this.progressBar1.Text = "[Formatted]";
            // 
            // buttonRight1
            // 
            this.buttonRight1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance79.BorderColor = System.Drawing.Color.Transparent;
            this.buttonRight1.Appearance = appearance79;
            this.buttonRight1.BackColor = System.Drawing.Color.Transparent;
            this.buttonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.buttonRight1.Cursor = System.Windows.Forms.Cursors.Default;
            appearance66.BorderColor = System.Drawing.Color.Transparent;
            this.buttonRight1.HotTrackAppearance = appearance66;
            this.buttonRight1.HotTracking = true;
            this.buttonRight1.ImageSize = new System.Drawing.Size(33, 28);
            this.buttonRight1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRight1.Location = new System.Drawing.Point(268, 10);
            this.buttonRight1.Name = "buttonRight1";
            this.buttonRight1.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonRight1.ShapeImage")));
            this.buttonRight1.ShowFocusRect = false;
            this.buttonRight1.ShowOutline = false;
            this.buttonRight1.Size = new System.Drawing.Size(162, 22);
            this.buttonRight1.SupportThemes = false;
            this.buttonRight1.TabIndex = 9;
            this.buttonRight1.Text = "iDeskInfraButtonStyle31";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.NoBorderFilled;
            this.ultraGroupBox1.Controls.Add(this.pnlButtons);
            this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 200);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(536, 68);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 18;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.BackColor = System.Drawing.Color.Transparent;
            this.pnlButtons.Controls.Add(this.buttonRight2);
            this.pnlButtons.Controls.Add(this.buttonRight1);
            this.pnlButtons.Location = new System.Drawing.Point(16, 16);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(496, 48);
            this.pnlButtons.TabIndex = 10;
            // 
            // buttonRight2
            // 
            this.buttonRight2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance80.BorderColor = System.Drawing.Color.Transparent;
            this.buttonRight2.Appearance = appearance80;
            this.buttonRight2.BackColor = System.Drawing.Color.Transparent;
            this.buttonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.buttonRight2.Cursor = System.Windows.Forms.Cursors.Default;
            appearance81.BorderColor = System.Drawing.Color.Transparent;
            this.buttonRight2.HotTrackAppearance = appearance81;
            this.buttonRight2.HotTracking = true;
            this.buttonRight2.ImageSize = new System.Drawing.Size(33, 28);
            this.buttonRight2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRight2.Location = new System.Drawing.Point(66, 10);
            this.buttonRight2.Name = "buttonRight2";
            this.buttonRight2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonRight2.ShapeImage")));
            this.buttonRight2.ShowFocusRect = false;
            this.buttonRight2.ShowOutline = false;
            this.buttonRight2.Size = new System.Drawing.Size(162, 22);
            this.buttonRight2.SupportThemes = false;
            this.buttonRight2.TabIndex = 8;
            this.buttonRight2.Text = "buttonRight2";
            // 
            // pnlHorizontalLine
            // 
            this.pnlHorizontalLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHorizontalLine.Location = new System.Drawing.Point(1, 2);
            this.pnlHorizontalLine.Name = "pnlHorizontalLine";
            this.pnlHorizontalLine.Size = new System.Drawing.Size(534, 1);
            this.pnlHorizontalLine.TabIndex = 1;
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this.pnlButtons;
            this.ultraFlowLayoutManager1.HorizontalGap = 40;
            this.ultraFlowLayoutManager1.VerticalGap = 10;
            // 
            // MessageBoxViewNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.pnlTextContainer);
            this.Name = "MessageBoxViewNew";
            this.Text = "MessageBoxViewNew";
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.pnlTextContainer, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            this.pnlTextContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectName)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
