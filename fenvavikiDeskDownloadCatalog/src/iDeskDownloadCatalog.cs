using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

namespace fenvavik.iDeskDownloadCatalog
{
    /// <summary>
    /// Descripción breve de iDeskDownloadCatalog.
    /// </summary>
    public partial class iDeskDownloadCatalog : fenvavik.CommonControls.fenvavikForm
    {
        // EVENTS

        #region EVENTS
        public delegate void delegateCatalogDownloadEnd();
        /// <summary>
        /// Backing field for CatalogDownloadEnd. It is raised once from OnFormClosed, whichever
        /// path closed the form.
        /// </summary>
        private delegateCatalogDownloadEnd catalogDownloadEnd;

        public delegate void delegateThreadDownloadEnd(bool connectionOK);
        /// <summary>
        /// Raised at the end of LoadCatalog or LoadCatalogKiosk on the worker thread, not the UI
        /// thread. The argument is that run's final connection result.
        /// </summary>
        private delegateThreadDownloadEnd threadDownloadEnd;
        #endregion

        public event delegateCatalogDownloadEnd CatalogDownloadEnd
        {
            add
            {
                catalogDownloadEnd += value;
            }
            remove
            {
                catalogDownloadEnd -= value;
            }
        }

        public event delegateThreadDownloadEnd ThreadDownloadEnd
        {
            add
            {
                threadDownloadEnd += value;
            }
            remove
            {
                threadDownloadEnd -= value;
            }
        }


        private bool downloading = true;

        /// <summary>Managers</summary>
        private fenvavik.utils.MultiLanguage.DiccionarioPlus translator = null;
        private fenvavik.Catalog.XmlCatalogManager catalogManager = null;
#if KIOSK // the kiosk catalogue: KioskDownloadManager (002) stays out of the build
        private fenvavik.Catalog.KioskDownloadManager kioskManager = null;
#endif

        #region MultiThreads
        private Thread processThread = null;
        #endregion

        private fenvavik.iDesk.iDeskDownloadCatalogLocalization localization = null;

        #region Tools
        /// <summary>Descarga</summary>
        private string errormessage = "";
        /// <summary>
        /// Starts true, is reset by LoadApareance and is cleared by any SetDownloadError call, for
        /// both connection and product failures.
        /// </summary>
        private bool downloadOK = true;
        /// <summary>
        /// Set only by SetProductLogError. Once set, DoEndCatalogDownload shows the download-error
        /// message before closing.
        /// </summary>
        private bool productDownloadError = false;

        /// <summary>Apariencia</summary>
        private bool mustUserClose = false;

        /// <summary>Descarga</summary>
        bool connectionOK = true;

        /// <summary>Apareiencia</summary>
        private bool showLog = false;

        private DownloadCatalogAppearance appearance = null;
        private string imagesBasePath = null;
        private System.Drawing.Image imgOK = null;
        private System.Drawing.Image imgBAD = null;

        private string dealerCompanyName = null;
        private bool mustCheckInternet = true;
        #endregion

        #region Components
        /// <summary>Components</summary>
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.Panel pnlProgress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgressFile;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Label lbProgressText;
		private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Label lbProgressTitle;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;
        private System.Windows.Forms.PictureBox pbxUserInfo;
        private fenvavik.iDesk.DataSetDownloadLog dsDownloadLog;
        private System.Windows.Forms.Button btnLog;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgDownloadLog;
        private System.Windows.Forms.Button btnError;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.TextBox tbxError;
        private Infragistics.Win.Misc.UltraButton btnClose;
        #endregion

