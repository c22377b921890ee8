/*
 * A message dialog built on fenvavikForm that shows a message, an error or info icon, and either a
 * plain help tip or a text with clickable links, above a row of action buttons. Callers fill the
 * public labels and buttons directly and set the tip, message type and Appearance through
 * properties. The colour and font properties push their values into several child controls at
 * once. Every property touches controls that InitializeComponent creates, so they work only after
 * the constructor has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Summary description for MessageBoxErrorView.
	/// </summary>
	public class MessageBoxErrorView : fenvavik.CommonControls.fenvavikForm
	{
		
		/// <summary>
		/// Written only through SetException and read back only through the Exception property.
		/// </summary>
		private System.Exception ex;
		private System.Windows.Forms.Panel pnlTextContainer;
		/// <summary>
		/// Fills the area below the text panel and holds the separator line and the button panel;
		/// Appearance sets its two gradient colours.
		/// </summary>
		public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.ComponentModel.IContainer components;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 buttonRight2;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 buttonRight1;
		public Infragistics.Win.Misc.UltraLabel lblMessage;
		private System.Windows.Forms.Panel pnlButtons;
		/// <summary>
		/// Places the children of pnlButtons in one row without wrapping, with 30-pixel gaps
		/// between them.
		/// </summary>
		private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
		public System.Windows.Forms.Panel pnlHorizontalLine;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnNotify;
		public Infragistics.Win.Misc.UltraLabel lbUserTip;
		private System.Windows.Forms.LinkLabel lbUserTipLink;
		/// <summary>
		/// pbErrorIcon and pbInfoIcon share location 10,48, so the constructor and TheMessageType
		/// keep exactly one of them visible.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pbErrorIcon;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pbInfoIcon;
		/// <summary>
		/// Stays null until Appearance is assigned, so the Appearance getter returns null before
		/// that.
		/// </summary>
		private iDeskMessageBoxAppearanceNew	appearance;

		private void SetException(System.Exception ex)
		{
			this.ex = ex;
		}

		public System.Exception Exception
		{
			get { return ex; }
			set { SetException(value); }
		}

		public string UserTip
		{
			set
			{
				// A null or empty tip hides the tip label, leaving no help text shown.
				if (value != null && value != "")
				{
					lbUserTip.Text = value;
					lbUserTip.Visible = true;
				}
				else
					lbUserTip.Visible = false;

				// Both labels sit at the same spot (104,88, 424x96), so only one of them may be
				// visible. Setting a plain tip always hides the link label.
				lbUserTipLink.Visible = false;	// cuando se muestra el texto, se oculta el link
			}
		}

		/// <summary>
		/// Hides the plain tip and turns the first occurrence of each keynames[i] in linktext into
		/// a link to keylinks[i]. For example, linktext "See help page" with keyname "help" gives a
		/// link at start 4, length 4. Names not found in the text are skipped. If Links.Add throws,
		/// for example on an overlapping range or a missing keylinks entry, that link is dropped
		/// and the rest are still added.
		/// </summary>
		public void SetUserTipLink(string linktext, string[] keynames, string[] keylinks)
		{
			lbUserTip.Visible = false;
			lbUserTipLink.Visible = true;
			lbUserTipLink.Text = linktext;
			// Each keynames entry is matched with keylinks at the same index.
			for(int i = 0; i < keynames.Length; ++i)
			{
				int start = linktext.IndexOf(keynames[i]);
				int length = keynames[i].Length;
				if (start != -1)
				{
					try
					{
						this.lbUserTipLink.Links.Add(start, length, keylinks[i]);
					}
					catch
					{
					}
				}
			}
		}


		/// <summary>
		/// Marks the clicked link as visited and then opens its LinkData target through the shell.
		/// Errors in either step are swallowed, so a bad target never closes or breaks the dialog.
		/// </summary>
		private void OnUserTipLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Determine which link was clicked within the LinkLabel.
			try
			{
				// IndexOf returns -1 when the clicked link is not in the collection, and then
				// nothing is marked.
				int index = this.lbUserTipLink.Links.IndexOf(e.Link);
				if (index != -1)
					lbUserTipLink.Links[index].Visited = true;
			}
			catch 
			{
			};

			// Only string LinkData is opened. Links added without data do nothing.
			try
			{
				// Display the appropriate link based on the value of the 
				// LinkData property of the Link object.
				if (e.Link.LinkData != null && e.Link.LinkData is string)
					System.Diagnostics.Process.Start((string)e.Link.LinkData);
			}
			catch
			{
			};
		}


		/// <summary>
		/// These attributes list the property under a designer category, so it can be set and bound
		/// at design time.
		/// </summary>
		[CategoryAttribute("Personalización"),
		BindableAttribute(true),
		DescriptionAttribute("Color de fondo 1"),
		BrowsableAttribute(true)]
		public System.Drawing.Color AppBackColor1
		{
			// Colours the whole text area behind the message, tip and icons.
			get{ return this.pnlTextContainer.BackColor; }
			set{ this.pnlTextContainer.BackColor = value; }
		}
		
		[CategoryAttribute("Personalización"),
		BindableAttribute(true),
		DescriptionAttribute("Color de la linea"),
		BrowsableAttribute(true)]
		public System.Drawing.Color AppLineColor
		{
			// The line is a 1-pixel panel docked at the top of ultraGroupBox1, so its back colour
			// is the line colour.
			get{ return this.pnlHorizontalLine.BackColor; }
			set{ this.pnlHorizontalLine.BackColor = value; }
		}

		[CategoryAttribute("Personalización"),
		BindableAttribute(true),
		DescriptionAttribute("Color de texto"),
		BrowsableAttribute(true)]
		public System.Drawing.Color AppStringsTextColor
		{
			get
			{
				return this.lblMessage.Appearance.ForeColor;
			}
			// The same colour goes to the message, the tip and the link label so they stay alike.
			// The getter reports only the message colour.
			set
			{
				this.lblMessage.Appearance.ForeColor = value;
				this.lbUserTip.Appearance.ForeColor = value;
				this.lbUserTipLink.ForeColor = value;
			}
		}

		[CategoryAttribute("Personalización"),
		BindableAttribute(true),
		DescriptionAttribute("Fuente del texto"),
		BrowsableAttribute(true)]
		public System.Drawing.Font AppStringsTextFont
		{
			get
			{
				return this.lblMessage.Font;
			}
			// The font is shared across all three labels in the same way.
			set
			{
				this.lblMessage.Font = value;
				this.lbUserTip.Font = value;
				this.lbUserTipLink.Font = value;
			}
		}

		public iDeskMessageBoxAppearanceNew Appearance
		{
			get{ return appearance; }
			// The value is stored first and then its colours are pushed into the panels and the
			// gradient of the button area.
			set
			{
				// The field is assigned before it is read, so a null value is stored and then
				// throws a NullReferenceException on the next line.
				appearance = value;
				this.AppBackColor1 = appearance.AppBackColor1.getColor();
				this.AppLineColor = appearance.HorizontalLineColor.getColor();
				this.ultraGroupBox1.Appearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
				this.ultraGroupBox1.Appearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();
			}
		}


		
		private MessageType messageType = MessageType.Error;
		/// <summary>
		/// Write-only. Traced: Warning shows the info icon, while Error and every other value end
		/// in the else branch and show the error icon.
		/// </summary>
		public MessageType TheMessageType
		{
			set
			{
				this.messageType = value;
				if (this.messageType == MessageType.Error)
				{
					this.pbErrorIcon.Visible = false;
					this.pbInfoIcon.Visible = true;
				}
				if (this.messageType == MessageType.Warning)
				{
					this.pbErrorIcon.Visible = false;
					this.pbInfoIcon.Visible = true;
				}
				else
				{
					this.pbErrorIcon.Visible = true;
					this.pbInfoIcon.Visible = false;
				}
			}
		}

		/// <summary>
		/// The dialog starts as an error with the error icon, an empty caption, and no close or
		/// maximise buttons, so it is closed through its own action buttons.
		/// </summary>
		public MessageBoxErrorView()
		{
			// InitializeComponent must run first because every following line touches controls
			// that it creates.
			InitializeComponent();
			// lblFormCaption, ShowCaptionCloseButton and AllowMaxRestoreWindow come from the base
			// form.
			lblFormCaption.Text = "";
			ShowCaptionCloseButton = false;
			AllowMaxRestoreWindow = false;
			this.messageType = MessageType.Error;
			this.pbErrorIcon.Visible = true;
			this.pbInfoIcon.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// This container owns the three buttons and the flow layout manager, which were
				// created with it in InitializeComponent, so disposing it releases them.
				if(components != null)
					components.Dispose();
			}
			// Runs for both values of disposing, so the base form always gets to release its own
			// resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageBoxErrorView));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.pnlTextContainer = new System.Windows.Forms.Panel();
			this.lbUserTipLink = new System.Windows.Forms.LinkLabel();
			this.pbErrorIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.lblMessage = new Infragistics.Win.Misc.UltraLabel();
			this.lbUserTip = new Infragistics.Win.Misc.UltraLabel();
			this.pbInfoIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.buttonRight1 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.buttonRight2 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.btnNotify = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.pnlHorizontalLine = new System.Windows.Forms.Panel();
			this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
			this.pnlTextContainer.SuspendLayout();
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
			this.lblFormCaption.Size = new System.Drawing.Size(119, 16);
			this.lblFormCaption.Text = "MessageBoxErrorView";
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
			this.btnMinimizeForm.Location = new System.Drawing.Point(46, 0);
			this.btnMinimizeForm.Name = "btnMinimizeForm";
			// 
			// pnlTextContainer
			// 
			this.pnlTextContainer.Controls.Add(this.lbUserTipLink);
			this.pnlTextContainer.Controls.Add(this.lblMessage);
			this.pnlTextContainer.Controls.Add(this.lbUserTip);
			this.pnlTextContainer.Controls.Add(this.pbErrorIcon);
			this.pnlTextContainer.Controls.Add(this.pbInfoIcon);
			this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
			this.pnlTextContainer.Name = "pnlTextContainer";
			this.pnlTextContainer.Size = new System.Drawing.Size(536, 186);
			this.pnlTextContainer.TabIndex = 17;
			// 
			// lbUserTipLink
			// 
			this.lbUserTipLink.Location = new System.Drawing.Point(104, 88);
			this.lbUserTipLink.Name = "lbUserTipLink";
			this.lbUserTipLink.Size = new System.Drawing.Size(424, 96);
			this.lbUserTipLink.TabIndex = 12;
			this.lbUserTipLink.TabStop = true;
			this.lbUserTipLink.Text = "lbLinkUserTip";
			this.lbUserTipLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnUserTipLink_LinkClicked);
			// 
			// pbErrorIcon
			// 
			this.pbErrorIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this.pbErrorIcon.Image = ((object)(resources.GetObject("pbErrorIcon.Image")));
			this.pbErrorIcon.Location = new System.Drawing.Point(10, 48);
			this.pbErrorIcon.Name = "pbErrorIcon";
			this.pbErrorIcon.Size = new System.Drawing.Size(82, 73);
			this.pbErrorIcon.TabIndex = 11;
			// 
			// lblMessage
			// 
			appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
			this.lblMessage.Appearance = appearance;
			this.lblMessage.Location = new System.Drawing.Point(112, 15);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(408, 49);
			this.lblMessage.TabIndex = 10;
			this.lblMessage.Text = "Mensaje de error";
			// 
			// lbUserTip
			// 
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lbUserTip.Appearance = appearance1;
			this.lbUserTip.Location = new System.Drawing.Point(104, 88);
			this.lbUserTip.Name = "lbUserTip";
			this.lbUserTip.Size = new System.Drawing.Size(424, 96);
			this.lbUserTip.TabIndex = 10;
			this.lbUserTip.Text = "Ayuda al usuario";
			// 
			// pbInfoIcon
			// 
			this.pbInfoIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this.pbInfoIcon.Image = ((object)(resources.GetObject("pbInfoIcon.Image")));
			this.pbInfoIcon.Location = new System.Drawing.Point(10, 48);
			this.pbInfoIcon.Name = "pbInfoIcon";
			this.pbInfoIcon.Size = new System.Drawing.Size(82, 73);
			this.pbInfoIcon.TabIndex = 19;
			// 
			// buttonRight1
			// 
			this.buttonRight1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			this.buttonRight1.Appearance = appearance2;
			this.buttonRight1.BackColor = System.Drawing.Color.Transparent;
			this.buttonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.buttonRight1.Cursor = System.Windows.Forms.Cursors.Default;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			this.buttonRight1.HotTrackAppearance = appearance3;
			this.buttonRight1.HotTracking = true;
			this.buttonRight1.ImageSize = new System.Drawing.Size(33, 28);
			this.buttonRight1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonRight1.Location = new System.Drawing.Point(178, 10);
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
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBox1.Controls.Add(this.pnlButtons);
			this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(4, 216);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(536, 60);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 18;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pnlButtons.BackColor = System.Drawing.Color.Transparent;
			this.pnlButtons.Controls.Add(this.buttonRight2);
			this.pnlButtons.Controls.Add(this.buttonRight1);
			this.pnlButtons.Controls.Add(this.btnNotify);
			this.pnlButtons.Location = new System.Drawing.Point(0, 8);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(536, 48);
			this.pnlButtons.TabIndex = 10;
			// 
			// buttonRight2
			// 
			this.buttonRight2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			this.buttonRight2.Appearance = appearance4;
			this.buttonRight2.BackColor = System.Drawing.Color.Transparent;
			this.buttonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.buttonRight2.Cursor = System.Windows.Forms.Cursors.Default;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			this.buttonRight2.HotTrackAppearance = appearance5;
			this.buttonRight2.HotTracking = true;
			this.buttonRight2.ImageSize = new System.Drawing.Size(33, 28);
			this.buttonRight2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonRight2.Location = new System.Drawing.Point(-14, 10);
			this.buttonRight2.Name = "buttonRight2";
			this.buttonRight2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonRight2.ShapeImage")));
			this.buttonRight2.ShowFocusRect = false;
			this.buttonRight2.ShowOutline = false;
			this.buttonRight2.Size = new System.Drawing.Size(162, 22);
			this.buttonRight2.SupportThemes = false;
			this.buttonRight2.TabIndex = 8;
			this.buttonRight2.Text = "buttonRight2";
			// 
			// btnNotify
			// 
			this.btnNotify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			this.btnNotify.Appearance = appearance6;
			this.btnNotify.BackColor = System.Drawing.Color.Transparent;
			this.btnNotify.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnNotify.Cursor = System.Windows.Forms.Cursors.Default;
			appearance7.BorderColor = System.Drawing.Color.Transparent;
			this.btnNotify.HotTrackAppearance = appearance7;
			this.btnNotify.HotTracking = true;
			this.btnNotify.ImageSize = new System.Drawing.Size(33, 28);
			this.btnNotify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnNotify.Location = new System.Drawing.Point(370, 10);
			this.btnNotify.Name = "btnNotify";
			this.btnNotify.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnNotify.ShapeImage")));
			this.btnNotify.ShowFocusRect = false;
			this.btnNotify.ShowOutline = false;
			this.btnNotify.Size = new System.Drawing.Size(180, 23);
			this.btnNotify.SupportThemes = false;
			this.btnNotify.TabIndex = 8;
			this.btnNotify.Text = "notify";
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
			this.ultraFlowLayoutManager1.HorizontalGap = 30;
			this.ultraFlowLayoutManager1.VerticalGap = 10;
			this.ultraFlowLayoutManager1.WrapItems = false;
			// 
			// MessageBoxErrorView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 280);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.pnlTextContainer);
			this.Name = "MessageBoxErrorView";
			this.Text = "MessageBoxErrorView";
			this.Controls.SetChildIndex(this.pnlFormTop, 0);
			this.Controls.SetChildIndex(this.pnlTextContainer, 0);
			this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
			this.pnlTextContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
