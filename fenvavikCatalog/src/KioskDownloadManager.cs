/*
 * Brings a station's installed product catalogue in line with a remote package, which is either a
 * catalog.zip found on a CD drive or one fetched over FTP, unpacked into bin\Downloads.
 * NeedToUpdate loads catalog.cfg and the web-service URLs, fetches the package and compares its
 * timestamps with the station's. Update then asks the user, loads the installed products and shows
 * a download form, and generateProducts rebuilds folders, print, album, composition and gift
 * products and fixed costs from the unpacked data. config.IsOrderViewer picks one of two
 * pipelines: catalog.xml DataTables, or per-type XML arrays checked against a remote product list.
 * The steps share config, the installed-product store, the bound tables, the allowed-product keys
 * that decide which products are stale, and the bDownloadError flag, so they must run in that
 * order on one instance.
 */
using System.Collections;
using System;
using System.Data;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Fenvavik.ImageAlbum;
using Fenvavik.StationManager.ProductsConfig;
using Fenvavik.Util.Traza;
using fenvavik.Kiosk;
using fenvavik.Catalog.Vistas;
using fenvavik.WiewInterfaces;
using fenvavik.utils.MultiLanguage;
using fenvavik.OrderLabManager;
using fenvavik.OrderLabManager.Products;
using fenvavik.OrderLabManager.Tablas;
using fenvavik.utils;
using fenvavik.utils.FTP;
using fenvavik.utils.Zip;
using fenvavik.utils.FileManagement;
using fenvavik.utils.UrlWebService;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Tablas;
using fenvavik.ProductModel.Products;

using OrderModel = fenvavik.OrderModel;
using wsOrderServices = fenvavik.OrderWebServices;
using wsProductModel = fenvavik.ProductWebServices;
using wsManagementServices = fenvavik.ManagementWebServices;

using Product = fenvavik.ProductModel.Products.Product;
using Print = fenvavik.ProductModel.Products.Print;
using Album = fenvavik.ProductModel.Products.Album;
using Composition = fenvavik.ProductModel.Products.Composition;
using Gift = fenvavik.ProductModel.Products.Gift;
using Producto = QuataTo.Entidades.Productos.Producto;
using CarpetaProducto = fenvavik.OrderLabManager.Tablas.CarpetaProducto;

using QuataTo.Entidades.Facturacion;
using QuataTo.Entidades;
using QuataTo.Entidades.Productos;

namespace fenvavik.Catalog
{
    /// <summary>
    /// Clase que implementa la generación de los productos que se redescargan desde el repositorio compartido en el servidor.
    /// </summary>
    public class KioskDownloadManager
    {
        #region Definiciones de delegados

        /// <summary>
        /// Callback signatures for progress reporting. The catalog-level pair brackets a whole
        /// generation run. The product-level ones receive either the running item counter or a
        /// percentage, together with the folder, product or fixed-cost object being handled. The
        /// template pair reports file progress as a percentage with formatted size text, and
        /// OnSaveLog receives whether the user chose to retry after errors.
        /// </summary>
        public delegate void OnDownloadCatalogEnd();
        public delegate void OnDownloadCatalogProductEnd(int iLength, Object product);
        public delegate void OnDownloadCatalogProductError(Object product, string errormessage);
        public delegate void OnDownloadCatalogProductProgress(int iProgress, Object product);
        public delegate void OnDownloadCatalogProductStart(int iLength, Object product);
        public delegate void OnDownloadCatalogStart();
        public delegate void OnDownloadTemplate(int iProgress, string strFile);
        public delegate void OnDownloadTemplateEnded(bool error, Product prod);
        public delegate void OnSaveLogCatalog(bool bRetry);

        #endregion

        #region Instancia de eventos

        /// <summary>
        /// Backing delegates for the public events. Each stays null until a handler subscribes,
        /// which is why the SendEvent helpers test for null before invoking.
        /// </summary>
        private OnDownloadCatalogStart onDownloadCatalogStart;
        private OnDownloadCatalogEnd onDownloadCatalogEnd;
        private OnDownloadCatalogProductStart onDownloadCatalogProductStart;
        private OnDownloadCatalogProductProgress onDownloadCatalogProductProgress;
        private OnDownloadCatalogProductEnd onDownloadCatalogProductEnd;
        private OnDownloadCatalogProductError onDownloadCatalogProductError;
        private OnDownloadTemplateEnded onDownloadTemplateEnd;
        private OnDownloadTemplate onDownloadTemplateFile;
        private OnSaveLogCatalog onSaveLog;

        #endregion

        #region Variables

        /// <summary>
        /// These paths are relative and get appended to the station or application folder, so they
        /// start with a backslash; for example C:\app gives C:\app\productos\catalog.cfg.
        /// </summary>
        static string strCatalogPath = "\\productos\\catalog.cfg";
        static string strURLWebPath = "\\cfg\\URLWebServices.xml";
        /// <summary>
        /// Per-type local folders. Each type keeps its templates in a Plantillas subfolder beneath
        /// it, and folder icons go under Plantillas\Folder\&lt;id&gt;.
        /// </summary>
        static string ALBUMPATH="\\productos\\WorkType\\Album\\Local\\";
        static string GIFTPATH="\\productos\\WorkType\\Gift\\Local\\";
        static string PRINTPATH="\\productos\\WorkType\\Print\\Local\\";
        static string COMPOSITIONPATH="\\productos\\WorkType\\Composition\\Local\\";
        /// <summary>
        /// Holds one &lt;IDCarpeta&gt;.xml per product folder; generateCarpetaProducts writes them
        /// and deleteRemoteFolders removes the ones no longer listed remotely.
        /// </summary>
        static string COLECCIONESPATH="\\productos\\Colecciones\\";
        static int SOCKETTIMEOUT = 2147483647;

        /// <summary>
        /// Keys made of the work type followed by the product code, so "ALBUM" and "A12" give
        /// "ALBUMA12" and equal codes of different types stay distinct. They are collected while
        /// generating, and deleteOldProduct uses them to decide which installed products still
        /// exist remotely.
        /// </summary>
        private ArrayList aProductosPermitidos=new ArrayList();
        /// <summary>
        /// Zero-padded year-to-second format. Formatting two DateTimes with it and comparing the
        /// strings orders them by time to the second, because every field has a fixed width;
        /// modification dates throughout this class are compared this way.
        /// </summary>
        private string strFormatDate = "yyMMddHHmmss";
        private string strLabName;
        private bool bInitWebServices = false;
        /// <summary>
        /// Bytes seen on disk for the file in transfer, and its expected size as reported by the
        /// FTP server. The size is reset to zero after each transfer, and a zero size makes the
        /// progress handlers report 0.
        /// </summary>
        private long iDownloadProgress = 0;
        private long iDownloadFileSize = 0;
        /// <summary>
        /// Local file watched by OnFTPDownloadFile_Progress; progress is reported only while this
        /// file exists.
        /// </summary>
        private string strFileLocal = "";
        /// <summary>
        /// Running count of folders, products and fixed costs handled in one run. Every generator
        /// increments it and passes it to the start and end events, so the count keeps climbing
        /// across work types instead of restarting for each one.
        /// </summary>
        private int incProduct = 0;
        /// <summary>
        /// Scratch folder for the downloaded zip and its unpacked XML. DeleteAllFileDownLoad
        /// removes it recursively, so nothing meant to persist may be stored there.
        /// </summary>
        private string strPathDownloads = "";
        private string strStationPath = "";
        private string strApplicationPath = "";
        /// <summary>
        /// Filled from URLWebServices.xml by ObtenerConfiguracion and consumed by
        /// InitializeWebServices.
        /// </summary>
        private string urlProductServices = "";
        private string urlManagementServices = "";
        private string urlOrderServices = "";

        /// <summary>
        /// Web-service proxies. They are created only by InitializeWebServices, which runs from
        /// GetNameFolderDealer during an FTP download, so they stay null when the package came from
        /// a CD.
        /// </summary>
        private wsProductModel.ProductWebServices wsProduct;
        private wsManagementServices.ManagementWebServices wsManagement;
        private wsOrderServices.OrderWebServices wsOrder;

        /// <summary>
        /// Installed-product store loaded by InitProductosInstalados. The generate and delete
        /// methods read and write products through it, so it must be loaded before any of them
        /// runs.
        /// </summary>
        private ProductosInstalados pInstalled;
        private KioskDownloadCatalogLocalization locale;

        /// <summary>
        /// Views into dsCatalog (the downloaded catalog) and dsStationCatalog (the station's
        /// current catalog), assigned by SetDataSet. A table absent from the XML leaves its field
        /// null.
        /// </summary>
        private DataTable dtLaboratorio;
        private DataTable dtProducto;
        private DataTable dtPrint;
        private DataTable dtAlbum;
        private DataTable dtGift;
        private DataTable dtComposition;
        private DataTable dtUpload;
        private DataTable dtPrecios;
        private DataTable dtCarpetaProducto;
        private DataTable dtProdCarpetaProducto;
        private DataTable dtStationAlbum;
        private DataTable dtStationGift;
        private DataTable dtStationComposition;
        private DataTable dtStationCarpetaProducto;
        private DataTable dtCFijo;
        private DataTable dtCFijoFamilias;
        private DataTable dtCFijoWorkTypes;
        private DataTable dtCFijoProductos;
        
        /// <summary>
        /// Per-language names and descriptions for products and folders, taken from the downloaded
        /// catalog.
        /// </summary>
        private DataTable dtProductLanguage;
        private DataTable dtFolderLanguage;
        
        /// <summary>
        /// Tables from the optional batch.xml; they stay null when that file was not in the
        /// package.
        /// </summary>
        private DataTable dtLayout;
        private DataTable dtBatch;
        private DataTable dtProductBatch;

        private DataSet dsBatches;
        private DataSet dsCatalog = new DataSet();
        private DataSet dsStationCatalog = new DataSet();       

        /// <summary>
        /// Set by SendEvent_DownloadError, by the download form's end and cancel callbacks and by a
        /// cancelled dialog. Update reads it to offer a retry and to decide whether stale products
        /// may be deleted.
        /// </summary>
        private bool bDownloadError = false;
        /// <summary>
        /// True when compareCatalogs found a previous run that ended in error with retry requested.
        /// The generators then skip codes already listed in the htDownloaded tables and only report
        /// them as finished.
        /// </summary>
        private bool bRetry = false;
        /// <summary>
        /// IDs of folders whose catalog row has DownloadTemplates false, filled by
        /// generateCarpetaProducts. The album, composition and gift generators skip template
        /// downloads for products in these folders, so folders must be generated first.
        /// </summary>
        private Hashtable hNoDownloadTemplatesFolderID = null;
        private int IdLaboratory;
        private ulong dealerID;
        private bool bDownloadCatalog = false;

        private bool bCancelDownload = false;
        private bool bEndDownload = false;
        /// <summary>
        /// Once a catalog.zip is found on a CD drive this flag stays true and unitCD holds that
        /// drive. Later template and icon transfers then copy from the drive instead of using FTP.
        /// </summary>
        private bool bDownloadCD = false;
        private string strLancode = "en";
        private string strDiretoryImage = "";

        private Fenvavik.StationManager.ProductsConfig.Config config;
        
        /// <summary>
        /// Local target of the FTP transfer in progress. ftp_OnDownloadFile reports only while this
        /// is non-empty, so it is set just before each download and cleared just after.
        /// </summary>
        private string strFileDownloading = "";

        /// <summary>
        /// Created by downloadCatalog and reused for every template and icon transfer that follows,
        /// each with its own login and close.
        /// </summary>
        private FTPFactory ftp;
        private Unit[] aUnits;

        /// <summary>
        /// Read from the Laboratorio table. It changes how many leading folder rows are skipped and
        /// where folder paths and icons point.
        /// </summary>
        private bool bRemoteManager = false;

        private Unit unitCD;        

        private KioskDownloadCatalog frmDownLoadingProducts = null;
        private KioskDownloadCatalogSimple frmDownLoadingProductsSimple = null;
        private DownloadCatalogKioskAppearance apparence;

        /// <summary>
        /// Incremented per item and held at 99 once it reaches 100, so the count never signals
        /// completion on its own. The album, composition and gift generators reset it to 0.
        /// </summary>
        private int iProgress = 0;

        /// <summary>
        /// Codes already handled by a failed previous run, one table per work type and keyed by
        /// product code. Only compareCatalogs fills them, and only in retry mode.
        /// </summary>
        private Hashtable htDownloadedAlbums = null;
        private Hashtable htDownloadedCompositions = null;
        private Hashtable htDownloadedPrints = null;
        private Hashtable htDownloadedGifts = null;

        #endregion

        #region Variables para productos en versión Idesk

        /// <summary>
        /// The remote list comes from the product web service, and the local one is the copy saved
        /// in productos\ListaProductos.xml. Comparing their FechaModificacion values decides
        /// whether the viewer pipeline updates.
        /// </summary>
        private ListaProductos m_ListaProductos_Idesk_Remote = null;
        private ListaProductos m_ListaProductos_Idesk_Local = null;
        /// <summary>
        /// Per-type product arrays read from the unpacked XML by ParseXmlIdesk. A missing file
        /// leaves its array null, and the matching generator then does nothing.
        /// </summary>
        private Print[] m_Prints_Idesk = null;
        private Album[] m_Albums_Idesk = null;
        private Composition[] m_Compositions_Idesk = null;
        private Gift[] m_Gifts_Idesk = null;
        private FolderStruct[] m_FolderStruct_IDesk = null;
        /// <summary>
        /// Rows linking IdProduct to IdPrize, taken from the first table of Relations.xml.
        /// SearchPriceIdesk joins through it to m_Prices_Idesk.
        /// </summary>
        private DataTable dtRelationPrices_Idesk = null;
        private ObjectLangCode[] m_ProductsLangCodes_Idesk = null;
        private Price[] m_Prices_Idesk = null;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene o establece los literales del control.
        /// </summary>
        public KioskDownloadCatalogLocalization Locale
        {
            get { return this.locale; }
            set { this.locale = value; }
        }

        #endregion

        #region Constructores de la clase

        /// <summary>
        /// Método constructor de la clase encargada de describir los productos de redescarga del cliente.
        /// </summary>
        /// <param name="pathStationManager">Directorio de la aplicación.</param>
        /// <param name="langcode">Código en inglés del idioma para sistema multiidioma.</param>
        public KioskDownloadManager(string pathStationManager, string langcode)
        {
            // The station and application paths are the same folder here, and both serve as roots
            // for productos and cfg.
            this.strApplicationPath = pathStationManager;
            this.strStationPath = this.strApplicationPath;
            // For example, C:\app gives C:\app\bin\Downloads.
            this.strPathDownloads = Path.Combine(this.strApplicationPath, "bin\\Downloads");
            this.strLancode = langcode;
            this.locale = new KioskDownloadCatalogLocalization();
            // Every lookup table starts empty, so the generators can query them even when
            // compareCatalogs or generateCarpetaProducts added nothing.
            this.hNoDownloadTemplatesFolderID = new Hashtable();
            this.htDownloadedAlbums = new Hashtable();
            this.htDownloadedCompositions = new Hashtable();
            this.htDownloadedGifts = new Hashtable();
            this.htDownloadedPrints = new Hashtable();
            this.aProductosPermitidos = new ArrayList();
        }

        #endregion
        #region Eventos de la aplicación

        /// <summary>
        /// Evento de inicio de generar los productos
        /// </summary>
        public event OnDownloadCatalogStart OnDownloadStart
        {
            // Synchronized on an instance accessor locks this object, so handlers can be added or
            // removed from several threads without losing a concurrent subscription.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadCatalogStart += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadCatalogStart -= value; }
        }
       
