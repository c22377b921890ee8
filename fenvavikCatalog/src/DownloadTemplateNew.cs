/*
 * A borderless window that shows the progress of one template download reported by an
 * XmlCatalogManager. The constructor subscribes to the manager's per-file and end events, and
 * Dispose removes them again. Each file event moves the progress bar and shows the file text. The
 * end event closes the window with DialogResult Cancel on error or Yes on success. The Cancel
 * button asks the manager to stop and closes with Cancel. Both handlers first move themselves onto
 * the UI thread when called from another thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.utils;
using fenvavik.ProductModel.Products;
using Infragistics.Win.UltraWinEditors;
using System.IO;


namespace fenvavik.Catalog
{
    public class DownloadTemplateNew : System.Windows.Forms.Form
    {
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressBar;
        private Label lbDownloadProgress;
        public Infragistics.Win.Misc.UltraButton btnCancel;
        public Panel pnlHorizontalLine;
        private Panel pnlFormLeft;
        private Panel pnlFormBottom;
        private Panel pnlFormRight;
        public Panel pnlFormTop;
        public Label lblFormCaption;
        /// <summary>
        /// Source of the two download events and target of CancelProgress; it is set only in the
        /// constructor.
        /// </summary>
        private XmlCatalogManager catalogmanager;
        /// <summary>
        /// Last progress value received from the manager. It is read only inside the per-file
        /// handler.
        /// </summary>
        private int iProgress;
        private UltraPictureBox ultraPictureBox1;
        private UltraPictureBox pbProductThumbnail;        
        private Label lbProductName;
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Write-only. Assigning null leaves the label and thumbnail as they were.
        /// </summary>
        Product product;
        public Product Product
        {
            set
            {
                product = value;
                if (product != null)
                {
                    lbProductName.Text = product.Nombre;
                    string path = GetPathMiniatura();
                    // If no file loads, the picture box keeps its previous image or its designer
                    // DefaultImage.
                    Image img = TryLoadBitmap(path);
                    if (img != null)
                    {
                        pbProductThumbnail.Image = img;
                    }
                }
            }
        }

        /// <summary>
        /// Only Album, Composition and Gift have a thumbnail path. Any other product gives an empty
        /// string, which File.Exists rejects, so no image is shown.
        /// </summary>
        private string GetPathMiniatura()
        {
            if (product is Album)
            {
                return ((Album)product).PathMiniatura;
            }
            else if (product is Composition)
            {
                return ((Composition)product).PathMiniatura;
            }
            else if (product is Gift)
            {
                return ((Gift)product).PathMiniatura;
            }
            return "";
        }

        /// <summary>
        /// Returns null when the file is absent or when opening it as a bitmap throws, for example
        /// on a corrupt image. The exception is swallowed here.
        /// </summary>
        private System.Drawing.Bitmap TryLoadBitmap(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    if (File.Exists(path))
                    {
                        System.Drawing.Bitmap img = new System.Drawing.Bitmap(path);
                        return img;
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            return null;
        }
        
        

        public DownloadTemplateNew(XmlCatalogManager catalog)
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            uProgressBar.Value = 0;
            catalogmanager = catalog;
            // The handlers can be raised on the manager's worker thread, so both marshal to the UI
            // thread before they touch any control.
            catalogmanager.OnDownloadTemplateFile += new XmlCatalogManager.OnDownloadTemplate(OnCatalogManager_DownloadTemplateFile);
            catalogmanager.OnDownloadTemplateEnd += new XmlCatalogManager.OnDownloadTemplateEnded(OnCatalogManager_OnDownloadTemplateEnd);
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(catalogmanager != null)
                {
                    // A new delegate built from the same target and method compares equal to the
                    // subscribed one, so this removal works. Without it the manager would keep
                    // this disposed form alive and keep calling it.
                    catalogmanager.OnDownloadTemplateFile -= new XmlCatalogManager.OnDownloadTemplate(OnCatalogManager_DownloadTemplateFile);
                    catalogmanager.OnDownloadTemplateEnd -= new XmlCatalogManager.OnDownloadTemplateEnded(OnCatalogManager_OnDownloadTemplateEnd);
                }
                // The components field is never assigned and stays null, so this branch only
                // guards.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }		

        #region C#.NET - Código generado
        /// <summary>
        /// Método necesario para la compatibilidad con el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DownloadTemplateNew));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.uProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lbDownloadProgress = new System.Windows.Forms.Label();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.pnlHorizontalLine = new Panel();
            this.pnlFormLeft = new Panel();
            this.pnlFormBottom = new Panel();
            this.pnlFormRight = new Panel();
            this.pnlFormTop = new Panel();
            this.lblFormCaption = new Label();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.pbProductThumbnail = new UltraPictureBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.pnlFormTop.SuspendLayout();
            this.SuspendLayout();
            
            //
            // uProgressBar
            //
            this.uProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.uProgressBar.Appearance = appearance4;
            this.uProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance1.BackColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.uProgressBar.FillAppearance = appearance1;
            this.uProgressBar.Location = new System.Drawing.Point(230, 104);
            this.uProgressBar.Name = "uProgressBar";
            this.uProgressBar.SegmentWidth = 15;
            this.uProgressBar.Size = new System.Drawing.Size(336, 23);
            this.uProgressBar.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Segmented;
            this.uProgressBar.SupportThemes = false;
            this.uProgressBar.TabIndex = 2;
            this.uProgressBar.Text = "[Formatted]";
            // 
            //
            // lbDownloadProgress
            //
            this.lbDownloadProgress.Font = new System.Drawing.Font("Arial", 8F);
            this.lbDownloadProgress.ForeColor = System.Drawing.Color.FromArgb(103, 119, 128);
            this.lbDownloadProgress.Location = new System.Drawing.Point(230, 136);
            this.lbDownloadProgress.Name = "lbDownloadProgress";
            this.lbDownloadProgress.Size = new System.Drawing.Size(336, 14);
            this.lbDownloadProgress.TabIndex = 22;
            this.lbDownloadProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.SizeInPoints = 8F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(103, 119, 128);
            appearance2.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnCancel.Appearance = appearance2;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatMode = true;
            appearance.BackColor = System.Drawing.Color.Transparent;
            appearance.BorderColor = System.Drawing.Color.Transparent;
            appearance.FontData.BoldAsString = "False";
            appearance.FontData.Name = "Arial";
            appearance.FontData.SizeInPoints = 8F;
            appearance.ForeColor = System.Drawing.Color.White;
            appearance.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.btnCancel.HotTrackAppearance = appearance;
            this.btnCancel.HotTracking = true;
            this.btnCancel.ImageSize = new System.Drawing.Size(33, 28);
            this.btnCancel.Location = new System.Drawing.Point(216, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new System.Drawing.Size(184, 28);
            this.btnCancel.SupportThemes = false;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            //
            // pnlHorizontalLine
            //
            this.pnlHorizontalLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLine.BackColor = System.Drawing.Color.FromArgb(206, 212, 216);
            this.pnlHorizontalLine.Location = new System.Drawing.Point(0, 201);
            this.pnlHorizontalLine.Name = "pnlHorizontalLine";
            this.pnlHorizontalLine.Size = new System.Drawing.Size(616, 1);
            this.pnlHorizontalLine.TabIndex = 7;
            //
            // pnlFormLeft
            //
            this.pnlFormLeft.BackColor = System.Drawing.Color.FromArgb(77, 94, 104);
            this.pnlFormLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFormLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlFormLeft.Name = "pnlFormLeft";
            this.pnlFormLeft.Size = new System.Drawing.Size(4, 264);
            this.pnlFormLeft.TabIndex = 15;

            //
            // pnlFormBottom
            //
            this.pnlFormBottom.BackColor = System.Drawing.Color.FromArgb(77, 94, 104);
            this.pnlFormBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFormBottom.Location = new System.Drawing.Point(4, 260);
            this.pnlFormBottom.Name = "pnlFormBottom";
            this.pnlFormBottom.Size = new System.Drawing.Size(612, 4);
            this.pnlFormBottom.TabIndex = 17;
            //
            // pnlFormRight
            //
            this.pnlFormRight.BackColor = System.Drawing.Color.FromArgb(77, 94, 104);
            this.pnlFormRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFormRight.Location = new System.Drawing.Point(612, 0);
            this.pnlFormRight.Name = "pnlFormRight";
            this.pnlFormRight.Size = new System.Drawing.Size(4, 260);
            this.pnlFormRight.TabIndex = 18;
            //
            // pnlFormTop
            //
            this.pnlFormTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFormTop.BackgroundImage")));
            this.pnlFormTop.Controls.Add(this.lblFormCaption);
            this.pnlFormTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(608, 30);
            this.pnlFormTop.TabIndex = 19;
            //
            // lblFormCaption
            //
            this.lblFormCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFormCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblFormCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFormCaption.ForeColor = System.Drawing.Color.White;
            this.lblFormCaption.Location = new System.Drawing.Point(8, 7);
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(592, 16);
            this.lblFormCaption.TabIndex = 18;
            this.lblFormCaption.Text = "Descargando plantilla diseño";
            this.lblFormCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // ultraPictureBox1
            //
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Location = new System.Drawing.Point(40, 88);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(16, 8);
            this.ultraPictureBox1.TabIndex = 20;
            // 
            // pbProductThumbnail
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.pbProductThumbnail.Appearance = appearance3;
            this.pbProductThumbnail.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbProductThumbnail.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbProductThumbnail.DefaultImage = ((System.Drawing.Image)(resources.GetObject("pbProductThumbnail.DefaultImage")));
            this.pbProductThumbnail.FlatMode = true;
            this.pbProductThumbnail.Location = new System.Drawing.Point(32, 46);
            this.pbProductThumbnail.Name = "pbProductThumbnail";
            this.pbProductThumbnail.Size = new System.Drawing.Size(140, 140);
            this.pbProductThumbnail.SupportThemes = false;
            this.pbProductThumbnail.TabIndex = 21;
            //
            // lbProductName
            //
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbProductName.ForeColor = System.Drawing.Color.FromArgb(103, 119, 128);
            this.lbProductName.Location = new System.Drawing.Point(230, 81);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(336, 14);
            this.lbProductName.TabIndex = 4;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // DownloadTemplateNew
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(616, 264);
            this.Controls.Add(this.pbProductThumbnail);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.pnlFormTop);
            this.Controls.Add(this.pnlFormRight);
            this.Controls.Add(this.pnlFormBottom);
            this.Controls.Add(this.pnlFormLeft);
            this.Controls.Add(this.lbDownloadProgress);
            this.Controls.Add(this.uProgressBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlHorizontalLine);
            this.Controls.Add(this.lbProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DownloadTemplateNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.DownloadTemplateNew_Load);
            this.pnlFormTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		public void setProgress(int iProgress)
		{
            // Passes the value straight to the bar, with no clamping here.
            uProgressBar.Value = iProgress;
		}

		public void CancelProgress()
		{

		}

		public void setLength(string strFile)
		{
			lbDownloadProgress.Text= strFile;
		}

		private void OnCatalogManager_DownloadTemplateFile(int iProgress, string strFile)
		{
			// Invoke blocks the manager's thread until the UI thread has run the same handler with
			// the same arguments. The return stops the update from running twice.
			if(this.InvokeRequired)
			{
				XmlCatalogManager.OnDownloadTemplate odt = new XmlCatalogManager.OnDownloadTemplate(OnCatalogManager_DownloadTemplateFile);
				this.Invoke(odt, new object[]{iProgress, strFile});
				return;
			}

			if(this.iProgress == 100)
				this.iProgress = 0;

			this.iProgress = iProgress;
			setProgress(this.iProgress);
			setLength(strFile);
		}

		private void OnCatalogManager_OnDownloadTemplateEnd(bool error, fenvavik.ProductModel.Products.Product prod)
		{
			if(this.InvokeRequired)
			{
				XmlCatalogManager.OnDownloadTemplateEnded odt = new XmlCatalogManager.OnDownloadTemplateEnded(OnCatalogManager_OnDownloadTemplateEnd);
				this.Invoke(odt, new object[]{error, prod});
				return;
			}

			// Setting DialogResult before Close lets a ShowDialog caller tell failure (Cancel)
			// apart from success (Yes).
			if(error)
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			else
				this.DialogResult = System.Windows.Forms.DialogResult.Yes;

			this.Close();
		}


		private void btnCancel_Click(object sender, System.EventArgs e)
		{			
			// The manager is told to stop before the window closes. The end event may still arrive
			// afterwards and close the form a second time.
			catalogmanager.CancelProgress();
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

        private void DownloadTemplateNew_Load(object sender, EventArgs e)
        {

        }		
	}
}
