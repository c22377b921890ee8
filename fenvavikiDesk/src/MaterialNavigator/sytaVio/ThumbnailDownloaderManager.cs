using System;
using System.Threading;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using fenvavik.utils.Diagnostic;
using fenvavik.utils.FTP;
using fenvavik.iDesk;
using fenvavik.iDesk.MaterialNavigator;

namespace fenvavik.sytaVio.MaterialNavigator
{
	/// <summary>
	/// Maneja los paquetes de descarga de miniaturas.
	/// </summary>
	public class ThumbnailDownloaderManager : ProcessMachine
	{
		#region Private members
		#region String constants
		private const int MAX_INACTIVITY_DELAY = 30000; // Milisegundos
		private const string FILE_NAME = "ThumbnailDownloaderManager.cs";
		private const string CLASS_NAME = "ThumbnailDownloaderManager";
		private const string LOGGER_NAME = "MaterialNavigator";
		#endregion String constants
		/// <summary>
		/// Manejadores de los eventos de descarga.
		/// </summary>
		private DownloadThumbnailStartEventHandler		downloadThumbnailStart;
		private DownloadThumbnailProgressEventHandler	downloadThumbnailProgress;
		private DownloadThumbnailEndEventHandler		downloadThumbnailEnd;
		private DownloadThumbnailErrorEventHandler		downloadThumbnailError;
		/// <summary>
		/// Sincronización de los items de descarga.
		/// </summary>
		private object									syncObj = new object();
		/// <summary>
		/// Lista de items a descargar.
		/// </summary>
		private	ArrayList								itemsList = new ArrayList();
		/// <summary>
		/// Lista de items a descargar del catálogo.
		/// </summary>
		private	ArrayList								itemsListCatalog = new ArrayList();
		/// <summary>
		/// Lista de items a descargar de material.
		/// </summary>
		private	ArrayList								itemsListMaterial = new ArrayList();
		/// <summary>
		/// Item actual que se esta descargando.
		/// </summary>
		private ThumbnailItem							currentitem = null;
		/// <summary>
		/// IP pública del servidor remoto.
		/// </summary>
		private string									remotehost = null;
		/// <summary>
		/// Password del servidor remoto.
		/// </summary>
		private string									remotepass = null;
		/// <summary>
		/// Puerto del servidor remoto.
		/// </summary>
		private int										remoteport = 0;
		/// <summary>
		/// Usuario del servidor remoto.
		/// </summary>
		private string									remoteuser = null;
		/// <summary>
		/// Tiempo en milisegundos para la nueva logica del logout: 
		/// cuando se haya quedado la cola sin nada se hara un logout al cabo de MAX_INACTIVITY_DELAY (30 segundos)
		/// que es cuando empezó a estar la cola vacia
		/// </summary>
		private int										init_emptyqueue = 0;
		/// <summary>
		/// Timeout del socket FTP Remoto en milisegundos.
		/// </summary>
		private int										remotetimeout;
		/// <summary>
		/// Servicio de FTP.
		/// </summary>
		FTPFactory										ftp = null;
		/// <summary>
		/// Esta verdadero si estamos logados en el Servidor FTP.
		/// </summary>
		private bool									logined = false;
		#endregion Private members
		#region Public properties
		#region Indexers
		/// <summary>
		/// Número de items de la lista.
		/// </summary>
		public int	ItemCount { get {int count; lock (syncObj){count = itemsList.Count;} return count;}}

		/// <summary>
		/// Número de items de la lista.
		/// </summary>
		public int	ItemCountCatalog { get {int count; lock (syncObj){count = itemsListCatalog.Count;} return count;}}

		/// <summary>
		/// Número de items de la lista.
		/// </summary>
		public int	ItemCountMaterial { get {int count; lock (syncObj){count = itemsListMaterial.Count;} return count;}}
		#endregion Indexers
		#endregion Public properties
		#region Public members
		
		/// <summary>
		/// Carga todos los items de miniaturas del catálogo.
		/// </summary>
		public void LoadAllCatalogItems(ArrayList items)
		{
			lock(syncObj)
			{
				// No duplicate check. An item added twice stays queued until a download removes
				// one copy.
				itemsListCatalog.AddRange(items);
				// Reset so the idle logout timer starts again after new work arrives.
				init_emptyqueue = 0;
			}
		}