        /// <summary>
        /// Evento de finalización de la terea de generar los productos
        /// </summary>
        public event OnDownloadCatalogEnd OnDownloadEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadCatalogEnd += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadCatalogEnd -= value; }
        }
       
        /// <summary>
        /// Evento que indica el inicio de la descarga de un producto
        /// </summary>
        public event OnDownloadCatalogProductStart OnDownloadProductsStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadCatalogProductStart += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadCatalogProductStart -= value; }
        }

        /// <summary>
        /// Evento que indica el progreso de la descarga de un producto
        /// </summary>
        public event OnDownloadCatalogProductProgress OnDownloadProducts
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadCatalogProductProgress += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadCatalogProductProgress -= value; }
        }

        /// <summary>
        /// Evento que indica des de finalización de la descarga de un producto
        /// </summary>
        public event OnDownloadCatalogProductEnd OnDownloadProductsEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadCatalogProductEnd += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadCatalogProductEnd -= value; }
        }

        /// <summary>
        /// Evento que indica un error en la descarga de un producto
        /// </summary>
        public event OnDownloadCatalogProductError OnDownloadProductsError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadCatalogProductError += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadCatalogProductError -= value; }
        }

        /// <summary>
        /// Evento que indica finalización de la descarga de plantilla
        /// </summary>
        public event OnDownloadTemplateEnded OnDownloadTemplateEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadTemplateEnd += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadTemplateEnd -= value; }
        }

        /// <summary>
        /// Evento que indica progreso de la descarga de la plantilla
        /// </summary>
        public event OnDownloadTemplate OnDownloadTemplateFile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onDownloadTemplateFile += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onDownloadTemplateFile -= value; }
        }

        /// <summary>
        /// Evento que indica que se debe guardar el registro de la descarga
        /// </summary>
        public event OnSaveLogCatalog OnSaveLog
        {
            // Raised by Update after the download form closes: true when the user asks to retry
            // after errors, false otherwise.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onSaveLog += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onSaveLog -= value; }
        }
        #endregion

        #region Metodos públicos

        /// <summary>
        /// Método que comprueba si existen diferencias entre los productos en repositorio compartido y los
        /// existentes en el cliente.
        /// </summary>
        /// <param name="mesage">Parámetro de salida con el mensaje de error.</param>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        public bool NeedToUpdate(ref string mesage)
        {
            // Returns true only when a newer package was found and unpacked, and leaves the
            // unpacked files in Downloads for Update and SetDataSet to consume. A failed
            // comparison or any exception empties the Downloads folder before returning false.
            try
            {
                //obtengo la configuracion del catalogo
                if (!ObtenerConfiguracion())
                    throw new Exception("GetConfig error");


                // An empty FTP address or a disabled download switch ends the check before any
                // file or network access.
                if (config.IP == "" || (!config.ActivarDescarga))
                    return false;

                // Localized texts must load before any form is shown; a missing localization file
                // aborts the check with an error message.
                if (!Translate())
                    throw new Exception("Translate error");

                // Clears what a previous run left behind, so the unzip and the comparisons only
                // see the new package.
                this.DeleteAllFileDownLoad();

                // downloadCatalog reports its own failures through the error event, so here the
                // check simply ends.
                if (!downloadCatalog())
                    return false;

                // The catalog path compares the laboratory LastUpdate stamps; the order-viewer
                // path compares the remote product list's FechaModificacion with the saved local
                // copy.
                if (!config.IsOrderViewer)
                {
                    // Loads the unpacked catalog.xml into dsCatalog, plus the station catalog and
                    // batch.xml when present; SetDataSet binds fields to these DataSets later.
                    if (!ReadCatalogs())
                        throw new Exception("ReadCatalogs error");

                    // A false result also covers an equal or older remote catalog, in which case
                    // the downloaded files are discarded.
                    if (compareCatalogs())
                        return true;
                    else
                    {
                        this.DeleteAllFileDownLoad();
                        return false;
                    }
                }
                else
                {
                    // Needs the web-service proxy created during the FTP download; without a
                    // usable remote list the check ends.
                    if (!this.GetListaProductosRemote())
                    {
                        this.DeleteAllFileDownLoad();
                        return false;
                    }
                    else
                    {
                        if (this.IsNewRemoteListaProductos())
                            return true;
                        else
                        {
                            this.DeleteAllFileDownLoad();
                            return false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, including those thrown on purpose above, becomes the message
                // returned to the caller.
                this.DeleteAllFileDownLoad();
                mesage = exc.Message;
                return false;
            }
        }

        /// <summary>
        /// Asks the product web service for the dealer's list. An empty FechaModificacion counts as
        /// no list, and a null proxy or a failed call is caught and reported as false.
        /// </summary>
        private bool GetListaProductosRemote()
        {
            try
            {
                this.m_ListaProductos_Idesk_Remote = this.wsProduct.findListaProductosByDealerIDAndSoft(dealerID);
                if (this.m_ListaProductos_Idesk_Remote != null && m_ListaProductos_Idesk_Remote.FechaModificacion != string.Empty)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Leans towards updating. A missing local file, an unparseable date or any exception
        /// returns true, and only a local stamp at least as recent as the remote one returns false.
        /// Convert.ToDateTime parses with the current culture, so both stamps must be in a form
        /// that culture accepts.
        /// </summary>
        private bool IsNewRemoteListaProductos()
        {
            try
            {
                string filePath = strStationPath + "\\productos\\ListaProductos.xml";
                if ( File.Exists(filePath))
                {
                    this.m_ListaProductos_Idesk_Local = (ListaProductos) ConfigManager.Load( filePath , typeof(ListaProductos));
                    if (this.m_ListaProductos_Idesk_Local == null && this.m_ListaProductos_Idesk_Local.FechaModificacion == string.Empty)
                        return true;

                    DateTime dateTimeRemote = Convert.ToDateTime(this.m_ListaProductos_Idesk_Remote.FechaModificacion);
                    DateTime dateTimeLocal = Convert.ToDateTime(this.m_ListaProductos_Idesk_Local.FechaModificacion);
                    // Equal stamps mean there is nothing new.
                    if (dateTimeRemote > dateTimeLocal)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Stores the remote list as the new local reference, so the next IsNewRemoteListaProductos
        /// call compares against it. Update calls this only after a viewer run ends without errors.
        /// </summary>
        private bool SaveListaProducosIdesk()
        {
            try
            {
                string filePath = strStationPath + "\\productos\\ListaProductos.xml";
                ConfigManager.Save( filePath , this.m_ListaProductos_Idesk_Remote);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each file is optional: a missing one leaves its field as it was. False is returned only
        /// when the Downloads folder is missing or a load throws. File names are fixed; prices, for
        /// example, come from Prize.xml.
        /// </summary>
        private bool ParseXmlIdesk()
        {
            try
            {
                string directory = this.strPathDownloads;
                string filePath = string.Empty;

                if (!Directory.Exists(directory))
                    return false;

                filePath = Path.Combine(directory, "Prize.xml");
                if (File.Exists(filePath))
                {
                    this.m_Prices_Idesk = (Price[])ConfigManager.Load(filePath, typeof(Price[]));
                }

                filePath = Path.Combine(directory, "Relations.xml");
                if (File.Exists(filePath))
                {
                    // Relations.xml is read without a schema, and only its first table is kept.
                    // Its IdProduct and IdPrize columns are what SearchPriceIdesk filters on.
                    DataSet dsTemp = new DataSet();
                    dsTemp.ReadXml( filePath);

                    if(dsTemp != null && dsTemp.Tables != null && dsTemp.Tables.Count >0 )
                        this.dtRelationPrices_Idesk = dsTemp.Tables[0];
                }

                filePath = Path.Combine(directory, "Print.xml");
                if (File.Exists(filePath))
                {
                    this.m_Prints_Idesk = (Print[])ConfigManager.Load(filePath, typeof(Print[]));
                }

                filePath = Path.Combine(directory, "Album.xml");
                if (File.Exists(filePath))
                {
                    this.m_Albums_Idesk = (Album[])ConfigManager.Load(filePath, typeof(Album[]));
                }

                filePath = Path.Combine(directory, "Composition.xml");
                if (File.Exists(filePath))
                {
                    this.m_Compositions_Idesk = (Composition[])ConfigManager.Load(filePath, typeof(Composition[]));
                }

                filePath = Path.Combine(directory, "Gift.xml");
                if (File.Exists(filePath))
                {
                    this.m_Gifts_Idesk = (Gift[])ConfigManager.Load(filePath, typeof(Gift[]));
                }

                filePath = Path.Combine( directory , "ProductsLangCodes.xml");
                if (File.Exists(filePath))
                {
                    
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Joins a product to its prices through the relation table. For example, product 7 with
        /// relation rows IdPrize 3 and 5 yields the Price objects whose PriceID is 3 or 5. It
        /// returns null rather than an empty array when the relation table is absent or nothing
        /// matches, and a price that appears twice in the relation rows is added twice.
        /// </summary>
        private Price[] SearchPriceIdesk( uint idProduct)
        {
            ArrayList arrayListResult = new ArrayList();
            if (this.dtRelationPrices_Idesk == null)
                return null;

            // Filter expression such as IdProduct=7; the uint formats as plain digits, so no
            // quoting is needed.
            DataRow[] arrayRows = this.dtRelationPrices_Idesk.Select(string.Format("IdProduct={0}", idProduct));
            int idPrice = 0;
            if (arrayRows != null && arrayRows.Length > 0)
            {
                foreach (DataRow dataRow in arrayRows)
                {
                    // IdPrize is read back as text and parsed, so a non-numeric value throws out
                    // of this method.
                    idPrice = int.Parse(dataRow["IdPrize"].ToString());
                    foreach (Price price in this.m_Prices_Idesk)
                    {
                        if (price.PriceID == idPrice)
                        {
                            arrayListResult.Add(price);
                        }
                    }
                }
            }
            if (arrayListResult.Count == 0)
                return null;
            else
                return (Price[]) arrayListResult.ToArray( typeof(Price));
        }

        /// <summary>
        /// Converts each remote print into the lab-side ProductoPRINT, using its prices, the lab
        /// name and the production method. Prints the converter rejects with null are dropped, and
        /// an empty result comes back as null, so callers only need to test for null.
        /// </summary>
        private ProductoPRINT[] interpretarPrintsIdesk()
        {
            ArrayList resultado = new ArrayList();
            if ((this.m_Prints_Idesk == null) || (this.m_Prints_Idesk.Length == 0))
            {
                return ((ProductoPRINT[])null);
            }
            ProductoPRINT print = null;

            foreach (Print pro in this.m_Prints_Idesk)
            {
                Price[] prices = SearchPriceIdesk(pro.IDProducto);
                print = fenvavik.OrderLabManager.Products.Print.interpretarPrint(pro, prices, this.config.LabName, this.config.ProductionMethod);
                if (print != null)
                {
                    resultado.Add(print);
                }
            }
            if (resultado.Count <= 0)
            {
                return ((ProductoPRINT[])null);
            }
            return ((ProductoPRINT[])resultado.ToArray(typeof(ProductoPRINT)));
        }

        /// <summary>
        /// Same conversion as for prints, applied to albums.
        /// </summary>
        private ProductoALBUM[] interpretarAlbumsIdesk()
        {
            ArrayList resultado = new ArrayList();
            if ((this.m_Albums_Idesk == null) || (this.m_Albums_Idesk.Length == 0))
            {
                return ((ProductoALBUM[])null);
            }
            ProductoALBUM album = null;

            foreach (Album pro in this.m_Albums_Idesk)
            {
                Price[] prices = SearchPriceIdesk(pro.IDProducto);
                album = fenvavik.OrderLabManager.Products.Album.interpretarAlbum(pro, prices, this.config.LabName, this.config.ProductionMethod);
                if (album != null)
                {
                    resultado.Add(album);
                }
            }
            if (resultado.Count <= 0)
            {
                return ((ProductoALBUM[])null);
            }
            return ((ProductoALBUM[])resultado.ToArray(typeof(ProductoALBUM)));
        }

        /// <summary>
        /// Same conversion as for prints, applied to compositions.
        /// </summary>
        private ProductoCOMPOSITION[] interpretarCompostionsIdesk()
        {
            ArrayList resultado = new ArrayList();
            if ((this.m_Compositions_Idesk == null) || (this.m_Compositions_Idesk.Length == 0))
            {
                return ((ProductoCOMPOSITION[])null);
            }
            ProductoCOMPOSITION composition = null;

            foreach (Composition pro in this.m_Compositions_Idesk)
            {
                Price[] prices = SearchPriceIdesk(pro.IDProducto);
                composition = fenvavik.OrderLabManager.Products.Composition.interpretarComposition(pro, prices, this.config.LabName, this.config.ProductionMethod);
                if (composition != null)
                {
                    resultado.Add(composition);
                }
            }
            if (resultado.Count <= 0)
            {
                return ((ProductoCOMPOSITION[])null);
            }
            return ((ProductoCOMPOSITION[])resultado.ToArray(typeof(ProductoCOMPOSITION)));
        }

        /// <summary>
        /// Same conversion as for prints, applied to gifts.
        /// </summary>
        private ProductoGIFT[] interpretarGiftsIdesk()
        {
            ArrayList resultado = new ArrayList();
            if ((this.m_Gifts_Idesk == null) || (this.m_Gifts_Idesk.Length == 0))
            {
                return ((ProductoGIFT[])null);
            }
            ProductoGIFT gift = null;

            foreach (Gift pro in this.m_Gifts_Idesk)
            {
                Price[] prices = SearchPriceIdesk(pro.IDProducto);
                gift = fenvavik.OrderLabManager.Products.Gift.interpretarGift(pro, prices, this.config.LabName, this.config.ProductionMethod);
                if (gift != null)
                {
                    resultado.Add(gift);
                }
            }
            if (resultado.Count <= 0)
            {
                return ((ProductoGIFT[])null);
            }
            return ((ProductoGIFT[])resultado.ToArray(typeof(ProductoGIFT)));
        }

        /// <summary>
        /// Runs the viewer-pipeline generators in a fixed order. There is no folder step, so
        /// hNoDownloadTemplatesFolderID gets no entries, and the method returns true whatever
        /// happens, since problems surface only through events.
        /// </summary>
        private bool DownLoadingGeneralIdesk()
        {
            //Generamos los productos de cada WorkType
            generatePrintIdesk();
            generateAlbumIdesk();
            generateCompositionIdesk();
            generateGiftIdesk();
            generateFixedCostsIdesk();
            return true;
        }

        /// <summary>
        /// Merges each remote print into the installed store. New codes are stored as received.
        /// Existing ones take the remote attributes, product data and order, while prices,
        /// production data and availability follow the same config switches as in generatePrint.
        /// </summary>
        private void generatePrintIdesk()
        {
            ArrayList aResult = new ArrayList();

            if (this.m_Prints_Idesk == null || this.m_Prints_Idesk.Length == 0)
                return;

            // Snapshot of the installed prints, searched by code to tell new products from
            // existing ones.
            Producto[] prod = pInstalled.ObtenerProductos("PRINT");
            Producto productoInstalado = null;

            // A null result, meaning no usable prints, skips the loop entirely.
            ProductoPRINT[] remoteConfig = interpretarPrintsIdesk();

            bool bWasDisponible = false;
            int iMaxValue = 0;
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;

                    productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                    // Recorded before the retry check, so a print skipped as already done still
                    // counts as present and survives deleteOldProduct.
                    aProductosPermitidos.Add("PRINT" + remoteConfig[i].Codigo);
                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                    // In retry mode, codes the failed run already handled are only reported as
                    // finished and are not stored again.
                    if (this.bRetry && htDownloadedPrints.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            // Percentage within this work type; for example index 3 of 8 gives 37.
                            // Handler exceptions are swallowed so a failing listener cannot stop
                            // the merge.
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch (Exception)
                        {
                        }

                        if (productoInstalado == null)
                        {
                            this.pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                        }
                        else
                        {
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            // Availability is read before the product data is replaced, so it can
                            // be put back when DownloadBlockProduct keeps the station's own
                            // choice.
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            // Per-type switch resolved in ObtenerConfiguracion: 0 lets remote
                            // prices overwrite the station's, 1 keeps the station's prices.
                            if (this.config.DeleteRemoteProductsPrint == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }
                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;
                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }

                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }

                    // Held at 99 so this counter alone never reads as complete.
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }		
        }

        /// <summary>
        /// Same merge as for prints, with one addition. When DownloadBlockMultilanguage is set, the
        /// station's previous translation is restored after the remote product data replaces it. No
        /// template is fetched in this pipeline.
        /// </summary>
        private void generateAlbumIdesk()
        {
            if (this.m_Albums_Idesk == null || this.m_Albums_Idesk.Length == 0)
                return;

            Producto[] prod = pInstalled.ObtenerProductos("ALBUM");
            Producto productoInstalado = null;

            ProductoALBUM[] remoteConfig = interpretarAlbumsIdesk();

            string templateAlbum = this.strApplicationPath + ALBUMPATH + "Plantillas";
            this.iProgress = 0;

            bool bWasDisponible = false;
            int iMaxValue = 0;
            // Processes pending window messages, so an open form can repaint before the loop
            // starts.
            Application.DoEvents();
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;

                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                    if (this.bRetry && htDownloadedAlbums.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch { }
                        aProductosPermitidos.Add("ALBUM" + remoteConfig[i].Codigo);
                        productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                        if (productoInstalado == null)
                        {
                            pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                        }
                        else
                        {
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            // Saved before Producto is overwritten, because the remote product
                            // carries its own translation.
                            QuataTo.Entidades.Productos.Almacenamiento.EstadoProductoTraduccion traduccionAnterior = productoInstalado.Info.Producto.TraduccionProducto;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DownloadBlockMultilanguage)
                            {
                                productoInstalado.Info.Producto.TraduccionProducto = traduccionAnterior;
                            }
                            if (this.config.DeleteRemoteProductsAlbum == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }

                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;

                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }
                    }
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }

        /// <summary>
        /// Same merge as for prints, applied to compositions; no template is fetched and
        /// translations are not carried over.
        /// </summary>
        private void generateCompositionIdesk()
        {
            if (this.m_Compositions_Idesk == null || this.m_Compositions_Idesk.Length == 0)
                return;

            Producto[] prod = pInstalled.ObtenerProductos("COMPOSITION");
            Producto productoInstalado = null;

            ProductoCOMPOSITION[] remoteConfig = interpretarCompostionsIdesk();

            string templateComposition = this.strApplicationPath + COMPOSITIONPATH + "Plantillas";
            this.iProgress = 0;

            bool bWasDisponible = false;
            int iMaxValue = 0;
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;

                    productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                    aProductosPermitidos.Add("COMPOSITION" + remoteConfig[i].Codigo);

                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                    if (this.bRetry && htDownloadedCompositions.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch { }

                        if (productoInstalado == null)
                        {
                            pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                        }
                        else
                        {
                            this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DeleteRemoteProductsComposition == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }
                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;

                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);

                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }
                    }
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }

        /// <summary>
        /// Same merge as for compositions, applied to gifts.
        /// </summary>
        private void generateGiftIdesk()
        {
            if (this.m_Gifts_Idesk == null || this.m_Gifts_Idesk.Length == 0)
                return;

            Producto[] prod = pInstalled.ObtenerProductos("GIFT");
            Producto productoInstalado = null;

            ProductoGIFT[] remoteConfig = interpretarGiftsIdesk();

            string templateGift = this.strApplicationPath + GIFTPATH + "Plantillas";
            this.iProgress = 0;

            bool bWasDisponible = false;
            int iMaxValue = 0;
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;

                    productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                    aProductosPermitidos.Add("GIFT" + remoteConfig[i].Codigo);

                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                    if (this.bRetry && htDownloadedGifts.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch (Exception) { }

                        if (productoInstalado == null)
                        {
                            pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                        }
                        else
                        {
                            this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DeleteRemoteProductsGift == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }
                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;

                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);

                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }
                    }
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }		
        
        private void generateFixedCostsIdesk()
        {
        }        

        #endregion

        #region Metodos privados

        /// <summary>
        /// Método que comprueba si el producto remoto se ha modificado después que el producto local
        /// </summary>
        /// <param name="productRM">Producto en modelo de datos en el repositorio.</param>
        /// <param name="productoSM">Producto en el modelo de datos local.</param>
        /// <returns>Devuelve true si el producto remoto es más reciente que el local.</returns>
        private bool DownLoadTemplate(Product productRM, QuataTo.Entidades.Productos.ProductoBase productoSM)
        {
            // Album, composition and gift carry DateModified as day/month/year text, which
            // ConverDateTimeString parses; prints and other products carry a DateTime. Both sides
            // are formatted with strFormatDate and compared as strings. A parse failure or any
            // other exception returns false, which treats the product as unchanged.
            bool bChange = false;
            DateTime dtTimeModifyRM;
            DateTime dtTimeModifySM;
            string strModifySM = "";
            string strModifyRM = "";
            
            try
            {
                #region Modificación formato fechas
                if (productRM is Album)
                {
                    dtTimeModifyRM = ConverDateTimeString(((Album)productRM).DateModified);
                }
                else if (productRM is Composition)
                {
                    dtTimeModifyRM = ConverDateTimeString(((Composition)productRM).DateModified);
                }
                else if (productRM is Gift)
                {
                    dtTimeModifyRM = ConverDateTimeString(((Gift)productRM).DateModified);
                }
                else if (productRM is Print)
                {
                    dtTimeModifyRM = ((Print)productRM).LastModifyDate;
                }
                else
                {
                    dtTimeModifyRM = productRM.LastModifyDate;
                }

                // Formatting drops anything finer than seconds, so stamps that differ only in
                // milliseconds compare equal.
                strModifyRM = dtTimeModifyRM.ToString(strFormatDate);
                dtTimeModifySM = productoSM.UltimaActualizacion;
                strModifySM = dtTimeModifySM.ToString(strFormatDate);
                #endregion 


                #region Comprobación fecha de modificación
                // Only a strictly later remote stamp counts as a change.
                if (String.Compare(strModifyRM, strModifySM) > 0)
                    bChange = true;

                #endregion

                return bChange;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses "day/month/year hour:minute:second", splitting date from time at the first space
        /// and reading fields by position rather than by culture rules. A missing space or field,
        /// or a non-numeric part, throws, and out-of-range values throw from the DateTime
        /// constructor. Callers rely on catching these exceptions.
        /// </summary>
        public static DateTime ConverDateTimeString(string date)
        {
           
            DateTime dt;
            int iMonth = 1;
            int iDay = 1;
            int iYear = 1;
            int iHour = 1;
            int iMin = 1;
            int iSec = 0;
            string strDate = "";
            string strTime = "";
            string[] dateElements = null;
            string[] hourElements = null;
            string[] dateTime = null;

            dateTime = date.Split(' ');
            strDate = dateTime[0];
            strTime = dateTime[1];

            dateElements = strDate.Split('/');
            hourElements = strTime.Split(':');
            iDay = int.Parse(dateElements[0] );
            iMonth = int.Parse(dateElements[1] );                
            iYear = int.Parse(dateElements[2] );
            iHour = int.Parse(hourElements[0] );                
            iMin = int.Parse(hourElements[1] );
            iSec = int.Parse(hourElements[2] );
            // The year is taken as written, so a two-digit year is kept as that number and is not
            // expanded.
            dt = new DateTime(iYear, iMonth, iDay, iHour, iMin, iSec);
            return dt;
        }

        /// <summary>
        /// Método que inicializa los WebServices.
        /// </summary>
        /// <param name="message">Parámetro de salida indicando resultado del método
        /// en caso de error.</param>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        private bool InitializeWebServices(ref string message)
        {
            // Creates the three web-service proxies from the URLs loaded by ObtenerConfiguracion,
            // and sets bInitWebServices so GetNameFolderDealer does not create them again. On
            // failure the message carries the exception text and its inner exception.
            try
            {                
                wsProduct = new wsProductModel.ProductWebServices(urlProductServices);
                wsManagement = new wsManagementServices.ManagementWebServices(urlManagementServices);
                wsOrder = new wsOrderServices.OrderWebServices(urlOrderServices);

                bInitWebServices = true;

                return true;
            }
            catch (Exception exc)
            {
                message = string.Format("{0} ,{1}", exc.Message, exc.InnerException);

                return false;
            }
        }

        /// <summary>
        /// Método que devuelve el nombre del Dealer sobre el que se quieren descargar los productos
        /// </summary>
        /// <returns>Devuelve el nombre de la empresa</returns>
        private string GetNameFolderDealer()
        {
            // Only in the call that first creates the web services does it ask the order service
            // for the dealer's company name. Otherwise, and on any failure, the result is an empty
            // string, which Path.Combine in downloadCatalog ignores, so the package is fetched
            // without a folder prefix.
            string strDealerFolderName = "";
            string message = "";

            OrderModel.Dealer dealer = null;
            try
            {
                if (!bInitWebServices)
                {
                    if (InitializeWebServices(ref message))
                    {
                        //comprobar si el web services está iniciado
                        if (wsOrder != null)
                        {
                            // The unchecked cast keeps only the low 32 bits of the configured
                            // dealer ID.
                            dealer = wsOrder.getDealerInfo((uint)dealerID);
                            if (dealer != null)
                            {
                                strDealerFolderName = dealer.DealerCompanyName;
                            }
                            dealer = null;
                        }
                    }
                }
            }
            catch
            {
            }
            return strDealerFolderName;
        }

        /// <summary>
        /// Método que notifica el progreso de la descarga del fichero local.
        /// </summary>
        /// <param name="iProgress">Porcentaje de la descarga sobre RM.</param>
        /// <param name="strFile">Path del archivo que se descarga de RM.</param>
        private void OnFTPDownloadFile_Progress(int iProgress, string strFile)
        {
            // Measures progress by the size of the local file, not by the callback's own value;
            // for example 512 of 2048 bytes gives 51200 / 2048 = 25. A zero expected size reports
            // 0. The text comes from localeDownloadProgressText with the two sizes formatted.
            try
            {
                if (!File.Exists(this.strFileLocal))
                    return ;

                FileInfo fi = new FileInfo(this.strFileLocal);

                // Kept in a field so the latest byte count is available outside the callback.
                this.iDownloadProgress = fi.Length;
                
                if (onDownloadTemplateFile != null)
                {
                    int i = (iDownloadFileSize == 0) ? 0 : (int)(fi.Length * 100) / (int)iDownloadFileSize;
                    string strProgress = "";
                    try
                    {
                        strProgress = String.Format(this.locale.localeDownloadProgressText, fenvavik.utils.Strings.FormatSize((ulong)fi.Length, null, 2, true), fenvavik.utils.Strings.FormatSize((ulong)iDownloadFileSize, null, 2, true));
                    }
                    catch { }
                    onDownloadTemplateFile(i, strProgress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Helpers that raise each event only when a handler is attached.
        /// </summary>
        private void SendEvent_DownloadStart()
        {
            if (this.onDownloadCatalogStart != null)
                this.onDownloadCatalogStart();
        }

        /// <summary>
        /// Marks the run as failed even when nobody listens, so Update's retry prompt and deletion
        /// guard depend on this flag rather than on subscribers.
        /// </summary>
        private void SendEvent_DownloadError(Object product, string errormessage)
        {
            this.bDownloadError = true;
            if (this.onDownloadCatalogProductError != null)
                this.onDownloadCatalogProductError(product, errormessage);
        }

        private void SendEvent_DownloadEnd()
        {
            if (this.onDownloadCatalogEnd != null)
                this.onDownloadCatalogEnd();
        }

        private void SendEvent_DownloadProductsEnd(int length, Object product)
        {
            if (this.onDownloadCatalogProductEnd != null)
                this.onDownloadCatalogProductEnd(length, product);
        }

        private void SendEvent_DownloadProductsStart(int length, Object product)
        {
            if (this.onDownloadCatalogProductStart != null)
                this.onDownloadCatalogProductStart(length, product);
        }

        private void SendEvent_DownloadProductsProgress(int progress, Object product)
        {
            if (this.onDownloadCatalogProductProgress != null)
                this.onDownloadCatalogProductProgress(progress, product);
        }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Método que crea los productos a partir de los XML descargados desde el repositorio de productos en el servidor.
        /// </summary>
        /// <param name="message">Parámetro de salida indicando resultado del método
        /// en caso de error.</param>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        public bool generateProducts(ref string message)
        {            
            // Starts as true and turns false only when a pipeline throws, so the result says the
            // run finished, not that anything changed.
            bool bExistChanges = true;

            try
            {
                this.SendEvent_DownloadStart();
                // config.IsOrderViewer must select the same pipeline that Update prepared data
                // for; otherwise the generators read fields that were never filled.
                if (!this.config.IsOrderViewer)
                {
                    if (!this.DownLoadingGeneral())
                    {
                        throw new Exception("DownLoadingGeneral error");
                    }
                }
                else
                {
                    if (!this.DownLoadingGeneralIdesk())
                    {
                        throw new Exception("DownLoadingIdesk error");
                    }
                }
                
                this.SendEvent_DownloadEnd();              
            }
            catch (Exception e)
            {
                // The product argument is null because the failure belongs to no single item; the
                // call also sets bDownloadError.
                this.SendEvent_DownloadError(null, "Unexpected error: " + e.Message);
                bExistChanges = false;

            }
            finally
            {
                // The finally block raises the end event after a failure too, so listeners learn
                // that the run is over in either outcome.
                this.SendEvent_DownloadEnd();   
            }

            return bExistChanges;
        }

        /// <summary>
        /// Método que crea los productos a partir de los XML descargados desde el repositorio de productos en el servidor.
        /// </summary>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        public bool generateProducts()
        {
            // Runs only the catalog pipeline, whatever config.IsOrderViewer says. The finally
            // block raises the end event only when the run succeeded, so after a failure listeners
            // receive the error event but no end.
            bool bExistChanges = true;

            try
            {
                this.SendEvent_DownloadStart();
                
                if (!this.DownLoadingGeneral())
                {
                    throw new Exception("DownLoadingGeneral error");
                }

                this.SendEvent_DownloadEnd();                
            }
            catch (Exception e)
            {
                this.SendEvent_DownloadError(null, "Unexpected error: " + e.Message);
                bExistChanges = false;
            }
            finally
            {
                if (bExistChanges)
                    this.SendEvent_DownloadEnd();   
            }

            return bExistChanges;
        }

        /// <summary>
        /// Método que realiza la descarga del fichero zip de plantilla y genera la miniatura.
        /// </summary>
        /// <param name="dtProduct">Tabla con los productos disponibles.</param>
        /// <param name="dtProductInfo">Tabla con información particular del tipo de producto.</param>
        /// <param name="dtStationProductInfo">Tabla con información particular del tipo de producto en la estación.</param>
        /// <param name="strProductCode">Código del producto.</param>
        /// <param name="strUbicacion">Ubicación donde descargar el fichero zip.</param>
        /// <param name="i">Iterador que indica la posición del elemento en la tabla.</param>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        private bool DownloadTemplate(DataTable dtProduct, DataTable dtProductInfo, DataTable dtStationProductInfo, string strProductCode, string strUbicacion, int i)
        {
            bool bModifiedTemplateRM = false;//Indica que se ha modificado la plantilla en relación a la de la estación
            bool bGeneratePrev = false;
            DateTime dtModifiedRM;
            DateTime dtModifiedSM;
            string fecha1 = "";//Fecha del elemento en la estación
            string fecha2 = "";//Fecha del elemento en RM
            DataRow[] productNameFind;            
            string strFileTemplate = string.Empty;
            string strFileStationTemplate = string.Empty;
            string strMiniaturePathServer = "";
            string strThumbnail = "";
            string strTemplate = "";
            FileInfo fi;
            
            // A catalog Path looks like \root\sub\file.zip. Cutting it at the backslash found from
            // index 2 drops the first segment, so the local file becomes
            // strUbicacion\sub\file.zip. An empty Path returns false without downloading anything.
            if (dtProductInfo.Rows[i]["Path"].ToString() != "")
            {
                strFileTemplate = strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                // Rejects a Path that resolves outside the template folder, for example through
                // ..\ segments, before any file is deleted or written.
                if (!IsPathInsideFolder(strFileTemplate, strUbicacion))
                {
                    this.SendEvent_DownloadError(null, "Error downloading template. Product Code:" + dtProductInfo.Rows[i]["CodigoProducto"].ToString() + " Template: " + strFileTemplate);
                    return false;
                }
                // Product row for this code, used later to name the thumbnail; the code is quoted
                // into the filter string.
                productNameFind = dtProduct.Select("CodigoProducto='" + dtProductInfo.Rows[i]["CodigoProducto"].ToString() + "'");

                #region Comprobar si se debe descargar nueva plantilla
                // A template counts as modified in four cases: there is no station table; the
                // station has no row for the code, so indexing [0] throws and the catch decides; a
                // date does not parse; or the station's Modified is earlier than the remote one.
                if (dtStationProductInfo != null)
                {
                    try
                    {
                        if (dtStationProductInfo.Select("CodigoProducto='" + strProductCode + "'")[0]["Path"].ToString() != "")
                        {
                            strFileStationTemplate = strUbicacion + "\\" + dtStationProductInfo.Select("CodigoProducto='" + strProductCode + "'")[0]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                            if (!IsPathInsideFolder(strFileStationTemplate, strUbicacion))
                            {
                                strFileStationTemplate = string.Empty;
                            }
                        }

                        dtModifiedSM = ConverDateTimeString(dtStationProductInfo.Select("CodigoProducto='" + strProductCode + "'")[0]["Modified"].ToString());
                        dtModifiedRM = ConverDateTimeString(dtProductInfo.Rows[i]["Modified"].ToString());
                        fecha1 = dtModifiedSM.ToString(strFormatDate);
                        fecha2 = dtModifiedRM.ToString(strFormatDate);
                        // Station stamp earlier than the remote one means the remote template is
                        // newer.
                        if (String.Compare(fecha1, fecha2) < 0)
                        {
                            bModifiedTemplateRM = true;
                        }
                    }
                    catch (Exception exc)
                    {
                        bModifiedTemplateRM = true;
                        strFileStationTemplate = string.Empty;
                    }
                }
                else
                    bModifiedTemplateRM = true;
                #endregion

                #region Download plantilla
                // Downloads when the file is missing, is newer remotely or has zero bytes.
                // Otherwise the existing file is kept and true is returned without any transfer.
                if (!File.Exists(strFileTemplate) || bModifiedTemplateRM || FileManager.FileSize(strFileTemplate) == 0)
                {                    
                    try
                    {
                        // The target and the station's earlier template are removed first, so
                        // after a failed transfer the existence test above forces a new download
                        // on the next run.
                        if (File.Exists(strFileTemplate))
                        {
                            File.Delete(strFileTemplate);
                        }
                        if (File.Exists(strFileStationTemplate))
                        {
                            File.Delete(strFileStationTemplate);
                        }

                        // Creates the folder that will hold the template before the transfer
                        // writes into it.
                        if (!Directory.Exists(Path.GetDirectoryName(strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1, dtProductInfo.Rows[i]["Path"].ToString().LastIndexOf("\\")))))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1, dtProductInfo.Rows[i]["Path"].ToString().LastIndexOf("\\"))));
                        }
                        if (!bDownloadCD)
                        {
                            // Logs in and closes once per file. strFileDownloading and
                            // iDownloadFileSize are set around the transfer so ftp_OnDownloadFile
                            // can compare the growing local file with the server size, and both
                            // are reset afterwards.
                            ftp.login();
                            ftp.setBinaryMode(false);
                            iDownloadFileSize = ftp.getFileSize(dtProductInfo.Rows[i]["Path"].ToString());
                            strFileDownloading = strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                            ftp.download(dtProductInfo.Rows[i]["Path"].ToString(), strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1), false);
                            strFileDownloading = "";
                            iDownloadFileSize = 0;
                            ftp.close();
                        }
                        else
                        {
                            // A disc copy gives no progress callbacks, so fixed values of 10, 95
                            // and 100 are sent around it. The event is invoked directly here, so a
                            // template-progress handler has to be subscribed.
                            this.onDownloadTemplateFile(10, "");
                            File.Copy(unitCD.DriveLetter + dtProductInfo.Rows[i]["Path"].ToString(), strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1), true);
                            Thread.Sleep(100);
                            this.onDownloadTemplateFile(95, "");
                            // Clears attributes carried over from the disc, such as read-only, so
                            // later deletes and overwrites of the file succeed.
                            new FileInfo(strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1)).Attributes = FileAttributes.Normal;
                            this.onDownloadTemplateFile(100, "");
                            Thread.Sleep(100);
                        }
                        try
                        {
                            // The thumbnail name is the code plus the filtered product name, for
                            // example A12_Mug 10_15.jpg, placed beside the templates.
                            strMiniaturePathServer = strUbicacion + "\\" + NombreMiniatura(strProductCode, productNameFind[0]["Nombre"].ToString());
                            strThumbnail = dtProductInfo.Rows[i]["PathThumbnail"].ToString();
                            strTemplate = strUbicacion + "\\" + dtProductInfo.Rows[i]["Path"].ToString().Substring(dtProductInfo.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                            // An empty PathThumbnail skips the transfer and leads straight to
                            // rendering a preview from the template.
                            if (strThumbnail != "")
                            {
                                if (!bDownloadCD)
                                {
                                    ftp.login();
                                    ftp.setBinaryMode(false);
                                    iDownloadFileSize = ftp.getFileSize(strThumbnail);
                                    strFileDownloading = strThumbnail;
                                    ftp.download(strThumbnail, strMiniaturePathServer, false);
                                    strFileDownloading = "";
                                    iDownloadFileSize = 0;
                                    ftp.close();
                                }
                                else
                                {
                                    this.onDownloadTemplateFile(10, "");
                                    File.Copy(unitCD.DriveLetter + dtProductInfo.Rows[i]["PathThumbnail"].ToString(), strMiniaturePathServer, true);
                                    this.onDownloadTemplateFile(95, "");
                                    Thread.Sleep(100);
                                    new FileInfo(strMiniaturePathServer).Attributes = FileAttributes.Normal;
                                    this.onDownloadTemplateFile(100, "");
                                    Thread.Sleep(100);
                                }
                                // A thumbnail counts only when the file exists and is non-empty;
                                // otherwise one is rendered from the template.
                                if (File.Exists(strMiniaturePathServer))
                                {
                                    fi = new FileInfo(strMiniaturePathServer);
                                    bGeneratePrev = (fi.Length > 0);
                                }
                            }
                        }
                        catch
                        {
                            bGeneratePrev = false;
                        }
                        // Fallback preview rendered from the downloaded template. Its failure is
                        // ignored, so a missing preview does not fail the template.
                        if (!bGeneratePrev)
                        {
                            try
                            {
                                CrearFolleto(strTemplate, strMiniaturePathServer);
                            }
                            catch
                            {
                            }
                        }
                        return true;
                    }
                    catch (Exception exc)
                    {
                        // Closes the FTP session the failed step left open before reporting; the
                        // error event also sets bDownloadError.
                        if (this.ftp != null)
                            this.ftp.close();

                        this.SendEvent_DownloadError(null, "Error downloading template. Product Code:" + dtProductInfo.Rows[i]["CodigoProducto"].ToString() + " Template: " + strFileTemplate + " Description: " + exc.Message);
                        return false;
                    }
                }
                else
                    return true;
                #endregion
            }
            else
                return false;
        }

        /// <summary>
        /// Método que indica si una ruta queda dentro de la carpeta indicada
        /// </summary>
        /// <param name="path">Ruta a comprobar</param>
        /// <param name="folder">Carpeta base</param>
        /// <returns>Devuelve true si la ruta está dentro de la carpeta</returns>
        private static bool IsPathInsideFolder(string path, string folder)
        {
            // Resolves both paths and appends a separator to the folder, so a sibling sharing the
            // prefix does not match. With folder C:\app, the path C:\appdata\x gives false, and
            // C:\app\..\other\f.zip resolves to C:\other\f.zip, also false. An empty folder means
            // the current directory, case is ignored, and any resolution error answers false.
            try
            {
                string fullFolder = Path.GetFullPath(folder.Length == 0 ? "." : folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Método que devuelve el nombre de la miniatura
        /// </summary>
        /// <param name="codigoProducto">Código del producto</param>
        /// <param name="nombre">Nombre del producto</param>
        /// <returns>Devuelve el nombre de la miniatura</returns>
        private string NombreMiniatura(string codigoProducto, string nombre)
        {
            // For example, code A12 and name Mug 10/15 give A12_Mug 10_15.jpg; the code itself is
            // not filtered.
            string nombreMini = "";

            nombre = FiltroCaracteres(nombre);

            nombreMini = String.Format("{0}_{1}.jpg", codigoProducto, nombre);

            return nombreMini;
        }

        /// <summary>
        /// Método que devuelve el path de la miniatura en el servidor
        /// </summary>
        /// <param name="workType">Workype del producto</param>
        /// <param name="codigoProducto">Código del producto</param>
        /// <param name="nombre">Nombre del producto</param>
        /// <returns>Devuelve el Path donde debería de estar ubicada la miniatura en local</returns>
        private string ComponerNombreMiniatura(string workType, string codigoProducto, string nombre)
        {
            // For example, ALBUM, A12 and Mug give
            // \productos\WorkType\ALBUM\Local\Plantillas\A12_Mug.jpg, relative to the application
            // folder.
            string strPath = "";
            string strNombreMiniatura = NombreMiniatura(codigoProducto, nombre);
            strPath = String.Format("\\productos\\WorkType\\{0}\\Local\\Plantillas\\{1}", workType, strNombreMiniatura);
            return strPath;
        }

        /// <summary>
        /// Método que sustituye por '_' los caracteres no válidos en un nombre de fichero
        /// </summary>
        /// <param name="palabra">Texto a filtrar</param>
        /// <returns>Devuelve el texto filtrado</returns>
        public string FiltroCaracteres(string palabra)
        {
            // Replaces every character in Path.InvalidPathChars, plus \ / : + ? < > |, with an
            // underscore, one character at a time; for example Mug 10/15 becomes Mug 10_15. An
            // empty string is returned unchanged.
            ArrayList caracteres = new ArrayList();
            string[] caracteresAdicionales = new string[] { "\\", "/", ":", "+", "?", "<", ">", "|" };

            if (palabra != string.Empty)
            {
                foreach (char caracter in Path.InvalidPathChars)
                {
                    caracteres.Add(caracter.ToString());
                }
                caracteres.AddRange(caracteresAdicionales);
                foreach (string caracter in caracteres)
                {
                    palabra = palabra.Replace(caracter, "_");
                }
            }
            return palabra;
        }

        /// <summary>
        /// Método que comprueba si existen diferencias entre los productos en repositorio compartido y los
        /// existentes en el cliente.
        /// </summary>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        public bool Update(ref string mesage)
        {
            // Drives the update that follows a true NeedToUpdate: confirmation, loading installed
            // products, the download form, the retry prompt, saving results and cleanup. Declining
            // the confirmation counts as success and just discards the download. Any exception
            // discards it too and returns the message with its stack trace.
            try
            {
                bool bProgress = false;

                if (!ShowSelectCheckUpdate())
                {
                    this.DeleteAllFileDownLoad();
                    return true;
                }
                // The installed-product store must be loaded before any generator or deletion
                // runs.
                if (!InitProductosInstalados())
                {
                    throw new Exception("InitProductosInstalados error");
                }

                if (!config.IsOrderViewer)
                {
                    // Binds the table fields to the DataSets that ReadCatalogs filled during
                    // NeedToUpdate.
                    if (!SetDataSet())
                    {
                        throw new Exception("SetDataSet error");
                    }

                    // Shows the download form, which receives this manager. A cancelled dialog
                    // sets bDownloadError and yields false.
                    if (MostrarFormularioDescargas())
                    {
                        bProgress = true;
                    }

                    // After errors the user chooses between retrying and accepting. The choice
                    // goes to OnSaveLog, and accepting clears bDownloadError so that deleting old
                    // products can go ahead below when the form completed.
                    if (bDownloadError)
                    {
                        frmChekDownloadingKiosk frmRedownload = new frmChekDownloadingKiosk();
                        frmRedownload.Title = this.locale.localeRedownLoadAlert;
                        frmRedownload.TextAnswer = this.locale.localeRedownLoad;
                        frmRedownload.TextCancel = this.locale.localeOK;
                        frmRedownload.TextCancel = this.locale.localeCancel;
                        frmRedownload.TopMost = true;
                        if (DialogResult.Cancel == frmRedownload.ShowDialog())
                        {
                            this.bDownloadError = false;
                            this.onSaveLog(false);
                        }
                        else
                        {
                            this.onSaveLog(true);
                        }
                        frmRedownload.Dispose();
                        frmRedownload = null;
                    }
                    else
                    {
                        this.onSaveLog(false);
                    }

                    // SaveNewCatalog runs first, so the downloaded catalog.xml replaces the
                    // station copy whether or not errors remain. Only deleteOldProduct depends on
                    // the flag and on the form having completed.
                    if (SaveNewCatalog() && !this.bDownloadError)
                    {
                        if (bProgress)
                        {
                            deleteOldProduct();
                        }
                    }
                }
                else
                {
                    // Viewer pipeline: loads the per-type XML arrays in place of DataTables.
                    if (!this.ParseXmlIdesk())
                    {
                        throw new Exception("ParseXmlIdesk error");
                    }
                    if (MostrarFormularioDescargas())
                    {
                        bProgress = true;
                    }

                    // Only a completed run without errors deletes stale products and stores the
                    // remote list as the new local reference.
                    if (!this.bDownloadError)
                    {
                        if (bProgress)
                        {
                            deleteOldProduct();
                            this.SaveListaProducosIdesk();
                        }
                    }
                }

                // The unpacked package is no longer needed once results are stored; empty template
                // folders left by deletions are pruned after it is removed.
                this.DeleteAllFileDownLoad();
                deleteAllEmptyFolders();

                // Forms kept as fields are closed and released here, on the success path.
                if (this.frmDownLoadingProducts != null)
                {
                    this.frmDownLoadingProducts.Close();
                    this.frmDownLoadingProducts.Dispose();
                    this.frmDownLoadingProducts = null;
                }
                if (this.frmDownLoadingProductsSimple != null)
                {
                    this.frmDownLoadingProductsSimple.Close();
                    this.frmDownLoadingProductsSimple.Dispose();
                    this.frmDownLoadingProductsSimple = null;
                }
                return true;
            }
            catch (Exception e)
            {
                DeleteAllFileDownLoad();
                mesage = e.Message + e.StackTrace;

                return false;
            }
        }

        /// <summary>
        /// Método que borra los productos que han sido eliminados desde RM
        /// </summary>
        private void deleteOldProduct()
        {
            // Removes installed products whose work type and code key was not recorded in
            // aProductosPermitidos during this run, so it must run after the generators. Prints
            // marked as local are kept. For albums, compositions and gifts, the template file is
            // deleted first when it lies inside the application folder. Each work type has its own
            // try block, so a failure in one does not stop the others.
            int cantidad = 0;
            Producto[] productos = null;
            try
            {
                productos = pInstalled.ObtenerProductos("PRINT");
                if (productos != null && productos.Length > 0)
                {
                    cantidad = productos.Length - 1;
                    for (int j = cantidad; j > -1; j--)
                    {
                        // For example, a station print coded P3 is removed unless a PRINTP3 key
                        // was added during the run.
                        if (!aProductosPermitidos.Contains("PRINT" + productos[j].Codigo))
                        {
                            if (!productos[j].EsProductoLocal)
                            {
                                pInstalled.EliminarProducto(productos[j].Info);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                productos = pInstalled.ObtenerProductos("ALBUM");
                if (productos != null && productos.Length > 0)
                {
                    cantidad = productos.Length - 1;
                    for (int j = cantidad; j > -1; j--)
                    {
                        if (!aProductosPermitidos.Contains("ALBUM" + productos[j].Codigo))
                        {
                            if (File.Exists(strApplicationPath + productos[j].PathPlantilla) && IsPathInsideFolder(strApplicationPath + productos[j].PathPlantilla, strApplicationPath))
                            {
                                try
                                {
                                    // A file that cannot be deleted is ignored, and the product
                                    // entry is still removed.
                                    File.Delete(strApplicationPath + productos[j].PathPlantilla);
                                }
                                catch
                                {
                                }
                            }
                            pInstalled.EliminarProducto(productos[j].Info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            try
            {
                productos = pInstalled.ObtenerProductos("COMPOSITION");
                if (productos != null && productos.Length > 0)
                {
                    cantidad = productos.Length - 1;
                    for (int j = cantidad; j > -1; j--)
                    {
                        if (!aProductosPermitidos.Contains("COMPOSITION" + productos[j].Codigo))
                        {
                            if (File.Exists(strApplicationPath + productos[j].PathPlantilla) && IsPathInsideFolder(strApplicationPath + productos[j].PathPlantilla, strApplicationPath))
                            {
                                try
                                {
                                    File.Delete(strApplicationPath + productos[j].PathPlantilla);
                                }
                                catch
                                {
                                }
                            }
                            pInstalled.EliminarProducto(productos[j].Info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            try
            {
                productos = pInstalled.ObtenerProductos("GIFT");
                if (productos != null && productos.Length > 0)
                {
                    cantidad = productos.Length - 1;
                    for (int j = cantidad; j > -1; j--)
                    {
                        if (!aProductosPermitidos.Contains("GIFT" + productos[j].Codigo))
                        {
                            if (File.Exists(strApplicationPath + productos[j].PathPlantilla) && IsPathInsideFolder(strApplicationPath + productos[j].PathPlantilla, strApplicationPath))
                            {
                                try
                                {
                                    File.Delete(strApplicationPath + productos[j].PathPlantilla);
                                }
                                catch
                                {
                                }
                            }
                            pInstalled.EliminarProducto(productos[j].Info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Método que borra los ficheros descargados
        /// </summary>
        private void DeleteAllFileDownLoad()
        {
            // Deletes the Downloads folder recursively; errors such as a locked file are
            // swallowed, so some files may remain.
            try
            {
                if (Directory.Exists(strPathDownloads))
                {
                    Directory.Delete(strPathDownloads, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Método que muestra el formulario selector de descargas
        /// </summary>
        /// <returns>Devuelve true o false si se realizará la descarga o no.</returns>
        private bool ShowSelectCheckUpdate()
        {
            // Modal, topmost confirmation dialog. Only DialogResult.OK counts as consent, and any
            // other way of closing it declines.
            bool bResult;
            frmChekDownloadingKiosk frmDownLoading = new frmChekDownloadingKiosk();
            frmDownLoading.Title = this.locale.localeTitleChek;
            frmDownLoading.TextAnswer = this.locale.localeAnswer;
            frmDownLoading.TextCancel = this.locale.localeOK;
            frmDownLoading.TextCancel = this.locale.localeCancel;
            frmDownLoading.TopMost = true;
            if (frmDownLoading.ShowDialog() == DialogResult.OK)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }
            frmDownLoading.Dispose();
            frmDownLoading = null;
            return bResult;
        }

        /// <summary>
        /// Método que granzera la lógica para crear los productos
        /// </summary>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        private bool DownLoadingGeneral()
        {
            //Generamos los productos de cada WorkType
            generateCarpetaProducts();
            // Folders come first because generateCarpetaProducts fills
            // hNoDownloadTemplatesFolderID, which the album, composition and gift generators
            // consult.
            generatePrint();
            generateAlbum();
            generateComposition();
            generateGift();
            generateFixedCosts();
            return true;
        }

        /// <summary>
        /// Muestra el formulario de descargar y las va realizando
        /// </summary>
        /// <returns>Devuelve true si se ha bajado correctamente o false en caso contrario.</returns>
        private bool MostrarFormularioDescargas()
        {
            // Shows the simplified download form modally and wires its end and cancel callbacks to
            // bDownloadError. Returns false when the dialog is cancelled or throws, and true
            // otherwise.
            try
            {
                //Mostrar opción de descargas
                bool bProgress = false;
                int iWaint = 0;

                // The form gets this manager, the localized texts and the productos folder.
                this.frmDownLoadingProductsSimple = new KioskDownloadCatalogSimple(this, this.locale,Path.Combine( this.strApplicationPath , "productos"));
                this.frmDownLoadingProductsSimple.TopMost = true;

                this.frmDownLoadingProductsSimple.ThreadDownloadEnd += new KioskDownloadCatalogSimple.delegateThreadDownloadEnd(frmDownLoadingProductsSimple_ThreadDownloadEnd);
                this.frmDownLoadingProductsSimple.UserCancelDonwload += new KioskDownloadCatalogSimple.delegateDownloadCancelUser(frmDownLoadingProductsSimple_UserCancelDonwload);
                
                if (DialogResult.Cancel == this.frmDownLoadingProductsSimple.ShowDialog())
                {
                    this.bDownloadError = true;                        
                    return false;
                }

                bProgress = true;
                for (; (iWaint < 10) && (!bProgress); iWaint++)
                {
                    if (!this.bDownloadError)
                        bProgress = true;
                    else
                        Thread.Sleep(500);
                }
            
                return bProgress;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Guarda el catalog generado en /productos
        /// </summary>
        /// <returns>Devuelve true si ha salido correcto y false en caso contrario</returns>
        private bool SaveNewCatalog()
        {
            // Overwrites productos\catalog.xml with the downloaded one, which makes its LastUpdate
            // the station's reference for the next compareCatalogs. On failure it shows the
            // exception and raises the error event, which sets bDownloadError.
            try
            {
                string strPath = Path.Combine(strPathDownloads , "catalog.xml" );
                File.Copy(strPath, strStationPath + "\\productos\\catalog.xml",true);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + exc.StackTrace);
                this.SendEvent_DownloadError(null, "Error copiando catalog.xml" + exc.Message);
                return false;
            }
        }

        /// <summary>
        ///  Método que controla la traducción
        /// </summary>
        /// <returns>True si todo ha ido bien false en caso contrario</returns>
        private bool Translate()
        {
            // Loads the localization dictionary, switches to the language code given to the
            // constructor and copies each literal into the locale object by key. A missing file
            // returns false, and NeedToUpdate treats that as an error.
            Diccionario diccionario = new Diccionario();
            string RutaXML = "";

            try
            {
                RutaXML = this.strApplicationPath + "\\cfg\\DownloadCatalog\\KioskDownloadCatalogLocalization.xml";

                if (!System.IO.File.Exists(RutaXML))
                {
                    return false;
                }


                diccionario.Load(RutaXML);
                diccionario.SetLang(strLancode);

                // Used later as a format string that receives the downloaded and total sizes as
                // its two arguments.
                locale.localeDownloadProgressText = diccionario.Literal("DowloadCatatalog_LocaleDownloadProgressText");
                locale.localeAlbumTitle = diccionario.Literal("DowloadCatatalog_AlbumTitle");
                locale.localeCaptionNoConnection = diccionario.Literal("DowloadCatatalog_CaptionNoConnection");
                locale.localeCompositionTitle = diccionario.Literal("DowloadCatatalog_CompositionTitle");
                locale.localeContinue = diccionario.Literal("DowloadCatatalog_Continue");
                locale.localeFormTitle = diccionario.Literal("DowloadCatatalog_FormTitle");
                locale.localeGiftTitle = diccionario.Literal("DowloadCatatalog_GiftTitle");
                locale.localeInit = diccionario.Literal("DowloadCatatalog_Init");
                locale.localeLogHeaderName = diccionario.Literal("DowloadCatatalog_LogHeaderName");
                locale.localeLogHeaderOK = diccionario.Literal("DowloadCatatalog_LogHeaderOK");
                locale.localeMessageDownloadError = diccionario.Literal("DowloadCatatalog_MessageDownloadError");
                locale.localeMessageNoConnection = diccionario.Literal("DowloadCatatalog_MessageNoConnection");
                locale.localePrintTitle = diccionario.Literal("DowloadCatatalog_PrintTitle");
                locale.localeProduct = diccionario.Literal("DowloadCatatalog_Product");
                locale.localeProgressDownload = diccionario.Literal("DowloadCatatalog_ProgressDownload");
                locale.localeProgressProduct = diccionario.Literal("DowloadCatatalog_ProgressProduct");
                locale.localeShowLog = diccionario.Literal("DowloadCatatalog_ShowLog");
                locale.localeShowProgress = diccionario.Literal("DowloadCatatalog_ShowProgress");
                locale.localeUnknown = diccionario.Literal("DowloadCatatalog_Unknown");
                locale.localeUpdating = diccionario.Literal("DowloadCatatalog_Updating");

                locale.localeTitleChek = diccionario.Literal("DowloadCatatalog_Check_Title");
                locale.localeAnswer = diccionario.Literal("DowloadCatatalog_Check_Text");
                locale.localeOK = diccionario.Literal("DowloadCatatalog_Check_OK");
                locale.localeCancel = diccionario.Literal("DowloadCatatalog_Check_Cancel");

                locale.localeCarpeta = diccionario.Literal("DowloadCatatalog_Folder");
                locale.localeFixedCost = diccionario.Literal("DowloadCatatalog_FixedCost");

                locale.localeStartProgram = diccionario.Literal("DowloadCatatalog_SV_localeStartProgram");
                locale.localeEndProgram = diccionario.Literal("DowloadCatatalog_SV_localeEndProgram");
                locale.localeStartProduct = diccionario.Literal("DowloadCatatalog_SV_localeStartProduct");
                locale.localeEndProduct = diccionario.Literal("DowloadCatatalog_SV_localeEndProduct");
                locale.localeTemplateEnd = diccionario.Literal("DowloadCatatalog_SV_localeTemplateEnd");
                locale.localeError = diccionario.Literal("DowloadCatatalog_SV_localeError");
                locale.localeHeaderError = diccionario.Literal("DowloadCatatalog_SV_localeHeaderError");
                locale.localeHeaderHistory = diccionario.Literal("DowloadCatatalog_SV_localeHeaderHistory");
                locale.localeDetalles = diccionario.Literal("DowloadCatatalog_SV_localeDetalles");
                locale.localeViewDettalles = diccionario.Literal("DowloadCatatalog_SV_localeViewDettalles");

                locale.localeRedownLoad = diccionario.Literal("DowloadCatatalog_SV_localeRedownLoad");
                locale.localeRedownLoad = diccionario.Literal("DowloadCatatalog_SV_localeRedownLoad");
                locale.localeRedownLoadAlert = diccionario.Literal("DowloadCatatalog_SV_localeRedownLoadAlert");

                locale.localeColumID = diccionario.Literal("DowloadCatatalog_SV_localeColumID");
                locale.localeColumWorkType = diccionario.Literal("DowloadCatatalog_SV_localeColumName");
                locale.localeColumName = diccionario.Literal("DowloadCatatalog_SV_localeColumWorkType");
                locale.localeColumCode = diccionario.Literal("DowloadCatatalog_SV_localeColumCode");
                locale.localeColumAction = diccionario.Literal("DowloadCatatalog_SV_localeColumAction");
                locale.localeColumDescription = diccionario.Literal("DowloadCatatalog_SV_localeColumDescription");
                locale.localeColumDate = diccionario.Literal("DowloadCatatalog_SV_localeColumDate");
                locale.localeMinimizar = diccionario.Literal("DowloadCatatalog_SV_localeMinimizar");

                return true;

            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Obtiene la configuración que permite descargar el catálogo de repositorio compartido.
        /// </summary>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        private bool ObtenerConfiguracion()
        {
            // Loads catalog.cfg and the web-service URLs, then copies the lab ID, dealer ID and
            // lab name into fields. A null config or URL file returns false, and so does any
            // exception.
            try
            {
                config = Fenvavik.StationManager.ProductsConfig.Config.LoadConfig(strStationPath + strCatalogPath);
                if (config != null)
                {
                    // A per-type value of -1 means not set, and it inherits the global
                    // DeleteRemoteProducts as 1 or 0. For example, global true with album at -1
                    // gives album 1, so existing albums keep the station's prices, while a print
                    // value of 0 still lets remote prices in.
                    int i = 0;

                    if (config.DeleteRemoteProducts)
                    {
                        i = 1;
                    }

                    if (config.DeleteRemoteProductsPrint == -1)
                    {
                        config.DeleteRemoteProductsPrint = i;
                    }

                    if (config.DeleteRemoteProductsAlbum == -1)
                    {
                        config.DeleteRemoteProductsAlbum = i;
                    }

                    if (config.DeleteRemoteProductsGift == -1)
                    {
                        config.DeleteRemoteProductsGift = i;
                    }

                    if (config.DeleteRemoteProductsComposition == -1)
                    {
                        config.DeleteRemoteProductsComposition = i;
                    }
                }

                UrlWebServices URLWebServ = null;

                URLWebServ = LoadURLWebServices();

                if (URLWebServ == null)
                    return false;

                if (config == null)
                    return false;

                this.urlProductServices = URLWebServ.UrlProductService;
                this.urlManagementServices = URLWebServ.UrlManagementService;
                this.urlOrderServices = URLWebServ.UrlOrderService;

                this.IdLaboratory = config.IDLaboratory;
                this.dealerID = (ulong)config.DealerID;
                this.strLabName = config.LabName;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Método que carga la URL de los web services
        /// </summary>
        /// <returns>Interfaz de los web services</returns>
        private UrlWebServices LoadURLWebServices()
        {
            // Reads URLWebServices.xml under cfg through ConfigManager, with a key string as the
            // second argument. Any load failure is rethrown, and ObtenerConfiguracion's catch
            // turns it into false.
            string strpath;

            strpath = strStationPath + strURLWebPath;

            try
            {
                UrlWebServices urlWebServClass = (UrlWebServices)ConfigManager.Load(strpath, "<CONFIG_KEY>", typeof(UrlWebServices));


                return urlWebServClass;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Método que realiza la descarga del paquete de productos en repositorio compartido.
        /// </summary>
        /// <returns>Devuelve true si el proceso se ha ejecutado correctamente.</returns>
        private bool downloadCatalog()
        {
            // Instance file transfer protocol.
            ftp = new FTPFactory();
            // A new FTP object is created on each check, and later template and icon downloads
            // reuse it, so this method must run before any generator.
            ftp.OnDownloadFile += new FTPFactory.OnDownloadProgress(ftp_OnDownloadFile);
            ftp.OnCancelled += new FTPFactory.OnUploadCancelled(ftp_OnCancelled);

            try
            {
                // The Downloads folder is recreated here because NeedToUpdate has just removed it.
                if (!Directory.Exists(strPathDownloads))
                {
                    Directory.CreateDirectory(strPathDownloads);
                }

                string strLocalDownload = Path.Combine(strPathDownloads, "catalog.zip");

                #region Get catalog from CD
                // Obtain hard and Cd drives
                aUnits = Unit.GetAvailableUnits(fenvavik.utils.FileManagement.DriveType.CDRom);

                // Find hard drive for copy the file.
                for (int i = 0; i < aUnits.Length && !bDownloadCD; i++)
                {
                    // The first CD drive whose root holds catalog.zip wins. The loop stops once
                    // bDownloadCD is set, and the zip is copied into Downloads with its attributes
                    // cleared.
                    if (File.Exists(aUnits[i].DriveLetter + "catalog.zip"))
                    {
                        if (File.Exists(strStationPath + "\\bin\\catalog.zip"))
                        {
                            File.Delete(strStationPath + "\\bin\\catalog.zip");
                        }
                        File.Copy(aUnits[i].DriveLetter + "catalog.zip", strLocalDownload, true);
                        new FileInfo(strLocalDownload).Attributes = FileAttributes.Normal;
                        this.unitCD = aUnits[i];
                        this.bDownloadCD = true;
                    }                    
                }
                #endregion

                // Host, port and credentials come from catalog.cfg. The remote file is the dealer
                // folder joined with DownloadFile; for example, folder Shop and file catalog.zip
                // give Shop\catalog.zip.
                if (!this.bDownloadCD)
                {
                	// It sets the valors for FTP (ip, port, login &pass) access.                    
                    ftp.setRemoteHost(config.IP);
                    ftp.setRemotePass(config.Password);
                    ftp.setRemotePort(config.Port);
                    ftp.setRemoteUser(config.Login);

                    ftp.login();

                    ftp.setBinaryMode(false);
                    ftp.download(Path.Combine(GetNameFolderDealer(), config.DownloadFile), strLocalDownload, false);
                    ftp.close();
                }

                // Both sources end up as Downloads\catalog.zip, which is unpacked in place to
                // yield catalog.xml, batch.xml or the viewer's XML files.
                fenvavik.utils.ZipFile zip = new fenvavik.utils.ZipFile(strLocalDownload, strPathDownloads);
                zip.unZip();
                
                return true;
            }
            catch (Exception exc)
            {
                // Errors close the session and go through the error event, which sets
                // bDownloadError; the caller only sees false.
                if (ftp != null)
                    ftp.close();

                this.SendEvent_DownloadError(null, "Error downloading the catalog files. Description:" + exc.Message);

                return false;
            }
        }

        /// <summary>
        /// Método que se encarga de compara el catalog.xml de la estación con el nuevo descargado
        /// </summary>
        /// <returns>Devuelve true si se ha realizado correctamente la compración o false si ha surgido algún problema</returns>
        private bool compareCatalogs()
        {
            // Decides whether to update by comparing the first-row LastUpdate of the Laboratorio
            // table in the downloaded and station catalogs. It returns true when the station has
            // no catalog, when the remote stamp is later, or when catalogAccion.xml records a
            // failed run with retry requested. In that retry case bRetry is set and the codes of
            // actions with ActionId 2 are loaded per work type, so the generators skip them. A
            // code listed twice for one type makes Hashtable.Add throw, and NeedToUpdate reports
            // that.
            bRetry = false;
            DataSet dsRemote = new DataSet();
            DataSet dsHistorialCarga = new DataSet();
            DataSet dsStation = new DataSet();
            DataTable dtStatonLaboratory = null;
            DataTable dtRemoteLaboratory = null;
            DateTime dtRemote;
            DateTime dtStation;
            
            string date1 = "";
            string date2 = "";

            string strPath = Path.Combine(strPathDownloads , "catalog.xml");
            dsRemote.ReadXmlSchema(strPath);
            dsRemote.ReadXml(strPath);
            dtRemoteLaboratory = dsRemote.Tables["Laboratorio"];

            // Convert.ToDateTime uses the current culture; a missing Laboratorio table or row
            // throws to the caller.
            dtRemote = Convert.ToDateTime(dtRemoteLaboratory.Rows[0]["LastUpdate"].ToString());

            #region Comparacion de catalogos
            if (File.Exists(strStationPath + "\\productos\\catalog.xml"))
            {
                dsStation.ReadXmlSchema(strStationPath + "\\productos\\catalog.xml");
                dsStation.ReadXml(strStationPath + "\\productos\\catalog.xml");
                dtStatonLaboratory = dsStation.Tables["Laboratorio"];
                dtStation = Convert.ToDateTime(dtStatonLaboratory.Rows[0]["LastUpdate"].ToString());
                date1 = dtStation.ToString(strFormatDate);
                date2 = dtRemote.ToString(strFormatDate);
                // Both stamps become yyMMddHHmmss strings, so an equal or older remote stamp falls
                // through to the retry check.
                if (string.Compare(date1, date2) < 0)
                {
                    return true;
                }
                else
                {
                    string strCatalogFileAccion = strStationPath + "\\productos\\catalogAccion.xml";
                    if (File.Exists(strCatalogFileAccion))
                    {
                        HistoryDownload historyDown = new HistoryDownload();
                        historyDown = (HistoryDownload)ConfigManager.Load(strCatalogFileAccion, typeof(HistoryDownload));
                        if (historyDown.Error && historyDown.Retry)
                        {
                            bRetry = true;
                            HistoryAction historyaction = new HistoryAction();
                            foreach (HistoryAction h in historyDown.Actions)
                            {
                                if (h.ActionId == 2)
                                {
                                    // WorType is compared upper-cased, so Albums and ALBUMS both
                                    // match; other values are ignored.
                                    if (h.WorType.ToUpper() == "ALBUMS")
                                    {
                                        htDownloadedAlbums.Add(h.Code,h);
                                    }
                                    else if (h.WorType.ToUpper() == "COMPOSITIONS")
                                    {
                                        htDownloadedCompositions.Add(h.Code, h);
                                    }
                                    else if (h.WorType.ToUpper() == "GIFTS")
                                    {
                                        htDownloadedGifts.Add(h.Code, h);
                                    }
                                    else if (h.WorType.ToUpper() == "PRINTS")
                                    {
                                        htDownloadedPrints.Add(h.Code, h);
                                    }
                                }
                            }
                            return true;
                        }
                    }
                }
                // Equal dates and no pending retry mean there is nothing to update.
                return false;
            }
            return true;
            #endregion
        }

        /// <summary>
        /// Metodo que lee los catálogos y los almacena en dataset ds
        /// </summary>
        /// <returns>Devuelve true o false si la lectura se ha realizado correctamente o no.</returns>
        private bool ReadCatalogs()
        {
            // The downloaded catalog.xml is required, and its schema is read first so column types
            // come from it. The station catalog and batch.xml are optional; when absent,
            // dsStationCatalog stays without tables and dsBatches stays null.
            try
            {
                dsCatalog = new DataSet();

                
                // Set paths for Catalog.xml and batch.xml
                string strPathCatDownloads = Path.Combine(strPathDownloads, "catalog.xml");
                string strPathBatchDownloads = Path.Combine(strPathDownloads, "batch.xml");


                dsCatalog.ReadXmlSchema(strPathCatDownloads);
                dsCatalog.ReadXml(strPathCatDownloads);

                if (File.Exists(strApplicationPath + "\\productos\\catalog.xml"))
                {
                    dsStationCatalog.ReadXmlSchema(strApplicationPath + "\\productos\\catalog.xml");
                    dsStationCatalog.ReadXml(strApplicationPath + "\\productos\\catalog.xml");
                }
                if (File.Exists(strPathBatchDownloads))
                {
                    dsBatches = new DataSet();
                    dsBatches.ReadXmlSchema(strPathBatchDownloads);
                    dsBatches.ReadXml(strPathBatchDownloads);

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Método que borra todas las carpetas vacias
        /// </summary>
        private void deleteAllEmptyFolders()
        {
            // Prunes the album, composition and gift template trees; prints have no template
            // folder.
            deleteEmptyFolders(strApplicationPath + ALBUMPATH + "\\Plantillas\\");
            deleteEmptyFolders(strApplicationPath + COMPOSITIONPATH + "\\Plantillas\\");
            deleteEmptyFolders(strApplicationPath + GIFTPATH + "\\Plantillas\\");
        }

        /// <summary>
        /// Método que elimina las carpetas vacias en las plantillas.
        /// </summary>
        /// <param name="strTemplateFolder">Directorio que contiene las plantillas.</param>
        private void deleteEmptyFolders(string strTemplateFolder)
        {
            // A folder counts as empty when it has no subfolders and no .fenvavik-af or
            // .fenvavik-tf files. Other files do not keep it, and the recursive delete removes
            // them too. Subfolders that are not empty are visited first, so a chain collapses
            // bottom-up: with Plantillas\A\B where B is empty, B is deleted inside the call for A,
            // which then finds A empty and deletes it. The three Plantillas roots are never
            // deleted, and errors quietly end the pass for that folder.
            try
            {
                //Recorre de forma recursiva cada una de las carpetas
                string[] carpetas = Directory.GetDirectories(strTemplateFolder);
                for (int i = 0; i < carpetas.Length; i++)
                {
                    if (Directory.GetDirectories(carpetas[i]).Length == 0 && Directory.GetFiles(carpetas[i], "*.fenvavik-af").Length == 0 && Directory.GetFiles(carpetas[i], "*.fenvavik-tf").Length == 0)
                    {
                        try
                        {
                            Directory.Delete(carpetas[i], true);
                        }
                        catch (Exception exc)
                        {
                        }
                    }
                    else
                    {
                        deleteEmptyFolders(carpetas[i]);
                    }
                }
                // The roots are recognised by exact text, so the strings compared here must match
                // the form deleteAllEmptyFolders passes in.
                if ((Directory.GetDirectories(strTemplateFolder).Length == 0 && Directory.GetFiles(strTemplateFolder, "*.fenvavik-af").Length == 0 && Directory.GetFiles(strTemplateFolder, "*.fenvavik-tf").Length == 0) &&
                    (strTemplateFolder != strApplicationPath + ALBUMPATH + "\\Plantillas\\" && (strTemplateFolder != strApplicationPath + COMPOSITIONPATH + "\\Plantillas\\" && strTemplateFolder != strApplicationPath + GIFTPATH + "\\Plantillas\\")))
                {
                    try
                    {
                        Directory.Delete(strTemplateFolder, true);
                    }
                    catch (Exception exc)
                    {
                    }
                }
            }
            catch { }
        }





        /// <summary>
        /// Carga dentro de los objetos del DataSet
        /// </summary>
        /// <returns></returns>
        private bool SetDataSet()
        {
            // Binds the table fields by name. DataTableCollection returns null for an absent name,
            // so missing tables leave null fields instead of failing, and the result is false only
            // on an unexpected exception.
            try
            {  
                dtLaboratorio = dsCatalog.Tables["Laboratorio"];
                dtProducto = dsCatalog.Tables["Producto"];
                dtPrint = dsCatalog.Tables["Print"];
                dtAlbum = dsCatalog.Tables["Album"];
                dtGift = dsCatalog.Tables["Gift"];
                dtComposition = dsCatalog.Tables["Composition"];
                dtUpload = dsCatalog.Tables["Upload"];
                dtPrecios = dsCatalog.Tables["Precios"];
                dtCarpetaProducto = dsCatalog.Tables["CarpetaProducto"];
                dtProdCarpetaProducto = dsCatalog.Tables["Producto-CarpetaProducto"];
                dtCFijo = dsCatalog.Tables["CFijo"];
                dtCFijoFamilias = dsCatalog.Tables["CFijoFamilias"];
                dtCFijoWorkTypes = dsCatalog.Tables["CFijoWorkTypes"];
                dtCFijoProductos = dsCatalog.Tables["CFijoProductos"];

                dtStationAlbum = dsStationCatalog.Tables["Album"];
                dtStationGift = dsStationCatalog.Tables["Gift"];
                dtStationComposition = dsStationCatalog.Tables["Composition"];
                dtStationCarpetaProducto = dsStationCatalog.Tables["CarpetaProducto"];
                try
                {                    
                    dtFolderLanguage = dsCatalog.Tables["FolderLanguage"];
                    dtProductLanguage = dsCatalog.Tables["ProductLanguage"];
                }
                catch
                {
                }

                try
                {
                    // Batch tables exist only when ReadCatalogs found batch.xml.
                    if (dsBatches != null)
                    {
                        dtBatch = dsBatches.Tables["Batch"];
                        dtLayout = dsBatches.Tables["Layout"];
                        dtProductBatch =  dsBatches.Tables["ProductBatch"];
                    }
                }
                catch{}
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Método que inicializa los productos instalados
        /// </summary>
        /// <returns>true o false si se ha inicializado correctamente</returns>
        private bool InitProductosInstalados()
        {            
            // Loads the local configuration from cfg\Local and the installed products from
            // productos, sharing one trace context. Failures go through the error event and return
            // false.
            try
            {
                ContextoTraza contexTraza = new ContextoTraza();
                ConfiguracionLocal config = new ConfiguracionLocal(contexTraza);
                config.Cargar(strApplicationPath + "\\cfg\\Local");
                pInstalled = new ProductosInstalados( contexTraza , config );
                pInstalled.Cargar(strApplicationPath + "\\productos");
                return true;
            }
            catch (Exception exc)
            {
                this.SendEvent_DownloadError(null, "Error initiating the installed products. Description: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Método que borra los directorios obsoletos que no se encuentran en RM
        /// </summary>
        /// <param name="cpLocales">Directorio de prouctos locales</param>
        /// <param name="cpRemotas">Directorio de productos remotos</param>
        private void deleteRemoteFolders(CarpetaProducto[] cpLocales, CarpetaProducto[] cpRemotas)
        {
            // For each local folder, the folder is kept if a remote folder has the same IDCarpeta
            // or if the local one is flagged Local. Otherwise its directory is deleted
            // recursively, ignoring errors, and the finally block removes its Colecciones XML even
            // when the directory delete failed. Null slots in the remote array are skipped.
            bool bFind = false;
            for (int i = 0; i < cpLocales.Length; i++)
            {
                for (int j = 0; j < cpRemotas.Length && !bFind; j++)
                {
                    if ((cpRemotas[j] != null && cpLocales[i].IDCarpeta == cpRemotas[j].IDCarpeta) || cpLocales[i].Local)
                    {
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    try
                    {
                        try
                        {
                            Directory.Delete(strApplicationPath + cpLocales[i].PathCarpeta, true);
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        if (File.Exists(strApplicationPath + COLECCIONESPATH + "\\" + cpLocales[i].IDCarpeta + ".xml"))
                        {
                            File.Delete(strApplicationPath + COLECCIONESPATH + "\\" + cpLocales[i].IDCarpeta + ".xml");
                        }
                    }
                }
                // Reset before testing the next local folder.
                bFind = false;
            }
        }

        /// <summary>
        /// Linear search by exact code. The first match wins, and null means the product is new to
        /// the station.
        /// </summary>
        private Producto searchStationProduct(string strCod, Producto[] prod)
        {
            for (int i = 0; i < prod.Length; i++)
            {
                if (prod[i].Codigo == strCod)
                    return prod[i];
            }
            return null;
        }

        /// <summary>
        /// Removes station products whose code is absent from the catalog list, except those whose
        /// Remoto is LOCAL. Album, composition and gift templates are deleted when they lie inside
        /// the application folder, and the finally block removes the product from the store even
        /// when the file delete failed.
        /// </summary>
        private void deleteRemoteProducts(Producto[] prodStation, Producto[] prodCatalog)
        {
            bool bFind = false;
            for (int i = 0; i < prodStation.Length; i++)
            {
                for (int j = 0; j < prodCatalog.Length; j++)
                {
                    if (prodStation[i].Codigo == prodCatalog[j].Codigo)
                    {
                        bFind = true;
                        break;
                    }
                }

                if (!bFind && prodStation[i].Remoto != "LOCAL")
                {
                    try
                    {
                        if (prodStation[i].WorkType == "ALBUM")
                        {
                            try
                            {
                                if (IsPathInsideFolder(strApplicationPath + prodStation[i].PathPlantilla, strApplicationPath))
                                    File.Delete(strApplicationPath + prodStation[i].PathPlantilla);
                            }
                            catch
                            {
                            }
                        }
                        else if (prodStation[i].WorkType == "COMPOSITION")
                        {
                            try
                            {
                                if (IsPathInsideFolder(strApplicationPath + prodStation[i].PathPlantilla, strApplicationPath))
                                    File.Delete(strApplicationPath + prodStation[i].PathPlantilla);
                            }
                            catch
                            {
                            }
                        }
                        else if (prodStation[i].WorkType == "GIFT")
                        {
                            try
                            {
                                if (IsPathInsideFolder(strApplicationPath + prodStation[i].PathPlantilla, strApplicationPath))
                                    File.Delete(strApplicationPath + prodStation[i].PathPlantilla);
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        pInstalled.EliminarProducto(prodStation[i].Info);
                    }
                }

                bFind = false;
            }
        }

        /// <summary>
        /// Método que crea las carpetas de productos y colecciones
        /// </summary>
        private void generateCarpetaProducts()
        {
            // Rebuilds product folders and collections from the CarpetaProducto table. Each row
            // becomes a CarpetaProducto saved as Colecciones\<id>.xml, gets a
            // Plantillas\Folder\<id> directory and has its icon fetched when it changed. The
            // method also records folders that skip template downloads, and at the end deletes
            // local folders missing from the remote list.
            this.ftp.OnDownloadFile += new FTPFactory.OnDownloadProgress(ftp_OnDownloadFile);
            DataRow[] arrDT;
            string pathPlantilla = "";
            bool bChange = false;
            // Rows before this index are skipped: 7 normally, 1 when the lab uses RemoteManager.
            // With 10 rows and RemoteManager false, rows 7 to 9 are processed.
            int maxC = 7;

            CarpetaProducto[] cpLocales = null;
            // Filled in processing order through temp, not by row index. Slots never reached stay
            // null, and deleteRemoteFolders skips them.
            CarpetaProducto[] cpRemotas = new CarpetaProducto[dtCarpetaProducto.Rows.Count - 1];
            int iMaxValue = 0;
            int temp = 0;

            //Comprobar si existe la carpeta. De no existir se crea la carpeta.
            try
            {
                if (!Directory.Exists(strApplicationPath + COLECCIONESPATH))
                {
                    Directory.CreateDirectory(strApplicationPath + COLECCIONESPATH);
                }
            }
            catch (Exception exc)
            {
            }

            try
            {
                // A missing column or a non-boolean value counts as false.
                bRemoteManager = (bool)dtLaboratorio.Rows[0]["RemoteManager"];
            }
            catch
            {
                bRemoteManager = false;
            }

            if (bRemoteManager)
                maxC = 1;
            else
                maxC = 7;

            // Existing local folders, read before any XML is rewritten so their translations can
            // be carried over.
            cpLocales = fenvavik.OrderLabManager.Tablas.CarpetaProducto.CargarColecciones(strApplicationPath + COLECCIONESPATH);

            iMaxValue = dtCarpetaProducto.Rows.Count;
            for (int reccorer = maxC; reccorer < dtCarpetaProducto.Rows.Count; reccorer++)
            {
                this.incProduct++;

                #region Generar carpetas

                // Chooses the target tree: collections go to Colecciones, and otherwise Ancestro
                // 3, 4 or 5, or a path containing albumes, gift or composition, picks the album,
                // gift or composition Plantillas folder.
                if ((bool)dtCarpetaProducto.Rows[reccorer]["Coleccion"])
                {
                    pathPlantilla = strApplicationPath + COLECCIONESPATH;
                }
                else if (dtCarpetaProducto.Rows[reccorer]["Ancestro"].ToString() == "3" ||
                    dtCarpetaProducto.Rows[reccorer]["PathCarpeta"].ToString().IndexOf( "albumes") != -1)
                {
                    pathPlantilla = strApplicationPath + ALBUMPATH + "\\Plantillas\\";
                }
                else if (dtCarpetaProducto.Rows[reccorer]["Ancestro"].ToString() == "4" || 
                    dtCarpetaProducto.Rows[reccorer]["PathCarpeta"].ToString().IndexOf("gift" ) != -1)
                {
                    pathPlantilla = strApplicationPath + GIFTPATH + "\\Plantillas\\";
                }
                else if (dtCarpetaProducto.Rows[reccorer]["Ancestro"].ToString() == "5" || 
                    dtCarpetaProducto.Rows[reccorer]["PathCarpeta"].ToString().IndexOf("composition" ) != -1)
                {
                    pathPlantilla = strApplicationPath + COMPOSITIONPATH + "\\Plantillas\\";
                }
                this.iProgress++;
                if (this.iProgress == 100)
                    this.iProgress = 99;

                if (pathPlantilla != "")
                {
                    try
                    {
                        CarpetaProducto cp = new CarpetaProducto();
                        if ((bool)dtCarpetaProducto.Rows[reccorer]["Coleccion"])
                            cp.Coleccion = true;

                        cp.IDCarpeta = (int)dtCarpetaProducto.Rows[reccorer]["Id"];
                        cp.IDAncestro = (int)dtCarpetaProducto.Rows[reccorer]["Ancestro"];
                        cp.Titulo = dtCarpetaProducto.Rows[reccorer]["Titulo"].ToString();
                        cp.Descripcion = dtCarpetaProducto.Rows[reccorer]["Descripcion"].ToString();
                        int iOrder = 0;
                        try
                        {
                            iOrder = int.Parse(dtCarpetaProducto.Rows[reccorer]["Orden"].ToString());
                        }
                        catch
                        {
                        }

                        cp.Orden = iOrder;

                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(reccorer, iMaxValue), cp);
                        }
                        catch (Exception exc)
                        {
                        }


                        try
                        {
                            // A row with DownloadTemplates false marks the folder, so album,
                            // composition and gift products inside it keep their templates as they
                            // are. A missing column throws and is ignored, which leaves the
                            // default.
                            if (!(bool)dtCarpetaProducto.Rows[reccorer]["DownloadTemplates"])
                            {
                                cp.DownloadTemplates = false;
                                if (!this.hNoDownloadTemplatesFolderID.ContainsKey(cp.IDCarpeta))
                                    this.hNoDownloadTemplatesFolderID.Add(cp.IDCarpeta,cp);
                            }
                        }
                        catch (Exception exc)
                        {                           
                        }

                        // With RemoteManager, paths are built from the ID; for example folder 42
                        // gives \productos\Colecciones\Folder\42, with the icon at
                        // @miniaturacarpeta.png inside it. Otherwise the catalog's own path and
                        // icon are prefixed with \productos.
                        if (bRemoteManager)
                            cp.PathCarpeta = COLECCIONESPATH + "Folder\\" + cp.IDCarpeta;
                        else
                            cp.PathCarpeta = "\\productos" + dtCarpetaProducto.Rows[reccorer]["PathCarpeta"].ToString();

                        if (bRemoteManager)
                            cp.PathIcono = COLECCIONESPATH + "Folder\\" + cp.IDCarpeta + "\\@miniaturacarpeta.png";
                        else
                            cp.PathIcono = "\\productos" + dtCarpetaProducto.Rows[reccorer]["PathIcono"].ToString();


                        cpRemotas[temp] = cp;

                        if (!Directory.Exists(pathPlantilla + "\\Folder\\" + cp.IDCarpeta))
                        {
                            Directory.CreateDirectory(pathPlantilla + "\\Folder\\" + cp.IDCarpeta);
                        }

                        bChange = false;
                        #region Find product translate
                        // With DownloadBlockMultilanguage, the translation stored locally for this
                        // folder ID is kept. The FolderLanguage rows are used only when no local
                        // translation exists, or when the block is off.
                        if (config.DownloadBlockMultilanguage)
                        {
                            if (cpLocales != null)
                            {
                                for (int tempCpLocals = 0; tempCpLocals < cpLocales.Length && !bChange; tempCpLocals++)
                                {
                                    if (cpLocales[tempCpLocals].IDCarpeta == cp.IDCarpeta)
                                    {
                                        cp.TraduccionCarpeta = cpLocales[tempCpLocals].TraduccionCarpeta;
                                        bChange = true;
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Find other language for the same folder
                        if ((!bChange && config.DownloadBlockMultilanguage) || !config.DownloadBlockMultilanguage)
                        {
                            try
                            {
                                // Builds one FolderLangClass per language row. Any error, such as
                                // a missing FolderLanguage table, leaves the translation as it
                                // was.
                                arrDT = dtFolderLanguage.Select("IdFolder='" + cp.IDCarpeta + "'");
                                if (arrDT != null && arrDT.Length > 0)
                                {
                                    ArrayList arrResult = new ArrayList();
                                    for (int k = 0; k < arrDT.Length; k++)
                                    {
                                        fenvavik.OrderLabManager.Tablas.FolderLangClass folderLan = new fenvavik.OrderLabManager.Tablas.FolderLangClass();

                                        folderLan.langCode = arrDT[k]["LangCode"].ToString();
                                        folderLan.folderDescription = arrDT[k]["FolderDescription"].ToString();
                                        folderLan.folderName = arrDT[k]["FolderName"].ToString();

                                        arrResult.Add(folderLan);
                                    }

                                    cp.TraduccionCarpeta = new fenvavik.OrderLabManager.Tablas.TraduccionCarpeta();
                                    cp.TraduccionCarpeta.FolderLangClass = (fenvavik.OrderLabManager.Tablas.FolderLangClass[])arrResult.ToArray(typeof(fenvavik.OrderLabManager.Tablas.FolderLangClass));
                                }
                            }
                            catch { }
                        }
                        #endregion

                        #region Almacenar carpetas del producto
                        try
                        {
                            // Saved before the icon step, so the XML is written even when the icon
                            // download below fails.
                            ConfigManager.Save(strApplicationPath + COLECCIONESPATH + "\\" + cp.IDCarpeta + ".xml", cp);
                        }
                        catch
                        {
                        }
                        #endregion

                        #region Comprobación de carpetas descargadas para mostrar mensaje de descarga
                        bChange = false;
                        try
                        {
                            // Compares Modified in the station and remote rows at the same index,
                            // so both tables are expected to list folders in the same order. A
                            // missing station row or an unparseable date counts as changed, and so
                            // does a missing icon file.
                            if ((String.Compare(DateTime.Parse(dtStationCarpetaProducto.Rows[reccorer]["Modified"].ToString()).ToString(strFormatDate), DateTime.Parse(dtCarpetaProducto.Rows[reccorer]["Modified"].ToString()).ToString(strFormatDate)) < 0))
                            {
                                bChange = true;
                            }

                            if (!File.Exists(pathPlantilla + "\\Folder\\" + cp.IDCarpeta + "\\@miniaturacarpeta.png"))
                            {
                                bChange = true;
                            }
                        }
                        catch
                        {
                            bChange = true;
                        }
                        #endregion

                        #region Descarga de carpetas
                        if (bChange)
                        {
                            this.SendEvent_DownloadProductsStart(this.incProduct, cp);
                            // The icon comes from the CD drive or over FTP, using the same session
                            // and progress fields as templates.
                            if (bDownloadCD)
                            {
                                File.Copy(unitCD.DriveLetter + dtCarpetaProducto.Rows[reccorer]["PathIcono"].ToString(), pathPlantilla + "\\Folder\\" + cp.IDCarpeta + "\\@miniaturacarpeta.png", true);
                                new FileInfo(pathPlantilla + "\\Folder\\" + cp.IDCarpeta + "\\@miniaturacarpeta.png").Attributes = FileAttributes.Normal;
                            }
                            else
                            {
                                ftp.login();
                                ftp.setBinaryMode(false);
                                iDownloadFileSize = ftp.getFileSize(dtCarpetaProducto.Rows[reccorer]["PathIcono"].ToString());
                                strFileDownloading = pathPlantilla + "\\Folder\\" + cp.IDCarpeta + "\\@miniaturacarpeta.png";
                                ftp.download(dtCarpetaProducto.Rows[reccorer]["PathIcono"].ToString(), strFileDownloading, false);
                                ftp.close();
                            }
                        }
                        #endregion
                    }
                    catch (Exception e)
                    {
                        // A failing folder is reported and flagged, and the loop goes on with the
                        // next row.
                        this.SendEvent_DownloadError(null, "Error generating product folder: " + dtCarpetaProducto.Rows[reccorer]["PathCarpeta"].ToString() + " Description: " + e.Message);
                        this.bDownloadError = true;
                    }
                    // temp advances for every row that reached this block, whether it succeeded or
                    // failed.
                    temp++;
                }
                #endregion
            }

            //Borrar las carpetas que no existen en el catalog.xml
            try
            {
                // Runs after all rows, so every remote ID is already in cpRemotas when folders are
                // compared.
                if (cpLocales != null)
                {
                    deleteRemoteFolders(cpLocales, cpRemotas);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Método que crea los productos Print
        /// </summary>
        private void generatePrint()
        {
            // Merges remote prints into the installed store. New codes are stored as read from the
            // catalog. For existing codes, the attributes, product data and order are replaced.
            // Prices are copied only when DeleteRemoteProductsPrint is 0, production data only
            // when DownloadBlockProductionMethod is off, and the station's availability is
            // restored when DownloadBlockProduct is set.
            Producto[] prod = pInstalled.ObtenerProductos("PRINT");
            Producto productoInstalado = null;
            // The interpreter combines the product, print, price, language and folder-link tables
            // with the lab name and production method.
            ProductoPRINT[] remoteConfig = fenvavik.OrderLabManager.Products.Print.interpretarCatalogo(dtProducto, dtPrint, dtPrecios, dtProductLanguage, config.LabName, config.ProductionMethod, dtProdCarpetaProducto);
            bool bWasDisponible = false;
            int iMaxValue = 0;
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;

                    productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                    // Added before the retry check, so retried codes still count as present for
                    // deleteOldProduct.
                    aProductosPermitidos.Add("PRINT" + remoteConfig[i].Codigo);
                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                    if (this.bRetry && htDownloadedPrints.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch (Exception exc)
                        {
                        }                    

                        if (productoInstalado == null)
                        {
                            this.pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                        }
                        else
                        {
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DeleteRemoteProductsPrint == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }
                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;
                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }

                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }

                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }

        /// <summary>
        /// Método que crea los costes fijos
        /// </summary>
        private void generateFixedCosts()
        {
            // Replaces the station's fixed costs wholesale: every stored item is removed, one cost
            // is added per catalog row according to its Tipo, and the catalog is saved once at the
            // end. A Tipo other than workTypes, Families or Products adds nothing, but still
            // raises start and end events.
            int iCountProgress = 0;  
            int iMaxValue = 0;

            CatalogoCostesFijos fixedCost = null;
            Fenvavik.Util.Traza.ContextoTraza ctTraza = new Fenvavik.Util.Traza.ContextoTraza();
            fixedCost = new QuataTo.Entidades.Facturacion.CatalogoCostesFijos(ctTraza);
            fixedCost.Cargar(strApplicationPath + "\\cfg\\Local");
            // Empties the list by removing the first item until the count reaches zero.
            while (fixedCost.Items.Count > 0)
            {
                fixedCost.EliminarCosteFijo((QuataTo.Entidades.Facturacion.CosteFijoBase)fixedCost.Items[0]);
            }

            fenvavik.OrderLabManager.Tablas.CFijos[] cFijos = fenvavik.OrderLabManager.Tablas.CFijos.interpretarCatalogo(dtCFijo);

            if (cFijos != null && cFijos.Length > 0)
            {
                iMaxValue = cFijos.Length;
            }
            string[] tempWorkType;
            string[] tempFamilia;
            string[] tempProducto;
            // A null interpretation is treated as an empty list, which leaves the station with no
            // fixed costs after the save.
            foreach (fenvavik.OrderLabManager.Tablas.CFijos productoRM in (cFijos != null ? cFijos : new fenvavik.OrderLabManager.Tablas.CFijos[0]))
            {
                try
                {
                    this.SendEvent_DownloadProductsProgress(this.GetPercent(iCountProgress, iMaxValue), productoRM);
                }
                catch (Exception exc)
                {
                }
                this.incProduct++;

                this.SendEvent_DownloadProductsStart(this.incProduct, productoRM);
                switch (productoRM.Tipo)
                {
                    case "workTypes":
                        DataRow[] findWorkTypes = dtCFijoWorkTypes.Select("IDCFijos = " + productoRM.IdCFijos);
                        tempWorkType = new string[findWorkTypes.Length];
                        for (int j = 0; j < findWorkTypes.Length; j++)
                        {
                            // Maps catalog names to work types: COPIAS becomes PRINT, ALBUMES
                            // becomes ALBUM, and anything else is just upper-cased. For example,
                            // rows copias and Gift give PRINT and GIFT.
                            if (findWorkTypes[j]["WorkType"].ToString().ToUpper().Equals("COPIAS"))
                            {
                                tempWorkType[j] = "PRINT";
                            }
                            else if (findWorkTypes[j]["WorkType"].ToString().ToUpper().Equals("ALBUMES"))
                            {
                                tempWorkType[j] = "ALBUM";
                            }
                            else
                            {
                                tempWorkType[j] = findWorkTypes[j]["WorkType"].ToString().ToUpper();
                            }
                        }
                        // Valor is turned into text and parsed back with the current culture by
                        // decimal.Parse.
                        fixedCost.AgregarCosteFijoPorWorkType(productoRM.Codigo, productoRM.CodigoFacturacion, productoRM.Descripcion, decimal.Parse(productoRM.Valor.ToString()), productoRM.Habilitado, tempWorkType);
                        break;
                    case "Families":
                        // Families are passed as the IDFamilias values of the linked rows.
                        DataRow[] findFamilias = dtCFijoFamilias.Select("IDCFijos = " + productoRM.IdCFijos);
                        tempFamilia = new string[findFamilias.Length];
                        for (int j = 0; j < findFamilias.Length; j++)
                        {
                            tempFamilia[j] = findFamilias[j]["IDFamilias"].ToString();
                        }
                        fixedCost.AgregarCosteFijoPorFamilia(productoRM.Codigo, productoRM.CodigoFacturacion, productoRM.Descripcion, decimal.Parse(productoRM.Valor.ToString()), productoRM.Habilitado,tempFamilia);
                        break;
                    case "Products":
                        // Products are passed as the Producto values of the linked rows.
                        DataRow[] findProductos = dtCFijoProductos.Select("IDCFijos = " + productoRM.IdCFijos);
                        tempProducto = new string[findProductos.Length];
                        for (int j = 0; j < findProductos.Length; j++)
                        {
                            tempProducto[j] = findProductos[j]["Producto"].ToString();
                        }
                        fixedCost.AgregarCosteFijoPorProducto(productoRM.Codigo, productoRM.CodigoFacturacion, productoRM.Descripcion, decimal.Parse(productoRM.Valor.ToString()), productoRM.Habilitado, tempProducto);
                        break;
                }

                this.SendEvent_DownloadProductsEnd(this.incProduct, productoRM);

                
                iCountProgress++;
            }
            // The result is written only here, after every row has been added.
            fixedCost.Almacenar();
        }

        /// <summary>
        /// Método que crea los productos Album
        /// </summary>
        private void generateAlbum()
        {
            // Merges remote albums as generatePrint does, and also handles templates. Template and
            // thumbnail paths are set from the album row, and the template zip is fetched unless
            // the folder opted out. For existing albums, UltimaActualizacion takes the row's
            // Modified date once DownloadTemplate succeeds. dtAlbum rows are indexed with the same
            // i as the interpreted array, so the interpreter must return albums in table order.
            Producto[] prod = pInstalled.ObtenerProductos("ALBUM");
            Producto productoInstalado = null;
            ProductoALBUM[] remoteConfig = fenvavik.OrderLabManager.Products.Album.interpretarCatalogo(dtProducto, dtAlbum, dtPrecios, dtProductLanguage, config.LabName, config.ProductionMethod, dtProdCarpetaProducto);

            bool bWasDisponible = false;
            string templateAlbum = strApplicationPath + ALBUMPATH + "Plantillas";
            this.iProgress = 0;
            int iMaxValue = 0;
            Application.DoEvents();
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length  ;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;
                    aProductosPermitidos.Add("ALBUM" + remoteConfig[i].Codigo);

                    
                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                    if (this.bRetry && htDownloadedAlbums.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch { }
                        productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                        if (productoInstalado == null)
                        {
                            if (dtAlbum.Rows[i]["Path"].ToString() != "")
                            {
                                // For example, a row Path of \root\sub\a.zip gives
                                // \productos\WorkType\Album\Local\Plantillas\sub\a.zip, relative
                                // to the application folder.
                                remoteConfig[i].Info.Producto.PathPlantilla = ALBUMPATH + "Plantillas\\" + dtAlbum.Rows[i]["Path"].ToString().Substring(dtAlbum.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                                remoteConfig[i].Info.Producto.PathMiniatura = ComponerNombreMiniatura("ALBUM", remoteConfig[i].Codigo, remoteConfig[i].Nombre);
                            }

                            pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                            
                            // The new album is stored before its template is fetched, and the end
                            // event follows whether or not the download succeeded.
                            if (!this.hNoDownloadTemplatesFolderID.ContainsKey(remoteConfig[i].IDCarpeta))
                            {
                                this.DownloadTemplate(dtProducto, dtAlbum, dtStationAlbum, remoteConfig[i].Codigo, templateAlbum, i);
                                this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);                            
                            }
                            else
                            {
                                this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);                            
                            }
                        }
                        else
                        {

                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            // Kept so DownloadBlockMultilanguage can restore the station's
                            // translation after the remote product replaces it.
                            QuataTo.Entidades.Productos.Almacenamiento.EstadoProductoTraduccion traduccionAnterior = productoInstalado.Info.Producto.TraduccionProducto;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DownloadBlockMultilanguage)
                            {
                                productoInstalado.Info.Producto.TraduccionProducto = traduccionAnterior;
                            }
                            if (this.config.DeleteRemoteProductsAlbum == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                                // Upselling travels with prices, so both stay local when the
                                // per-type delete switch is 1.
                                productoInstalado.Info.Producto.Upselling = remoteConfig[i].Upselling;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }

                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }

                            if (dtAlbum.Rows[i]["Path"].ToString() != "")
                            {
                                productoInstalado.Info.Producto.PathPlantilla = ALBUMPATH + "Plantillas\\" + dtAlbum.Rows[i]["Path"].ToString().Substring(dtAlbum.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                                productoInstalado.Info.Producto.PathMiniatura = ComponerNombreMiniatura("ALBUM", remoteConfig[i].Codigo, remoteConfig[i].Nombre);
                            }

                            productoInstalado.Orden = remoteConfig[i].Orden;                                                                        
                            
                            if (!hNoDownloadTemplatesFolderID.ContainsKey(remoteConfig[i].IDCarpeta))
                            {
                                // A failed download raises no end event for this album, but the
                                // product is still saved below.
                                if (this.DownloadTemplate(dtProducto, dtAlbum, dtStationAlbum, remoteConfig[i].Codigo, templateAlbum, i))
                                {
                                    try
                                    {
                                        productoInstalado.Info.Producto.UltimaActualizacion = ConverDateTimeString(dtAlbum.Rows[i]["Modified"].ToString());
                                    }
                                    catch { }

                                    productoInstalado.Info.Producto.PathPlantilla = ALBUMPATH + "Plantillas\\" + dtAlbum.Rows[i]["Path"].ToString().Substring(dtAlbum.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);

                                    this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                                }
                            }
                            else
                            {
                                SendEvent_DownloadProductsEnd(incProduct, remoteConfig[i]);
                            }

                            // Saved in every case, with the refreshed date only when the template
                            // step succeeded.
                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }
                    }
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }

        /// <summary>
        /// Método que crea los productos Composition
        /// </summary>
        private void generateComposition()
        {
            // Same template-aware merge as generateAlbum, applied to compositions, without the
            // translation carry-over.
            Producto[] prod = pInstalled.ObtenerProductos("COMPOSITION");
            Producto productoInstalado = null;
            ProductoCOMPOSITION[] remoteConfig = fenvavik.OrderLabManager.Products.Composition.interpretarCatalogo(dtProducto, dtComposition, dtPrecios, dtProductLanguage, config.LabName, config.ProductionMethod, dtProdCarpetaProducto);
            bool bWasDisponible;
            string templateComposition = strApplicationPath + COMPOSITIONPATH + "Plantillas";
            this.iProgress = 0;
            int iMaxValue = 0;
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;

                    productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                    aProductosPermitidos.Add("COMPOSITION" + remoteConfig[i].Codigo);
                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);

                    if (this.bRetry && htDownloadedCompositions.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch { }
                        if (productoInstalado == null)
                        {

                            if (dtComposition.Rows[i]["Path"].ToString() != "")
                            {
                                remoteConfig[i].Info.Producto.PathPlantilla = COMPOSITIONPATH + "Plantillas\\" + dtComposition.Rows[i]["Path"].ToString().Substring(dtComposition.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                                remoteConfig[i].Info.Producto.PathMiniatura = ComponerNombreMiniatura("COMPOSITION", remoteConfig[i].Codigo, remoteConfig[i].Nombre);
                            }

                            pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                            // The template is fetched after the new product is stored, and its
                            // result does not change the end event that follows.
                            if (!this.hNoDownloadTemplatesFolderID.ContainsKey(remoteConfig[i].IDCarpeta))
                            {
                                this.DownloadTemplate(dtProducto, dtComposition, dtStationComposition, remoteConfig[i].Codigo, templateComposition, i);
                            }
                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                        }
                        else
                        {
                            this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DeleteRemoteProductsComposition == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                                productoInstalado.Info.Producto.Upselling = remoteConfig[i].Upselling;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }
                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }

                            if (dtComposition.Rows[i]["Path"].ToString() != "")
                            {
                                productoInstalado.Info.Producto.PathPlantilla = COMPOSITIONPATH + "Plantillas\\" + dtComposition.Rows[i]["Path"].ToString().Substring(dtComposition.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                                productoInstalado.Info.Producto.PathMiniatura = ComponerNombreMiniatura("COMPOSITION", remoteConfig[i].Codigo, remoteConfig[i].Nombre);
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;
                            if (!hNoDownloadTemplatesFolderID.ContainsKey(remoteConfig[i].IDCarpeta))
                            {
                                // Only a successful template step updates the date and raises the
                                // end event for an existing composition.
                                if (this.DownloadTemplate(dtProducto, dtComposition, dtStationComposition, remoteConfig[i].Codigo, templateComposition, i))
                                {
                                    try
                                    {
                                        productoInstalado.Info.Producto.UltimaActualizacion = ConverDateTimeString(dtComposition.Rows[i]["Modified"].ToString());
                                    }
                                    catch { }

                                    productoInstalado.Info.Producto.PathPlantilla = COMPOSITIONPATH + "Plantillas\\" + dtComposition.Rows[i]["Path"].ToString().Substring(dtComposition.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);

                                    this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);

                                }
                            }
                            else
                            {
                                SendEvent_DownloadProductsEnd(incProduct, remoteConfig[i]);
                            }

                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }
                    }
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }

        /// <summary>
        /// Método que crea los productos Gift
        /// </summary>
        private void generateGift()
        {
            // Same template-aware merge as generateComposition, applied to gifts.
            Producto[] prod = pInstalled.ObtenerProductos("GIFT");
            Producto productoInstalado = null;
            ProductoGIFT[] remoteConfig = fenvavik.OrderLabManager.Products.Gift.interpretarCatalogo(dtProducto, dtGift, dtPrecios, dtProductLanguage, config.LabName, config.ProductionMethod, dtProdCarpetaProducto);
            bool bWasDisponible = false;
            string templateGift = strApplicationPath + GIFTPATH + "Plantillas";
            this.iProgress = 0;
            int iMaxValue = 0;
            if (remoteConfig != null)
            {
                iMaxValue = remoteConfig.Length;
                for (int i = 0; i < remoteConfig.Length; i++)
                {
                    this.incProduct++;
                    productoInstalado = searchStationProduct(remoteConfig[i].Codigo, prod);
                    aProductosPermitidos.Add("GIFT" + remoteConfig[i].Codigo);
                    this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);

                    if (this.bRetry && htDownloadedGifts.Contains(remoteConfig[i].Codigo))
                    {
                        this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                    }
                    else
                    {
                        try
                        {
                            this.SendEvent_DownloadProductsProgress(this.GetPercent(i, iMaxValue), remoteConfig[i]);
                        }
                        catch (Exception exc)
                        {
                        }

                        if (productoInstalado == null)
                        {
                            if (dtGift.Rows[i]["Path"].ToString() != "")
                            {
                                remoteConfig[i].Info.Producto.PathPlantilla = GIFTPATH + "Plantillas\\" + dtGift.Rows[i]["Path"].ToString().Substring(dtGift.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                                remoteConfig[i].Info.Producto.PathMiniatura = ComponerNombreMiniatura("GIFT", remoteConfig[i].Codigo, remoteConfig[i].Nombre);
                            }

                            pInstalled.AlmacenarProducto(remoteConfig[i].Info);
                            // The template is skipped for gifts in folders that opted out of
                            // template downloads.
                            if (!this.hNoDownloadTemplatesFolderID.ContainsKey(remoteConfig[i].IDCarpeta))
                            {
                                this.DownloadTemplate(dtProducto, dtGift, dtStationGift, remoteConfig[i].Codigo, templateGift, i);
                            }
                            this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                        }
                        else
                        {
                            this.SendEvent_DownloadProductsStart(this.incProduct, remoteConfig[i]);
                            productoInstalado.Info.Atributos = remoteConfig[i].Info.Atributos;
                            bWasDisponible = productoInstalado.Info.Producto.Disponible;
                            productoInstalado.Info.Producto = remoteConfig[i].Info.Producto;
                            if (this.config.DeleteRemoteProductsGift == 0)
                            {
                                productoInstalado.Info.Precios = remoteConfig[i].Info.Precios;
                                productoInstalado.Info.Producto.Upselling = remoteConfig[i].Upselling;
                            }
                            if (!this.config.DownloadBlockProductionMethod)
                            {
                                productoInstalado.Info.Produccion = remoteConfig[i].Info.Produccion;
                            }
                            if (this.config.DownloadBlockProduct)
                            {
                                productoInstalado.Info.Producto.Disponible = bWasDisponible;
                            }

                            if (dtGift.Rows[i]["Path"].ToString() != "")
                            {
                                productoInstalado.Info.Producto.PathPlantilla = GIFTPATH + "Plantillas\\" + dtGift.Rows[i]["Path"].ToString().Substring(dtGift.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);
                                productoInstalado.Info.Producto.PathMiniatura = ComponerNombreMiniatura("GIFT", remoteConfig[i].Codigo, remoteConfig[i].Nombre);
                            }
                            productoInstalado.Orden = remoteConfig[i].Orden;

                            if (!hNoDownloadTemplatesFolderID.ContainsKey(remoteConfig[i].IDCarpeta))
                            {
                                if (this.DownloadTemplate(dtProducto, dtGift, dtStationGift, remoteConfig[i].Codigo, templateGift, i))
                                {
                                    try
                                    {
                                        productoInstalado.Info.Producto.UltimaActualizacion = ConverDateTimeString(dtGift.Rows[i]["Modified"].ToString());
                                    }
                                    catch { }

                                    productoInstalado.Info.Producto.PathPlantilla = GIFTPATH + "Plantillas\\" + dtGift.Rows[i]["Path"].ToString().Substring(dtGift.Rows[i]["Path"].ToString().IndexOf("\\", 2) + 1);

                                    this.SendEvent_DownloadProductsEnd(this.incProduct, remoteConfig[i]);
                                }
                            }
                            else
                            {
                                SendEvent_DownloadProductsEnd(incProduct, remoteConfig[i]);
                            }

                            pInstalled.AlmacenarProducto(productoInstalado.Info);
                        }
                    }
                    this.iProgress++;
                    if (this.iProgress == 100)
                        this.iProgress = 99;
                }
            }
        }

        /// <summary>
        /// Método que devuelve el porciento de progreso de la descarga
        /// </summary>
        /// <param name="Progress">Progreso de la descarga</param>
        /// <param name="Cantidad">Cuantía total de la descarga</param>
        /// <returns>Devuelve el porciento de progreso</returns>
        private int GetPercent(int Progress, int Cantidad)
        {
            // Scales Progress to a 0-100 share of Cantidad; for example 3 of 8 gives 300 / 8 =
            // 37.5, truncated to 37. A zero count becomes 1, and a zero Progress also becomes 1,
            // so the first item shows a small non-zero value: 0 of 8 gives 12. Results are clamped
            // to 0..100.
            double porciento = 1;
            try
            {
                if (Cantidad == 0)
                {
                    Cantidad = 1;
                }
                if (Progress == 0)
                {
                    Progress = 1;
                }
                porciento = Progress * 100.0;
                porciento = porciento / Cantidad;

                if (porciento > 100)
                {
                    porciento = 100;
                }
                if (porciento < 0)
                {
                    porciento = 0;
                }
                return (int)porciento;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Método que se ejecuta cuando termina el hilo que actualiza la BD (control viejo)
        /// </summary>
        /// <param name="connectionOK">Variable que devuelve si la conexión con el server ha sido correcta</param>
        private void frmDownLoadingProducts_ThreadDownloadEnd(Boolean connectionOK)
        {
            // Callback from the older form: a failed connection marks the run as failed.
            bDownloadError = !connectionOK;
        }

        /// <summary>
        /// Método que se ejecuta cuando se termina el hilo que actualiza la BD (control nuevo)
        /// </summary>
        /// <param name="connectionOK">Variable que devuelve si la conexión con el server ha sido correcta</param>
        private void frmDownLoadingProductsSimple_ThreadDownloadEnd(bool connectionOK)
        {
            // Callback from the simplified form: a failed connection marks the run as failed,
            // which Update reads after the dialog closes.
            this.bDownloadError = !connectionOK;
        }

        /// <summary>
        /// Envía el evento de progreso de la descarga
        /// </summary>
        /// <param name="iProgress">Progreso de la descarga</param>
        /// <param name="strFile">Fichero descargado</param>
        private void ftp_OnDownloadFile(int iProgress, string strFile)
        {
            // Ignores callbacks while no file is registered in strFileDownloading, then reports
            // progress from the local file size; for example 1500 of 6000 bytes gives 150000 /
            // 6000 = 25. The arithmetic here is 64-bit, and any error while reading the file goes
            // through the error event.
            if (this.strFileDownloading != "")
            {
                try
                {
                    Int32 tempIProgress;
                    if (!File.Exists(this.strFileDownloading))
                        return;

                    FileInfo fi = new FileInfo(this.strFileDownloading);

                    this.iDownloadProgress = fi.Length;
                    if (this.onDownloadTemplateFile != null)
                    {
                        Int64 i = (iDownloadFileSize == 0) ? 0 : (Int64)(fi.Length * 100 / (Int64)iDownloadFileSize);
                        string strProgress = "";

                        try
                        {
                            strProgress = String.Format(this.locale.localeDownloadProgressText, fenvavik.utils.Strings.FormatSize((ulong)fi.Length, null, 2, true), fenvavik.utils.Strings.FormatSize((ulong)iDownloadFileSize, null, 2, true));
                        }
                        catch (Exception exc)
                        {
                        }

                        try
                        {
                            // Handler exceptions and conversion failures are swallowed, so
                            // progress reporting cannot break the transfer.
                            tempIProgress = Int32.Parse(i.ToString());
                            this.onDownloadTemplateFile(tempIProgress, strProgress);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception exc)
                {
                    this.SendEvent_DownloadError(strFile, "Error downloading file:" + strFile + "Description: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Método que se ejecuta cuando se cancela la descarga por FTP
        /// </summary>
        private void ftp_OnCancelled()
        {
        }

        private void frmDownLoadingProductsSimple_UserCancelDonwload()
        {
            // A user cancel counts as an error, so Update shows the retry prompt and skips
            // deleting old products.
            this.bDownloadError = true;
        }

        /// <summary>
        /// Método encargado de crear el folleto a partir de la plantilla
        /// </summary>
        /// <param name="pathTemplate">Ubicación de la plantilla</param>
        /// <param name="pathImage">Ubicación de la miniatura que se desea salvar</param>
        /// <returns>Devuelve true o false si se ha realizado correctamente o no el proceso.</returns>
        private bool CrearFolleto(string pathTemplate, string pathImage)
        {
            #region Crear Folleto
            // Opens the template as an album, takes the summary thumbnail and saves a clone to
            // pathImage; the clone keeps the image usable after the album is disposed. A missing
            // template or any error returns false, and an empty pathImage opens the album without
            // saving anything.
            try
            {
                Image imagen = null;
                if (!System.IO.File.Exists(pathTemplate))
                {
                    return false;
                }

                using (LectorAlbum rdaAlbum = new LectorAlbum(true))
                {
                    #region Crear miniatura
                    using (Fenvavik.ImageAlbum.Album album = rdaAlbum.LeerAlbum(pathTemplate))
                    {
                        if (pathImage != string.Empty)
                        {
                            SumarioAlbum s = album.ObtenerSumario();
                            imagen = (Image)s.ImagenMiniatura.Clone();
                            imagen.Save(pathImage);
                        }
                    }
                    #endregion
                }
                return true;
            }
            catch
            {
                return false;
            }
            #endregion
        }

        #endregion
    }
}