        /// <summary>
        /// Constructor: iDeskDownloadCatalog
        /// </summary>
        public iDeskDownloadCatalog() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to this() so InitializeComponent has built the grid and progress bars before
        /// Localize at the end touches them.
        /// </summary>
        public iDeskDownloadCatalog(fenvavik.Catalog.XmlCatalogManager catalogManager, string dealerCompanyName, fenvavik.utils.MultiLanguage.DiccionarioPlus translator, DownloadCatalogAppearance appearance, string imagesBasePath, bool bMustCheckInternet)
            : this()
        {
            this.catalogManager = catalogManager;
            this.translator = translator;
            this.appearance = appearance;
            this.imagesBasePath = imagesBasePath;
            this.dealerCompanyName = dealerCompanyName;
            this.mustCheckInternet = bMustCheckInternet;

            // The form subscribes to the manager here. Swapping the manager later through
            // CatalogManager does not move these subscriptions.
            this.catalogManager.OnDownloadStart += new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogStart(OnDownloadCatalogStart);
            this.catalogManager.OnDownloadEnd += new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogEnd(OnDownloadCatalogEnd);

            this.catalogManager.OnDownloadProducts += new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductProgress(OnDownloadProductProgress);
            this.catalogManager.OnDownloadProductsStart += new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductStart(OnDownloadProductStart);
            this.catalogManager.OnDownloadProductsEnd += new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductEnd(OnDownloadProductEnd);
            this.catalogManager.OnDownloadProductsError += new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductError(OnDownloadProductError);

            this.catalogManager.OnDownloadTemplateFile += new fenvavik.Catalog.XmlCatalogManager.OnDownloadTemplate(this.OnDowloadFTPFileProgress);

            this.Localize();
        }
#if KIOSK // the kiosk catalogue: KioskDownloadManager (002) stays out of the build
        /// <summary>
        /// Kiosk mode takes ready-made localization and no translator, so LoadLocale keeps these
        /// texts as given. mustCheckInternet is not set here and stays true.
        /// </summary>
        public iDeskDownloadCatalog(fenvavik.Catalog.KioskDownloadManager kioskDownloadManager, fenvavik.iDesk.iDeskDownloadCatalogLocalization localization, DownloadCatalogAppearance appearance, string imagesBasePath)
            : this()
        {
            this.kioskManager = kioskDownloadManager;
            this.localization = localization;
            this.appearance = appearance;
            this.imagesBasePath = imagesBasePath;
            
            this.kioskManager.OnDownloadStart+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogStart(OnDownloadCatalogStart);
            this.kioskManager.OnDownloadEnd+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogEnd(OnDownloadCatalogEnd);

            this.kioskManager.OnDownloadProducts += new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductProgress(OnDownloadProductProgress);
            this.kioskManager.OnDownloadProductsStart += new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductStart(OnDownloadProductStart);
            this.kioskManager.OnDownloadProductsEnd += new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductEnd(OnDownloadProductEnd);
            this.kioskManager.OnDownloadProductsError += new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductError(OnDownloadProductError);

            this.kioskManager.OnDownloadTemplateFile +=  new fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplate(this.OnDowloadFTPFileProgress);
        }
#endif
        #region Propierties
        /// <summary>
        /// Propierty: CatalogManager
        /// </summary>
        public fenvavik.Catalog.XmlCatalogManager CatalogManager
        {
            // Only replaces the reference; events stay wired to the manager passed to the
            // constructor.
            set
            {
                catalogManager = value;
            }
        }
#if KIOSK // the kiosk catalogue: KioskDownloadManager (002) stays out of the build
        public fenvavik.Catalog.KioskDownloadManager CatalogManagerKiosk
        {
            set
            {
                kioskManager = value;
            }
        }
#endif
        /// <summary>
        /// Propierty: DownloadOK
        /// </summary>
        public bool DownloadOK
        {
            get { return downloadOK; }
        }
        #endregion

        /// <summary>
        /// Localize texts
        /// </summary>	
        public void Localize()
        {
			// Creates a default localization if none was supplied and overwrites its texts only
			// when a translator exists.
			LoadLocale();
           
            // Title
            this.Text = localization.localeFormTitle;

            // Progress texts and indicators
            this.pbProgress.Text = localization.localeProgressProduct + " [Formatted]";
            
            this.pbProgressFile.Text = localization.localeProgressDownload + " [Formatted]";

            // Data set
            this.dgDownloadLog.DisplayLayout.Bands[0].Columns[1].Header.Caption = localization.localeLogHeaderName;
            this.dgDownloadLog.DisplayLayout.Bands[0].Columns[4].Header.Caption = localization.localeLogHeaderOK;
        }

        /// <summary>
        /// Event: Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Localize runs again here even after the translator constructor already called it, so
            // kiosk mode gets its texts applied too.
            Localize();

            LoadApareance();
            // A null kiosk manager selects the per-product catalogue path. Otherwise the kiosk
            // path runs.
#if KIOSK // the kiosk catalogue: KioskDownloadManager (002) stays out of the build
            if (this.kioskManager == null) //Caso catálogo  normal (por producto)
            {
#endif
                StartDownload();
#if KIOSK
            }
            else //Caso kiosko
            {
                StartDownloadKiosk();
            }
#endif
        }

        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void OnFormClosed(object sender, System.EventArgs e)
        {
            if (this.catalogDownloadEnd != null)
            {
                this.catalogDownloadEnd();
            }
        }

