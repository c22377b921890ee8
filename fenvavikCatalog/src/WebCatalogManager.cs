using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;

using fenvavik.PRBDManager;

using fenvavik.utils;
using fenvavik.utils.Diagnostic;
using fenvavik.utils.Database;
using fenvavik.PRBDManager.Products;
using fenvavik.PRBDManager.Prints;
using fenvavik.PRBDManager.Prizes;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.ListProducts;
using fenvavik.ProductModel.Tablas;
using fenvavik.PRBDManager.Compositions;
using fenvavik.ProductModel.Products;
using fenvavik.ProductWebServices;
using fenvavik.ManagementWebServices;
using fenvavik.ProductModel;
using fenvavik.PRBDManager.FolderStructs;
using FTP = fenvavik.utils.FTP;

namespace fenvavik.Catalog
{
    /// <summary>
    /// Administra la descarga y gestión de productos del catálogo
    /// </summary>
    public class WebCatalogManager
    {
        private string strPathToDownload = "";

        private ProductWebServices.ProductWebServices wsProduct;
        private ManagementWebServices.ManagementWebServices wsManagement;
        private AccessDatabase bd;
        private CatalogConfig cfg;

        private FTP.FTPFactory ftpDealer;
        private FTP.FTPFactory ftpManufacturer;

        private UInt64 dealerID;

        private string urlProductServices;
        private string urlManagementServices;

        private string sDataFolder;
        private bool bColecciones;

        private DownloadTemplate frmDownload = null;
        

        private bool bCancelDownload;
        private Thread thDownloadTemplate;
        private int wsTimeout = 60000; //timeout por defecto del servicio web

        private int iDownloadProgress;
        private long iDownloadFileSize;
        private Product oProduct;

        private ListaProductos listProductRemota = null;
        private WebCatalogManagerLocalization locale;

