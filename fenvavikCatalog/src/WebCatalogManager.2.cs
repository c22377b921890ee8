/*
 * Synchronizes a local product database and its catalogue files with remote product and management
 * web services and FTP servers. DownloadCatalog compares a remote list counter with local list 1.
 * When the remote one is ahead, it refreshes folders, runs dealer passes for albums, prints, gifts
 * and compositions, then manufacturer passes, and saves the counter. The passes remove stale rows,
 * insert or update products, replace prices and, except for prints, fetch thumbnails over FTP with
 * retries. DownloadTemplate fetches one product's template inline or on a thread, and
 * CancelProgress stops it. Transfers share path, product and size fields with the progress
 * callback, so they must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using fenvavik.utils.Database;
using fenvavik.utils.FTP;
using fenvavik.utils;
using fenvavik.utils.Diagnostic;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.Compositions;
using fenvavik.PRBDManager.Prints;
using fenvavik.PRBDManager.Prizes;
using fenvavik.PRBDManager.ListProducts;
using fenvavik.PRBDManager.Products;
using fenvavik.PRBDManager.FolderStructs;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.ProductModel.Tablas;
using fenvavik.ProductWebServices;
using fenvavik.ManagementWebServices;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

namespace fenvavik.Catalog
{
    /// <summary>
    /// Holds one dealer's connection settings, the local database and two FTP clients, plus the
    /// state of the transfer in progress. The download routines set that state and the FTP progress
    /// callback reads it, so one instance can run only one transfer at a time.
    /// </summary>
    public class WebCatalogManager
    {
        #region Variables

        /// <summary>
        /// Backing delegates for the custom events declared below. The SendEvent_ helpers raise the
        /// catalogue events; templateEndHandler and templateFileHandler are invoked directly by the
        /// template transfer code and the progress callback.
        /// </summary>
        private OnDownloadCatalogStart downloadStartHandler;
        private OnDownloadCatalogEnd downloadEndHandler;
        private OnDownloadCatalogProductStart productsStartHandler;
        private OnDownloadCatalogProductProgress productsProgressHandler;
        private OnDownloadCatalogProductEnd productsEndHandler;
        private OnDownloadCatalogProductError productsErrorHandler;
        private OnDownloadTemplateEnded templateEndHandler;
        private OnDownloadTemplate templateFileHandler;

        /// <summary>
        /// Created only by the parameterless constructor. The other constructors leave it null
        /// until Locale is set, and while it is null the progress callback sends an empty progress
        /// text.
        /// </summary>
        private WebCatalogManagerLocalization locale;
        /// <summary>
        /// Rebuilt by InitializeWebServices at the start of DownloadCatalog and again by
        /// DownloadTemplate, so timeout and proxy changes take effect on the next call.
        /// ReadManufacturers also replaces wsManagement partway through a catalogue run.
        /// </summary>
        private ProductWebServices.ProductWebServices wsProduct;
        private ManagementWebServices.ManagementWebServices wsManagement;
        /// <summary>
        /// Shared by every control object the methods create per call; the album, gift,
        /// composition, print, price, list and folder controls all work on this same database.
        /// </summary>
        private AccessDatabase bd;
        private CatalogConfig cfg;
        /// <summary>
        /// Dealer FTP client, configured once from cfg by InitializeFTP and reused for every dealer
        /// thumbnail and template. DownloadFTP and the template methods close it after each
        /// transfer and log in again at the next one.
        /// </summary>
        private FTPFactory ftpDealer;
        /// <summary>
        /// Manufacturer FTP client, replaced with a newly configured instance whenever a
        /// manufacturer's FTP row is read. The manufacturer transfer methods use whichever instance
        /// was assigned last.
        /// </summary>
        private FTPFactory ftpManufacturer;
        /// <summary>
        /// Dealer identifier sent to the product service calls; some calls take it as ulong, others
        /// receive it cast to uint.
        /// </summary>
        private ulong dealerID;
        private string urlProductServices;
        private string urlManagementServices;
        /// <summary>
        /// Data folder prefix. Local paths are built as sDataFolder + "catalogo" + relative path by
        /// plain string concatenation, so a data folder C:\data\ and a relative path \img\a.jpg
        /// give C:\data\catalogo\img\a.jpg.
        /// </summary>
        private string sDataFolder;
        /// <summary>
        /// Selects the collection-aware service calls for albums, gifts and compositions, and turns
        /// on the folder synchronization in DeleteOldFolders.
        /// </summary>
        private bool bColecciones;
        /// <summary>
        /// Set by CancelProgress and cleared when a template transfer starts. While it is set, a
        /// failing template transfer skips its own file cleanup and end event, because
        /// CancelProgress does both.
        /// </summary>
        private bool bCancelDownload;
        /// <summary>
        /// Background thread created by DownloadTemplate only when cfg.DownloadTemplates is false;
        /// otherwise it stays as it was, and CancelProgress joins it.
        /// </summary>
        private Thread thDownloadTemplate;
        /// <summary>
        /// Bytes written so far, taken from the local file length in the progress callback and
        /// reset to zero at the start of each transfer.
        /// </summary>
        private int iDownloadProgress;
        /// <summary>
        /// Remote file size read just before each download. The progress callback divides by it and
        /// treats zero as zero percent.
        /// </summary>
        private long iDownloadFileSize;
        /// <summary>
        /// Product reported to templateEndHandler when a template transfer ends. It is set before
        /// the transfer starts so that background completion and CancelProgress report the right
        /// product.
        /// </summary>
        private Product oProduct;
        /// <summary>
        /// Proxy settings passed to every web service client this class creates. Only the
        /// eleven-argument constructor sets the flag, address and port.
        /// </summary>
        private bool useProxyServer;
        private string proxyServerAddress;
        private int proxyServerPort;
        private string proxyServerUser;
        private string proxyServerPassword;
        /// <summary>
        /// Web service timeout, read through WSTimeOut whenever clients are built. The default
        /// matches the value the seven-argument constructor forwards.
        /// </summary>
        private int wsTimeout = 60000;

        /// <summary>
        /// Relative path of the file being transferred. DownloadTemplate treats an empty string as
        /// nothing to fetch, and GetCatalogPath rejects it because it resolves to the catalogue
        /// folder itself.
        /// </summary>
        private string strPathToDownload = "";

        /// <summary>
        /// Optional progress form whose captions the Locale setter refreshes; assign it before
        /// Locale for that refresh to happen.
        /// </summary>
        private DownloadTemplate frmDownload = null;

        /// <summary>
        /// Builds an instance with localization only. cfg, bd and both FTP clients stay null, so
        /// only the other constructors prepare an instance for downloads.
        /// </summary>
        public WebCatalogManager()
        {
            locale = new WebCatalogManagerLocalization();
        }

        /// <summary>
        /// Uses the default web service timeout and no proxy.
        /// </summary>
        public WebCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices, ulong dealerID, bool bColecciones, string sDataFolder)
            : this(cfg, bd, urlProductServices, urlManagementServices, dealerID,bColecciones, sDataFolder, 60000)
        {
        }

        /// <summary>
        /// Stores the settings and then prepares the FTP clients. InitializeFTP reads cfg, so the
        /// fields must be assigned first. locale is not created here.
        /// </summary>
        public WebCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices, ulong dealerID, bool bColecciones, string sDataFolder, int pTimeout)
        {
            this.cfg = cfg;
            this.bd = bd;
            this.dealerID = dealerID;
            this.urlProductServices = urlProductServices;
            this.urlManagementServices = urlManagementServices;
            this.sDataFolder = sDataFolder;
            this.bColecciones = bColecciones;
            this.WSTimeOut = pTimeout;
            // Exceptions inside InitializeFTP are swallowed, so an incomplete cfg only shows up
            // when the first dealer transfer fails.
            this.InitializeFTP();
        }

        /// <summary>
        /// Adds the proxy settings after the chained constructor has run. The web service clients
        /// are built later, in DownloadCatalog or DownloadTemplate, so they see these values.
        /// </summary>
        public WebCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices, ulong dealerID, bool bColecciones, string sDataFolder, int pTimeout, bool useProxyServer, string proxyServerAddress, int proxyServerPort)
            : this(cfg, bd, urlProductServices, urlManagementServices, dealerID, bColecciones, sDataFolder, pTimeout)
        {
            this.useProxyServer = useProxyServer;
            this.proxyServerAddress = proxyServerAddress;
            this.proxyServerPort = proxyServerPort;
        }
        #endregion

        #region Propiedades

        public DownloadTemplate FormDownload
        {
            set { this.frmDownload = value; }
            get { return this.frmDownload; }
        }

        public WebCatalogManagerLocalization Locale
        {
            get { return this.locale; }
            // Stores the localization and, when a form is attached and the value is not null,
            // rewrites the group box caption, window caption and cancel button text. Attaching a
            // form afterwards does not refresh them.
            set
            {
                this.locale = value;
                if (this.frmDownload != null && this.locale != null)
                {
                    this.frmDownload.ultraGroupBox1.Text = this.locale.LocaleDescargando;
                    this.frmDownload.ultraGroupBox1.Text = this.locale.LocaleFormCaptionText;
                    this.frmDownload.Text = this.locale.LocaleFormCaptionText;
                    this.frmDownload.btnCancel.Text = this.locale.LocaleBtnCancel;
                }
            }
        }

        /// <summary>
        /// Only clients created after a change use the new value; existing clients keep the timeout
        /// they were built with.
        /// </summary>
        public int WSTimeOut
        {
            set { this.wsTimeout = value; }
            get { return this.wsTimeout; }
        }
        #endregion



        #region Metodos Publicos

        /// <summary>
        /// Runs the full synchronization on the calling thread. Returns true when the local list is
        /// already current or every pass finishes, and false when any step throws. Per-product
        /// failures are caught inside each product method and reported there with the product, so
        /// they do not turn the result false.
        /// </summary>
        public bool DownloadCatalog()
        { 
            // Starts true, so a catalogue that is already current returns true and still raises
            // the end event.
            bool bOK = true;
            try
            {
                // Must come first, because MustDownloadCatalog and every pass call wsProduct and
                // wsManagement.
                this.InitializeWebServices();
                
                // Also stores the remote list in listProductRemota, which thumbnail failures
                // modify and DownloadManufacturersCatalog saves.
                if (this.MustDownloadCatalog())
                {
                    // Runs only when an update is due, and changes folders only with bColecciones.
                    this.DeleteOldFolders();

                    this.SendEvent_DownloadStart();

                    // The dealer passes run in this order. Albums, gifts and compositions delete
                    // their own stale rows before inserting, while prints are cleared completely
                    // and rebuilt.
                    this.DownloadAlbums();
                    this.DownloadPrints();
                    this.DownloadGifts();
                    this.DownloadCompositions();

                    // Runs last because its cleanup merges the dealer catalogues into its
                    // comparison so the dealer products just written are kept. It also saves the
                    // list counter.
                    this.DownloadManufacturersCatalog();
                }
            }
            catch (DownloadCatalogException ex)
            {
                // A failure in any step stops the run where it happened; rows already written
                // stay, and the error event receives a null product with the exception message.
                bOK = false;
                // informamos del siguiente error
                this.SendEvent_DownloadError(null, ex.Message);

                switch (ex.Producto.iWorkType)
                {
                    case Product.PRINT:
                        break;
                    case Product.ALBUM:
                        break;
                    case Product.GIFT:
                        break;
                    case Product.COMPOSITION:
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any other exception is handled the same way as the catch above.
                bOK = false;
                // informamos del siguiente error
                this.SendEvent_DownloadError(null, ex.Message);
            }
            finally
            {
                // The end event fires only on success; after a failure listeners receive the error
                // event alone.
                if (bOK)
                {
                    this.SendEvent_DownloadEnd();
                }
            }
            return bOK;
        }

        /// <summary>
        /// Decides whether one album, composition or gift needs its template and fetches it. A
        /// fetch is due when the local record's TemplateDownload flag is set, or the local file is
        /// missing or empty. The source is the manufacturer FTP when the product belongs to a
        /// manufacturer, otherwise the dealer FTP. Returns true once a transfer has run or started,
        /// whatever its outcome; the outcome comes through OnDownloadTemplateEnd. Returns false
        /// with an end event when nothing is due (error false) or any step throws (error true).
        /// </summary>
        public bool DownloadTemplate(Product prod)
        {
            try
            {
                ProductControl objPRProductControl = new ProductControl(this.bd);
                bool bIsManufacturerProduct = false;
                DataSet oDatosFTP = new DataSet();


                // Set before anything can fail, so every end event raised for this call names this
                // product.
                this.oProduct = prod;

                // Fresh clients let this method run without a prior DownloadCatalog.
                this.wsProduct = new ProductWebServices.ProductWebServices(this.urlProductServices, this.WSTimeOut, this.useProxyServer, this.proxyServerAddress, this.proxyServerPort, this.proxyServerUser, this.proxyServerPassword);
                this.wsManagement = new ManagementWebServices.ManagementWebServices(this.urlManagementServices, this.WSTimeOut, this.useProxyServer, this.proxyServerAddress, this.proxyServerPort, this.proxyServerUser, this.proxyServerPassword);


                if (prod.iWorkType == Product.ALBUM)
                {
                    Album a = (Album)prod;
                    // The service supplies the current remote path; the local record, found by
                    // product code, supplies the flag and the ID used for the manufacturer check.
                    // Without a local record the reassigned variable is null, the ID cast below
                    // throws, and the outer catch reports an error.
                    Album albumInfo = this.wsProduct.getAlbumInfo(prod.IDProducto);
                    AlbumControl oPRAlbumControl = new AlbumControl(this.bd);
                    a = oPRAlbumControl.findAlbumByProductCode(a.CodigoProducto);
                    bIsManufacturerProduct = objPRProductControl.isProductFromManufacturer((int)a.IDProducto);
                    // Example: flag clear and the local file present with 2048 bytes, so
                    // strPathToDownload becomes empty and the method reports nothing to do. A
                    // missing or zero-length file forces the fetch even with the flag clear.
                    if (a.TemplateDownload == true || !File.Exists(this.sDataFolder + "catalogo" + albumInfo.Path) || new FileInfo(this.sDataFolder + "catalogo" + albumInfo.Path).Length == 0)
                    {
                        strPathToDownload = albumInfo.Path;
                        // Clears the flag on the in-memory record only.
                        a.TemplateDownload = false;

                        if (bIsManufacturerProduct)
                        {
                            // Credentials come from the management service for this product; the
                            // first row of the first table is read.
                            oDatosFTP = this.wsManagement.findProductFtpByProductID((int)a.IDProducto);
                            // A failure while reading the row or configuring the client is
                            // swallowed. The later manufacturer transfer then fails and reports
                            // through its own error path.
                            try
                            {
                                this.ftpManufacturer = new FTPFactory();

                                this.ftpManufacturer.setRemoteHost(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsAddress"]));
                                this.ftpManufacturer.setRemotePass(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsPassword"]));
                                this.ftpManufacturer.setRemoteUser(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsUser"]));

                                // Each new client needs the progress handler, because the
                                // subscription on the previous instance does not carry over.
                                this.ftpManufacturer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }
                    }
                    else
                        strPathToDownload = "";
                }
                else if (prod.iWorkType == Product.COMPOSITION)
                {
                    Composition c = (Composition)prod;
                    // Same decision as for albums, driven by the local composition record and the
                    // composition path from the service.
                    Composition compositionInfo = this.wsProduct.getCompositionInfo(prod.IDProducto);
                    CompositionControl oPRCompositionControl = new CompositionControl(this.bd);
                    c = oPRCompositionControl.findCompositionByProductCode(c.CodigoProducto);
                    bIsManufacturerProduct = objPRProductControl.isProductFromManufacturer((int)c.IDProducto);
                    if (c.TemplateDownload == true || !File.Exists(this.sDataFolder + "catalogo" + compositionInfo.Path) || new FileInfo(this.sDataFolder + "catalogo" + compositionInfo.Path).Length == 0)
                    {
                        strPathToDownload = compositionInfo.Path;
                        c.TemplateDownload = false;

                        if (bIsManufacturerProduct)
                        {
                            oDatosFTP = this.wsManagement.findProductFtpByProductID((int)c.IDProducto);
                            try
                            {
                                this.ftpManufacturer = new FTPFactory();

                                this.ftpManufacturer.setRemoteHost(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsAddress"]));
                                this.ftpManufacturer.setRemotePass(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsPassword"]));
                                this.ftpManufacturer.setRemoteUser(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsUser"]));

                                this.ftpManufacturer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }
                    }
                    else
                        strPathToDownload = "";
                }
                else if (prod.iWorkType == Product.GIFT)
                {
                    Gift g = (Gift)prod;
                    // Same decision for gifts; this branch leaves the in-memory flag as it is.
                    Gift giftInfo = this.wsProduct.getGiftInfo(prod.IDProducto);
                    GiftControl oPRGiftControl = new GiftControl(this.bd);
                    g = oPRGiftControl.findGiftByProductCode(g.CodigoProducto);
                    bIsManufacturerProduct = objPRProductControl.isProductFromManufacturer((int)g.IDProducto);
                    if (g.TemplateDownload == true || !File.Exists(this.sDataFolder + "catalogo" + giftInfo.Path) || new FileInfo(this.sDataFolder + "catalogo" + giftInfo.Path).Length == 0)
                    {
                        strPathToDownload = giftInfo.Path;
                        if (bIsManufacturerProduct)
                        {
                            oDatosFTP = this.wsManagement.findProductFtpByProductID((int)g.IDProducto);
                            try
                            {
                                this.ftpManufacturer = new FTPFactory();

                                this.ftpManufacturer.setRemoteHost(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsAddress"]));
                                this.ftpManufacturer.setRemotePass(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsPassword"]));
                                this.ftpManufacturer.setRemoteUser(Convert.ToString(oDatosFTP.Tables[0].Rows[0]["LaboratoryFtpProductsUser"]));

                                this.ftpManufacturer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }
                    }
                    else
                        strPathToDownload = "";
                }


                // Deletes any existing local copy first, so a stale or empty file is not left
                // behind if the transfer fails and the progress callback measures only the new
                // file. GetCatalogPath throws for a path outside the catalogue folder, which lands
                // in the outer catch.
                if (strPathToDownload != "")
                {
                    string filelocalTemplate = this.GetCatalogPath(strPathToDownload);
                    try
                    {
                        if (File.Exists(filelocalTemplate))
                        {
                            File.Delete(filelocalTemplate);
                        }
                    }
                    catch { }

                    // DownloadAlbum, DownloadGift and DownloadComposition call this method only
                    // when this setting is true, so during a catalogue pass the template transfer
                    // runs inline on the calling thread.
                    if (cfg.DownloadTemplates) // si la caracteristica de descargar plantillas a demanda esta activado nos descargamos la plantilla 
                    {
                        if (bIsManufacturerProduct)
                            this.DownloadTemplateFromManufacturerFTP();
                        else
                            this.DownloadTemplateFromFTP();
                    }
                    else
                    {
                        // Otherwise the transfer runs on a new thread and this method returns true
                        // at once. Its progress and end events then arrive on that thread, so form
                        // handlers must marshal to the UI thread.
                        if (bIsManufacturerProduct)
                            this.thDownloadTemplate = new Thread(new ThreadStart(this.DownloadTemplateFromManufacturerFTP));
                        else
                            this.thDownloadTemplate = new Thread(new ThreadStart(this.DownloadTemplateFromFTP));
                        this.thDownloadTemplate.Start();
                    }
                    return true;
                }
                else
                {
                    // Nothing is due: completion is reported without error.
                    this.templateEndHandler(false, prod);
                    return false;
                }




            }
            catch
            {
                // Any failure, including a missing local record or a rejected path, ends with
                // error true.
                this.templateEndHandler(true, prod);
                return false;
            }
        }

        /// <summary>
        /// Sets the cancel flag so the download's catch skips its own cleanup and end event. It
        /// waits at most 500 ms for the thread, then closes the dealer and manufacturer FTP
        /// connections to break a blocking transfer. It deletes the partial file and reports the
        /// end without error. Any exception, including a never-started thread, is swallowed.
        /// </summary>
        public void CancelProgress()
        {
            try
            {
                this.bCancelDownload = true;
                // If no background thread was created, Join throws on the null field and the outer
                // catch skips every step below, including the end event.
                this.thDownloadTemplate.Join(500);
                this.ftpDealer.close();
                this.ftpManufacturer.close();

                try
                {
                    // An empty path or one outside the folder throws in GetCatalogPath; the inner
                    // catch still lets the end event below run.
                    string filelocal = this.GetCatalogPath(strPathToDownload);
                    if (File.Exists(filelocal))
                    {
                        File.Delete(filelocal);
                    }
                }
                catch { }
                this.templateEndHandler(false, this.oProduct);
            }
            catch { }
        }

        /// <summary>
        /// Deletes every local album, gift and composition together with their image files inside
        /// the catalogue folder, and every print with its prices. Folder structures and the list
        /// counter stay as they are. The first exception stops the sequence and reaches the caller.
        /// </summary>
        public void ForceDeleteProducts()
        {
            this.ForceDeleteAlbums();
            this.ForceDeleteGifts();
            this.ForceDeleteCompositions();
            this.DeleteAllPrints();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Start and end carry no data. The product delegates receive a count or a percentage with
        /// either the whole product array or the single product, typed as object.
        /// </summary>
        public delegate void OnDownloadCatalogStart();
        public delegate void OnDownloadCatalogEnd();
        public delegate void OnDownloadCatalogProductStart(int iLength, object product);
        public delegate void OnDownloadCatalogProductProgress(int iProgress, object product);
        public delegate void OnDownloadCatalogProductEnd(int iLength, object product);

        /// <summary>
        /// Receives the failing product, or null for catalogue-level failures, and the message
        /// text.
        /// </summary>
        public delegate void OnDownloadCatalogProductError(object product, string errormessage);

        /// <summary>
        /// error is false for success, nothing to fetch and cancellation, and true for failures.
        /// </summary>
        public delegate void OnDownloadTemplateEnded(bool error, Product prod);
        /// <summary>
        /// The string parameter carries the localized progress text built by the progress callback,
        /// not a file name.
        /// </summary>
        public delegate void OnDownloadTemplate(int iProgress, string strFile);

        /// <summary>
        /// Accessors marked Synchronized lock the instance, so handlers can be added or removed
        /// from any thread without losing each other; raising the events takes no lock.
        /// </summary>
        public event OnDownloadCatalogStart OnDownloadStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.downloadStartHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.downloadStartHandler -= value;
            }
        }

        public event OnDownloadCatalogEnd OnDownloadEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.downloadEndHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.downloadEndHandler -= value;
            }
        }

        public event OnDownloadCatalogProductStart OnDownloadProductsStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.productsStartHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.productsStartHandler -= value;
            }
        }

        public event OnDownloadCatalogProductProgress OnDownloadProducts
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.productsProgressHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.productsProgressHandler -= value;
            }
        }

        public event OnDownloadCatalogProductEnd OnDownloadProductsEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.productsEndHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.productsEndHandler -= value;
            }
        }

        public event OnDownloadCatalogProductError OnDownloadProductsError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.productsErrorHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.productsErrorHandler -= value;
            }
        }

        /// <summary>
        /// Raised by DownloadTemplate, by the template transfer methods, possibly on the background
        /// thread, and by CancelProgress.
        /// </summary>
        public event OnDownloadTemplateEnded OnDownloadTemplateEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.templateEndHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.templateEndHandler -= value;
            }
        }

        /// <summary>
        /// Raised by the FTP progress callback for transfers on the dealer client and on every
        /// manufacturer client configured in this class, catalogue thumbnails included.
        /// </summary>
        public event OnDownloadTemplate OnDownloadTemplateFile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.templateFileHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.templateFileHandler -= value;
            }
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Manufacturer pass. Lists this laboratory's manufacturers, collects their IDs, fetches
        /// the FTP credentials of all of them in one call and the dealer's product-to-folder
        /// relations, then runs the album, gift, composition and print passes. If either lookup
        /// returns null the method returns before saving the list counter, so the next
        /// DownloadCatalog starts the update again.
        /// </summary>
        private void DownloadManufacturersCatalog()
        {
            DataSet dsFabricantes = this.ReadManufacturers();

            if (dsFabricantes != null)
            {
                // The array has one slot per manufacturer row.
                int[] vectorIdsManufacturers = new int[dsFabricantes.Tables[0].Rows.Count];
                // Vector de ids de todos los fabricantes filtrados por el labid
                for (int x = 0; x < dsFabricantes.Tables[0].Rows.Count; x++)
                {
                    // IdLaboratory values are parsed to int; a non-numeric value throws into
                    // DownloadCatalog's catch.
                    vectorIdsManufacturers[x] = Int32.Parse(dsFabricantes.Tables[0].Rows[x]["IdLaboratory"].ToString());
                }


                //dsFtps tiene los datos de los FTP`s de los fabricantes.
                DataSet dsFtps = this.wsManagement.findAllProductFtpsByIdLaboratory(vectorIdsManufacturers);
                // No FTP data: return before the passes and before the counter is saved.
                if (dsFtps == null) return;
                //dsCollections tiene el modelo de contenidos de los productos para cada dealer
                //compararemos cada producto con su id para obtener su modelo de contenidos del dealer
                DataSet dsCollections = this.wsProduct.getFolderStructRelationProductsByDealerIDAndSoftwareID(this.dealerID);
                if (dsCollections == null) return;
                // The relation rows map IdProduct to IdFolderStruct and set each manufacturer
                // product's IdCarpeta in the passes below.
                this.DownloadManufacturerAlbums(dsFtps, dsCollections);
                this.DownloadManufacturerGifts(dsFtps, dsCollections);
                this.DownloadManufacturerCompositions(dsFtps, dsCollections);
                // Prints have no files, so this pass needs only the folder relations.
                this.DownloadManufacturerPrints(dsCollections);
            }

            //Cada vez que pasemos todos los productos actualizamos la BD a la nueva fecha de actualización 
            if (listProductRemota != null)
            {
                // Saving the remote list as local list 1 makes the next MustDownloadCatalog see
                // equal counters; the local lookups read list 1, so the ID is forced to that
                // value. A failed dealer thumbnail sets the counter to 0 beforehand: with a remote
                // counter of 7 the saved 0 gives 0 < 7, and the next run repeats the update.
                this.listProductRemota.IDLista = 1;
                ListProductControl oListprodcontrol = new ListProductControl(this.bd);
                if (oListprodcontrol != null)
                {
                    oListprodcontrol.modify(ref this.listProductRemota, true);
                }
            }
        }

        /// <summary>
        /// Remote list record loaded by MustDownloadCatalog. Thumbnail failures reset its counter
        /// and DownloadManufacturersCatalog saves it; setProductsBDToUpdate reuses the field for
        /// the local record.
        /// </summary>
        private fenvavik.ProductModel.Tablas.ListaProductos listProductRemota = null;
        /// <summary>
        /// Example: local counter 5 and remote 7 gives true; 7 and 7 gives false; no local list 1
        /// gives true without reading the remote counter. A null remote list while a local one
        /// exists throws into DownloadCatalog's catch.
        /// </summary>
        private bool MustDownloadCatalog()
        {
            this.listProductRemota = this.wsProduct.findListaProductosByDealerIDAndSoft(dealerID);
            ListProductControl oListprodcontrol = new ListProductControl(this.bd);
            ListaProductos listProductLocal = oListprodcontrol.findListaProductosByListId(1);
            return (listProductLocal == null || listProductLocal.IDContador < this.listProductRemota.IDContador);
        }


        /// <summary>
        /// Forces the next DownloadCatalog to run by storing 0 as the local counter. With a remote
        /// counter of 3, 0 &lt; 3 is true, while a remote counter of 0 still skips the update.
        /// Local list 1 must exist, and exceptions reach the caller.
        /// </summary>
        public void setProductsBDToUpdate()
        {
            ListProductControl oListprodcontrol = new ListProductControl(this.bd);
            listProductRemota = oListprodcontrol.findListaProductosByListId(1);
            // 0 is below any positive remote counter.
            listProductRemota.IDContador = 0;
            oListprodcontrol.modify(ref listProductRemota, true);
        }

        /// <summary>
        /// Builds a new management client, replacing the current one, and lists this laboratory's
        /// manufacturers. Any failure gives null, which skips the four manufacturer passes but
        /// still lets the list counter be saved.
        /// </summary>
        private DataSet ReadManufacturers()
        {
            DataSet vRespuesta = null;

            try
            {
                this.wsManagement = new ManagementWebServices.ManagementWebServices(this.urlManagementServices, this.WSTimeOut, this.useProxyServer, this.proxyServerAddress, this.proxyServerPort, this.proxyServerUser, this.proxyServerPassword);
                vRespuesta = this.wsManagement.findAllManufacturerByLaboratory(cfg.LabId);
            }
            catch
            {
                vRespuesta = null;
            }
            return vRespuesta;
        }

        /// <summary>
        /// Dealer album pass. A null or empty catalogue, which is also what a failed service call
        /// returns, ends the pass with no events and no deletions, so local albums are kept.
        /// </summary>
        private void DownloadAlbums()
        {
            Album[] albumCatalog = this.GetAllCatalogAlbums();

            if (albumCatalog == null)
                return;
            if (albumCatalog.Length <= 0)
                return;

            // The start and end events carry the whole catalogue array.
            this.SendEvent_DownloadProductsStart(albumCatalog.Length, albumCatalog);
            // Runs after the start event and before the loop, against the same catalogue array the
            // loop downloads.
            this.DeleteDBOldAlbums(albumCatalog);
            for (int x = 0; x < albumCatalog.Length; x++)
            {
                // The percentage is computed by integer division before each album: three albums
                // give 0, 33 and 66. Completion is signalled by the end event, not by 100.
                this.SendEvent_DownloadProductsProgress(x * 100 / albumCatalog.Length, albumCatalog[x]);


                this.DownloadAlbum(albumCatalog[x]);
            }
            this.SendEvent_DownloadProductsEnd(albumCatalog.Length, albumCatalog);
        }

        /// <summary>
        /// For each album-type manufacturer, fetches its albums and points ftpManufacturer at the
        /// first matching FTP row that can be configured. It then sets each album's folder from the
        /// relations and downloads it. If no row matches, ftpManufacturer keeps the client assigned
        /// last. No start or end events are raised here.
        /// </summary>
        private void DownloadManufacturerAlbums(DataSet dsFtps, DataSet dsCollections)
        {
            DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.ALBUM);
            // The cleanup makes its own manufacturer list call and deletes nothing when that call
            // returns null.
            this.DeleteAllOldBDAlbums();

            if (vRespuesta == null) return;
            for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
            {
                Album[] albumCatalog = this.GetAllCatalogAlbumsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                if (albumCatalog != null)
                {
                    for (int j = 0; j < dsFtps.Tables[0].Rows.Count; j++)
                    {
                        // IdLaboratory values are compared as strings.
                        if (dsFtps.Tables[0].Rows[j]["IdLaboratory"].ToString() == vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString())
                        {
                            try
                            {
                                // Replaces the shared client, so the manufacturer transfers that
                                // follow in this pass use this server.
                                this.ftpManufacturer = new FTPFactory();

                                this.ftpManufacturer.setRemoteHost(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsAddress"].ToString());
                                this.ftpManufacturer.setRemotePass(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsPassword"].ToString());
                                this.ftpManufacturer.setRemoteUser(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsUser"].ToString());

                                this.ftpManufacturer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                                // A configuration failure moves on to the next matching row; the
                                // first success stops the search.
                                continue;
                            }

                            break;
                        }
                    }

                    for (int x = 0; x < albumCatalog.Length; x++)
                    {
                        //buscamos si el producto pertenece a alguna carpeta del área de fabricantes sinó pone idFolderStruct a 0
                        for (int z = 0; z < dsCollections.Tables[0].Rows.Count; z++)
                        {
                            // The first relation row with the same product ID sets IdCarpeta; when
                            // none matches, IdCarpeta keeps the value the service returned.
                            if (albumCatalog[x].IDProducto == UInt32.Parse(dsCollections.Tables[0].Rows[z]["IdProduct"].ToString()))
                            {
                                albumCatalog[x].IdCarpeta = Int32.Parse(dsCollections.Tables[0].Rows[z]["IdFolderStruct"].ToString());
                                break;
                            }
                        }
                        // The percentage restarts at 0 for each manufacturer.
                        this.SendEvent_DownloadProductsProgress(x * 100 / albumCatalog.Length, albumCatalog[x]);
                        this.DownloadManufacturerAlbum(albumCatalog[x]);
                    }
                }
            }
        }

        /// <summary>
        /// Dealer print pass. Unlike the other passes it deletes every local print and its prices
        /// before reinserting, so prints are rebuilt rather than updated. A null or empty catalogue
        /// skips all of this and keeps the local prints.
        /// </summary>
        private void DownloadPrints()
        {
            Print[] printCatalog = this.GetAllCatalogPrints();

            if (printCatalog == null)
                return;
            if (printCatalog.Length <= 0)
                return;

            this.SendEvent_DownloadProductsStart(printCatalog.Length, printCatalog);
            this.DeleteAllPrints();
            for (int x = 0; x < printCatalog.Length; x++)
            {
                this.SendEvent_DownloadProductsProgress(x * 100 / printCatalog.Length, printCatalog[x]);

                // Prices under this catalogue ID are removed before DownloadPrint inserts the
                // fresh ones.
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                oPRPrizeControl.delete(printCatalog[x].IDProducto, true);

                this.DownloadPrint(printCatalog[x]);
            }
            this.SendEvent_DownloadProductsEnd(printCatalog.Length, printCatalog);
        }

        /// <summary>
        /// Manufacturer print pass. It clears nothing itself and relies on DownloadPrints having
        /// deleted every print earlier in the same run, which happens only when the dealer print
        /// catalogue is non-empty.
        /// </summary>
        private void DownloadManufacturerPrints(DataSet dsCollections)
        {
            DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.PRINT);
            if (vRespuesta == null) return;

            for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
            {
                Print[] printCatalog = this.GetAllCatalogPrintsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                if (printCatalog != null)
                {
                    for (int x = 0; x < printCatalog.Length; x++)
                    {
                        //buscamos si el producto pertenece a alguna carpeta del área de fabricantes sinó pone idFolderStruct a 0
                        for (int z = 0; z < dsCollections.Tables[0].Rows.Count; z++)
                        {
                            if (printCatalog[x].IDProducto == UInt32.Parse(dsCollections.Tables[0].Rows[z]["IdProduct"].ToString()))
                            {
                                printCatalog[x].IdCarpeta = Int32.Parse(dsCollections.Tables[0].Rows[z]["IdFolderStruct"].ToString());
                                break;
                            }
                        }
                        this.SendEvent_DownloadProductsProgress(x * 100 / printCatalog.Length, printCatalog[x]);
                        this.DownloadManufacturerPrint(printCatalog[x]);
                    }
                }
            }
        }

        /// <summary>
        /// Dealer gift pass, following the album pass: stale gifts are deleted against the dealer
        /// catalogue and then each gift is downloaded.
        /// </summary>
        private void DownloadGifts()
        {

            Gift[] giftCatalog = this.GetAllCatalogGifts();

            if (giftCatalog == null)
                return;
            if (giftCatalog.Length <= 0)
                return;

            this.SendEvent_DownloadProductsStart(giftCatalog.Length, giftCatalog);
            // Stale gifts are removed against the same array the loop downloads.
            this.DeleteDBOldGifts(giftCatalog);
            for (int x = 0; x < giftCatalog.Length; x++)
            {
                this.SendEvent_DownloadProductsProgress(x * 100 / giftCatalog.Length, giftCatalog[x]);


                this.DownloadGift(giftCatalog[x]);
            }
            this.SendEvent_DownloadProductsEnd(giftCatalog.Length, giftCatalog);
        }

        /// <summary>
        /// Manufacturer gift pass, built like the album one; its cleanup catches its own failures.
        /// </summary>
        private void DownloadManufacturerGifts(DataSet dsFtps, DataSet dsCollections)
        {
            DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.GIFT);
            this.DeleteAllOldBDGifts();
            if (vRespuesta == null) return;
            for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
            {
                Gift[] giftCatalog = this.GetAllCatalogGiftsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                if (giftCatalog != null)
                {
                    for (int j = 0; j < dsFtps.Tables[0].Rows.Count; j++)
                    {
                        if (dsFtps.Tables[0].Rows[j]["IdLaboratory"].ToString() == vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString())
                        {
                            try
                            {
                                this.ftpManufacturer = new FTPFactory();

                                this.ftpManufacturer.setRemoteHost(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsAddress"].ToString());
                                this.ftpManufacturer.setRemotePass(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsPassword"].ToString());
                                this.ftpManufacturer.setRemoteUser(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsUser"].ToString());

                                this.ftpManufacturer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                                continue;
                            }

                            break;
                        }
                    }
                    for (int x = 0; x < giftCatalog.Length; x++)
                    {
                        //buscamos si el producto pertenece a alguna carpeta del área de fabricantes sinó pone idFolderStruct a 0
                        for (int z = 0; z < dsCollections.Tables[0].Rows.Count; z++)
                        {

                            if (giftCatalog[x].IDProducto == UInt32.Parse(dsCollections.Tables[0].Rows[z]["IdProduct"].ToString()))
                            {
                                giftCatalog[x].IdCarpeta = Int32.Parse(dsCollections.Tables[0].Rows[z]["IdFolderStruct"].ToString());
                                break;
                            }
                        }
                        this.SendEvent_DownloadProductsProgress(x * 100 / giftCatalog.Length, giftCatalog[x]);
                        this.DownloadManufacturerGift(giftCatalog[x]);
                    }
                }
            }
        }

        /// <summary>
        /// Dealer composition pass, built like the album pass.
        /// </summary>
        private void DownloadCompositions()
        {

            Composition[] compositionCatalog = this.GetAllCatalogCompositions();

            if (compositionCatalog == null)
                return;
            if (compositionCatalog.Length <= 0)
                return;

            this.SendEvent_DownloadProductsStart(compositionCatalog.Length, compositionCatalog);
            this.DeleteDBOldCompositions(compositionCatalog);
            for (int x = 0; x < compositionCatalog.Length; x++)
            {
                this.SendEvent_DownloadProductsProgress(x * 100 / compositionCatalog.Length, compositionCatalog[x]);

                this.DownloadComposition(compositionCatalog[x]);
            }
            this.SendEvent_DownloadProductsEnd(compositionCatalog.Length, compositionCatalog);
        }

        /// <summary>
        /// Manufacturer composition pass, built like the album one, with a cleanup that catches its
        /// own failures.
        /// </summary>
        private void DownloadManufacturerCompositions(DataSet dsFtps, DataSet dsCollections)
        {
            DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.COMPOSITION);
            this.DeleteAllOldBDCompositions();
            if (vRespuesta == null) return;
            for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
            {
                Composition[] compositionCatalog = this.GetAllCatalogCompositionsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                if (compositionCatalog != null)
                {
                    for (int j = 0; j < dsFtps.Tables[0].Rows.Count; j++)
                    {
                        if (dsFtps.Tables[0].Rows[j]["IdLaboratory"].ToString() == vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString())
                        {
                            try
                            {
                                this.ftpManufacturer = new FTPFactory();

                                this.ftpManufacturer.setRemoteHost(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsAddress"].ToString());
                                this.ftpManufacturer.setRemotePass(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsPassword"].ToString());
                                this.ftpManufacturer.setRemoteUser(dsFtps.Tables[0].Rows[j]["LaboratoryFtpProductsUser"].ToString());

                                this.ftpManufacturer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                                continue;
                            }

                            break;
                        }
                    }
                    for (int x = 0; x < compositionCatalog.Length; x++)
                    {
                        //buscamos si el producto pertenece a alguna carpeta del área de fabricantes sinó pone idFolderStruct a 0
                        for (int z = 0; z < dsCollections.Tables[0].Rows.Count; z++)
                        {
                            if (compositionCatalog[x].IDProducto == UInt32.Parse(dsCollections.Tables[0].Rows[z]["IdProduct"].ToString()))
                            {
                                compositionCatalog[x].IdCarpeta = Int32.Parse(dsCollections.Tables[0].Rows[z]["IdFolderStruct"].ToString());
                                break;
                            }
                        }
                        this.SendEvent_DownloadProductsProgress(x * 100 / compositionCatalog.Length, compositionCatalog[x]);
                        this.DownloadManufacturerComposition(compositionCatalog[x]);
                    }
                }
            }
        }

        /// <summary>
        /// Creates both FTP clients but configures only the dealer one, from the host, password,
        /// login and port in cfg. The manufacturer client stays unconfigured until a manufacturer
        /// FTP row is read. Exceptions are swallowed.
        /// </summary>
        private void InitializeFTP()
        {
            try
            {
                this.ftpManufacturer = new FTPFactory();
                this.ftpDealer = new FTPFactory();

                this.ftpDealer.setRemoteHost(this.cfg.IP);
                this.ftpDealer.setRemotePass(this.cfg.Password);
                this.ftpDealer.setRemoteUser(this.cfg.Login);
                this.ftpDealer.setRemotePort(this.cfg.Port);
                // Subscribed once; ftpDealer is assigned only here, so the subscription lasts for
                // the instance.
                this.ftpDealer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Downloads strPathToDownload from the dealer FTP into the catalogue folder. A path
        /// outside the folder fails at once with the exception text. Otherwise attempts repeat
        /// until one succeeds or cfg.Retries attempts have run, and the do-while makes at least one
        /// attempt even when Retries is 0. Example: Retries 3 with success on the third attempt
        /// traces attempts 0, 1 and 2; errormessage holds the last attempt's text, empty on
        /// success.
        /// </summary>
        private Boolean DownloadFileFromFTP(out string errormessage)
        {
            errormessage = "";
            string filelocal;
            try
            {
                filelocal = this.GetCatalogPath(this.strPathToDownload);
            }
            catch (Exception ex)
            {
                errormessage = ex.ToString();
                return false;
            }
            // intentamos descargar hasta "cfg.Retries" veces
            int iRetries = 0;
            bool bDownOK = false;

            do
            {
                bDownOK = this.DownloadFTP(this.ftpDealer, this.strPathToDownload, filelocal, out errormessage);
                // The trace is written after each attempt, with its zero-based number.
                fenvavik.utils.Diagnostic.IxTrace.Write("Trazas", "Descargando " + this.strPathToDownload + " intento(" + iRetries + ")");
                iRetries++;
            } while (!bDownOK && iRetries < this.cfg.Retries);
            return bDownOK;
        }

        /// <summary>
        /// Same retry loop as DownloadFileFromFTP, on the manufacturer client configured by the
        /// current manufacturer pass.
        /// </summary>
        private Boolean DownloadFileFromManufacturerFTP(out string errormessage)
        {
            errormessage = "";
            string filelocal;
            try
            {
                filelocal = this.GetCatalogPath(this.strPathToDownload);
            }
            catch (Exception ex)
            {
                errormessage = ex.ToString();
                return false;
            }
            // intentamos descargar hasta "cfg.Retries" veces
            int iRetries = 0;
            bool bDownOK = false;

            do
            {
                bDownOK = this.DownloadFTP(this.ftpManufacturer, this.strPathToDownload, filelocal, out errormessage);
                fenvavik.utils.Diagnostic.IxTrace.Write("Trazas", "Descargando " + this.strPathToDownload + " intento(" + iRetries + ")");
                iRetries++;

            } while (!bDownOK && iRetries < this.cfg.Retries);
            return bDownOK;
            
        }



        /// <summary>
        /// One attempt: log in, set the socket timeout from cfg, read the remote size for the
        /// progress callback, then download. On failure it returns the exception text and deletes
        /// any partial local file. The client is closed in every case, so each attempt logs in
        /// again.
        /// </summary>
        private bool DownloadFTP(FTPFactory ftp, string remotefile, string localfile, out string errormessage)
        {
            bool bDownload = false;
            errormessage = "";
            try
            {
                // Reset so the progress for this file starts from zero.
                this.iDownloadProgress = 0;
                ftp.login();
                ftp.setSocketTimeOut(this.cfg.Timeout);
                // Stored before the transfer starts, because the progress callback divides by it
                // while data arrives.
                this.iDownloadFileSize = ftp.getFileSize(remotefile);
                ftp.download(remotefile, localfile);

                bDownload = true;
            }
            catch (Exception ex)
            {
                errormessage = ex.ToString();
                try
                {
                    if (File.Exists(localfile))
                    {
                        File.Delete(localfile);
                    }
                }
                catch { }
            }
            finally
            {
                ftp.close();
            }
            return bDownload;
        }

        /// <summary>
        /// Template transfer from the dealer FTP, run inline or as the thread body. Unlike
        /// DownloadFTP it makes a single attempt with a fixed socket timeout rather than
        /// cfg.Timeout. It reports the outcome through templateEndHandler instead of a return
        /// value.
        /// </summary>
        private void DownloadTemplateFromFTP()
        {
            // Stays null if GetCatalogPath throws; File.Exists(null) returns false, so the cleanup
            // below is skipped.
            string filelocal = null;

            try
            {
                filelocal = this.GetCatalogPath(this.strPathToDownload);
                // Cleared here; CancelProgress sets it while the transfer is running.
                this.bCancelDownload = false;
                this.iDownloadProgress = 0;
                this.ftpDealer.login();
                this.ftpDealer.setSocketTimeOut(5000);
                this.iDownloadFileSize = this.ftpDealer.getFileSize(this.strPathToDownload);
                this.ftpDealer.download(this.strPathToDownload, filelocal);
                // hemos acabado 
                this.templateEndHandler(false, this.oProduct);
            }
            catch
            {
                // After a cancellation, CancelProgress deletes the file and raises the end event,
                // so this catch does neither.
                if (!this.bCancelDownload)
                {
                    try
                    {
                        if (File.Exists(filelocal))
                        {
                            File.Delete(filelocal);
                        }
                    }
                    catch { }

                    // A failure that was not a cancellation is reported with error true after the
                    // partial file is removed.
                    this.templateEndHandler(true, this.oProduct);
                }
            }
            finally
            {
                // Closed on every path: success, failure or cancellation.
                this.ftpDealer.close();
            }
        }

        /// <summary>
        /// Same as DownloadTemplateFromFTP, on the manufacturer client that DownloadTemplate
        /// configured for this product.
        /// </summary>
        private void DownloadTemplateFromManufacturerFTP()
        {
            string filelocal = null;

            try
            {
                filelocal = this.GetCatalogPath(this.strPathToDownload);
                this.bCancelDownload = false;
                this.iDownloadProgress = 0;
                this.ftpManufacturer.login();
                this.ftpManufacturer.setSocketTimeOut(5000);
                this.iDownloadFileSize = this.ftpManufacturer.getFileSize(this.strPathToDownload);
                this.ftpManufacturer.download(this.strPathToDownload, filelocal);
                // hemos acabado 
                this.templateEndHandler(false, this.oProduct);
            }
            catch
            {
                if (!this.bCancelDownload)
                {
                    try
                    {
                        if (File.Exists(filelocal))
                        {
                            File.Delete(filelocal);
                        }
                    }
                    catch { }

                    this.templateEndHandler(true, this.oProduct);
                }
            }
            finally
            {
                this.ftpManufacturer.close();
            }
        }


        /// <summary>
        /// Progress handler for both FTP clients. It ignores its arguments and measures progress
        /// from the local file at strPathToDownload, so it reports on whichever transfer set that
        /// path last. Any failure inside the try, such as the file not existing yet, is swallowed.
        /// </summary>
        private void OnFTPDownloadFile_Progress(int iProgress, string strFile)
        {
            // Built by plain concatenation, giving the same path GetCatalogPath returns for the
            // same relative path.
            FileInfo fileinfo = new FileInfo(this.sDataFolder + "catalogo" + this.strPathToDownload);
            try
            {
                this.iDownloadProgress = (int)fileinfo.Length;

                // The percentage and text are built only when a listener is attached.
                if (this.templateFileHandler != null)
                {
                    // Both operands are long, so the multiplication does not overflow int.
                    // Example: 512000 bytes of 2048000 gives 51200000 / 2048000 = 25 percent; a
                    // size of 0 gives 0 instead of dividing by zero.
                    int iPercent = this.iDownloadFileSize == 0 ? 0 : (int)((fileinfo.Length * 100) / this.iDownloadFileSize);
                    string strProgress = "";
                    try
                    {
                        if (this.locale != null)
                        {
                            // The locale format receives the formatted received size as its first
                            // argument and the formatted total as its second; with no locale the
                            // text stays empty.
                            strProgress = string.Format(this.locale.LocaleDownloadProgressText, Strings.FormatSize((ulong)fileinfo.Length, null, 2, true), Strings.FormatSize((ulong)this.iDownloadFileSize, null, 2, true));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A bad format string shows a message box, and the event is still raised
                        // with an empty text.
                        MessageBox.Show(ex.ToString());
                    }
                    this.templateFileHandler(iPercent, strProgress);
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Builds both clients with the current timeout and proxy settings; each call replaces the
        /// previous clients.
        /// </summary>
        private void InitializeWebServices()
        {
            this.wsProduct = new ProductWebServices.ProductWebServices(this.urlProductServices, this.WSTimeOut, this.useProxyServer, this.proxyServerAddress, this.proxyServerPort, this.proxyServerUser, this.proxyServerPassword);
            this.wsManagement = new ManagementWebServices.ManagementWebServices(this.urlManagementServices, this.WSTimeOut, this.useProxyServer, this.proxyServerAddress, this.proxyServerPort, this.proxyServerUser, this.proxyServerPassword);
        }

        /// <summary>
        /// Concatenates two arrays into a new one, first then second, keeping duplicates; lengths 2
        /// and 3 give 5 elements. Neither argument may be null.
        /// </summary>
        private static T[] AppendProducts<T>(T[] first, T[] second)
        {
            T[] merged = new T[first.Length + second.Length];
            first.CopyTo(merged, 0);
            second.CopyTo(merged, first.Length);
            return merged;
        }

        /// <summary>
        /// Builds the local path for a relative catalogue path and throws IOException when it
        /// resolves outside the catalogue folder. The folder gets exactly one trailing separator,
        /// so a sibling such as catalogo2 fails the prefix test; the comparison ignores case. It
        /// returns the unresolved concatenation, not the full path.
        /// </summary>
        private string GetCatalogPath(string relativePath)
        {
            string catalogFolder = Path.GetFullPath(this.sDataFolder + "catalogo").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Examples with data folder C:\data\: \img\a.jpg passes; \..\x.txt resolves to
            // C:\data\x.txt and throws; 2\x.jpg resolves to C:\data\catalogo2\x.jpg and throws; an
            // empty or null path resolves to the folder itself, which lacks the trailing
            // separator, and throws.
            string localPath = this.sDataFolder + "catalogo" + relativePath;
            if (!Path.GetFullPath(localPath).StartsWith(catalogFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("La ruta " + relativePath + " no está dentro de la carpeta del catálogo");
            }
            return localPath;
        }

        /// <summary>
        /// Turns GetCatalogPath's exception into false. The delete helpers use it so that only
        /// files inside the catalogue folder are removed.
        /// </summary>
        private bool IsInCatalogFolder(string relativePath)
        {
            try
            {
                this.GetCatalogPath(relativePath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Albunes

        /// <summary>
        /// Returns every local album, or null when the control is null or the query throws; callers
        /// treat null as nothing to process.
        /// </summary>
        private Album[] GetAllDBAlbums(AlbumControl oPRAlbumControl)
        {
            Album[] allalbums = null;
            try
            {
                if (oPRAlbumControl != null)
                {
                    allalbums = oPRAlbumControl.findAllAlbums();
                }
            }
            catch
            {
            }

            return allalbums;
        }

        /// <summary>
        /// Uses the collections call when bColecciones is set; the other call takes the dealer ID
        /// cast to uint. Any exception gives null, which the album pass treats like an empty
        /// catalogue.
        /// </summary>
        private Album[] GetAllCatalogAlbums()
        {
            Album[] allalbums = null;
            try
            {
                if (this.bColecciones)
                {
                    allalbums = this.wsProduct.getSoftwareWithCollectionsAlbumsByDealer(this.dealerID);
                }
                else
                {
                    allalbums = this.wsProduct.getSoftwareAlbumsByDealer((uint)this.dealerID);
                }

            }
            catch
            {
            }

            return allalbums;
        }

        /// <summary>
        /// Albums of one manufacturer for this dealer, or null on failure; callers skip a null
        /// result.
        /// </summary>
        private Album[] GetAllCatalogAlbumsByManufacturer(int vnIdManufacturer)
        {
            Album[] allalbums = null;
            try
            {

                allalbums = this.wsProduct.getSoftwareAlbumsByDealerAndManufacturer(this.dealerID, vnIdManufacturer);
            }
            catch
            {
            }

            return allalbums;
        }

        /// <summary>
        /// With bColecciones set, replaces the local folder structures with the dealer's remote
        /// ones: every local folder whose IdParentFolder is not 0 is deleted, then every remote
        /// folder is inserted. Root folders are not deleted here. A null remote list leaves the
        /// local folders untouched.
        /// </summary>
        private void DeleteOldFolders()
        {
            if (this.bColecciones)
            {
                FolderStruct[] lCarpetasEntrada, lCarpetasBD;

                FolderStructControl oPRFolderStructControl = new FolderStructControl(bd);

                lCarpetasEntrada = this.wsProduct.getDealerSoftFolderStruct(this.dealerID);

                if (lCarpetasEntrada != null)
                {
                    lCarpetasBD = oPRFolderStructControl.findAllFolderStructs();
                    // The loop condition also covers a null local list.
                    for (int i = 0; lCarpetasBD != null && i < lCarpetasBD.Length; i++)
                    {
                        if (lCarpetasBD[i].IdParentFolder != 0)
                            oPRFolderStructControl.delete(ref lCarpetasBD[i], true);
                    }

                    for (int i = 0; i < lCarpetasEntrada.Length; i++)
                    {
                        // Every remote folder is inserted, roots included.
                        oPRFolderStructControl.insertAccess(ref lCarpetasEntrada[i], true);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes local albums whose IDProducto is absent from the dealer catalogue, with their
        /// image files. Matching is by ID, while DownloadAlbum finds existing records by product
        /// code, so a local album with a matching code but a different ID is deleted here and
        /// inserted anew by DownloadAlbum. Each local album is compared with every catalogue entry.
        /// </summary>
        private void DeleteDBOldAlbums(Album[] albumCatalog)
        {

            AlbumControl oPRAlbumControl = new AlbumControl(this.bd);

            if (oPRAlbumControl == null)
                return;

            if (albumCatalog == null)
                return;

            Album[] albumDB = this.GetAllDBAlbums(oPRAlbumControl);

            if (albumDB == null)
                return;

            for (int i = 0; i < albumDB.Length; i++)
            {
                bool bExist = false;
                for (int j = 0; j < albumCatalog.Length; j++)
                {
                    // The first equal ID ends the search for this local album.
                    if (albumCatalog[j].IDProducto == albumDB[i].IDProducto)
                    {
                        bExist = true;
                        break;
                    }
                }

                if (!bExist)
                {
                    this.DeleteDBAlbum(oPRAlbumControl, albumDB[i]);
                }
            }
        }

        /// <summary>
        /// Removes database albums that appear neither in any manufacturer's album catalogue for
        /// this laboratory nor in the dealer catalogue. It runs after the dealer download, so the
        /// dealer catalogue must be part of the union; otherwise the albums just downloaded would
        /// be deleted. If nothing can be fetched, the union is null and no database album is
        /// deleted.
        /// </summary>
        private void DeleteAllOldBDAlbums()
        {

            AlbumControl oPRAlbumControl = new AlbumControl(this.bd);
            // Starts empty so the first non-null manufacturer catalogue is taken as it is and
            // later ones are appended.
            Album[] albumCatalog = new Album[0];
            if (oPRAlbumControl == null)
                return;
            Album[] albumCatalogAux;
            Album[] albumDB = this.GetAllDBAlbums(oPRAlbumControl);

            if (albumDB == null)
                return;
            // A null manufacturer list ends the method with nothing deleted.
            DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.ALBUM);
            if (vRespuesta == null)
                return;
            for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
            {
                albumCatalogAux = this.GetAllCatalogAlbumsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                if (albumCatalogAux != null)
                {
                    if (albumCatalog.Length == 0)
                        albumCatalog = albumCatalogAux;
                    else
                        albumCatalog = AppendProducts(albumCatalog, albumCatalogAux);

                }
            }
            // With no manufacturer albums the union is the dealer catalogue alone, which may be
            // null and end the method.
            if (albumCatalog == null || albumCatalog.Length == 0)
                albumCatalog = this.GetAllCatalogAlbums();
            else
            {
                Album[] albumCatalogAux1 = this.GetAllCatalogAlbums();
                if (albumCatalogAux1 != null)
                {
                    albumCatalog = AppendProducts(albumCatalog, albumCatalogAux1);
                }
            }
            if (albumCatalog == null)
                return;
            albumCatalogAux = albumCatalog;
            // Example: local IDs 1, 2 and 3, manufacturer catalogue 2, dealer catalogue 1: only
            // album 3 and its files are removed.
            for (int i = 0; i < albumDB.Length; i++)
            {
                if (albumCatalogAux != null)
                {
                    bool bExist = false;
                    for (int j = 0; j < albumCatalogAux.Length; j++)
                    {
                        if (albumCatalogAux[j].IDProducto == albumDB[i].IDProducto)
                        {
                            bExist = true;
                            break;
                        }
                    }

                    if (!bExist)
                    {
                        this.DeleteDBAlbum(oPRAlbumControl, albumDB[i]);
                    }
                }
                else
                {
                    this.DeleteDBAlbum(oPRAlbumControl, albumDB[i]);
                }
            }
        }

        /// <summary>
        /// Gift counterpart of DeleteAllOldBDAlbums. The body sits inside a try, so any failure is
        /// written to the trace with its stack and stops the cleanup without aborting the
        /// manufacturer pass.
        /// </summary>
        private void DeleteAllOldBDGifts()
        {
            try
            {
                GiftControl oPRGiftControl = new GiftControl(this.bd);
                Gift[] giftCatalog = new Gift[0];
                if (oPRGiftControl == null)
                    return;
                Gift[] giftCatalogAux;

                Gift[] giftDB = this.GetAllDBGifts(oPRGiftControl);

                if (giftDB == null)
                    return;
                // The manufacturer list is used directly; if it is null the loop throws and the
                // catch below ends the cleanup.
                DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.GIFT);
                for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
                {
                    giftCatalogAux = this.GetAllCatalogGiftsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                    if (giftCatalogAux != null)
                    {
                        if (giftCatalog.Length == 0)
                            giftCatalog = giftCatalogAux;
                        else
                            giftCatalog = AppendProducts(giftCatalog, giftCatalogAux);
                    }
                }
                if (giftCatalog == null || giftCatalog.Length == 0)
                    giftCatalog = this.GetAllCatalogGifts();
                else
                {
                    Gift[] giftCatalogAux1 = this.GetAllCatalogGifts();
                    if (giftCatalogAux1 != null)
                    {
                        giftCatalog = AppendProducts(giftCatalog, giftCatalogAux1);
                    }
                }
                if (giftCatalog == null)
                    return;
                giftCatalogAux = giftCatalog;
                for (int i = 0; i < giftDB.Length; i++)
                {
                    if (giftCatalogAux != null)
                    {
                        bool bExist = false;
                        for (int j = 0; j < giftCatalogAux.Length; j++)
                        {
                            if (giftCatalogAux[j].IDProducto == giftDB[i].IDProducto)
                            {
                                bExist = true;
                                break;
                            }
                        }

                        if (!bExist) 
                        {
                            this.DeleteDBGift(oPRGiftControl, giftDB[i]);
                        }
                    }
                    else
                    {
                        this.DeleteDBGift(oPRGiftControl, giftDB[i]);
                    }
                }
            } catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Composition counterpart of DeleteAllOldBDAlbums, with the same trace-and-continue
        /// handling as the gift version.
        /// </summary>
        private void DeleteAllOldBDCompositions()
        {
            try
            {
                CompositionControl oPRCompositionControl = new CompositionControl(this.bd);
                Composition[] compositionCatalog = new Composition[0];
                if (oPRCompositionControl == null)
                    return;
                Composition[] compositionCatalogAux;

                Composition[] compositionDB = this.GetAllDBCompositions(oPRCompositionControl);

                if (compositionDB == null)
                    return;
              
                DataSet vRespuesta = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(cfg.LabId, Product.COMPOSITION);
                for (int i = 0; i < vRespuesta.Tables[0].Rows.Count; i++)
                {
                    compositionCatalogAux = this.GetAllCatalogCompositionsByManufacturer(Int32.Parse(vRespuesta.Tables[0].Rows[i]["IdLaboratory"].ToString()));
                    if (compositionCatalogAux != null)
                    {
                        if (compositionCatalog.Length == 0)
                            compositionCatalog = compositionCatalogAux;
                        else
                            compositionCatalog = AppendProducts(compositionCatalog, compositionCatalogAux);
                    }
                }
                if (compositionCatalog == null || compositionCatalog.Length == 0)
                    compositionCatalog = this.GetAllCatalogCompositions();
                else
                {
                    Composition[] compositionCatalogAux1 = this.GetAllCatalogCompositions();
                    if (compositionCatalogAux1 != null)
                    {
                        compositionCatalog = AppendProducts(compositionCatalog, compositionCatalogAux1);
                    }
                }
                if (compositionCatalog == null)
                    return;
                compositionCatalogAux = compositionCatalog;
                for (int i = 0; i < compositionDB.Length; i++)
                {
                    if (compositionCatalogAux != null)
                    {
                        bool bExist = false;
                        for (int j = 0; j < compositionCatalogAux.Length; j++)
                        {
                            if (compositionCatalogAux[j].IDProducto == compositionDB[i].IDProducto)
                            {
                                bExist = true;
                                break;
                            }
                        }

                        if (!bExist)
                        {
                            this.DeleteDBComposition(oPRCompositionControl, compositionDB[i]);
                        }
                    }
                    else
                    {
                        this.DeleteDBComposition(oPRCompositionControl, compositionDB[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Deletes every local album and its image files; a null album list ends the method without
        /// changes.
        /// </summary>
        private void ForceDeleteAlbums()
        {
            AlbumControl oPRAlbumControl = new AlbumControl(this.bd);

            if (oPRAlbumControl == null)
                return;

            Album[] albumDB = this.GetAllDBAlbums(oPRAlbumControl);

            if (albumDB == null)
                return;

            for (int i = 0; i < albumDB.Length; i++)
            {
                this.DeleteDBAlbum(oPRAlbumControl, albumDB[i]);
            }
        }

        /// <summary>
        /// Deletes every local gift and its image files; a null list ends the method without
        /// changes.
        /// </summary>
        private void ForceDeleteGifts()
        {
            GiftControl oPRGiftControl = new GiftControl(this.bd);

            if (oPRGiftControl == null)
                return;

            Gift[] giftDB = this.GetAllDBGifts(oPRGiftControl);

            if (giftDB == null)
                return;

            for (int i = 0; i < giftDB.Length; i++)
            {
                this.DeleteDBGift(oPRGiftControl, giftDB[i]);
            }
        }

        /// <summary>
        /// Deletes every local composition and its image files; a null list ends the method without
        /// changes.
        /// </summary>
        private void ForceDeleteCompositions()
        {
            CompositionControl oPRCompositionControl = new CompositionControl(this.bd);

            if (oPRCompositionControl == null)
                return;

            Composition[] compositionDB = this.GetAllDBCompositions(oPRCompositionControl);

            if (compositionDB == null)
                return;

            for (int i = 0; i < compositionDB.Length; i++)
            {
                this.DeleteDBComposition(oPRCompositionControl, compositionDB[i]);
            }
        }

        /// <summary>
        /// Deletes the album's image and thumbnail when each resolves inside the catalogue folder
        /// and exists, then its database row. Prices are not touched. A failing File.Delete throws
        /// before the row is deleted, so the row stays.
        /// </summary>
        private void DeleteDBAlbum(AlbumControl oPRAlbumControl, Album album)
        {
            //Eliminamos las imagenes
            if (this.IsInCatalogFolder(album.Path) && File.Exists(this.sDataFolder + "catalogo" + album.Path))
            {
                File.Delete(this.sDataFolder + "catalogo" + album.Path);
            }
            if (this.IsInCatalogFolder(album.PathMiniatura) && File.Exists(this.sDataFolder + "catalogo" + album.PathMiniatura))
            {
                File.Delete(this.sDataFolder + "catalogo" + album.PathMiniatura);
            }
            oPRAlbumControl.delete(album.IDProducto, true);
        }

        /// <summary>
        /// Null when no record has the code or the lookup throws; DownloadAlbum then treats the
        /// album as new.
        /// </summary>
        private Album GetAlbumByProductCode(AlbumControl oPRAlbumControl, string productcode)
        {
            Album dbalbum = null;
            try
            {
                dbalbum = oPRAlbumControl.findAlbumByProductCode(productcode);
            }
            catch
            {
            }

            return dbalbum;
        }

        /// <summary>
        /// Inserts or updates one dealer album, fetches its thumbnail when needed, replaces its
        /// prices and, with cfg.DownloadTemplates on, fetches its template. Failures are reported
        /// through the error event with the album and do not stop the pass.
        /// </summary>
        private void DownloadAlbum(Album albumCatalog)
        {
            try
            {

                //cogemos el albúm correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                AlbumControl oPRAlbumControl = new AlbumControl(this.bd);

                if (oPRAlbumControl == null)
                    return;

                Album oldAlbumBD = this.GetAlbumByProductCode(oPRAlbumControl, albumCatalog.CodigoProducto);
                bool bDownload = false; //si hay que bajarse las imágenes o no
                bool bDownloadTemplateFile = false;
                // Saved so the catalogue ID can be restored after the local ID is borrowed for the
                // update and the price request.
                uint ulNewProductId = albumCatalog.IDProducto;
                // New album: it is inserted for cfg.LabId and flagged for a template fetch, so
                // both the thumbnail and the template are requested.
                if (oldAlbumBD == null)
                {
                    oPRAlbumControl.insertAccess(ref albumCatalog, cfg.LabId, true);
                    albumCatalog.TemplateDownload = true;
                    bDownload = true;
                }
                else
                {
                    // Existing album: the catalogue object takes the local ID and flag, so
                    // modifyAccess updates the existing row instead of adding another.
                    albumCatalog.IDProducto = oldAlbumBD.IDProducto;
                    albumCatalog.TemplateDownload = oldAlbumBD.TemplateDownload;
                    oPRAlbumControl.modifyAccess(ref albumCatalog, true);

                    // Refreshes when the remote date parses later than the local one and no fetch
                    // is already pending; equal or unreadable dates do not refresh. The flag is
                    // persisted so that DownloadTemplate, which reads the record, sees it.
                    if (this.CompareDates(oldAlbumBD.DateModified, albumCatalog.DateModified) && !oldAlbumBD.TemplateDownload)
                    {
                        bDownload = true;
                        albumCatalog.TemplateDownload = true;
                        oPRAlbumControl.markAsDownloadByProductIDAccess(albumCatalog.IDProducto, true, true);
                    }
                }

                //Si es necesario nos bajamos la imágen pequeña (y la real si este caso también)
                if (!File.Exists(this.sDataFolder + "catalogo" + albumCatalog.PathMiniatura) || bDownload)
                {
                    // Marks that a thumbnail transfer was attempted; the thumbnail is fetched when
                    // it is missing on disk even if nothing changed.
                    bDownloadTemplateFile = true;
                    // Set for the progress callback and the end event before the shared path
                    // changes.
                    this.oProduct = albumCatalog;
                    this.strPathToDownload = albumCatalog.PathMiniatura;
                    string message;
                    // Dealer FTP with retries.
                    if (!this.DownloadFileFromFTP(out message))
                    {
                        this.SendEvent_DownloadError(albumCatalog, message);
                        // Zeroing the counter makes the saved list look outdated, so the next
                        // DownloadCatalog repeats the update.
                        this.listProductRemota.IDContador = 0;
                    }
                }

                //cogemos los precios y los metemos en BD
                Price[] albumPrices = this.wsProduct.getPrizesByProductAndDealer(albumCatalog.IDProducto, (uint)this.dealerID);

                //cogemos el productID viejo
                albumCatalog.IDProducto = ulNewProductId;

                // Prices were requested with the ID on the object at that moment, the local one
                // for an existing album, and are stored under the catalogue ID restored just
                // above. Example: catalogue ID 120 and local ID 45: prices are fetched for 45, the
                // prices of 45 are deleted and the fetched prices are stored under 120.
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);

                if (oldAlbumBD != null)
                {
                    // Removes the prices stored under the local ID.
                    oPRPrizeControl.delete(oldAlbumBD.IDProducto, true);
                }

                // A null price array throws here and is reported by the catch with this album.
                for (int x = 0; x < albumPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref albumPrices[x], this.cfg.ListProductID, albumCatalog.IDProducto, true);
                }

                // Only albums whose thumbnail transfer was attempted reach the template check; an
                // unchanged album with its thumbnail on disk skips it.
                if (bDownloadTemplateFile && this.cfg.DownloadTemplates) // si la caracteristica de descargar plantillas a demanda esta activado nos descargamos la plantilla 
                {
                    // Runs inline because cfg.DownloadTemplates is true here. It re-reads the
                    // record by product code and checks the flag persisted above.
                    this.DownloadTemplate(albumCatalog);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(albumCatalog, ex.ToString());
            }
        }

        /// <summary>
        /// Manufacturer counterpart of DownloadAlbum. It inserts through the manufacturer-product
        /// insert and fetches the thumbnail from the manufacturer FTP. It neither resets the list
        /// counter on failure nor fetches templates.
        /// </summary>
        private void DownloadManufacturerAlbum(Album albumCatalog)
        {
            try
            {
                //cogemos el albúm correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                AlbumControl oPRAlbumControl = new AlbumControl(this.bd);

                if (oPRAlbumControl == null)
                    return;

                Album oldAlbumBD = this.GetAlbumByProductCode(oPRAlbumControl, albumCatalog.CodigoProducto);
                bool bDownload = false; //si hay que bajarse las imágenes o no
                uint ulNewProductId = albumCatalog.IDProducto;
                if (oldAlbumBD == null)
                {
                    // Unlike DownloadAlbum, the new record's TemplateDownload is left as the
                    // service sent it.
                    oPRAlbumControl.insertAccessManufacturerProduct(ref albumCatalog, cfg.LabId, true);
                    bDownload = true;
                }
                else
                {
                    albumCatalog.IDProducto = oldAlbumBD.IDProducto;
                    albumCatalog.TemplateDownload = oldAlbumBD.TemplateDownload;
                    oPRAlbumControl.modifyAccess(ref albumCatalog, true);

                    // Same date rule as DownloadAlbum: a later remote date with no pending fetch
                    // sets and persists the flag.
                    if (this.CompareDates(oldAlbumBD.DateModified, albumCatalog.DateModified) && !oldAlbumBD.TemplateDownload)
                    {
                        bDownload = true;
                        albumCatalog.TemplateDownload = true;
                        oPRAlbumControl.markAsDownloadByProductIDAccess(albumCatalog.IDProducto, true, true);
                    }
                }

                //Si es necesario nos bajamos la imágen pequeña (y la real si este caso también)
                if (!File.Exists(this.sDataFolder + "catalogo" + albumCatalog.PathMiniatura) || bDownload)
                {
                    this.oProduct = albumCatalog;
                    this.strPathToDownload = albumCatalog.PathMiniatura;
                    string message;
                    // Uses the manufacturer client configured for this manufacturer earlier in the
                    // pass.
                    if (!this.DownloadFileFromManufacturerFTP(out message))
                    {
                        this.SendEvent_DownloadError(albumCatalog, message);
                    }
                }

                //cogemos los precios y los metemos en BD
                Price[] albumPrices = this.wsProduct.getPrizesByProductAndDealer(albumCatalog.IDProducto, (uint)this.dealerID);

                //cogemos el productID viejo
                albumCatalog.IDProducto = ulNewProductId;


                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);

                if (oldAlbumBD != null)
                {
                    oPRPrizeControl.delete(oldAlbumBD.IDProducto, true);
                }

                for (int x = 0; x < albumPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref albumPrices[x], this.cfg.ListProductID, albumCatalog.IDProducto, true);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(albumCatalog, ex.ToString());
            }
        }

        #endregion

        #region Prints as Poster

        /// <summary>
        /// Dealer prints, or null on failure, which skips the print pass and keeps the local
        /// prints.
        /// </summary>
        private Print[] GetAllCatalogPrints()
        {
            Print[] allPrints = null;
            try
            {
                allPrints = this.wsProduct.getSoftwarePrintsByDealer((uint)this.dealerID);
            }
            catch
            {
            }

            return allPrints;
        }

        /// <summary>
        /// Prints of one manufacturer for this dealer, or null on failure.
        /// </summary>
        private Print[] GetAllCatalogPrintsByManufacturer(int vnIdManufacturer)
        {
            Print[] allPrints = null;
            try
            {
                allPrints = this.wsProduct.getSoftwarePrintsByDealerAndManufacturer(this.dealerID, vnIdManufacturer);
            }
            catch
            {
            }

            return allPrints;
        }

        /// <summary>
        /// Every local print, or null on failure; DeleteAllPrints then deletes nothing.
        /// </summary>
        private Print[] GetAllDBPrints()
        {
            Print[] allprints = null;
            try
            {
                PrintControl oPRPrintControl = new PrintControl(this.bd);
                allprints = oPRPrintControl.findAllPrints();
            }
            catch
            {
            }

            return allprints;
        }

        /// <summary>
        /// Deletes the prices and then the print row for every local print. No image files are
        /// removed for prints.
        /// </summary>
        private void DeleteAllPrints()
        {
            Print[] printDB = this.GetAllDBPrints();
            PrintControl oPrintControl = new PrintControl(this.bd);
            PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
            for (int i = 0; printDB != null && i < printDB.Length; i++)
            {
                oPRPrizeControl.delete(printDB[i].IDProducto, true);
                oPrintControl.delete(printDB[i].IDProducto, true);
            }
        }

        /// <summary>
        /// Inserts the print without looking for an existing record, relying on DeleteAllPrints
        /// having cleared the table, then replaces its prices. A failure is reported with the print
        /// and the pass continues.
        /// </summary>
        private void DownloadPrint(Print printCatalog)
        {
            try
            {

                //cogemos el print correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                PrintControl oPRPrintControl = new PrintControl(this.bd);

                oPRPrintControl.insertAccess(ref printCatalog, cfg.LabId, true);

                //cogemos los precios y los metemos en BD
                Price[] printPrices = this.wsProduct.getPrizesByProductAndDealer(printCatalog.IDProducto, (uint)this.dealerID);

                // Prices are cleared again for this ID before the fetched ones are inserted.
                oPRPrizeControl.delete(printCatalog.IDProducto, true);

                for (int x = 0; x < printPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref printPrices[x], this.cfg.ListProductID, printCatalog.IDProducto, true);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(printCatalog, ex.ToString());
            }
        }

        /// <summary>
        /// Manufacturer print: inserted with the manufacturer-product insert. Its prices are added
        /// without a prior delete, so older prices for the ID remain unless DownloadPrints cleared
        /// them in this run.
        /// </summary>
        private void DownloadManufacturerPrint(Print printCatalog)
        {
            try
            {
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                PrintControl oPRPrintControl = new PrintControl(this.bd);

                oPRPrintControl.insertAccessManufacturerProduct(ref printCatalog, cfg.LabId, true);

                Price[] printPrices = this.wsProduct.getPrizesByProductAndDealer(printCatalog.IDProducto, (uint)this.dealerID);
                

                for (int x = 0; x < printPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref printPrices[x], this.cfg.ListProductID, printCatalog.IDProducto, true);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(printCatalog, ex.ToString());
            }
        }

        #endregion

        #region Gifts

        /// <summary>
        /// Dealer gifts through the collections call when bColecciones is set; null on failure,
        /// which skips the gift pass.
        /// </summary>
        private Gift[] GetAllCatalogGifts()
        {
            Gift[] allgifts = null;
            try
            {
                if (this.bColecciones)
                {
                    allgifts = this.wsProduct.getSoftwareWithCollectionsGiftsByDealer(this.dealerID);
                }
                else
                {
                    allgifts = this.wsProduct.getSoftwareGiftsByDealer((uint)this.dealerID);
                }
            }
            catch
            {
            }

            return allgifts;
        }

        /// <summary>
        /// Gifts of one manufacturer for this dealer, or null on failure.
        /// </summary>
        private Gift[] GetAllCatalogGiftsByManufacturer(int vnIdManufacturer)
        {
            Gift[] allgifts = null;

            try
            {
                allgifts = this.wsProduct.getSoftwareGiftsByDealerAndManufacturer(this.dealerID, vnIdManufacturer);
            }
            catch
            {
            }

            return allgifts;
        }

        /// <summary>
        /// Every local gift, or null when the control is null or the query throws.
        /// </summary>
        private Gift[] GetAllDBGifts(GiftControl oPRGiftControl)
        {
            Gift[] allgifts = null;
            try
            {
                if (oPRGiftControl != null)
                {
                    allgifts = oPRGiftControl.findAllGifts();
                }
            }
            catch
            {
            }

            return allgifts;
        }

        /// <summary>
        /// Gift counterpart of DeleteDBOldAlbums, matching by IDProducto against the dealer
        /// catalogue.
        /// </summary>
        private void DeleteDBOldGifts(Gift[] giftCatalog)
        {

            GiftControl oPRGiftControl = new GiftControl(this.bd);

            if (oPRGiftControl == null)
                return;

            if (giftCatalog == null)
                return;

            Gift[] giftDB = this.GetAllDBGifts(oPRGiftControl);

            if (giftDB == null)
                return;

            for (int i = 0; i < giftDB.Length; i++)
            {
                bool bExist = false;
                for (int j = 0; giftCatalog != null && j < giftCatalog.Length; j++)
                {
                    if (giftCatalog[j].IDProducto == giftDB[i].IDProducto)
                    {
                        bExist = true;
                        break;
                    }
                }
                if (!bExist)
                {
                    this.DeleteDBGift(oPRGiftControl, giftDB[i]);
                }
            }
        }

        /// <summary>
        /// Removes the gift's image files that lie inside the catalogue folder and exist, then its
        /// row; prices stay.
        /// </summary>
        private void DeleteDBGift(GiftControl oPRGiftControl, Gift gift)
        {
            //Eliminamos las imagenes
            if (this.IsInCatalogFolder(gift.Path) && File.Exists(this.sDataFolder + "catalogo" + gift.Path))
            {
                File.Delete(this.sDataFolder + "catalogo" + gift.Path);
            }
            if (this.IsInCatalogFolder(gift.PathMiniatura) && File.Exists(this.sDataFolder + "catalogo" + gift.PathMiniatura))
            {
                File.Delete(this.sDataFolder + "catalogo" + gift.PathMiniatura);
            }
            oPRGiftControl.delete(gift.IDProducto, true);
        }

        /// <summary>
        /// Null when no gift has the code or the lookup throws; DownloadGift then treats the gift
        /// as new.
        /// </summary>
        private Gift GetGiftByProductCode(GiftControl oPRGiftControl, string productcode)
        {
            Gift dbgift = null;
            try
            {
                dbgift = oPRGiftControl.findGiftByProductCode(productcode);
            }
            catch
            {
            }

            return dbgift;
        }

        /// <summary>
        /// Gift counterpart of DownloadAlbum, with the same insert-or-update, date check,
        /// thumbnail, price and template steps.
        /// </summary>
        private void DownloadGift(Gift giftCatalog)
        {
            try
            {

                //cogemos el gift correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                GiftControl oPRGiftControl = new GiftControl(this.bd);

                if (oPRGiftControl == null)
                    return;

                Gift oldGiftBD = this.GetGiftByProductCode(oPRGiftControl, giftCatalog.CodigoProducto);
                bool bDownload = false; //si hay que bajarse las imágenes o no
                bool bDownloadTemplateFile = false;
                uint ulNewProductId = giftCatalog.IDProducto;
                if (oldGiftBD == null)
                {
                    // New gifts are inserted with false as the last argument, where the album
                    // insert passes true.
                    oPRGiftControl.insertAccess(ref giftCatalog, cfg.LabId, false);
                    bDownload = true;
                    giftCatalog.TemplateDownload = true;
                }
                else
                {
                    giftCatalog.IDProducto = oldGiftBD.IDProducto;
                    giftCatalog.TemplateDownload = oldGiftBD.TemplateDownload;
                    oPRGiftControl.modifyAccess(ref giftCatalog, true);

                    // Same rule as for albums: a remote date later than the local one with no
                    // pending fetch sets and persists the flag.
                    if (this.CompareDates(oldGiftBD.DateModified, giftCatalog.DateModified) && !oldGiftBD.TemplateDownload)
                    {
                        bDownload = true;
                        giftCatalog.TemplateDownload = true;
                        oPRGiftControl.markAsDownloadByProductIDAccess(giftCatalog.IDProducto, true, true);
                    }
                }
                //Si es necesario nos bajamos la imágen pequeña (y la real si este caso también)
                if (!File.Exists(this.sDataFolder + "catalogo" + giftCatalog.PathMiniatura) || bDownload)
                {
                    // A thumbnail transfer was attempted, so the template check runs afterwards
                    // when cfg.DownloadTemplates is on.
                    bDownloadTemplateFile = true;
                    this.oProduct = giftCatalog;
                    this.strPathToDownload = giftCatalog.PathMiniatura;
                    string message;
                    // Dealer FTP with retries; a failure also zeroes the list counter so the next
                    // run repeats the update.
                    if (!this.DownloadFileFromFTP(out message))
                    {
                        this.SendEvent_DownloadError(giftCatalog, message);
                        this.listProductRemota.IDContador = 0;
                    }
                }
                //cogemos los precios y los metemos en BD
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                // As for albums, prices are requested with the local ID of an existing gift and
                // stored under the catalogue ID restored next.
                Price[] giftPrices = this.wsProduct.getPrizesByProductAndDealer(giftCatalog.IDProducto, (uint)this.dealerID);

                //cogemos el productID viejo
                giftCatalog.IDProducto = ulNewProductId;

                if (oldGiftBD != null)
                {
                    oPRPrizeControl.delete(oldGiftBD.IDProducto, true);
                }

                for (int x = 0; x < giftPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref giftPrices[x], this.cfg.ListProductID, giftCatalog.IDProducto, true);
                }

                if (bDownloadTemplateFile && this.cfg.DownloadTemplates) // si la caracteristica de descargar plantillas a demanda esta activado nos descargamos la plantilla 
                {
                    // Runs inline, since this branch requires cfg.DownloadTemplates.
                    this.DownloadTemplate(giftCatalog);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(giftCatalog, ex.ToString());
            }
        }

        /// <summary>
        /// Manufacturer counterpart of DownloadGift, with the same differences as
        /// DownloadManufacturerAlbum.
        /// </summary>
        private void DownloadManufacturerGift(Gift giftCatalog)
        {
            try
            {

                //cogemos el gift correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                GiftControl oPRGiftControl = new GiftControl(this.bd);

                if (oPRGiftControl == null)
                    return;

                Gift oldGiftBD = this.GetGiftByProductCode(oPRGiftControl, giftCatalog.CodigoProducto);
                bool bDownload = false; //si hay que bajarse las imágenes o no
                uint ulNewProductId = giftCatalog.IDProducto;
                if (oldGiftBD == null)
                {
                    // Inserted through the manufacturer-product insert; the in-memory flag is left
                    // as the service sent it.
                    oPRGiftControl.insertAccessManufacturerProduct(ref giftCatalog, cfg.LabId, true);
                    bDownload = true;
                }
                else
                {
                    giftCatalog.IDProducto = oldGiftBD.IDProducto;
                    giftCatalog.TemplateDownload = oldGiftBD.TemplateDownload;
                    oPRGiftControl.modifyAccess(ref giftCatalog, true);

                    if (this.CompareDates(oldGiftBD.DateModified, giftCatalog.DateModified) && !oldGiftBD.TemplateDownload)
                    {
                        bDownload = true;
                        giftCatalog.TemplateDownload = true;
                        oPRGiftControl.markAsDownloadByProductIDAccess(giftCatalog.IDProducto, true, true);
                    }
                }

                //Si es necesario nos bajamos la imágen pequeña (y la real si este caso también)
                if (!File.Exists(this.sDataFolder + "catalogo" + giftCatalog.PathMiniatura) || bDownload)
                {
                    this.oProduct = giftCatalog;
                    this.strPathToDownload = giftCatalog.PathMiniatura;
                    string message;
                    if (!this.DownloadFileFromManufacturerFTP(out message))
                    {
                        this.SendEvent_DownloadError(giftCatalog, message);
                    }
                }

                //cogemos los precios y los metemos en BD
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                Price[] giftPrices = this.wsProduct.getPrizesByProductAndDealer(giftCatalog.IDProducto, (uint)this.dealerID);

                //cogemos el productID viejo
                giftCatalog.IDProducto = ulNewProductId;

                if (oldGiftBD != null)
                {
                    oPRPrizeControl.delete(oldGiftBD.IDProducto, true);
                }

                for (int x = 0; x < giftPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref giftPrices[x], this.cfg.ListProductID, giftCatalog.IDProducto, true);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(giftCatalog, ex.ToString());
            }
        }

        #endregion

        #region Composiciones As Poster

        /// <summary>
        /// Dealer compositions through the collections call when bColecciones is set; null on
        /// failure, which skips the composition pass.
        /// </summary>
        private Composition[] GetAllCatalogCompositions()
        {
            Composition[] allcompositions = null;
            try
            {
                if (this.bColecciones)
                {
                    allcompositions = this.wsProduct.getSoftwareWithCollectionsCompositionsByDealer(this.dealerID);
                }
                else
                {
                    allcompositions = this.wsProduct.getSoftwareCompositionsByDealer((uint)this.dealerID);
                }
            }
            catch
            {
            }

            return allcompositions;
        }

        /// <summary>
        /// Compositions of one manufacturer for this dealer, or null on failure.
        /// </summary>
        private Composition[] GetAllCatalogCompositionsByManufacturer(int vnIdManufacturer)
        {
            Composition[] allcompositions = null;
            try
            {

                allcompositions = this.wsProduct.getSoftwareCompositionsByDealerAndManufacturer(this.dealerID, vnIdManufacturer);
            }
            catch
            {
            }

            return allcompositions;
        }

        /// <summary>
        /// Every local composition, or null when the control is null or the query throws.
        /// </summary>
        private Composition[] GetAllDBCompositions(CompositionControl oPRCompositionControl)
        {
            Composition[] allcompositions = null;
            try
            {
                if (oPRCompositionControl != null)
                {
                    allcompositions = oPRCompositionControl.findAllCompositions();
                }
            }
            catch
            {
            }

            return allcompositions;
        }

        /// <summary>
        /// Composition counterpart of DeleteDBOldAlbums, matching by IDProducto against the dealer
        /// catalogue.
        /// </summary>
        private void DeleteDBOldCompositions(Composition[] compositionCatalog)
        {

            CompositionControl oPRCompositionControl = new CompositionControl(this.bd);

            if (oPRCompositionControl == null)
                return;

            if (compositionCatalog == null)
                return;

            Composition[] compositionDB = this.GetAllDBCompositions(oPRCompositionControl);

            if (compositionDB == null)
                return;

            for (int i = 0; i < compositionDB.Length; i++)
            {
                bool bExist = false;
                for (int j = 0; compositionCatalog != null && j < compositionCatalog.Length; j++)
                {
                    if (compositionCatalog[j].IDProducto == compositionDB[i].IDProducto)
                    {
                        bExist = true;
                        break;
                    }
                }
                if (!bExist)
                {
                    this.DeleteDBComposition(oPRCompositionControl, compositionDB[i]);
                }
            }
        }

        /// <summary>
        /// Removes the composition's image files that lie inside the catalogue folder and exist,
        /// then its row; prices stay.
        /// </summary>
        private void DeleteDBComposition(CompositionControl oPRCompositionControl, Composition composition)
        {
            //Eliminamos las imagenes
            if (this.IsInCatalogFolder(composition.Path) && File.Exists(this.sDataFolder + "catalogo" + composition.Path))
            {
                File.Delete(this.sDataFolder + "catalogo" + composition.Path);
            }
            if (this.IsInCatalogFolder(composition.PathMiniatura) && File.Exists(this.sDataFolder + "catalogo" + composition.PathMiniatura))
            {
                File.Delete(this.sDataFolder + "catalogo" + composition.PathMiniatura);
            }
            oPRCompositionControl.delete(composition.IDProducto, true);
        }

        /// <summary>
        /// Null when no composition has the code or the lookup throws.
        /// </summary>
        private Composition GetCompositionByProductCode(CompositionControl oPRCompositionControl, string productcode)
        {
            Composition dbcomposition = null;
            try
            {
                dbcomposition = oPRCompositionControl.findCompositionByProductCode(productcode);
            }
            catch
            {
            }

            return dbcomposition;
        }

        /// <summary>
        /// Composition counterpart of DownloadAlbum, with the same insert-or-update, date check,
        /// thumbnail, price and template steps.
        /// </summary>
        private void DownloadComposition(Composition compositionCatalog)
        {
            try
            {

                //cogemos el composition correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                CompositionControl oPRCompositionControl = new CompositionControl(this.bd);

                if (oPRCompositionControl == null)
                    return;

                Composition oldCompositionBD = this.GetCompositionByProductCode(oPRCompositionControl, compositionCatalog.CodigoProducto);
                bool bDownload = false; //si hay que bajarse las imágenes o no
                bool bDownloadTemplateFile = false;
                uint ulNewProductId = compositionCatalog.IDProducto;
                if (oldCompositionBD == null)
                {
                    // New compositions are inserted with false as the last argument, like gifts.
                    oPRCompositionControl.insertAccess(ref compositionCatalog, cfg.LabId, false);
                    bDownload = true;
                    compositionCatalog.TemplateDownload = true;
                }
                else
                {
                    compositionCatalog.IDProducto = oldCompositionBD.IDProducto;
                    compositionCatalog.TemplateDownload = oldCompositionBD.TemplateDownload;
                    oPRCompositionControl.modifyAccess(ref compositionCatalog, true);

                    // A later remote date with no pending fetch sets and persists the flag.
                    if (this.CompareDates(oldCompositionBD.DateModified, compositionCatalog.DateModified) && !oldCompositionBD.TemplateDownload)
                    {
                        bDownload = true;
                        compositionCatalog.TemplateDownload = true;
                        oPRCompositionControl.markAsDownloadByProductIDAccess(compositionCatalog.IDProducto, true, true);
                    }
                }
                //Si es necesario nos bajamos la imágen pequeña (y la real si este caso también)
                if (!File.Exists(this.sDataFolder + "catalogo" + compositionCatalog.PathMiniatura) || bDownload)
                {
                    bDownloadTemplateFile = true;
                    this.oProduct = compositionCatalog;
                    this.strPathToDownload = compositionCatalog.PathMiniatura;
                    string message;
                    // A failure is reported with the composition and zeroes the list counter.
                    if (!this.DownloadFileFromFTP(out message))
                    {
                        this.SendEvent_DownloadError(compositionCatalog, message);
                        this.listProductRemota.IDContador = 0;
                    }
                }
                //cogemos los precios y los metemos en BD
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                // Requested with the local ID of an existing composition; stored under the
                // catalogue ID restored next.
                Price[] compositionPrices = this.wsProduct.getPrizesByProductAndDealer(compositionCatalog.IDProducto, (uint)this.dealerID);

                //cogemos el productID viejo
                compositionCatalog.IDProducto = ulNewProductId;

                if (oldCompositionBD != null)
                {
                    oPRPrizeControl.delete(oldCompositionBD.IDProducto, true);
                }

                for (int x = 0; x < compositionPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref compositionPrices[x], this.cfg.ListProductID, compositionCatalog.IDProducto, true);
                }

                if (bDownloadTemplateFile && this.cfg.DownloadTemplates) // si la caracteristica de descargar plantillas a demanda esta activado nos descargamos la plantilla 
                {
                    // Runs inline, since this branch requires cfg.DownloadTemplates.
                    this.DownloadTemplate(compositionCatalog);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(compositionCatalog, ex.ToString());
            }
        }

        /// <summary>
        /// Manufacturer counterpart of DownloadComposition: manufacturer-product insert,
        /// manufacturer FTP, no counter reset and no template fetch.
        /// </summary>
        private void DownloadManufacturerComposition(Composition compositionCatalog)
        {
            try
            {
                //cogemos el composition correspondiente por el código de producto, para saber si ya existe en BD (además cogemos el ProductoID viejo)
                CompositionControl oPRCompositionControl = new CompositionControl(this.bd);

                if (oPRCompositionControl == null)
                    return;

                Composition oldCompositionBD = this.GetCompositionByProductCode(oPRCompositionControl, compositionCatalog.CodigoProducto);
                bool bDownload = false; //si hay que bajarse las imágenes o no
                uint ulNewProductId = compositionCatalog.IDProducto;
                if (oldCompositionBD == null)
                {
                    oPRCompositionControl.insertAccessManufacturerProduct(ref compositionCatalog, cfg.LabId, true);
                    bDownload = true;
                }
                else
                {
                    compositionCatalog.IDProducto = oldCompositionBD.IDProducto;
                    compositionCatalog.TemplateDownload = oldCompositionBD.TemplateDownload;
                    oPRCompositionControl.modifyAccess(ref compositionCatalog, true);

                    if (this.CompareDates(oldCompositionBD.DateModified, compositionCatalog.DateModified) && !oldCompositionBD.TemplateDownload)
                    {
                        bDownload = true;
                        compositionCatalog.TemplateDownload = true;
                        oPRCompositionControl.markAsDownloadByProductIDAccess(compositionCatalog.IDProducto, true, true);
                    }
                }

                //Si es necesario nos bajamos la imágen pequeña (y la real si este caso también)
                if (!File.Exists(this.sDataFolder + "catalogo" + compositionCatalog.PathMiniatura) || bDownload)
                {
                    this.oProduct = compositionCatalog;
                    this.strPathToDownload = compositionCatalog.PathMiniatura;
                    string message;
                    // Uses the manufacturer client configured for this manufacturer earlier in the
                    // pass.
                    if (!this.DownloadFileFromManufacturerFTP(out message))
                    {
                        this.SendEvent_DownloadError(compositionCatalog, message);
                    }
                }

                //cogemos los precios y los metemos en BD
                PrizeControl oPRPrizeControl = new PrizeControl(this.bd);
                Price[] compositionPrices = this.wsProduct.getPrizesByProductAndDealer(compositionCatalog.IDProducto, (uint)this.dealerID);

                //cogemos el productID viejo
                compositionCatalog.IDProducto = ulNewProductId;

                if (oldCompositionBD != null)
                {
                    oPRPrizeControl.delete(oldCompositionBD.IDProducto, true);
                }

                for (int x = 0; x < compositionPrices.Length; x++)
                {
                    oPRPrizeControl.insertAccess(ref compositionPrices[x], this.cfg.ListProductID, compositionCatalog.IDProducto, true);
                }
            }
            catch (Exception ex)
            {
                this.SendEvent_DownloadError(compositionCatalog, ex.ToString());
            }
        }

        #endregion


        /// <summary>
        /// Each helper raises its event only when a handler is attached, so the passes run
        /// unchanged without listeners.
        /// </summary>
        private void SendEvent_DownloadStart()
        {
            if (this.downloadStartHandler != null)
            {
                this.downloadStartHandler();
            }
        }

        /// <summary>
        /// Per-product failures pass the product and ex.ToString(), which includes the stack trace;
        /// DownloadCatalog passes null and only ex.Message.
        /// </summary>
        private void SendEvent_DownloadError(object product, string errormessage)
        {
            if (this.productsErrorHandler != null)
            {
                this.productsErrorHandler(product, errormessage);
            }
        }

        private void SendEvent_DownloadEnd()
        {
            if (this.downloadEndHandler != null)
            {
                this.downloadEndHandler();
            }
        }

        /// <summary>
        /// The product argument is the whole catalogue array.
        /// </summary>
        private void SendEvent_DownloadProductsEnd(int length, object product)
        {
            if (this.productsEndHandler != null)
            {
                this.productsEndHandler(length, product);
            }
        }

        /// <summary>
        /// The product argument is the whole catalogue array.
        /// </summary>
        private void SendEvent_DownloadProductsStart(int length, object product)
        {
            if (this.productsStartHandler != null)
            {
                this.productsStartHandler(length, product);
            }
        }

        /// <summary>
        /// Receives the integer percentage computed by the pass loops and the single product.
        /// </summary>
        private void SendEvent_DownloadProductsProgress(int progress, object product)
        {
            if (this.productsProgressHandler != null)
            {
                this.productsProgressHandler(progress, product);
            }
        }

        //ret: true => d1 < d2
        private bool CompareDates(string d1, string d2)
        {
            // Parses both strings with DateTime.Parse under the current culture. If either parse
            // fails the result is false, so an unreadable date does not trigger a refresh; these
            // placeholders are never compared in that case.
            DateTime dt1 = DateTime.Now;
            DateTime dt2 = DateTime.Now;
            try
            {
                dt1 = DateTime.Parse(d1);
                dt2 = DateTime.Parse(d2);
            }
            catch
            {
                return false;
            }

            // Equal dates give false, so unchanged products skip the refresh.
            return (DateTime.Compare(dt1, dt2) < 0);
        }
        #endregion

    }

}