		/// <summary>
		/// Subir a última posición la descarga de un item.
		/// </summary>
		public void PutItemLast(ThumbnailItem item)
		{
			int index;
			lock(syncObj)
			{
				index = itemsList.IndexOf(item);
				// Does nothing when the item is not in the interactive queue.
				if(index != -1)
				{
					itemsList.Remove(item);
					itemsList.Add(item);
				}
			}
		}

		/// <summary>
		/// Subir a primera posición la descarga de un item.
		/// </summary>
		public void PutItemOnTop(ThumbnailItem item, bool cancelcurrent)
		{
			int index;
			lock(syncObj)
			{
				index = itemsList.IndexOf(item);
				if(index != -1)
				{
					itemsList.Remove(item);
					itemsList.Insert(0, item);
					// This cancels whatever item is transferring, not only the promoted one. The
					// cancelled item is flagged Error by CancelDownload, so it is not picked
					// again.
					if(cancelcurrent)
						CancelCurrentItem(currentitem);
				}
			}
		}

		/// <summary>
		/// Añade un item al buffer de descarga.
		/// </summary>
		public void AddThumbnailItem(ThumbnailItem item)
		{
			lock(syncObj)
			{
				itemsList.Add(item);
				init_emptyqueue = 0;
			}
		}
		/// <summary>
		/// Elimina un item del buffer de descarga.
		/// </summary>
		public void RemoveThumbnailItem(ThumbnailItem item, bool cancelcurrent)
		{
			lock(syncObj)
			{
				if(cancelcurrent)
					CancelCurrentItem(item);
				// An item leaves the interactive queue only when Interactive is set. It is always
				// removed from the material or catalog queue according to IsMaterial.
				if(item.Interactive)
					itemsList.Remove(item);
				if(item.IsMaterial)
					itemsListMaterial.Remove(item);
				else
					itemsListCatalog.Remove(item);
			}
		}

		/// <summary>
		/// Subir a última posición la descarga de un item.
		/// </summary>
		public void PutItemMaterialLast(ThumbnailItem item)
		{
			int index;
			lock(syncObj)
			{
				index = itemsListMaterial.IndexOf(item);
				if(index != -1)
				{
					itemsListMaterial.Remove(item);
					itemsListMaterial.Add(item);
				}
			}
		}

		/// <summary>
		/// Subir a primera posición la descarga de un item.
		/// </summary>
		public void PutItemMaterialOnTop(ThumbnailItem item, bool cancelcurrent)
		{
			int index;
			lock(syncObj)
			{
				index = itemsListMaterial.IndexOf(item);
				if(index != -1)
				{
					itemsListMaterial.Remove(item);
					itemsListMaterial.Insert(0, item);
					if(cancelcurrent)
						CancelCurrentItem(currentitem);
				}
			}
		}

		/// <summary>
		/// Añade un item al buffer de descarga.
		/// </summary>
		public void AddThumbnailItemMaterial(ThumbnailItem item)
		{
			lock(syncObj)
			{
				itemsListMaterial.Add(item);
				init_emptyqueue = 0;
			}
		}
		/// <summary>
		/// Elimina un item del buffer de descarga.
		/// </summary>
		public void RemoveThumbnailItemMaterial(ThumbnailItem item, bool cancelcurrent)
		{
			lock(syncObj)
			{
				if(cancelcurrent)
					CancelCurrentItem(item);
				if(item.IsMaterial)
					itemsListMaterial.Remove(item);
			}
		}

		/// <summary>
		/// Evento de EntradaProceso.
		/// </summary>
		public event DownloadThumbnailStartEventHandler DownloadThumbnailStart
		{
			// The event accessors lock the instance. The events are raised from the thread that
			// runs DoProcess, so Windows Forms handlers must marshal to the UI thread themselves.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{downloadThumbnailStart += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{downloadThumbnailStart -= value;}
		}