        /// <summary>
        /// Event: Button close click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonClose_Click(object sender, System.EventArgs e)
        {
            this.mustUserClose = false;
            this.Close();
        }

        #region ThreadDownloadCatalogEnd
        private void OnThreadDownloadCatalogEnd(bool ok)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new delegateThreadDownloadEnd(OnThreadDownloadCatalogEnd), new object[] { ok });
                return;
            }
            this.connectionOK = ok;
            this.DoEndCatalogDownload();
        }
        private void OnThreadDownloadCatalogKioskEnd(bool ok) {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new delegateThreadDownloadEnd(OnThreadDownloadCatalogKioskEnd), new object[] { ok });
                return;
            }
            this.connectionOK = ok;
            this.DoEndCatalogDownload();
        }
        #endregion

        /// <summary>
        /// Event: Button historial click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonHistorial_Click(object sender, System.EventArgs e)
        {
            this.SetShowLog((showLog == false));
        }

        /// <summary>
        /// Event: Button error click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonError_Click(object sender, System.EventArgs e)
        {
            this.SetShowError();
        }

        // INTIALIZE ROW: personalizamos las filas del grid

        #region DataGridDownloadLog
        /// <summary>
        /// Event: DataGridDownloadLog InitializeRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataGridDownloadLog_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
               // Column 3 holds the boolean result and column 4 shows the icon. A non-bool value
               // fails the cast and the catch leaves the row without an icon.
               bool downloadOK=(bool) e.Row.Cells[this.dgDownloadLog.DisplayLayout.Bands[0].Columns[3]].Value;
               // imgOK and imgBAD stay null when no appearance was given, so no icon is drawn
               // then.
               e.Row.Cells[this.dgDownloadLog.DisplayLayout.Bands[0].Columns[4]].Appearance.ImageBackground= (downloadOK) ? this.imgOK : this.imgBAD;
            }
            catch{}
        }
        #endregion

        #region CatalogManager
        private void OnDowloadFTPFileProgress(int progresspercent, string strFile)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new fenvavik.Catalog.XmlCatalogManager.OnDownloadTemplate(OnDowloadFTPFileProgress), new object[] { progresspercent, strFile });
                return;
            }
            this.pbProgressFile.Visible = true;
            // The percent goes straight into Value, so the manager must report values inside the
            // bar's range.
            this.pbProgressFile.Value = progresspercent;
        }
        
        private void OnDownloadCatalogStart()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogStart(OnDownloadCatalogStart));
                return;
            }
            this.pbProgress.Visible = true;
            this.lbProgressText.Visible = true;
        }

        private void OnDownloadCatalogEnd()
        {
        }

        private void OnDownloadProductStart(int iLength, object product)
        {
        }

        /// <summary>
        /// Event: Update catalog product
        /// </summary>
        /// <param name="product"></param>
        private void OnDownloadProductEnd(int iLength, object product)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductEnd(OnDownloadProductEnd), new object[] { iLength, product });
                return;
            }
            // Hides the per-file bar between products. The next template-file report shows it
            // again.
            this.pbProgressFile.Visible = false;
        }

        /// <summary>
        /// Event: Update catalog product
        /// </summary>
        /// <param name="product"></param>
        private void OnDownloadProductError(object product, string error)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductError(OnDownloadProductError), new object[] { product, error });
                return;
            }
            this.SetProductLogError(product);
            this.SetDownloadError(false, error);
        }


        /// <summary>
        /// Event: Update catalog product
        /// </summary>
        /// <param name="progresspercent"></param>
        private void OnDownloadProductProgress(int progresspercent, object product)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new fenvavik.Catalog.XmlCatalogManager.OnDownloadCatalogProductProgress(OnDownloadProductProgress), new object[] { progresspercent, product });
                return;
            }
            // Logs the product first so that a later error for it can find the row by ID.
            this.AddProductToLog(product);
            this.pbProgressFile.Visible = false;
            this.SetProductProgress(progresspercent, product);
        }

        /// <summary>
        /// The overall bar takes the manager's percent; the title names the kind of product and the
        /// text its name.
        /// </summary>
        private void SetProductProgress(int progresspercent, object product)
        {
            this.pbProgress.Value = progresspercent;

            string type = localization.localeUnknown;
            string name = localization.localeUnknown;
            if (product is fenvavik.ProductModel.Products.Album)
                type = localization.localeAlbumTitle;
            else if (product is fenvavik.ProductModel.Products.Print)
                type = localization.localePrintTitle;
            else if (product is fenvavik.ProductModel.Products.Gift)
                type = localization.localeGiftTitle;
            else if (product is fenvavik.ProductModel.Products.Composition)
                type = localization.localeCompositionTitle;
            if (product is fenvavik.ProductModel.Products.Product)
                name = ((fenvavik.ProductModel.Products.Product)product).Nombre;

            this.lbProgressTitle.Text = localization.localeUpdating + ": " + type;
            this.lbProgressText.Text = name;
        }
        #endregion
		
		
        #region TOOLS

        #region Locale
        /// <summary>
        /// Descripción breve de LoadLocale.
        /// </summary>
        private void LoadLocale()
        {
            if (localization == null)
            {
                localization = new fenvavik.iDesk.iDeskDownloadCatalogLocalization();
            }
            if (translator != null)
            {
                localization.localeFormTitle = translator.Literal("DowloadCatatalog_FormTitle");
                localization.localeAlbumTitle = translator.Literal("DowloadCatatalog_AlbumTitle");
                localization.localePrintTitle = translator.Literal("DowloadCatatalog_PrintTitle");
                localization.localeGiftTitle = translator.Literal("DowloadCatatalog_GiftTitle");
                localization.localeCompositionTitle = translator.Literal("DowloadCatatalog_CompositionTitle");
                localization.localeUnknown = translator.Literal("DowloadCatatalog_Unknown");
                localization.localeProduct = translator.Literal("DowloadCatatalog_Product");
                localization.localeUpdating = translator.Literal("DowloadCatatalog_Updating");
                localization.localeContinue = translator.Literal("DowloadCatatalog_Continue");
                localization.localeProgressProduct = translator.Literal("DowloadCatatalog_ProgressProduct");
                localization.localeProgressDownload = translator.Literal("DowloadCatatalog_ProgressDownload"); 
                localization.localeInit = translator.Literal("DowloadCatatalog_Init");
                localization.localeMessageNoConnection = translator.Literal("DowloadCatatalog_MessageNoConnection");
                localization.localeCaptionNoConnection = translator.Literal("DowloadCatatalog_CaptionNoConnection");
                localization.localeShowProgress = translator.Literal("DowloadCatatalog_ShowProgress");
                localization.localeShowLog = translator.Literal("DowloadCatatalog_ShowLog");
                localization.localeMessageDownloadError = translator.Literal("DowloadCatatalog_MessageDownloadError");
                localization.localeLogHeaderOK = translator.Literal("DowloadCatatalog_LogHeaderOK");
                localization.localeLogHeaderName = translator.Literal("DowloadCatatalog_LogHeaderName");
                localization.localeUpdatingThumbnails = translator.Literal("DowloadCatatalog_UpdatingThumbnails");
            }
        }

        #endregion
		
		#region Data controls		
        private void SetProductLogError(object product)
        {
            //Si me ha pasado algo lógico...
            if (product == null)
            {
                return;
            }

            // PRODUCT DATASET
            if (product is fenvavik.ProductModel.Products.Product)
            {
                this.productDownloadError = true;
                // The row is looked up by IDProducto. If no progress event logged this product
                // yet, nothing is marked, but productDownloadError is still set.
                uint idproduct=(( fenvavik.ProductModel.Products.Product) product).IDProducto;
                fenvavik.iDesk.DataSetDownloadLog.ProductsRow productRow = this.dsDownloadLog.Products.FindByIDProducto(idproduct);
                if (productRow != null)
                {
                    productRow.DownloadOK = false;
                }
            }
        
        }

        private void AddProductToLog(object product)
        {
            //Si me ha pasado algo lógico...
            if (product == null)
            {
                return;
            }

            // The row is built before the type check. For non-Product objects it is dropped
            // without being added.
            fenvavik.iDesk.DataSetDownloadLog.ProductsRow productRow = this.dsDownloadLog.Products.NewProductsRow();

            // PRODUCT DATASET
            if (product is fenvavik.ProductModel.Products.Product)
            {
                productRow.IDProducto= ((fenvavik.ProductModel.Products.Product) product).IDProducto;
                productRow.Nombre=((fenvavik.ProductModel.Products.Product) product).Nombre;
                productRow.Descripcion=((fenvavik.ProductModel.Products.Product) product).Descripcion;
                productRow.DownloadOK= true;
                // FindByIDProducto implies IDProducto is the table key. A second progress event
                // for the same ID would violate that key and throw inside the manager's event
                // call.
                this.dsDownloadLog.Products.AddProductsRow(productRow);
            }
        
        }
        #endregion
		
		#region Show Requeriments Controls		
        /// <summary>
        /// Set panel visibility
        /// </summary>
        /// <param name="show">
        /// Ver
        /// </param>
        private void SetShowLog(bool show)
        {
            this.showLog = show;

            // The three panels share location 0,0 in pnlOutput, so only one of them is shown at a
            // time.
            this.pnlLog.Visible = showLog;
            this.pnlProgress.Visible = !showLog;
            this.pnlError.Visible = false;

            // The button is labelled with the view it will switch to, not the one now shown.
            this.btnLog.Text = showLog ? localization.localeShowProgress : localization.localeShowLog;
        }

        private void SetShowError()
        {
            this.pnlLog.Visible = false;
            this.pnlProgress.Visible = false;
            this.pnlError.Visible = true;
        }
        #endregion
        
        #region Aparence
        /// <summary>
        /// LoadApareance
        /// </summary>
        private void LoadApareance()
        {
            // State is reset before each download starts, so flags from an earlier run do not leak
            // into this one.
            this.downloadOK = true;
            this.productDownloadError = false; 
            this.mustUserClose = false;
            this.lbProgressTitle.Text = localization.localeInit;
            this.lbProgressText.Visible = false;
            this.btnClose.Visible = false;
            this.btnLog.Visible = false;
            this.btnError.Visible = false;

            this.pbProgressFile.Visible = false;
            this.pbProgress.Visible = false;

            // FORM
            if (this.appearance != null)
            {
                this.LoadFonts();
                
                // HEADER
                System.Drawing.Image imgHeader = null;
                imgHeader = this.LoadImage(appearance.ImageName_Header);
                System.Drawing.Image imgHeaderLeft = null;
                imgHeaderLeft = this.LoadImage(appearance.ImageName_HeaderLeft);
                System.Drawing.Image imgHeaderRight = null;
                imgHeaderRight = this.LoadImage(appearance.ImageName_HeaderRight);

                // CENTER
                System.Drawing.Image imgMain = null;
                imgMain = this.LoadImage(appearance.ImageName_Main);
                // Images only replace the designer defaults when the file exists and loads.
                // Otherwise the built-in resources stay.
                if (imgMain != null)
                {
                    this.pnlCenter.BackgroundImage = imgMain;
                }
                
                // FOOTER
                System.Drawing.Image imgFooter = null;
                imgFooter = this.LoadImage(appearance.ImageName_Footer);

                // LOG
                System.Drawing.Image imgOutput = null;
                imgOutput = this.LoadImage(appearance.ImageName_Output);
                if (imgOutput != null)
                {
                    this.pnlOutput.BackgroundImage = imgOutput;
                }

                // USERINFO
                System.Drawing.Image imgUserInfo = null;
                imgUserInfo = this.LoadImage(appearance.ImageName_UserInfo);
                if (imgUserInfo != null)
                {
                    this.pbxUserInfo.Image = imgUserInfo;
                }
                this.imgOK= this.LoadImage(appearance.ImageName_DownloadOK);
                this.imgBAD= this.LoadImage(appearance.ImageName_DownloadBAD);

                this.pbxUserInfo.SizeMode = appearance.UserInfoSizeMode;
            }
            // Always starts on the progress view with the log and error panels hidden.
            this.SetShowLog(false);
        }
        #endregion
        
			#region Download
        private void StartDownload()
        {
            // The handler must be attached before Start, or the worker's final call would find the
            // delegate null.
            this.threadDownloadEnd += new delegateThreadDownloadEnd(OnThreadDownloadCatalogEnd);
            processThread = new Thread(new ThreadStart(this.LoadCatalog));
            processThread.Start();
        }
