/*
 * Displays one catalog product as a clickable tile with a thumbnail image, a name button, a
 * selection frame and a download progress spinner. The constructor stores its inputs, subscribes
 * to the parent's shared ThumbnailDownloaderManager events and then calls LoadItem. LoadItem shows
 * a local thumbnail if one loads and, when background download is configured and the local file is
 * missing or unreadable, queues a ThumbnailItem owned by this control. Each downloader handler
 * re-invokes itself on the UI thread and acts only on items whose Parent is this control.
 * FolderData, also declared here, pairs a folder with its products and prices and exposes its
 * child folders through IList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using fenvavik.iDesk.MaterialNavigator;

namespace fenvavik.iDesk
{
	public class ProductViewerControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Backing delegates for the custom SelectProduct and DoubleClickProduct accessors; they
        /// stay null until a handler is added, so the SendEvent methods check for null before
        /// invoking.
        /// </summary>
        private SelectProductEventHandler SelectProductEH = null;
        private DoubleClickProductEventHandler DoubleClickProductEH = null;

        private iDeskCatalogNavigatorLocalization localization = null;
        private iDeskCatalogNavigator parent = null;
        private fenvavik.utils.Database.AccessDatabase database = null;

        /// <summary>
        /// Download job for this tile. It stays null when background download is off or no download
        /// was needed, so callers outside the downloader handlers check it first; the handlers read
        /// it only after confirming args.Item belongs to this control.
        /// </summary>
        private ThumbnailItem item = null;

        private Config ideskConfig = null;

        /// <summary>
        /// Mirrors the visibility of pnlSelectedFrame; it is assigned only through the Selected
        /// setter.
        /// </summary>
        private bool selected = false;
        /// <summary>
        /// Root folder combined with Common\DefaultProduct.png and the Common waiting image
        /// whenever a placeholder is shown.
        /// </summary>
        private string imagesBasePath = "";

        /// <summary>
        /// Passed unchanged into every SelectProductEventArgs raised by this tile.
        /// </summary>
        private string price = "";
        private fenvavik.ProductModel.FolderStruct folder = null;
        private fenvavik.ProductModel.Products.Product product = null;
        /// <summary>
        /// Spinner shown while a download runs; its InnerText carries the percentage reported by
        /// progress events.
        /// </summary>
        private fenvavik.CommonControls.WaitControl waitDownloading;

        private System.ComponentModel.Container components = null;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox btnImage;
        private Infragistics.Win.Misc.UltraButton btnText;
        private fenvavik.CommonControls.PanelEx pnlSelectedFrame;

        /// <summary>
        /// Only builds the designer layout: no downloader events are hooked and LoadItem is not
        /// called, so parent, product and item stay null.
        /// </summary>
        public ProductViewerControl()
		{
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because the body writes to btnText and btnImage. All
        /// fields are assigned before LoadItem, which reads product, imagesBasePath, ideskConfig,
        /// database and parent. The four handlers are subscribed before LoadItem queues an item.
        /// initialsize gives a square tile: 120 yields 120x120, replacing the designer's 160x152.
        /// </summary>
        public ProductViewerControl(	iDeskCatalogNavigator parent,
                                        fenvavik.ProductModel.FolderStruct folder,
                                        fenvavik.ProductModel.Products.Product product,
                                        string imagesBasePath,
                                        string price,
                                        int initialsize,
                                        fenvavik.utils.Database.AccessDatabase database,
                                        Config ideskConfig)
        {
            InitializeComponent();

            this.imagesBasePath = imagesBasePath;

            this.folder = folder;
            this.product = product;
            this.price = price;
            this.parent = parent;
            this.database = database;
            
            this.ideskConfig = ideskConfig;

            btnText.Text = product.Nombre;

            this.Size = new Size (initialsize, initialsize);

            //Evento end downloader
            parent.ThumbnailDownloaderManager.DownloadThumbnailEnd += new DownloadThumbnailEndEventHandler(this.OnDownloaderManager_DownloadThumbnailEnd);
            parent.ThumbnailDownloaderManager.DownloadThumbnailError += new DownloadThumbnailErrorEventHandler(this.OnDownloaderManager_DownloadThumbnailError);
            parent.ThumbnailDownloaderManager.DownloadThumbnailProgress += new DownloadThumbnailProgressEventHandler(this.OnDownloaderManager_DownloadThumbnailProgress);

            parent.ThumbnailDownloaderManager.DownloadThumbnailStart += new DownloadThumbnailStartEventHandler(this.OnDownloaderManager_DownloadThumbnailStart);

            LoadItem();
        }

 
        #region -- Public Methods --


        /// <summary>
        /// Setting this only shows or hides the frame and raises no event; a click does not change
        /// it either, so the owner must set it to mark the tile as selected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                this.pnlSelectedFrame.Visible = selected;
            }
        }

        public string Price
        {
            get
            {
                return this.price;
            }
        }

        public fenvavik.ProductModel.Products.Product Product
        {
            get
            {
                return this.product;
            }
        }

        public fenvavik.ProductModel.FolderStruct Folder
        {
            get
            {
                return this.folder;
            }
        }

        /// <summary>
        /// Stores the localization and refreshes the caption from product.Nombre; with a null
        /// product the caption is left as it was.
        /// </summary>
        public void LoadLocalization(iDeskCatalogNavigatorLocalization localization)
        {
            this.localization = localization;

            //Load Texts
            if (product != null)
            {
                this.btnText.Text = product.Nombre;
            }
        }

        /// <summary>
        /// Runs the same path as a user click, so it does nothing while Selected is already true.
        /// </summary>
        public void SelectMe()
        {
            DoSelection();
        }
 
        #endregion -- Public Methods --

        #region -- Events --
      
        /// <summary>
        /// Handlers are combined under a lock on the control instance, so concurrent add and remove
        /// calls on this event are serialized.
        /// </summary>
        public event SelectProductEventHandler SelectProduct
        {
            add
            {
                lock (this)
                {
                    SelectProductEH += value; 
                }
            }
            remove
            {
                lock (this)
                {
                    SelectProductEH -= value;
                }
            }
        }

        public event DoubleClickProductEventHandler DoubleClickProduct
        {
            add
            {
                lock (this)
                {
                    DoubleClickProductEH += value;
                }
            }
            remove
            {
                lock (this)
                {
                    DoubleClickProductEH -= value;
                }
            }
        }

        /// <summary>
        /// Every tile subscribes to the same manager, so each event reaches all tiles and the
        /// Parent check drops those for other tiles. Off the UI thread, Invoke re-enters this
        /// method on the UI thread, where the else branch runs. If the item is Downloaded, the file
        /// at item.LocalPath is loaded; on failure the current image is kept. A selected tile
        /// raises SelectProduct with forceUpdate true so the listener refreshes. The spinner is
        /// hidden in either case.
        /// </summary>
        private void OnDownloaderManager_DownloadThumbnailEnd(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired == true)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    this.Invoke(new DownloadThumbnailEndEventHandler(this.OnDownloaderManager_DownloadThumbnailEnd), new object[] { sender, args });
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
					if (item.Downloaded == true)
					{
						Image img = TryLoadBitmap(item.LocalPath);
						if (img != null) 
							this.btnImage.Image = img;
						if (selected == true) 
							SendEvent_SelectSelectProduct(true);
					}

					//Apaga anima
					this.waitDownloading.Animate = false;
					this.waitDownloading.Visible = false;
                }
            }
        }

        /// <summary>
        /// Deletes the local file, shows the default image and counts a retry unless the item was
        /// cancelled. Worked case: on the first error Retries goes 0 to 1, which is under 3, so the
        /// item is queued last and its state flags are reset. On the third error Retries reaches 3,
        /// so it is not requeued and its flags keep the manager's values. A cancelled item below
        /// the limit is not requeued, but its flags are still reset. Downloaded is cleared on every
        /// path.
        /// </summary>
        private void OnDownloaderManager_DownloadThumbnailError(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired == true)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    this.Invoke(new DownloadThumbnailErrorEventHandler(this.OnDownloaderManager_DownloadThumbnailError), new object[] { sender, args });
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
					//Quita la imagen del disco duro (ya que de esa manera podemos actualizar nuevas imagenes cuando no hay conexion)
					DeleteMiniatura();

					//Default image
					btnImage.Image = TryLoadBitmap(System.IO.Path.Combine(imagesBasePath, @"Common\DefaultProduct.png"));

					//Reintenta al menos el maximo
					if (item.Cancelled == false)
						item.Retries = item.Retries + 1;

					if (item.Retries < 3)
					{
						if (item.Cancelled == false)
							parent.ThumbnailDownloaderManager.PutItemLast(item); //Solo si no se esta cancelando por entrar otro producto
						item.Downloading = false;
						item.Error = false;
						item.ErrorMessage = "";
						item.Cancelled = false;
					}

                    item.Downloaded = false;

					this.waitDownloading.Animate = false;
					this.waitDownloading.Visible = false;
                }
            }
        }

        /// <summary>
        /// The label is updated only when the percentage is a multiple of 10: 37 is skipped and 40
        /// shows "40%"; 0 and 100 also pass.
        /// </summary>
        private void OnDownloaderManager_DownloadThumbnailProgress(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired == true)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    this.Invoke(new DownloadThumbnailProgressEventHandler(this.OnDownloaderManager_DownloadThumbnailProgress), new object[] { sender, args });
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    if (item.PercentDownloded % 10 == 0)
                        waitDownloading.InnerText = string.Format("{0}%", item.PercentDownloded);
                }
            }
        }

        /// <summary>
        /// The old bitmap is disposed before it is replaced by the waiting image so its GDI
        /// resources are released at once. The spinner restarts from "0%".
        /// </summary>
        private void OnDownloaderManager_DownloadThumbnailStart(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired == true)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
					this.Invoke(new DownloadThumbnailStartEventHandler(this.OnDownloaderManager_DownloadThumbnailStart), new object[] { sender, args });
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
					//Default image
					if (this.btnImage.Image != null) ((Bitmap)this.btnImage.Image).Dispose();
					btnImage.Image = TryLoadBitmap(System.IO.Path.Combine(imagesBasePath, @"Common\waikiki.png"));

					//Enciende anima
					waitDownloading.InnerText = string.Format("{0}%", 0);
					this.waitDownloading.Animate = true;
					this.waitDownloading.Visible = true;
                }
            }
        }
 
        #endregion -- Events --

        #region -- Private Methods --

        /// <summary>
        /// Wired to the DoubleClick of the control and of each child in InitializeComponent, so a
        /// double click anywhere on the tile raises DoubleClickProduct.
        /// </summary>
        private void OnProductViewerControl_DoubleClick(object sender, System.EventArgs e)
        {
            SendEvent_DoubleClick();
        }

        /// <summary>
        /// Wired the same way for Click, so any part of the tile selects it.
        /// </summary>
        private void OnProductViewerControl_Click(object sender, System.EventArgs e)
        {
            DoSelection();
        }

        /// <summary>
        /// Acts only when this tile is not already selected. A queued item that is not yet
        /// downloading is moved to the top of the manager's queue. SelectProduct is then raised
        /// with forceUpdate false; selected itself is not changed here.
        /// </summary>
        private void DoSelection()
        {
            if (selected == false)
            {
                //Nota: item puede llegar aqui a null, en este caso como no hace nada la llamada a PutItemOnTop, 
                //lo obviamos y con el seguimiento del price y cargue de la imagen grande, es suficiente
                if (item != null && item.Downloading == false)
                    parent.ThumbnailDownloaderManager.PutItemOnTop(item, true);

                //Forzamos el cambio de imagen en la seleccionada para que si esta esperando a poner la imagen grande
                //se envie de nuevo el evento SelectProduct y se cancele la espera de la anterior y recarge la nueva
                SendEvent_SelectSelectProduct(false);
            }
        }

        /// <summary>
        /// The default image is set first so the tile always shows something. It is then replaced
        /// by the local thumbnail if that file loads. GetPathMiniatura returns "" for product types
        /// other than Album, Composition and Gift; that path does not exist, so img is null.
        /// MustDownloadMiniatura runs first, for its database lookup, and img == null is tested
        /// only when it returns false.
        /// </summary>
        private void LoadItem()
        {
			//Default image
			btnImage.Image = TryLoadBitmap(System.IO.Path.Combine(imagesBasePath, @"Common\DefaultProduct.png"));

			//dibuja de disco duro si puede
            string localpath = GetPathMiniatura();
			Image img = TryLoadBitmap(localpath);
			if (img != null)
				btnImage.Image = img;

            //logica para bajar miniatura
            if (ideskConfig.DownloadThumbnailOnBackground == true)
            {
                string pathminiatura = "";

                //baja de nuevo si no existe o el localpath de donde tiene que bajar es distinto al de la miniatura
                if (MustDownloadMiniatura(out pathminiatura, localpath) || img == null)
                {
                    // Built from this control, the local path and the path read from the database
                    // by MustDownloadMiniatura.
                    item = new ThumbnailItem(this, localpath, pathminiatura, true);

					//Quita la miniatura del disco duro para que se actualice al bajarla de nuevo
					DeleteMiniatura();
					// TryLoadBitmap returns null when the default image file is missing; only then
					// is the waiting image used.
					if (btnImage.Image == null)
						btnImage.Image = TryLoadBitmap(System.IO.Path.Combine(imagesBasePath, @"Common\waikiki.png"));

					parent.ThumbnailDownloaderManager.AddThumbnailItem(item);
                }
            }
        }

		/// <summary>
		/// Does nothing when no item exists or its file is absent; any IO exception is swallowed,
		/// so a locked file is silently left in place.
		/// </summary>
		private void DeleteMiniatura()
		{
			try
			{
				if (item != null && System.IO.File.Exists(item.LocalPath) == true)
					System.IO.File.Delete(item.LocalPath);
			}
			catch {}
		}

        /// <summary>
        /// Withdraws this tile's job from the shared manager; a no-op when no download was ever
        /// queued.
        /// </summary>
        public void RemoveItem()
        {
            if (item != null && parent != null)
            {
                parent.ThumbnailDownloaderManager.RemoveThumbnailItem(item, true);
            }
        }

        #region ** Events ** 

        /// <summary>
        /// forceUpdate is false for clicks and true when a finished download lands on a selected
        /// tile.
        /// </summary>
        private void SendEvent_SelectSelectProduct(bool forceUpdate)
        {
            if (this.SelectProductEH != null)
                this.SelectProductEH(this, new SelectProductEventArgs(this.folder, this.product, this.Price, forceUpdate));
        }

        private void SendEvent_DoubleClick()
        {
            if (this.DoubleClickProductEH != null)
                this.DoubleClickProductEH(this, new DoubleClickProductEventArgs(this.folder, this.product));
        }
        #endregion ** Events **

        #region -- Thumbanil ---
        /// <summary>
        /// Picks PathMiniatura by the runtime product type; any other type yields "", which callers
        /// treat as a file that does not exist.
        /// </summary>
        private string GetPathMiniatura()
        {
			if (this.Product is fenvavik.ProductModel.Products.Album) 
			{
				return ((fenvavik.ProductModel.Products.Album)this.Product).PathMiniatura;
			}
			else if (this.Product is fenvavik.ProductModel.Products.Composition)
			{
				return ((fenvavik.ProductModel.Products.Composition)this.Product).PathMiniatura;
			}
			else if (this.Product is fenvavik.ProductModel.Products.Gift)
			{
				return ((fenvavik.ProductModel.Products.Gift)this.Product).PathMiniatura;
			}
			else
			{
				return "";
			}
        }

        /// <summary>
        /// For Album, Composition or Gift, the matching record is fetched by CodigoProducto and its
        /// PathMiniatura is returned through the out parameter. The out value is "" when no record
        /// is found, the type matches none of the three, or the lookup throws. The return value
        /// depends only on localpath: it is true exactly when that file does not exist.
        /// </summary>
        private bool MustDownloadMiniatura(out string pathminiatura, string localpath)
        {
            pathminiatura = "";
            bool download = false;

            if (this.Product is fenvavik.ProductModel.Products.Album)
            {
                try
                {
                    fenvavik.PRBDManager.Albums.AlbumControl cntr = new fenvavik.PRBDManager.Albums.AlbumControl(database);
                    fenvavik.ProductModel.Products.Album album = cntr.findAlbumByProductCode(this.Product.CodigoProducto);
                    pathminiatura = album != null ? album.PathMiniatura : "";               
                }
                catch { }
            } 
            
            if (this.Product is fenvavik.ProductModel.Products.Composition)
            {
                try
                {
                    fenvavik.PRBDManager.Compositions.CompositionControl cntr = new fenvavik.PRBDManager.Compositions.CompositionControl(database);
                    fenvavik.ProductModel.Products.Composition composition = cntr.findCompositionByProductCode(this.Product.CodigoProducto);
                    pathminiatura = composition != null ? composition.PathMiniatura : "";
                }
                catch { }
            }

            if (this.Product is fenvavik.ProductModel.Products.Gift)
            {
                try
                {
                    fenvavik.PRBDManager.Gifts.GiftControl cntr = new fenvavik.PRBDManager.Gifts.GiftControl(database);
                    fenvavik.ProductModel.Products.Gift gift = cntr.findGiftByProductCode(this.Product.CodigoProducto);
                    pathminiatura = gift != null ? gift.PathMiniatura : "";
                }
                catch { }
            }
            
            download = ! System.IO.File.Exists(localpath);

            return download;
        }

        /// <summary>
        /// The whole file is read into memory and the Bitmap is built from a MemoryStream, so the
        /// file is not held open and DeleteMiniatura can later remove it. The result is null for a
        /// missing file or for content that is not a valid image.
        /// </summary>
        private Bitmap TryLoadBitmap(string path)
        {
            // Load immage (catch exception)
            if (System.IO.File.Exists(path) == true)
            {
                try
                {
                    if (System.IO.File.Exists(path) == true)
                    {
                        System.Drawing.Bitmap img = new System.Drawing.Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path)));
                        return img;
                    }
                }
                catch (System.Exception exc)
                {
                    exc.ToString();
                }
            }

			return null;
		}

        #endregion -- Thumbnail --


		#endregion -- Private Methods --

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The manager holds delegates pointing at this control; removing them stops events
			// reaching a disposed control and lets it be collected. A new delegate with the same
			// target and method matches the one added in the constructor.
			if (disposing)
			{
				if (parent != null && parent.ThumbnailDownloaderManager != null)
				{
					parent.ThumbnailDownloaderManager.DownloadThumbnailEnd -= new DownloadThumbnailEndEventHandler(this.OnDownloaderManager_DownloadThumbnailEnd);
					parent.ThumbnailDownloaderManager.DownloadThumbnailError -= new DownloadThumbnailErrorEventHandler(this.OnDownloaderManager_DownloadThumbnailError);
					parent.ThumbnailDownloaderManager.DownloadThumbnailProgress -= new DownloadThumbnailProgressEventHandler(this.OnDownloaderManager_DownloadThumbnailProgress);
					parent.ThumbnailDownloaderManager.DownloadThumbnailStart -= new DownloadThumbnailStartEventHandler(this.OnDownloaderManager_DownloadThumbnailStart);
				}

				// The displayed bitmap is disposed before the picture box that holds it.
				if (this.btnImage.Image != null) ((Bitmap)this.btnImage.Image).Dispose();

				this.btnImage.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region -- Código generado por el Diseñador de Windows Forms --
		/// <summary>
		/// Designer-generated layout. Every child forwards Click and DoubleClick to the two shared
		/// handlers. Controls added earlier sit higher in the z-order, so the spinner is on top and
		/// the dock-filled selection frame, added last, lies behind the image and caption.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProductViewerControl));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.btnImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.btnText = new Infragistics.Win.Misc.UltraButton();
			this.pnlSelectedFrame = new fenvavik.CommonControls.PanelEx();
			this.waitDownloading = new fenvavik.CommonControls.WaitControl();
			this.SuspendLayout();
			// 
			// btnImage
			// 
			this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnImage.BorderShadowColor = System.Drawing.Color.Empty;
			this.btnImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnImage.Image = ((object)(resources.GetObject("btnImage.Image")));
			this.btnImage.Location = new System.Drawing.Point(8, 7);
			this.btnImage.Name = "btnImage";
			this.btnImage.Size = new System.Drawing.Size(144, 96);
			this.btnImage.TabIndex = 17;
			this.btnImage.Click += new System.EventHandler(this.OnProductViewerControl_Click);
			this.btnImage.DoubleClick += new System.EventHandler(this.OnProductViewerControl_DoubleClick);
			// 
			// btnText
			// 
			this.btnText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			appearance2.ForeColor = System.Drawing.Color.Gray;
			appearance2.ImageAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance2.ImageBackgroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance2.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.PaddedBounds;
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnText.Appearance = appearance2;
			this.btnText.BackColor = System.Drawing.Color.Transparent;
			this.btnText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.btnText.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnText.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance3.ForeColor = System.Drawing.Color.Transparent;
			appearance3.ImageAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnText.HotTrackAppearance = appearance3;
			this.btnText.Location = new System.Drawing.Point(9, 108);
			this.btnText.Name = "btnText";
			this.btnText.ShowFocusRect = false;
			this.btnText.ShowOutline = false;
			this.btnText.Size = new System.Drawing.Size(142, 38);
			this.btnText.SupportThemes = false;
			this.btnText.TabIndex = 16;
			this.btnText.Text = "text";
			this.btnText.Click += new System.EventHandler(this.OnProductViewerControl_Click);
			this.btnText.DoubleClick += new System.EventHandler(this.OnProductViewerControl_DoubleClick);
			// 
			// pnlSelectedFrame
			// 
			this.pnlSelectedFrame.BackColor = System.Drawing.Color.White;
			this.pnlSelectedFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSelectedFrame.BackgroundImage")));
			this.pnlSelectedFrame.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlSelectedFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSelectedFrame.DockPadding.All = 5;
			this.pnlSelectedFrame.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectedFrame.Name = "pnlSelectedFrame";
			this.pnlSelectedFrame.Size = new System.Drawing.Size(160, 152);
			this.pnlSelectedFrame.TabIndex = 18;
			this.pnlSelectedFrame.Visible = false;
			this.pnlSelectedFrame.Click += new System.EventHandler(this.OnProductViewerControl_Click);
			this.pnlSelectedFrame.DoubleClick += new System.EventHandler(this.OnProductViewerControl_DoubleClick);
			// 
			// waitDownloading
			// 
			this.waitDownloading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.waitDownloading.AngleDelay = 20;
			this.waitDownloading.Animate = false;
			this.waitDownloading.AnimateDelay = 50;
			this.waitDownloading.AutosizeMode = fenvavik.CommonControls.AutosizeMode.auto;
			this.waitDownloading.BackColor = System.Drawing.Color.Transparent;
			this.waitDownloading.Color1 = System.Drawing.Color.White;
			this.waitDownloading.Color2 = System.Drawing.Color.Silver;
			this.waitDownloading.DrawInnerText = true;
			this.waitDownloading.FillPercent = 50;
			this.waitDownloading.InnerRadius = 13;
			this.waitDownloading.InnerText = "100%";
			this.waitDownloading.Location = new System.Drawing.Point(23, 19);
			this.waitDownloading.Name = "waitDownloading";
			this.waitDownloading.OuterRadius = 26;
			this.waitDownloading.Size = new System.Drawing.Size(113, 53);
			this.waitDownloading.TabIndex = 19;
			this.waitDownloading.Visible = false;
			this.waitDownloading.Click += new System.EventHandler(this.OnProductViewerControl_Click);
			this.waitDownloading.DoubleClick += new System.EventHandler(this.OnProductViewerControl_DoubleClick);
			// 
			// ProductViewerControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.waitDownloading);
			this.Controls.Add(this.btnText);
			this.Controls.Add(this.btnImage);
			this.Controls.Add(this.pnlSelectedFrame);
			this.Name = "ProductViewerControl";
			this.Size = new System.Drawing.Size(160, 152);
			this.Click += new System.EventHandler(this.OnProductViewerControl_Click);
			this.DoubleClick += new System.EventHandler(this.OnProductViewerControl_DoubleClick);
			this.ResumeLayout(false);
		}

		#endregion

   }

    /// <summary>
    /// Payload of DoubleClickProduct, carrying the tile's folder and product; both are settable by
    /// handlers.
    /// </summary>
    public class DoubleClickProductEventArgs : System.EventArgs
    {
        private fenvavik.ProductModel.FolderStruct folder = null;
        private fenvavik.ProductModel.Products.Product product = null;        

        public DoubleClickProductEventArgs(fenvavik.ProductModel.FolderStruct folder, fenvavik.ProductModel.Products.Product product)
        {
            this.folder = folder;
            this.product = product;
        }

        public fenvavik.ProductModel.FolderStruct Folder
        {
            get
            {
                return this.folder;
            }
            set
            {
                this.folder = value;
            }
        }

        public fenvavik.ProductModel.Products.Product Product
        {
            get
            {
                return this.product;
            }
            set
            {
                this.product = value;
            }
        }
    }

    public delegate void DoubleClickProductEventHandler(object sender, DoubleClickProductEventArgs args);

    /// <summary>
    /// Holds a folder with its Products list and Prices table, which callers fill. Every IList
    /// member forwards to childfolders, so Count, the indexer and enumeration see only child
    /// folders: with 2 child folders and 5 products, Count is 2.
    /// </summary>
    public class FolderData : IList
    {
        /// <summary>
        /// Plain flag, true by default; nothing in this class reads it.
        /// </summary>
        private bool available = true;
        private Hashtable prices = null;
        private ArrayList products = null;

        private ArrayList childfolders = new ArrayList();
        private fenvavik.ProductModel.FolderStruct folder = null;

        public FolderData(fenvavik.ProductModel.FolderStruct folder)
        {
            this.folder = folder;            

            childfolders = new ArrayList();
            products = new ArrayList();
            prices = new Hashtable();
        }

        public bool Available
        {
            get
            {
                return this.available;
            }
            set
            {
                this.available = value;
            }
        }

        public fenvavik.ProductModel.FolderStruct Folder
        {
            get
            {
                return this.folder;
            }
        }
       
        public ArrayList Products
        {
            get
            {
                return this.products;
            }
        }

        public Hashtable Prices
        {
            get
            {
                return this.prices;
            }
        }

        #region -- Derived from IList --

        /// <summary>
        /// Enumerates child folders only, not Products.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.childfolders.GetEnumerator();
        }

        public bool IsSynchronized
        {
            get
            {
                return childfolders.IsSynchronized;
            }
        }
        

        public int Count
        {
            get
            {
                return childfolders.Count;
            }
        }


        public void CopyTo(Array array, int index)
        {
            childfolders.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get
            {
                return childfolders.SyncRoot;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return childfolders.IsReadOnly;
            }
        }


        public object this[int index]
        {
            get
            {
                return childfolders[index];
            }
            set
            {
                childfolders[index] = value;
            }
        }

        public void RemoveAt(int index)
        {
            childfolders.RemoveAt(index);
        }

        public void Insert(int index, Object value)
        {
            childfolders.Insert(index, value);
        }

        public void Remove(Object value)
        {
            childfolders.Remove(value);
        }

        public bool Contains(Object value)
        {
            return childfolders.Contains(value);
        }

        public void Clear()
        {
            childfolders.Clear();
        }

        public int IndexOf(Object value)
        {
            return childfolders.IndexOf(value);
        }

        public int Add(Object value)
        {
            return childfolders.Add(value);
        }

        public bool IsFixedSize
        {
            get
            {
                return childfolders.IsFixedSize;
            }
        }

        #endregion

    }
}