		/// <summary>
		/// Evento de ProgresoProceso.
		/// </summary>
		public event DownloadThumbnailProgressEventHandler DownloadThumbnailProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{downloadThumbnailProgress += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{downloadThumbnailProgress -= value;}
		}

		/// <summary>
		/// Evento de FinalizadoProceso.
		/// </summary>
		public event DownloadThumbnailEndEventHandler DownloadThumbnailEnd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{downloadThumbnailEnd += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{downloadThumbnailEnd -= value;}
		}

		/// <summary>
		/// Evento de Excepción del FTP.
		/// </summary>
		public event DownloadThumbnailErrorEventHandler DownloadThumbnailError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{downloadThumbnailError += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{downloadThumbnailError -= value;}
		}
		#endregion Public members
		#region Inherited members
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="remotehost">IP pública del servidor remoto</param>
		/// <param name="remotepass">Password del servidor remoto</param>
		/// <param name="remoteport">Puerto del servidor remoto</param>
		/// <param name="remoteuser">Usuario del servidor remoto</param>
		public ThumbnailDownloaderManager(string remotehost, string remotepass, int remoteport, string remoteuser) : base("MaterialThumbnailDownloaderManager")
		{
			// ProcessMachine runs the process on a background thread, which does not keep the
			// application alive at exit.

			this.remotehost = remotehost;
			this.remotepass = remotepass;
			this.remoteport = remoteport;
			this.remoteuser = remoteuser;
			this.remotetimeout = 15000;
		}
		/// <summary>
		/// Inicializar el proceso.
		/// </summary>
		/// <returns>Resultado de la inicialización del proceso</returns>
		protected override bool	InitializeProcess()
		{
			ftp = new FTPFactory();
			ftp.setRemoteHost(remotehost);
			ftp.setRemotePass(remotepass);
			ftp.setRemotePort(remoteport);
			ftp.setRemoteUser(remoteuser);
			ftp.OnCancelled += new FTPFactory.OnUploadCancelled(OnFtp_Cancelled);
			ftp.OnDownloadFile += new FTPFactory.OnDownloadProgress(OnFTP_DownloadFile);
			try 
			{ 
				// A failed login is only logged and the process still starts. logined stays false,
				// so StartDownloadItem tries to log in again.
				Login();
			}
			catch(Exception ex) 
			{
				TraceException(ex, "FinalizeProcess");
			}
			return true;
		}

		/// <summary>
		/// Finalizar el proceso del buffer de descarga.
		/// </summary>
		protected override void	FinalizeProcess()
		{
			try
			{
				// Removing with new delegate instances works because delegates compare equal by
				// target and method.
				ftp.OnCancelled -= new FTPFactory.OnUploadCancelled(OnFtp_Cancelled);
				ftp.OnDownloadFile -= new FTPFactory.OnDownloadProgress(OnFTP_DownloadFile);
				Logout();
			}
			catch(Exception ex) 
			{
				TraceException(ex, "FinalizeProcess");
			}
		}
	
		/// <summary>
		/// Operaciones de pausa del proceso.
		/// </summary>
		protected override void	ProcessPause()
		{}

