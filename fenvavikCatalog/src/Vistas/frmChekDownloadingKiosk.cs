/*
 * Fixed, always-on-top dialog centered on screen, showing a message label with OK and Cancel
 * buttons. Callers set the title, message and button captions through the properties. Each button
 * sets DialogResult and closes the form, so ShowDialog returns OK or Cancel. With ControlBox off,
 * the title bar has no close button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fenvavik.Catalog.Vistas {
    public class frmChekDownloadingKiosk : System.Windows.Forms.Form
    {
        public frmChekDownloadingKiosk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base form
        /// release its own resources.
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

        /// <summary>
        /// Maps to the window caption.
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public string TextOK
        {
            get
            {
                return cmdOk.Text;
            }
            set
            {
                cmdOk.Text = value;
            }
        }

        public string TextCancel
        {
            get
            {
                return cmdCancel.Text;
            }
            set
            {
                cmdCancel.Text = value;
            }
        }
        /// <summary>
        /// Sets the message shown in the label.
        /// </summary>
        public string TextAnswer
        {
            get
            {
                return lblTexto.Text;
            }
            set
            {
                lblTexto.Text = value;
            }
        }
        
        
        /// <summary>
        /// Stays null because InitializeComponent never creates it, which is why Dispose checks for
        /// null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdOk;
        private Infragistics.Win.Misc.UltraLabel lblTexto;


        /// <summary>
        /// Layout is suspended while the controls are created, sized and added, then resumed once.
        /// The label is drawn with a vertical white-to-silver gradient.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdOk = new Infragistics.Win.Misc.UltraButton();
            this.lblTexto = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(400, 136);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 24);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click_1);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(16, 136);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(120, 24);
            this.cmdOk.TabIndex = 5;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click_1);
            // 
            // lblTexto
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.Silver;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.lblTexto.Appearance = appearance7;
            this.lblTexto.BackColor = System.Drawing.Color.Transparent;
            this.lblTexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTexto.Location = new System.Drawing.Point(16, 16);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new System.Drawing.Size(504, 104);
            this.lblTexto.TabIndex = 4;
            // 
            // frmChekDownloadingKiosk
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(538, 176);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblTexto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(552, 300);
            this.Name = "frmChekDownloadingKiosk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmChekDownloadingKiosk";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #region Events

        /// <summary>
        /// Setting DialogResult before Close lets the caller of ShowDialog read OK.
        /// </summary>
        private void cmdOk_Click_1(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdCancel_Click_1(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