        //Eventos de descarga
        public delegate void OnDownloadCatalogStart();
        private OnDownloadCatalogStart downloadStartHandler;
        public event OnDownloadCatalogStart OnDownloadStart
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadStartHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadStartHandler -= value; }
        }

        public delegate void OnDownloadCatalogEnd();
        private OnDownloadCatalogEnd downloadEndHandler;
        public event OnDownloadCatalogEnd OnDownloadEnd
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadEndHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadEndHandler -= value; }
        }

        public delegate void OnDownloadCatalogProductStart(int iLength,object product);
        private OnDownloadCatalogProductStart downloadProductsStartHandler;
        public event OnDownloadCatalogProductStart OnDownloadProductsStart
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadProductsStartHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadProductsStartHandler -= value; }
        }

        public delegate void OnDownloadCatalogProductProgress(int iProgress, object product);
        private OnDownloadCatalogProductProgress downloadProductsHandler;
        public event OnDownloadCatalogProductProgress OnDownloadProducts
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadProductsHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadProductsHandler -= value; }
        }

        public delegate void OnDownloadCatalogProductEnd(int iLength, object product);
        private OnDownloadCatalogProductEnd downloadProductsEndHandler;
        public event OnDownloadCatalogProductEnd OnDownloadProductsEnd
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadProductsEndHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadProductsEndHandler -= value; }
        }

        public delegate void OnDownloadCatalogProductError(object product,string errormessage);
        private OnDownloadCatalogProductError downloadProductsErrorHandler;
        public event OnDownloadCatalogProductError OnDownloadProductsError
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadProductsErrorHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadProductsErrorHandler -= value; }
        }

        public delegate void OnDownloadTemplateEnded(bool error, Product prod);
        private OnDownloadTemplateEnded downloadTemplateEndHandler;
        public event OnDownloadTemplateEnded OnDownloadTemplateEnd
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadTemplateEndHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadTemplateEndHandler -= value; }
        }

        public delegate void OnDownloadTemplate(int iProgress, string strFile);
        private OnDownloadTemplate downloadTemplateFileHandler;
        public event OnDownloadTemplate OnDownloadTemplateFile
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { downloadTemplateFileHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { downloadTemplateFileHandler -= value; }
        }

        private bool useProxyServer = false;
        private string proxyServerAddress;
        private int proxyServerPort;
        private string proxyServerUser;
        private string proxyServerPassword;

        /// <summary>
        /// Constructor vacío
        /// </summary>
        public WebCatalogManager()
        {
            
            locale = new WebCatalogManagerLocalization();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cfg">Configuración del catálogo</param>
        /// <param name="bd">BBDD</param>
        /// <param name="urlProductServices">Ruta al servidor de servicios web de productos</param>
        /// <param name="urlManagementServices">Ruta al servidor de servicios web de gestión</param>
        /// <param name="dealerID">Id del distribuidor</param>
        /// <param name="bColecciones">Si hay que descargar las colecciones</param>
        /// <param name="sDataFolder">Sistema de ficheros</param>
        /// <param name="pTimeout">Timeout del servicio web</param>

        public WebCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices, UInt64 dealerID, bool bColecciones, string sDataFolder, int pTimeout)
        {


            this.cfg = cfg;
            this.bd = bd;
            this.dealerID = dealerID;
            this.urlProductServices = urlProductServices;
            this.urlManagementServices = urlManagementServices;
            this.sDataFolder = sDataFolder;
            this.bColecciones = bColecciones;

            this.WSTimeOut = pTimeout;

            InitializeFTP();
        }

        public WebCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices, UInt64 dealerID, bool bColecciones, string sDataFolder)
            : this(cfg, bd, urlProductServices, urlManagementServices, dealerID, bColecciones, sDataFolder, 60000)
        {
        }

        public WebCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices, UInt64 dealerID, bool bColecciones, string sDataFolder, int pTimeout,
                                bool useProxyServer, string proxyServerAddress, int proxyServerPort)
            : this(cfg, bd, urlProductServices, urlManagementServices, dealerID, bColecciones, sDataFolder, pTimeout)
        {
            this.useProxyServer = useProxyServer;
            this.proxyServerAddress = proxyServerAddress;
            this.proxyServerPort = proxyServerPort;
        }

                
        /// <summary>
        /// Formulario de descarga
        /// </summary>
        public DownloadTemplate FormDownload
        {
            get { return frmDownload; }
            set { frmDownload = value; }
        }

        /// <summary>
        /// Clase de textos localizados del manager
        /// </summary>
        public WebCatalogManagerLocalization Locale
        {
            get { return locale; }
            set 
            { 
                locale = value;

                if (frmDownload != null && locale != null)
                {
                    frmDownload.ultraGroupBox1.Text = locale.LocaleDescargando;
                    frmDownload.ultraGroupBox1.Text = locale.LocaleFormCaptionText;
                    frmDownload.Text = locale.LocaleFormCaptionText;
                    frmDownload.btnCancel.Text = locale.LocaleBtnCancel;
                    
                }
            }
        }
        
        
        
        /// <summary>
        /// Timeout del servicio web
        /// </summary>
        public int WSTimeOut
        {
            get { return wsTimeout; }
            set { wsTimeout = value; }
        }


        #region Catálogo

        /// <summary>
        /// Descarga el catálogo
        /// </summary>
        /// <returns></returns>
        public bool DownloadCatalog()
        {
            bool ret = true;

            try
            {
                //WS inicializaciones
                InitializeWebServices();

                //Mira si es necesario descargar
                if (this.MustDownloadCatalog())
                {

                    //Borra las carpetas no sincronizadas
                    DeleteOldFolders();

                    //Evento
                    SendEvent_DownloadStart();

                    //Descarga los albumes
                    DownloadAlbums();

                    //Descarga los prints
                    DownloadPrints();

                    //Descarga los regalos
                    DownloadGifts();

                    //Descarga las composiciones
                    DownloadCompositions();
                }
            }
            catch (DownloadCatalogException ex)
            {
                //Error de descarga
                ret = false;
                SendEvent_DownloadError(null, ex.Message);

                switch (ex.Producto.iWorkType)
                {
                    case 1:

                        break;
                    case 2:
                       
                        break;
                    case 3:
                        
                        break;
                    case 4:
                        
                        break;
                    default:
                        break;
                }
                
            }
            catch (Exception err)
            {
                //Error de descarga
                ret = false;
                SendEvent_DownloadError(null, err.Message);
            }
            finally
            {
                //Evento
                if (ret) SendEvent_DownloadEnd();
            }

            return ret;
        }




        /// <summary>
        /// Comprueba si hay que descargar el catálogo o no
        /// </summary>
        /// <returns>true si es necesario descargar (distintos contadores en el catálogo)</returns>
        private bool MustDownloadCatalog()
        {
            //Obtiene la lista remota y local de productos
            listProductRemota= wsProduct.findListaProductosByDealerIDAndSoft(dealerID);
            ListProductControl prctrl = new ListProductControl(bd);
            ListaProductos listProductLocal = prctrl.findListaProductosByListId(1);

            //Compara sus contadores. El local puede ser null = 1º vez.
            return (listProductLocal == null || listProductLocal.IDContador < listProductRemota.IDContador);            
        }

        /// <summary>
        /// Marca los productos del catálogo local como a descargar
        /// </summary>
        public void setProductsBDToUpdate()
        {
            ListProductControl prctrl = new ListProductControl(bd);
            listProductRemota = prctrl.findListaProductosByListId(1);
            listProductRemota.IDContador = 0;
            prctrl.modify(ref listProductRemota, true);
        }

        /// <summary>
        /// Descarga los albumes del catálogo
        /// </summary>
        private void DownloadAlbums()
        {
            //Albumes remotos
            Album[] aCatAlbums = GetAllCatalogAlbums();            
            if (aCatAlbums == null || aCatAlbums.Length <= 0) return;

            //Evento
            SendEvent_DownloadProductsStart(aCatAlbums.Length,aCatAlbums);

            //Borra albumes del WS no existentes en el catálogo
            DeleteDBOldAlbums(aCatAlbums);

            //Descarga cada album
            for (int i = 0; i < aCatAlbums.Length; i++)
            {
                SendEvent_DownloadProductsProgress(i * 100 / aCatAlbums.Length, aCatAlbums[i]); 
                DownloadAlbum(aCatAlbums[i]);
            }

            //Evento
            SendEvent_DownloadProductsEnd(aCatAlbums.Length,aCatAlbums);
        }

        
        /// <summary>
        /// Descarga los prints del catálogo
        /// </summary>
        private void DownloadPrints()
        {
            Print[] aCatPrints = GetAllCatalogPrints();
            if (aCatPrints == null || aCatPrints.Length <= 0) return;

            //Evento
            SendEvent_DownloadProductsStart(aCatPrints.Length, aCatPrints);

            //Borra prints de la bd
            DeleteAllPrints();

            //Descarga cada print
            for (int i = 0; i < aCatPrints.Length; i++)
            {
                SendEvent_DownloadProductsProgress(i * 100 / aCatPrints.Length, aCatPrints[i]);
                PrizeControl prizecontrol = new PrizeControl(bd);
                prizecontrol.delete(aCatPrints[i].IDProducto, true);

                DownloadPrint(aCatPrints[i]);
            }

            //Evento
            SendEvent_DownloadProductsEnd(aCatPrints.Length, aCatPrints);
        }

        /// <summary>
        /// Descarga los regalos del catálogo
        /// </summary>
        private void DownloadGifts()
        {
            Gift[] aCatGifts = GetAllCatalogGifts();
            if (aCatGifts == null || aCatGifts.Length <= 0) return;

            //Evento
            SendEvent_DownloadProductsStart(aCatGifts.Length, aCatGifts);

            //Borra gift del WS no existentes en el catálogo
            DeleteDBOldGifts(aCatGifts);

            //Descarga cada regalo
            for (int i = 0; i < aCatGifts.Length; i++)
            {
                SendEvent_DownloadProductsProgress(i * 100 / aCatGifts.Length, aCatGifts[i]);
                DownloadGift(aCatGifts[i]);
            }

            //Evento
            SendEvent_DownloadProductsEnd(aCatGifts.Length, aCatGifts);
        }

        private void DownloadCompositions()
        {
            Composition[] aCatCompositions = GetAllCatalogCompositions();
            if (aCatCompositions == null || aCatCompositions.Length <= 0) return;

            //Evento
            SendEvent_DownloadProductsStart(aCatCompositions.Length, aCatCompositions);

            //Borra composition del WS no existentes en el catálogo
            DeleteDBOldCompositions(aCatCompositions);

            //Descarga cada composición
            for (int i = 0; i < aCatCompositions.Length; i++)
            {
                SendEvent_DownloadProductsProgress(i * 100 / aCatCompositions.Length, aCatCompositions[i]);
                DownloadComposition(aCatCompositions[i]);
            }

            //Evento
            SendEvent_DownloadProductsEnd(aCatCompositions.Length, aCatCompositions);
        }

        #endregion
        
        
        #region FTP
        /// <summary>
        /// Inicialización del FTP
        /// </summary>
        private void InitializeFTP()
        {
            try
            {
                //Inicializa el Objeto ftp de descarga desde el distribuidor
                this.ftpManufacturer = new FTP.FTPFactory();
                this.ftpDealer = new FTP.FTPFactory();

                this.ftpDealer.setRemoteHost(cfg.IP);
                this.ftpDealer.setRemotePass(cfg.Password);
                this.ftpDealer.setRemoteUser(cfg.Login);
                this.ftpDealer.setRemotePort(cfg.Port);

                this.ftpDealer.OnDownloadFile += new FTP.FTPFactory.OnDownloadProgress(OnFTPDownloadFile_Progress);
            }
            catch (Exception ex)
            {
                ex.ToString(); }
        }

        private bool DownloadFileFromFTP(out string errormessage)
        {
            string localfile = sDataFolder + "catalogo" + strPathToDownload;

            errormessage = "";
            //Realiza la descarga. Si es un error lo repite Retries veces.
            int attempts = 0;
            bool download = false;
            do
            {
                download = DownloadFTP(ftpDealer,strPathToDownload, localfile, out errormessage);
                IxTrace.Write("Trazas", "Descargando " + strPathToDownload + " intento(" + attempts + ")");
                attempts++;
            }
            while (!download && attempts < cfg.Retries);

            return download;
        }

        private bool DownloadFTP(FTP.FTPFactory ftp, string remotefile, string localfile, out string errormessage)
        {
            bool error = false;
            errormessage = "";
            try
            {
                this.iDownloadProgress = 0;

                ftp.login();

                ftp.setSocketTimeOut(cfg.Timeout);

                this.iDownloadFileSize = ftp.getFileSize(remotefile);

                ftp.download(remotefile, localfile);

                error = true;
            }
            catch (Exception e)
            {
                errormessage = e.ToString();

                //Elimina el fichero
                try
                {
                    if (File.Exists(localfile))
                        File.Delete(localfile);
                }
                catch
                {
                }

            }
            finally
            {
                ftp.close();
            }

            return error;
        }

        //Intentos fallidos al descargar la plantilla (puede no existir)
        private void DownloadTemplateFromFTP(FTP.FTPFactory ftp)
        {
            string pLocalFile = sDataFolder + "catalogo" + strPathToDownload;

            try
            {
                //Establece las opciones de descarga
                this.bCancelDownload=false;
                this.iDownloadProgress = 0;

                ftp.login();

                ftp.setSocketTimeOut(5000);

                //Obtiene el tamaño del fichero a descargar
                this.iDownloadFileSize = ftp.getFileSize(strPathToDownload);
                ftp.download(strPathToDownload, pLocalFile);

                //Evento de descarga finalizada
                if (downloadTemplateEndHandler != null) downloadTemplateEndHandler.Invoke(false,oProduct);
            }
            catch
            {
                if (!this.bCancelDownload)
                {
                    //Elimina el posible fichero descargado incompleto
                    try
                    {
                        if (File.Exists(pLocalFile))
                            File.Delete(pLocalFile);
                    }
                    catch
                    {
                    }

                    //Evento de descarga finalizada con error
                     if (downloadTemplateEndHandler != null) downloadTemplateEndHandler.Invoke(true,oProduct);
                }

            }
            finally
            {
                ftp.close();
            }
        }

        private void OnFTPDownloadFile_Progress(int iProgress, string strFile)
        {
            FileInfo oLocalFile = new FileInfo(sDataFolder + "catalogo" + strPathToDownload);
            try
            {
                this.iDownloadProgress = (int)oLocalFile.Length;
                
                if (this.downloadTemplateFileHandler != null)
                {
                    int iPercent = this.iDownloadFileSize == 0 ? 0 : (int)((oLocalFile.Length * 100) / this.iDownloadFileSize);
                    string strText = "";
                    

                    try
                    {
                        if(locale!=null)
                            strText = string.Format(locale.LocaleDownloadProgressText, Strings.FormatSize((ulong)oLocalFile.Length, null, 2, true),Strings.FormatSize((ulong)this.iDownloadFileSize, null, 2, true));
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }


                    downloadTemplateFileHandler.Invoke(iPercent,strText);
                }
            }
            catch { }
        }
        #endregion


        #region Métodos privados generales

        private void InitializeWebServices()
        {
            wsProduct = new ProductWebServices.ProductWebServices(urlProductServices, WSTimeOut,useProxyServer,proxyServerAddress,proxyServerPort,proxyServerUser,proxyServerPassword);
            wsManagement = new ManagementWebServices.ManagementWebServices(urlManagementServices, WSTimeOut, useProxyServer, proxyServerAddress, proxyServerPort, proxyServerUser, proxyServerPassword);
        }

        #endregion

        #region Albums
        
        /// <summary>
        /// Obtiene los albumes descargados de la base de datos
        /// </summary>
        /// <returns>listado de albumes</returns>
        private Album[] GetAllDBAlbums(AlbumControl oPRAlbumControl)
        {
            Album[] albumes = null;

            try
            {
                if (oPRAlbumControl != null)
                    albumes = oPRAlbumControl.findAllAlbums();

            }
            catch { }

            return albumes;
        }

        /// <summary>
        /// Obtiene la lista de albumes a descargar del catálogo
        /// Actualiza los albumes
        /// </summary>
        /// <returns>Lista de albumes a descargar</returns>
        private Album[] GetAllCatalogAlbums()
        {
            Album[] albumes = null;
            
            try
            {
                if (this.bColecciones)
                    albumes = wsProduct.getSoftwareWithCollectionsAlbumsByDealer(dealerID);
                else
                    albumes = wsProduct.getSoftwareAlbumsByDealer((uint)dealerID);
            }
            catch { }

            return albumes;
        }

        private Album[] GetAllCatalogAlbumsByManufacturer(Int32 vnIdManufacturer)
        {
            Album[] albumes = null;
            
            try
            {
                albumes = wsProduct.getSoftwareAlbumsByDealerAndManufacturer(dealerID, vnIdManufacturer);
            }
            catch { }

            return albumes;
        }

        /// <summary>
        /// Elimina las carpetas que no están sincronizadas
        /// </summary>
        private void DeleteOldFolders()
        {
            if (bColecciones)
            {
                FolderStruct[] catalogFolders, dbFolders;

                FolderStructControl folderControl = new FolderStructControl(this.bd);

                //Obtiene las carpetas
                catalogFolders = wsProduct.getDealerSoftFolderStruct(this.dealerID);
                if (catalogFolders != null)
                {
                    dbFolders = folderControl.findAllFolderStructs();
                    for (int i = 0; dbFolders != null && i < dbFolders.Length; i++)
                    {
                        if (dbFolders[i].IdParentFolder != 0)
                            folderControl.delete(ref dbFolders[i], true);
                    }

                    for (int j = 0; j < catalogFolders.Length; j++)
                        folderControl.insertAccess(ref catalogFolders[j], true);
                }
            }
            
                        
        }
        
        /// <summary>
        /// Eliminan de la bd los productos borrados del catálogo(albums)
        /// Borran sus imagenes e información
        /// </summary>
        /// <param name="albumCatalog">Lista de albumes del catálogo</param>
        private void DeleteDBOldAlbums(Album[] albumCatalog)
        {
            AlbumControl oPRAlbumControl = new AlbumControl(this.bd);
            if (oPRAlbumControl == null) return;

            if (albumCatalog == null) return;

            //Obtiene los albumes descargados en la BBDD
            Album[] dbAlbums = GetAllDBAlbums(oPRAlbumControl);
            if (dbAlbums == null) return;
            

            //Comprueba si los productos descargados se siguen usando (y borra si no es asi)
            for (int i = 0; i < dbAlbums.Length; i++)
            {
                bool exist = false;
                for (int j = 0; j < albumCatalog.Length; j++)
                {
                    if (albumCatalog[j].IDProducto == dbAlbums[i].IDProducto)
                    {
                        exist = true;
                        break;
                    }
                }

                //No exite -> borrar de la bd
                if (!exist)
                    DeleteDBAlbum(oPRAlbumControl,dbAlbums[i]);
            }
        }

        /// <summary>
        /// Elimina los albumes de la bd que ya no están disponibles en el catálogo
        /// </summary>
        private void DeleteAllOldBDAlbums()
        {
            AlbumControl oPRAlbumControl = new AlbumControl(this.bd);
            Album[] albumCatalog = new Album[0];

            if (oPRAlbumControl == null) return;

            //Obtiene los albumes descargados en la BBDD
            Album[] dbAlbums = GetAllDBAlbums(oPRAlbumControl);
            if (dbAlbums == null) return;

            Album[] albumManufacturerCatalog = null;
            Album[] albumDealerCatalog = null;
            DataSet ds = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(this.cfg.LabId, 2);
            if (ds == null) return;
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                albumManufacturerCatalog = GetAllCatalogAlbumsByManufacturer(Int32.Parse(ds.Tables[0].Rows[j]["IdLaboratory"].ToString()));

                if (albumManufacturerCatalog != null)
                {
                    if (albumCatalog.Length == 0)
                    {
                        albumCatalog = albumManufacturerCatalog;
                    }
                    else
                    {
                        albumManufacturerCatalog.CopyTo(albumCatalog, albumCatalog.Length);
                    }
                }
            }

            if(albumCatalog == null || albumCatalog.Length == 0)
            {
                albumCatalog = GetAllCatalogAlbums();
            }
            else
            {
                albumDealerCatalog = GetAllCatalogAlbums();
                if (albumDealerCatalog != null)
                    albumDealerCatalog.CopyTo(albumCatalog, albumCatalog.Length);
            }

            if (albumCatalog == null) return;

            //Comprueba si los productos descargados se siguen usando (y borra si no es asi)
            for (int i = 0; i < dbAlbums.Length; i++)
            {
               if(albumCatalog != null)
               {
                    bool exist = false;
                    for (int j = 0; j < albumCatalog.Length; j++)
                    {
                        if (albumCatalog[j].IDProducto == dbAlbums[i].IDProducto)
                        {
                            exist = true;
                            break;
                        }
                    }

                    //No exite -> borrar de la bd
                    if (!exist)
                        DeleteDBAlbum(oPRAlbumControl, dbAlbums[i]);
                }
                else
                    DeleteDBAlbum(oPRAlbumControl, dbAlbums[i]);
            }
        }

        private void DeleteAllOldBDGifts()
        {
            try
            {
                GiftControl oPRGiftControl = new GiftControl(this.bd);
                Gift[] giftCatalog = new Gift[0];

                if (oPRGiftControl == null) return;

                //Obtiene los regalos descargados en la BBDD
                Gift[] dbGifts = GetAllDBGifts(oPRGiftControl);
                if (dbGifts == null) return;

                Gift[] giftManufacturerCatalog = null;
                Gift[] giftDealerCatalog = null;
                DataSet ds = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(this.cfg.LabId, 3);
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    giftManufacturerCatalog = GetAllCatalogGiftsByManufacturer(Int32.Parse(ds.Tables[0].Rows[j]["IdLaboratory"].ToString()));

                    if (giftManufacturerCatalog != null)
                    {
                        if (giftCatalog.Length == 0)
                        {
                            giftCatalog = giftManufacturerCatalog;
                        }
                        else
                        {
                            giftManufacturerCatalog.CopyTo(giftCatalog, giftCatalog.Length);
                        }
                    }
                }

                if (giftCatalog == null || giftCatalog.Length == 0)
                {
                    giftCatalog = GetAllCatalogGifts();
                }
                else
                {
                    giftDealerCatalog = GetAllCatalogGifts();
                    if (giftDealerCatalog != null)
                        giftDealerCatalog.CopyTo(giftCatalog, giftCatalog.Length);
                }

                if (giftCatalog == null) return;

                //Comprueba si los productos descargados se siguen usando (y borra si no es asi)
                for (int i = 0; i < dbGifts.Length; i++)
                {
                    if (giftCatalog != null)
                    {
                        bool exist = false;
                        for (int j = 0; j < giftCatalog.Length; j++)
                        {
                            if (giftCatalog[j].IDProducto == dbGifts[i].IDProducto)
                            {
                                exist = true;
                                break;
                            }
                        }

                        //No exite -> borrar de la bd
                        if (!exist)
                            DeleteDBGift(oPRGiftControl, dbGifts[i]);
                    }
                    else
                        DeleteDBGift(oPRGiftControl, dbGifts[i]);
                }
            }
            catch(Exception e)
            { System.Diagnostics.Trace.WriteLine(e.StackTrace); }
       }

       private void DeleteAllOldBDCompositions()
       {
                try
                {
                    CompositionControl oPRCompositionControl = new CompositionControl(this.bd);
                    Composition[] compositionCatalog = new Composition[0];

                    if (oPRCompositionControl == null) return;

                    //Obtiene las composiciones descargadas en la BBDD
                    Composition[] dbCompositions = GetAllDBCompositions(oPRCompositionControl);
                    if (dbCompositions == null) return;

                    Composition[] compositionManufacturerCatalog = null;
                    Composition[] compositionDealerCatalog = null;
                    DataSet ds = this.wsManagement.findAllManufacturerByLaboratoryAndWorkType(this.cfg.LabId, 4);
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        compositionManufacturerCatalog = GetAllCatalogCompositionsByManufacturer(Int32.Parse(ds.Tables[0].Rows[j]["IdLaboratory"].ToString()));

                        if (compositionManufacturerCatalog != null)
                        {
                            if (compositionCatalog.Length == 0)
                            {
                                compositionCatalog = compositionManufacturerCatalog;
                            }
                            else
                            {
                                compositionManufacturerCatalog.CopyTo(compositionCatalog, compositionCatalog.Length);
                            }
                        }
                    }

                    if (compositionCatalog == null || compositionCatalog.Length == 0)
                    {
                        compositionCatalog = GetAllCatalogCompositions();
                    }
                    else
                    {
                        compositionDealerCatalog = GetAllCatalogCompositions();
                        if (compositionDealerCatalog != null)
                            compositionDealerCatalog.CopyTo(compositionCatalog, compositionCatalog.Length);
                    }

                    if (compositionCatalog == null) return;

                    //Comprueba si los productos descargados se siguen usando (y borra si no es asi)
                    for (int i = 0; i < dbCompositions.Length; i++)
                    {
                        if (compositionCatalog != null)
                        {
                            bool exist = false;
                            for (int j = 0; j < compositionCatalog.Length; j++)
                            {
                                if (compositionCatalog[j].IDProducto == dbCompositions[i].IDProducto)
                                {
                                    exist = true;
                                    break;
                                }
                            }

                            //No exite -> borrar de la bd
                            if (!exist)
                                DeleteDBComposition(oPRCompositionControl, dbCompositions[i]);
                        }
                        else
                            DeleteDBComposition(oPRCompositionControl, dbCompositions[i]);
                    }
                }catch(Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.StackTrace);
                }
        
        }

        /// <summary>
        /// Elimina todos los albumes de la base de datos.
        /// </summary>
        private void ForceDeleteAlbums()
        {
            AlbumControl oPRAlbumControl = new AlbumControl(this.bd);
            if (oPRAlbumControl == null) return;

            //Obtiene los albumes descargados en la BBDD
            Album[] dbAlbums = GetAllDBAlbums(oPRAlbumControl);
            if (dbAlbums == null) return;


            for (int i = 0; i < dbAlbums.Length; i++)
            {
                DeleteDBAlbum(oPRAlbumControl, dbAlbums[i]);
            }

        }

        /// <summary>
        /// Elimina todos los regalos de la base de datos.
        /// </summary>
        private void ForceDeleteGifts()
        {
            GiftControl oPRGiftControl = new GiftControl(this.bd);
            if (oPRGiftControl == null) return;

            //Obtiene los regalos descargados en la BBDD
            Gift[] dbGifts = GetAllDBGifts(oPRGiftControl);
            if (dbGifts == null) return;


            for (int i = 0; i < dbGifts.Length; i++)
            {
                DeleteDBGift(oPRGiftControl, dbGifts[i]);
            }

        }

        /// <summary>
        /// Elimina todas las composiciones de la base de datos.
        /// </summary>
        private void ForceDeleteCompositions()
        {
            CompositionControl oPRCompositionControl = new CompositionControl(this.bd);
            if (oPRCompositionControl == null) return;

            //Obtiene las composiciones descargadas en la BBDD
            Composition[] dbCompositions = GetAllDBCompositions(oPRCompositionControl);
            if (dbCompositions == null) return;


            for (int i = 0; i < dbCompositions.Length; i++)
            {
                DeleteDBComposition(oPRCompositionControl, dbCompositions[i]);
            }

        }
        
        private void DeleteDBAlbum(AlbumControl oPRAlbumControl, Album album)
        {
            //Debería controlar el *0.jpg, *1.jpg, pero no se necesita xq el cliente siempre usa la miniatura.
            //Eliminar la imagen de la plantilla
            if (File.Exists(sDataFolder + "catalogo" + album.Path))
                File.Delete(sDataFolder + "catalogo" + album.Path);

            if (File.Exists(sDataFolder + "catalogo" + album.PathMiniatura))
                File.Delete(sDataFolder + "catalogo" + album.PathMiniatura);

            //Borrar los ficheros de bd (precio, albumes, escenas, formatos imagen, areas imagenes)
            oPRAlbumControl.delete(album.IDProducto, true);
 
        }

        /// <summary>
        /// Obtiene el album de la bd con un product code dado
        /// </summary>
        /// <param name="productcode">Product code</param>
        /// <returns>Album encontrado</returns>
        private Album GetAlbumByProductCode(AlbumControl oPRAlbumControl, string productcode)
        {
            Album album = null;

            try
            {
                album = oPRAlbumControl.findAlbumByProductCode(productcode);
            }
            catch { }

            return album;
        }

        private void DownloadAlbum(Album albumCatalog)
        {

            try
            {
                AlbumControl oPRAlbumControl = new AlbumControl(this.bd);
                if (oPRAlbumControl == null) return;

                //Lee el producto a descargar
                Album albumBD = GetAlbumByProductCode(oPRAlbumControl, albumCatalog.CodigoProducto);
                bool downloadTemplate = false;
                bool downloadThumb = false;

                //Guarda el idproducto web antes de modificarlo o insertarlo
                UInt32 webProductId = albumCatalog.IDProducto;

                //Actualiza el producto en la bd o lo añade
                if (albumBD == null)
                {
                    //Insert
                    oPRAlbumControl.insertAccess(ref albumCatalog, cfg.LabId, true);
                    downloadTemplate = true;
                    albumCatalog.TemplateDownload = true;
                }
                else
                {
                    //Modify -> actualiza el idproducto de la bd al existente en la BD
                    albumCatalog.IDProducto = albumBD.IDProducto;
                    albumCatalog.TemplateDownload = albumBD.TemplateDownload;
                    oPRAlbumControl.modifyAccess(ref albumCatalog, true);

                    //Comprueba si hay que descargar la plantilla (ha cambiado fecha modificado y no está descargada la plantilla)
                    if (CompareDates(albumBD.DateModified, albumCatalog.DateModified) && albumBD.TemplateDownload == false)
                    {
                        downloadTemplate = true;
                        albumCatalog.TemplateDownload = true;

                        oPRAlbumControl.markAsDownloadByProductIDAccess(albumCatalog.IDProducto, true, true);
                    }
                }

                //Comprueba si ha que descargar una nueva miniatura
                if (!File.Exists(sDataFolder + "catalogo" + albumCatalog.PathMiniatura) || downloadTemplate)
                {
                    downloadThumb = true;
                    oProduct = albumCatalog;
                    strPathToDownload = albumCatalog.PathMiniatura;
                    string errormessage = "";

                    if (!DownloadFileFromFTP(out errormessage))
                    {
                        SendEvent_DownloadError(albumCatalog, errormessage);

                        //Inhabilita la descarga de nuevos productos para que la próxima vez no se tenga en cuenta
                        //que no se han descargado todos los productos (y por el otro lado se pueda seguir usando el catalogo
                        //ya que se respeta lo descargado).
                        this.listProductRemota.IDContador = 0;
                    }
                }


                //Actualiza los precios de los albumes
                Price[] aPrices = wsProduct.getPrizesByProductAndDealer(albumCatalog.IDProducto, (uint)dealerID);
                albumCatalog.IDProducto = webProductId;
                    
                
                PrizeControl prizecontrol = new PrizeControl(this.bd);

               if(albumBD != null) prizecontrol.delete(albumBD.IDProducto, true);

                for (int i = 0; i < aPrices.Length; i++)
                {
                    prizecontrol.insertAccess(ref aPrices[i], cfg.ListProductID, albumCatalog.IDProducto, true);
                }

                //Mira si descarga la plantilla
                if (downloadThumb && this.cfg.DownloadTemplates)
                    DownloadTemplate(albumCatalog);


            }
            catch(Exception e)
            {
                SendEvent_DownloadError(albumCatalog, e.ToString());
            }        
        }

        #endregion

        #region prints

        /// <summary>
        /// Obtiene los prints del catálogo
        /// </summary>
        private Print[] GetAllCatalogPrints()
        {
            Print[] prints = null;

            try
            {
                prints = wsProduct.getSoftwarePrintsByDealer((uint)dealerID);
            }
            catch { }

            return prints;
        }

        /// <summary>
        /// Obtiene los prints del catálogo que pertenecen a un fabricante
        /// </summary>
        private Print[] GetAllCatalogPrintsByManufacturer(Int32 vnIdManufacturer)
        {
            Print[] prints = null;

            try
            {
                prints = wsProduct.getSoftwarePrintsByDealerAndManufacturer(dealerID, vnIdManufacturer);
            }
            catch { }

            return prints;
        }

        private Print[] GetAllDBPrints()
        {
            Print[] prints = null;

            try
            {
                PrintControl pcontrol = new PrintControl(this.bd);
                prints = pcontrol.findAllPrints();
            }
            catch
            {
            }

            return prints;
        }

        private void DeleteAllPrints()
        {
            Print[] prints = this.GetAllDBPrints();

            PrintControl pcontrol = new PrintControl(this.bd);
            PrizeControl pzcontrol = new PrizeControl(this.bd);

            for (int i = 0; prints != null && i < prints.Length; i++)
            {
                pzcontrol.delete(prints[i].IDProducto,true);
                pcontrol.delete(prints[i].IDProducto, true);
            }
        }


        private void DownloadPrint(Print printCatalog)
        {
            try
            {
                PrizeControl prizecontrol = new PrizeControl(this.bd);
                PrintControl pcontrol = new PrintControl(this.bd);

                pcontrol.insertAccess(ref printCatalog, this.cfg.LabId,true);
                //Actualiza los precios del print
                Price[] aPrices = wsProduct.getPrizesByProductAndDealer(printCatalog.IDProducto, (uint)dealerID);
                prizecontrol.delete(printCatalog.IDProducto, true);

                for (int i = 0; i < aPrices.Length; i++)
                {
                    prizecontrol.insertAccess(ref aPrices[i], this.cfg.ListProductID, printCatalog.IDProducto, true);
                }
            }
            catch (Exception e)
            {
                SendEvent_DownloadError(printCatalog, e.ToString());
            }  
        }
        #endregion

        #region Gifts

        private Gift[] GetAllCatalogGifts()
        {
            Gift[] aGifts = null;

            try
            {
                if(bColecciones)
                    aGifts = wsProduct.getSoftwareWithCollectionsGiftsByDealer(dealerID);
                else
                    aGifts = wsProduct.getSoftwareGiftsByDealer((uint)dealerID);
            }
            catch { }

            return aGifts;
        }

        private Gift[] GetAllCatalogGiftsByManufacturer(Int32 vnIdManufacturer)
        {
            Gift[] aGift = null;

            try
            {
                aGift = wsProduct.getSoftwareGiftsByDealerAndManufacturer(dealerID, vnIdManufacturer);
            }
            catch { }

            return aGift;
        }

        /// <summary>
        /// Obtiene los regalos descargados de la base de datos
        /// </summary>
        /// <returns>listado de regalos</returns>
        private Gift[] GetAllDBGifts(GiftControl oPRGiftControl)
        {
            Gift[] oGifts = null;

            try
            {
                if (oPRGiftControl != null)
                    oGifts = oPRGiftControl.findAllGifts();

            }
            catch { }

            return oGifts;
        }

        /// <summary>
        /// Eliminan de la bd los productos borrados del catálogo(regalos)
        /// Borran sus imagenes e información
        /// </summary>
        /// <param name="giftCatalog">Lista de regalos del catálogo</param>
        private void DeleteDBOldGifts(Gift[] giftCatalog)
        {
            GiftControl oPRGiftControl = new GiftControl(this.bd);
            if (oPRGiftControl == null) return;

            if (giftCatalog == null) return;

            //Obtiene los regalos descargados en la BBDD
            Gift[] dbGifts = GetAllDBGifts(oPRGiftControl);
            if (dbGifts == null) return;


            //Comprueba si los productos descargados se siguen usando (y borra si no es asi)
            for (int i = 0; i < dbGifts.Length; i++)
            {
                bool exist = false;
                for (int j = 0; giftCatalog != null && j < giftCatalog.Length; j++)
                {
                    if (giftCatalog[j].IDProducto == dbGifts[i].IDProducto)
                    {
                        exist = true;
                        break;
                    }
                }

                //No exite -> borrar de la bd
                if (!exist)
                    DeleteDBGift(oPRGiftControl, dbGifts[i]);
            }
        }

        private void DeleteDBGift(GiftControl oPRGiftControl, Gift gift)
        {
            //Debería controlar el *0.jpg, *1.jpg, pero no se necesita xq el cliente siempre usa la miniatura.
            //Eliminar la imagen de la plantilla
            if (File.Exists(sDataFolder + "catalogo" + gift.Path))
                File.Delete(sDataFolder + "catalogo" + gift.Path);

            if (File.Exists(sDataFolder + "catalogo" + gift.PathMiniatura))
                File.Delete(sDataFolder + "catalogo" + gift.PathMiniatura);

            //Borrar los ficheros de bd (precio, albumes, escenas, formatos imagen, areas imagenes)
            oPRGiftControl.delete(gift.IDProducto, true);

        }

        /// <summary>
        /// Obtiene el regalo de la bd con un product code dado
        /// </summary>
        /// <param name="productcode">Product code</param>
        /// <returns>Regalo encontrado</returns>
        private Gift GetGiftByProductCode(GiftControl oPRGiftControl, string productcode)
        {
            Gift gift = null;

            try
            {
                gift = oPRGiftControl.findGiftByProductCode(productcode);
            }
            catch { }

            return gift;
        }

        private void DownloadGift(Gift giftCatalog)
        {

            try
            {
                GiftControl oPRGiftControl = new GiftControl(this.bd);
                if (oPRGiftControl == null) return;

                //Lee el producto a descargar
                Gift giftBD = GetGiftByProductCode(oPRGiftControl, giftCatalog.CodigoProducto);
                bool downloadTemplate = false;
                bool downloadThumb = false;

                //Guarda el idproducto web antes de modificarlo o insertarlo
                UInt32 webProductId = giftCatalog.IDProducto;

                //Actualiza el producto en la bd o lo añade
                if (giftBD == null)
                {
                    //Insert
                    oPRGiftControl.insertAccess(ref giftCatalog, this.cfg.LabId, false);
                    downloadTemplate = true;
                    giftCatalog.TemplateDownload = true;
                }
                else
                {
                    //Modify -> actualiza el idproducto de la bd al existente en la BD
                    giftCatalog.IDProducto = giftBD.IDProducto;
                    giftCatalog.TemplateDownload = giftBD.TemplateDownload;
                    oPRGiftControl.modifyAccess(ref giftCatalog, true);

                    //Comprueba si hay que descargar la plantilla (ha cambiado fecha modificado y no está descargada la plantilla)
                    if (CompareDates(giftBD.DateModified, giftCatalog.DateModified) && giftBD.TemplateDownload == false)
                    {
                        downloadTemplate = true;
                        giftCatalog.TemplateDownload = true;

                        oPRGiftControl.markAsDownloadByProductIDAccess(giftCatalog.IDProducto, true, true);
                    }
                }

                //Comprueba si ha que descargar una nueva miniatura
                if (!File.Exists(sDataFolder + "catalogo" + giftCatalog.PathMiniatura) || downloadTemplate)
                {
                    downloadThumb = true;
                    oProduct = giftCatalog;
                    strPathToDownload = giftCatalog.PathMiniatura;
                    string errormessage = "";

                    if (!DownloadFileFromFTP(out errormessage))
                    {
                        SendEvent_DownloadError(giftCatalog, errormessage);

                        //Inhabilita la descarga de nuevos productos para que la próxima vez no se tenga en cuenta
                        //que no se han descargado todos los productos (y por el otro lado se pueda seguir usando el catalogo
                        //ya que se respeta lo descargado).
                        this.listProductRemota.IDContador = 0;
                    }
                }


                //Actualiza los precios de los regalos
                PrizeControl oPrizeControl = new PrizeControl(this.bd);
                
                Price[] aPrices = wsProduct.getPrizesByProductAndDealer(giftCatalog.IDProducto, (uint)dealerID);
                giftCatalog.IDProducto = webProductId;

                if (giftBD != null) oPrizeControl.delete(giftBD.IDProducto, true);

                for (int i = 0; i < aPrices.Length; i++)
                {
                    oPrizeControl.insertAccess(ref aPrices[i], this.cfg.ListProductID, giftCatalog.IDProducto, true);
                }

                //Mira si descarga la plantilla
                if (downloadThumb && cfg.DownloadTemplates)
                    DownloadTemplate(giftCatalog);

            }
            catch (Exception e)
            {
                SendEvent_DownloadError(giftCatalog, e.ToString());
            }
        }

        #endregion

        #region Compositions

        private Composition[] GetAllCatalogCompositions()
        {
            Composition[] aCompositions = null;

            try
            {
                if (bColecciones)
                    aCompositions = wsProduct.getSoftwareWithCollectionsCompositionsByDealer(dealerID);
                else
                    aCompositions = wsProduct.getSoftwareCompositionsByDealer((uint)dealerID);
            }
            catch { }

            return aCompositions;
        }

        private Composition[] GetAllCatalogCompositionsByManufacturer(Int32 vnIdManufacturer)
        {
            Composition[] aCompositions = null;

            try
            {
                aCompositions = wsProduct.getSoftwareCompositionsByDealerAndManufacturer(dealerID, vnIdManufacturer);
            }
            catch { }

            return aCompositions;
        }

        private Composition[] GetAllDBCompositions(CompositionControl oPRCompositionControl)
        {
            Composition[] oCompositions = null;

            try
            {
                if (oPRCompositionControl != null)
                    oCompositions = oPRCompositionControl.findAllCompositions();

            }
            catch { }

            return oCompositions;
        }

        private void DeleteDBOldCompositions(Composition[] compositionCatalog)
        {
            CompositionControl oPRCompositionControl = new CompositionControl(this.bd);
            if (oPRCompositionControl == null) return;

            if (compositionCatalog == null) return;

            //Obtiene las composiciones descargadas en la BBDD
            Composition[] dbCompositions = GetAllDBCompositions(oPRCompositionControl);
            if (dbCompositions == null) return;


            //Comprueba si los productos descargados se siguen usando (y borra si no es asi)
            for (int i = 0; i < dbCompositions.Length; i++)
            {
                bool exist = false;
                for (int j = 0; compositionCatalog != null && j < compositionCatalog.Length; j++)
                {
                    if (compositionCatalog[j].IDProducto == dbCompositions[i].IDProducto)
                    {
                        exist = true;
                        break;
                    }
                }

                //No exite -> borrar de la bd
                if (!exist)
                    DeleteDBComposition(oPRCompositionControl, dbCompositions[i]);
            }
        }

        private void DeleteDBComposition(CompositionControl oPRCompositionControl, Composition composition)
        {
            //Debería controlar el *0.jpg, *1.jpg, pero no se necesita xq el cliente siempre usa la miniatura.
            //Eliminar la imagen de la plantilla
            if (File.Exists(sDataFolder + "catalogo" + composition.Path))
                File.Delete(sDataFolder + "catalogo" + composition.Path);

            if (File.Exists(sDataFolder + "catalogo" + composition.PathMiniatura))
                File.Delete(sDataFolder + "catalogo" + composition.PathMiniatura);

            //Borrar los ficheros de bd (precio, albumes, escenas, formatos imagen, areas imagenes)
            oPRCompositionControl.delete(composition.IDProducto, true);
        }

        /// <summary>
        /// Obtiene la composición de la bd con un product code dado
        /// </summary>
        /// <param name="productcode">Product code</param>
        /// <returns>Composición encontrada</returns>
        private Composition GetCompositionByProductCode(CompositionControl oPRCompositionControl, string productcode)
        {
            Composition composition = null;

            try
            {
                composition = oPRCompositionControl.findCompositionByProductCode(productcode);
            }
            catch { }

            return composition;
        }

        private void DownloadComposition(Composition compositionCatalog)
        {

            try
            {
                CompositionControl oPRCompositionControl = new CompositionControl(this.bd);
                if (oPRCompositionControl == null) return;

                //Lee el producto a descargar
                Composition compositionBD = GetCompositionByProductCode(oPRCompositionControl, compositionCatalog.CodigoProducto);
                bool downloadTemplate = false;
                bool downloadThumb = false;

                //Guarda el idproducto web antes de modificarlo o insertarlo
                UInt32 webProductId = compositionCatalog.IDProducto;

                //Actualiza el producto en la bd o lo añade
                if (compositionBD == null)
                {
                    //Insert
                    oPRCompositionControl.insertAccess(ref compositionCatalog, this.cfg.LabId, false);
                    downloadTemplate = true;
                    compositionCatalog.TemplateDownload = true;
                }
                else
                {
                    //Modify -> actualiza el idproducto de la bd al existente en la BD
                    compositionCatalog.IDProducto = compositionBD.IDProducto;
                    compositionCatalog.TemplateDownload = compositionBD.TemplateDownload;
                    oPRCompositionControl.modifyAccess(ref compositionCatalog, true);

                    //Comprueba si hay que descargar la plantilla (ha cambiado fecha modificado y no está descargada la plantilla)
                    if (CompareDates(compositionBD.DateModified, compositionCatalog.DateModified) && compositionBD.TemplateDownload == false)
                    {
                        downloadTemplate = true;
                        compositionCatalog.TemplateDownload = true;

                        oPRCompositionControl.markAsDownloadByProductIDAccess(compositionCatalog.IDProducto, true, true);
                    }
                }

                //Comprueba si ha que descargar una nueva miniatura
                if (!File.Exists(sDataFolder + "catalogo" + compositionCatalog.PathMiniatura) || downloadTemplate)
                {
                    downloadThumb = true;
                    oProduct = compositionCatalog;
                    strPathToDownload = compositionCatalog.PathMiniatura;
                    string errormessage = "";

                    if (!DownloadFileFromFTP(out errormessage))
                    {
                        SendEvent_DownloadError(compositionCatalog, errormessage);

                        //Inhabilita la descarga de nuevos productos para que la próxima vez no se tenga en cuenta
                        //que no se han descargado todos los productos (y por el otro lado se pueda seguir usando el catalogo
                        //ya que se respeta lo descargado).
                        this.listProductRemota.IDContador = 0;
                    }
                }


                //Actualiza los precios de las composiciones
                PrizeControl oPrizeControl = new PrizeControl(this.bd);

                Price[] aPrices = wsProduct.getPrizesByProductAndDealer(compositionCatalog.IDProducto, (uint)dealerID);
                compositionCatalog.IDProducto = webProductId;

                if (compositionBD != null) oPrizeControl.delete(compositionBD.IDProducto, true);
                for (int i = 0; i < aPrices.Length; i++)
                {
                    oPrizeControl.insertAccess(ref aPrices[i], this.cfg.ListProductID, compositionCatalog.IDProducto, true);
                }

                //Mira si descarga la plantilla
                if (downloadThumb && cfg.DownloadTemplates)
                    DownloadTemplate(compositionCatalog);

            }
            catch (Exception e)
            {
                SendEvent_DownloadError(compositionCatalog, e.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Descarga la plantilla del producto. 
        /// Se le pasa el producto para poder verificar que el tipo de producto es válido
        /// </summary>
        public bool DownloadTemplate(Product prod)
        {
            try
            {
                ProductControl pctrl = new ProductControl(this.bd);
                bool manufacturerproduct = false;
                DataSet dsData = new DataSet();
                this.oProduct = prod;
                wsProduct = new ProductWebServices.ProductWebServices(urlProductServices, WSTimeOut, useProxyServer, proxyServerAddress, proxyServerPort, proxyServerUser, proxyServerPassword);
                wsManagement = new ManagementWebServices.ManagementWebServices(urlManagementServices, WSTimeOut, useProxyServer, proxyServerAddress, proxyServerPort, proxyServerUser, proxyServerPassword);

                if (prod.iWorkType == 2)
                {
                    Album alb = (Album)prod;
                    Album productRemoto = wsProduct.getAlbumInfo(prod.IDProducto);

                    AlbumControl actrl = new AlbumControl(this.bd);
                    alb = actrl.findAlbumByProductCode(alb.CodigoProducto);
                    manufacturerproduct = pctrl.isProductFromManufacturer((int)alb.IDProducto);
                    if (alb.TemplateDownload == true || !File.Exists(sDataFolder + "catalogo" + productRemoto.Path) || 
                        new FileInfo((sDataFolder + "catalogo" + productRemoto.Path)).Length == 0
                       )
                    {
                        //HAY QUE DESCARGARLA
                        strPathToDownload = productRemoto.Path;
                        alb.TemplateDownload = false;

                        if (manufacturerproduct)
                        {
                            dsData = wsManagement.findProductFtpByProductID((int)alb.IDProducto);

                            try
                            {
                                this.ftpManufacturer = new FTP.FTPFactory();
                                this.ftpManufacturer.setRemoteHost(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsAddress"].ToString());
                                this.ftpManufacturer.setRemotePass(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsPassword"].ToString());
                                this.ftpManufacturer.setRemoteUser(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsUser"].ToString());
                                this.ftpManufacturer.OnDownloadFile += new FTP.FTPFactory.OnDownloadProgress(OnFTPDownloadFile_Progress);
                            }
                            catch (Exception err)
                            {
                                err.ToString();
                            }
                        }
                    }
                    else
                    {
                        //NO hay que descargarla pq ya está descargada
                        strPathToDownload = "";
                    }
                }
                else if (prod.iWorkType == 4)
                {
                    Composition comp = (Composition)prod;
                    Composition productRemoto = wsProduct.getCompositionInfo(prod.IDProducto);

                    CompositionControl ccontrol = new CompositionControl(this.bd);
                    comp = ccontrol.findCompositionByProductCode(comp.CodigoProducto);
                    manufacturerproduct = pctrl.isProductFromManufacturer((int)comp.IDProducto);

                    if (comp.TemplateDownload == true || !File.Exists(sDataFolder + "catalogo" + productRemoto.Path) || 
                        new FileInfo((sDataFolder + "catalogo" + productRemoto.Path)).Length == 0
                       )
                    {
                        //HAY QUE DESCARGARLA
                        strPathToDownload = productRemoto.Path;
                        comp.TemplateDownload = false;

                        if (manufacturerproduct)
                        {
                            dsData = wsManagement.findProductFtpByProductID((int)comp.IDProducto);

                            try
                            {
                                this.ftpManufacturer = new FTP.FTPFactory();
                                this.ftpManufacturer.setRemoteHost(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsAddress"].ToString());
                                this.ftpManufacturer.setRemotePass(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsPassword"].ToString());
                                this.ftpManufacturer.setRemoteUser(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsUser"].ToString());
                                this.ftpManufacturer.OnDownloadFile += new FTP.FTPFactory.OnDownloadProgress(OnFTPDownloadFile_Progress);
                            }
                            catch (Exception err)
                            {
                                err.ToString();
                            }
                        }
                    }
                    else
                    {
                        //NO hay que descargarla pq ya está descargada
                        strPathToDownload = "";
                    }
                }
                else if (prod.iWorkType == 3)
                {
                    Gift gift = (Gift)prod;
                    Gift productRemoto = wsProduct.getGiftInfo(prod.IDProducto);

                    GiftControl ccontrol = new GiftControl(this.bd);
                    gift = ccontrol.findGiftByProductCode(gift.CodigoProducto);
                    manufacturerproduct = pctrl.isProductFromManufacturer((int)gift.IDProducto);

                    if (gift.TemplateDownload == true || !File.Exists(sDataFolder + "catalogo" + productRemoto.Path) || 
                        new FileInfo((sDataFolder + "catalogo" + productRemoto.Path)).Length == 0
                       )
                    {
                        //HAY QUE DESCARGARLA
                        strPathToDownload = productRemoto.Path;

                        if (manufacturerproduct)
                        {
                            dsData = wsManagement.findProductFtpByProductID((int)gift.IDProducto);

                            try
                            {
                                this.ftpManufacturer = new FTP.FTPFactory();
                                this.ftpManufacturer.setRemoteHost(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsAddress"].ToString());
                                this.ftpManufacturer.setRemotePass(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsPassword"].ToString());
                                this.ftpManufacturer.setRemoteUser(dsData.Tables[0].Rows[0]["LaboratoryFtpProductsUser"].ToString());
                                this.ftpManufacturer.OnDownloadFile += new FTP.FTPFactory.OnDownloadProgress(OnFTPDownloadFile_Progress);
                            }
                            catch (Exception err)
                            {
                                err.ToString();
                            }
                        }
                    }
                    else
                    {
                        //NO hay que descargarla pq ya está descargada
                        strPathToDownload = "";
                    }
                }
                if (strPathToDownload != "")
                {

                    //Debe descargar la imagen

                    //Borra la imagen
                    try
                    {
                        if (File.Exists(this.sDataFolder + "catalogo" + strPathToDownload))
                            File.Delete(this.sDataFolder + "catalogo" + strPathToDownload);
                    }
                    catch { }

                    //Descarga el fichero o comienza la descarga del mismo
                    FTP.FTPFactory ftp = manufacturerproduct ? ftpManufacturer : ftpDealer;
                    if (cfg.DownloadTemplates)
                    {
                        DownloadTemplateFromFTP(ftp);
                    }
                    else
                    {
                        thDownloadTemplate = new Thread(delegate() { DownloadTemplateFromFTP(ftp); });
                        thDownloadTemplate.Start();
                    }
                    return true;
                }
                else
                {
                    //Evento de descarga finalizada -> Sin descargarla pq no se ha encontrado
                    if (this.downloadTemplateEndHandler != null) this.downloadTemplateEndHandler.Invoke(false,prod);
                    return false;
                }
            }
            catch {
                if (this.downloadTemplateEndHandler != null) this.downloadTemplateEndHandler.Invoke(true,prod);
                return false; }
        }

        /// <summary>
        /// Cancela la descarga del medio
        /// </summary>
        public void CancelProgress()
        {
            try
            {
                bCancelDownload = true;
                thDownloadTemplate.Join(500);
                this.ftpDealer.close();
                this.ftpManufacturer.close();


                try
                {
                    if (File.Exists(sDataFolder + "catalogo" + strPathToDownload))
                        File.Delete(sDataFolder + "catalogo" + strPathToDownload);
                }
                catch { }

                //Evento de descarga finalizada
                downloadTemplateEndHandler.Invoke(false,this.oProduct);


            }
           catch { }
        }

        /// <summary>
        /// Borra toda la bd de productos (no puede tener ningún producto asociado)
        /// </summary>
        public void ForceDeleteProducts()
        {
            ForceDeleteAlbums();
            ForceDeleteGifts();
            ForceDeleteCompositions();
            DeleteAllPrints();  
        }

        /// <summary>
        /// Indica si la primera fecha es menor que la segunda
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <returns></returns>
        private bool CompareDates(string d1, string d2)
        {
            DateTime dt1 = DateTime.Now;
            DateTime dt2 = DateTime.Now;

            try
            {
                dt1 = DateTime.Parse(d1);
                dt2 = DateTime.Parse(d2);
            }
            catch { return false; }

            return (DateTime.Compare(dt1, dt2) < 0);

        }

        #region Eventos de Catálogo
        private void SendEvent_DownloadStart()
        {
            if (this.downloadStartHandler != null)
                this.downloadStartHandler();
        }

        private void SendEvent_DownloadError(object product, string errormessage)
        {
            if (this.downloadProductsErrorHandler != null)
                this.downloadProductsErrorHandler(product, errormessage);
        }

        private void SendEvent_DownloadEnd()
        {
            if (this.downloadEndHandler != null)
                this.downloadEndHandler();
        }

        private void SendEvent_DownloadProductsEnd(int length, object product)
        {
            if (this.downloadProductsEndHandler != null)
                this.downloadProductsEndHandler(length, product);
        }

        private void SendEvent_DownloadProductsStart(int length, object product)
        {
            if (this.downloadProductsStartHandler != null)
                this.downloadProductsStartHandler(length, product);
        }

        private void SendEvent_DownloadProductsProgress(int progress, object product)
        {
            if (this.downloadProductsHandler != null)
                this.downloadProductsHandler(progress, product);
        }
        #endregion
    }
}