		/// <summary>
		/// Invoca la activación del proceso.
		/// </summary>
		protected override void	DoProcess()
		{
			try
			{
				// Only one transfer runs at a time. A new item starts only when no item in any
				// queue has Downloading set.
				if(!Downloading())
				{
					ThumbnailItem item = GetNextItem();
					if(item != null)
					{
						StartDownloadItem(item);
					}
				}
				//Nueva logica del Logout
				CheckActivity();
			}
			catch(Exception ext)
			{
				TraceException(ext, "DoProcess");
			}
			// Pause of 100 ms between passes. The download itself runs synchronously inside
			// StartDownloadItem, so the pause applies after each finished item.
			Thread.Sleep(100);
		}
		/// <summary>
		/// Evento Progreso Descarga
		/// </summary>
		private void OnFTP_DownloadFile(int iProgress, string strFile)
		{
			if(currentitem != null)
			{
				// iProgress is added as the number of bytes received since the previous callback.
				currentitem.BytesDownloded += iProgress;
				// Guards the division. Before StartDownload sets RemoteFileSize, or for a
				// zero-byte file, no percentage is computed.
				if(currentitem.RemoteFileSize > 0)
				{
					currentitem.PercentDownlodedOld = currentitem.PercentDownloded;
					int progress = (int)(((double)currentitem.BytesDownloded/(double)currentitem.RemoteFileSize)*100);
					// The progress event fires only when the whole percentage changes, not on
					// every chunk. Example: 1500 of 6000 bytes gives 25.
					currentitem.PercentDownloded = progress;
					//Lanza el evento?
					if(progress != currentitem.PercentDownlodedOld && downloadThumbnailProgress != null)
						downloadThumbnailProgress(this, new DownloadThumbnailArgs(currentitem));
				}
			}
		}
		/// <summary>
		/// Evento de cancelación de la descarga.
		/// </summary>
		private void OnFtp_Cancelled()
		{
			CancelDownload("Cancelled");
		}
		#endregion Inherited members
		#region Private members
		/// <summary>
		/// Inicia la descarga de un item.
		/// </summary>
		private void StartDownloadItem(ThumbnailItem item)
		{
			try
			{
				//Selecciona el item actual de descarga; antes del evento de inicio, del directorio y del login, para que un fallo en ellos lo marque con error
				currentitem = item;
				if(downloadThumbnailStart != null)
					downloadThumbnailStart(this, new DownloadThumbnailArgs(item));

				TraceLog(string.Format("Se procede a descargar el item {0}", item.RemotePath), "StartDownloadItem");
				
				//Comprueba que exista el directorio
				string path = Path.GetDirectoryName(item.LocalPath);
				if(!Directory.Exists(path))
					Directory.CreateDirectory(path);
				//Login
				Login();
				//Obtiene el tamaño del fichero remoto
				long remotefilesize = ftp.getFileSize(item.RemotePath);
				//Inicia la descarga del fichero
				StartDownload(item, remotefilesize);
				// StartDownload and the state helpers act on currentitem, not on their argument,
				// so currentitem must be assigned before them. A zero-byte remote file is flagged
				// as an error, which sends it to the error branch below, and any local file is
				// deleted.
				if(remotefilesize == 0)
				{
					TraceError("El fichero remoto tiene 0 bytes", "StartDownloadItem");
					//Error porque el TamañoRemoto = 0
					ErrorDownload("The remote file has 0 bytes size");
				}
				else
				{
					//Comprueba si hay que descargar la miniatura
					bool itemdownload = MustDownload();
					// MustDownload returns false when the local file already has the remote size
					// and is not empty. In that case it has already called EndDownload.
					if(itemdownload)
					{
						// Progress arrives through OnFTP_DownloadFile and cancellation through
						// OnFtp_Cancelled, both of which update currentitem during this call.
						ftp.download(currentitem.RemotePath, currentitem.LocalPath);
					}
				}

				//Se comprueba si todo ha ido correctamente
				if((currentitem != null)&&(currentitem.Error || currentitem.Cancelled))
				{
					// Cancelled or failed items keep Error set and stay in their queues, so
					// GetNextItem skips them from then on.
					TraceError(string.Format("Error descargando el item Error: {0} Cancelado: {1}", currentitem.Error, currentitem.Cancelled), "StartDownloadItem");
					//Borra el fichero actual
					DeleteImage();
					//Lanzamos el evento de error
					if(downloadThumbnailError != null)
						downloadThumbnailError(this, new DownloadThumbnailArgs(currentitem));
				}
				else
				{
					//Invoca que ha ido bien la descarga
					TraceLog(string.Format("Se ha descargado el item CORRECTAMENTE PathRemoto: {0} PathLocal: {1}", currentitem.RemotePath, currentitem.LocalPath), "StartDownloadItem");
					// EndDownload changes nothing if Error is set. Here it marks the item
					// Downloaded with 100 percent before it leaves the queues.
					EndDownload();
					//Elimina el item de la lista
					RemoveThumbnailItem(currentitem, false);
					//Evento de finalización del item
					if(downloadThumbnailEnd != null)
						downloadThumbnailEnd(this, new DownloadThumbnailArgs(currentitem));
				}
			}
			catch(Exception ex)
			{
				// Any exception flags the item as an error, deletes the partial file, waits 2 s
				// and logs out. The next item then logs in with a fresh connection.
				TraceException("No se ha descargado el item", ex, "StartDownloadItem");
				//Borra el fichero actual
				DeleteImage();
				//Lanzamos el evento de error
				ErrorDownload("No se ha descargado la imagen. Motivo: " + ex.ToString());
				if(downloadThumbnailError != null)
					downloadThumbnailError(this, new DownloadThumbnailArgs(currentitem));
				Thread.Sleep(2000);
				Logout();
			}
		}

