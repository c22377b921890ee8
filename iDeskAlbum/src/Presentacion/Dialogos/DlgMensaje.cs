/*
 * A modal message box that shows a text and one to three caption-less buttons, and returns the
 * DialogResult of the button that was clicked. Mostrar fills the label and button captions, picks
 * the layout and the result mapping from how many captions were given, and then shows the dialog.
 * Each click handler reads its result from the array that Mostrar built, so Mostrar must run
 * before any button can be clicked. The window is moved by dragging the form body or the message
 * label, which share one drag state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iDeskAlbum.Presentacion.Dialogos
{
    public class DlgMensaje : fenvavik.CommonControls.fenvavikForm
    {
        private Infragistics.Win.Misc.UltraButton boton1;

        /// <summary>
        /// Filled by Mostrar in button order, and indexed by the click handlers: boton1 reads slot
        /// 0, boton2 slot 1 and boton3 slot 2.
        /// </summary>
        private System.Windows.Forms.DialogResult[] dialogResults;

        /// <summary>
        /// Counts the captions applied in the last Mostrar call, capped at three.
        /// </summary>
        private int botonesVisibles;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton boton2;
        public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        public System.Windows.Forms.Panel pnlHorizontalLine;
        private System.Windows.Forms.Panel pnlTextContainer;
        private Infragistics.Win.Misc.UltraButton boton3;
        private System.ComponentModel.IContainer components = null;

        public DlgMensaje() : base()
        {
            InitializeComponent();

            // The caption close and maximize controls are turned off, so the dialog closes through
            // its own buttons.
            base.ShowCaptionCloseButton = false;
            base.AllowMaxRestoreWindow = false;

            this.Text = "";

            // The label covers most of the text area, so it forwards its mouse events to the
            // form's drag handlers; otherwise drags starting on the text would do nothing.
            this.ultraLabel1.MouseUp += new MouseEventHandler(this.labelMensaje_MouseUp);
            this.ultraLabel1.MouseMove += new MouseEventHandler(this.labelMensaje_MouseMove);
            this.ultraLabel1.MouseDown += new MouseEventHandler(this.labelMensaje_MouseDown);

            this.MouseDown += new MouseEventHandler(this.messageBoxControlBase1_MouseDown);
            this.MouseUp+=new MouseEventHandler(this.messageBoxControlBase1_MouseUp);
            this.MouseMove+=new MouseEventHandler(this.messageBoxControlBase1_MouseMove);
        }

        public DialogResult Mostrar(iDeskAlbum.Presentacion.Formularios.Formulario owner, string text, params string[] botones)
        {
            this.ultraLabel1.Text = text;
            // Reset on each call so that a reused instance does not keep the count from the
            // previous call.
            this.botonesVisibles = 0;

            // Captions past the third are ignored.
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
            if (botones != null && botones.Length > 2)
            {
                this.boton3.Text = botones[2];
                this.botonesVisibles++;
            }

            // Buttons are 162 wide inside a 536-wide strip. One button at 187 has its centre at
            // 268, the middle of the strip. Two buttons sit at 101 and 273, and three at 15, 187
            // and 359, each with a 10-pixel gap.
            if (this.botonesVisibles == 1)
            {
                this.boton1.Visible = true;
                this.boton2.Visible = false;
                this.boton3.Visible = false;

                this.boton1.Location = new Point(187, 20);
                this.dialogResults = new System.Windows.Forms.DialogResult[1] { DialogResult.OK };
            }
            else if (this.botonesVisibles == 2)
            {
                this.boton1.Visible = true;
                this.boton2.Visible = true;
                this.boton3.Visible = false;

                this.boton1.Location = new Point(101, 20);
                this.boton2.Location = new Point(273, 20);
                this.dialogResults = new System.Windows.Forms.DialogResult[2] { DialogResult.OK, DialogResult.Cancel };
            }
            else
            {
                // Null or empty captions also land here. All three buttons are shown with their
                // designer texts, and the results are OK, No and Cancel.
                this.boton1.Visible = true;
                this.boton2.Visible = true;
                this.boton3.Visible = true;

                this.boton1.Location = new Point(15, 20);
                this.boton2.Location = new Point(187, 20);
                this.boton3.Location = new Point(359, 20);
                this.dialogResults = new System.Windows.Forms.DialogResult[3] { DialogResult.OK, DialogResult.No, DialogResult.Cancel };
            }

            // The dialog blocks until a button handler sets DialogResult and closes the form.
            return this.ShowDialog(owner);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgMensaje));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.boton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.boton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.boton3 = new Infragistics.Win.Misc.UltraButton();
            this.pnlHorizontalLine = new System.Windows.Forms.Panel();
            this.pnlTextContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlTextContainer.SuspendLayout();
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
            this.btnMinimizeForm.Location = new System.Drawing.Point(40, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // boton1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton1.Appearance = appearance1;
            this.boton1.BackColor = System.Drawing.Color.Transparent;
            this.boton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.boton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton1.HotTrackAppearance = appearance2;
            this.boton1.HotTracking = true;
            this.boton1.ImageTransparentColor = System.Drawing.Color.Empty;
            this.boton1.Location = new System.Drawing.Point(20, 20);
            this.boton1.Name = "boton1";
            this.boton1.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton1.ShapeImage")));
            this.boton1.ShowFocusRect = false;
            this.boton1.ShowOutline = false;
            this.boton1.Size = new System.Drawing.Size(162, 28);
            this.boton1.SupportThemes = false;
            this.boton1.TabIndex = 1;
            this.boton1.Click += new System.EventHandler(this.boton1_Click);
            // 
            // ultraLabel1
            // 
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(68, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(400, 112);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Undefined";
            // 
            // boton2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton2.Appearance = appearance4;
            this.boton2.BackColor = System.Drawing.Color.Transparent;
            this.boton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.boton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton2.HotTrackAppearance = appearance5;
            this.boton2.HotTracking = true;
            this.boton2.ImageTransparentColor = System.Drawing.Color.Empty;
            this.boton2.Location = new System.Drawing.Point(187, 20);
            this.boton2.Name = "boton2";
            this.boton2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton2.ShapeImage")));
            this.boton2.ShowFocusRect = false;
            this.boton2.ShowOutline = false;
            this.boton2.Size = new System.Drawing.Size(162, 28);
            this.boton2.SupportThemes = false;
            this.boton2.TabIndex = 2;
            this.boton2.Click += new System.EventHandler(this.boton2_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox1.Controls.Add(this.boton1);
            this.ultraGroupBox1.Controls.Add(this.boton2);
            this.ultraGroupBox1.Controls.Add(this.boton3);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 200);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(536, 68);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 20;
            // 
            // boton3
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton3.Appearance = appearance6;
            this.boton3.BackColor = System.Drawing.Color.Transparent;
            this.boton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.boton3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.FontData.Name = "Verdana";
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.boton3.HotTrackAppearance = appearance7;
            this.boton3.HotTracking = true;
            this.boton3.ImageTransparentColor = System.Drawing.Color.Empty;
            this.boton3.Location = new System.Drawing.Point(354, 20);
            this.boton3.Name = "boton3";
            this.boton3.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton3.ShapeImage")));
            this.boton3.ShowFocusRect = false;
            this.boton3.ShowOutline = false;
            this.boton3.Size = new System.Drawing.Size(162, 28);
            this.boton3.SupportThemes = false;
            this.boton3.TabIndex = 3;
            this.boton3.Click += new System.EventHandler(this.boton3_Click);
            // 
            // pnlHorizontalLine
            // 
            this.pnlHorizontalLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.pnlHorizontalLine.Name = "pnlHorizontalLine";
            this.pnlHorizontalLine.Size = new System.Drawing.Size(536, 1);
            this.pnlHorizontalLine.TabIndex = 1;
            // 
            // pnlTextContainer
            // 
            this.pnlTextContainer.Controls.Add(this.ultraLabel1);
            this.pnlTextContainer.Controls.Add(this.pnlHorizontalLine);
            this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
            this.pnlTextContainer.Name = "pnlTextContainer";
            this.pnlTextContainer.Size = new System.Drawing.Size(536, 170);
            this.pnlTextContainer.TabIndex = 19;
            // 
            // DlgMensaje
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.pnlTextContainer);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DlgMensaje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DlgMensaje";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            this.Controls.SetChildIndex(this.pnlTextContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pnlTextContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void boton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = this.dialogResults[0];
            this.Close();
        }

        private void boton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = this.dialogResults[1];
            this.Close();
        }

        private void boton3_Click(object sender, EventArgs e)
        {
            this.DialogResult = this.dialogResults[2];
            this.Close();
        }

        /// <summary>
        /// Drag state shared by the form and label handlers. mouseX and mouseY hold the press point
        /// in the coordinates of the control that raised the event.
        /// </summary>
        private bool moving = false;
        private int mouseX = 0;
        private int mouseY = 0;

        private void messageBoxControlBase1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.moving)
            {
                Point p = base.Location;
                // The window moves by the cursor's offset from the press point. For example,
                // pressed at (10,5) and moved to (14,8), the window shifts by (4,3), which brings
                // the cursor back over the press point.
                p.X = base.Location.X + (e.X - this.mouseX);
                p.Y = base.Location.Y + (e.Y - this.mouseY);
                base.Location = p;
            }
        }

        private void messageBoxControlBase1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a drag, and only the left button ends one in the
                // MouseUp handler.
                this.moving = true;
                this.mouseX = e.X;
                this.mouseY = e.Y;
            }
        }

        private void messageBoxControlBase1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.moving = false;
            }
        }

        private void labelMensaje_MouseMove(object sender, MouseEventArgs e)
        {
            this.messageBoxControlBase1_MouseMove(sender, e);
        }

        private void labelMensaje_MouseUp(object sender, MouseEventArgs e)
        {
            this.messageBoxControlBase1_MouseUp(sender, e);
        }

        private void labelMensaje_MouseDown(object sender, MouseEventArgs e)
        {
            this.messageBoxControlBase1_MouseDown(sender, e);
        }
    }
}
