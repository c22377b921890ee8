/*
 * Synchronizes a local product database and catalog folder with a dealer catalog published on FTP
 * and a product web service. A caller normally asks MustDownloadCatalog whether the remote list
 * counter is ahead of the local one, then calls DownloadCatalog. That method logs in to FTP,
 * fetches and unzips the catalog archive, and loads it into an XmlCatalog. It then reads every
 * local table into arrays and hash tables and reconciles folders, albums, compositions, gifts and
 * prints in that order before storing the new counter. Templates are fetched on demand through
 * DownloadTemplate, either inline or on a worker thread that CancelProgress can stop. Steps share
 * state through instance fields, such as the remote list, the per-type arrays and hashes and the
 * single path-to-download field, and report progress through the events declared at the top.
 */
namespace fenvavik.Catalog
{
	using System;
	using System.IO;   
	using System.Collections;
	using System.Globalization;
	using System.Threading;
	using System.Windows.Forms;
	using fenvavik.utils.Diagnostic;
	using fenvavik.utils.Database;
	using fenvavik.utils.FTP;
	using fenvavik.ProductWebServices;
	using fenvavik.ProductModel;
	using fenvavik.ProductModel.Tablas;
	using fenvavik.ProductModel.Products;
	using fenvavik.ManagementWebServices;
	using fenvavik.PRBDManager.Albums;
	using fenvavik.PRBDManager.Compositions;
	using fenvavik.PRBDManager.FolderStructs;
	using fenvavik.PRBDManager.Gifts;
	using fenvavik.PRBDManager.Prints;
	using fenvavik.PRBDManager.ListProducts;
	using fenvavik.PRBDManager.Products;
	using fenvavik.PRBDManager.Prizes;

	/// <summary>
	/// All steps of a run and any template download share one FTP client, the remote list and the
	/// strPathToDownload field, so they read and change the same state.
	/// </summary>
	public class XmlCatalogManager
	{
		#region Declarations

		const string FILE_NAME = "XmlCatalogManager.cs";
		const string CLASS_NAME = "XmlCatalogManager";
		
		/// <summary>
		/// Holds the parsed catalog. It is filled only by Load inside DownloadXMLCatalog, and every
		/// folder, album, composition, gift, print and price step reads from it afterwards.
		/// </summary>
		XmlCatalog catalog = new XmlCatalog();

        /// <summary>
        /// Remote product list loaded by MustDownloadCatalog, or read back from the local table by
        /// setProductsBDToUpdate. UpdateCatalogVersion writes it to the local table after a
        /// successful run, and a failed thumbnail download zeroes its IDContador so the stored
        /// counter stays behind the remote one.
        /// </summary>
        ListaProductos listProductRemota = null;
		
		/// <summary>
		/// Table controllers, all built over the same AccessDatabase in InitializeControlers; they
		/// stay null when only the eight-argument constructor runs.
		/// </summary>
		AlbumControl controllerAlbums = null;
        PrintControl controllerPrints = null;
		CompositionControl controllerCompositions = null;
		GiftControl controllerGifts = null;
		FolderStructControl controllerFolderStructs = null;
		PrizeControl controllerPrices = null;		
		ListProductControl controllerListProduct = null;
		ProductControl controllerProduct = null;
		
		/// <summary>
		/// Local rows read at the start of a run by ReadDBData. The DeleteDBOld* methods compare
		/// them with the new catalog, and the Download* methods re-read them afterwards.
		/// </summary>
		Album[] albumBD = null;
		Print[] printBD = null;
		Composition[] compositionBD = null;
		Gift[] giftBD = null;
		FolderStruct[] folderstructBD = null;
		
		/// <summary>
		/// Remote path of the file currently being fetched. The zip, thumbnail and template
		/// downloads all overwrite it, and DownloadTemplateFromFTP and CancelProgress read it back,
		/// so a template worker reads whatever value it holds when the worker starts.
		/// </summary>
		string strPathToDownload = "";

		/// <summary>
		/// Progress form whose labels the Locale setter translates. Assign FormDownload before
		/// Locale, because the setter only touches a form that is already set.
		/// </summary>
		DownloadTemplateNew frmDownload = null;		
		
		public DownloadTemplateNew FormDownload 
		{
			get { return this.frmDownload; }
			set { this.frmDownload = value; }
		}
        
		WebCatalogManagerLocalization locale;

        public WebCatalogManagerLocalization Locale
        {
            get { return locale; }
            set 
            {
                locale = value;
                // Both the form and the locale must be present; with either one null the new
                // locale is stored and no label changes.
                if (frmDownload != null && locale != null)
                {
                    frmDownload.lblFormCaption.Text = locale.LocaleDescargando;
                    frmDownload.lblFormCaption.Text = locale.LocaleFormCaptionText;
                    frmDownload.Text = locale.LocaleFormCaptionText;
                    frmDownload.btnCancel.Text = locale.LocaleBtnCancel;
                }
            }
        }

		#region eventos
		
		/// <summary>
		/// Delegate types for the run, per-group and template events. The object product argument
		/// receives a whole array of catalog items for start and end, and a single item or null for
		/// progress and error.
		/// </summary>
		public delegate void OnDownloadCatalogStart();
		public delegate void OnDownloadCatalogEnd();
		public delegate void OnDownloadCatalogProductStart(int iLength, object product);
		public delegate void OnDownloadCatalogProductProgress(int iProgress, object product);
		public delegate void OnDownloadCatalogProductEnd(int iLength, object product);
		public delegate void OnDownloadCatalogProductError(object product, string errormessage);
		public delegate void OnDownloadTemplateEnded(bool error, Product product);

		public delegate void OnDownloadTemplate(int iProgress, string strFile);

		#endregion
				
		/// <summary>
		/// Backing delegates for the eight events below; the SendEvent_* methods, the template code
		/// and the FTP progress handler invoke them directly.
		/// </summary>
		OnDownloadCatalogStart m;
		OnDownloadCatalogEnd n;
		OnDownloadCatalogProductStart o;
		OnDownloadCatalogProductProgress p;
		OnDownloadCatalogProductEnd q;
		OnDownloadCatalogProductError r;
		OnDownloadTemplateEnded s;
		OnDownloadTemplate t;