		/// <summary>
		/// Comprueba de nuevo que hay actividad en la cola de descargas. Si hay algún item a descargar, el DoProcess se encarga.
		/// Si no hay nada a descargar se deja pasar la cantidad de tiempo MAX_INACTIVITY_DELAY y cuando se acabe la cola
		/// se hace un logout
		/// </summary>
		private void CheckActivity()
		{
			// The idle timer runs only while the interactive, catalog and material queues are all
			// empty.
			if(ItemCount == 0 && ItemCountCatalog == 0 && ItemCountMaterial == 0)
			{
				// si init_emptyqueue != 0 quiere decir que empezó a estar la cola vacia y no se ha hecho el Logout
				if (init_emptyqueue == 0)
				{
					init_emptyqueue = Environment.TickCount;
				}
				else
				{				
					// init_emptyqueue is 0 while no idle period is being timed, -1 once the idle
					// logout has run, and otherwise the TickCount at which the queues were first
					// seen empty.
					if(init_emptyqueue != -1)
					{
						// Environment.TickCount wraps past int.MaxValue, but unchecked int
						// subtraction still gives the elapsed time across the wrap. Example:
						// started at 1000 and now 31000 gives a delay of 30000, which reaches
						// MAX_INACTIVITY_DELAY and logs out.
						int delay = Environment.TickCount - init_emptyqueue;
						if(delay >= MAX_INACTIVITY_DELAY)
						{
							// The -1 mark stops a logout on every later pass. Only the add and
							// load methods reset it to 0 and re-arm the timer.
							init_emptyqueue = -1;
							//Log
							TraceLog("LOGOUT: No hay actividad, no hay nada que descargar", "StartDownloadItem");
							Logout();	
						}
					}
				}
			}
		}
		/// <summary>
		/// Borra la imagen temporal.
		/// </summary>
		private void DeleteImage()
		{
			try
			{
				// Removes a partial or stale local file after a failure. Delete errors are
				// ignored.
				if((currentitem != null)&&(File.Exists(currentitem.LocalPath)))
				{
					File.Delete(currentitem.LocalPath);
				}
			}
			catch{}
		}

		/// <summary>
		/// Cancela la descarga del item actual de la cola.
		/// </summary>
		private void CancelCurrentItem(ThumbnailItem item)
		{
			//Si el item es el que se está descargando cancelamos la descarga
			if((currentitem != null)&&(currentitem == item)&&(item.Downloading))
			{
				// Cancels only when the given item is the one in transfer and still downloading.
				// Otherwise the call does nothing.
				ftp.CancelFTPTransfer();
			}
		}
		/// <summary>
		/// Comprueba por los tamaños de Fichero si hay que descargar la miniatura.
		/// </summary>
		private bool MustDownload()
		{
			bool result = true;
			if((currentitem != null)&&(File.Exists(currentitem.LocalPath)))
			{
				try
				{
					//Locales
					FileInfo finfo = new FileInfo(currentitem.LocalPath);
					//Comprobaciones
					if((finfo.Length != 0)&&(finfo.Length == currentitem.RemoteFileSize))
					{
						// An empty local file never counts as complete and is downloaded again.
						// Errors while reading the file leave the result true.
						result = false;
						EndDownload();
					}
				}
				catch{}
			}
			return result;
		}

