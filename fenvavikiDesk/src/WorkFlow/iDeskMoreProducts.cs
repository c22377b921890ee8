/*
 * A WinForms user control that asks whether to add more products: a title sits above a darker
 * panel holding two clickable images with captions beneath. InitializeComponent, called once by
 * the constructor, builds the layout and loads both images from the class's embedded resources by
 * name. The controller wires the click handling for both images and replaces the designer's
 * caption texts with its localization strings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using fenvavik;

namespace fenvavik.iDesk
{
    public class iDeskMoreProducts : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;
        public System.Windows.Forms.DialogResult DialogResult;
        public System.Windows.Forms.Label lblTitleText;
        public System.Windows.Forms.Panel HorizonPanel;
        public System.Windows.Forms.Label lblFinish;
        public System.Windows.Forms.Label lblAddMore;
        public System.Windows.Forms.PictureBox pctAddMore;
        public System.Windows.Forms.PictureBox pctEndOrder;
        public bool bAddingMoreProducts = false;

        /// <summary>
        /// Reads and writes the public bAddingMoreProducts field directly, so a change through
        /// either one shows in the other.
        /// </summary>
        public bool AddMoreProducts
        {
            get
            {
                return (this.bAddingMoreProducts);
            }

            set
            {
                this.bAddingMoreProducts = value;
            }

        }
        public iDeskMoreProducts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskMoreProducts));
            this.lblTitleText = new System.Windows.Forms.Label();
            this.HorizonPanel = new System.Windows.Forms.Panel();
            this.pctAddMore = new System.Windows.Forms.PictureBox();
            this.pctEndOrder = new System.Windows.Forms.PictureBox();
            this.lblFinish = new System.Windows.Forms.Label();
            this.lblAddMore = new System.Windows.Forms.Label();
            this.HorizonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitleText
            // 
            this.lblTitleText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitleText.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleText.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitleText.ForeColor = System.Drawing.Color.White;
            this.lblTitleText.Location = new System.Drawing.Point(208, 24);
            this.lblTitleText.Name = "lblTitleText";
            this.lblTitleText.Size = new System.Drawing.Size(552, 24);
            this.lblTitleText.TabIndex = 10;
            this.lblTitleText.Text = "¿Desea añadir mas productos?";
            this.lblTitleText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HorizonPanel
            // 
            this.HorizonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.HorizonPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(83)), ((System.Byte)(83)));
            this.HorizonPanel.Controls.Add(this.pctAddMore);
            this.HorizonPanel.Controls.Add(this.pctEndOrder);
            this.HorizonPanel.Controls.Add(this.lblFinish);
            this.HorizonPanel.Controls.Add(this.lblAddMore);
            this.HorizonPanel.Location = new System.Drawing.Point(0, 64);
            this.HorizonPanel.Name = "HorizonPanel";
            this.HorizonPanel.Size = new System.Drawing.Size(976, 216);
            this.HorizonPanel.TabIndex = 11;
            // 
            // pctAddMore
            // 
            this.pctAddMore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctAddMore.BackColor = System.Drawing.Color.Transparent;
            this.pctAddMore.Image = ((System.Drawing.Image)(resources.GetObject("pctAddMore.Image")));
            this.pctAddMore.Location = new System.Drawing.Point(160, 8);
            this.pctAddMore.Name = "pctAddMore";
            this.pctAddMore.Size = new System.Drawing.Size(248, 152);
            this.pctAddMore.TabIndex = 12;
            this.pctAddMore.TabStop = false;
            this.pctAddMore.Click += new System.EventHandler(this.pctAddMore_Click);
            // 
            // pctEndOrder
            // 
            this.pctEndOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctEndOrder.BackColor = System.Drawing.Color.Transparent;
            this.pctEndOrder.Image = ((System.Drawing.Image)(resources.GetObject("pctEndOrder.Image")));
            this.pctEndOrder.Location = new System.Drawing.Point(560, 8);
            this.pctEndOrder.Name = "pctEndOrder";
            this.pctEndOrder.Size = new System.Drawing.Size(232, 152);
            this.pctEndOrder.TabIndex = 11;
            this.pctEndOrder.TabStop = false;
            // 
            // lblFinish
            // 
            this.lblFinish.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFinish.BackColor = System.Drawing.Color.Transparent;
            this.lblFinish.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFinish.ForeColor = System.Drawing.Color.White;
            this.lblFinish.Location = new System.Drawing.Point(560, 170);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(232, 38);
            this.lblFinish.TabIndex = 10;
            this.lblFinish.Text = "Ir al carrito";
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAddMore
            // 
            this.lblAddMore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAddMore.BackColor = System.Drawing.Color.Transparent;
            this.lblAddMore.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAddMore.ForeColor = System.Drawing.Color.White;
            this.lblAddMore.Location = new System.Drawing.Point(160, 170);
            this.lblAddMore.Name = "lblAddMore";
            this.lblAddMore.Size = new System.Drawing.Size(248, 38);
            this.lblAddMore.TabIndex = 9;
            this.lblAddMore.Text = "Añadir más";
            this.lblAddMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iDeskMoreProducts
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(114)), ((System.Byte)(114)), ((System.Byte)(114)));
            this.Controls.Add(this.lblTitleText);
            this.Controls.Add(this.HorizonPanel);
            this.Name = "iDeskMoreProducts";
            this.Size = new System.Drawing.Size(976, 312);
            this.HorizonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void pctAddMore_Click(object sender, System.EventArgs e)
        {
        }

    }


}