		/// <summary>
		/// The accessors are marked Synchronized, so adding or removing a handler locks this
		/// instance and subscriptions made from several threads do not overwrite each other.
		/// </summary>
		public event OnDownloadCatalogStart OnDownloadStart
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m -= value; }
		}
		public event OnDownloadCatalogEnd OnDownloadEnd
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { n += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { n -= value; }
		}
		public event OnDownloadCatalogProductStart OnDownloadProductsStart
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { o += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { o -= value; }
		}
		public event OnDownloadCatalogProductProgress OnDownloadProducts
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { p += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { p -= value; }
		}
		public event OnDownloadCatalogProductEnd OnDownloadProductsEnd
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { q += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { q -= value; }
		}
		public event OnDownloadCatalogProductError OnDownloadProductsError
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { r += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { r -= value; }
		}
		public event OnDownloadTemplateEnded OnDownloadTemplateEnd
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { s += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { s -= value; }
		}
		public event OnDownloadTemplate OnDownloadTemplateFile
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { t += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { t -= value; }
		}

		#endregion

		#region (constructs and accessor)
		// Default constructer
		public XmlCatalogManager()
		{
			// Registers the "DownloadCatalog" name, the same first argument every Trace* helper
			// passes to IxTrace.Write.
			IxTrace.Add("DownloadCatalog");
		}

		/// <summary>
		/// Default web service timeout, used by the seven-argument constructor and as the initial
		/// value of wsTimeout.
		/// </summary>
		const int pTimeoutDefault = 60000;		

		/// <summary>
		/// Chains through the eight-argument constructor to store settings, then builds the
		/// controllers, the web service clients and the FTP client. The proxy fields keep their
		/// defaults, so the clients are created with useProxyServer false.
		/// </summary>
		public XmlCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices,
            ulong dealerID, bool bColecciones, string dataFolder)
			: this(cfg, bd, urlProductServices, urlManagementServices, 
				dealerID, bColecciones, dataFolder, pTimeoutDefault)
		{
			this.InitializeControlers();
			this.InitializeWebServices();
			this.InitializeFTPDealer();
		}

		/// <summary>
		/// Only stores settings; it creates no controllers, web service clients or FTP client, so
		/// an instance built only through it keeps those fields null.
		/// </summary>
		public XmlCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices,
            ulong dealerID, bool bColecciones, string dataFolder, int pTimeout)
			: this()
		{
            locale = null;

			this.cfg = cfg;
			this.bd = bd;
            this.dealerID = dealerID;
			this.urlProductServices = urlProductServices;
			this.urlManagementServices = urlManagementServices;
			this.dataFolder = dataFolder;				
			this.bColecciones = bColecciones;
            // Set through the property so the timeout is in place before InitializeWebServices
            // reads WSTimeOut in the calling constructors.
            this.WSTimeOut = pTimeout;			
		}

		public XmlCatalogManager(CatalogConfig cfg, AccessDatabase bd, string urlProductServices, string urlManagementServices,
            ulong dealerID, bool bColecciones, string dataFolder, int pTimeout, bool useProxyServer, 
			string proxyServerAddress, int proxyServerPort, string proxyServerUser, string proxyServerPass)
			: this(cfg, bd, urlProductServices, urlManagementServices, 
				dealerID, bColecciones, dataFolder, pTimeout)
		{
			// Proxy settings are stored before InitializeWebServices, which passes them to both
			// web service clients.
			this.useProxyServer = useProxyServer;
			this.proxyServerAddress = proxyServerAddress;
			this.proxyServerPort = proxyServerPort;
			this.proxyServerUser = proxyServerUser;
			this.proxyServerPass = proxyServerPass;
			// A failure in the controllers or web services propagates out of the constructor,
			// while a failure in FTP setup is only traced.
			this.InitializeControlers();
			this.InitializeWebServices();
			this.InitializeFTPDealer();
		}

		#endregion

		#region Fenvavik data
		CatalogConfig cfg;
		AccessDatabase bd;
        ulong dealerID;
        string dealerCompanyName;
		/// <summary>
		/// When false, DeleteOldFolders leaves the local folder structures and icons untouched.
		/// </summary>
		bool bColecciones = false;
		
		#endregion

		#region WebServices Data
		string urlProductServices;
		string urlManagementServices;

		bool useProxyServer;
		string proxyServerAddress;
		int proxyServerPort;
		string proxyServerUser;
		string proxyServerPass;
		
		ProductWebServices wsProduct;
		ManagementWebServices wsManagement;
		
		#endregion
		
		#region File Path
		string dataFolder;
		#endregion
		#region ConectionFTP Data
		FTPFactory ftpDealer;

		#endregion
		#region Timeout 

		/// <summary>
		/// Only InitializeWebServices reads it, so changing WSTimeOut after construction does not
		/// change the value already passed to the clients.
		/// </summary>
		int wsTimeout = pTimeoutDefault;
		
		public int WSTimeOut
		{
			get { return this.wsTimeout;}
			set { this.wsTimeout = value;}
		}

		#endregion

		#region Descarga cátalogo actual

		#region Calcular si se necesita descargar el catálogo
		/// <summary>
		/// Indica si es necesario descargar nuevamente el catálogo, si hay alguna diferencia con el catálogo actual
		/// o si la versión remota es superior.
		/// </summary>
		/// <returns></returns>
		public bool MustDownloadCatalog()
		{
			try
			{
				// Starts true, so a missing local list or a missing remote list forces a download.
				bool bMust = true;
				
				// The remote list is kept in a field because UpdateCatalogVersion later saves it
				// as the local list; calling this method before DownloadCatalog is what lets a
				// successful run record the new counter.
				listProductRemota = wsProduct.findListaProductosByDealerIDAndSoft(this.dealerID);
                // The local list is read as list id 1, the id UpdateCatalogVersion assigns before
                // saving.
                ListaProductos lstProdLocal = controllerListProduct.findListaProductosByListId(1);
				if ( lstProdLocal != null && listProductRemota != null)
				{
					// Example: a local IDContador of 5 and a remote one of 7 gives true, while
					// equal or higher local values give false.
					bMust = (lstProdLocal.IDContador < listProductRemota.IDContador);
				}

				return bMust;
			}
			catch 
			{
				// Any web service or database failure is treated as needing a download.
				return true;
			}
		}
		#endregion
		
		#region Descargar xmlCatalog y sincronizarlo con la base de datos local

		#region Descarga catálogo
		/// <summary>
		/// Descarga el catálolo del servidor, compara con el catálogo actual, y elimina los productos que ya no existen
		/// en el catálogo remoto y descarga los que son nuevos en el catálogo actual.
		/// </summary>
		public bool DownloadCatalog(string dealerCompanyName)
		{
			// Stays true only if the catalog archive downloads, unzips and loads and no step
			// throws; per-product errors are reported through events without changing it.
			bool bReturn = true;

            // Stored for DownloadXMLCatalog, which uses it as the remote folder of the archive.
            this.dealerCompanyName = dealerCompanyName;

			try
			{				
				SendEvent_DownloadStart();

                TraceLog(" ************* Arranca descarga catálogo de productos ************* ", "DownloadCatalog");
				
				// The login result is not checked; the run continues to DownloadXMLCatalog either
				// way.
				LoginFTP(ftpDealer);
				
				// Descarga catalogo.xml
				bReturn = DownloadXMLCatalog();								
				
				// The table steps run in a fixed order. ReadDBData fills the arrays and hashes
				// that DeleteOldFolders and each Download* method need, and folder records are
				// rebuilt before any product row is written.
				if(bReturn)
				{
					// Lee configuracion y datos de las tablas
					ReadDBData();

					// Borra las carpetas antiguas
					DeleteOldFolders();

					// Descarga albumes
					DownloadAlbums();

					// Descarga composiciones
					DownloadCompositions();
				
					// Descarga regalos
					DownloadGifts();

					// Descarga prints																
					DownloadPrints();
				}
				else
				{
					// Reached when the archive could not be fetched, unzipped or loaded; the end
					// event will not fire for this run.
					SendEvent_DownloadError(null, "Can not download the catalog.");
				}

				if(bReturn)
				{
					// Saves the remote counter as the local one, so the next MustDownloadCatalog
					// returns false until the remote counter grows.
					UpdateCatalogVersion();
					try
					{
						// Removes the unzipped catalog folder, which also holds the downloaded
						// archive when CatalogFolder keeps its default; a failure to delete is
						// ignored and does not change the result.
						System.IO.Directory.Delete(System.IO.Path.Combine(this.dataFolder, "catalogo\\idesk"), true);
					}
					catch{}
				}
			}
			catch(Exception ex)
			{
				// Any exception from the steps above marks the run as failed and is reported with
				// a null product.
				bReturn = false;
				SendEvent_DownloadError(null, ex.Message);							
			}					
			finally 
			{
				// Runs on every path, so the FTP session opened above is closed even after a
				// failure.
				LogoutFTP(ftpDealer);
				
				// OnDownloadEnd fires only for successful runs; failed runs end with
				// OnDownloadProductsError instead.
				if(bReturn)
				{
					SendEvent_DownloadEnd();
				}
				
				TraceLog(String.Format(" ************* FIN descarga catálogo de productos resultado = {0}" + 
					"************* ", bReturn==true ? "CORRECTO" : "ERROR"), "DownloadCatalog");
			}
						
			return bReturn;
		}

		
		#region Pone todos los productos para ser comprobados
		/// <summary>
		/// Pone contador a 0 para que se compruebe todos los productos
		/// </summary>
		public void setProductsBDToUpdate()
		{
			// Resets the stored counter to 0, so the next MustDownloadCatalog treats any positive
			// remote counter as newer. The loaded list also replaces listProductRemota, so a run
			// started without MustDownloadCatalog writes this list back.
			if ( controllerProduct != null )
			{
				this.listProductRemota = controllerListProduct.findListaProductosByListId(1);
				listProductRemota.IDContador = 0;
				controllerListProduct.modify(ref this.listProductRemota, true);
			}
		}
		#endregion
		#endregion

		#region Carpetas

		/// <summary>
		/// Fills folderstructBD for DeleteOldFolders; a read error is traced and leaves the
		/// previous array in place.
		/// </summary>
		void GetAllDBFolderStructs()
		{
			try
			{				
				if(controllerFolderStructs != null)
				{
					folderstructBD = controllerFolderStructs.findAllFolderStructs();										
				}
			}
			catch(Exception ex)
			{
				TraceException(String.Format("Error inesperando leyendo de la base de datos la estructura de carpetas"), ex, "GetAllDBFolderStructs");
			}
		}

		/// <summary>
		/// Borra las carpetas
		/// </summary>
		void DeleteOldFolders()
		{
			// Runs only when bColecciones is true and the new catalog has folder structures;
			// otherwise the local folder table is left as it is.
			if(bColecciones && catalog.HasFolderstructs())
			{
				TraceLog("Actualizando colección de carpetas", "DeleteOldFolders");

				// Obtenemos path de los thumbnails
                string strPathThumbnailsFolders = "";         
                // Icons live under the fixed catalogo\FolderIcons path of dataFolder, whatever
                // CatalogFolder holds.
                strPathThumbnailsFolders = System.IO.Path.Combine(this.dataFolder, "catalogo\\FolderIcons");
								
				TraceLog("Path de actualizacion de carpeta:" + strPathThumbnailsFolders.ToString(),"DeleteOldFolders");
				
				if(!System.IO.Directory.Exists(strPathThumbnailsFolders))
				{
					System.IO.Directory.CreateDirectory(strPathThumbnailsFolders);
				}
				
				// Borramos las carpetas
				for(int j=0; folderstructBD != null && j < folderstructBD.Length; j++)
				{
					// Every local folder except those whose parent id is 0 is deleted and then
					// recreated from the catalog below, so catalog folders replace the local ones
					// while the top-level rows are kept.
					if(folderstructBD[j].IdParentFolder != 0)
					{
						controllerFolderStructs.delete(ref folderstructBD[j], true);
					}
				}

				TraceLog("Downloading folder struct icons: ", "DeleteOldFolders");
				// Receives the whole folder array; the progress events below receive single
				// folders.
				SendEvent_DownloadProductsStart(catalog.FolderStructs.Length, catalog.FolderStructs);
				
				for(int i=0; i < catalog.FolderStructs.Length; i++)
				{
					// Percent of items started: with 4 folders the values are 0, 25, 50 and 75,
					// and the end event marks completion.
					SendEvent_DownloadProductsProgress((int)(i*100) / (catalog.FolderStructs.Length), catalog.FolderStructs[i]);		
	
					string errormessage;

					// FolderPath and FolderIcon are appended by plain string concatenation and
					// then checked to resolve inside the icons folder. A path that escapes it is
					// traced and its record still inserted, but no directory or file is created,
					// downloaded or deleted for it.
					if (!IsInFolder(strPathThumbnailsFolders, strPathThumbnailsFolders + catalog.FolderStructs[i].FolderPath) ||
						!IsInFolder(strPathThumbnailsFolders, strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon))
					{
						TraceError(String.Format("Ruta de carpeta fuera de {0}: {1} {2}", strPathThumbnailsFolders, catalog.FolderStructs[i].FolderPath, catalog.FolderStructs[i].FolderIcon), "DeleteOldFolders");
						controllerFolderStructs.insertAccess(ref catalog.FolderStructs[i], true);
						continue;
					}

                    // Creates the folder's own directory beneath the icons root before its icon is
                    // written.
                    if (!System.IO.Directory.Exists(strPathThumbnailsFolders + catalog.FolderStructs[i].FolderPath))
                        System.IO.Directory.CreateDirectory(strPathThumbnailsFolders + catalog.FolderStructs[i].FolderPath);
					
					// A missing icon is downloaded now, or left missing when thumbnails are set to
					// download in the background.
					if(!System.IO.File.Exists(strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon ))
					{
						// Descargamos thumbnail
						TraceLog("Downloading folder icon: " + strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon,"DeleteOldFolders");
						
						// The download result and message are not used, so a failed icon does not
						// stop the folder record from being inserted.
						if ( !this.cfg.DownloadThumbnailOnBackground )
							DownloadFTP(ftpDealer, "/ImageDesk/" + catalog.FolderStructs[i].FolderIcon, strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon, out errormessage);
					}
					else
					{
						// An icon whose file creation time is older than the folder's
						// LastModifyDate is stale: it is downloaded again, or deleted in
						// background mode.
						if(System.IO.File.GetCreationTime(strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon) < catalog.FolderStructs[i].LastModifyDate)
						{
							// Descargamos thumbnail
							TraceLog("Updating folder icon: " + strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon,"DeleteOldFolders");
							
							if ( !this.cfg.DownloadThumbnailOnBackground )
								DownloadFTP(ftpDealer, "/ImageDesk/" + catalog.FolderStructs[i].FolderIcon, strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon, out errormessage);
							else
							{                        
								try
								{
                                    System.IO.File.Delete(strPathThumbnailsFolders + catalog.FolderStructs[i].FolderIcon);
								}
								catch{}
							}
						}
					}

					// Inserted for every catalog folder that passed the path check, whether or not
					// its icon step succeeded.
					controllerFolderStructs.insertAccess(ref catalog.FolderStructs[i], true);																																			

				}

				SendEvent_DownloadProductsEnd(catalog.FolderStructs.Length, catalog.FolderStructs);
			}
		}

		#endregion

		#region Albumes

		/// <summary>
		/// Reads all local albums into albumBD and into a hash keyed by CodigoProducto for
		/// FindDBAlbum. A duplicate or null product code makes Hashtable.Add throw; the exception
		/// is traced and the hash keeps only the rows added before it. With controllerAlbums null
		/// nothing changes.
		/// </summary>
		void GetAllDBAlbums()
		{
			try
			{
				if(controllerAlbums != null)
				{
					albumBD = controllerAlbums.findAllAlbums();
					if (albumBD != null)
					{
						// A new table is built on each call, so lookups never see rows deleted
						// since the previous read.
						albumHash = new Hashtable(albumBD.Length);
						for(int i = 0; i < albumBD.Length; i++)
						{
							albumHash.Add(albumBD[i].CodigoProducto, albumBD[i]);
						}
					}
					else
					{
						albumHash = new Hashtable();
					}
				}

			}
			catch(Exception ex)
			{
				TraceException(String.Format("Error inesperando leyendo de la base de datos todos los albumes"), ex, "GetAllDBAlbums");
			}
		}

		/// <summary>
		/// Decargar albumes
		/// </summary>
		void DownloadAlbums()
		{			
			// Order matters: stale rows are deleted using the albumBD that ReadDBData read, then
			// the table is re-read so albumBD and albumHash match what remains.
			DeleteDBOldAlbums();
			GetAllDBAlbums();
		
			// When the catalog reports no albums, no album events fire.
			if (!catalog.HasAlbums())
				return;

			TraceLog("Iniciando la actualización de albumes", "DownloadAlbums");
			SendEvent_DownloadProductsStart(catalog.Albums.Length, catalog.Albums);
			for(int i=0; i < catalog.Albums.Length; i++)
			{				
				SendEvent_DownloadProductsProgress((int)(i*100) / (catalog.Albums.Length), catalog.Albums[i]);				
				// Catalog dates are read as fr-FR, day before month, and rewritten in the current
				// culture's default format so CompareDates, which parses with the current culture,
				// can read them. A date that fails to parse throws here and ends the whole run
				// through DownloadCatalog's catch.
				catalog.Albums[i].DateCreated = DateTime.Parse(catalog.Albums[i].DateCreated, new CultureInfo("fr-FR", false)).ToString();
				catalog.Albums[i].DateModified = DateTime.Parse(catalog.Albums[i].DateModified, new CultureInfo("fr-FR", false)).ToString();
				DownloadAlbum(catalog.Albums[i]);
			}			
			SendEvent_DownloadProductsEnd(catalog.Albums.Length, catalog.Albums);
		}
		
		/// <summary>
		/// Removes the local albums whose product code no longer appears in the catalog, together
		/// with their files; does nothing before albumBD has been read.
		/// </summary>
		void DeleteDBOldAlbums()
		{
			if (albumBD == null)
				return;

			TraceLog("Borrando albumes viejos","DeleteDBOldAlbums");
			for (int i = 0; i < albumBD.Length; i++)
			{
				if (!catalog.ExistAlbum(albumBD[i].CodigoProducto))
				{
					DeleteDBAlbum(albumBD[i]);
				}								
			}			
		}

		/// <summary>
		/// Deletes the template and thumbnail files, then the row. Each file is deleted only if it
		/// resolves inside dataFolder; delete errors are ignored and the row is removed regardless.
		/// </summary>
		void DeleteDBAlbum(fenvavik.ProductModel.Products.Album album)
		{
			if (album == null)
				return;

			TraceLog("Borrando el album: " + album.CodigoProducto,"DeleteDBAlbum");
			// The stored path is appended to catalogfolder by concatenation and then combined with
			// dataFolder, so with catalogfolder "catalogo" and Path "\t\x.xml" the file is
			// dataFolder\catalogo\t\x.xml.
			string file = System.IO.Path.Combine(dataFolder, this.catalogfolder + album.Path);
			if(IsInFolder(dataFolder, file) && System.IO.File.Exists(file))
			{					
				try
				{
					System.IO.File.Delete(file);
				}
				catch{}					
			}
			file = System.IO.Path.Combine(dataFolder, this.catalogfolder + album.PathMiniatura);
			if(IsInFolder(dataFolder, file) && System.IO.File.Exists(file))
			{
				try
				{
					System.IO.File.Delete(file);
				}
				catch{}					
			}           
			controllerAlbums.delete(album.IDProducto, true);
		}

		/// <summary>
		/// Reconciles one catalog album with its local row. It decides whether the thumbnail and
		/// template must be fetched, inserts or updates the row, and replaces its prices. Any
		/// exception is caught and reported through the error event, so later albums are still
		/// processed.
		/// </summary>
		void DownloadAlbum(fenvavik.ProductModel.Products.Album album)
		{			
			try
			{
				TraceLog("Descargando album (cod-name-desc): " + album.CodigoProducto + " - " + album.Nombre + " - " + album.Descripcion , "DownloadAlbum");
				// Kept before IDProducto is overwritten with the local id, because catalog prices
				// are looked up by the catalog's id. For example, catalog id 40 mapped to local id
				// 12 reads the prices for 40 and stores them under 12.
				uint iIDProducto = album.IDProducto;
				bool mustdownload = false;
				bool mustupdate = false;
				Album albumaux = this.FindDBAlbum(album.CodigoProducto);
				// A new album always needs its thumbnail and its template.
				if(albumaux == null)
				{
					mustdownload = true;
					album.TemplateDownload = true;
				}
				else
				{
					album.IDProducto = albumaux.IDProducto;
                    // True when the local DateModified is earlier than the catalog's; unparseable
                    // dates count as not newer.
                    bool bDonwDate = CompareDates(albumaux.DateModified, album.DateModified);

                    if (bDonwDate)
                    {
                        mustdownload = true;
                        album.TemplateDownload = true;
                    }
                    
					// A TemplateDownload flag that differs from the local one, or a move to
					// another folder, also marks the album for a template fetch; otherwise the
					// flag already equals the local one.
					bool bVersion = (album.TemplateDownload != albumaux.TemplateDownload || album.IdCarpeta != albumaux.IdCarpeta);

					if(bVersion)
					{
						album.TemplateDownload = true;
					}
					else
					{
						album.TemplateDownload = albumaux.TemplateDownload;
					}

                    // The row is rewritten only when the date or the flag and folder comparison
                    // found a change, or later when a template is downloaded.
                    mustupdate = (bDonwDate || bVersion);
				}
				// GetPathInFolder throws if the thumbnail path escapes dataFolder; the catch below
				// then reports the album and skips its insert, template and prices.
				string fileMiniatura = GetPathInFolder(dataFolder, System.IO.Path.Combine(dataFolder, this.catalogfolder + album.PathMiniatura));
				// The thumbnail is fetched when it is missing locally or when the album is new or
				// newer.
				if(!System.IO.File.Exists(fileMiniatura) || mustdownload)
				{                    
					strPathToDownload = album.PathMiniatura;
					string errormessage = "";
					if (!this.cfg.DownloadThumbnailOnBackground)
					{
						if (!DownloadFTP(ftpDealer, this.strPathToDownload, fileMiniatura, out errormessage))
						{
							SendEvent_DownloadError(album, errormessage);
							// Zeroing the remote counter makes the saved local counter 0, so the
							// next MustDownloadCatalog asks for another run.
							this.listProductRemota.IDContador = 0;
						}
					}
					else
					{                        
						// In background mode the old thumbnail is removed instead of being
						// downloaded.
						try
						{
							System.IO.File.Delete(fileMiniatura);
						}
						catch{}
					}
				}
				if (albumaux == null)
				{
					// New albums are inserted before the template step so that the later
					// modifyAccess has a row to update.
					controllerAlbums.insertAccess(ref album, cfg.LabId, true);
				}
                TraceLog(string.Format("db descarga template: {0} config descarga template{1}", album.TemplateDownload, cfg.DownloadTemplates), "DownloadAlbum");
				// Templates are fetched during the run only when the album is flagged and
				// cfg.DownloadTemplates is on; with it off the flag stays set in the row.
				if(album.TemplateDownload && cfg.DownloadTemplates)
				{
					if (DownloadTemplate(album))
					{
						mustupdate = true;
						// Clearing the flag and forcing the update records that the template is
						// now on disk.
						album.TemplateDownload = false;
					}
				}
				if(mustupdate)
				{
					controllerAlbums.modifyAccess(ref album, true);
				}
				
				// Prices replace the old ones only when the catalog has some; with none, the
				// existing local prices stay and an error is traced.
				Price[] arrPrices = catalog.GetProductPrices(iIDProducto);				
				if(arrPrices != null && arrPrices.Length > 0)
				{
                    if (albumaux != null)
                        controllerPrices.delete(albumaux.IDProducto, true);

                    for (int i = 0; i < arrPrices.Length; i++)
                    {
                        controllerPrices.insertAccess(ref arrPrices[i], cfg.ListProductID, album.IDProducto, true);
                    }
				}
				else
				{
                    TraceError(String.Format("No se han encontrado precios para el producto. Código Producto: {0}", album.CodigoProducto), "DownloadAlbum");
				}					
			}
			catch(Exception ex)
			{
				SendEvent_DownloadError(album, ex.ToString());				
			}
		}

		Hashtable albumHash;
		/// <summary>
		/// Hashtable returns null for an unknown code, which DownloadAlbum treats as a new album.
		/// </summary>
		private Album FindDBAlbum(string CodigoProducto)
		{
			return (Album) albumHash[CodigoProducto];
		}

        #endregion

        #region Prints

        /// <summary>
        /// Same as GetAllDBAlbums for prints: fills printBD and printHash keyed by product code,
        /// with the same duplicate-code and null-controller behaviour.
        /// </summary>
        void GetAllDBPrints()
        {
            try
            {
                if (controllerPrints != null)
                {
                    printBD = controllerPrints.findAllPrints();
                    if (printBD != null)
                    {
                        printHash = new Hashtable(printBD.Length);
                        for (int i = 0; i < printBD.Length; i++)
                        {
                            printHash.Add(printBD[i].CodigoProducto, printBD[i]);
                        }
                    }
                    else
                    {
                        printHash = new Hashtable();
                    }
                }

            }
            catch (Exception ex)
            {
                TraceException(String.Format("Error inesperando leyendo de la base de datos todos los printes"), ex, "GetAllDBPrints");
            }
        }

        /// <summary>
        /// Descarga prints
        /// </summary>
        void DownloadPrints()
        {
            // Unlike the other groups, every local print and its prices are deleted first and the
            // array and hash cleared, so each catalog print is inserted as new.
            DeleteAllPrints();
            
            if (!catalog.HasPrints())
                return;

            TraceLog("Iniciando la actualización de copias", "DownloadPrints");
            SendEvent_DownloadProductsStart(catalog.Prints.Length, catalog.Prints);
            for (int i = 0; i < catalog.Prints.Length; i++)
            {
                SendEvent_DownloadProductsProgress((int)(i * 100) / (catalog.Prints.Length), catalog.Prints[i]);
                DownloadPrint(catalog.Prints[i]);
            }
            SendEvent_DownloadProductsEnd(catalog.Prints.Length, catalog.Prints);
        }

        /// <summary>
        /// Removes the rows of local prints whose code is absent from the catalog; prints own no
        /// template or thumbnail files here.
        /// </summary>
        void DeleteDBOldPrints()
        {
            if (printBD == null)
                return;

            TraceLog("Borrando prints viejos", "DeleteDBOldPrints");
            for (int i = 0; i < printBD.Length; i++)
            {
                if (!catalog.ExistPrint(printBD[i].CodigoProducto))
                {
                    DeleteDBPrint(printBD[i]);
                }
            }
        }

        void DeleteDBPrint(Print print)
        {
            if (print == null)
                return;

            TraceLog("Borrando la copia: " + print.CodigoProducto, "DeleteDBPrint");

            controllerPrints.delete(print.IDProducto, true);            
        }

        /// <summary>
        /// Prints have no thumbnail or template. A print is inserted when no local row has its
        /// code; otherwise its local id is reused and the row modified. Prices are then replaced as
        /// for albums.
        /// </summary>
        void DownloadPrint(Print print)
        {
            try
            {
                TraceLog("Descargando copia: " + print.Descripcion, "DownloadPrint");
                // The catalog id is kept for the price lookup before IDProducto takes the local
                // id.
                uint iIDProducto = print.IDProducto;
                Print printaux = this.FindDBPrint(print.CodigoProducto);
                if (printaux != null)
                {
                    print.IDProducto = printaux.IDProducto;
                }

                if (printaux == null)
                {
                    controllerPrints.insertAccess(ref print, cfg.LabId, true);
                }
                else
                {
                    controllerPrints.modify(ref print, true);
                }

                Price[] arrPrices = catalog.GetProductPrices(iIDProducto);
                if (arrPrices != null && arrPrices.Length > 0)
                {
                    if(printaux != null)
                        controllerPrices.delete(printaux.IDProducto, true);
                    for (int i = 0; i < arrPrices.Length; i++)
                    {
                        controllerPrices.insertAccess(ref arrPrices[i], cfg.ListProductID, print.IDProducto, true);
                    }
                }
                else
                {
                    TraceError(String.Format("No se han encontrado precios para el producto. Código Producto: {0}", print.CodigoProducto), "DownloadAlbum");
                }
            }
            catch (Exception ex)
            {
                SendEvent_DownloadError(print, ex.ToString());
            }
        }

        Hashtable printHash;
        private Print FindDBPrint(string CodigoProducto)
        {
            return (Print)printHash[CodigoProducto];
        }

        #endregion

        #region Compositions

        /// <summary>
        /// Reads compositions into compositionBD and compositionHash, with the same duplicate-code
        /// and null-controller behaviour as GetAllDBAlbums.
        /// </summary>
        void GetAllDBCompositions()
        {
            try
            {
                if (controllerCompositions != null)
                {

                    compositionBD = controllerCompositions.findAllCompositions();
                    if (compositionBD != null)
                    {
                        compositionHash = new Hashtable(compositionBD.Length);
                        for (int i = 0; i < compositionBD.Length; i++)
                        {
                            compositionHash.Add(compositionBD[i].CodigoProducto, compositionBD[i]);
                        }
                    }
                    else
                    {
                        compositionHash = new Hashtable();
                    }
                }

            }
            catch (Exception ex)
            {
                TraceException(String.Format("Error inesperando leyendo de la base de datos todos las composiciones"), ex, "GetAllDBCompositions");
            }
        }

        /// <summary>
        /// Descarga compositions
        /// </summary>
        void DownloadCompositions()
        {
            // Same delete-then-reread order as DownloadAlbums.
            DeleteDBOldCompositions();
            GetAllDBCompositions();

            if (!catalog.HasCompositions())
                return;

            TraceLog("Iniciando la actualización de composiciones", "DownloadCompositions");
            SendEvent_DownloadProductsStart(catalog.Compositions.Length, catalog.Compositions);
            for (int i = 0; i < catalog.Compositions.Length; i++)
            {
                SendEvent_DownloadProductsProgress((int)(i * 100) / (catalog.Compositions.Length), catalog.Compositions[i]);
                // Dates are rewritten from fr-FR as for albums; a parse failure here ends the
                // whole run.
                catalog.Compositions[i].DateCreated = DateTime.Parse(catalog.Compositions[i].DateCreated, new CultureInfo("fr-FR", false)).ToString();
                catalog.Compositions[i].DateModified = DateTime.Parse(catalog.Compositions[i].DateModified, new CultureInfo("fr-FR", false)).ToString();
                DownloadComposition(catalog.Compositions[i]);
            }
            SendEvent_DownloadProductsEnd(catalog.Compositions.Length, catalog.Compositions);
        }

        void DeleteDBOldCompositions()
        {
            if (compositionBD == null)
                return;

            TraceLog("Borrando composiciones antiguas", "DeleteDBOldCompositions");
            for (int i = 0; i < compositionBD.Length; i++)
            {
                if (!catalog.ExistComposition(compositionBD[i].CodigoProducto))
                {
                    DeleteDBComposition(compositionBD[i]);
                }
            }
        }

        /// <summary>
        /// Mirrors DeleteDBAlbum for compositions: files that resolve inside dataFolder are
        /// deleted, then the row.
        /// </summary>
        void DeleteDBComposition(Composition composition)
        {
            if (composition == null)
                return;

            TraceLog("Borrando la composicion: " + composition.CodigoProducto, "DeleteDBComposition");
            string file = System.IO.Path.Combine(dataFolder, this.catalogfolder + composition.Path);
            if (IsInFolder(dataFolder, file) && System.IO.File.Exists(file))
            {
                try
                {
                    System.IO.File.Delete(file);
                }
                catch { }
            }
            file = System.IO.Path.Combine(dataFolder, this.catalogfolder + composition.PathMiniatura);
            if (IsInFolder(dataFolder, file) && System.IO.File.Exists(file))
            {
                try
                {
                    System.IO.File.Delete(file);
                }
                catch { }
            }
            
            controllerCompositions.delete(composition.IDProducto, true);
        }

        /// <summary>
        /// Same decision rules as DownloadAlbum: new or newer compositions need their thumbnail and
        /// template, a flag or folder difference requests the template, and prices are replaced
        /// only when the catalog has some.
        /// </summary>
        void DownloadComposition(Composition composition)
        {
            try
            {
                TraceLog("Descargando composicion (cod-name-desc): " + composition.CodigoProducto + " - " + composition.Nombre + " - " + composition.Descripcion, "DownloadComposition");
                // Catalog id saved for the price lookup before the local id replaces it.
                uint iIDProducto = composition.IDProducto;
                bool mustdownload = false;
                bool mustupdate = false;
                Composition compaux = this.FindDBComposition(composition.CodigoProducto);
                if (compaux == null)
                {
                    mustdownload = true;
                    composition.TemplateDownload = true;
                }
                else
                {
                    composition.IDProducto = compaux.IDProducto;
                    bool bDonwDate = CompareDates(compaux.DateModified, composition.DateModified);

                    if (bDonwDate)
                    {
                        mustdownload = true;
                        composition.TemplateDownload = true;
                    }

                    bool bVersion = (composition.TemplateDownload != compaux.TemplateDownload || composition.IdCarpeta != compaux.IdCarpeta);

                    if (bVersion)
                    {
                        composition.TemplateDownload = true;
                    }
                    else
                    {
                        composition.TemplateDownload = compaux.TemplateDownload;
                    }

                    mustupdate = (bDonwDate || bVersion);
                }
                // Throws when the thumbnail path leaves dataFolder, which skips this composition
                // through the catch.
                string fileMiniatura = GetPathInFolder(dataFolder, System.IO.Path.Combine(dataFolder, this.catalogfolder + composition.PathMiniatura));
                if (!System.IO.File.Exists(fileMiniatura) || mustdownload)
                {
                    strPathToDownload = composition.PathMiniatura;
	                string errormessage = "";
					
                    if (!this.cfg.DownloadThumbnailOnBackground)
                    {
                        if (!DownloadFTP(ftpDealer, this.strPathToDownload, fileMiniatura, out errormessage))
                        {
							SendEvent_DownloadError(composition, errormessage);
                            // Zeroing the counter that UpdateCatalogVersion stores makes the next
                            // MustDownloadCatalog request another run.
                            this.listProductRemota.IDContador = 0;
                        }
                    }
                    else
                    {
                        try
                        {
                            System.IO.File.Delete(fileMiniatura);
                        }
                        catch { }
                    }
                }
                if (compaux == null)
                {
                    controllerCompositions.insertAccess(ref composition, cfg.LabId, true);
                }
                if (composition.TemplateDownload && cfg.DownloadTemplates)
                {
                    // A false result leaves TemplateDownload set, so the row keeps asking for the
                    // template.
                    if (DownloadTemplate(composition))
                    {
                        mustupdate = true;
                        composition.TemplateDownload = false;
                    }
                }
                if (mustupdate)
                {
                    controllerCompositions.modifyAccess(ref composition, true);
                }

                Price[] arrPrices = catalog.GetProductPrices(iIDProducto);
                if (arrPrices != null && arrPrices.Length > 0)
                {
                    if (compaux != null)
                        controllerPrices.delete(compaux.IDProducto, true);

                    for (int i = 0; i < arrPrices.Length; i++)
                    {
                        controllerPrices.insertAccess(ref arrPrices[i], cfg.ListProductID, composition.IDProducto, true);
                    }
                }
                else
                {
                    TraceError(String.Format("No se han encontrado precios para el producto. Código Producto: {0}", composition.CodigoProducto), "DownloadAlbum");
                }
            }
            catch (Exception ex)
            {
                SendEvent_DownloadError(composition, ex.ToString());
            }
        }

        Hashtable compositionHash;
        private Composition FindDBComposition(string CodigoProducto)
        {
            return (Composition)compositionHash[CodigoProducto];
        }

        #endregion

        #region Gifts

        /// <summary>
        /// Reads gifts into giftBD and giftHash, with the same duplicate-code and null-controller
        /// behaviour as GetAllDBAlbums.
        /// </summary>
        void GetAllDBGifts()
        {
            try
            {
                if (controllerGifts != null)
                {
                    giftBD = controllerGifts.findAllGifts();
                    if (giftBD != null)
                    {
                        giftHash = new Hashtable(giftBD.Length);
                        for (int i = 0; i < giftBD.Length; i++)
                        {
                            giftHash.Add(giftBD[i].CodigoProducto, giftBD[i]);
                        }
                    }
                    else
                    {
                        giftHash = new Hashtable();
                    }
                }

            }
            catch (Exception ex)
            {
                TraceException(String.Format("Error inesperando leyendo de la base de datos todos los giftes"), ex, "GetAllDBGifts");
            }
        }

        /// <summary>
        /// Descarga gifts
        /// </summary>
        void DownloadGifts()
        {
            // Same delete-then-reread order as DownloadAlbums.
            DeleteDBOldGifts();
            GetAllDBGifts();

            if (!catalog.HasGifts())
                return;

            TraceLog("Iniciando la actualización de regalos", "DownloadCompositions");
            SendEvent_DownloadProductsStart(catalog.Gifts.Length, catalog.Gifts);
            for (int i = 0; i < catalog.Gifts.Length; i++)
            {
                SendEvent_DownloadProductsProgress((int)(i * 100) / (catalog.Gifts.Length), catalog.Gifts[i]);
                // Dates are rewritten from fr-FR as for albums; a parse failure here ends the
                // whole run.
                catalog.Gifts[i].DateCreated = DateTime.Parse(catalog.Gifts[i].DateCreated, new CultureInfo("fr-FR", false)).ToString();
                catalog.Gifts[i].DateModified = DateTime.Parse(catalog.Gifts[i].DateModified, new CultureInfo("fr-FR", false)).ToString();
                DownloadGift(catalog.Gifts[i]);
            }
            SendEvent_DownloadProductsEnd(catalog.Gifts.Length, catalog.Gifts);
        }

        void DeleteDBOldGifts()
        {
            if (giftBD == null)
                return;

            TraceLog("Borrando gifts antiguos", "DeleteDBOldGifts");
            for (int i = 0; i < giftBD.Length; i++)
            {
                if (!catalog.ExistGift(giftBD[i].CodigoProducto))
                {
                    DeleteDBGift(giftBD[i]);
                }
            }
        }

        /// <summary>
        /// Mirrors DeleteDBAlbum for gifts: files that resolve inside dataFolder are deleted, then
        /// the row.
        /// </summary>
        void DeleteDBGift(Gift gift)
        {
            if (gift == null)
                return;

            TraceLog("Borrando el regalo: " + gift.CodigoProducto, "DeleteDBGift");
            string file = System.IO.Path.Combine(dataFolder, this.catalogfolder + gift.Path);
            if (IsInFolder(dataFolder, file) && System.IO.File.Exists(file))
            {
                try
                {
                    System.IO.File.Delete(file);
                }
                catch { }
            }
            file = System.IO.Path.Combine(dataFolder, this.catalogfolder + gift.PathMiniatura);
            if (IsInFolder(dataFolder, file) && System.IO.File.Exists(file))
            {
                try
                {
                    System.IO.File.Delete(file);
                }
                catch { }
            }
            
            controllerGifts.delete(gift.IDProducto, true);
        }

        /// <summary>
        /// Same decision rules as DownloadAlbum, applied to a gift and its local row; errors are
        /// reported per gift through the error event.
        /// </summary>
        void DownloadGift(Gift gift)
        {
            try
            {
                TraceLog("Descargando regalo (cod-name-desc): " + gift.CodigoProducto + " - " + gift.Nombre + " - " + gift.Descripcion, "DownloadGift");
                // Catalog id saved for the price lookup before the local id replaces it.
                uint iIDProducto = gift.IDProducto;
                bool mustdownload = false;
                bool mustupdate = false;
                Gift giftaux = this.FindDBGift(gift.CodigoProducto);
                if (giftaux == null)
                {
                    mustdownload = true;
                    gift.TemplateDownload = true;
                }
                else
                {
                    gift.IDProducto = giftaux.IDProducto;
                    bool bDonwDate = CompareDates(giftaux.DateModified, gift.DateModified);

                    if (bDonwDate)
                    {
                        mustdownload = true;
                        gift.TemplateDownload = true;
                    }

                    bool bVersion = (gift.TemplateDownload != giftaux.TemplateDownload || gift.IdCarpeta != giftaux.IdCarpeta);

                    if (bVersion)
                    {
                        gift.TemplateDownload = true;
                    }
                    else
                    {
                        gift.TemplateDownload = giftaux.TemplateDownload;
                    }

                    mustupdate = (bDonwDate || bVersion);
                }
                // Throws when the thumbnail path leaves dataFolder, which skips this gift through
                // the catch.
                string fileMiniatura = GetPathInFolder(dataFolder, System.IO.Path.Combine(dataFolder, this.catalogfolder + gift.PathMiniatura));
                if (!System.IO.File.Exists(fileMiniatura) || mustdownload)
                {
                    strPathToDownload = gift.PathMiniatura;
	                string errormessage = "";
                    if (!this.cfg.DownloadThumbnailOnBackground)
                    {
                        if (!DownloadFTP(ftpDealer, this.strPathToDownload, fileMiniatura, out errormessage))
                        {
                            SendEvent_DownloadError(gift, errormessage);
                            // Zeroing the counter makes the next MustDownloadCatalog request
                            // another run.
                            this.listProductRemota.IDContador = 0;
                        }
                    }
                    else
                    {
                        try
                        {
                            System.IO.File.Delete(fileMiniatura);
                        }
                        catch { }
                    }
                }
                if (giftaux == null)
                {
                    controllerGifts.insertAccess(ref gift, cfg.LabId, true);
                }
                if (gift.TemplateDownload && cfg.DownloadTemplates)
                {
                    if (DownloadTemplate(gift))
                    {
                        mustupdate = true;
                        gift.TemplateDownload = false;
                    }
                }
                if (mustupdate)
                {
                    controllerGifts.modifyAccess(ref gift, true);
                }

                Price[] arrPrices = catalog.GetProductPrices(iIDProducto);
                if (arrPrices != null && arrPrices.Length > 0)
                {
                    if (giftaux != null)
                        controllerPrices.delete(giftaux.IDProducto, true);

                    for (int i = 0; i < arrPrices.Length; i++)
                    {
                        controllerPrices.insertAccess(ref arrPrices[i], cfg.ListProductID, gift.IDProducto, true);
                    }
                }
                else
                {
                    TraceError(String.Format("No se han encontrado precios para el producto. Código Producto: {0}", gift.CodigoProducto), "DownloadAlbum");
                }
            }
            catch (Exception ex)
            {
                SendEvent_DownloadError(gift, ex.ToString());
            }
        }

        Hashtable giftHash;
        private Gift FindDBGift(string CodigoProducto)
        {
            return (Gift)giftHash[CodigoProducto];
        }

        #endregion

        #region Controladores
        /// <summary>
		/// Inicializa los controladores
		/// </summary>
		private void InitializeControlers()
		{
			// All controllers share the one AccessDatabase; a failure is traced and rethrown, so
			// the constructor throws.
			try
			{
				this.controllerAlbums = new AlbumControl(this.bd);
				this.controllerPrints = new PrintControl(this.bd);
                this.controllerCompositions = new CompositionControl(this.bd);
                this.controllerGifts = new GiftControl(this.bd);
                				
				this.controllerFolderStructs = new FolderStructControl(this.bd);					
				this.controllerPrices = new PrizeControl(this.bd);
								
                this.controllerListProduct = new ListProductControl(this.bd);
				this.controllerProduct = new ProductControl(this.bd);								
			}
			catch(Exception ex)
			{
				TraceException("No se ha podido inicializar los controladores", ex, "InitializeControlers");
				throw ex;
			}
		}
		#endregion
		#region WebServices
		/// <summary>
		/// Inicializa los WebServices
		/// </summary>
		private void InitializeWebServices()
		{
			try
			{
				// Both clients get the same timeout and proxy settings, read from fields the
				// constructors set.
				this.wsProduct = new ProductWebServices(this.urlProductServices, this.WSTimeOut, useProxyServer, 
                    proxyServerAddress, proxyServerPort, proxyServerUser, proxyServerPass);
                this.wsManagement = new ManagementWebServices(this.urlManagementServices, this.WSTimeOut, useProxyServer,
                    proxyServerAddress, proxyServerPort, proxyServerUser, proxyServerPass);
			}
			catch(Exception ex)
			{
				TraceException("No se ha podido inicializar los WebServices", ex, "InitializeWebServices");
				throw ex;
			}
		}
		#endregion
		#region FTPDealer
		/// <summary>
		/// Builds the dealer FTP client from cfg and hooks its progress callback. Failures are
		/// traced and return false, which the constructors ignore, so ftpDealer can be null or only
		/// partly set up.
		/// </summary>
		private bool InitializeFTPDealer()
		{
			bool bReturn = false;
			try
			{
				this.ftpDealer = new FTPFactory();
				this.ftpDealer.setRemoteHost(cfg.IP);
				this.ftpDealer.setRemotePass(cfg.Password);
				this.ftpDealer.setRemoteUser(cfg.Login);
                this.ftpDealer.setRemotePort(this.cfg.Port);
				// Byte progress of every FTP download, catalog files and templates alike, goes to
				// OnFTPDownloadFile_Progress.
				this.ftpDealer.OnDownloadFile += new FTPFactory.OnDownloadProgress(this.OnFTPDownloadFile_Progress);
				bReturn = true;
			}
			catch(Exception ex)
			{
				TraceException("No se ha podido inicializar el FTP del dealer", ex, "InitializeFTPDealer");
			}
			return bReturn;
		}

		private void LogoutFTP(FTPFactory ftp)
		{
			// Closes the session; errors are traced with host and user and never thrown, so this
			// can run in finally blocks and after a cancel.
			try
			{
				if(ftp != null)
				{					
					ftp.close();                     
				}
			}
			catch(Exception ex)
			{
				if(ftp != null)
				{					
					TraceException(String.Format("No se ha podido realizar la desconexión con el FTP {0},{1}", ftp.getRemoteHost(), ftp.getRemoteUser()), ex, "LoginFTP");
				}
				else
				{
					TraceException("No se ha podido realizar la desconexión con el FTP", ex, "LoginFTP");
				}
			}			
		}		

        private bool LoginFTP(FTPFactory ftp)
		{
			bool bReturn = false;
			// Logs in and then applies cfg.Timeout as the socket timeout; a null client or any
			// error gives false, and errors are traced.
			try
			{
				if(ftp != null)
				{                    
					ftp.login();
					ftp.setSocketTimeOut(this.cfg.Timeout);
					
					bReturn = true;
				}
			}
			catch(Exception ex)
			{
				if(ftp != null)
				{					
					TraceException(String.Format("No se ha podido establecer conexión con el FTP {0},{1}", ftp.getRemoteHost(), ftp.getRemoteUser()), ex, "LoginFTP");
				}
				else
				{
					TraceException("No se ha podido establecer conexión con el FTP", ex, "LoginFTP");
				}
			}
			
			return bReturn;
		}

		private bool DownloadXMLCatalog()
		{
			// Returns true only when catalog.Load does; download, missing-file and unzip failures
			// are traced and give false.
			bool bReturn = false;
		
			// The remote path is the company name passed to DownloadCatalog followed by the
			// archive name.
			string strFTPCatalogZipFile = this.dealerCompanyName + "\\catalogdesk.zip";
			
			// Path donde se guarda el fichero
            string fileZipCatalog = System.IO.Path.Combine(dataFolder, this.catalogfolder + "\\idesk\\catalogdesk.zip");
            this.strPathToDownload = strFTPCatalogZipFile;
			
			string errormessage;

			if(DownloadFTP(ftpDealer, strFTPCatalogZipFile, fileZipCatalog, out errormessage))
			{
				if(System.IO.File.Exists(fileZipCatalog))
				{
					try
					{						
						fenvavik.utils.ZipFile zip = new fenvavik.utils.ZipFile(fileZipCatalog, 
                            System.IO.Path.Combine(dataFolder, "catalogo\\idesk"));
						zip.unZip();
						
						// Load receives both the unzipped folder and dataFolder, and its result
						// becomes the run's success flag.
						bReturn = this.catalog.Load(System.IO.Path.Combine(dataFolder, "catalogo\\idesk"), dataFolder);
					}
					catch(Exception ex)
					{
						TraceException("No se ha podido descomprimir el fichero ZIP del catalogo: " + 
                            fileZipCatalog , ex, "DownloadXMLCatalog");
					}
				}
				else
				{
					TraceError(String.Format("Error descargando catálogo.xml del FTP. No existe el fichero {0}", fileZipCatalog), "DownloadXMLCatalog");
				}
			}
			else
			{
				TraceError("No se ha podido descargar el catálogo del FTP no se va a actualizar el catálogo","DownloadXMLCatalog");
			}
			return bReturn;
		}

		/// <summary>
		/// Descarga un fichero de un servidor FTP, gestionando los reintentos y los timeout configurados
		/// </summary>
		/// <param name="ftp">Objeto conexión ftp</param>
		/// <param name="remotefile">Fichero origen</param>
		/// <param name="localfile">Fichero destino</param>		
		/// <param name="errormessage">Mensaje de error</param>
		/// <returns>Correcto: devuelve true. Error: devuelve false</returns>
		private bool DownloadFTP(FTPFactory ftp, string remotefile, string localfile, out string errormessage) 
		{
			// The loop runs at least once and stops on the first success or after cfg.Retries
			// attempts: Retries 3 gives up to three tries, and Retries 0 still gives one.
			// errormessage keeps the text of the last failure.
			errormessage = "";
			bool bReturn = false;
			int i = 0;

			do
			{
				try
				{
					TraceLog(String.Format("Descargando fichero de FTP: [Reintento: {0}] Origen {1} Destino {2}", i + 1, remotefile, localfile), "DownloadFTP");
					
					// Progress is reset and the remote size read before each attempt, so
					// OnFTPDownloadFile_Progress computes percentages for this file only.
					this.iDownloadProgress = 0;
					iDownloadFileSize = ftp.getFileSize(remotefile);

					// Creates the local folder on demand, so callers may pass paths in folders
					// that do not exist yet.
					if(!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(localfile)))
					{
						System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(localfile));
					}
					
					ftp.download(remotefile, localfile);					
					bReturn = true;					
				}
				catch(Exception ex)
				{
					errormessage = ex.ToString();
					TraceException(String.Format("¡ERROR! Descargando fichero de FTP: [Reintento: {0}] Origen {1} Destino {2}", i + 1, remotefile, localfile), ex, "DownloadFTP");
				}
				finally
				{		
					// Runs after every attempt, so a zero-byte file left by a failed try is
					// removed and a later File.Exists check does not count it as downloaded; a
					// successful zero-byte download is removed too.
					this.DeleteEmptyFile(localfile);
				}
				i++;
			}
			while (!bReturn && i < cfg.Retries);

			return bReturn;
		}

		private static bool IsInFolder(string baseFolder, string path)
		{
			// Both paths are made absolute with Path.GetFullPath, which resolves ".." segments,
			// and trailing separators are trimmed. A path is inside when it equals the base or
			// starts with the base plus a separator, ignoring case. Example: base C:\data and
			// C:\data\catalogo\..\x.jpg resolve to C:\data\x.jpg, which is inside;
			// C:\database\x.jpg fails because the check needs C:\data\ including the separator.
			// Empty arguments stand for the current directory.
			char[] separators = new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
			string fullBase = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd(separators);
			string fullPath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);
			return fullPath.Equals(fullBase, StringComparison.OrdinalIgnoreCase) ||
				fullPath.StartsWith(fullBase + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}

		private static string GetPathInFolder(string baseFolder, string path)
		{
			// Returns the path unchanged when IsInFolder accepts it and throws IOException
			// otherwise, so callers can check a path and use it in one expression.
			if (!IsInFolder(baseFolder, path))
			{
				throw new IOException(String.Format("La ruta {0} está fuera de la carpeta {1}", path, baseFolder));
			}
			return path;
		}

		private void DeleteEmptyFile(string localfile)
		{
			try
			{
                // Deletes the file only when it exists and has length 0; any error is ignored.
                if (System.IO.File.Exists(localfile))
				{
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(localfile);
					if(  fileInfo != null && fileInfo.Length == 0)
					{
                        System.IO.File.Delete(localfile);
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Evento FTP
		/// </summary>
		/// <param name="iProgress"></param>
		/// <param name="strFile"></param>
		private void OnFTPDownloadFile_Progress(int iProgress, string strFile)
		{
			try
			{
				// Each call's iProgress is added to a running byte total that every download
				// resets, and the percentage is computed against the size read before it: 250
				// bytes of 1000 gives 25, and a size of 0 gives 0 instead of dividing by zero.
				iDownloadProgress += iProgress;

				// Nothing is computed when no OnDownloadTemplateFile handler is attached.
				if (this.t != null)
				{
					int val = iDownloadFileSize == 0 ? 0 : (int)(iDownloadProgress * 100d / iDownloadFileSize);
					string strFileProp="";
					try
					{
						if(locale != null)
						{                            
							// The localized format receives the downloaded and total sizes as its
							// two arguments; without a locale a plain "done/total" text is used.
							strFileProp = string.Format(locale.LocaleDownloadProgressText, fenvavik.utils.Strings.FormatSize((ulong)iDownloadProgress, null, 2, true), fenvavik.utils.Strings.FormatSize((ulong)iDownloadFileSize, null, 2, true));
						}
						else
						{
							strFileProp = string.Format("{0}/{1}", fenvavik.utils.Strings.FormatSize((ulong)iDownloadProgress, null, 2, true), fenvavik.utils.Strings.FormatSize((ulong)iDownloadFileSize, null, 2, true));
						}
					}
					catch(Exception ex)
					{
						// A formatting error is shown in a message box, and the handler is still
						// called with the percentage and an empty text.
						MessageBox.Show(ex.ToString());
					}
					this.t(val, strFileProp);
				}
			}
			catch{}
		}
        #endregion

        #region leer base de datos

        /// <summary>
		/// Lee configuración y datos base de datos tablas
		/// </summary>
		void ReadDBData()
		{			
			// Fills every local array and hash before any delete or download step. Each reader
			// traces its own errors, so a failed read leaves that group's earlier data in place.
			TraceLog("Leyendo datos base de datos local", "ReadDBData");
			
			// albumes
			this.GetAllDBAlbums();
			// copias
			this.GetAllDBPrints();
			// composiciones
			this.GetAllDBCompositions();
			// gifts
			this.GetAllDBGifts();
			// carpetas
			GetAllDBFolderStructs();
		}

		#endregion        
        #endregion

		#region Descarga plantilla
		/// <summary>
		/// Byte counters shared by DownloadFTP, DownloadTemplateFromFTP and the progress handler.
		/// </summary>
		int iDownloadProgress;
		long iDownloadFileSize;
		/// <summary>
		/// Set by CancelProgress so that, if DownloadTemplateFromFTP then fails, it skips its own
		/// cleanup and error event.
		/// </summary>
		bool bCancelDownload;
		/// <summary>
		/// Result of the last template download, which DownloadTemplate returns in inline mode.
		/// </summary>
		bool bTemplateDownloaded;
		/// <summary>
		/// Product passed to OnDownloadTemplateEnd by the worker and by CancelProgress.
		/// </summary>
		Product downloadedproduct;
		Thread thDownloadTemplate = null;

        #region Descarga plantillas
		/// <summary>
		/// Dada uno de los productos descarga la plantilla si así es necesario
		/// </summary>
		/// <param name="product"></param>		
		public string MustDownloadTemplate(Product product, out bool mustdowload)
		{
			// Chooses a branch from iWorkType. Current info comes from the web service by
			// IDProducto and the local row by product code, and a template is needed when the
			// local row is flagged or the file under dataFolder and catalogfolder is missing or
			// empty. Returns the remote template path when needed and an empty string otherwise,
			// including for an unknown type; a product the web service does not return throws.
			mustdowload = false;
			string strReturn = "";
			if(product.iWorkType == (int)fenvavik.TipoDeProducto.Album)
			{
				Album productnew = this.wsProduct.getAlbumInfo(product.IDProducto);
				// Inicializarlos aquí porque solo se llama de uno en uno desde los albumes
				
				if(productnew != null)
				{
					
					Album productold = this.controllerAlbums.findAlbumByProductCode(product.CodigoProducto);
					
					string strFSPath = System.IO.Path.Combine(dataFolder, this.catalogfolder + productnew.Path);

					strReturn = "";
					
					if(productold.TemplateDownload || !System.IO.File.Exists(strFSPath) || new System.IO.FileInfo(strFSPath).Length == 0)
					{
						mustdowload = true;													
						strReturn = productnew.Path;
						// The flag is cleared only on the loaded local object; it is not saved
						// here.
						productold.TemplateDownload = false;
					}
					else				
					{						
							TraceLog(String.Format("No tiene que descargar plantilla album file: {0}", strFSPath) , "DownloadTemplate");
					}
				}
				else
				{
					TraceError(String.Format("No se ha podido descargar la plantilla IDProducto: {0} no existe", product != null ? product.IDProducto.ToString() : "-1"), "DownloadCatalog");
					// Throwing lets DownloadTemplate's catch report the template as failed.
					throw new System.Exception("IDProduct not found");
				}
			}
			else if(product.iWorkType == (int)fenvavik.TipoDeProducto.Composicion)
			{
				Composition productnew = this.wsProduct.getCompositionInfo(product.IDProducto);
				// Inicializarlos aquí porque solo se llama de uno en uno desde los albumes
				if(productnew != null)
				{
					Composition productold = this.controllerCompositions.findCompositionByProductCode(product.CodigoProducto);
					
					string strFSPath = System.IO.Path.Combine(dataFolder, this.catalogfolder + productnew.Path);
					
					strReturn = "";					

					if(productold.TemplateDownload || !System.IO.File.Exists(strFSPath) || new System.IO.FileInfo(strFSPath).Length == 0)
					{
						mustdowload = true;						
						strReturn = productnew.Path;
						productold.TemplateDownload = false;
					}
					else		
					{																		
						TraceLog(String.Format("No tiene que descargar plantilla composicion file: {0}", strFSPath) , "DownloadTemplate");
					}
				}
				else
				{
					TraceError(String.Format("No se ha podido descargar la plantilla IDProducto: {0} no existe", product != null ? product.IDProducto.ToString() : "-1"), "DownloadCatalog");
					throw new System.Exception("IDProduct not found");
				}
			}			
			else if(product.iWorkType == (int)fenvavik.TipoDeProducto.Regalo)
			{
				Gift productnew = this.wsProduct.getGiftInfo(product.IDProducto);	
				// Inicializarlos aquí porque solo se llama de uno en uno desde los albumes
				if(productnew != null)
				{
					Gift productold = this.controllerGifts.findGiftByProductCode(product.CodigoProducto);
                    
					string strFSPath = System.IO.Path.Combine(dataFolder, this.catalogfolder + productnew.Path);
					
					strReturn = "";					

					if(productold.TemplateDownload || !System.IO.File.Exists(strFSPath) || new System.IO.FileInfo(strFSPath).Length == 0)
					{
						mustdowload = true;						
						strReturn = productnew.Path;						
					}
					else		
					{																		
						TraceLog(String.Format("No tiene que descargar plantilla gift file: {0}", strFSPath) , "DownloadTemplate");
					}				
				}
				else
				{
					TraceError(String.Format("No se ha podido descargar la plantilla IDProducto: {0} no existe", product != null ? product.IDProducto.ToString() : "-1"), "DownloadCatalog");
					throw new System.Exception("IDProduct not found");
				}
			}						
			else 
			{
				TraceError(String.Format("Descarga plantilla tipo de producto desconocido. Tipo {0}", product.iWorkType), "DownloadCatalog");
			}
		
			return strReturn;
		}

		
		/// <summary>
		/// Descarga la plantilla desde FTP del producto
		/// </summary>
		/// <param name="product"></param>		
		public bool DownloadTemplate(Product product)
		{		
			try
			{                
				bool mustdownload;
				// Stores the path from MustDownloadTemplate in strPathToDownload, where the
				// download code reads it.
				this.strPathToDownload = MustDownloadTemplate(product, out mustdownload);
				if (this.strPathToDownload != "")
				{
					// Throws if the template path leaves dataFolder; the catch then reports an
					// error and returns false.
					GetPathInFolder(dataFolder, System.IO.Path.Combine(dataFolder, this.catalogfolder + this.strPathToDownload));
				}
				
				if(this.strPathToDownload != "")
				{					
					this.downloadedproduct = product;					                   
					try
					{																		
						string strFSPath = System.IO.Path.Combine(dataFolder, this.catalogfolder + strPathToDownload);
						
						if(System.IO.File.Exists(strFSPath))
						{
							// Any existing template file is deleted before downloading, so a
							// failed download leaves no old copy behind.
							System.IO.File.Delete(strFSPath);
						}
					}
					catch{}				

					// With cfg.DownloadTemplates on, the download runs on this thread and the
					// result reflects it. Otherwise it runs on a new worker thread, and true only
					// means the worker started; the outcome arrives through OnDownloadTemplateEnd.
					if (cfg.DownloadTemplates)
					{						
						DownloadTemplateFromFTP();
						return this.bTemplateDownloaded;
					}
					else
					{						
						this.thDownloadTemplate = new Thread(new ThreadStart(this.DownloadTemplateFromFTP));
						this.thDownloadTemplate.Start();
					}
					return true;
				}

				// No download needed: the template-ended event fires with error false and the
				// method returns false, so DownloadAlbum and the others keep TemplateDownload set
				// in that case.
				this.s(false, product);
				return false;
			}
			catch
			{
				this.s(true, product);
				return false;
			}
		}
		
		#endregion
				
		private void DownloadTemplateFromFTP()
		{			
			// Downloads the template named by strPathToDownload with its own login and logout on
			// the shared FTP client, then raises OnDownloadTemplateEnd. On failure the partial
			// file is deleted and the error event raised, unless CancelProgress set the cancel
			// flag, in which case CancelProgress deletes the file and raises the event itself.
			string strFSPath = System.IO.Path.Combine(dataFolder, this.catalogfolder + strPathToDownload);

			try
			{					
				// Flags and counters are reset at the start, so an earlier cancel does not
				// suppress this download's error report.
				this.bTemplateDownloaded = false;
				this.bCancelDownload = false;
				this.iDownloadProgress = 0;
				
				LoginFTP(ftpDealer);

				this.iDownloadFileSize = ftpDealer.getFileSize(strPathToDownload);				
				ftpDealer.download(strPathToDownload, strFSPath);
				this.bTemplateDownloaded = true;
				
				this.s(false, this.downloadedproduct);
			}
			catch(Exception ex)
			{
				fenvavik.utils.Diagnostic.IxTrace.WriteLog(ex.Message + ex.StackTrace);
				if(!this.bCancelDownload)
				{
					try
					{						
						if(System.IO.File.Exists(strFSPath))
						{
							System.IO.File.Delete(strFSPath);
						}
					}
					catch
					{}
						
					this.s(true, this.downloadedproduct);
				}
			}			
			finally 
			{
				// The logout in finally closes the session whether the download succeeded, failed
				// or was cancelled.
				LogoutFTP(this.ftpDealer);				
			}
		}
		
		/// <summary>
		/// Cancela el progreso de descarga
		/// </summary>
		public void CancelProgress()
		{
			// Sets the cancel flag, waits at most 500 ms for the worker, and closes the FTP
			// session. It then deletes the partial template file if its path stays inside
			// dataFolder and raises OnDownloadTemplateEnd with error false. Exceptions from these
			// steps are swallowed.
			try
			{
				this.bCancelDownload = true;			
				this.thDownloadTemplate.Join(500);
				
				LogoutFTP(this.ftpDealer);

				try
				{
                    string file = GetPathInFolder(dataFolder, System.IO.Path.Combine(dataFolder, this.catalogfolder + this.strPathToDownload));
					if(System.IO.File.Exists(file))
					{					
						System.IO.File.Delete(file);
					}
				}
				catch{}
				
				this.s(false, this.downloadedproduct);
			}
			catch{}
		}

		#endregion

		#region Actualización catálogo
		/// <summary>
		/// Actualiza la versión del catálogo descargado
		/// </summary>
		private void UpdateCatalogVersion()
		{
            // Stores the remote list as list 1, the row that MustDownloadCatalog and
            // setProductsBDToUpdate read; it does nothing when no list has been loaded.
            if (this.listProductRemota != null)
            {
                this.listProductRemota.IDLista = 1;
                if (this.controllerListProduct != null)
                {
                    this.controllerListProduct.modify(ref this.listProductRemota, true);
                }
            }
		}
		#endregion

        #region Borrado de albumes, regalos, copias y composiciones
        /// <summary>
        /// Borra todos los productos de todos los tipos
        /// </summary>
        public void ForceDeleteProducts()
        {
            // Re-reads each table and deletes every album, gift, composition and print row, along
            // with the template and thumbnail files the first three own.
            ForceDeleteAlbums();
            ForceDeleteGifts();
            ForceDeleteCompositions();
            ForceDeletePrints();
        }

        /// <summary>
        /// Borra todos los productos de tipo print
        /// </summary>
        void DeleteAllPrints()
        {
            // Works from printBD as ReadDBData read it, deleting each row's prices before the row;
            // clearing the array and hash afterwards makes every catalog print look new to
            // FindDBPrint.
            if (printBD == null)
                return;

            for (int i = 0; i < printBD.Length; i++)
            {
                controllerPrices.delete(printBD[i].IDProducto, true);
                controllerPrints.delete(printBD[i].IDProducto, true);                
            }
            if (printBD.Length > 0)
                Array.Clear(printBD, 0, printBD.Length);
            this.printHash.Clear();            
        }

        void ForceDeleteAlbums()
        {
            this.GetAllDBAlbums();

            if (albumBD == null)
                return;

            for (int i = 0; i < albumBD.Length; i++)
            {
                DeleteDBAlbum(albumBD[i]);
            }
        }
        
        void ForceDeleteGifts()
        {
            this.GetAllDBGifts();

            if (giftBD == null)
                return;

            for (int i = 0; i < giftBD.Length; i++)
            {
                DeleteDBGift(giftBD[i]);
            }
        }
        
        void ForceDeleteCompositions()
        {
            this.GetAllDBCompositions();

            if (compositionBD == null)
                return;

            for (int i = 0; i < compositionBD.Length; i++)
            {
                DeleteDBComposition(compositionBD[i]);
            }
        }

        void ForceDeletePrints()
        {
            this.GetAllDBPrints();

            if (printBD == null)
                return;

            for (int i = 0; i < printBD.Length; i++)
            {
                DeleteDBPrint(printBD[i]);
            }
        }
        #endregion        
        #endregion

		#region Eventos

        #region SendEvent_DownloadStart
        /// <summary>
		/// Evento inicio descarga catálogo
		/// </summary>
		private void SendEvent_DownloadStart()
		{									
			// Raises OnDownloadStart when a handler is attached.
			if (m != null) m();
		}
        #endregion
        #region SendEvent_DownloadError
        /// <summary>
		/// Evento error al descargar catálogo
		/// </summary>
		/// <param name="errormessage"></param>
		private void SendEvent_DownloadError(object product, string errormessage)
		{
            // Every error is traced before the handler is called, with the product's description
            // appended when the object is a Product; a null product, as used for whole-run
            // failures, gives an empty description.
            string strDescription = "";
            if (product != null && product is Product)
            {
                strDescription = ((Product)product).Descripcion;
            }

            this.TraceError(errormessage + " Producto: " + strDescription, "SendEvent_DownloadError");
            if (r != null) r(product, errormessage);
		}				
		#endregion
        #region SendEvent_DownloadEnd
        /// <summary>
		/// Evento final de descarga de catálogo
		/// </summary>
		private void SendEvent_DownloadEnd()
		{									
			// Raises OnDownloadEnd; DownloadCatalog calls it only after a successful run.
			if (n != null) n();
		}
        #endregion
        #region SendEvent_DownloadProductsEnd
        /// <summary>
		/// Evento final descarga productos
		/// </summary>
		/// <param name="iLength">Longitud</param>
		/// <param name="product">Producto</param>
		private void SendEvent_DownloadProductsEnd(int length, object product)
		{									
			// Raises OnDownloadProductsEnd with the item count and the whole array of the group
			// just processed.
			if (q != null) q(length, product);
		}
        #endregion
        #region SendEvent_DownloadProductsStart
        /// <summary>
		/// Evento inicio descarga productos
		/// </summary>
		/// <param name="iLength">Longitud</param>
		/// <param name="product">Producto</param>
		private void SendEvent_DownloadProductsStart(int length, object product)
		{													
			// Raises OnDownloadProductsStart with the item count and the whole array of the group
			// about to be processed.
			if (o != null) o(length, product);
		}
        #endregion
        #region SendEvent_DownloadProductsProgress
        /// <summary>
		/// Evento progreso descarga progreso
		/// </summary>
		/// <param name="iProgress">Progreso</param>
		/// <param name="product">Producto</param>
		private void SendEvent_DownloadProductsProgress(int progress, object product)
		{										
			// Raises OnDownloadProducts with the percentage of items started and the current item.
			if (p != null) p(progress, product);
		}
		#endregion
        #endregion

		#region Compara fechas

		/// <summary>
		/// Compara dos fechas en formato string
		/// </summary>
		/// <param name="d1"></param>
		/// <param name="d2"></param>
		/// <returns>returns true if string d1 is smaller.</returns>
		private bool CompareDates(string d1, string d2)
		{
			// Both strings are parsed with the current culture; if either fails the method returns
			// false, so bad dates never trigger a download on their own. Otherwise true means d1
			// is strictly earlier: a local date one day older than the catalog's gives true, and
			// equal dates give false.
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

			return System.DateTime.Compare(dt1, dt2) < 0;
		}
		#endregion
		
		#region CatalogFolder
		/// <summary>
		/// Relative folder under dataFolder that prefixes every product template and thumbnail path
		/// by concatenation; the unzipped catalog and the folder icons use the fixed name catalogo
		/// instead.
		/// </summary>
		string catalogfolder = "catalogo";

		public string CatalogFolder
		{
			get { return this.catalogfolder;}
			set { this.catalogfolder = value;}
		}

		#endregion

		#region Trazas

		#region TraceLog
		/// <summary>
		/// Traza del log
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceLog(String message, String functionname)
		{						
			// Informational trace at MEDIUM level; every helper below passes the same category,
			// file and class names.
			IxTrace.Write(
				"DownloadCatalog",
				message, 
				TraceLevel.MEDIUM,
				TraceType.CLASS_INITIALIZATION,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}
		/// <summary>
		/// Traza del log
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		/// <param name="tracelevel">Nivel de la traza</param>
		/// <param name="tracetype">Tipo de traza de excepción que se ha producido.</param>
		private void TraceLog(String message, String functionname, 
			TraceLevel tracelevel,
			TraceType tracetype)
		{						
			// Same as the two-argument TraceLog but with caller-chosen level and type.
			IxTrace.Write(
				"DownloadCatalog",
				message, 
				tracelevel,
				tracetype,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}

		#endregion
		#region TraceError
		/// <summary>
		/// Traza del Error
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceError(String message, String functionname)
		{						
			// Errors are prefixed with "¡ERROR!: " and written at HIGH level with the EXCEPTION
			// type.
			IxTrace.Write(
				"DownloadCatalog",
				"¡ERROR!: " + message, 
				TraceLevel.HIGH,
				TraceType.EXCEPTION,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}
		/// <summary>
		/// Traza del Error 
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		/// <param name="tracelevel">Nivel de la traza</param>
		/// <param name="tracetype">Tipo de traza de excepción que se ha producido.</param>
		private void TraceError(String message, String functionname, 
			TraceLevel tracelevel,
			TraceType tracetype)
		{						
			// Same prefix as the two-argument TraceError, with caller-chosen level and type.
			IxTrace.Write(
				"DownloadCatalog",
				"¡ERROR!: " + message, 
				tracelevel,
				tracetype,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}

		#endregion
		#region TraceWarning

		/// <summary>
		/// Traza del Warning
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceWarning(String message, String functionname)
		{						
			// Warnings are prefixed and written with the WARNING level and type.
			IxTrace.Write(
				"DownloadCatalog",
				"¡WARNING!: " + message, 
				TraceLevel.WARNING,
				TraceType.WARNING,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}
		#endregion
		#region TraceException
		/// <summary>
		/// Traza la Excepción producida
		/// </summary>
		/// <param name="ex">Excepción saltada</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceException(System.Exception ex, 
			String functionname)
		{						
			// Writes the full exception text, including its stack trace, at HIGH level.
			IxTrace.Write(
				"DownloadCatalog",
				"¡EXCEPCION!: " + ex.ToString(), 
				TraceLevel.HIGH,
				TraceType.EXCEPTION,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}

		/// <summary>
		/// Traza la Excepción producida
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="ex">Excepción saltada</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceException(String message, 
			System.Exception ex, 
			String functionname)
		{
			
			// The message and the full exception text are joined with a line break.
			IxTrace.Write(
				"DownloadCatalog",
				"¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), 
				TraceLevel.HIGH,
				TraceType.EXCEPTION,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}
		/// <summary>
		/// Traza la Excepción producida
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>

		/// <param name="ex">Excepción saltada</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		/// <param name="showdialog"></param>
		private void TraceException(String message, 
			System.Exception ex, 
			String functionname,
			bool showdialog)
		{
			
			// Writes only the exception's Message after the text, not its full ToString output.
			IxTrace.Write(
				"DownloadCatalog",
				"¡EXCEPCION!: " + message + "\r\n" + ex.Message, 
				TraceLevel.HIGH,
				TraceType.EXCEPTION,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}
		
		/// <summary>
		/// Traza la Excepción producida
		/// </summary>
		/// <param name="ex">Excepción saltada</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceException(System.Exception ex, 
			String functionname, 
			TraceLevel tracelevel,
			TraceType tracetype)
		{			
			// Full exception text with caller-chosen level and type.
			IxTrace.Write(
				"DownloadCatalog",
				"¡EXCEPCION!: " + ex.ToString(), 
				tracelevel,
				tracetype,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}

		/// <summary>
		/// Traza la Excepción producida
		/// </summary>
		/// <param name="message">Mensaje que aparece</param>
		/// <param name="ex">Excepción saltada</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		/// <param name="tracelevel">Nivel de la traza</param>
		/// <param name="tracetype">Tipo de traza de excepción que se ha producido.</param>
		private void TraceException(String message, 
			System.Exception ex, 
			String functionname,
			TraceLevel tracelevel,
			TraceType tracetype)
		{			
			// Message and full exception text with caller-chosen level and type.
			IxTrace.Write(
				"DownloadCatalog",
				"¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), 
				tracelevel,
				tracetype,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}
		/// <summary>
		/// Traza la Excepción producida
		/// </summary>
		/// <param name="ex">Excepción saltada</param>
		/// <param name="functionname">Función donde aparece la traza</param>
		private void TraceException(System.Exception ex, 
			String functionname, 
			TraceLevel tracelevel,
			TraceType tracetype,
			bool showdialog)
		{			
			// Full exception text with caller-chosen level and type.
			IxTrace.Write(
				"DownloadCatalog",
				"¡EXCEPCION!: " + ex.ToString(), 
				tracelevel,
				tracetype,
				XmlCatalogManager.FILE_NAME,
				functionname,
				XmlCatalogManager.CLASS_NAME);
		}

		private void TraceException(System.Exception ex, 
			String functionname, 
			bool showdialog)
		{						
				// Full exception text at HIGH level with the EXCEPTION type.
				IxTrace.Write(
					"DownloadCatalog",
					"¡EXCEPCION!: " + ex.ToString(), 
					TraceLevel.HIGH,
					TraceType.EXCEPTION,
					XmlCatalogManager.FILE_NAME,
					functionname,
					XmlCatalogManager.CLASS_NAME);
		}
		#endregion

		#endregion

		
		
	}
}