		/// <summary>
		/// Actualiza el estado de cancelado.
		/// </summary>
		private void CancelDownload(string errormessage)
		{
			lock(syncObj)
			{
				if(currentitem != null)
				{
					currentitem.Downloading = false;
					currentitem.Downloaded	= false;
					currentitem.Error		= true;
					currentitem.ErrorMessage = errormessage;
					currentitem.Cancelled	= true;
				}
			}
		}

		/// <summary>
		/// Actualiza el estado de error.
		/// </summary>
		private void ErrorDownload(string errormessage)
		{
			lock(syncObj)
			{
				if(currentitem != null)
				{
					currentitem.Downloading = false;
					currentitem.Downloaded	= false;
					currentitem.Error		= true;
					currentitem.Cancelled	= false;
					currentitem.ErrorMessage = errormessage;
				}
			}
		}
		/// <summary>
		/// Actualiza el estado de fin de la descarga.
		/// </summary>
		private void EndDownload()
		{
			lock(syncObj)
			{
				// Leaves an error or cancellation state in place, so a skipped or finished
				// download cannot hide a failure.
				if((currentitem != null)&&(!currentitem.Error))
				{
					currentitem.Downloading = false;
					currentitem.Downloaded	= true;
					currentitem.Cancelled	= false;
					currentitem.PercentDownloded = 100;
					currentitem.Error		= false;
					currentitem.ErrorMessage = "";
				}
			}
		}
		/// <summary>
		/// Actualiza el estado de para comenzar la descarga.
		/// </summary>
		private void StartDownload(ThumbnailItem item, long remotefilesize)
		{
			lock(syncObj)
			{
				if(currentitem != null)
				{
					currentitem.Downloading = true;
					currentitem.Downloaded	= false;
					currentitem.Error		= false;
					currentitem.Cancelled	= false;
					currentitem.ErrorMessage = "";
					currentitem.BytesDownloded = 0;
					currentitem.PercentDownloded = 0;
					currentitem.PercentDownlodedOld = 0;
					// Stored so that the progress handler and MustDownload compare against the
					// size the server reported.
					currentitem.RemoteFileSize = remotefilesize;
				}
			}
		}
		/// <summary>
		/// Efectuar el login en el Servidor FTP.
		/// </summary>
		private void Login()
		{
			// Connects once. Later calls do nothing until Logout clears the flag.
			if(!logined)
			{
				//Login
				ftp.login();
				// The socket timeout of remotetimeout (15000 ms) is applied right after the login
				// succeeds.
				ftp.setSocketTimeOut(remotetimeout);
				logined = true;
			}
		}
		/// <summary>
		/// Efectuar el logout en el Servidor FTP.
		/// </summary>
		private void Logout()
		{
			try
			{
				ftp.close();
			}
			catch{}
			// Cleared even when close throws, so the next Login always reconnects.
			logined = false;
		}
		/// <summary>
		/// Comprueba si se está descargando algún item.
		/// </summary>
		private bool Downloading()
		{
			lock(syncObj)
			{
				//Busca alguno que se esté descargando
				foreach(ThumbnailItem item in itemsList)
				{
					if(item.Downloading)
						return true;
				}
				//Busca alguno que se esté descargando
				foreach(ThumbnailItem item in itemsListCatalog)
				{
					if(item.Downloading)
						return true;
				}
				//Busca alguno que se esté descargando
				foreach(ThumbnailItem item in itemsListMaterial)
				{
					if(item.Downloading)
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Recupera el siguiente item a descargar.
		/// </summary>
		/// <returns>Item de descarga o nulo si no hay ninguno pendiente de descarga.</returns>
		private ThumbnailItem GetNextItem()
		{
			lock(syncObj)
			{
				//Busca el primero que no se haya descargado aún
				foreach(ThumbnailItem item in itemsList)
				{
					// Interactive items come first, front to back. The catalog queue is tried only
					// when none is eligible, then the material queue. Items flagged Error stay
					// queued but are never picked again.
					if((!item.Downloading)&&
						(!item.Error))
						return item;
				}
				//Busca el primero que no se haya descargado aún
				for(int i = itemsListCatalog.Count - 1; i >= 0 ; i--)
				{
					// Walked from the end, so removing an item inside the loop does not shift the
					// items still to visit. The last catalog item queued is served first.
					ThumbnailItem item = (ThumbnailItem)itemsListCatalog[i];
					//Si está descargando o con error no se cuenta
					if((item.Downloading)||(item.Error))
						continue;

					//Si no está descargada se devuelve; si ya existe se quita de la cola
					if(!File.Exists(item.LocalPath))
						return item;
					else
						itemsListCatalog.Remove(item);
				}
				//Busca el primero que no se haya descargado aún
				for(int i = itemsListMaterial.Count - 1; i >= 0 ; i--)
				{
					// Same backward walk as the catalog loop, for the same reason.
					ThumbnailItem item = (ThumbnailItem)itemsListMaterial[i];
					//Si está descargando o con error no se cuenta
					if((item.Downloading)||(item.Error))
						continue;

					//Si no está descargada se devuelve; si ya existe se quita de la cola
					if(!File.Exists(item.LocalPath))
						return item;
					else
						itemsListMaterial.Remove(item);
				}
			}
			return null;
		}
		#region Trace functions = Escribir Traza
		private void TraceLog(string message, string functionname) 
		{
			IxTrace.Write(LOGGER_NAME,
				message,
				TraceLevel.Information, 
				TraceType.Information,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceLog(string message, string functionname, TraceLevel tracelevel, TraceType tracetype) 
		{
			IxTrace.Write(LOGGER_NAME,
				message,
				tracelevel, 
				tracetype,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceError(string message, string functionname) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡ERROR!: " + message, 
				TraceLevel.Verbose, 
				TraceType.Error,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceError(string message, string functionname, TraceLevel tracelevel, TraceType tracetype) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡ERROR!: " + message, 
				tracelevel, 
				tracetype,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceWarning(string message, string functionname) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡WARNING!: " + message, 
				TraceLevel.Warning, 
				TraceType.Warning,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(Exception ex, string functionname) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + ex.ToString(), 
				TraceLevel.Verbose, 
				TraceType.Error,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(string message, Exception ex, string functionname) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), 
				TraceLevel.Verbose, 
				TraceType.Error,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(string message, Exception ex, string functionname, bool showdialog) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + message + "\r\n" + ex.Message, 
				TraceLevel.Verbose, 
				TraceType.Error,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(Exception ex, string functionname, TraceLevel tracelevel, TraceType tracetype) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + ex.ToString(), 
				tracelevel, 
				tracetype,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(string message, Exception ex, string functionname, TraceLevel tracelevel, TraceType tracetype) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), 
				tracelevel, 
				tracetype,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(Exception ex, string functionname, TraceLevel tracelevel, TraceType tracetype, bool showdialog) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + ex.ToString(), 
				tracelevel, 
				tracetype,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		private void TraceException(Exception ex, string functionname, bool showdialog) 
		{
			IxTrace.Write(LOGGER_NAME,
				"¡EXCEPCION!: " + ex.ToString(), 
				TraceLevel.Verbose, 
				TraceType.Error,
				FILE_NAME, 
				functionname,
				CLASS_NAME);        
		}
		#endregion
		#endregion Private members
	}

#if MATERIAL_DOWNLOADTHUMBNAILARGS // repeat: the copy built is 021's DownloadThumbnailArgs.cs (fenvavik.iDesk)
	/// <summary>
	/// Evento de notificación de descarga.
	/// </summary>
	public class DownloadThumbnailArgs : EventArgs
	{
		#region Private members
		/// <summary>
		/// Item de la miniatura.
		/// </summary>
		private ThumbnailItem item;
		#endregion Private members
		#region Public members
		/// <summary>
		/// Constructor.
		/// </summary>
		public DownloadThumbnailArgs(ThumbnailItem item) : base()
		{
			// The argument holds a reference to the live item, so handlers see later changes to
			// its state.
			this.item = item;
		}

		/// <summary>
		/// Item de descarga.
		/// </summary>
		public ThumbnailItem Item { get { return item; } set{ item = value; } }
		#endregion Public members
	}
#endif
}
