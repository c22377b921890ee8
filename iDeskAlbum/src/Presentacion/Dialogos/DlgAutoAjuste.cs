/*
 * Modal dialog that shows one of two message literals and lets the user answer with one of three
 * buttons, each closing it with its own DialogResult. Mostrar translates the dialog through the
 * calling form's translator, sets the message from its flag and shows the dialog owned by that
 * form. The window can be dragged with the left mouse button: MouseDown records the grab point and
 * sets moving, MouseMove shifts Location while moving is set, and MouseUp clears it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace iDeskAlbum.Presentacion.Dialogos
{
    public class DlgAutoAjuste : fenvavik.CommonControls.fenvavikForm
    {
        private System.Windows.Forms.Panel pnlTextContainer;
        private Infragistics.Win.Misc.UltraLabel labelMensaje;
        public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        public System.Windows.Forms.Panel pnlHorizontalLine;
        private Infragistics.Win.Misc.UltraButton botonTodas;
        private Infragistics.Win.Misc.UltraButton botonSeleccionada;
        private Infragistics.Win.Misc.UltraButton botonCancelar;
        /// <summary>
        /// True from a left-button press until its release; MouseMove moves the window only while
        /// it is set.
        /// </summary>
        private bool moving;
        /// <summary>
        /// Cursor position at the press, in form coordinates; for example, a press at (50,10)
        /// followed by a move to (53,12) shifts the window by (3,2).
        /// </summary>
        private int mouseX, mouseY;
        private System.ComponentModel.Container components = null;

        public DlgAutoAjuste()
        {
            InitializeComponent();

            // Hides the caption close and maximize/restore controls, so the three buttons are the
            // way to answer.
            this.ShowCaptionCloseButton = false;	
            this.AllowMaxRestoreWindow = false; 
            // Clears the "iDesk" title that InitializeComponent assigns.
            this.Text = "";
        }

        /// <summary>
        /// Returns Yes for all photos, OK for the selected photo, or Cancel.
        /// </summary>
        public DialogResult Mostrar(Presentacion.Formularios.Formulario formulario, bool aplicarAjuste)
        {
            formulario.TraductorForm.Traducir(this);
            string mensaje = aplicarAjuste ? Idiomas.LiteralesAplicacion.AplicarAutoAjuste : Idiomas.LiteralesAplicacion.QuitarAutoAjuste;
            // Runs after Traducir, so the translator cannot overwrite the chosen message.
            labelMensaje.Text = mensaje;

            // Blocks until a button sets DialogResult and closes the dialog.
            return ShowDialog(formulario);
        }

        // Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgAutoAjuste));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.pnlTextContainer = new System.Windows.Forms.Panel();
            this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlHorizontalLine = new System.Windows.Forms.Panel();
            this.botonTodas = new Infragistics.Win.Misc.UltraButton();
            this.botonSeleccionada = new Infragistics.Win.Misc.UltraButton();
            this.botonCancelar = new Infragistics.Win.Misc.UltraButton();
            this.pnlTextContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(601, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(0, 16);
            this.lblFormCaption.Text = "";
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
            this.pnlTextContainer.Controls.Add(this.labelMensaje);
            this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
            this.pnlTextContainer.Name = "pnlTextContainer";
            this.pnlTextContainer.Size = new System.Drawing.Size(601, 206);
            this.pnlTextContainer.TabIndex = 23;
            // 
            // labelMensaje
            // 
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelMensaje.Appearance = appearance1;
            this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
            this.labelMensaje.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelMensaje.Location = new System.Drawing.Point(100, 47);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new System.Drawing.Size(400, 112);
            this.labelMensaje.TabIndex = 4;
            this.labelMensaje.Text = "Undefined";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangleWithRaisedInnerEdge;
            this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
            this.ultraGroupBox1.Controls.Add(this.botonTodas);
            this.ultraGroupBox1.Controls.Add(this.botonSeleccionada);
            this.ultraGroupBox1.Controls.Add(this.botonCancelar);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 236);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(601, 68);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 24;
            // 
            // pnlHorizontalLine
            // 
            this.pnlHorizontalLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHorizontalLine.Location = new System.Drawing.Point(1, 2);
            this.pnlHorizontalLine.Name = "pnlHorizontalLine";
            this.pnlHorizontalLine.Size = new System.Drawing.Size(599, 1);
            this.pnlHorizontalLine.TabIndex = 1;
            // 
            // botonTodas
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonTodas.Appearance = appearance2;
            this.botonTodas.BackColor = System.Drawing.Color.Transparent;
            this.botonTodas.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.botonTodas.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonTodas.HotTrackAppearance = appearance3;
            this.botonTodas.HotTracking = true;
            this.botonTodas.ImageTransparentColor = System.Drawing.Color.Empty;
            this.botonTodas.Location = new System.Drawing.Point(14, 20);
            this.botonTodas.Name = "botonTodas";
            this.botonTodas.ShapeImage = ((System.Drawing.Image)(resources.GetObject("botonTodas.ShapeImage")));
            this.botonTodas.ShowFocusRect = false;
            this.botonTodas.ShowOutline = false;
            this.botonTodas.Size = new System.Drawing.Size(180, 28);
            this.botonTodas.SupportThemes = false;
            this.botonTodas.TabIndex = 0;
            this.botonTodas.Text = "A todas las fotos";
            this.botonTodas.Click += new System.EventHandler(this.botonTodas_Click);
            // 
            // botonSeleccionada
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonSeleccionada.Appearance = appearance4;
            this.botonSeleccionada.BackColor = System.Drawing.Color.Transparent;
            this.botonSeleccionada.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.botonSeleccionada.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonSeleccionada.HotTrackAppearance = appearance5;
            this.botonSeleccionada.HotTracking = true;
            this.botonSeleccionada.ImageTransparentColor = System.Drawing.Color.Empty;
            this.botonSeleccionada.Location = new System.Drawing.Point(210, 20);
            this.botonSeleccionada.Name = "botonSeleccionada";
            this.botonSeleccionada.ShapeImage = ((System.Drawing.Image)(resources.GetObject("botonSeleccionada.ShapeImage")));
            this.botonSeleccionada.ShowFocusRect = false;
            this.botonSeleccionada.ShowOutline = false;
            this.botonSeleccionada.Size = new System.Drawing.Size(180, 28);
            this.botonSeleccionada.SupportThemes = false;
            this.botonSeleccionada.TabIndex = 0;
            this.botonSeleccionada.Text = "A la foto seleccionada";
            this.botonSeleccionada.Click += new System.EventHandler(this.botonSeleccionada_Click);
            // 
            // botonCancelar
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonCancelar.Appearance = appearance6;
            this.botonCancelar.BackColor = System.Drawing.Color.Transparent;
            this.botonCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.botonCancelar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.FontData.Name = "Verdana";
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.botonCancelar.HotTrackAppearance = appearance7;
            this.botonCancelar.HotTracking = true;
            this.botonCancelar.ImageTransparentColor = System.Drawing.Color.Empty;
            this.botonCancelar.Location = new System.Drawing.Point(406, 20);
            this.botonCancelar.Name = "botonCancelar";
            this.botonCancelar.ShapeImage = ((System.Drawing.Image)(resources.GetObject("botonCancelar.ShapeImage")));
            this.botonCancelar.ShowFocusRect = false;
            this.botonCancelar.ShowOutline = false;
            this.botonCancelar.Size = new System.Drawing.Size(180, 28);
            this.botonCancelar.SupportThemes = false;
            this.botonCancelar.TabIndex = 0;
            this.botonCancelar.Text = "Cancelar";
            this.botonCancelar.Click += new System.EventHandler(this.botonCancelar_Click);
            // 
            // DlgAutoAjuste
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(609, 308);
            this.Controls.Add(this.pnlTextContainer);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DlgAutoAjuste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "iDesk";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseMove);
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            this.Controls.SetChildIndex(this.pnlTextContainer, 0);
            this.pnlTextContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Yes stands for every photo, so callers must tell it apart from OK.
        /// </summary>
        private void botonTodas_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void botonSeleccionada_Click(object sender, System.EventArgs e)
        {
            // OK stands for the selected photo only.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void botonCancelar_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void messageBoxControlBase1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(moving)
            {
                Point tempPoint = Location;
                // Adds the cursor's offset from the grab point; because the window follows the
                // cursor, the grab point stays under it.
                tempPoint.X += (e.X - mouseX);
                tempPoint.Y += (e.Y - mouseY);
                Location = tempPoint;
            }
        }

        private void messageBoxControlBase1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons leave the recorded point
            // unchanged.
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                moving = true;
                mouseX = e.X;
                mouseY = e.Y;
            }
        }

        private void messageBoxControlBase1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing any other button leaves a drag in progress.
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
            {
               moving = false;
            }
        }

        /// <summary>
        /// The label and picture handlers forward to the form's drag handlers and share the same
        /// moving, mouseX and mouseY state.
        /// </summary>
        private void labelMensaje_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseMove (sender, e);
        }

        private void labelMensaje_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseUp (sender, e);
        }

        private void labelMensaje_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseDown (sender, e);
        }

        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseDown (sender, e);
        }

        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseUp (sender, e);
        }

        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageBoxControlBase1_MouseMove (sender, e);
        }
    }
}
