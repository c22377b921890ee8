/*
 * Checks an FTP server for a newer product catalog and syncs it into local folders and the product
 * database. CheckIfExistsUpdate fetches and unzips the archive and compares LastUpdate stamps with
 * the last accepted catalog.xml. It then either shows dialogs or, when messages are off, starts
 * the download itself and waits for it. beginFullDownload loads the XML into shared DataTables and
 * starts a worker that runs the folder, print, album, gift and composition phases in order; the
 * phases reuse the ftp object from the check and report a shared iProgress through
 * OnDownloadProducts.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.IO;
using System.Globalization;

using fenvavik.ProductModel.Products;
using fenvavik.ProductModel;
using fenvavik.ProductModel.FolderStructs;
using fenvavik.PRBDManager.Products;
using fenvavik.PRBDManager.Prints;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.Compositions;
using fenvavik.PRBDManager.FolderStructs;

using fenvavik.utils;
using fenvavik.utils.FTP;
using fenvavik.Util;
using fenvavik.utils.Database;
using fenvavik.PRBDManager.Prizes;


namespace fenvavik.Catalog
{
	/// <summary>
	/// One instance carries one update run: the fields below are written by the check, by
	/// beginFullDownload and by the worker thread, and read back by the caller after the wait or
	/// dialog.
	/// </summary>
	public class CatalogManager
	{
		/// <summary>
		/// Modal progress dialog that receives this instance; it is created only when
		/// cfg.ShowMessages is set and is disposed right after it closes.
		/// </summary>
		private frmDownloading frmDownloading = null;
        /// <summary>
        /// Modal confirmation dialog shown before a download when cfg.ShowMessages is set;
        /// CheckIfExistsUpdate reads DownloadCatalog as soon as it closes.
        /// </summary>
        private frmCheckDownload frmCheck = null;
		/// <summary>
		/// Lock object that pairs the silent caller's Monitor.Wait with the Monitor.Pulse in the
		/// finally block of generateProducts.
		/// </summary>
		private object dummy = new Object();
		/// <summary>
		/// Worker created by beginFullDownload; it stays null until then, and CheckIfExistsUpdate
		/// tolerates that when it aborts the thread.
		/// </summary>
		private Thread thDownloadProducts	= null;
		private bool bDownloadCatalog		= false;
		private bool bCancelDownload		= false;
		/// <summary>
		/// Decides whether CheckIfExistsUpdate copies the new catalog.xml into the catalogo folder;
		/// the silent path sets it after the wait, otherwise only the EndDownload property changes
		/// it.
		/// </summary>
		private bool bEndDownload			= false;
		/// <summary>
		/// Created and logged in by downloadCatalog. Every later phase reuses this same object,
		/// logging in again and closing around each transfer, so downloadCatalog must run before
		/// any generate method.
		/// </summary>
		private FTPFactory ftp = null;
		/// <summary>
		/// Null when a constructor got a null cfg or a null database; every control object built in
		/// the phases is handed this value.
		/// </summary>
		private IDatabase bd = null;
		
		/// <summary>
		/// Percentage shared by all phases. generateProducts sets the phase starts to 0, 20, 40, 60
		/// and 100, and each folder or file handled adds one. The count is clamped at 99, so only
		/// the final step reports 100.
		/// </summary>
		private int			   iProgress	 = 0;
		private CatalogConfig  cfg      = null;
		/// <summary>
		/// Holds the parsed catalog; beginFullDownload and downloadTemplate each replace it with a
		/// fresh DataSet.
		/// </summary>
		private DataSet        dsCatalog = new DataSet();

		/// <summary>
		/// Tables of dsCatalog cached by generateProducts, and partly by downloadTemplate, so the
		/// phase methods read them without parameters; a table name missing from the XML leaves its
		/// field null.
		/// </summary>
		DataTable dtLaboratorio = null;
		DataTable dtProducto = null;
		DataTable dtPrint = null;
		DataTable dtAlbum = null;
		DataTable dtGift = null;
		DataTable dtComposition = null;
		DataTable dtPrecios = null;
		DataTable dtCarpetaProducto = null;
		DataTable dtProdCarpetaProducto = null;

		/// <summary>
		/// Leaves cfg null, so CheckIfExistsUpdate on this instance returns false at once.
		/// </summary>
		public CatalogManager(){}

		/// <summary>
		/// A null cfg returns early and leaves bd unset too, even when a database was passed.
		/// </summary>
		public CatalogManager(CatalogConfig cfg, AccessDatabase bd)
		{
			if(cfg == null)
				return;
			this.cfg = cfg;

			if(bd == null)
				return;
			this.bd = bd;
		}		
	
		/// <summary>
		/// Same as the Access overload; the rest of the class uses the connection only through the
		/// IDatabase field.
		/// </summary>
		public CatalogManager(CatalogConfig cfg,MYSQLDataBase bd)
		{
			if(cfg == null)
				return;
			this.cfg = cfg;

			if(bd == null)
				return;
			this.bd = bd;
		}

		/// <summary>
		/// Comprueba si el catálogo de la web tiene alguna actualización disponible. En tal caso,
		/// descarga el catálogo para compararlo con el local.
		/// </summary>
		/// <returns>verdad si existe alguna actualización, falso en caso contrario</returns>
		public bool CheckIfExistsUpdate(){

            // Stops before any network access when there is no config, downloads are disabled or
            // no host is set.
            if (cfg == null || !cfg.ActivarDescarga || cfg.IP == "")
                return false;

			// downloadCatalog fetches, unzips and compares; it is true only when the new catalog
			// is newer or no local copy exists, and false on any failure.
			if(downloadCatalog()){
				if(cfg.ShowMessages){
                    frmCheck = new frmCheckDownload(this);
                    frmCheck.TopMost = true;
                    frmCheck.ShowDialog();
                    frmCheck.Dispose();
				}

				// In silent mode the download always proceeds; with messages on, it proceeds only
				// if DownloadCatalog is true once the check dialog has closed.
				if(DownloadCatalog || !cfg.ShowMessages){
                    if (cfg.ShowMessages) {
                        frmDownloading = new frmDownloading(this);
                        frmDownloading.TopMost = true;
                        frmDownloading.ShowDialog();
                        frmDownloading.Dispose();
                    }else {
						
                        // beginFullDownload is called while this lock is held. The worker's Pulse
                        // needs the same lock, so it cannot run until Monitor.Wait releases it. If
                        // the worker could pulse before the wait began, the pulse would be lost
                        // and the wait would never return.
                        lock (dummy) {
                            this.beginFullDownload();

                            Monitor.Wait(dummy);
                        }  
                        // Set whether the worker finished or stopped on an error, because its
                        // finally block pulses in both cases.
                        EndDownload = true;
                    }

					// Ends a worker that is still running after the dialog closes; any exception,
					// such as a null thread when no download was started, is ignored.
					try
					{ this.thDownloadProducts.Abort(); }
					catch {};

					// Copying catalog.xml into catalogo makes it the local copy that
					// compareCatalogs reads next time, so a later catalog with the same LastUpdate
					// reports no update.
					if (bEndDownload) {
						if (!System.IO.Directory.Exists(cfg.LocalPathDownload + @"\catalogo")) 
							System.IO.Directory.CreateDirectory(cfg.LocalPathDownload + @"\catalogo");

						System.IO.File.Copy(cfg.LocalPathDownload + @"\catalog.xml",
							cfg.LocalPathDownload + @"\catalogo\catalog.xml",
							true);
					}
				}
				// True whenever an update was found, even if the user declined the download.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds one Product per row of the Producto table in an XML catalog file. Orden is the
		/// row position counted from 1, NivelOptimizacion is 100 and Blocked is false for every
		/// entry. ErrDPI and MinDPI must be integer text. A missing file or an empty table returns
		/// null, and so does any exception, such as a missing Producto table or an unparsable DPI
		/// value.
		/// </summary>
		public static fenvavik.ProductModel.Products.Product [] getCatalogDS(string strXML){
            try{
			    DataSet ds = new DataSet();

			    if(System.IO.File.Exists(strXML)){
				    ds.ReadXmlSchema(strXML);
				    ds.ReadXml(strXML);
				    fenvavik.ProductModel.Products.Product [] oProd;
				    DataTable dtProducto = ds.Tables["Producto"];
				    if(dtProducto.Rows.Count == 0)
					    return null;

				    oProd = new fenvavik.ProductModel.Products.Product[dtProducto.Rows.Count];

				    for(int i=0; i<dtProducto.Rows.Count; i++){
					    oProd[i] = new fenvavik.ProductModel.Products.Product();
					    oProd[i].CodigoProducto		= dtProducto.Rows[i]["CodigoProducto"].ToString();
					    oProd[i].CodigoFacturacion	= dtProducto.Rows[i]["CodigoFacturacion"].ToString();
					    oProd[i].Nombre				= dtProducto.Rows[i]["Nombre"].ToString();
					    oProd[i].Descripcion			= dtProducto.Rows[i]["Descripcion"].ToString();
					    oProd[i].Orden				= i+1;
					    oProd[i].NivelOptimizacion	= 100;
					    oProd[i].ErrDPI				= int.Parse(dtProducto.Rows[i]["ErrDPI"].ToString());
					    oProd[i].MinDPI				= int.Parse(dtProducto.Rows[i]["MinDPI"].ToString());
					    oProd[i].Blocked			= false;
				    }

				    return oProd;
			    }
			    return null;
            }catch{
                return null;
            }
		}

		/// <summary>
		/// Descarga por FTP el archivo catalog.zip en la máquina del usuario y lo descomprime.
		/// Una vez descomprimido realiza la comprobación del catálogo.
		/// </summary>
		/// <returns>Falso si falla la descarga o si el catálogo está actualizado.
		/// Verdad si existe actualización del catálogo.</returns>
		private bool downloadCatalog()
		{

            // Kept in the field because the generate phases reuse this object for their own
            // transfers.
            ftp = new FTPFactory();
            try{
                ftp.setRemoteHost(cfg.IP);
                ftp.setRemotePass(cfg.Password);
                ftp.setRemotePort(cfg.Port);
                ftp.setRemoteUser(cfg.Login);
                ftp.login();
                ftp.setBinaryMode(true);

                // The remote file is always saved as catalog.zip in LocalPathDownload, whatever
                // its remote name.
                ftp.download(cfg.DownloadFile, 
                            string.Concat(cfg.LocalPathDownload, "\\catalog.zip"),
                            false);

                // Extracts into LocalPathDownload itself; compareCatalogs then reads catalog.xml
                // from that folder, so the archive must yield it at that level.
                ZipFile zipFile = new ZipFile(string.Concat(cfg.LocalPathDownload, "\\catalog.zip"), cfg.LocalPathDownload);
                zipFile.unZip();
                ftp.close();

                if(compareCatalogs())
                    return true;
                return false;
            }catch
            {
                // Any failure, including one raised inside compareCatalogs, counts as no update.
                return false;
            }
		}

		/// <summary>
		/// Función que comprueba si en el catálogo remoto hay alguna actualización
		/// respecto al catálogo local
		/// </summary>
		/// <returns>Verdad si hay alguna actualización de catálogo
		/// Falso en caso contrario</returns>
		private bool compareCatalogs()
		{
            
			// The freshly extracted catalog.xml sits in LocalPathDownload and the last accepted
			// one sits in its Catalogo subfolder; each carries its stamp in the first Laboratorio
			// row.
			DataSet ds_xml_local = new DataSet();
			DataSet ds_xml_remoto = new DataSet();           
            
			ds_xml_remoto.ReadXmlSchema(string.Concat(cfg.LocalPathDownload, "\\catalog.xml"));
			ds_xml_remoto.ReadXml(string.Concat(cfg.LocalPathDownload, "\\catalog.xml"));
			DataTable dt = ds_xml_remoto.Tables["Laboratorio"];
			// Parsed with the current culture; an empty Laboratorio table throws here, and
			// downloadCatalog turns that into false.
			DateTime	fecha_remoto = Convert.ToDateTime(dt.Rows[0]["LastUpdate"].ToString());
			
			#region - Comprueba si existe el catalogo en el directorio local ././././././.
			if(System.IO.File.Exists(cfg.LocalPathDownload + @"\Catalogo\catalog.xml"))			
			{
				ds_xml_local.ReadXmlSchema(cfg.LocalPathDownload + @"\Catalogo\catalog.xml");
				ds_xml_local.ReadXml(cfg.LocalPathDownload + @"\Catalogo\catalog.xml");
				dt = ds_xml_local.Tables["Laboratorio"];
				DateTime   fecha_local = Convert.ToDateTime(dt.Rows[0]["LastUpdate"].ToString());

				// Only a strictly earlier local stamp counts: equal stamps report no update.
				if(fecha_local < fecha_remoto) 
					return true;
				else 
					return false;
			}
			#endregion
			// With no local copy yet, as on a first run, the result is always an update.
			return true;
			
		}

		#region - Métodos de descarga del catalogo ././././././././././././././././././././././././././././././././././.
		/// <summary>
		/// Comienza la descarga del catálogo
		/// </summary>
		public bool beginFullDownload()
		{
			dsCatalog = new DataSet();
			dsCatalog.ReadXmlSchema(cfg.LocalPathDownload + @"\catalog.xml");
			dsCatalog.ReadXml(cfg.LocalPathDownload + @"\catalog.xml");

			thDownloadProducts = new Thread(this.generateProducts);
			thDownloadProducts.Start();

			return true;
		}

        /// <summary>
        /// Worker body. It caches the catalog tables, then runs the phases in a fixed order. The
        /// folder phase comes first because it creates the catalogo directories and per-folder
        /// directories that the later phases write into.
        /// </summary>
        private void generateProducts()
		{
			#region - Recorre el catálogo y descarga todos los productos ././.././.././././.././.
			try {
			dtLaboratorio = dsCatalog.Tables["Laboratorio"];
			dtProducto = dsCatalog.Tables["Producto"];
			dtPrint = dsCatalog.Tables["Print"];
			dtAlbum = dsCatalog.Tables["Album"];
			dtGift = dsCatalog.Tables["Gift"];
			dtComposition = dsCatalog.Tables["Composition"];
			dtPrecios = dsCatalog.Tables["Precios"];
			dtCarpetaProducto = dsCatalog.Tables["CarpetaProducto"];
			dtProdCarpetaProducto = dsCatalog.Tables["Producto-CarpetaProducto"];

            if (cfg.ShowMessages){
                OnDownloadProducts(0, "Descargando Carpetas e Iconos", "Descargando Carpetas e Iconos");
            }
			// iProgress is not reset before this phase, so folder steps count up from whatever
			// value the field already holds.
			generateCarpetaProducts();
			
            iProgress =0;
            if (cfg.ShowMessages){
                OnDownloadProducts(iProgress, "Descargando Copias", "Descargando Copias");
            }
			generatePrint();

			iProgress =20;
            if (cfg.ShowMessages){
                OnDownloadProducts(iProgress, "Descargando Albumes", "Descargando Albumes");
            }
			generateAlbum();

			iProgress =40;
            if (cfg.ShowMessages){
                OnDownloadProducts(iProgress, "Descargando Regalos", "Descargando Regalos");
            }
			generateGift();

            iProgress = 60;
            if (cfg.ShowMessages){
                OnDownloadProducts(iProgress, "Descargando Composiciones", "Descargando Composiciones");
            }
            generateComposition();

            iProgress = 100;
            if (cfg.ShowMessages) {
                OnDownloadProducts(iProgress, "Fin descarga actualización", "Fin descarga actualización");
            }

            } catch (Exception ex) {
                // ThreadAbortException is not reported because CheckIfExistsUpdate aborts the
                // worker on purpose. Any other exception ends the remaining phases, so a failed
                // insert in one phase skips all later ones.
                if (cfg.ShowMessages && !(ex is ThreadAbortException)) {
                    OnDownloadProducts(iProgress, "Error descarga actualización", ex.Message);
                }
            } finally {
            // Pulses on success, error or abort alike, so a silent caller waiting in
            // CheckIfExistsUpdate is always released.
            lock (dummy) {
                Monitor.Pulse(dummy);
            }  
            }
			#endregion
		}

		/// <summary>
		/// Recorre el catalogo y descarga las carpetas de productos y los iconos
		/// </summary>
		private void generateCarpetaProducts(){
			FolderStruct oCarpeta;
			string vsPath = "";
            FolderStructControl fsc = new FolderStructControl(bd);

			#region - Crea las carpetas para los productos o las comprueba si existen ././.
			vsPath = cfg.LocalPathDownload + @"\catalogo\Print";
			if(!Directory.Exists(vsPath))
				Directory.CreateDirectory(vsPath);
			vsPath = cfg.LocalPathDownload + @"\catalogo\Albumes";
			if(!Directory.Exists(vsPath))
				Directory.CreateDirectory(vsPath);
			vsPath = cfg.LocalPathDownload + @"\catalogo\Gift";
			if(!Directory.Exists(vsPath))
				Directory.CreateDirectory(vsPath);
			vsPath = cfg.LocalPathDownload + @"\catalogo\Composition";
			if(!Directory.Exists(vsPath))
				Directory.CreateDirectory(vsPath);
			vsPath = cfg.LocalPathDownload + @"\catalogo\Cd";
			if(!Directory.Exists(vsPath))
				Directory.CreateDirectory(vsPath);
			vsPath = cfg.LocalPathDownload + @"\catalogo\Internet";
			if(!Directory.Exists(vsPath))
				Directory.CreateDirectory(vsPath);
			#endregion
			vsPath = "";

			// Rows 0 to 6 are never processed. vsPath is not cleared per row, so a row whose
			// Ancestro matches none of the four roots reuses the path of the last matching row,
			// while its oCarpeta keeps the default IdWorkType.
			for(int i=7; i<dtCarpetaProducto.Rows.Count ; i++)
			{
				oCarpeta = new FolderStruct();
				#region - Descarga el xml del producto ././.././.././././.././.
				// The cast requires the schema to type Ancestro as int; any other type throws and
				// ends the whole download.
				if((int)dtCarpetaProducto.Rows[i]["Ancestro"] == (int)enumFolderStruct.precarga_impresion_fenvavik)	//PRINT
				{
					vsPath =  cfg.LocalPathDownload + @"\catalogo" + fsc.giveFolderPath(enumFolderStruct.precarga_impresion_fenvavik);
					oCarpeta.IdWorkType = (int)enumRenderDesing.CL_AS_SC_PRINT;
				}
				if((int)dtCarpetaProducto.Rows[i]["Ancestro"] == (int)enumFolderStruct.precarga_albumes_fenvavik)	//ALBUM
				{
					vsPath = cfg.LocalPathDownload + @"\catalogo" + fsc.giveFolderPath(enumFolderStruct.precarga_albumes_fenvavik);
					oCarpeta.IdWorkType = (int)enumRenderDesing.CL_AS_SC_ALBUM;
				}
				if((int)dtCarpetaProducto.Rows[i]["Ancestro"] == (int)enumFolderStruct.precarga_gift_fenvavik)	//GIFT
				{
					vsPath = cfg.LocalPathDownload + @"\catalogo" + fsc.giveFolderPath(enumFolderStruct.precarga_gift_fenvavik);
					oCarpeta.IdWorkType = (int)enumRenderDesing.CL_AS_SC_GIFT;
				}
				if((int)dtCarpetaProducto.Rows[i]["Ancestro"] == (int)enumFolderStruct.precarga_composicion_fenvavik)	//COMPOSITION
				{
					vsPath = cfg.LocalPathDownload + @"\catalogo" + fsc.giveFolderPath(enumFolderStruct.precarga_composicion_fenvavik);
					oCarpeta.IdWorkType = (int)enumRenderDesing.CL_AS_SC_COMPOSITION;
				}
				#endregion				
				// Empty only until the first row under a known root, so only leading unmatched
				// rows are skipped.
				if(vsPath != "")
				{
					#region - Crea las carpetas para cada producto ././.././.././.././.
                    // Drops the PathCarpeta prefix up to and including the first backslash at or
                    // after position 2, so \A\B\C becomes B\C. With no such backslash IndexOf
                    // gives -1, the +1 makes it 0, and the whole value is appended.
                    string vsCarpeta = string.Concat(vsPath, "\\", dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString().Substring(dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString().IndexOf(@"\",2)+1));
                    // A folder that resolves outside vsPath gets no directory and no info file,
                    // and its icon is rejected below.
                    bool bCarpetaValida = isInsideFolder(vsPath, vsCarpeta);
                    if (bCarpetaValida && !System.IO.Directory.Exists(vsCarpeta))
						System.IO.Directory.CreateDirectory(vsCarpeta);
					#endregion	
                    #region - Crea el fichero info-carpeta.txt ././.././.././.././.
                    if (bCarpetaValida) {
                        // Opened with append false, so any earlier info file is overwritten;
                        // written with Encoding.Default.
                        StreamWriter sw = new StreamWriter(string.Concat(vsCarpeta, "\\@info-carpeta.txt"), false, System.Text.Encoding.Default);
                        sw.WriteLine("Título = " + dtCarpetaProducto.Rows[i]["Titulo"].ToString() + "\r\n");
                        sw.Write("Descripción = " + dtCarpetaProducto.Rows[i]["Descripcion"].ToString());
                        sw.Close();
                    }
                    #endregion

					// One step per folder row, clamped at 99.
					iProgress ++;
					if(iProgress == 100)
						iProgress = 99;

                    if (cfg.ShowMessages) {
                        OnDownloadProducts(iProgress, "Descargando Carpetas e Iconos", "Descargando: " +
                            dtCarpetaProducto.Rows[i]["Titulo"].ToString() + " " +
                            dtCarpetaProducto.Rows[i]["Descripcion"].ToString());
                    }
					
					#region - Descarga los iconos de las carpetas de productos ././.././.././.././.
                    try {
                        // Keeps only the file name after the last backslash of PathIcono; the
                        // download target below is built the same way, so it equals vsIcono.
                        string vsIcono = string.Concat(vsCarpeta, "\\", dtCarpetaProducto.Rows[i]["PathIcono"].ToString().Substring(dtCarpetaProducto.Rows[i]["PathIcono"].ToString().LastIndexOf(@"\")+1));
                        if (!bCarpetaValida || !isInsideFolder(vsPath, vsIcono))
                            throw new IOException("Ruta de destino fuera del catálogo: " + vsIcono);
                        // Each transfer logs in again on the shared ftp object and closes
                        // afterwards.
                        ftp.login();
                        ftp.setBinaryMode(true);
                        ftp.download(dtCarpetaProducto.Rows[i]["PathIcono"].ToString(), 
                                            string.Concat(vsPath, 
                                            "\\", 
                                            dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString().Substring(dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString().IndexOf(@"\",2)+1),
                                            "\\", 
                                            dtCarpetaProducto.Rows[i]["PathIcono"].ToString().Substring(dtCarpetaProducto.Rows[i]["PathIcono"].ToString().LastIndexOf(@"\")+1)), 
                                            true);
                        ftp.close();
                    }
                    catch {
                        if (cfg.ShowMessages) {
                            OnDownloadProducts(iProgress, "Descargando Carpetas e Iconos", 
                                            "Error descargando " + dtCarpetaProducto.Rows[i]["PathIcono"].ToString());
                        }	
                    }
					#endregion

					#region Alimenta la BD consultada por el resto de clases del manager.
                    try {
                        // A parse error in Id, Ancestro or Orden falls into the catch, and only
                        // this row's record is skipped.
                        oCarpeta.IdFolder = int.Parse(dtCarpetaProducto.Rows[i]["Id"].ToString());
                        oCarpeta.IdParentFolder = int.Parse(dtCarpetaProducto.Rows[i]["Ancestro"].ToString());
                        oCarpeta.FolderName = dtCarpetaProducto.Rows[i]["Titulo"].ToString();
                        oCarpeta.FolderDescription = dtCarpetaProducto.Rows[i]["Descripcion"].ToString();
                        oCarpeta.FolderComments = dtCarpetaProducto.Rows[i]["Comentarios"].ToString();
                        oCarpeta.FolderIcon = dtCarpetaProducto.Rows[i]["PathIcono"].ToString();
                        oCarpeta.FolderPath = dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString();
                        oCarpeta.FolderOrder = int.Parse(dtCarpetaProducto.Rows[i]["Orden"].ToString());

                        // New folder ids are inserted and known ones updated, so rerunning the
                        // phase does not duplicate folders.
                        if (!fsc.isExistsFolderStruct(oCarpeta.IdFolder))
                            fsc.insertAccess(ref oCarpeta, true);
                        else
                            fsc.modify(ref oCarpeta, true);
                    }
                    catch {
                        if (cfg.ShowMessages) {
                            OnDownloadProducts(iProgress, "Descargando Carpetas e Iconos", "Error guardando en BD " + dtCarpetaProducto.Rows[i]["PathIcono"].ToString());
                        }
                    }
					#endregion
				}
			}
		}

		/// <summary>
		/// Recorre el catálogo y descarga todos los productos de tipo Composition
		/// </summary>
		private void generateComposition()
		{
			ArrayList alComposition = new ArrayList();
			ArrayList alProductosError = new ArrayList();
			ArrayList alPreciosError = new ArrayList();
			ArrayList alPreciosErrorOk = new ArrayList();
			FolderStructControl fsc = new FolderStructControl(bd);
			string vsCarpetaRaiz, vsDestino; ;

			ProductControl pc = new ProductControl(bd);
			Composition[] oComposiciones;
			CompositionControl cc = new CompositionControl(bd);
            // Parses the Producto, Composition and Precios rows for cfg.LabName into the list the
            // rest of the method walks; a null result skips the sync loop below.
            Composition [] listCompositions =  Composition.interpretarCatalogo(dtProducto, dtComposition, dtPrecios, ref alComposition, ref alPreciosError, cfg.LabName);
			Composition oComposicion;
			DataRow[] dRawFolderProduct;

			// dtRemota receives the stored record's DateModified and dtLocal receives the catalog
			// row's Modified value; both keep their values from one item to the next.
			System.DateTime dtRemota = DateTime.MinValue;
			System.DateTime dtLocal = DateTime.MinValue;

			PrizeControl pic = new PrizeControl(bd);
			fenvavik.ProductModel.Price oPrecio = new Price();

            
			#region - Elimina los productos que estén en bd y no esten online
			// A stored composition whose Remoto is "LOCAL" is always kept. Any other one is
			// deleted when its code is not in the catalog, or always with DeleteRemoteProducts
			// set. Any exception, including a null listCompositions, silently ends this pass.
			try
			{
                oComposiciones = cc.findAllCompositions();
				bool bRemota = false;
				if(oComposiciones.Length > 0)
				{
					for(int i=0; i<oComposiciones.Length; i++)
					{	
						for(int j=0; j<listCompositions.Length; j++)
						{	
							if(oComposiciones[i].CodigoProducto == listCompositions[j].CodigoProducto){
								if(oComposiciones[i].Remoto != "LOCAL"){
									bRemota = true;
									break;
								}
							}
						}
						if(oComposiciones[i].Remoto != "LOCAL" && (!bRemota || (bRemota && cfg.DeleteRemoteProducts))){
							cc.delete(oComposiciones[i].IDProducto, true);	
						}
						bRemota = false;
					}
				}
			}
			catch(Exception){
			}			
			#endregion

			if(listCompositions != null){
                    
					#region Recorrido de la lista parseada desde el XML. ././././././.
					// dtComposition rows are read at the same index i, so this relies on
					// interpretarCatalogo returning one entry per Composition row in table order.
					for(int i=0; i<listCompositions.Length; i++)
					{
                        
						#region - Comprueba si el producto existe en BD. Si no existe lo da de alta ././.././.
						if(!pc.isExistsProductCode(listCompositions[i].CodigoProducto)){
							// Reopens the connection if it dropped, then wraps the folder lookup
							// and the insert in one transaction.
							if(!bd.isConnect()) bd.Reconnect(); //Conexión remota
							bd.BeginTransaction();
							try{
								//Buscamos la carpeta a la que pertenece el producto
								dRawFolderProduct = dtProdCarpetaProducto.Select(" ClaveProducto='" + listCompositions[i].CodigoProducto +"'");
								listCompositions[i].IdCarpeta = (int)dRawFolderProduct[0]["IdCarpeta"];

								cc.insertAccess(ref listCompositions[i], cfg.LabId, false);
								bd.CommitTransaction();

								// A null record marks the item as new, so its thumbnail and
								// template are always downloaded below.
								oComposicion = null;
							}
							catch(Exception ex){
								bd.RollbackTransaction();
								throw ex;
							}
							
						}
						else
						{
							// For an existing item, the stored id is copied onto the parsed entry
							// so the price step deletes and inserts under that product.
							oComposicion = cc.findCompositionByProductCode(listCompositions[i].CodigoProducto, cfg.LabId);
							listCompositions[i].IDProducto = oComposicion.IDProducto;
						}
						#endregion
						
						#region - Descargar el PathThumbnail ././.././.././.././.././.././.
                        // An empty PathThumbnail skips the thumbnail. A value with no backslash at
                        // or after position 2 makes Substring throw; nothing here catches that, so
                        // it ends the worker.
                        if (dtComposition.Rows[i]["PathThumbnail"].ToString() != ""){
							vsCarpetaRaiz = cfg.LocalPathDownload + 
											@"\catalogo" + 
											fsc.giveFolderPath(enumFolderStruct.precarga_composicion_fenvavik);
						
							// Unlike folder paths, the leading backslash is kept so the rest can
							// be appended directly to the root: \a\b\c.jpg becomes root\b\c.jpg.
							vsDestino = vsCarpetaRaiz + 
										dtComposition.Rows[i]["PathThumbnail"].ToString().Substring(dtComposition.Rows[i]["PathThumbnail"].ToString().IndexOf(@"\",2));

							CultureInfo MyCultureInfo = new CultureInfo("en-US");
							if(oComposicion != null && oComposicion.DateModified != "")
								dtRemota = System.DateTime.Parse(oComposicion.DateModified);
							// Direct cast: the schema must type Modified as DateTime or this
							// throws.
							dtLocal = (DateTime)dtComposition.Rows[i]["Modified"];
							// Downloads when the item is new, has no stored date, has a stored
							// date earlier than the catalog's, or its file is missing. For
							// example, equal dates with the file present fetch nothing.
							if(oComposicion == null || oComposicion.DateModified == "" || DateTime.Compare(dtRemota, dtLocal) < 0 || !System.IO.File.Exists(vsDestino))
							{ //Si no esta el fichero  o es más nuevo el remoto, entonces descargamos
								//Actualiza fecha descarga
								if(oComposicion != null)
									cc.modify(ref oComposicion, true);

								iProgress ++;
								if(iProgress == 100)
									iProgress = 99;

                                if (cfg.ShowMessages){
								OnDownloadProducts(iProgress, "Descargando Composiciones", "Descargando: " + listCompositions[i].Nombre);
                                }
								try{
									// Path.GetFullPath resolution rejects any destination outside
									// the composition root; the IOException is reported through
									// the catch like a failed transfer.
									if(!isInsideFolder(vsCarpetaRaiz, vsDestino))
										throw new IOException("Ruta de destino fuera del catálogo: " + vsDestino);
									ftp.login();
									ftp.setBinaryMode(true);
									ftp.download(dtComposition.Rows[i]["PathThumbnail"].ToString(), vsDestino, false);
									ftp.close();
								}
								catch(Exception ex){
									if(cfg.ShowMessages){
										OnDownloadProducts(iProgress, "Descargando Composiciones", "Error Descargando: " + dtComposition.Rows[i]["Path"].ToString() + " " + ex.Message);
									}
								}
							}
						}
						#endregion

						#region - Descargar la template
						// Templates are fetched only with cfg.DownloadTemplates, while thumbnails
						// above are fetched regardless.
						if(cfg.DownloadTemplates && dtComposition.Rows[i]["Path"].ToString() != "")
						{
							vsCarpetaRaiz = cfg.LocalPathDownload +
											@"\catalogo" + 
											fsc.giveFolderPath(enumFolderStruct.precarga_composicion_fenvavik);
							vsDestino = vsCarpetaRaiz + dtComposition.Rows[i]["Path"].ToString().Substring(dtComposition.Rows[i]["Path"].ToString().IndexOf(@"\",2));

							CultureInfo MyCultureInfo = new CultureInfo("en-US");
							if(oComposicion != null && oComposicion.DateModified != "")
								dtRemota = System.DateTime.Parse(oComposicion.DateModified);
							// Formats Modified with en-US and parses it back with the same
							// culture, so a typed DateTime or en-US text both give the same date
							// whatever the machine culture.
							dtLocal = System.DateTime.Parse(Convert.ToString(dtComposition.Rows[i]["Modified"], MyCultureInfo), MyCultureInfo, DateTimeStyles.AllowWhiteSpaces);
							if(oComposicion == null || oComposicion.DateModified == "" || DateTime.Compare(dtRemota, dtLocal) < 0 || !System.IO.File.Exists(vsDestino))
							{ //Si no esta el fichero  o es más nuevo el remoto, entonces descargamos
								//Actualiza fecha descarga
								if(oComposicion != null)
									cc.modify(ref oComposicion, true);

								iProgress ++;
								if(iProgress == 100)
									iProgress = 99;
                                if (cfg.ShowMessages)
								    OnDownloadProducts(iProgress, "Descargando Composiciones", "Descargando: " + listCompositions[i].Nombre);
								try{
									if(!isInsideFolder(vsCarpetaRaiz, vsDestino))
										throw new IOException("Ruta de destino fuera del catálogo: " + vsDestino);
									ftp.login();
									ftp.setBinaryMode(true);
									ftp.download(dtComposition.Rows[i]["Path"].ToString(), vsDestino, false);
									ftp.close();
								}
								catch(Exception ex){
									if(cfg.ShowMessages){
										OnDownloadProducts(iProgress, "Descargando Composiciones", "Error Descargando: " + dtComposition.Rows[i]["Path"].ToString() + " " + ex.Message);
									}
								}
							}
						}
						#endregion
						
						// .////////////////////////////////////////////////////////////////////////// LOS PRECIOS //.////////////////////////////////////////////////////////////////////////////////				 ././.././.././.././.././.././.
						if(cfg.DownloadPrizes){
							// Clears every stored price of the product before reinserting, so the
							// catalog's Precios rows fully replace them; a product with no
							// matching rows ends up with no prices.
							pic.delete(listCompositions[i].IDProducto, true);
							dRawFolderProduct = null;
							//Recorremos la tabla buscando los precios que corresponden a ese producto
							dRawFolderProduct = dtPrecios.Select(" CodigoProducto='" + listCompositions[i].CodigoProducto +"'");
							for(int j=0; j<dRawFolderProduct.Length; j++){
								oPrecio = setPrizeData(dRawFolderProduct[j]);
								// Each price is stored under cfg.ListProductID and the product id
								// resolved above.
								pic.insertAccess(ref oPrecio, cfg.ListProductID, listCompositions[i].IDProducto, true);
							}
						}
						
					}
					#endregion

                }
			 
		}

		/// <summary>
		/// Copies the fields shared with Product into a new instance; IdCarpeta and DateModified
		/// are not carried over.
		/// </summary>
		private Product setProductData(Composition oComposition){
			Product oProduct = new Product();
			oProduct.IDProducto = oComposition.IDProducto;
			oProduct.iWorkType = oComposition.iWorkType;
			oProduct.iMetodoProduccion = oComposition.iMetodoProduccion;
			oProduct.NivelOptimizacion = oComposition.NivelOptimizacion;
			oProduct.CodigoFacturacion = oComposition.CodigoFacturacion;
			oProduct.CodigoProducto = oComposition.CodigoProducto;
			oProduct.Nombre = oComposition.Nombre;
			oProduct.Descripcion = oComposition.Descripcion;
			oProduct.Orden = oComposition.Orden;
			oProduct.Remoto = oComposition.Remoto;
			oProduct.ErrDPI = oComposition.ErrDPI;
			oProduct.MinDPI = oComposition.MinDPI;
			oProduct.Blocked = oComposition.Blocked;
			return oProduct;
		}
	
		/// <summary>
		/// Recorre el catálogo y descarga todos los productos de tipo Gift
		/// </summary>
		private void generateGift()
		{
			ArrayList alGift = new ArrayList();
			ArrayList alProductosError = new ArrayList();
			ArrayList alPreciosError = new ArrayList();
			ArrayList alPreciosErrorOk = new ArrayList();
			FolderStructControl fsc = new FolderStructControl(bd);
			string vsCarpetaRaiz, vsDestino; ;

			ProductControl pc = new ProductControl(bd);
			GiftControl cc = new GiftControl(bd);
			Gift[] oGift;
			Gift[] listGift =  Gift.interpretarCatalogo(dtProducto, dtGift, dtPrecios, ref alGift, ref alPreciosError, cfg.LabName);
			Gift oGiftn;
			DataRow[] dRawFolderProduct;

			System.DateTime dtRemota = DateTime.MinValue;
			System.DateTime dtLocal = DateTime.MinValue;

			PrizeControl pic = new PrizeControl(bd);
			fenvavik.ProductModel.Price oPrecio = new Price();

			#region - Elimina los productos que estén en bd y no estén online
			// Worked case: a stored gift not marked LOCAL whose code still appears in listGift is
			// kept unless DeleteRemoteProducts is set, while one whose code is gone is removed.
			// Any failure silently ends the pass, leaving the remaining gifts unchecked.
			try
			{
				oGift = cc.findAllGifts();
				bool bRemota = false;
				if(oGift.Length > 0)
				{
					for(int i=0; i<oGift.Length; i++)
					{	
						for(int j=0; j<listGift.Length; j++)
						{	
							if(oGift[i].CodigoProducto == listGift[j].CodigoProducto){
								if(oGift[i].Remoto != "LOCAL"){
									bRemota = true;
									break;
								}
							}
						}
						if(oGift[i].Remoto != "LOCAL" && (!bRemota || (bRemota && cfg.DeleteRemoteProducts))){
							cc.delete(oGift[i].IDProducto, true);	
						}
						bRemota = false;
					}
				}
			}
			catch(Exception){
			}			
			#endregion

			if(listGift != null){

				#region Recorrido de la lista parseada desde el XML. ././././././.
				for(int i=0; i<listGift.Length; i++)
				{
					#region - Comprueba si el producto existe en BD. Si no existe lo da de alta ././.././.
					// Same transactional insert as compositions; a failure here ends the worker
					// after the rollback.
					if(!pc.isExistsProductCode(listGift[i].CodigoProducto)){
						if(!bd.isConnect()) bd.Reconnect(); //Conexión remota
						bd.BeginTransaction();
						try{
							//Buscamos la carpeta a la que pertenece el producto
							dRawFolderProduct = dtProdCarpetaProducto.Select(" ClaveProducto='" + listGift[i].CodigoProducto +"'");
							listGift[i].IdCarpeta = (int)dRawFolderProduct[0]["IdCarpeta"];

							cc.insertAccess(ref listGift[i], cfg.LabId, false);
							bd.CommitTransaction();

							oGiftn = null;
						}
						catch(Exception ex){
							bd.RollbackTransaction();
							throw ex;
						}
							
					}
					else
					{
						// For an existing gift, its stored id drives the price step and its
						// DateModified drives both file checks below.
						oGiftn = cc.findGiftByProductCode(listGift[i].CodigoProducto, cfg.LabId);
						listGift[i].IDProducto = oGiftn.IDProducto;
					}
					#endregion


					#region - Descargar la template
					// dtGift is read at the same index as listGift, relying on one parsed gift per
					// Gift row in table order.
					if(cfg.DownloadTemplates && dtGift.Rows[i]["Path"].ToString() != "")
					{
						vsCarpetaRaiz = cfg.LocalPathDownload +
										@"\catalogo" + 
										fsc.giveFolderPath(enumFolderStruct.precarga_gift_fenvavik);
						// Keeps the leading backslash of the part from position 2 on and appends
						// it directly to the gift root.
						vsDestino = vsCarpetaRaiz + 
										dtGift.Rows[i]["Path"].ToString().Substring(dtGift.Rows[i]["Path"].ToString().IndexOf(@"\",2));

						CultureInfo MyCultureInfo = new CultureInfo("en-US");
						if(oGiftn != null && oGiftn.DateModified != "")
							dtRemota = System.DateTime.Parse(oGiftn.DateModified);
						dtLocal = System.DateTime.Parse(Convert.ToString(dtGift.Rows[i]["Modified"], MyCultureInfo), MyCultureInfo, DateTimeStyles.AllowWhiteSpaces);

						// dtRemota is read only when this item has a non-empty stored date, which
						// has just overwritten it, so a value carried over from an earlier item is
						// never compared.
						if(oGiftn == null || oGiftn.DateModified == "" || DateTime.Compare(dtRemota, dtLocal) < 0 || !System.IO.File.Exists(vsDestino))
						{ //Si no esta el fichero  o es más nuevo el remoto, entonces descargamos
							//Actualiza fecha descarga
							if(oGiftn != null)
								cc.modify(ref oGiftn, true);

							iProgress ++;
							if(iProgress == 100)
								iProgress = 99;
                            if (cfg.ShowMessages)
							    OnDownloadProducts(iProgress, "Descargando Gifts", "Descargando: " + listGift[i].Nombre);
							try{
								if(!isInsideFolder(vsCarpetaRaiz, vsDestino))
									throw new IOException("Ruta de destino fuera del catálogo: " + vsDestino);
								ftp.login();
								ftp.setBinaryMode(true);
								ftp.download(dtGift.Rows[i]["Path"].ToString(), vsDestino, false);
								ftp.close();
							}
							catch(Exception ex){
								if(cfg.ShowMessages){
									OnDownloadProducts(iProgress, "Descargando Gifts", "Error Descargando: " + dtGift.Rows[i]["Path"].ToString() + " " + ex.Message);
								}
							}
						}
					}
					#endregion

					#region - Descargar el PathThumbnail
                    // Checked after the template, so when both download, progress rises by two for
                    // this gift.
                    if (dtGift.Rows[i]["PathThumbnail"].ToString() != "")
					{
						vsCarpetaRaiz = cfg.LocalPathDownload +
										@"\catalogo" + 
										fsc.giveFolderPath(enumFolderStruct.precarga_gift_fenvavik);
						vsDestino = vsCarpetaRaiz + 
										dtGift.Rows[i]["PathThumbnail"].ToString().Substring(dtGift.Rows[i]["PathThumbnail"].ToString().IndexOf(@"\",2));

						CultureInfo MyCultureInfo = new CultureInfo("en-US");
						if(oGiftn != null && oGiftn.DateModified != "")
							dtRemota = System.DateTime.Parse(oGiftn.DateModified);
						// The thumbnail check casts Modified directly to DateTime, while the
						// template check above parses it through en-US text.
						dtLocal = (DateTime)dtGift.Rows[i]["Modified"];

						if(oGiftn == null || oGiftn.DateModified == "" || DateTime.Compare(dtRemota, dtLocal) < 0 || !System.IO.File.Exists(vsDestino))
						{ //Si no esta el fichero  o es más nuevo el remoto, entonces descargamos
							//Actualiza fecha descarga
							if(oGiftn != null)
								cc.modify(ref oGiftn, true);

							iProgress ++;
							if(iProgress == 100)
								iProgress = 99;
                            if (cfg.ShowMessages)
							    OnDownloadProducts(iProgress, "Descargando Gifts", "Descargando: " + listGift[i].Nombre);
							try{
								// Same root containment rule as the template, against the same
								// gift root.
								if(!isInsideFolder(vsCarpetaRaiz, vsDestino))
									throw new IOException("Ruta de destino fuera del catálogo: " + vsDestino);
								ftp.login();
								ftp.setBinaryMode(true);
								ftp.download(dtGift.Rows[i]["PathThumbnail"].ToString(), vsDestino, false);
								ftp.close();
							}
							catch(Exception ex){
								if(cfg.ShowMessages){
									OnDownloadProducts(iProgress, "Descargando Gifts", "Error Descargando: " + dtGift.Rows[i]["Path"].ToString() + " " + ex.Message);
								}							
							}
						}
					}
					#endregion

					// .////////////////////////////////////////////////////////////////////////// LOS PRECIOS //.////////////////////////////////////////////////////////////////////////////				 ././.././.././.././.././.././.
					if(cfg.DownloadPrizes){
						// Same replace-all price step as compositions.
						pic.delete(listGift[i].IDProducto, true);
						dRawFolderProduct = null;
						//Recorremos la tabla buscando los precios que corresponden a ese producto
						dRawFolderProduct = dtPrecios.Select(" CodigoProducto='" + listGift[i].CodigoProducto +"'");
						for(int j=0; j<dRawFolderProduct.Length; j++){
							oPrecio = setPrizeData(dRawFolderProduct[j]);
							pic.insertAccess(ref oPrecio, cfg.ListProductID, listGift[i].IDProducto, true);
						}
					}
						
				}
				#endregion
			}
		}

		/// <summary>
		/// Copies the fields shared with Product from a gift; IdCarpeta and DateModified are not
		/// carried over.
		/// </summary>
		private Product setProductData(Gift oGift){
			Product oProduct = new Product();
			oProduct.IDProducto = oGift.IDProducto;
			oProduct.iWorkType = oGift.iWorkType;
			oProduct.iMetodoProduccion = oGift.iMetodoProduccion;
			oProduct.NivelOptimizacion = oGift.NivelOptimizacion;
			oProduct.CodigoFacturacion = oGift.CodigoFacturacion;
			oProduct.CodigoProducto = oGift.CodigoProducto;
			oProduct.Nombre = oGift.Nombre;
			oProduct.Descripcion = oGift.Descripcion;
			oProduct.Orden = oGift.Orden;
			oProduct.Remoto = oGift.Remoto;
			oProduct.ErrDPI = oGift.ErrDPI;
			oProduct.MinDPI = oGift.MinDPI;
			oProduct.Blocked = oGift.Blocked;
			return oProduct;
		}
	
		/// <summary>
		/// Recorre el catálogo y descarga todos los productos de tipo Print
		/// </summary>
		private void generatePrint()
		{
			ArrayList alPrint = new ArrayList();
			ArrayList alProductosError = new ArrayList();
			ArrayList alPreciosError = new ArrayList();
			ArrayList alPreciosErrorOk = new ArrayList();
			FolderStructControl fsc = new FolderStructControl(bd);

			ProductControl pc = new ProductControl(bd);
			PrintControl prc = new PrintControl(bd);
			// findAllPrints results are typed as Product, which gives the deletion pass all it
			// uses: the code, Remoto and IDProducto.
			Product[] oPrint;
			Print[] listPrint =  Print.interpretarCatalogo(dtProducto, dtPrint, dtPrecios, ref alPrint, ref alPreciosError, cfg.LabName);
			Print oPrinttn;
			DataRow[] dRawFolderProduct;
			
			System.DateTime dtRemota = DateTime.MinValue;
			System.DateTime dtLocal = DateTime.MinValue;

			PrizeControl pic = new PrizeControl(bd);
			fenvavik.ProductModel.Price oPrecio = new Price();

			#region - Elimina los productos que estén en bd y no estén online
			try{
				oPrint = prc.findAllPrints();
				bool bRemota = false;
				if(oPrint.Length > 0)
				{
					for(int i=0; i<oPrint.Length; i++)
					{	
						for(int j=0; j<listPrint.Length; j++)
						{	
							if(oPrint[i].CodigoProducto == listPrint[j].CodigoProducto){
								if(oPrint[i].Remoto != "LOCAL"){
									bRemota = true;
									break;
								}
							}
						}
						if(oPrint[i].Remoto != "LOCAL" && (!bRemota || (bRemota && cfg.DeleteRemoteProducts))){
							prc.delete(oPrint[i].IDProducto, true);	
						}
						bRemota = false;
					}
				}
			}
			catch(Exception ex){
				// The message is kept only in a local; the deletion pass stops silently at the
				// first failure.
				string strError = ex.Message;
			}
			#endregion

			if(listPrint != null){
					#region - Recorrido de la lista parseada desde el XML. ././././././.
					// Walks the parsed prints in order; unlike the other kinds, the Print table is
					// not indexed here, so no row alignment is needed.
					for(int i=0; i<listPrint.Length; i++)
					{
						#region - Comprueba si el producto existe en BD. Si no existe lo da de alta ././.././.
						if(!pc.isExistsProductCode(listPrint[i].CodigoProducto)){
							if(!bd.isConnect()) bd.Reconnect(); //Conexión remota
							bd.BeginTransaction();
							try{
								//Buscamos la carpeta a la que pertenece el producto
								dRawFolderProduct = dtProdCarpetaProducto.Select(" ClaveProducto='" + listPrint[i].CodigoProducto +"'");
								listPrint[i].IdCarpeta = (int)dRawFolderProduct[0]["IdCarpeta"];

								prc.insertAccess(ref listPrint[i], cfg.LabId, false);
								bd.CommitTransaction();

								oPrinttn = null;
							}
							catch(Exception ex){
								bd.RollbackTransaction();
								throw ex;
							}

						}
						else
						{
							// For an existing print, the stored id is taken so the price step
							// targets that product.
							oPrinttn = prc.findPrintByProductCode(listPrint[i].CodigoProducto, cfg.LabId);
							listPrint[i].IDProducto = oPrinttn.IDProducto;
						}
						#endregion
						
						// .////////////////////////////////////////////////////////////////////////// LOS PRECIOS //.////////////////////////////////////////////////////////////////////////////				 ././.././.././.././.././.././.
						if(cfg.DownloadPrizes){
							pic.delete(listPrint[i].IDProducto, true);
							dRawFolderProduct = null;
							//Recorremos la tabla buscando los precios que corresponden a ese producto
							dRawFolderProduct = dtPrecios.Select(" CodigoProducto='" + listPrint[i].CodigoProducto +"'");
							for(int j=0; j<dRawFolderProduct.Length; j++){
								oPrecio = setPrizeData(dRawFolderProduct[j]);
								pic.insertAccess(ref oPrecio, cfg.ListProductID, listPrint[i].IDProducto, true);
							}
						}
						
					}
					#endregion
			}
		}

		/// <summary>
		/// Copies the fields shared with Product from a print; IdCarpeta and DateModified are not
		/// carried over.
		/// </summary>
		private Product setProductData(Print oPrint){
			Product oProduct = new Product();
			oProduct.IDProducto = oPrint.IDProducto;
			oProduct.iWorkType = oPrint.iWorkType;
			oProduct.iMetodoProduccion = oPrint.iMetodoProduccion;
			oProduct.NivelOptimizacion = oPrint.NivelOptimizacion;
			oProduct.CodigoFacturacion = oPrint.CodigoFacturacion;
			oProduct.CodigoProducto = oPrint.CodigoProducto;
			oProduct.Nombre = oPrint.Nombre;
			oProduct.Descripcion = oPrint.Descripcion;
			oProduct.Orden = oPrint.Orden;
			oProduct.Remoto = oPrint.Remoto;
			oProduct.ErrDPI = oPrint.ErrDPI;
			oProduct.MinDPI = oPrint.MinDPI;
			oProduct.Blocked = oPrint.Blocked;
			return oProduct;
		}

		/// <summary>
		/// Recorre el catálogo y descarga todos los productos de tipo Album
		/// </summary>
		private void generateAlbum()
		{
			ArrayList alAlbum = new ArrayList();
			ArrayList alProductosError = new ArrayList();
			ArrayList alPreciosError = new ArrayList();
			ArrayList alPreciosErrorOk = new ArrayList();
			FolderStructControl fsc = new FolderStructControl(bd);
			string vsCarpetaRaiz, vsDestino;
     
			ProductControl pc = new ProductControl(bd);
			AlbumControl prc = new AlbumControl(bd);
			Album[] oAlbum;
			Album[] listAlbum =  Album.interpretarCatalogo(dtProducto, dtAlbum, dtPrecios, ref alAlbum, ref alPreciosError, cfg.LabName);
			Album oAlbumn;
			DataRow[] dRawFolderProduct;
			
			System.DateTime dtRemota = System.DateTime.MinValue;
			System.DateTime dtLocal = System.DateTime.MinValue;
			
            PrizeControl pic = new PrizeControl(bd);
            fenvavik.ProductModel.Price oPrecio = new Price();

			#region - Elimina los productos que estén en bd y no estén online
			try
			{
				oAlbum = prc.findAllAlbums();
				bool bRemota = false;
				if(oAlbum.Length > 0)
				{
					for(int i=0; i<oAlbum.Length; i++)
					{	
						for(int j=0; j<listAlbum.Length; j++)
						{	
							if(oAlbum[i].CodigoProducto == listAlbum[j].CodigoProducto){
								if(oAlbum[i].Remoto != "LOCAL"){
									bRemota = true;
									break;
								}
							}
						}
						// A stored album marked LOCAL survives every sync, whether or not the
						// catalog still lists it.
						if(oAlbum[i].Remoto != "LOCAL" && (!bRemota || (bRemota && cfg.DeleteRemoteProducts))){
							prc.delete(oAlbum[i].IDProducto, true);	
						}
						bRemota = false;
					}
				}
			}
			catch(Exception ex){
				string strError = ex.Message;
			}			
			#endregion
			if(listAlbum != null)
			{
				#region Recorrido de la lista parseada desde el XML. ././././././.
				// dtAlbum is read at the same index as listAlbum, so the parsed list must follow
				// the Album table row for row.
				for(int i=0; i<listAlbum.Length; i++)
				{
					#region - Comprueba si el producto existe en BD. Si no existe lo da de alta ././.././.
					if(!pc.isExistsProductCode(listAlbum[i].CodigoProducto))
					{
						if(!bd.isConnect()) bd.Reconnect(); //Conexión remota
						bd.BeginTransaction();
						try
						{
							//Buscamos la carpeta a la que pertenece el producto
							dRawFolderProduct = dtProdCarpetaProducto.Select(" ClaveProducto='" + listAlbum[i].CodigoProducto +"'");
							listAlbum[i].IdCarpeta = (int)dRawFolderProduct[0]["IdCarpeta"];

							prc.insertAccess(ref listAlbum[i], cfg.LabId, false);
							bd.CommitTransaction();

							// Unlike the other kinds, the inserted entry itself becomes oAlbumn,
							// so the date checks use its DateModified and modify runs on it before
							// the files are fetched.
							oAlbumn = listAlbum[i];
						}
						catch(Exception ex){
							bd.RollbackTransaction();
							throw ex;
						}
						
					}
					else
					{
						// For an existing album, the stored record provides both the id and the
						// DateModified compared below.
						oAlbumn = prc.findAlbumByProductCode(listAlbum[i].CodigoProducto, cfg.LabId);
						listAlbum[i].IDProducto = oAlbumn.IDProducto;
					}
					#endregion
					#region - Descargar la template ././.././.././.././.././.././.
					if(cfg.DownloadTemplates && dtAlbum.Rows[i]["Path"].ToString() != "")
					{
						vsCarpetaRaiz = cfg.LocalPathDownload + 
										@"\Catalogo" + 
										fsc.giveFolderPath(enumFolderStruct.precarga_albumes_fenvavik);
						vsDestino = vsCarpetaRaiz + 
										dtAlbum.Rows[i]["Path"].ToString().Substring(dtAlbum.Rows[i]["Path"].ToString().IndexOf(@"\",2));

						CultureInfo MyCultureInfo = new CultureInfo("en-US");
						if(oAlbumn != null && oAlbumn.DateModified != "")
							dtRemota = System.DateTime.Parse(oAlbumn.DateModified);
						// The en-US round trip gives the same date whether Modified is typed as
						// DateTime or held as en-US text.
						dtLocal = System.DateTime.Parse(Convert.ToString(dtAlbum.Rows[i]["Modified"], MyCultureInfo), MyCultureInfo, DateTimeStyles.AllowWhiteSpaces);

						// dtRemota is compared only after this album's own non-empty date has
						// overwritten it, so short-circuiting keeps stale values out.
						if(oAlbumn == null || oAlbumn.DateModified == "" || DateTime.Compare(dtRemota, dtLocal) < 0 || !System.IO.File.Exists(vsDestino))
						{ //Si no esta el fichero  o es más nuevo el remoto, entonces descargamos
							//Actualiza fecha descarga
							if(oAlbumn != null)
								prc.modify(ref oAlbumn, true);

							iProgress ++;
							if(iProgress == 100)
								iProgress = 99;

							if(cfg.ShowMessages){
								OnDownloadProducts(iProgress, "Descargando Albums", "Descargando: " + listAlbum[i].Nombre);
							}
							try{
								if(!isInsideFolder(vsCarpetaRaiz, vsDestino))
									throw new IOException("Ruta de destino fuera del catálogo: " + vsDestino);
								ftp.login();
								ftp.setBinaryMode(true);
								ftp.download(dtAlbum.Rows[i]["Path"].ToString(), vsDestino, false);
								ftp.close();
							}
							catch(Exception ex){
								if(cfg.ShowMessages){
									OnDownloadProducts(iProgress, "Descargando Albums", "Error Descargando: " + dtAlbum.Rows[i]["Path"].ToString() + " " + ex.Message);
								}
							}
						}
					}
					#endregion

					#region - Descargar el PathThumbnail
                    if (dtAlbum.Rows[i]["PathThumbnail"].ToString() != "")
					{
						vsCarpetaRaiz = cfg.LocalPathDownload +
										@"\Catalogo" + 
										fsc.giveFolderPath(enumFolderStruct.precarga_albumes_fenvavik);
						vsDestino = vsCarpetaRaiz + 
										dtAlbum.Rows[i]["PathThumbnail"].ToString().Substring(dtAlbum.Rows[i]["PathThumbnail"].ToString().IndexOf(@"\",2));

						CultureInfo MyCultureInfo = new CultureInfo("en-US");
						if(oAlbumn != null && oAlbumn.DateModified != "")
							dtRemota = System.DateTime.Parse(oAlbumn.DateModified);
						// The thumbnail check needs Modified typed as DateTime, unlike the parsed
						// value used for the template.
						dtLocal = (DateTime)dtAlbum.Rows[i]["Modified"];

						if(oAlbumn == null || oAlbumn.DateModified == "" || DateTime.Compare(dtRemota, dtLocal) < 0 || !System.IO.File.Exists(vsDestino))
						{ //Si no esta el fichero  o es más nuevo el remoto, entonces descargamos
							//Actualiza fecha descarga
							if(oAlbumn != null)
								prc.modify(ref oAlbumn, true);

							iProgress ++;
							if(iProgress == 100)
								iProgress = 99;

                            if (cfg.ShowMessages) {
                                OnDownloadProducts(iProgress, "Descargando Albums", "Descargando: " + listAlbum[i].Nombre);
                            }
							try{
								if(!isInsideFolder(vsCarpetaRaiz, vsDestino))
									throw new IOException("Ruta de destino fuera del catálogo: " + vsDestino);
								ftp.login();
								ftp.setBinaryMode(true);
								ftp.download(dtAlbum.Rows[i]["PathThumbnail"].ToString(), vsDestino, false);
								ftp.close();
							}
							catch(Exception ex){
								if(cfg.ShowMessages){
									OnDownloadProducts(iProgress, "Descargando Albums", "Error Descargando: " + dtAlbum.Rows[i]["Path"].ToString() + " " + ex.Message);
								}
							}
						}
					}
					#endregion

					#region - Descargar los precios
					// .////////////////////////////////////////////////////////////////////////// LOS PRECIOS //.////////////////////////////////////////////////////////////////////////////				 ././.././.././.././.././.././.
					if(cfg.DownloadPrizes){
						// Rewrites the album's prices from the Precios rows whose CodigoProducto
						// matches, after removing all stored ones.
						pic.delete(listAlbum[i].IDProducto, true);
						dRawFolderProduct = null;
						//Recorremos la tabla buscando los precios que corresponden a ese producto
						dRawFolderProduct = dtPrecios.Select(" CodigoProducto='" + listAlbum[i].CodigoProducto +"'");
						for(int j=0; j<dRawFolderProduct.Length; j++){
							oPrecio = setPrizeData(dRawFolderProduct[j]);
							pic.insertAccess(ref oPrecio, cfg.ListProductID, listAlbum[i].IDProducto, true);
						}
					}
					#endregion
						
				}
				#endregion
			} 
		}

		/// <summary>
		/// Copies the fields shared with Product from an album; IdCarpeta and DateModified are not
		/// carried over.
		/// </summary>
		private Product setProductData(Album oAlbum){
			Product oProduct = new Product();
			oProduct.IDProducto = oAlbum.IDProducto;
			oProduct.iWorkType = oAlbum.iWorkType;
			oProduct.iMetodoProduccion = oAlbum.iMetodoProduccion;
			oProduct.NivelOptimizacion = oAlbum.NivelOptimizacion;
			oProduct.CodigoFacturacion = oAlbum.CodigoFacturacion;
			oProduct.CodigoProducto = oAlbum.CodigoProducto;
			oProduct.Nombre = oAlbum.Nombre;
			oProduct.Descripcion = oAlbum.Descripcion;
			oProduct.Orden = oAlbum.Orden;
			oProduct.Remoto = oAlbum.Remoto;
			oProduct.ErrDPI = oAlbum.ErrDPI;
			oProduct.MinDPI = oAlbum.MinDPI;
			oProduct.Blocked = oAlbum.Blocked;
			return oProduct;
		}
		#endregion

		#region - Funciones que descargarán un producto en concreto ././.././.././.././.././.././.././.
		/*************************************************
		** Función que descargará la template         	**
		** de un producto en concreto					**
		*************************************************/
		public bool downloadTemplate(string vsProductCode)
		{
			DataRow[] dRawFolderProduct = null;
			DataRow[] dRawProduct;

			ProductControl pc = new ProductControl(bd);
            AlbumControl ac = new AlbumControl(bd);
            Album oAlbum;
            
			string	vsLocalModified = "";
			string	vsLocalPath = "";
			string	vsDestino = "";
            FolderStructControl fsc = new FolderStructControl(bd);


			if(File.Exists(cfg.LocalPathDownload + @"\Catalogo\catalog.xml"))
			{	
				// Replaces the shared dsCatalog and the cached Producto, Album, Gift and
				// Composition tables with the stored catalog's contents.
				dsCatalog = new DataSet();
				dsCatalog.ReadXmlSchema(cfg.LocalPathDownload + @"\Catalogo\catalog.xml");
				dsCatalog.ReadXml(cfg.LocalPathDownload + @"\Catalogo\catalog.xml");

				dtProducto = dsCatalog.Tables["Producto"];			
				dtAlbum = dsCatalog.Tables["Album"];			
				dtGift = dsCatalog.Tables["Gift"];			
				dtComposition = dsCatalog.Tables["Composition"];			

				if(pc.isExistsProductCode(vsProductCode))
				{
					dRawProduct = dtProducto.Select(" CodigoProducto='" + vsProductCode +"'");
					if(System.DBNull.Value != dRawProduct[0]["WorkType"])
					{
						if(dRawProduct[0]["WorkType"].ToString() == "COMPOSITION")
						{
							dRawFolderProduct = dtComposition.Select(" CodigoProducto='" + vsProductCode +"'");
							vsLocalPath = cfg.LocalPathDownload + 
											@"\catalogo" + 
											fsc.giveFolderPath(enumFolderStruct.precarga_composicion_fenvavik);
						}
						else if(dRawProduct[0]["WorkType"].ToString() == "ALBUM")
						{
							dRawFolderProduct = dtAlbum.Select(" CodigoProducto='" + vsProductCode +"'");						
							vsLocalPath = cfg.LocalPathDownload +
											@"\catalogo" + 
											fsc.giveFolderPath(enumFolderStruct.precarga_albumes_fenvavik);
							oAlbum = ac.findAlbumByProductCode(vsProductCode, cfg.LabId);
							vsLocalModified = oAlbum.DateModified;
						}
						else if(dRawProduct[0]["WorkType"].ToString() == "GIFT")
						{
							dRawFolderProduct = dtGift.Select(" CodigoProducto='" + vsProductCode +"'");
							vsLocalPath = cfg.LocalPathDownload +
											@"\catalogo" + 
											fsc.giveFolderPath(enumFolderStruct.precarga_gift_fenvavik);
						}
						if(System.DBNull.Value != dRawFolderProduct[0]["CodigoProducto"])
						{
							if(dRawFolderProduct[0]["Path"].ToString() != "")
							{
								// Uses the same leading-backslash rule as the full download, so
								// the target matches the path the phases write to.
								vsDestino = vsLocalPath + dRawFolderProduct[0]["Path"].ToString().Substring(dRawFolderProduct[0]["Path"].ToString().IndexOf(@"\",2));
								if(!isInsideFolder(vsLocalPath, vsDestino))
									return false;
								// Creates the parent directory before the date check, even when
								// nothing is fetched.
								if(!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(vsDestino))) 
									System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(vsDestino));
							
								CultureInfo MyCultureInfo = new CultureInfo("en-US");
								// Parsed with the current culture, unlike the en-US parsing in the
								// album phase; a missing stored date counts as DateTime.MinValue.
								DateTime iLocalDateMod = vsLocalModified == "" ? DateTime.MinValue : System.DateTime.Parse(vsLocalModified);
								DateTime iRemoteDateMod = System.DateTime.Parse(dRawFolderProduct[0]["Modified"].ToString());
								// Example: a gift has no stored date and so gets MinValue, so any
								// later catalog Modified enters the FTP block.
								if(DateTime.Compare(iLocalDateMod, iRemoteDateMod) < 0)
								{
									try
									{
										ftp.login();
										ftp.setBinaryMode(false);
										ftp.close();
									}
									catch
									{	
										return false; 
									}                            
								}
								return true;
							}
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region Propiedades
		/// <summary>
		/// Read by CheckIfExistsUpdate after the check dialog, which holds this instance, has
		/// closed. It defaults to false, so with messages on nothing downloads unless it is set.
		/// </summary>
		public bool DownloadCatalog
		{
			get { 
					return bDownloadCatalog;
			}
			set { 
					bDownloadCatalog = value;
			}
		}

		public bool CancelDownload
		{
			get { 
					return bCancelDownload;
			}
			set { 
					bCancelDownload = value;
			}
		}

		/// <summary>
		/// Controls the catalog.xml copy at the end of CheckIfExistsUpdate; the silent path sets it
		/// itself.
		/// </summary>
		public bool EndDownload
		{
			get { 
					return bEndDownload;
			}
			set { 
					bEndDownload = value;
			}
		}
		#endregion


        /// <summary>
        /// Resolves both paths with Path.GetFullPath, which collapses . and .. segments, and
        /// accepts vsPath only if it equals vsBase or lies below it, ignoring case. The separator
        /// suffix stops plain prefix matches: with base C:\data\Gift, C:\data\Gift\a.jpg passes
        /// while C:\data\Gift2\a.jpg and C:\data\Gift\..\a.jpg fail. An invalid path that throws
        /// returns false.
        /// </summary>
        private static bool isInsideFolder(string vsBase, string vsPath)
        {
            try {
                string vsFullBase = Path.GetFullPath(vsBase).TrimEnd(Path.DirectorySeparatorChar);
                string vsFull = Path.GetFullPath(vsPath);
                return vsFull.Equals(vsFullBase, StringComparison.OrdinalIgnoreCase) ||
                    vsFull.StartsWith(vsFullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Maps one Precios row to a Price; a DBNull column leaves that property at its default.
        /// Desde and Hasta must be integer text, or int.Parse throws out of the price loop and ends
        /// the worker; Valor is kept as text.
        /// </summary>
        private fenvavik.ProductModel.Price setPrizeData(DataRow dr)
        {
            fenvavik.ProductModel.Price oPrecio = new Price();
            if (System.DBNull.Value != dr["Desde"])
                oPrecio.PriceFrom = int.Parse(dr["Desde"].ToString());
            if (System.DBNull.Value != dr["Hasta"])
                oPrecio.PriceTo = int.Parse(dr["Hasta"].ToString());
            if (System.DBNull.Value != dr["Valor"])
                oPrecio.PriceValue = dr["Valor"].ToString();
            return oPrecio;
        }

        /// <summary>
        /// Progress callback signature: a percentage, a phase title and a detail line.
        /// </summary>
        public delegate void OnDownloadProductsProgress(int
               iProgress, string strTitle, string strDetails);

        /// <summary>
        /// Raised on the worker thread, and only when cfg.ShowMessages is set.
        /// </summary>
        public event OnDownloadProductsProgress OnDownloadProducts;
    }
}