#if KIOSK // the kiosk catalogue: KioskDownloadManager (002) stays out of the build
        private void StartDownloadKiosk() {
            this.threadDownloadEnd += new delegateThreadDownloadEnd(OnThreadDownloadCatalogKioskEnd);
            processThread = new Thread(new ThreadStart(this.LoadCatalogKiosk));
            processThread.Start();
        }
#endif

        
        private void DoEndCatalogDownload()
        {
	
            // On connection failure the form stays open. SetDownloadError shows btnClose and the
            // user closes it.
            if (!connectionOK)
            {
                this.SetDownloadError(true, localization.localeMessageNoConnection);
                MessageBox.Show(this, localization.localeMessageNoConnection,localization.localeCaptionNoConnection , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Product errors only warn. The form still closes below.
            if (productDownloadError)
            {
                this.SetDownloadError(true, localization.localeMessageDownloadError);
                MessageBox.Show( this, localization.localeMessageDownloadError, localization.localeCaptionNoConnection, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Close();
        }

        private void SetDownloadError(bool showclose, string error)
        {
            // Keeps the first error only. Later errors still mark the download failed but do not
            // replace the text.
            if (this.errormessage == "")
            {
                this.errormessage = error;
            }
            // Product errors pass false, so the buttons stay hidden during the download. The final
            // call from DoEndCatalogDownload passes true and shows them.
            this.btnLog.Visible = showclose;
            this.btnClose.Visible = showclose;
            this.btnError.Visible = showclose;
            this.downloadOK = false;
            this.mustUserClose = true;

            this.pbProgressFile.Visible = false;

            this.tbxError.Text = this.errormessage;
        }

        /// <summary>
        /// LoadCatalog
        /// </summary>
        private void LoadCatalog()
		{
			// This local shadows the connectionOK field. The field is set only through the
			// ThreadDownloadEnd handler.
			bool connectionOK=false;
            int iAttemps = 0;
			try
			{
				do
				{
					// When mustCheckInternet is false, the check is skipped and DownloadCatalog is
					// called on the first pass.
					if (!this.mustCheckInternet || new fenvavik.utils.CheckRequeriments.Objects.CheckInternet().checkInternet())
					{
						connectionOK=true;
						try
						{
							//Para los catálogo que parten de las plantillas
							connectionOK=this.catalogManager.DownloadCatalog(this.dealerCompanyName);
							// Once the connection check passes, DownloadCatalog is attempted
							// exactly once. Its return value or any exception ends the loop, with
							// no retry.
							break;
						}
						catch 
						{
							connectionOK=false;
							break;
						}
					}
					else
					{
						connectionOK=false;
					}

					if (!connectionOK)
					{
						// Only failed connection checks are retried. For example, with no internet
						// there are 5 checks and 5 one-second sleeps, about 5 s, and then the
						// result is false.
						System.Threading.Thread.Sleep(1000);
						iAttemps++;
					}
				}
				while(iAttemps<5 && !connectionOK);
			}
			catch
			{
			}
			finally
			{
				this.downloading = false;
			}
			
			// Runs outside the try, after downloading is cleared, with the last connection result.
			this.threadDownloadEnd(connectionOK);
		}

#if KIOSK // the kiosk catalogue: KioskDownloadManager (002) stays out of the build
        /// <summary>
        /// LoadCatalogKiosk
        /// </summary>
        private void LoadCatalogKiosk()
		{
			bool connectionOK=false;
            int iAttemps = 0;
			try
			{
				do
				{
					// The kiosk path always checks the connection. mustCheckInternet does not
					// apply here.
					if (new fenvavik.utils.CheckRequeriments.Objects.CheckInternet().checkInternet())
					{
						connectionOK=true;
						try
						{
						    //Para los catálogo que parte de KIOSK
							connectionOK=this.kioskManager.generateProducts();
							break;
						}
						catch 
						{
							connectionOK=false;
							break;
						}
					}
					else
					{
						connectionOK=false;
					}

					if (!connectionOK)
					{
						System.Threading.Thread.Sleep(1000);
						iAttemps++;
					}
				}
				while(iAttemps<5 && !connectionOK);
			}
			catch{}
			finally
			{
				this.downloading = false;
			}
			
			this.threadDownloadEnd(connectionOK);
		}
#endif
        #endregion

        #region Aparense controls
        /// <summary>
        /// LoadImage
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Image LoadImage(string path)
        {
            System.Drawing.Image img = null;
            
            try
            {
                // Path.Combine returns path unchanged when it is rooted. A null base path or a
                // null name throws, and the catch turns that into a null image.
                path=System.IO.Path.Combine(this.imagesBasePath , path);
                if (System.IO.File.Exists(path))
                {
                    // Image.FromFile keeps the file locked for as long as the image is alive.
                    img = System.Drawing.Image.FromFile(path);
                }
            }
            catch
            {
            }
            return img;
        }

        /// <summary>
        /// LoadFonts
        /// </summary>
        /// <returns></returns>
        private void LoadFonts()
        {
            try
            {
                if (this.appearance != null && this.appearance.FontText != null)
                {
                    // Both labels get their own Font instance from getFont. Any failure leaves the
                    // designer fonts in place.
                    this.lbProgressTitle.Font = this.appearance.FontText.getFont();
                    this.lbProgressText.Font = this.appearance.FontText.getFont(); 
                }
            }
            catch
            {

            }
            
        }
        #endregion

        #endregion
		#region Windows Form Designer generated code
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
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

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskDownloadCatalog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinProgressBar.PercentSetting percentSetting1 = new Infragistics.Win.UltraWinProgressBar.PercentSetting();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Products", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDProducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadOK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadOKImage", 0);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.lbProgressText = new System.Windows.Forms.Label();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.pbxUserInfo = new System.Windows.Forms.PictureBox();
            this.pnlOutput = new System.Windows.Forms.Panel();
            this.pnlError = new System.Windows.Forms.Panel();
            this.tbxError = new System.Windows.Forms.TextBox();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lbProgressTitle = new System.Windows.Forms.Label();
            this.pbProgressFile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.dgDownloadLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsDownloadLog = new fenvavik.iDesk.DataSetDownloadLog();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnError = new System.Windows.Forms.Button();
            this.pnlCenter.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDownloadLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDownloadLog)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(640, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(106, 16);
            this.lblFormCaption.Text = "Descargar catálogo";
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
            this.btnMinimizeForm.Location = new System.Drawing.Point(65, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // lbProgressText
            // 
            this.lbProgressText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbProgressText.Location = new System.Drawing.Point(12, 89);
            this.lbProgressText.Name = "lbProgressText";
            this.lbProgressText.Size = new System.Drawing.Size(321, 38);
            this.lbProgressText.TabIndex = 0;
            this.lbProgressText.Visible = false;
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCenter.BackgroundImage")));
            this.pnlCenter.Controls.Add(this.btnClose);
            this.pnlCenter.Controls.Add(this.pbxUserInfo);
            this.pnlCenter.Controls.Add(this.pnlOutput);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCenter.Location = new System.Drawing.Point(4, 30);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(632, 444);
            this.pnlCenter.TabIndex = 1;
            // 
            // btnClose
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnClose.Appearance = appearance1;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.ImageSize = new System.Drawing.Size(30, 30);
            this.btnClose.Location = new System.Drawing.Point(576, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.SupportThemes = false;
            this.btnClose.Size = new System.Drawing.Size(47, 40);
            this.btnClose.TabIndex = 3;
            this.btnClose.Click += new System.EventHandler(this.OnButtonClose_Click);
            // 
            // pbxUserInfo
            // 
            this.pbxUserInfo.Image = ((System.Drawing.Image)(resources.GetObject("pbxUserInfo.Image")));
            this.pbxUserInfo.Location = new System.Drawing.Point(23, 110);
            this.pbxUserInfo.Name = "pbxUserInfo";
            this.pbxUserInfo.Size = new System.Drawing.Size(215, 275);
            this.pbxUserInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxUserInfo.TabIndex = 2;
            this.pbxUserInfo.TabStop = false;
            // 
            // pnlOutput
            // 
            this.pnlOutput.BackColor = System.Drawing.Color.Transparent;
            this.pnlOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOutput.BackgroundImage")));
            this.pnlOutput.Controls.Add(this.pnlError);
            this.pnlOutput.Controls.Add(this.pnlProgress);
            this.pnlOutput.Controls.Add(this.pnlLog);
            this.pnlOutput.Controls.Add(this.btnLog);
            this.pnlOutput.Controls.Add(this.btnError);
            this.pnlOutput.Location = new System.Drawing.Point(258, 110);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Size = new System.Drawing.Size(352, 276);
            this.pnlOutput.TabIndex = 0;
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.tbxError);
            this.pnlError.Location = new System.Drawing.Point(0, 0);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(351, 252);
            this.pnlError.TabIndex = 6;
            // 
            // tbxError
            // 
            this.tbxError.Location = new System.Drawing.Point(15, 14);
            this.tbxError.Multiline = true;
            this.tbxError.Name = "tbxError";
            this.tbxError.ReadOnly = true;
            this.tbxError.Size = new System.Drawing.Size(324, 227);
            this.tbxError.TabIndex = 0;
            this.tbxError.Text = "";
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lbProgressText);
            this.pnlProgress.Controls.Add(this.pbProgress);
            this.pnlProgress.Controls.Add(this.lbProgressTitle);
            this.pnlProgress.Controls.Add(this.pbProgressFile);
            this.pnlProgress.Location = new System.Drawing.Point(0, 0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(353, 241);
            this.pnlProgress.TabIndex = 5;
            // 
            // pbProgress
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.pbProgress.Appearance = appearance2;
            this.pbProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pbProgress.FillAppearance = appearance3;
            this.pbProgress.Location = new System.Drawing.Point(12, 64);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(321, 23);
            this.pbProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.pbProgress.SupportThemes = false;
            this.pbProgress.TabIndex = 1;
            this.pbProgress.Text = "Actualización producto [Formatted]";
            this.pbProgress.Visible = false;
            // 
            // lbProgressTitle
            // 
            this.lbProgressTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbProgressTitle.Location = new System.Drawing.Point(12, 27);
            this.lbProgressTitle.Name = "lbProgressTitle";
            this.lbProgressTitle.Size = new System.Drawing.Size(341, 37);
            this.lbProgressTitle.TabIndex = 0;
            this.lbProgressTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbProgressFile
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.pbProgressFile.Appearance = appearance4;
            this.pbProgressFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pbProgressFile.FillAppearance = appearance5;
            this.pbProgressFile.FlatMode = true;
            this.pbProgressFile.Location = new System.Drawing.Point(12, 130);
            this.pbProgressFile.Name = "pbProgressFile";
            percentSetting1.Percent = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.pbProgressFile.PercentSettings.Add(percentSetting1);
            this.pbProgressFile.Size = new System.Drawing.Size(321, 23);
            this.pbProgressFile.Step = 1;
            this.pbProgressFile.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.pbProgressFile.SupportThemes = false;
            this.pbProgressFile.TabIndex = 1;
            this.pbProgressFile.Text = "Descarga fichero [Formatted]";
            this.pbProgressFile.Visible = false;
            // 
            // pnlLog
            // 
            this.pnlLog.Controls.Add(this.dgDownloadLog);
            this.pnlLog.Location = new System.Drawing.Point(0, 0);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(351, 249);
            this.pnlLog.TabIndex = 4;
            // 
            // dgDownloadLog
            // 
            this.dgDownloadLog.DataMember = "Products";
            this.dgDownloadLog.DataSource = this.dsDownloadLog;
            appearance6.BackColor = System.Drawing.Color.White;
            this.dgDownloadLog.DisplayLayout.Appearance = appearance6;
            this.dgDownloadLog.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 75;
            ultraGridColumn2.AutoEdit = false;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 244;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 113;
            ultraGridColumn4.Header.Caption = "OK";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 17;
            ultraGridColumn5.Header.Caption = "OK";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 86;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.dgDownloadLog.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgDownloadLog.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgDownloadLog.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.dgDownloadLog.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.dgDownloadLog.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.dgDownloadLog.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgDownloadLog.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.dgDownloadLog.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dgDownloadLog.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.dgDownloadLog.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dgDownloadLog.DisplayLayout.Override.RowSelectorAppearance = appearance9;
            this.dgDownloadLog.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dgDownloadLog.DisplayLayout.Override.SelectedRowAppearance = appearance10;
            this.dgDownloadLog.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgDownloadLog.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgDownloadLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgDownloadLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgDownloadLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dgDownloadLog.Location = new System.Drawing.Point(0, 0);
            this.dgDownloadLog.Name = "dgDownloadLog";
            this.dgDownloadLog.Size = new System.Drawing.Size(351, 249);
            this.dgDownloadLog.TabIndex = 3;
            this.dgDownloadLog.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.OnDataGridDownloadLog_InitializeRow);
            // 
            // dsDownloadLog
            // 
            this.dsDownloadLog.DataSetName = "DataSetDownloadLog";
            this.dsDownloadLog.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // btnLog
            // 
            this.btnLog.Location = new System.Drawing.Point(8, 253);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(86, 20);
            this.btnLog.TabIndex = 2;
            this.btnLog.Text = "Historial";
            this.btnLog.Click += new System.EventHandler(this.OnButtonHistorial_Click);
            // 
            // btnError
            // 
            this.btnError.Location = new System.Drawing.Point(103, 254);
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(86, 20);
            this.btnError.TabIndex = 2;
            this.btnError.Text = "Error";
            this.btnError.Click += new System.EventHandler(this.OnButtonError_Click);
            // 
            // iDeskDownloadCatalog
            // 
            this.AllowMaxRestoreWindow = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 478);
            this.ControlBox = false;
            this.Controls.Add(this.pnlCenter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 478);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 478);
            this.Name = "iDeskDownloadCatalog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Descargar catálogo";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Closed += new System.EventHandler(this.OnFormClosed);
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.pnlCenter, 0);
            this.pnlCenter.ResumeLayout(false);
            this.pnlOutput.ResumeLayout(false);
            this.pnlError.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDownloadLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDownloadLog)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
		#endregion
    }
}
