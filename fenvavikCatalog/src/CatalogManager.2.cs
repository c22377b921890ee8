/*
 * Synchronises a local product catalogue with one published on an FTP server. CheckIfExistsUpdate
 * logs in, downloads and unzips an archive, and compares the LastUpdate of the first Laboratorio
 * row in the new catalog.xml with the copy kept under the catalogo folder. When the new one is
 * newer, it either shows the dialogs or, with messages off, starts the worker thread and blocks on
 * the dummy monitor until generateProducts pulses. The worker runs folders, prints, albums, gifts
 * and compositions in that order. Each step reconciles database rows, fetches files through the
 * shared ftp field and rewrites prices, reporting through OnDownloadProducts. After a finished
 * download, catalog.xml is copied into the catalogo folder, where it becomes the reference for the
 * next comparison and for downloadTemplate.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.PRBDManager.FolderStructs;
using fenvavik.PRBDManager.Products;
using fenvavik.PRBDManager.Compositions;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.Albums;
using fenvavik.utils.Database;

namespace fenvavik.Catalog
{
	/// <summary>
	/// Manager del catalogo
	/// </summary>
	public class CatalogManager
	{
		/// <summary>
		/// Dialogs shown only when cfg.ShowMessages is on; each is built with this manager and
		/// disposed right after its modal ShowDialog returns.
		/// </summary>
		private frmDownloading frmDownloading;
		private frmCheckDownload frmCheck;
		/// <summary>
		/// Worker thread running generateProducts; beginFullDownload creates and starts it, and
		/// CheckIfExistsUpdate tries to abort it once the download phase is over.
		/// </summary>
		private System.Threading.Thread thDownloadProducts;
		/// <summary>
		/// Flags behind the DownloadCatalog, CancelDownload and EndDownload properties;
		/// bEndDownload decides whether the downloaded catalog.xml is promoted into the catalogo
		/// folder.
		/// </summary>
		private bool bDownloadCatalog;
		private bool bCancelDownload;
		private bool bEndDownload;
		/// <summary>
		/// FTP client assigned in downloadCatalog and reused by every generate step and by
		/// downloadTemplate. Each transfer does its own login and close on it, so those methods
		/// need downloadCatalog to have run first on this instance.
		/// </summary>
		private fenvavik.utils.FTP.FTPFactory ftp;
		/// <summary>
		/// Database given by whichever constructor was used; every control object in this class is
		/// built on it, and new products are inserted inside explicit transactions on it.
		/// </summary>
		private IDatabase bd;
		private CatalogConfig cfg;
		/// <summary>
		/// Catalogue tables fetched by name from dsCatalog at the start of generateProducts. The
		/// generate steps read only these fields, so they hold meaningful values only once the
		/// worker has started.
		/// </summary>
		private DataTable dtLaboratorio;
		private DataTable dtProducto;
		private DataTable dtPrint;
		private DataTable dtAlbum;
		private DataTable dtGift;
		private DataTable dtComposition;
		private DataTable dtPrecios;
		private DataTable dtCarpetaProducto;
		private DataTable dtProdCarpetaProducto;
		/// <summary>
		/// Dataset loaded from the freshly downloaded catalog.xml by beginFullDownload. It is
		/// replaced on every full download.
		/// </summary>
		private DataSet dsCatalog = new DataSet();
		/// <summary>
		/// Monitor object for the handshake between the silent path of CheckIfExistsUpdate (Wait)
		/// and the end of generateProducts (Pulse).
		/// </summary>
		private object dummy = new object();
		/// <summary>
		/// Shared progress percentage. generateProducts sets it to 0, 20, 40, 60 and 100 at stage
		/// boundaries, and each counted item adds one, held at 99 so that 100 is reported only by
		/// the final stage.
		/// </summary>
		private int iProgress = 0;
		/// <summary>
		/// Progress callback: percentage, stage title and a detail line, which is either the item
		/// being fetched or an error text.
		/// </summary>
		public delegate void OnDownloadProductsProgress(int iProgress,string strTitle,string strDetails);
		/// <summary>
		/// Raised only when cfg.ShowMessages is true, and always from the worker thread. Handlers
		/// therefore run off the thread that called CheckIfExistsUpdate.
		/// </summary>
		public event OnDownloadProductsProgress OnDownloadProducts;

		/// <summary>
		/// Constructor
		/// </summary>
		public CatalogManager()
		{	
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cfg">configuración</param>
		public CatalogManager(CatalogConfig cfg,fenvavik.utils.Database.AccessDatabase bd)
		{
			// With a null cfg, both cfg and bd stay unset, and CheckIfExistsUpdate later returns
			// false at once. With a null bd, cfg is kept but bd stays unset.
			if (cfg==null) return;
			this.cfg=cfg;
			if (bd==null) return;
			this.bd=bd;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cfg">configuración</param>
		public CatalogManager(CatalogConfig cfg,fenvavik.utils.Database.MYSQLDataBase bd)
		{
			// Same rules as the other overload. Both overloads store their database into the same
			// IDatabase field, so the rest of the class does not depend on which one was used.
			if (cfg==null) return;
			this.cfg=cfg;
			if (bd==null) return;
			this.bd=bd;
		}


		/// <summary>
		/// comproba si existe una nueva versión del catalogo
		/// </summary>
		/// <returns></returns>
		public bool CheckIfExistsUpdate()
		{
			// No configuration, download disabled, or an empty IP: returns false without
			// contacting the server.
			if(cfg==null)return false;
			if(!cfg.ActivarDescarga)return false;
			if(cfg.IP=="")return false;

			// comprobamos versión
			if(downloadCatalog())
			{
				// Reached only when downloadCatalog fetched and unzipped the archive and
				// compareCatalogs found it newer. The check dialog gets this manager, and
				// DownloadCatalog is read afterwards to decide whether to continue.
				if(cfg.ShowMessages)
				{
					frmCheck = new frmCheckDownload(this);
					frmCheck.TopMost=true;
					frmCheck.ShowDialog();
					frmCheck.Dispose();
				}
				
				// With messages off, the download always goes ahead; with messages on, it goes
				// ahead only if DownloadCatalog is true after the dialog. Either way the method
				// returns true once a newer catalogue was found, even if the user declined.
				if (this.DownloadCatalog || !cfg.ShowMessages)
				{
					if(cfg.ShowMessages)
					{
						// The progress dialog gets this manager; its ShowDialog blocks this thread
						// until the dialog closes.
						frmDownloading = new frmDownloading(this);
						frmDownloading.TopMost=true;
						frmDownloading.ShowDialog();
						frmDownloading.Dispose();
					}
					else
					{
						// The lock is taken before the worker starts. The worker's own lock in its
						// finally block can then only be acquired after Wait releases dummy, so
						// the Pulse cannot fire before this thread is waiting.
						lock(dummy)
						{
							this.beginFullDownload();
							// Wait releases the lock and returns only after generateProducts
							// pulses at its very end, so every sync step has finished or failed by
							// the time this returns.
							System.Threading.Monitor.Wait(dummy);
						}
						// Set as soon as Wait returns, with no check of how the steps went, so the
						// silent path always goes on to promote catalog.xml.
						this.EndDownload=true;
					}

					// Any exception from Abort is swallowed, including the one raised when the
					// field is still null because no worker was started in this instance.
					try{thDownloadProducts.Abort();}catch{}
					
					// The downloaded catalog.xml overwrites catalogo\catalog.xml. On a
					// case-insensitive file system this is the same folder that compareCatalogs
					// and downloadTemplate read as Catalogo, so the next check compares against
					// this copy.
					if (this.bEndDownload)
					{
						// copy file
						if (!System.IO.Directory.Exists(cfg.LocalPathDownload + "\\catalogo"))
						{
							System.IO.Directory.CreateDirectory(cfg.LocalPathDownload + "\\catalogo");
						}
						System.IO.File.Copy(cfg.LocalPathDownload + "\\catalog.xml",cfg.LocalPathDownload + "\\catalogo\\catalog.xml",true);
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Obtiene los productos del catalogo de una descarga
		/// </summary>
		/// <param name="strXML"></param>
		/// <returns></returns>
		public static Product[] getCatalogDS(string strXML)
		{
			// Static, and independent of any instance state. A missing file, an empty Producto
			// table or any exception returns null. Otherwise there is one Product per row in row
			// order, with Orden as the 1-based position (the third row gets 3), NivelOptimizacion
			// fixed at 100 and Blocked false. A non-numeric ErrDPI or MinDPI, or a missing
			// Producto table, throws inside the try and turns the whole result into null.
			try
			{
				DataSet dsCatalog=new DataSet();
				if(File.Exists(strXML))
				{
					// Reading the schema before the data gives the columns their declared types
					// instead of plain strings.
					dsCatalog.ReadXmlSchema(strXML);
					dsCatalog.ReadXml(strXML);

					DataTable dtProductos=dsCatalog.Tables["Producto"];
					if(dtProductos.Rows.Count==0)return null;
					Product[] productos=new Product[dtProductos.Rows.Count];
					for(int i=0;i<dtProductos.Rows.Count;i++)
					{
						productos[i]=new Product();
						productos[i].CodigoProducto=dtProductos.Rows[i]["CodigoProducto"].ToString();
						productos[i].CodigoFacturacion=dtProductos.Rows[i]["CodigoFacturacion"].ToString();
						productos[i].Nombre=dtProductos.Rows[i]["Nombre"].ToString();
						productos[i].Descripcion=dtProductos.Rows[i]["Descripcion"].ToString();
						productos[i].Orden=i+1;
						productos[i].NivelOptimizacion=100;
						productos[i].ErrDPI=int.Parse(dtProductos.Rows[i]["ErrDPI"].ToString());
						productos[i].MinDPI=int.Parse(dtProductos.Rows[i]["MinDPI"].ToString());
						productos[i].Blocked=false;
					}
					return productos;
				}
				return null;
				
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Descarga el fichero catalog.zip del servidor
		/// </summary>
		/// <returns></returns>
		private bool downloadCatalog()
		{
			// A new client replaces the field on every call; the later generate steps and
			// downloadTemplate reuse this instance.
			ftp=new fenvavik.utils.FTP.FTPFactory();
			try
			{
				string strRemoteHost=cfg.IP;
				string strRemotePass=cfg.Password;
				int iRemotePort=cfg.Port;
				string strRemoteUser=cfg.Login;
				
				ftp.setRemoteHost(strRemoteHost);
				ftp.setRemotePass(strRemotePass);
				ftp.setRemotePort(iRemotePort);
				ftp.setRemoteUser(strRemoteUser);
				// The login must succeed before binary mode is set and the archive file is fetched
				// to LocalPathDownload\catalog.zip.
				ftp.login();
				ftp.setBinaryMode(true);
				
				// descargamos el fichero
				ftp.download(cfg.DownloadFile,cfg.LocalPathDownload+"\\catalog.zip",false);
				// The archive is unpacked into LocalPathDownload, so catalog.xml is expected at
				// LocalPathDownload\catalog.xml, which compareCatalogs and beginFullDownload both
				// read. If unzipping throws, close is not reached and false is returned.
				fenvavik.utils.ZipFile z=new fenvavik.utils.ZipFile(cfg.LocalPathDownload+"\\catalog.zip",cfg.LocalPathDownload);
				z.unZip();

				ftp.close();
				
				// Any failure in login, transfer, unzip or comparison also gives false, which
				// callers cannot tell apart from "not newer".
				if (this.compareCatalogs()) return true;
				return false;

			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Compara los catalogos
		/// Devuelve true si la ultima fecha de actualización
		/// del catalogo descargado es superior a la del catalogo actual
		/// devuelve false si es inferior o igual
		/// </summary>
		/// <returns></returns>
		private bool compareCatalogs()
		{
			// aqui cojeremos la fecha de actualización del catalogo descargado
			DataSet dsDescargado=new DataSet();
			// Takes LastUpdate from the first Laboratorio row of each file through
			// Convert.ToDateTime, so current culture rules apply. An empty table throws, and
			// downloadCatalog turns that into false. Only a strictly later downloaded date returns
			// true: equal timestamps return false.
			DataSet dsActual=new DataSet();
			dsDescargado.ReadXmlSchema(cfg.LocalPathDownload+"\\catalog.xml");
			dsDescargado.ReadXml(cfg.LocalPathDownload+"\\catalog.xml");
			DataTable dtLaboratorio=dsDescargado.Tables["Laboratorio"];
			DateTime dDescargado=Convert.ToDateTime(dtLaboratorio.Rows[0]["LastUpdate"].ToString());
			
			// With no promoted copy yet, as on a first run, the download always counts as newer.
			if (File.Exists(cfg.LocalPathDownload + "\\Catalogo\\catalog.xml"))
			{
				dsActual.ReadXmlSchema(cfg.LocalPathDownload + "\\Catalogo\\catalog.xml");
				dsActual.ReadXml(cfg.LocalPathDownload + "\\Catalogo\\catalog.xml");
				dtLaboratorio=dsActual.Tables["Laboratorio"];
				DateTime dActual=Convert.ToDateTime(dtLaboratorio.Rows[0]["LastUpdate"].ToString());
			
				if (dActual<dDescargado)return true;
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Comienza la descarga del catalogo y las imagenes de los productos
		/// de forma completa
		/// </summary>
		/// <returns></returns>
		public bool beginFullDownload()
		{
			// Reads the downloaded catalog.xml, not the promoted copy, into a new dataset. It
			// returns true right after starting the thread, while the work continues
			// asynchronously; the silent path waits on the monitor for it.
			dsCatalog=new DataSet();
			dsCatalog.ReadXmlSchema(cfg.LocalPathDownload+"\\catalog.xml");
			dsCatalog.ReadXml(cfg.LocalPathDownload+"\\catalog.xml");
			
			thDownloadProducts = new System.Threading.Thread(new System.Threading.ThreadStart(generateProducts));
			thDownloadProducts.Start();
			return true;
		}

		/// <summary>
		/// Tables are looked up by name. A table absent from the file leaves its field null, and
		/// the step that uses it throws. Folders are stored first because products take their
		/// IdCarpeta from folder ids in the same catalogue. Each stage sets its base progress
		/// regardless of earlier increments: 25 album downloads take the counter from 20 to 45, and
		/// the gift stage then sets it back to 40.
		/// </summary>
		private void generateProducts()
		{
			dtLaboratorio=dsCatalog.Tables["Laboratorio"];
			dtProducto=dsCatalog.Tables["Producto"];
			dtPrint=dsCatalog.Tables["Print"];
			dtAlbum=dsCatalog.Tables["Album"];
			dtGift=dsCatalog.Tables["Gift"];
			dtComposition=dsCatalog.Tables["Composition"];
			dtPrecios=dsCatalog.Tables["Precios"];
			dtCarpetaProducto=dsCatalog.Tables["CarpetaProducto"];
			dtProdCarpetaProducto=dsCatalog.Tables["Producto-CarpetaProducto"];
			try
			{

			/////////////////////////////////////////////
			// DESCARGAMOS LAS CARPETAS E ICONOS
			/////////////////////////////////////////////
			if(cfg.ShowMessages)
				this.OnDownloadProducts(0,"Descargando Carpetas e Iconos","Descargando Carpetas e Iconos");
			// The counter keeps any increments from an earlier run until the reset to 0 below,
			// which discards what this step added.
			generateCarpetaProducts();

			/////////////////////////////////////////////
			// DESCARGAMOS LOS PRODUCTOS
			/////////////////////////////////////////////
			iProgress=0;
			if(cfg.ShowMessages)
				this.OnDownloadProducts(iProgress,"Descargando Copias","Descargando Copias");
			// Prints involve no file transfers, so this step leaves the counter at 0 until albums
			// set 20.
			generatePrint();
			
			iProgress=20;
			if(cfg.ShowMessages)
				this.OnDownloadProducts(iProgress,"Descargando Albumes","Descargando Albumes");
			generateAlbum();

			iProgress=40;
			if(cfg.ShowMessages)
				this.OnDownloadProducts(iProgress,"Descargando Regalos","Descargando Regalos");
			generateGift();

			iProgress=60;
			if(cfg.ShowMessages)
				this.OnDownloadProducts(iProgress,"Descargando Composiciones","Descargando Composiciones");
			generateComposition();
			
			iProgress=100;
			if(cfg.ShowMessages)
				this.OnDownloadProducts(iProgress,"Fin descarga actualización","Fin descarga actualización");
			
			}
			finally
			{
				// Pulse has to run under the same lock that CheckIfExistsUpdate waits on. It is
				// sent even if an exception escapes the sync steps above.
				lock(dummy)
				{
					// Wakes the waiting silent path. With the dialog path, nobody waits, and the
					// pulse has no effect.
					System.Threading.Monitor.Pulse(dummy);
				}
			}
		}

		/// <summary>
		/// Genera las carpetas de los productos
		/// </summary>
		private void generateCarpetaProducts()
		{
			// Creates the six fixed subfolders under catalogo first. The loop then starts at row
			// index 7, so the first seven CarpetaProducto rows are not processed here.
			FolderStruct oFolderStruct;
			string strFolder="";
			FolderStructControl fC=new FolderStructControl(bd);
			strFolder=cfg.LocalPathDownload+"\\catalogo\\Print";
			if(!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);
			strFolder=cfg.LocalPathDownload+"\\catalogo\\Albumes";
			if(!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);
			strFolder=cfg.LocalPathDownload+"\\catalogo\\Gift";
			if(!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);
			strFolder=cfg.LocalPathDownload+"\\catalogo\\Composition";
			if(!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);
			strFolder=cfg.LocalPathDownload+"\\catalogo\\Cd";
			if(!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);
			strFolder=cfg.LocalPathDownload+"\\catalogo\\Internet";
			if(!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);

			strFolder="";

			// Each remaining row is processed independently. File and database errors are reported
			// and the loop moves on; only the Ancestro casts can throw out of the method.
			for (int i=7; i < dtCarpetaProducto.Rows.Count;i++)
			{
				oFolderStruct=new FolderStruct();
				strFolder="";
				
				// Ancestro is matched against four enumFolderStruct values, which pick the base
				// folder and the work type (Print 1, Album 2, Gift 3, Composition 4). The direct
				// (int) cast needs the column to hold Int32; any other type throws out of the
				// method. A non-matching value leaves strFolder empty, and the row gets no folder,
				// file or database record.
				if ((int)dtCarpetaProducto.Rows[i]["Ancestro"]==(int)enumFolderStruct.Album)
				{
					strFolder=cfg.LocalPathDownload+"\\catalogo"+fC.giveFolderPath(enumFolderStruct.Album);
					oFolderStruct.IdWorkType=2;
				}
				else if ((int)dtCarpetaProducto.Rows[i]["Ancestro"]==(int)enumFolderStruct.Gift)
				{
					strFolder=cfg.LocalPathDownload+"\\catalogo"+fC.giveFolderPath(enumFolderStruct.Gift);
					oFolderStruct.IdWorkType=3;
				}
				else if ((int)dtCarpetaProducto.Rows[i]["Ancestro"]==(int)enumFolderStruct.Composition)
				{
					strFolder=cfg.LocalPathDownload+"\\catalogo"+fC.giveFolderPath(enumFolderStruct.Composition);
					oFolderStruct.IdWorkType=4;
				}
				else if ((int)dtCarpetaProducto.Rows[i]["Ancestro"]==(int)enumFolderStruct.Print)
				{
					strFolder=cfg.LocalPathDownload+"\\catalogo"+fC.giveFolderPath(enumFolderStruct.Print);
					oFolderStruct.IdWorkType=1;
				}

				if (strFolder!="")
				{
					// The local folder is the base plus PathCarpeta after its first backslash at
					// index 2 or later. For example, "\Root\Sub\X" finds index 5 and yields
					// base\Sub\X. With no such backslash, IndexOf gives -1 and the whole path is
					// appended.
					string strCarpetaLocal=strFolder+"\\"+dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString().Substring(dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString().IndexOf("\\",2)+1);
					// A folder that resolves outside its base, for example through "..", is
					// reported and the row is skipped.
					if(!isInsideFolder(strFolder,strCarpetaLocal))
					{
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Carpetas e Iconos","Error descargando " + dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString());
						continue;
					}

					if(!Directory.Exists(strCarpetaLocal)) 
						Directory.CreateDirectory(strCarpetaLocal);

					// The info file is rewritten on every run in the system default encoding. The
					// title line ends with an extra blank line because "\r\n" is appended before
					// WriteLine.
					StreamWriter sw=new StreamWriter(strCarpetaLocal +"\\@info-carpeta.txt",false, System.Text.Encoding.Default );
					sw.WriteLine("Título = " + dtCarpetaProducto.Rows[i]["Titulo"].ToString() + "\r\n");
					sw.Write("Descripción = " + dtCarpetaProducto.Rows[i]["Descripcion"].ToString());
					sw.Close();

					////////////////////////////////////////////////
					// DESCARGAMOS EL ICONO
					////////////////////////////////////////////////
					iProgress++;
					// The cap keeps the counter at 99 once reached: 99 becomes 100 and is set back
					// to 99 each time.
					if(iProgress==100)iProgress=99;
					if(cfg.ShowMessages)
						this.OnDownloadProducts(iProgress,"Descargando Carpetas e Iconos","Descargando: " + dtCarpetaProducto.Rows[i]["Titulo"].ToString() + " " + dtCarpetaProducto.Rows[i]["Descripcion"].ToString());
					try
					{
						// The icon keeps only the file name after the last backslash of PathIcono
						// and is placed inside the folder just created. A name that resolves
						// elsewhere throws and is reported like a failed transfer.
						string strIconoLocal=strCarpetaLocal+ "\\" + dtCarpetaProducto.Rows[i]["PathIcono"].ToString().Substring(dtCarpetaProducto.Rows[i]["PathIcono"].ToString().LastIndexOf("\\")+1);
						if(!isInsideFolder(strCarpetaLocal,strIconoLocal))
							throw new IOException(strIconoLocal);
						// Each icon gets its own login and close. A failure here is only reported,
						// and the row still goes on to the database step.
						ftp.login();
						ftp.setBinaryMode(true);
						ftp.download(dtCarpetaProducto.Rows[i]["PathIcono"].ToString(),strIconoLocal,true);
						ftp.close();
					}
					catch
					{
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Carpetas e Iconos","Error descargando " + dtCarpetaProducto.Rows[i]["PathIcono"].ToString());
					}

					/////////////////////////////
					// GUARDANOS EN BASE DE DATOS
					/////////////////////////////
					try
					{
						// Any parse failure (Id, Ancestro, Orden) is caught and reported; the
						// message shows PathIcono. The stored row is then inserted or modified
						// depending on whether IdFolder already exists, so rerunning the same
						// catalogue updates folders instead of duplicating them.
						oFolderStruct.IdFolder=int.Parse(dtCarpetaProducto.Rows[i]["Id"].ToString());
						oFolderStruct.IdParentFolder=int.Parse(dtCarpetaProducto.Rows[i]["Ancestro"].ToString());
						oFolderStruct.FolderName=dtCarpetaProducto.Rows[i]["Titulo"].ToString();
						oFolderStruct.FolderDescription=dtCarpetaProducto.Rows[i]["Descripcion"].ToString();
						oFolderStruct.FolderComments=dtCarpetaProducto.Rows[i]["Comentarios"].ToString();
						oFolderStruct.FolderIcon=dtCarpetaProducto.Rows[i]["PathIcono"].ToString();
						oFolderStruct.FolderPath=dtCarpetaProducto.Rows[i]["PathCarpeta"].ToString();
						oFolderStruct.FolderOrder=int.Parse(dtCarpetaProducto.Rows[i]["Orden"].ToString());

						//Guardamos la carpeta si no existe 
						if (!fC.isExistsFolderStruct(oFolderStruct.IdFolder))
							fC.insertAccess(ref oFolderStruct,true);
						else
							fC.modify(ref oFolderStruct,true);
					}
					catch 
					{
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Carpetas e Iconos","Error guardando en BD " + dtCarpetaProducto.Rows[i]["PathIcono"].ToString());
					}
				}
			}
		}

		/// <summary>
		/// Genera las composiciones de los productos
		/// </summary>
		private void generateComposition()
		{
			// Same reconciliation pattern as albums and gifts: delete stale stored items, insert
			// new codes in a transaction, fetch the thumbnail and optionally the template when out
			// of date, then rewrite prices.
			ArrayList arBadProductosId=new ArrayList();
			ArrayList arBadFamiliaId=new ArrayList();
			ArrayList arBadProductosCode=new ArrayList();
			ArrayList arBadFamiliaCode=new ArrayList();
			FolderStructControl fC=new FolderStructControl(bd);
			string PathTemplateGenLab;
			string PathTemplatePathLocal;
			ProductControl pC=new ProductControl(bd);
			Composition[] prod;			
			CompositionControl objControl = new CompositionControl(bd);
			// Builds the catalogue's compositions from the Producto, Composition and Precios
			// tables for cfg.LabName; the deletion and insertion passes below both compare against
			// this array.
			Composition[] productos=Composition.interpretarCatalogo(dtProducto,dtComposition,dtPrecios,ref arBadProductosCode,ref arBadFamiliaCode, cfg.LabName);
			Composition prodbd;
			DataRow[] cks;
			DateTime DateModified=DateTime.MinValue;
			DateTime DateCatalog=DateTime.MinValue;

			#region Borro lo no existente
			// A stored product whose Remoto is "LOCAL" is always kept. Any other one is deleted
			// when its code is not in the catalogue, or always when DeleteRemoteProducts is set.
			// Any error here is swallowed and the sync continues.
			try
			{
				// If interpretarCatalogo returned null, reading productos.Length throws once
				// stored items exist, and the empty catch skips the whole deletion pass.
				prod=objControl.findAllCompositions();
				bool bExiste=false;
				if(prod.Length>0)
				{
					for(int i=0;i<prod.Length;i++)
					{
						for(int j=0;j<productos.Length;j++)
						{
							if(prod[i].CodigoProducto==productos[j].CodigoProducto && prod[i].Remoto!="LOCAL")
							{
								bExiste=true;
								break;
							}
						}
						if(prod[i].Remoto!="LOCAL" && (!bExiste || (bExiste && cfg.DeleteRemoteProducts)))
							objControl.delete(prod[i].IDProducto,true);
						bExiste=false;
					}
				}
			}
			catch(Exception)
			{
			}
			#endregion

			if(productos!=null)
			for(int i=0; i < productos.Length; i++)
			{
				// A code not yet in the database is inserted inside a transaction, reconnecting
				// first if the connection was lost. The folder comes from the first
				// Producto-CarpetaProducto row with that ClaveProducto. With no match, cks[0]
				// throws, the transaction is rolled back, and the rethrow ends this step and every
				// later one, though the finally in generateProducts still pulses.
				if(!pC.isExistsProductCode(productos[i].CodigoProducto))
				{
					if(!bd.isConnect())
						bd.Reconnect();
					bd.BeginTransaction();

					try
					{
						cks=dtProdCarpetaProducto.Select(" ClaveProducto='" + productos[i].CodigoProducto + "'");
						productos[i].IdCarpeta=(int)cks[0]["IdCarpeta"];
						objControl.insertAccess(ref productos[i],cfg.LabId,false);

						bd.CommitTransaction();
						// A null prodbd marks a newly inserted composition, which forces both file
						// blocks below to download.
						prodbd=null;
					}
					catch (Exception Ex)
					{
						bd.RollbackTransaction();
						throw Ex;
					}
				}
				else
				{
					// For an existing code, the stored record is fetched by code and LabId. Its
					// IDProducto is copied onto the catalogue item so that the prices below attach
					// to the stored id.
					prodbd=objControl.findCompositionByProductCode(productos[i].CodigoProducto,cfg.LabId);
					productos[i].IDProducto=prodbd.IDProducto;
				}

				////////////////////////////////////////////////
				// DESCARGAMOS LAS PLANTILLAS
				////////////////////////////////////////////////				
				if(dtComposition.Rows[i]["PathThumbnail"].ToString()!="")
				{
					// The Composition row is read at index i, the same position as productos[i].
					// This pairing relies on interpretarCatalogo returning one item per
					// Composition row, in the same order.
					PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Composition);			
					// Unlike folders, the kept part starts at the backslash itself. For example,
					// "\Lab\Comp\t.jpg" finds index 4 and gives base\Comp\t.jpg.
					PathTemplatePathLocal=PathTemplateGenLab+dtComposition.Rows[i]["PathThumbnail"].ToString().Substring(dtComposition.Rows[i]["PathThumbnail"].ToString().IndexOf("\\",2));
				
					CultureInfo cultureInfo = new CultureInfo("en-US");
					if(prodbd!=null && prodbd.DateModified!="")
					DateModified=DateTime.Parse(prodbd.DateModified); 
					// Modified is cast straight to DateTime here, so the schema must type that
					// column as a date. The stored DateModified is parsed with current culture
					// rules. A download happens when the item is new, its stored date is empty or
					// earlier than the catalogue's, or the file is missing; an equal date with the
					// file present skips it.
					DateCatalog=(DateTime)dtComposition.Rows[i]["Modified"];
				
					//Debemos descargarnos la plantilla
					//Si prodbd==null porque es un producto nuevo o porque su fecha en BBDD es distinta a la del catalogo
					//o si no existe el fichero esté donde sea
					if(prodbd==null || prodbd.DateModified==""|| DateTime.Compare(DateModified,DateCatalog)<0 || !File.Exists(PathTemplatePathLocal))
					{
						//Actualizamos sobre bbdd
						if(prodbd!=null)
						objControl.modify(ref prodbd,true);

						////////////////////////////////////////////////
						// DESCARGAMOS LAS PLANTILLAS
						////////////////////////////////////////////////
						iProgress++;
						// Counted once per attempted file, so an item needing both thumbnail and
						// template adds two.
						if(iProgress==100)iProgress=99;
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Composiciones","Descargando: " + productos[i].Nombre);

						//Descargamos la plantilla si no lo está ya
						try
						{
							// The path check runs before login. A path resolving outside the
							// composition folder raises an IOException, which the catch below
							// reports like a failed transfer.
							if(!isInsideFolder(PathTemplateGenLab,PathTemplatePathLocal))
								throw new IOException(PathTemplatePathLocal);
							ftp.login();
							ftp.setBinaryMode(true);
							ftp.download(dtComposition.Rows[i]["PathThumbnail"].ToString(),PathTemplatePathLocal,false);
							ftp.close();
						}
						catch (Exception e)
						{
							if(cfg.ShowMessages)
								this.OnDownloadProducts(iProgress,"Descargando Composiciones","Error Descargando: " + dtComposition.Rows[i]["Path"].ToString() + " " + e.Message);
						}
					}			
				}
				// Templates are fetched only when cfg.DownloadTemplates is on; thumbnails above do
				// not depend on that flag.
				if(cfg.DownloadTemplates && dtComposition.Rows[i]["Path"].ToString()!="")
				{
					PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Composition);			
					PathTemplatePathLocal=PathTemplateGenLab+dtComposition.Rows[i]["Path"].ToString().Substring(dtComposition.Rows[i]["Path"].ToString().IndexOf("\\",2));
				
					CultureInfo cultureInfo = new CultureInfo("en-US");
					if(prodbd!=null && prodbd.DateModified!="")
					DateModified=DateTime.Parse(prodbd.DateModified); 
					// Unlike the thumbnail block, Modified is parsed from its string form with
					// en-US rules. NoCurrentDateDefault makes a time-only value fall on 1 January
					// of year 1 instead of today.
					DateCatalog=DateTime.Parse(dtComposition.Rows[i]["Modified"].ToString(),cultureInfo,DateTimeStyles.NoCurrentDateDefault);
				
					//Debemos descargarnos la plantilla
					//Si prodbd==null porque es un producto nuevo o porque su fecha en BBDD es distinta a la del catalogo
					//o si no existe el fichero esté donde sea
					if(prodbd==null || prodbd.DateModified==""|| DateTime.Compare(DateModified,DateCatalog)<0 || !File.Exists(PathTemplatePathLocal))
					{
						//Actualizamos sobre bbdd
						if(prodbd!=null)
						objControl.modify(ref prodbd,true);

						////////////////////////////////////////////////
						// DESCARGAMOS LAS PLANTILLAS
						////////////////////////////////////////////////
						iProgress++;
						if(iProgress==100)iProgress=99;
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Composiciones","Descargando: " + productos[i].Nombre);

						//Descargamos la plantilla si no lo está ya
						try
						{
							if(!isInsideFolder(PathTemplateGenLab,PathTemplatePathLocal))
								throw new IOException(PathTemplatePathLocal);
							ftp.login();
							ftp.setBinaryMode(true);
							ftp.download(dtComposition.Rows[i]["Path"].ToString(),PathTemplatePathLocal,false);
							ftp.close();
						}
						catch (Exception e)
						{
							if(cfg.ShowMessages)
								this.OnDownloadProducts(iProgress,"Descargando Composiciones","Error Descargando: " + dtComposition.Rows[i]["Path"].ToString() + " " + e.Message);
						}
					}			
				}		
				
				#region precios
				///////////////////////////////////////////////
				// BORRAMOS E INSERTAMOS LOS PRECIOS
				///////////////////////////////////////////////
				if(cfg.DownloadPrizes)
				{
					// Prices are rewritten on every run whether or not the item changed. All
					// prices for the stored id are deleted, then one is inserted per Precios row
					// with the same CodigoProducto, under cfg.ListProductID. With no matching row,
					// the item ends up with no prices.
					fenvavik.PRBDManager.Prizes.PrizeControl Pc=new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
					fenvavik.ProductModel.Price price=new fenvavik.ProductModel.Price();
					Pc.delete(productos[i].IDProducto,true);
					cks=null;
					cks=dtPrecios.Select(" CodigoProducto='"+productos[i].CodigoProducto+"'");
					for(int j=0;j<cks.Length;j++)
					{
						price=setPrizeData(cks[j]);
						Pc.insertAccess(ref price,cfg.ListProductID,productos[i].IDProducto,true);
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Convierte un composition a product
		/// </summary>
		/// <param name="oComposition"></param>
		/// <returns></returns>
		private Product setProductData(Composition oComposition)
		{
			// Copies thirteen shared fields into a plain Product. Fields not listed, such as
			// IdCarpeta or DateModified, keep the Product defaults. The Gift, Print and Album
			// overloads copy the same set.
			Product tmp=new Product();
			tmp.IDProducto=oComposition.IDProducto;
			tmp.iWorkType=oComposition.iWorkType;
			tmp.iMetodoProduccion=oComposition.iMetodoProduccion;
			tmp.NivelOptimizacion=oComposition.NivelOptimizacion;
			tmp.CodigoFacturacion=oComposition.CodigoFacturacion;
			tmp.CodigoProducto=oComposition.CodigoProducto;
			tmp.Nombre=oComposition.Nombre;
			tmp.Descripcion=oComposition.Descripcion;
			tmp.Orden=oComposition.Orden;
			tmp.Remoto=oComposition.Remoto;
			tmp.ErrDPI=oComposition.ErrDPI;
			tmp.MinDPI=oComposition.MinDPI;
			tmp.Blocked=oComposition.Blocked;
			return tmp;
		}

		/// <summary>
		/// Genera las comunes de los productos
		/// </summary>
		private void generateGift()
		{
			// Mirrors generateComposition for gifts, with two differences: the template block
			// comes before the thumbnail, and progress lines say "Descargando Gifts".
			ArrayList arBadProductosId=new ArrayList();
			ArrayList arBadFamiliaId=new ArrayList();
			ArrayList arBadProductosCode=new ArrayList();
			ArrayList arBadFamiliaCode=new ArrayList();
			FolderStructControl fC=new FolderStructControl(bd);
			string PathTemplateGenLab;
			string PathTemplatePathLocal;
			ProductControl pC=new ProductControl(bd);
			Gift[] prod;			
			GiftControl objControl = new GiftControl(bd);
			// Built from the Producto, Gift and Precios tables; row i of dtGift is assumed to
			// match productos[i] in the file blocks below.
			Gift[] productos=Gift.interpretarCatalogo(dtProducto,dtGift,dtPrecios,ref arBadProductosCode,ref arBadFamiliaCode, cfg.LabName);
			Gift prodbd;
			DataRow[] cks;

			DateTime DateModified=DateTime.MinValue;
			DateTime DateCatalog=DateTime.MinValue;

			System.Globalization.CultureInfo cultureInfo;

			#region Borro lo no existente
			try
			{
				// Stored gifts are kept if their Remoto is "LOCAL"; others are removed when
				// missing from the catalogue, or whenever DeleteRemoteProducts is set. Failures
				// are ignored.
				prod=objControl.findAllGifts();
				bool bExiste=false;
				if(prod.Length>0)
				{
					for(int i=0;i<prod.Length;i++)
					{
						for(int j=0;j<productos.Length;j++)
						{
							if(prod[i].CodigoProducto==productos[j].CodigoProducto && prod[i].Remoto!="LOCAL")
							{
								bExiste=true;
								break;
							}
						}
						if(prod[i].Remoto!="LOCAL" && (!bExiste || (bExiste && cfg.DeleteRemoteProducts)))
							objControl.delete(prod[i].IDProducto,true);
						bExiste=false;
					}
				}
			}
			catch(Exception)
			{
			}
			#endregion

			if(productos!=null)
			for(int i=0; i < productos.Length; i++)
			{
				// New codes are inserted in a transaction with the folder id from
				// Producto-CarpetaProducto. A missing mapping rolls back and rethrows, ending the
				// remaining steps.
				if(!pC.isExistsProductCode(productos[i].CodigoProducto))
				{
					if(!bd.isConnect())
						bd.Reconnect();
					bd.BeginTransaction();

					try
					{
						cks=dtProdCarpetaProducto.Select(" ClaveProducto='" + productos[i].CodigoProducto + "'");
						productos[i].IdCarpeta=(int)cks[0]["IdCarpeta"];
						objControl.insertAccess(ref productos[i],cfg.LabId,false);

						bd.CommitTransaction();
						// A null prodbd marks a newly inserted gift, so both file blocks below
						// will download for it.
						prodbd=null;
					}
					catch (Exception Ex)
					{
						bd.RollbackTransaction();
						throw (Ex);
					}
				}
				else
				{
					// For an existing gift, the stored id replaces the catalogue item's so prices
					// attach to the right record.
					prodbd=objControl.findGiftByProductCode(productos[i].CodigoProducto,cfg.LabId);
					productos[i].IDProducto=prodbd.IDProducto;
				}
				
				////////////////////////////////////////////////
				// DESCARGAMOS LAS PLANTILLAS
				////////////////////////////////////////////////				
				if(cfg.DownloadTemplates && dtGift.Rows[i]["Path"].ToString()!="")
				{	
					PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Gift);			
					// Local path is the Gift base folder plus the source path from its first
					// backslash at index 2 or later. The check below rejects results that resolve
					// outside that base.
					PathTemplatePathLocal=PathTemplateGenLab+dtGift.Rows[i]["Path"].ToString().Substring(dtGift.Rows[i]["Path"].ToString().IndexOf("\\",2));
				
					cultureInfo = new System.Globalization.CultureInfo("en-US");
					if(prodbd!=null && prodbd.DateModified!="")
						DateModified=DateTime.Parse(prodbd.DateModified); 
					// Parsed with en-US rules. A stored DateModified earlier than this date, an
					// empty one, or a missing local file triggers the modify-and-download below.
					DateCatalog=DateTime.Parse(dtGift.Rows[i]["Modified"].ToString(),cultureInfo,DateTimeStyles.NoCurrentDateDefault);					
				
					//Debemos descargarnos la plantilla
					//Si prodbd==null porque es un producto nuevo o porque su fecha en BBDD es distinta a la del catalogo
					//o si no existe el fichero esté donde sea
					if(prodbd==null || prodbd.DateModified==""|| DateTime.Compare(DateModified,DateCatalog)<0 || !File.Exists(PathTemplatePathLocal))
					{
						//Actualizamos sobre bbdd
						if(prodbd!=null)
						objControl.modify(ref prodbd,true);

						////////////////////////////////////////////////
						// DESCARGAMOS LAS PLANTILLAS
						////////////////////////////////////////////////
						iProgress++;
						// Held at 99 once reached, so only the final stage reports 100.
						if(iProgress==100)iProgress=99;
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Gifts","Descargando: " + productos[i].Nombre);

						//Descargamos la plantilla si no lo está ya
						try
						{
							// An IOException from the containment check skips the login entirely
							// and lands in the catch, which reports it only when messages are on.
							if(!isInsideFolder(PathTemplateGenLab,PathTemplatePathLocal))
								throw new IOException(PathTemplatePathLocal);
							ftp.login();
							ftp.setBinaryMode(true);
							ftp.download(dtGift.Rows[i]["Path"].ToString(),PathTemplatePathLocal,false);
							ftp.close();
						}
						catch (Exception e)
						{
							if(cfg.ShowMessages)
								this.OnDownloadProducts(iProgress,"Descargando Gifts","Error Descargando: " + dtGift.Rows[i]["Path"].ToString() + " " + e.Message);
						}
					}			
				}
				//////////////////////////////////
				//DESCARGAMOS EL THUMBNAIL
				//////////////////////////////////
				if(dtGift.Rows[i]["PathThumbnail"].ToString()!="")
				{	
					PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Gift);			
					PathTemplatePathLocal=PathTemplateGenLab+dtGift.Rows[i]["PathThumbnail"].ToString().Substring(dtGift.Rows[i]["PathThumbnail"].ToString().IndexOf("\\",2));
				
					cultureInfo = new System.Globalization.CultureInfo("en-US");
					if(prodbd!=null && prodbd.DateModified!="")
						DateModified=DateTime.Parse(prodbd.DateModified); 
					// Here Modified is cast directly rather than parsed, so the schema must type
					// the column as a date.
					DateCatalog=(DateTime)dtGift.Rows[i]["Modified"];				
				
					//Debemos descargarnos la plantilla
					//Si prodbd==null porque es un producto nuevo o porque su fecha en BBDD es distinta a la del catalogo
					//o si no existe el fichero esté donde sea
					if(prodbd==null || prodbd.DateModified==""|| DateTime.Compare(DateModified,DateCatalog)<0 || !File.Exists(PathTemplatePathLocal))
					{
						//Actualizamos sobre bbdd
						if(prodbd!=null)
							objControl.modify(ref prodbd,true);

						////////////////////////////////////////////////
						// DESCARGAMOS LAS PLANTILLAS
						////////////////////////////////////////////////
						iProgress++;
						if(iProgress==100)iProgress=99;
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Gifts","Descargando: " + productos[i].Nombre);

						//Descargamos la plantilla si no lo está ya
						try
						{
							// Same containment check as the template block, against the same Gift
							// base folder.
							if(!isInsideFolder(PathTemplateGenLab,PathTemplatePathLocal))
								throw new IOException(PathTemplatePathLocal);
							ftp.login();
							ftp.setBinaryMode(true);
							ftp.download(dtGift.Rows[i]["PathThumbnail"].ToString(),PathTemplatePathLocal,false);
							ftp.close();
						}
						catch (Exception e)
						{
							if(cfg.ShowMessages)
								this.OnDownloadProducts(iProgress,"Descargando Gifts","Error Descargando: " + dtGift.Rows[i]["Path"].ToString() + " " + e.Message);
						}
					}			
				}
				
				#region precios
				///////////////////////////////////////////////
				// BORRAMOS E INSERTAMOS LOS PRECIOS
				///////////////////////////////////////////////
				if(cfg.DownloadPrizes)
				{
					// Same price rewrite as the other steps: delete by stored id, then insert one
					// Price per matching Precios row.
					fenvavik.PRBDManager.Prizes.PrizeControl Pc=new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
					fenvavik.ProductModel.Price price=new fenvavik.ProductModel.Price();
					Pc.delete(productos[i].IDProducto,true);
					cks=null;
					cks=dtPrecios.Select(" CodigoProducto='"+productos[i].CodigoProducto+"'");
					for(int j=0;j<cks.Length;j++)
					{
						price=setPrizeData(cks[j]);
						Pc.insertAccess(ref price,cfg.ListProductID,productos[i].IDProducto,true);
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Convierte un gift a product
		/// </summary>
		/// <param name="oGift"></param>
		/// <returns></returns>
		private Product setProductData(Gift oGift)
		{
			Product tmp=new Product();
			tmp.IDProducto=oGift.IDProducto;
			tmp.iWorkType=oGift.iWorkType;
			tmp.iMetodoProduccion=oGift.iMetodoProduccion;
			tmp.NivelOptimizacion=oGift.NivelOptimizacion;
			tmp.CodigoFacturacion=oGift.CodigoFacturacion;
			tmp.CodigoProducto=oGift.CodigoProducto;
			tmp.Nombre=oGift.Nombre;
			tmp.Descripcion=oGift.Descripcion;
			tmp.Orden=oGift.Orden;
			tmp.Remoto=oGift.Remoto;
			tmp.ErrDPI=oGift.ErrDPI;
			tmp.MinDPI=oGift.MinDPI;
			tmp.Blocked=oGift.Blocked;
			return tmp;
		}

		/// <summary>
		/// Genera las Prints de los productos
		/// </summary>
		private void generatePrint()
		{
			// Reconciles prints with the database and rewrites their prices; unlike the other
			// product steps, it downloads no files, so it never changes the progress counter.
			ArrayList arBadProductosId=new ArrayList();
			ArrayList arBadFamiliaId=new ArrayList();
			ArrayList arBadProductosCode=new ArrayList();
			ArrayList arBadFamiliaCode=new ArrayList();
			FolderStructControl fC=new FolderStructControl(bd);
			ProductControl pC=new ProductControl(bd);
			fenvavik.ProductModel.Products.Product[] prod;			
			fenvavik.PRBDManager.Prints.PrintControl objControl = new fenvavik.PRBDManager.Prints.PrintControl(bd);
			System.DateTime DateModified=System.DateTime.MinValue;
			System.DateTime DateCatalog=System.DateTime.MinValue;

			// Built from the Producto, Print and Precios tables for cfg.LabName.
			Print[] productos=Print.interpretarCatalogo(dtProducto,dtPrint,dtPrecios,ref arBadProductosCode,ref arBadFamiliaCode, cfg.LabName);
			Print prodbd;
			#region Borro lo no existente
			try
			{
				// Stored prints come back as plain Product objects, but the same LOCAL and
				// DeleteRemoteProducts rules decide which ones are deleted.
				prod=objControl.findAllPrints();
				bool bExiste=false;
				if(prod.Length>0)
				{
					for(int i=0;i<prod.Length;i++)
					{
						for(int j=0;j<productos.Length;j++)
						{
							if(prod[i].CodigoProducto==productos[j].CodigoProducto && prod[i].Remoto!="LOCAL")
							{
								bExiste=true;
								break;
							}
						}
						if(prod[i].Remoto!="LOCAL" && (!bExiste || (bExiste && cfg.DeleteRemoteProducts)))
							objControl.delete(prod[i].IDProducto,true);

						bExiste=false;
					}
				}
			}
			catch(Exception ex)
			{
				// The message is read into a local and then dropped, so any deletion failure is
				// ignored and the sync continues.
				string iii=ex.Message;
			}
			#endregion
			DataRow[] cks;
			if(productos!=null)
			for(int i=0; i < productos.Length; i++)
			{
				// New print codes are inserted in a transaction. A missing folder mapping rolls
				// back and rethrows, ending this step and all later ones.
				if(!pC.isExistsProductCode(productos[i].CodigoProducto))
				{
					if(!bd.isConnect())
						bd.Reconnect();
					bd.BeginTransaction();
					try
					{
						cks=dtProdCarpetaProducto.Select(" ClaveProducto='" + productos[i].CodigoProducto + "'");
						productos[i].IdCarpeta=(int)cks[0]["IdCarpeta"];
						objControl.insertAccess(ref productos[i],cfg.LabId,false);
						bd.CommitTransaction();
						prodbd=null;
					}
					catch (Exception Ex)
					{
						bd.RollbackTransaction();
						throw (Ex);
					}
				}
				else
				{
					// For an existing print, only the stored id is needed, for the price rewrite
					// that follows.
					prodbd=objControl.findPrintByProductCode(productos[i].CodigoProducto,cfg.LabId);
					productos[i].IDProducto=prodbd.IDProducto;
				}
				#region precios
				///////////////////////////////////////////////
				// BORRAMOS E INSERTAMOS LOS PRECIOS
				///////////////////////////////////////////////
				if(cfg.DownloadPrizes)
				{
					// Prices are deleted and reinserted for every print on each run when
					// cfg.DownloadPrizes is on.
					fenvavik.PRBDManager.Prizes.PrizeControl Pc=new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
					fenvavik.ProductModel.Price price=new fenvavik.ProductModel.Price();
					Pc.delete(productos[i].IDProducto,true);
					cks=null;
					cks=dtPrecios.Select(" CodigoProducto='"+productos[i].CodigoProducto+"'");
					for(int j=0;j<cks.Length;j++)
					{
						price=setPrizeData(cks[j]);
						Pc.insertAccess(ref price,cfg.ListProductID,productos[i].IDProducto,true);
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Convierte un print a producto
		/// </summary>
		/// <param name="oPrint"></param>
		/// <returns></returns>
		private Product setProductData(Print oPrint)
		{
			Product tmp=new Product();
			tmp.IDProducto=oPrint.IDProducto;
			tmp.iWorkType=oPrint.iWorkType;
			tmp.iMetodoProduccion=oPrint.iMetodoProduccion;
			tmp.NivelOptimizacion=oPrint.NivelOptimizacion;
			tmp.CodigoFacturacion=oPrint.CodigoFacturacion;
			tmp.CodigoProducto=oPrint.CodigoProducto;
			tmp.Nombre=oPrint.Nombre;
			tmp.Descripcion=oPrint.Descripcion;
			tmp.Orden=oPrint.Orden;
			tmp.Remoto=oPrint.Remoto;
			tmp.ErrDPI=oPrint.ErrDPI;
			tmp.MinDPI=oPrint.MinDPI;
			tmp.Blocked=oPrint.Blocked;
			return tmp;
		}
		
		/// <summary>
		/// Genera los albumes de los productos
		/// </summary>
		private void generateAlbum()
		{
			// Mirrors generateGift for albums. Paths use "\\Catalogo" with a capital C, and
			// progress lines say "Descargando Albums".
			ArrayList arBadProductosId=new ArrayList();
			ArrayList arBadFamiliaId=new ArrayList();
			ArrayList arBadProductosCode=new ArrayList();
			ArrayList arBadFamiliaCode=new ArrayList();
			FolderStructControl fC=new FolderStructControl(bd);
			string PathTemplateGenLab;
			string PathTemplatePathLocal;
			ProductControl pC=new ProductControl(bd);
			Album[] prod;
			AlbumControl objControl = new AlbumControl(bd);
			// Built from the Producto, Album and Precios tables; dtAlbum row i is assumed to pair
			// with productos[i].
			Album[] productos=Album.interpretarCatalogo(dtProducto,dtAlbum,dtPrecios,ref arBadProductosCode,ref arBadFamiliaCode, cfg.LabName);
			Album prodbd;
			DataRow[] cks;
			DateTime DateModified=DateTime.MinValue;
			DateTime DateCatalog=DateTime.MinValue;

			#region Borro lo no existente
			try
			{
				// Stored albums go through the same keep-or-delete rules as the other product
				// types, and errors are swallowed.
				prod=objControl.findAllAlbums();
				bool bExiste=false;
				if(prod.Length>0)
				{
					for(int i=0;i<prod.Length;i++)
					{
						for(int j=0;j<productos.Length;j++)
						{
							if(prod[i].CodigoProducto==productos[j].CodigoProducto && prod[i].Remoto!="LOCAL")
							{
								bExiste=true;
								break;
							}
						}
						if(prod[i].Remoto!="LOCAL" && (!bExiste || (bExiste && cfg.DeleteRemoteProducts)))
							objControl.delete(prod[i].IDProducto,true);
						bExiste=false;
					}
				}	
			}
			catch(Exception ex)
			{
				// The message is captured into a local and discarded; the sync continues as if
				// nothing had been deleted.
				string i=ex.Message;
			}
			#endregion

			if(productos!=null)
			for(int i=0; i < productos.Length; i++)
			{
				// New album codes are inserted in a transaction; a missing folder mapping rolls
				// back and rethrows.
				if(!pC.isExistsProductCode(productos[i].CodigoProducto))
				{
					if(!bd.isConnect())
						bd.Reconnect();
					bd.BeginTransaction();

					try
					{
						cks=dtProdCarpetaProducto.Select(" ClaveProducto='" + productos[i].CodigoProducto + "'");
						productos[i].IdCarpeta=(int)cks[0]["IdCarpeta"];
						objControl.insertAccess(ref productos[i],cfg.LabId,false);

						bd.CommitTransaction();
						// Unlike the other steps, prodbd becomes the new album itself rather than
						// null. Its DateModified then decides the download below, and modify is
						// called on it if a download is needed.
						prodbd=productos[i];
					}
					catch (Exception Ex)
					{
						bd.RollbackTransaction();
						throw (Ex);
					}
				}
				else
				{
					// For an existing album, the stored record supplies both the id for prices and
					// the date for the template check.
					prodbd=objControl.findAlbumByProductCode(productos[i].CodigoProducto,cfg.LabId);
					productos[i].IDProducto=prodbd.IDProducto;
				}

				////////////////////////////////////////////////
				// DESCARGAMOS LAS PLANTILLAS
				////////////////////////////////////////////////				
				if(cfg.DownloadTemplates && dtAlbum.Rows[i]["Path"].ToString()!="")
				{	
					// The template sits under the Album base folder plus the source path from its
					// first backslash at index 2 or later.
					PathTemplateGenLab=cfg.LocalPathDownload + "\\Catalogo"+fC.giveFolderPath(enumFolderStruct.Album);			
					PathTemplatePathLocal=PathTemplateGenLab+dtAlbum.Rows[i]["Path"].ToString().Substring(dtAlbum.Rows[i]["Path"].ToString().IndexOf("\\",2));
				
					CultureInfo cultureInfo = new CultureInfo("en-US");
					if(prodbd!=null && prodbd.DateModified!="")
					DateModified=DateTime.Parse(prodbd.DateModified); 
					// Parsed with en-US rules and NoCurrentDateDefault; compared with the stored
					// DateModified, which is parsed with current culture rules.
					DateCatalog=DateTime.Parse(dtAlbum.Rows[i]["Modified"].ToString(),cultureInfo,DateTimeStyles.NoCurrentDateDefault);					
					
					//Debemos descargarnos la plantilla
					//Si prodbd==null porque es un producto nuevo o porque su fecha en BBDD es distinta a la del catalogo
					//o si no existe el fichero esté donde sea
					if(prodbd==null || prodbd.DateModified==""|| DateTime.Compare(DateModified,DateCatalog)<0 || !File.Exists(PathTemplatePathLocal))
					{
						//Actualizamos sobre bbdd
						if(prodbd!=null)
						objControl.modify(ref prodbd,true);

						////////////////////////////////////////////////
						// DESCARGAMOS LAS PLANTILLAS
						////////////////////////////////////////////////
						iProgress++;
						// Same cap as the other steps: the counter stays at 99 until the final
						// stage sets 100.
						if(iProgress==100)iProgress=99;
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Albums","Descargando: " + productos[i].Nombre);

						//Descargamos la plantilla si no lo está ya
						try
						{
							// A path resolving outside the Album folder raises an IOException,
							// which is reported like a failed transfer.
							if(!isInsideFolder(PathTemplateGenLab,PathTemplatePathLocal))
								throw new IOException(PathTemplatePathLocal);
							ftp.login();
							ftp.setBinaryMode(true);
							ftp.download(dtAlbum.Rows[i]["Path"].ToString(),PathTemplatePathLocal,false);
							ftp.close();
						}
						catch (Exception e)
						{
							if(cfg.ShowMessages)
								this.OnDownloadProducts(iProgress,"Descargando Albums","Error Descargando: " + dtAlbum.Rows[i]["Path"].ToString() + " " + e.Message);
						}
					}			
				}
				//////////////////////////////////
				//DESCARGAMOS EL THUMBNAIL
				//////////////////////////////////
				if(dtAlbum.Rows[i]["PathThumbnail"].ToString()!="")
				{	
					PathTemplateGenLab=cfg.LocalPathDownload + "\\Catalogo"+fC.giveFolderPath(enumFolderStruct.Album);			
					PathTemplatePathLocal=PathTemplateGenLab+dtAlbum.Rows[i]["PathThumbnail"].ToString().Substring(dtAlbum.Rows[i]["PathThumbnail"].ToString().IndexOf("\\",2));
				
					CultureInfo cultureInfo = new CultureInfo("en-US");
					if(prodbd!=null && prodbd.DateModified!="")
						DateModified=DateTime.Parse(prodbd.DateModified); 
					// The thumbnail reads Modified as a typed DateTime, while the template block
					// above parses its string.
					DateCatalog=(DateTime)dtAlbum.Rows[i]["Modified"];				
				
					//Debemos descargarnos la plantilla
					//Si prodbd==null porque es un producto nuevo o porque su fecha en BBDD es distinta a la del catalogo
					//o si no existe el fichero esté donde sea
					if(prodbd==null || prodbd.DateModified==""|| DateTime.Compare(DateModified,DateCatalog)<0 || !File.Exists(PathTemplatePathLocal))
					{
						//Actualizamos sobre bbdd
						if(prodbd!=null)
							objControl.modify(ref prodbd,true);

						////////////////////////////////////////////////
						// DESCARGAMOS LAS PLANTILLAS
						////////////////////////////////////////////////
						iProgress++;
						if(iProgress==100)iProgress=99;
						if(cfg.ShowMessages)
							this.OnDownloadProducts(iProgress,"Descargando Albums","Descargando: " + productos[i].Nombre);

						//Descargamos la plantilla si no lo está ya
						try
						{
							if(!isInsideFolder(PathTemplateGenLab,PathTemplatePathLocal))
								throw new IOException(PathTemplatePathLocal);
							ftp.login();
							ftp.setBinaryMode(true);
							ftp.download(dtAlbum.Rows[i]["PathThumbnail"].ToString(),PathTemplatePathLocal,false);
							ftp.close();
						}
						catch (Exception e)
						{
							if(cfg.ShowMessages)
								this.OnDownloadProducts(iProgress,"Descargando Albums","Error Descargando: " + dtAlbum.Rows[i]["Path"].ToString() + " " + e.Message);
						}
					}			
				}
				
				
				#region precios
				///////////////////////////////////////////////
				// BORRAMOS E INSERTAMOS LOS PRECIOS
				///////////////////////////////////////////////
				if(cfg.DownloadPrizes)
				{
					// Same delete-then-insert price rewrite, keyed on the album's stored id.
					fenvavik.PRBDManager.Prizes.PrizeControl Pc=new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
					fenvavik.ProductModel.Price price=new fenvavik.ProductModel.Price();
					Pc.delete(productos[i].IDProducto,true);
					cks=null;
					cks=dtPrecios.Select(" CodigoProducto='"+productos[i].CodigoProducto+"'");
					for(int j=0;j<cks.Length;j++)
					{
						price=setPrizeData(cks[j]);
						Pc.insertAccess(ref price,cfg.ListProductID,productos[i].IDProducto,true);
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Convierte un album en producto
		/// </summary>
		/// <param name="oAlbum"></param>
		/// <returns></returns>
		private Product setProductData(Album oAlbum)
		{
			// Album fields copied into a plain Product; unlisted fields keep Product defaults.
			Product tmp=new Product();
			tmp.IDProducto=oAlbum.IDProducto;
			tmp.iWorkType=oAlbum.iWorkType;
			tmp.iMetodoProduccion=oAlbum.iMetodoProduccion;
			tmp.NivelOptimizacion=oAlbum.NivelOptimizacion;
			tmp.CodigoFacturacion=oAlbum.CodigoFacturacion;
			tmp.CodigoProducto=oAlbum.CodigoProducto;
			tmp.Nombre=oAlbum.Nombre;
			tmp.Descripcion=oAlbum.Descripcion;
			tmp.Orden=oAlbum.Orden;
			tmp.Remoto=oAlbum.Remoto;
			tmp.ErrDPI=oAlbum.ErrDPI;
			tmp.MinDPI=oAlbum.MinDPI;
			tmp.Blocked=oAlbum.Blocked;
			return tmp;
		}

		/// <summary>
		/// Indica si la ruta indicada queda dentro de la carpeta base
		/// </summary>
		/// <param name="strBase">carpeta base</param>
		/// <param name="strPath">ruta a comprobar</param>
		/// <returns></returns>
		private bool isInsideFolder(string strBase,string strPath)
		{
			// Both paths are resolved with GetFullPath, which collapses ".." and resolves relative
			// paths against the current directory. Trailing separators are trimmed and one
			// backslash appended, then prefixes are compared ignoring case. The added separator
			// stops "C:\c\Print2" from matching base "C:\c\Print", while the base itself counts as
			// inside. Any exception, such as invalid path characters, returns false.
			try
			{
				string strFullBase=Path.GetFullPath(strBase).TrimEnd('\\','/')+"\\";
				string strFull=Path.GetFullPath(strPath).TrimEnd('\\','/')+"\\";
				return strFull.Length>=strFullBase.Length && String.Compare(strFull,0,strFullBase,0,strFullBase.Length,true,CultureInfo.InvariantCulture)==0;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Comprueba si la plantilla indicada por parámetro esta más actualizada
		/// en el catalogo
		/// </summary>
		/// <returns></returns>
		public bool downloadTemplate(string vsProductCode)
		{
			// Works from the promoted catalogue. It returns false when that file is missing, the
			// code is not in the database or the catalogue, or WorkType is DBNull. It needs the
			// ftp field assigned by downloadCatalog on this instance.
			DataRow[] drProducts;
			DataRow[] work=null;
			fenvavik.PRBDManager.Products.ProductControl pC=new ProductControl(bd);
			fenvavik.PRBDManager.Albums.AlbumControl aC1=new fenvavik.PRBDManager.Albums.AlbumControl(bd);
			fenvavik.ProductModel.Products.Album album;
			string PathTemplateStringDate="";
			string PathTemplateGenLab="";
			string PathTemplate="";
			fenvavik.PRBDManager.FolderStructs.FolderStructControl fC=new FolderStructControl(bd);

			if (!File.Exists(cfg.LocalPathDownload + "\\Catalogo\\catalog.xml"))
				return false;

			// This reads into its own dataset and tables, so the tables that the worker uses
			// are left untouched.
			DataSet dsCatalog=new DataSet();
			// Schema then data, as elsewhere, so Modified and WorkType keep their declared column
			// types.
			dsCatalog.ReadXmlSchema(cfg.LocalPathDownload + "\\Catalogo\\catalog.xml");
			dsCatalog.ReadXml(cfg.LocalPathDownload + "\\Catalogo\\catalog.xml");
			DataTable dtProducto=dsCatalog.Tables["Producto"];
			DataTable dtAlbum=dsCatalog.Tables["Album"];
			DataTable dtGift=dsCatalog.Tables["Gift"];
			DataTable dtComposition=dsCatalog.Tables["Composition"];

			// The database check comes before the catalogue lookup, so a code known only to the
			// catalogue returns false.
			if(!pC.isExistsProductCode(vsProductCode)) return false;
			drProducts=dtProducto.Select(" CodigoProducto='"+vsProductCode+"'");

			
			if(drProducts.Length==0 || System.DBNull.Value==drProducts[0]["WorkType"]) return false;
			// WorkType picks the table and base folder. Only ALBUM reads the stored DateModified;
			// for COMPOSITION and GIFT it stays empty, so the local date is MinValue and any
			// catalogue date counts as later.
			if(drProducts[0]["WorkType"].ToString()=="COMPOSITION")
			{
				work=dtComposition.Select(" CodigoProducto='"+vsProductCode+"'");
				PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Composition);			
			}
			else if(drProducts[0]["WorkType"].ToString()=="ALBUM")
			{
				work=dtAlbum.Select(" CodigoProducto='"+vsProductCode+"'");
				PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Album);


				album=aC1.findAlbumByProductCode(vsProductCode,cfg.LabId);
				PathTemplateStringDate=album.DateModified;
			}
			else if(drProducts[0]["WorkType"].ToString()=="GIFT")
			{
				work=dtGift.Select(" CodigoProducto='"+vsProductCode+"'");
				PathTemplateGenLab=cfg.LocalPathDownload + "\\catalogo"+fC.giveFolderPath(enumFolderStruct.Gift);			
			}

			// A DBNull product code or an empty Path returns false before any folder is created.
			if(System.DBNull.Value==work[0]["CodigoProducto"]) return false;
				
			if(work[0]["Path"].ToString()=="")return false;
			PathTemplate=PathTemplateGenLab+work[0]["Path"].ToString().Substring(work[0]["Path"].ToString().IndexOf("\\",2));
			// A template path resolving outside its base folder returns false without creating any
			// directory.
			if(!isInsideFolder(PathTemplateGenLab,PathTemplate)) return false;
			if(!Directory.Exists(Path.GetDirectoryName(PathTemplate)))
				Directory.CreateDirectory(Path.GetDirectoryName(PathTemplate));
	
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
			// An empty stored date becomes MinValue; otherwise both dates are parsed with current
			// culture rules. An unparseable value throws out of the method.
			DateTime DatePathTemplateLocal=PathTemplateStringDate=="" ? DateTime.MinValue : DateTime.Parse(PathTemplateStringDate); 
			DateTime DatePathTemplateCatalogo=DateTime.Parse(work[0]["Modified"].ToString());

			// Only a strictly earlier local date triggers the FTP block. In that block, any
			// exception from login, mode switch or close returns false; reaching the end returns
			// true.
			if(DateTime.Compare(DatePathTemplateLocal,DatePathTemplateCatalogo)<0)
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

		/// <summary>
		/// Propiedad que indica si el catalogo se debe de descargar
		/// </summary>
		public bool DownloadCatalog
		{
			// Read by CheckIfExistsUpdate right after the check dialog closes, to decide whether
			// to run the download when messages are on.
			get{return bDownloadCatalog;}
			set{bDownloadCatalog=value;}
		}

		/// <summary>
		/// Indica que se debe de cancelar la descarga o no
		/// </summary>
		public bool CancelDownload
		{
			// Exposed for the dialogs.
			get{return bCancelDownload;}
			set{bCancelDownload=value;}
		}

		/// <summary>
		/// Indica que la descarga finalizo o no
		/// </summary>
		public bool EndDownload
		{
			// Set to true by the silent path after the worker pulses. CheckIfExistsUpdate reads
			// the field to decide whether the downloaded catalog.xml replaces the promoted copy.
			get{return bEndDownload;}
			set{bEndDownload=value;}
		}

		#region Insertar un price
		/// <summary>
		/// Convierte un DataRow en PRIZE
		/// </summary>
		/// <param name="dr">DataRow</param>
		/// <returns></returns>
		private fenvavik.ProductModel.Price setPrizeData(DataRow dr)
		{
			// Only non-DBNull columns are copied; the rest keep Price defaults. Desde and Hasta
			// must be whole numbers, so a value like "1.5" throws out to the calling generate
			// step. Valor is kept as text: Desde 1, Hasta 10, Valor "0,50" give PriceFrom 1,
			// PriceTo 10, PriceValue "0,50".
			fenvavik.ProductModel.Price tmp=new fenvavik.ProductModel.Price();
			if(System.DBNull.Value!=dr["Desde"])
				tmp.PriceFrom=int.Parse(dr["Desde"].ToString());
			if(System.DBNull.Value!=dr["Hasta"])
				tmp.PriceTo=int.Parse(dr["Hasta"].ToString());
			if(System.DBNull.Value!=dr["Valor"])
				tmp.PriceValue=dr["Valor"].ToString();

			return (tmp);
		}

		#endregion

	}
}
