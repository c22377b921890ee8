/*
 * A zoomable WinForms panel that holds folder and product viewer tiles in a flow layout and
 * forwards their selection, double-click and image events to its own subscribers. Callers fill it
 * with AddFolder and AddProduct, which size each tile to the current zoom and hook its events, and
 * empty it with ClearFolder, which unhooks and disposes them. The panel tracks at most one
 * selected folder tile or product tile at a time, clearing the other when a new tile reports
 * selection. A slider from -100 to 100 resizes every tile between the minimum and maximum sizes
 * around the initial size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using fenvavik.CommonControls;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
    public class FolderNavigatorPanel : System.Windows.Forms.UserControl
    {
        #region Public Events

        /// <summary>
        /// Raised with the panel as sender, whether the selection came from a tile click or from
        /// SelectFolderChild.
        /// </summary>
        public event SelectFolderEventHandler SelectFolder;
        public event SelectProductEventHandler SelectProduct;
        public event DoubleClickProductEventHandler DoubleClickProduct;
        public event UpdateImageEventHandler UpdateImage;

        #endregion

        #region UI Form Variables

        private System.Windows.Forms.Panel gbxProductsContainer;
        public ImxTracker trackSize;
		private Infragistics.Win.Misc.UltraFlowLayoutManager ufLayoutManager;
        private System.Windows.Forms.Panel pnlBorderBottom;
        private System.Windows.Forms.Panel pnlBorderRight;
        private System.Windows.Forms.Panel pnlBorderLeft;
        private Infragistics.Win.Misc.UltraLabel lbZoom;
        #endregion

        #region Local Variables

        System.ComponentModel.IContainer components;

        /// <summary>
        /// Zoom endpoints in pixels: slider value 100 maps to sizeMax, 0 to sizeZero and -100 to
        /// sizeMin.
        /// </summary>
        private int sizeMax = 400;
        private int sizeZero = 175;
        private int sizeMin = 60;
        /// <summary>
        /// Edge length of the square applied to every tile, both when added and when the slider
        /// moves.
        /// </summary>
        private int currentSize = 175;
        iDeskCatalogNavigatorLocalization localization = null;
        /// <summary>
        /// The selected folder tile; it and currentproductctrl are cleared by the selection
        /// handlers so no more than one tile stays Selected.
        /// </summary>
        FolderViewerControl currentfolderctrl = null;
        ProductViewerControl currentproductctrl = null;
        
        #endregion

        #region Constructor

        public FolderNavigatorPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public int MaximumImageSize
        {
            get { return sizeMax; }
            // No range check here, and changing a size property does not resize tiles already in
            // the panel; only the slider handler reapplies sizes.
            set { sizeMax=value; }
        }
        public int MinimumImageSize
        {
            get { return sizeMin; }
            set { sizeMin = value; }
        }
        public int InitialImageSize
        {
            get { return sizeZero; }
            set { sizeZero=value; }
        }
        public int CurrentImageSize
        {
            get { return currentSize; }
            set { currentSize = value; }
        }

        #endregion

        #region Public Methods
        public void LoadLocalization(iDeskCatalogNavigatorLocalization localization)
        {
            // A null argument throws on the next line. Tiles added after this call are not
            // localized by it.
            this.localization = localization;
            lbZoom.Text = localization.LocaleZoom;
            foreach (Control control in gbxProductsContainer.Controls)
            {
                FolderViewerControl folderctrl = control as FolderViewerControl;
                if (folderctrl != null)
                {
                    folderctrl.LoadLocalization(localization);
                }
                else
                {
                    ProductViewerControl productctrl = control as ProductViewerControl;
                    if (productctrl != null)
                    {
                        productctrl.LoadLocalization(localization);
                    }
                }
            }
        }
        public bool SelectFolderChild(FolderStruct folder)
        {
            foreach (Control control in gbxProductsContainer.Controls)
            {
                FolderViewerControl folderctrl = control as FolderViewerControl;
                // Only folder tiles are checked; product tiles fail the cast and are skipped.
                if (folderctrl != null && folderctrl.FolderData.Folder == folder)
                {
                    // This raises SelectFolder directly without changing currentfolderctrl or any
                    // tile's Selected state. With no subscribers a match is not reported, so the
                    // loop continues and the method returns false.
                    if (SelectFolder != null)
                    {
                        SelectFolder(this, new SelectFolderEventArgs(folderctrl.FolderData));
                        return true;
                    }
                }
            }
            return false;
        }
        public bool DoSelectProduct(Product p)
        {
            foreach (Control control in gbxProductsContainer.Controls)
            {
                if (control is ProductViewerControl)
                {
                    ProductViewerControl productctrl = control as ProductViewerControl;
                    // Products are matched by IDProducto rather than by reference; p must be
                    // non-null once a product tile is reached.
                    if (productctrl.Product.IDProducto == p.IDProducto)
                    {
                        productctrl.SelectMe();
                        return true;
                    }
                }

            }
            return false;
            
        }
        public void AddProduct(ProductViewerControl productctrl)
        {
            // New tiles take the current zoom size so they match tiles already shown.
            productctrl.Size = new Size(currentSize, currentSize);
            productctrl.SelectProduct += new SelectProductEventHandler(OnProductViewerControl_SelectProduct);
            productctrl.DoubleClickProduct += new DoubleClickProductEventHandler(OnProductViewerControl_DoubleClickProduct);
            gbxProductsContainer.Controls.Add(productctrl);
        }
        public void AddFolder(FolderViewerControl folderctrl)
        {

            folderctrl.Size = new Size(currentSize, currentSize);
            folderctrl.SelectFolder += new SelectFolderEventHandler(OnFolderViewerControl_SelectFolder);
            folderctrl.UpdateImage += new UpdateImageEventHandler(OnFolderViewerControl_UpdateImage);
            gbxProductsContainer.Controls.Add(folderctrl);

        }
        public void ClearFolder()
        {
            // Walks backwards because disposing a WinForms control removes it from its parent's
            // Controls collection, which would shift the indices of a forward loop.
            for (int i = gbxProductsContainer.Controls.Count - 1; i >= 0; i--)
            {
                Control control = gbxProductsContainer.Controls[i];

                #region Folder Controls

                FolderViewerControl folderctrl = control as FolderViewerControl;
                if (folderctrl != null)
                {
                    folderctrl.RemoveItem();
                    // Removing with a new delegate works because delegates compare equal by target
                    // and method.
                    folderctrl.SelectFolder -= new SelectFolderEventHandler(OnFolderViewerControl_SelectFolder);
                    folderctrl.UpdateImage -= new UpdateImageEventHandler(OnFolderViewerControl_UpdateImage);
                    folderctrl.Dispose();
                }

                #endregion

                #region Product Controls

                ProductViewerControl productctrl = control as ProductViewerControl;
                if (productctrl != null)
                {
                    productctrl.RemoveItem();
                    productctrl.SelectProduct -= new SelectProductEventHandler(OnProductViewerControl_SelectProduct);
                    productctrl.DoubleClickProduct -= new DoubleClickProductEventHandler(OnProductViewerControl_DoubleClickProduct);
                    productctrl.Dispose();
                }

                #endregion
            }
            // Removes anything left, such as controls that are neither folder nor product tiles.
            gbxProductsContainer.Controls.Clear();
        }

        #endregion

        #region Private Functions
        void OnFolderViewerControl_UpdateImage(object sender, UpdateImageEventArgs args)
        {
            SendEvent_UpdateImage(args.FolderData);
        }
        void OnFolderViewerControl_SelectFolder(object sender, SelectFolderEventArgs args)
        {
            // Any previous folder or product selection is cleared before the sender becomes
            // current.
            if (currentfolderctrl != null && sender != currentfolderctrl)
            {
                currentfolderctrl.Selected = false;
                currentfolderctrl = null;
            }
            if (currentproductctrl != null && sender != currentproductctrl)
            {
                currentproductctrl.Selected = false;
                currentproductctrl = null;
            }
            // Clicking the folder that is already selected raises nothing.
            if (sender != currentfolderctrl)
            {
                currentfolderctrl = (FolderViewerControl)sender;
                currentfolderctrl.Selected = true;
                SendEvent_SelectFolder();
            }
        }
        void OnProductViewerControl_DoubleClickProduct(object sender, DoubleClickProductEventArgs args)
        {
            if (DoubleClickProduct != null)
            {
                DoubleClickProduct(this, args);
            }
        }
        void OnProductViewerControl_SelectProduct(object sender, SelectProductEventArgs args)
        {
            if (currentfolderctrl != null && sender != currentfolderctrl)
            {
                currentfolderctrl.Selected = false;
                currentfolderctrl = null;
            }
            if (currentproductctrl != null && sender != currentproductctrl)
            {
                currentproductctrl.Selected = false;
                currentproductctrl = null;
            }
            // ForceUpdate re-raises SelectProduct even when the same product tile is clicked
            // again.
            if (sender != currentproductctrl || args.ForceUpdate)
            {
                currentproductctrl = (ProductViewerControl)sender;
                currentproductctrl.Selected = true;
                SendEvent_SelectProduct(args.ForceUpdate);
            }
        }

        private void OnTrackSize_ValueChanged(object sender, decimal value)
        {
            // With no tiles the method returns before computing, so currentSize keeps its previous
            // value for tiles added later.
            if (gbxProductsContainer.Controls.Count == 0)
            {
                return;
            }
            double t = 0.0;
            // t is the slider's distance from zero as a fraction, 0.0 to 1.0.
            t = Math.Abs((double)trackSize.Value) / 100.0;
            if (trackSize.Value > 0)
            {
                // Example: value 50 gives t 0.5 and 175 + (int)(225 * 0.5) = 175 + 112 = 287.
                currentSize = sizeZero + (int)((sizeMax - sizeZero) * t);
            }
            else
            {
                // Example: value -50 gives 175 + (int)(-115 * 0.5) = 175 - 57 = 118; value 0 lands
                // here and yields 175.
                currentSize = sizeZero + (int)((sizeMin - sizeZero) * t);
            }
            foreach (Control control in gbxProductsContainer.Controls)
            {
                control.Size = new Size(currentSize, currentSize);
            }
        }
        private void SendEvent_SelectProduct(bool forceUpdate)
        {
            // Event arguments are read from currentproductctrl, so nothing is raised when no
            // product tile is selected.
            if (SelectProduct != null && currentproductctrl != null)
            {
                SelectProduct(this, new SelectProductEventArgs(currentproductctrl.Folder, currentproductctrl.Product, currentproductctrl.Price, forceUpdate));
            }
        }
        private void SendEvent_SelectFolder()
        {
            if (SelectFolder != null && currentfolderctrl != null)
            {
                SelectFolder(this, new SelectFolderEventArgs(currentfolderctrl.FolderData));
            }
        }
        private void SendEvent_UpdateImage(FolderData folderdata)
        {
            if (UpdateImage != null)
            {
                UpdateImage(this, new UpdateImageEventArgs(folderdata));
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks and disposes every tile before the designer components, so no tile keeps
                // handlers pointing at this panel.
                ClearFolder();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FolderNavigatorPanel));
            this.gbxProductsContainer = new System.Windows.Forms.Panel();
            this.ufLayoutManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.pnlBorderBottom = new System.Windows.Forms.Panel();
            this.pnlBorderRight = new System.Windows.Forms.Panel();
            this.pnlBorderLeft = new System.Windows.Forms.Panel();
            this.lbZoom = new Infragistics.Win.Misc.UltraLabel();
            this.trackSize = new fenvavik.CommonControls.ImxTracker();

            ((System.ComponentModel.ISupportInitialize)(this.ufLayoutManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxProductsContainer
            // 
            this.gbxProductsContainer.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.gbxProductsContainer.AutoScroll = true;
            this.gbxProductsContainer.BackColor = System.Drawing.Color.White;
            this.gbxProductsContainer.Location = new System.Drawing.Point(2, 2);
            this.gbxProductsContainer.Name = "gbxProductsContainer";
            this.gbxProductsContainer.Size = new System.Drawing.Size(500, 422);
            this.gbxProductsContainer.TabIndex = 0;
            // 
            // ufLayoutManager
            // 
            this.ufLayoutManager.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
            this.ufLayoutManager.ContainerControl = this.gbxProductsContainer;
            this.ufLayoutManager.HorizontalGap = 1;
            this.ufLayoutManager.VerticalGap = 1;
            // 
            // pnlBorderBottom
            // 
            this.pnlBorderBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBorderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBorderBottom.Location = new System.Drawing.Point(0, 455);
            this.pnlBorderBottom.Name = "pnlBorderBottom";
            this.pnlBorderBottom.Size = new System.Drawing.Size(504, 1);
            this.pnlBorderBottom.TabIndex = 4;
            // 
            // pnlBorderRight
            // 
            this.pnlBorderRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBorderRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBorderRight.Location = new System.Drawing.Point(503, 0);
            this.pnlBorderRight.Name = "pnlBorderRight";
            this.pnlBorderRight.Size = new System.Drawing.Size(1, 455);
            this.pnlBorderRight.TabIndex = 5;
            this.pnlBorderRight.Visible = false;
            // 
            // pnlBorderLeft
            // 
            this.pnlBorderLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBorderLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorderLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlBorderLeft.Name = "pnlBorderLeft";
            this.pnlBorderLeft.Size = new System.Drawing.Size(1, 455);
            this.pnlBorderLeft.TabIndex = 6;
            // 
            // lbZoom
            // 
            this.lbZoom.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
            appearance26.FontData.Name = "Verdana";
            appearance26.FontData.SizeInPoints = 8F;
            appearance26.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.lbZoom.Appearance = appearance26;
            this.lbZoom.AutoSize = true;
            this.lbZoom.Location = new System.Drawing.Point(6, 435);
            this.lbZoom.Name = "lbZoom";
            this.lbZoom.Size = new System.Drawing.Size(36, 15);
            this.lbZoom.TabIndex = 8;
            this.lbZoom.Text = "Zoom";
            // 
            // trackSize
            // 
            this.trackSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.trackSize.AutoSize = true;
            this.trackSize.BackColor = System.Drawing.Color.White;
            this.trackSize.BorderColor = System.Drawing.Color.Transparent;
            this.trackSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackSize.ForeColor = System.Drawing.Color.FromArgb(123, 125, 123);
            this.trackSize.IndentHeight = 0;
            this.trackSize.IndentWidth = 1;
            this.trackSize.Location = new System.Drawing.Point(56, 431);
            this.trackSize.Maximum = 100;
            this.trackSize.Minimum = -100;
            this.trackSize.Name = "trackSize";
            this.trackSize.ShowFocus = false;
            this.trackSize.Size = new System.Drawing.Size(432, 20);
            this.trackSize.TabIndex = 0;
            this.trackSize.TabStop = false;
            this.trackSize.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.trackSize.TickColor = System.Drawing.Color.FromArgb(148, 146, 148);
            this.trackSize.TickFrequency = 10;
            this.trackSize.TickHeight = 4;
            this.trackSize.TickOffset = 6;
            this.trackSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackSize.TrackerColor = System.Drawing.Color.FromArgb(78, 96, 105);
            this.trackSize.TrackerImage = ((System.Drawing.Image)(resources.GetObject("trackSize.TrackerImage")));
            this.trackSize.TrackerSize = new System.Drawing.Size(9, 20);
            this.trackSize.TrackerStyle = fenvavik.CommonControls.TrackerStyle.Tag;
            this.trackSize.TrackLineColor = System.Drawing.Color.FromArgb(78, 96, 105);
            this.trackSize.TrackLineHeight = 3;
            this.trackSize.Value = 30;
            this.trackSize.ValueChanged += new fenvavik.CommonControls.ValueChangedHandler(this.OnTrackSize_ValueChanged);
            // 
            // FolderNavigatorPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.trackSize);
            this.Controls.Add(this.lbZoom);
            this.Controls.Add(this.pnlBorderLeft);
            this.Controls.Add(this.pnlBorderRight);
            this.Controls.Add(this.pnlBorderBottom);
            this.Controls.Add(this.gbxProductsContainer);
            this.Name = "FolderNavigatorPanel";
            this.Size = new System.Drawing.Size(504, 456);
            ((System.ComponentModel.ISupportInitialize)(this.ufLayoutManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
