/*
 * Hosts one cart view control that fills a maximized window; the form itself only creates, lays
 * out and disposes it.
 */
namespace fenvavik.iDesk
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class iDeskCartMainViewNew : System.Windows.Forms.Form
    {
        private iDeskCartMainViewControlNew iDeskCartMainViewControl1;

        private System.ComponentModel.Container components = null;

        public iDeskCartMainViewNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer container is released only on explicit disposal, and base disposal then
        /// disposes the child controls as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.iDeskCartMainViewControl1 = new fenvavik.iDesk.iDeskCartMainViewControlNew();
            this.SuspendLayout();
            // 
            // iDeskCartMainViewControl1
            // 
            this.iDeskCartMainViewControl1.BackColor = System.Drawing.Color.White;
            this.iDeskCartMainViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iDeskCartMainViewControl1.Location = new System.Drawing.Point(0, 0);
            this.iDeskCartMainViewControl1.Name = "iDeskCartMainViewControl1";
            this.iDeskCartMainViewControl1.Size = new System.Drawing.Size(1008, 787);
            this.iDeskCartMainViewControl1.TabIndex = 0;
            this.iDeskCartMainViewControl1.UsePromo = false;
            this.iDeskCartMainViewControl1.Load += new System.EventHandler(this.iDeskCartMainViewControl1_Load);
            // 
            // iDeskCartMainViewNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1008, 787);
            this.Controls.Add(this.iDeskCartMainViewControl1);
            this.Name = "iDeskCartMainViewNew";
            this.Text = "iDeskCartMainViewNew";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        private void iDeskCartMainViewControl1_Load(object sender, EventArgs e) {

        }
    }
}
