/*
 * Shows a movable modal dialog with a message, a project-name text box and one or two buttons, and
 * returns the chosen DialogResult. Mostrar sets the message, fills in a timestamped default name
 * when the box is empty, captions and shows the buttons and builds the result table, then opens
 * the dialog. The button handlers read that table, and boton1 refuses to close while the name is
 * empty. Mouse handlers on the form and on the label share the moving flag and the press point so
 * the dialog can be dragged. ProjectNameText reads or presets the name.
 */
using System;
using fenvavik.CommonControls;
using iDeskAlbum.Presentacion.Formularios;
using Infragistics.Win.Misc;
using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Dialogos
{
	public class DlgGuardarNombreNew : fenvavikForm
	{
        /// <summary>
        /// Built anew by each Mostrar call; boton1 returns slot 0 and boton2 returns slot 1.
        /// </summary>
        private System.Windows.Forms.DialogResult[] dialogResults;
        /// <summary>
        /// Number of captions supplied to Mostrar: 0, 1 or 2.
        /// </summary>
        private int botonesVisibles;
        /// <summary>
        /// True from a left press until the left release; mouseX/mouseY keep the press point
        /// relative to the control that got the press.
        /// </summary>
        private bool moving = false;
        private int mouseX;
        private int mouseY;


        #region Form Designer Declarations
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Panel pnlTextContainer;
        private UltraLabel ultraLabel1;
        public UltraGroupBox ultraGroupBox1;
        public System.Windows.Forms.Panel pnlHorizontalLine;
        private UltraButton boton1;
        private UltraButton boton2;
        private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors and Destructors

		public DlgGuardarNombreNew()
		{
			// Required for Win Form Designer support
			InitializeComponent();
			this.ShowCaptionCloseButton = false;
			this.AllowMaxRestoreWindow = false;
			this.Text = "";

            // The label is a child control and gets its own mouse events, so they are sent to the
            // form's drag handlers to let a drag start on the text too.
            this.ultraLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(labelMensaje_MouseUp);
            this.ultraLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(labelMensaje_MouseMove);
            this.ultraLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(labelMensaje_MouseDown);
            this.MouseDown                += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseDown);
            this.MouseUp                  += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseUp);
            this.MouseMove                += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseMove);
		}


		#endregion
		#region Methods
        /// <summary>
        /// Muestra el contenido en el formulario. 
        /// </summary>
        /// <param name="owner">Formulario Padre.</param>
        /// <param name="text">Texto.</param>
        /// <param name="botones">Número máximo de botones a mostrar en el formulario.</param>
        /// <returns>System.Windows.Forms.DialogResult</returns>
		public System.Windows.Forms.DialogResult Mostrar(Formulario owner, string text, params string[] botones)
		{
            this.ultraLabel1.Text = text;
            this.botonesVisibles = 0;

            // Only an empty box gets the default, so a name set through ProjectNameText or left
            // from an earlier call is kept. The default is day-month-year(hour:minute:second) with
            // no zero padding.
            if (this.txtProjectName.Text == string.Empty)            
                this.txtProjectName.Text = "Project " + System.DateTime.Now.Day + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Year + "(" + System.DateTime.Now.Hour + ":" + System.DateTime.Now.Minute + ":"+ System.DateTime.Now.Second + ")";

            // A null or empty botones counts zero, and any captions after the second are ignored.
            if (botones != null && botones.Length > 0)
            {
                this.boton1.Text = botones[0];
                this.botonesVisibles++;
            }

            if (botones != null && botones.Length > 1)
            {
                this.boton2.Text = botones[1];
                this.botonesVisibles++;
            }

            // With zero or one caption only boton1 shows and both slots are OK. With zero captions
            // boton1 keeps whatever text it already had.
            if (this.botonesVisibles < 2)
            {
                this.boton1.Visible=true;
                this.boton2.Visible=false;
                this.dialogResults = new System.Windows.Forms.DialogResult[2] {System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.OK};
            }
            else
            {
                this.boton1.Visible=true;
                this.boton2.Visible=true;
                this.dialogResults = new System.Windows.Forms.DialogResult[2] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel };
            }

			return this.ShowDialog(owner);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2     = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3     = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources  = new System.Resources.ResourceManager(typeof(DlgGuardarNombreNew));
            Infragistics.Win.Appearance appearance4     = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5     = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance linkLabelAppearance     = new Infragistics.Win.Appearance();
            this.txtProjectName         = new System.Windows.Forms.TextBox();
            this.pnlTextContainer       = new System.Windows.Forms.Panel();
            this.ultraLabel1            = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1         = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlHorizontalLine      = new System.Windows.Forms.Panel();
            this.boton1                 = new Infragistics.Win.Misc.UltraButton();
            this.boton2                 = new Infragistics.Win.Misc.UltraButton();
            this.pnlTextContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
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
            this.lblFormCaption.Size = new System.Drawing.Size(66, 16);
            this.lblFormCaption.Text = "DlgMensaje";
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
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            this.btnMinimizeForm.Location = new System.Drawing.Point(40, 0);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(52, 136);
            this.txtProjectName.MaxLength = 150;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(432, 20);
            this.txtProjectName.TabIndex = 5;
            this.txtProjectName.Text = "";
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);

            // 
            // pnlTextContainer
            // 
            this.pnlTextContainer.Controls.Add(this.ultraLabel1);
            this.pnlTextContainer.Controls.Add(this.txtProjectName);
            this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTextContainer.Location = new System.Drawing.Point(4, 0);
            this.pnlTextContainer.Name = "pnlTextContainer";
            this.pnlTextContainer.Size = new System.Drawing.Size(536, 200);
            this.pnlTextContainer.TabIndex = 21;
            // 
            // ultraLabel1
            // 
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(52, 88);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(432, 40);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Undefined";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
            this.ultraGroupBox1.Controls.Add(this.boton1);
            this.ultraGroupBox1.Controls.Add(this.boton2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 200);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(536, 68);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 22;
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
            // boton1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton1.Appearance = appearance4;
            this.boton1.BackColor = System.Drawing.Color.Transparent;
            this.boton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.boton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton1.HotTrackAppearance = appearance3;
            this.boton1.HotTracking = true;
            this.boton1.ImageTransparentColor = System.Drawing.Color.Empty;
            this.boton1.Location = new System.Drawing.Point(64, 24);
            this.boton1.Name = "boton1";
            this.boton1.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton1.ShapeImage")));
            this.boton1.ShowFocusRect = false;
            this.boton1.ShowOutline = false;
            this.boton1.Size = new System.Drawing.Size(162, 28);
            this.boton1.SupportThemes = false;
            this.boton1.TabIndex = 0;
            this.boton1.Click += new System.EventHandler(boton1_Click);
            // 
            // boton2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton2.Appearance = appearance5;
            this.boton2.BackColor = System.Drawing.Color.Transparent;
            this.boton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.boton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            linkLabelAppearance.BackColor = System.Drawing.Color.Transparent;
            linkLabelAppearance.BorderColor = System.Drawing.Color.Transparent;
            linkLabelAppearance.FontData.Name = "Verdana";
            linkLabelAppearance.FontData.SizeInPoints = 10F;
            linkLabelAppearance.ForeColor = System.Drawing.Color.White;
            linkLabelAppearance.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            linkLabelAppearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            linkLabelAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            linkLabelAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton2.HotTrackAppearance = linkLabelAppearance;
            this.boton2.HotTracking = true;
            this.boton2.ImageTransparentColor = System.Drawing.Color.Empty;
            this.boton2.Location = new System.Drawing.Point(304, 24);
            this.boton2.Name = "boton2";
            this.boton2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton2.ShapeImage")));
            this.boton2.ShowFocusRect = false;
            this.boton2.ShowOutline = false;
            this.boton2.Size = new System.Drawing.Size(162, 28);
            this.boton2.SupportThemes = false;
            this.boton2.TabIndex = 0;
            this.boton2.Click += new System.EventHandler(boton2_Click);
            // 
            // DlgGuardarNombreNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.pnlTextContainer);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DlgGuardarNombreNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DlgMensaje";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            this.Controls.SetChildIndex(this.pnlTextContainer, 0);
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.pnlTextContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void boton1_Click(object sender, EventArgs e)
        {
            // An empty name leaves the dialog open. boton2 has no such check, so it can close with
            // an empty name.
            if (this.txtProjectName.Text == "") return;
            this.DialogResult = this.dialogResults[0];
            this.Close();
        }

        private void boton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = this.dialogResults[1];
            this.Close();
        }

        private void messageBoxControlBase1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {        
            if (this.moving)
            {
                // The delta comes from the pointer's position relative to the dialog. For example,
                // a press at (10,10) followed by a move to (15,12) shifts the dialog by (5,2),
                // which puts the pointer back at (10,10) relative to it.
                this.Location = new System.Drawing.Point(this.Location.X + (e.X - this.mouseX), this.Location.Y + (e.Y - this.mouseY));            
            }                
        }

        private void messageBoxControlBase1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button starts a drag, and the same rule ends one in the MouseUp
            // handler.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.moving = true;
                this.mouseX = e.X;
                this.mouseY = e.Y;
            }
            
        }

        private void messageBoxControlBase1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.moving = false;
            }

        }

        private void labelMensaje_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseMove(sender, e);         
        }

        private void labelMensaje_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseUp(sender, e);        
        }

        private void labelMensaje_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseDown(sender, e);        
        }

        private void txtProjectName_TextChanged(object sender, System.EventArgs e)
        {
            // Every change to the name goes through Strings.ClearFileChars, including the default
            // from Mostrar and values from ProjectNameText, since both set Text.
            txtProjectName.Text = Strings.ClearFileChars(txtProjectName.Text);
        }

        /// <summary>
        /// Set it before Mostrar to replace the timestamp default, and read it after the dialog
        /// returns.
        /// </summary>
        public string ProjectNameText
        {
            get
            {
                return this.txtProjectName.Text;
            }
            set
            {
                this.txtProjectName.Text = value;
            }
        }

	}
}
