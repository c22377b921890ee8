/*
 * Runs a kiosk catalog download on a worker thread and shows its progress, a per-product log grid
 * and an error panel in one fixed-size window. The constructor routes the download manager's
 * events to the form's callbacks. Load applies the locale texts, resets the flags and visuals, and
 * starts the worker thread. The worker checks the internet connection, calls generateProducts, and
 * raises threadDownloadEnd, which reports a lost connection or product errors and then tries to
 * close. Closing is held back while the worker runs, and also after an error until the user
 * presses Close. Once the window has closed, CatalogDownloadEnd tells subscribers to read
 * DownloadOK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Globalization;

using Infragistics.Win.UltraWinGrid;

using fenvavik.Catalog;


namespace fenvavik.Kiosk
{
	/// <summary>
	/// Summary description for KioskDownloadCatalog.
	/// </summary>
	public partial class KioskDownloadCatalog : System.Windows.Forms.Form
	{

        /// <summary>
        /// Controls created by InitializeComponent. LoadApareance may replace their images and
        /// fonts, and the callbacks switch their visibility during the download.
        /// </summary>
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.Panel pnlProgress;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgressFile;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pnlHeader_Left;
        private System.Windows.Forms.Panel pnlHeader_Right;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Label lbProgressText;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Label lbProgressTitle;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.PictureBox pbxUserInfo;

        private DateTime dtDataTime;

        /// <summary>
        /// This gives a 12-digit stamp, with two digits each for year, month, day, hour, minute and
        /// second.
        /// </summary>
        private String formatDate = "yyMMddHHmmss";

        /// <summary>
        /// CatalogDownloadEnd has no arguments. It is raised only from OnFormClosed, so subscribers
        /// learn the outcome by reading DownloadOK afterwards.
        /// </summary>
        public delegate void delegateCatalogDownloadEnd();
        private event delegateCatalogDownloadEnd catalogDownloadEnd;
        public event delegateCatalogDownloadEnd CatalogDownloadEnd
        {
            add
            {
                // Subscribing and unsubscribing lock on the form instance, so handlers added from
                // different threads do not replace one another.
                lock (this)
                {
                    catalogDownloadEnd += value;
                }
            }
            remove
            {
                lock (this)
                {
                    catalogDownloadEnd -= value;
                }
            }
        }

        /// <summary>
        /// Carries the worker's final result. StartDownloadKiosk subscribes the form's own handler
        /// before the thread starts, so the event has a subscriber when LoadCatalogKiosk raises it.
        /// Its accessors lock on the form in the same way as CatalogDownloadEnd.
        /// </summary>
        public delegate void delegateThreadDownloadEnd(bool connectionOK);
        private event delegateThreadDownloadEnd threadDownloadEnd;
        public event delegateThreadDownloadEnd ThreadDownloadEnd
        {
            add
            {
                lock (this)
                {
                    threadDownloadEnd += value;
                }
            }
            remove
            {
                lock (this)
                {
                    threadDownloadEnd -= value;
                }
            }
        }

        public delegate void delegateDownloadCancelUser();
        private event delegateDownloadCancelUser downloadCancelUser;
        public event delegateDownloadCancelUser UserCancelDonwload
        {
            add
            {
                lock (this)
                {
                    downloadCancelUser += value;
                }
            }
            remove
            {
                lock (this)
                {
                    downloadCancelUser -= value;
                }
            }
        }

		/// <summary>
		/// This starts true so the window cannot be closed between Load and the end of the worker.
		/// It is cleared only in the worker's finally block.
		/// </summary>
		private bool downloading = true;
        private System.Threading.Thread processThread;

		private KioskDownloadManager kioskManager = null;

        /// <summary>
        /// Only the first error text is kept. Later errors still mark the download as failed but do
        /// not change tbxError.
        /// </summary>
        private string errormessage = "";
        /// <summary>
        /// Starts true and is reset to true by LoadApareance. Only SetDownloadError sets it to
        /// false, for a product error or a lost connection alike.
        /// </summary>
        private bool downloadOK = true;

        /// <summary>
        /// Set only by SetProductLogError and read by DoEndCatalogDownload to choose the
        /// product-error message.
        /// </summary>
        private bool productDownloadError = false;
        /// <summary>
        /// While this is true, OnFormClosing refuses to close. SetDownloadError sets it, and
        /// LoadApareance and the Close button clear it.
        /// </summary>
        private bool mustUserClose = false;

        /// <summary>
        /// Written by OnThreadDownloadCatalogKioskEnd just before DoEndCatalogDownload reads it.
        /// </summary>
        private bool connectionOK = true;

        /// <summary>
        /// The default instance supplies the texts when the parameterless constructor is used. The
        /// full constructor replaces it.
        /// </summary>
        private KioskDownloadCatalogLocalization locale = new KioskDownloadCatalogLocalization();
        /// <summary>
        /// Stays null unless it is set through the constructor or the Appearance property. While it
        /// is null, LoadApareance keeps the designer images and fonts.
        /// </summary>
        private DownloadCatalogKioskAppearance appearance;
        private string imagesBasePath;
        /// <summary>
        /// Tells which of the log or progress panels SetShowLog last made visible, so the log
        /// button can toggle between them.
        /// </summary>
        private bool showLog = false;

        private fenvavik.iDesk.DataSetDownloadLog dsDownloadLog;
        private System.Windows.Forms.Button btnLog;
        private UltraGrid dgDownloadLog;

        /// <summary>
        /// Background images for the OK column of the log grid, chosen per row in
        /// OnDataGridDownloadLog_InitializeRow. Either one may be null.
        /// </summary>
        private System.Drawing.Image imgOK = null;
        private System.Drawing.Image imgBAD = null;
        private System.Windows.Forms.Button btnError;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.TextBox tbxError;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// De usar CatalogManager sin kiosk debe utilizarse este constructor
		/// </summary>
        public KioskDownloadCatalog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs before the full constructor's body, because that constructor chains to this
            // one.
            dtDataTime = DateTime.Now;
        }
        
        /// <summary>
        /// En caso de utilizar modo kiosk con control de ventana
        /// </summary>
        /// <param name="kioskDownloadManager"></param>
        public KioskDownloadCatalog(KioskDownloadManager kioskDownloadManager, 
                                        KioskDownloadCatalogLocalization locale, 
                                        DownloadCatalogKioskAppearance appearance, 
                                        string imagesBasePath):this()
        {
            // Only this constructor sets the manager, appearance and image path, and puts the given
            // locale in place of the default texts. Load and the worker use all of them.
            this.kioskManager = kioskDownloadManager;

            this.locale = locale;
            this.appearance = appearance;
            this.imagesBasePath = imagesBasePath;

            // The manager's catalog start and end, per-product start, end, progress and error, and
            // template file progress events each go to one form callback. These callbacks run on
            // whatever thread the manager raises them on, which during generateProducts is the
            // worker thread.
            kioskManager.OnDownloadStart += new KioskDownloadManager.OnDownloadCatalogStart(OnDownloadCatalogStart);
            kioskManager.OnDownloadEnd += new KioskDownloadManager.OnDownloadCatalogEnd(OnDownloadCatalogEnd);
            kioskManager.OnDownloadProducts += new KioskDownloadManager.OnDownloadCatalogProductProgress(OnDownloadProductProgress);
            kioskManager.OnDownloadProductsStart += new KioskDownloadManager.OnDownloadCatalogProductStart(OnDownloadProductStart);
            kioskManager.OnDownloadProductsEnd += new KioskDownloadManager.OnDownloadCatalogProductEnd(OnDownloadProductEnd);
            kioskManager.OnDownloadProductsError += new KioskDownloadManager.OnDownloadCatalogProductError(OnDownloadProductError);
            kioskManager.OnDownloadTemplateFile += new KioskDownloadManager.OnDownloadTemplate(OnDowloadFTPFileProgress);
        }

        /// <summary>
        /// Setting this property only swaps the reference. It does not subscribe to the new
        /// manager's events the way the constructor does.
        /// </summary>
        public KioskDownloadManager CatalogManagerKiosk
        {
            get { return kioskManager; }
            set { kioskManager = value; }
        }

        public bool DownloadOK
        {
            get { return downloadOK; }
        }

        public DownloadCatalogKioskAppearance Appearance
        {
            get { return appearance; }
            set { appearance = value; }
        }
        #region EVENTOS

		private void OnFormLoad(object sender, System.EventArgs e)
		{
            Localization();
            // Flags and panels are reset before the worker starts, so a reset cannot wipe out an
            // error the worker has already reported. Localization comes first because SetShowLog,
            // at the end of LoadApareance, reads locale texts.
            LoadApareance();
            StartDownloadKiosk();
        }

		private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Closing is refused while the worker thread runs and also once any error has been
            // recorded, because SetDownloadError sets mustUserClose. The window then stays open so
            // the log and error panels can be read.
            e.Cancel = mustUserClose || downloading;
        }

		private void OnFormClosed(object sender, System.EventArgs e)
		{
            // Subscribers are notified only after the window has actually closed, on success or
            // failure. DownloadOK tells them which.
            if (catalogDownloadEnd != null)
            {
                catalogDownloadEnd();
            }
        }

		private void OnButtonClose_Click(object sender, System.EventArgs e)
		{
            // While the worker still runs, the Close button ends the download as if there were no
            // connection, so the no-connection message is shown before Close is tried.
            if (downloading)
            {
                OnThreadDownloadCatalogKioskEnd(false);
            }
            // Clearing the flag lets this Close go through once the worker has finished. It is
            // also the way to dismiss the window after SetDownloadError has locked it open.
            mustUserClose = false;
            Close();
        }

		/// <summary>
		/// Handler for threadDownloadEnd and also the Close button's shortcut. It stores the flag
		/// first because DoEndCatalogDownload decides on it.
		/// </summary>
		private void OnThreadDownloadCatalogKioskEnd(bool ok)
		{
            connectionOK = ok;
            DoEndCatalogDownload();
        }

        private void OnButtonHistorial_Click(object sender, System.EventArgs e)
        {
            SetShowLog(!showLog);
        }

        private void OnButtonError_Click(object sender, System.EventArgs e)
        {
            SetShowError();
        }

        /// <summary>
        /// The grid calls this as it sets up each row of dsDownloadLog.Products. The two column
        /// enum values pick the hidden bool column and the visible image column.
        /// </summary>
        private void OnDataGridDownloadLog_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // The hidden DownloadOK column decides the image in the visible OK column. The
                // empty catch leaves a row without an image when the value is null or not a bool.
                // When imgOK or imgBAD was not configured, the cell stays blank.
                bool downloadOK = (bool)e.Row.Cells[dgDownloadLog.DisplayLayout.Bands[0].Columns[(int)fenvavik.iDesk.DataSetDownloadLog.ProductsFields.DownloadOK]].Value;
                e.Row.Cells[dgDownloadLog.DisplayLayout.Bands[0].Columns[(int)fenvavik.iDesk.DataSetDownloadLog.ProductsFields.Field_DownloadOK]].Appearance.ImageBackground = downloadOK ? imgOK : imgBAD;
            }
            catch { }
        }
		#endregion

		#region FUNCIONES_CALBACK
		/// <summary>
		/// Shows the per-file bar on each template progress report. OnDownloadProductEnd,
		/// OnDownloadProductProgress and SetDownloadError hide it again.
		/// </summary>
		private void OnDowloadFTPFileProgress(int progresspercent, string strFile)
		{
            // progresspercent is used as given, as the percentage of the current file.
            pbProgressFile.Visible = true;
            pbProgressFile.Value = progresspercent;
        }

		/// <summary>
		/// Reveals the main bar and its text label, which LoadApareance hid before the worker
		/// started.
		/// </summary>
		private void OnDownloadCatalogStart()
		{
            pbProgress.Visible = true;
            lbProgressText.Visible = true;
        }

        private void OnDownloadCatalogEnd()
        {
            //Nothing
        }

        private void OnDownloadProductStart(int iLength, object product)
        {
            //Nothing
        }

        /// <summary>
        /// Hiding the file bar here keeps a finished file's percentage from staying on screen.
        /// </summary>
        private void OnDownloadProductEnd(int iLength, object product)
        {
            pbProgressFile.Visible = false;
        }

        private void OnDownloadProductError(object product, string error)
        {
            // The log row is marked before the error is recorded. Passing false keeps the log and
            // error buttons hidden while the download goes on; they only appear from
            // DoEndCatalogDownload.
            SetProductLogError(product);
            SetDownloadError(false, error);
        }

        private void OnDownloadProductProgress(int progresspercent, object product)
        {
            // One log row is added per progress callback, and the file bar is hidden as each
            // product completes.
            AddProductToLog(product);
            pbProgressFile.Visible = false;
            SetProductProgress(progresspercent, product);
        }

        private void SetProductLogError(object product)
        {
            // A null product changes nothing, so productDownloadError keeps its previous value.
            if (product == null)
            {
                return;
            }
            else if (product is fenvavik.ProductModel.Products.Product)
            {
                // The flag is set even when no log row has this ID, so the end message still
                // appears. Only fenvavik.ProductModel products are marked; other product types are
                // ignored here.
                productDownloadError = true;

                uint id = ((fenvavik.ProductModel.Products.Product)product).IDProducto;

                fenvavik.iDesk.DataSetDownloadLog.ProductsRow log = dsDownloadLog.Products.FindByIDProducto(id);

                // FindByIDProducto returns null when no row has that key, for example when the
                // product was never added by AddProductToLog. The flag set above still records the
                // error.
                if (log != null)
                {
                    log.DownloadOK = false;
                }
            }

        }

        private void AddProductToLog(object product)
        {
            try
            {
                if (product == null)
                {
                    return;
                }
                else
                {
                    // The row is added only when the product type is one of those listed, and any
                    // other type is silently not logged. A code that uint.Parse rejects, such as
                    // "A1" or "-1", is dropped by the catch below. So is a second product with the
                    // same IDProducto, which the table key refuses.
                    fenvavik.iDesk.DataSetDownloadLog.ProductsRow row = dsDownloadLog.Products.NewProductsRow();

                    if (product is fenvavik.ProductModel.Products.Product)
                    {
                        // For this type IDProducto is used directly, with no text round trip, so
                        // it cannot fail to parse. A duplicate key still throws on AddProductsRow.
                        row.IDProducto = ((fenvavik.ProductModel.Products.Product)product).IDProducto;
                        row.Nombre = ((fenvavik.ProductModel.Products.Product)product).Nombre;
                        row.Descripcion = ((fenvavik.ProductModel.Products.Product)product).Descripcion;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is fenvavik.OrderLabManager.Products.Product)
                    {
                        // The code is parsed as text, so "0042" is logged as 42.
                        row.IDProducto = uint.Parse(((fenvavik.OrderLabManager.Products.Product)product).CodigoProducto);
                        row.Nombre = ((fenvavik.OrderLabManager.Products.Product)product).Nombre;
                        row.Descripcion = ((fenvavik.OrderLabManager.Products.Product)product).Descripcion;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is fenvavik.OrderLabManager.Tablas.CarpetaProducto)
                    {
                        // The numeric ID goes through text, so a negative value throws and is left
                        // out of the log.
                        row.IDProducto = uint.Parse(((fenvavik.OrderLabManager.Tablas.CarpetaProducto)product).IDCarpeta.ToString());
                        row.Nombre = ((fenvavik.OrderLabManager.Tablas.CarpetaProducto)product).Titulo;
                        row.Descripcion = ((fenvavik.OrderLabManager.Tablas.CarpetaProducto)product).Comentarios;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is fenvavik.OrderLabManager.Tablas.CFijos)
                    {
                        // For example, IdCFijos 7 becomes "7" and then 7. In this branch the
                        // Descripcion field fills the Nombre column and Tipo fills the Descripcion
                        // column, which is hidden in the grid.
                        row.IDProducto = uint.Parse(((fenvavik.OrderLabManager.Tablas.CFijos)product).IdCFijos.ToString());
                        row.Nombre = ((fenvavik.OrderLabManager.Tablas.CFijos)product).Descripcion;
                        row.Descripcion = ((fenvavik.OrderLabManager.Tablas.CFijos)product).Tipo;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is QuataTo.Entidades.Productos.ProductoALBUM)
                    {
                        // The four QuataTo branches all map Codigo, Nombre and Descripcion the
                        // same way, converting Codigo through its text form.
                        row.IDProducto = uint.Parse(((QuataTo.Entidades.Productos.ProductoALBUM)product).Codigo.ToString());
                        row.Nombre = ((QuataTo.Entidades.Productos.ProductoALBUM)product).Nombre;
                        row.Descripcion = ((QuataTo.Entidades.Productos.ProductoALBUM)product).Descripcion;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is QuataTo.Entidades.Productos.ProductoPRINT)
                    {
                        row.IDProducto = uint.Parse(((QuataTo.Entidades.Productos.ProductoPRINT)product).Codigo.ToString());
                        row.Nombre = ((QuataTo.Entidades.Productos.ProductoPRINT)product).Nombre;
                        row.Descripcion = ((QuataTo.Entidades.Productos.ProductoPRINT)product).Descripcion;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is QuataTo.Entidades.Productos.ProductoCOMPOSITION)
                    {
                        row.IDProducto = uint.Parse(((QuataTo.Entidades.Productos.ProductoCOMPOSITION)product).Codigo.ToString());
                        row.Nombre = ((QuataTo.Entidades.Productos.ProductoCOMPOSITION)product).Nombre;
                        row.Descripcion = ((QuataTo.Entidades.Productos.ProductoCOMPOSITION)product).Descripcion;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                    else if (product is QuataTo.Entidades.Productos.ProductoGIFT)
                    {
                        row.IDProducto = uint.Parse(((QuataTo.Entidades.Productos.ProductoGIFT)product).Codigo.ToString());
                        row.Nombre = ((QuataTo.Entidades.Productos.ProductoGIFT)product).Nombre;
                        row.Descripcion = ((QuataTo.Entidades.Productos.ProductoGIFT)product).Descripcion;
                        row.DownloadOK = true;
                        dsDownloadLog.Products.AddProductsRow(row);
                    }
                }
            }
            catch (Exception)
            {
                //Ni caso
            }
        }
        #endregion

        #region FUNCIONES_APARIENCIA
        private void SetShowLog(bool show)
        {
            // The log and progress panels swap places and the error panel is always hidden. The
            // button text names the view it will switch to.
            showLog = show;
            pnlLog.Visible = showLog;
            pnlProgress.Visible = !showLog;
            pnlError.Visible = false;
            btnLog.Text = showLog ? locale.localeShowProgress : locale.localeShowLog;
        }

        /// <summary>
        /// Shows only the error panel. The log button still calls SetShowLog, which hides the error
        /// panel again and brings back the log or progress view.
        /// </summary>
        private void SetShowError()
        {
            pnlLog.Visible = false;
            pnlProgress.Visible = false;
            pnlError.Visible = true;
        }

        private void Localization()
        {
            // Called from Load before LoadApareance, so the locale given to the full constructor
            // is already in place.
            this.Text = locale.localeFormTitle;

            // The progress bar replaces the [Formatted] token with its current value, so the token
            // must stay in the text.
            pbProgress.Text = locale.localeProgressProduct + " [Formatted]";
            pbProgressFile.Text = locale.localeProgressDownload + " [Formatted]";


            // Columns are addressed by index in the order InitializeComponent adds them: 1 is
            // Nombre and 4 is DownloadOKImage. Reordering the columns there changes which headers
            // get these captions.
            dgDownloadLog.DisplayLayout.Bands[0].Columns[1].Header.Caption = locale.localeLogHeaderName;
            dgDownloadLog.DisplayLayout.Bands[0].Columns[4].Header.Caption = locale.localeLogHeaderOK;
        }

        private void LoadApareance()
        {

            downloadOK = true;
            productDownloadError = false;
            mustUserClose = false;


            // The title shows the initial text until the download callbacks take over.
            // lbProgressText stays hidden until OnDownloadCatalogStart.
            lbProgressTitle.Text = locale.localeInit;
            lbProgressText.Visible = false;

            // The log and error buttons stay hidden until SetDownloadError is called with
            // showclose true, which happens only from DoEndCatalogDownload. Both bars stay hidden
            // until their callbacks show them.
            btnLog.Visible = false;
            btnError.Visible = false;
            pbProgressFile.Visible = false;
            pbProgress.Visible = false;

            if (appearance != null)
            {
                // Fonts, like images, come from appearance only when one was supplied.
                LoadFonts();

                System.Drawing.Image img = null;

                // A missing or unreadable image comes back as null, and the designer image is
                // kept.
                img = LoadImage(appearance.ImageName_Header);
                if (img != null)
                {
                    pnlHeader.BackgroundImage = img;
                }
                img = LoadImage(appearance.ImageName_HeaderLeft);
                if (img != null)
                {
                    pnlHeader_Left.Image = img;
                }
                img = LoadImage(appearance.ImageName_HeaderRight);
                if (img != null)
                {
                    pnlHeader_Right.BackgroundImage = img;
                }
                img = LoadImage(appearance.ImageName_Main);
                if (img != null)
                {
                    pnlCenter.BackgroundImage = img;
                }
                img = LoadImage(appearance.ImageName_Footer);
                if (img != null)
                {
                    pnlFooter.BackgroundImage = img;
                }
                img = LoadImage(appearance.ImageName_Output);
                if (img != null)
                {
                    pnlOutput.BackgroundImage = img;
                }
                img = LoadImage(appearance.ImageName_UserInfo);
                if (img != null)
                {
                    pbxUserInfo.Image = img;
                }



                // These are assigned even when null, and rows then get no background image.
                imgOK = LoadImage(appearance.ImageName_DownloadOK);
                imgBAD = LoadImage(appearance.ImageName_DownloadBAD);

                // SizeMode is taken from appearance even when the user info image could not be
                // loaded, so it then applies to the designer image.
                pbxUserInfo.SizeMode = appearance.UserInfoSizeMode;
            }
            // Ends in the progress view with the error panel hidden, and sets the log button's
            // text from the locale.
            SetShowLog(false);
        }
        #endregion

        #region FUNCIONES_CONTROL
        private void StartDownloadKiosk()
        {
            // The end handler is attached on every call, and this runs once per Load.
            threadDownloadEnd += new delegateThreadDownloadEnd(OnThreadDownloadCatalogKioskEnd);

            // A Thread created this way is a foreground thread by default. The process therefore
            // keeps running until LoadCatalogKiosk returns.
            processThread = new Thread(new ThreadStart(LoadCatalogKiosk));
            processThread.Start();
        }

        /// <summary>
        /// Runs from the threadDownloadEnd handler on the worker thread, or from the Close button
        /// on the UI thread. The no-connection check comes first, so a lost connection hides any
        /// product-error message.
        /// </summary>
        private void DoEndCatalogDownload()
        {
            // With no connection the method returns without Close. The window stays open with the
            // log and error buttons until the user closes it.
            if (!connectionOK)
            {
                SetDownloadError(true, locale.localeMessageNoConnection);
                MessageBox.Show(this, locale.localeMessageNoConnection
                                              , locale.localeCaptionNoConnection
                                              , MessageBoxButtons.OK
                                              , MessageBoxIcon.Error);
                return;
            }

            // Both message boxes use the no-connection caption. Only the message text tells the
            // two cases apart.
            if (productDownloadError)
            {

                SetDownloadError(true, locale.localeMessageDownloadError);
                MessageBox.Show(this, locale.localeMessageDownloadError
                                              , locale.localeCaptionNoConnection
                                              , MessageBoxButtons.OK
                                              , MessageBoxIcon.Error);

            }

            // This Close only goes through when no error was recorded. After a product error
            // OnFormClosing cancels it, and the window stays open with the log and error buttons
            // showing.
            this.Close();
        }

        /// <summary>
        /// Example: a product error "x" is reported first, with showclose false. The no-connection
        /// error comes next with showclose true. errormessage stays "x" and tbxError shows "x",
        /// while the two buttons become visible on the second call.
        /// </summary>
        private void SetDownloadError(bool showclose, string error)
        {
            // An empty errormessage means nothing has been recorded yet.
            if (errormessage == "")
            {
                errormessage = error;
            }
            // showclose decides whether the log and error buttons become visible. The error state
            // itself is set in either case.
            btnLog.Visible = showclose;
            btnError.Visible = showclose;
            downloadOK = false;
            mustUserClose = true;
            pbProgressFile.Visible = false;

            tbxError.Text = errormessage;
        }
        #endregion

        #region FUNCIONES_KIOSK
		private void LoadCatalogKiosk()
		{
            // isOK starts false, so an exception caught by the outer catch still reports failure
            // to threadDownloadEnd.
            bool isOK = false;
            string syncmessage = "";
            try
            {
                // The worker makes up to 5 attempts, sleeping 1 s each time the internet check
                // fails. Offline throughout means 5 checks, about 5 s of sleep, and isOK false.
                // Once a check passes, generateProducts runs exactly once, and its result or
                // exception ends the loop without a retry.
                int intentos = 0;
                // Example: offline on the first two checks and online on the third. Attempts 0 and
                // 1 each sleep 1 s and raise intentos to 1 and then 2. Attempt 2 calls
                // generateProducts, and its true result ends the loop after about 2 s of sleep.
                do
                {
                    // A new CheckInternet object is created for every attempt.
                    if (new fenvavik.utils.CheckRequeriments.Objects.CheckInternet().checkInternet())
                    {
                        isOK = true;
                        try
                        {
                            // The manager's progress, error and file events fire during this call,
                            // so the log grid and bars fill in while it runs.
                            isOK = kioskManager.generateProducts(ref syncmessage);
                            break;
                        }
                        catch 
                        {
                            isOK = false;
                            break; 
                        }
                    }
                    else
                    {
                        isOK = false;
                        Thread.Sleep(1000);
                    }
                    intentos++;
                }
                while (intentos < 5 && !isOK);
            }
            catch { }
            finally { downloading = false; }

            //Envio el mensaje de descarga OK o KO
            threadDownloadEnd((bool)isOK);
        }

        /// <summary>
        /// Used only when appearance is set. Every failure, including a missing file or a file that
        /// is not an image, yields null, and each caller then keeps its current image.
        /// </summary>
        private System.Drawing.Image LoadImage(string path)
        {
            System.Drawing.Image img = null;
            try
            {
                // When path is rooted, Path.Combine ignores the base path. A null path throws and
                // ends up as null. Image.FromFile keeps the file open for as long as the image is
                // alive.
                path = System.IO.Path.Combine(this.imagesBasePath, path);
                if (System.IO.File.Exists(path))
                {
                    img = System.Drawing.Image.FromFile(path);
                }
            }
            catch { }

            return img;
        }

        private void LoadFonts()
        {
            // Any exception from getFont leaves both labels with their designer fonts. If
            // lbProgressTitle was already changed, it keeps its new font.
            try
            {
                if (this.appearance != null && appearance.FontText != null)
                {
                    // Each label gets its own font object from getFont.
                    lbProgressTitle.Font = appearance.FontText.getFont();
                    lbProgressText.Font = appearance.FontText.getFont();
                }
            }
            catch
            {
            }
        }

        private void SaveLog()
        {

        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization. The base class then disposes the form's controls.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fenvavik.iDesk.iDeskDownloadCatalog));
			Infragistics.Win.UltraWinProgressBar.PercentSetting percentSetting1 = new Infragistics.Win.UltraWinProgressBar.PercentSetting();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Products", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDProducto");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadOK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadOKImage", 0);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.lbProgressText = new System.Windows.Forms.Label();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.pnlHeader_Left = new System.Windows.Forms.PictureBox();
			this.pnlHeader_Right = new System.Windows.Forms.Panel();
			this.pnlCenter = new System.Windows.Forms.Panel();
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
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.pnlHeader.SuspendLayout();
			this.pnlCenter.SuspendLayout();
			this.pnlOutput.SuspendLayout();
			this.pnlError.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.pnlLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDownloadLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDownloadLog)).BeginInit();
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbProgressText
			// 
			this.lbProgressText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbProgressText.Location = new System.Drawing.Point(12, 89);
			this.lbProgressText.Name = "lbProgressText";
			this.lbProgressText.Size = new System.Drawing.Size(321, 38);
			this.lbProgressText.TabIndex = 0;
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.BackgroundImage")));
			this.pnlHeader.Controls.Add(this.pnlHeader_Left);
			this.pnlHeader.Controls.Add(this.pnlHeader_Right);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(634, 85);
			this.pnlHeader.TabIndex = 1;
			// 
			// pnlHeader_Left
			// 
			this.pnlHeader_Left.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeader_Left.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader_Left.Name = "pnlHeader_Left";
			this.pnlHeader_Left.Size = new System.Drawing.Size(341, 85);
			this.pnlHeader_Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pnlHeader_Left.TabIndex = 1;
			this.pnlHeader_Left.TabStop = false;
			// 
			// pnlHeader_Right
			// 
			this.pnlHeader_Right.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeader_Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader_Right.BackgroundImage")));
			this.pnlHeader_Right.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlHeader_Right.Location = new System.Drawing.Point(401, 0);
			this.pnlHeader_Right.Name = "pnlHeader_Right";
			this.pnlHeader_Right.Size = new System.Drawing.Size(233, 85);
			this.pnlHeader_Right.TabIndex = 1;
			// 
			// pnlCenter
			// 
			this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
			this.pnlCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCenter.BackgroundImage")));
			this.pnlCenter.Controls.Add(this.pbxUserInfo);
			this.pnlCenter.Controls.Add(this.pnlOutput);
			this.pnlCenter.Location = new System.Drawing.Point(0, 84);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(640, 323);
			this.pnlCenter.TabIndex = 1;
			// 
			// pbxUserInfo
			// 
			this.pbxUserInfo.Image = ((System.Drawing.Image)(resources.GetObject("pbxUserInfo.Image")));
			this.pbxUserInfo.Location = new System.Drawing.Point(23, 23);
			this.pbxUserInfo.Name = "pbxUserInfo";
			this.pbxUserInfo.Size = new System.Drawing.Size(215, 275);
			this.pbxUserInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
			this.pnlOutput.Location = new System.Drawing.Point(258, 23);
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
			this.pbProgress.Location = new System.Drawing.Point(12, 64);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(321, 23);
			this.pbProgress.TabIndex = 1;
			this.pbProgress.Text = "Actualización producto [Formatted]";
			// 
			// lbProgressTitle
			// 
			this.lbProgressTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbProgressTitle.Location = new System.Drawing.Point(12, 41);
			this.lbProgressTitle.Name = "lbProgressTitle";
			this.lbProgressTitle.Size = new System.Drawing.Size(341, 23);
			this.lbProgressTitle.TabIndex = 0;
			// 
			// pbProgressFile
			// 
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
			this.pbProgressFile.TabIndex = 1;
			this.pbProgressFile.Text = "Descarga fichero [Formatted]";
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
			appearance1.BackColor = System.Drawing.Color.White;
			this.dgDownloadLog.DisplayLayout.Appearance = appearance1;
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
			this.dgDownloadLog.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.dgDownloadLog.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.dgDownloadLog.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.dgDownloadLog.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgDownloadLog.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.dgDownloadLog.DisplayLayout.Override.CardAreaAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.dgDownloadLog.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.dgDownloadLog.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dgDownloadLog.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.dgDownloadLog.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dgDownloadLog.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.dgDownloadLog.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgDownloadLog.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgDownloadLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
			this.dgDownloadLog.Dock = System.Windows.Forms.DockStyle.Fill;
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
			// pnlFooter
			// 
			this.pnlFooter.BackColor = System.Drawing.Color.Transparent;
			this.pnlFooter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFooter.BackgroundImage")));
			this.pnlFooter.Controls.Add(this.btnClose);
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(0, 427);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(634, 45);
			this.pnlFooter.TabIndex = 1;
			// 
			// btnClose
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.BackColor2 = System.Drawing.Color.Transparent;
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance6.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnClose.Appearance = appearance6;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnClose.ImageSize = new System.Drawing.Size(30, 30);
			this.btnClose.Location = new System.Drawing.Point(578, 2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(47, 40);
			this.btnClose.SupportThemes = false;
			this.btnClose.TabIndex = 2;
			this.btnClose.Click += new System.EventHandler(this.OnButtonClose_Click);
			// 
			// KioskDownloadCatalog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 472);
			this.ControlBox = false;
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.pnlHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 478);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 478);
			this.Name = "iDeskDownloadCatalog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Descargar catálogo";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.Closed += new System.EventHandler(this.OnFormClosed);
			this.pnlHeader.ResumeLayout(false);
			this.pnlCenter.ResumeLayout(false);
			this.pnlOutput.ResumeLayout(false);
			this.pnlError.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlLog.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDownloadLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDownloadLog)).EndInit();
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
