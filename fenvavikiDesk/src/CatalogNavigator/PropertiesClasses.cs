using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using fenvavik.CommonControls;

//Funcionalidades de iDesk
using fenvavik.utils;
using fenvavik.iDesk.MaterialNavigator;

namespace fenvavik.iDesk
{
#if CATALOG_THUMBNAILDOWNLOADERMANAGER // repeat: the copy built is 025's fenvavik.sytaVio.MaterialNavigator.ThumbnailDownloaderManager, which also has the material queue
	#region HotFolderManager
	/// <summary>
	/// Summary description for ThumbnailDownloaderManager.
	/// </summary>
	public class ThumbnailDownloaderManager : ProcessMachine
	{
		#region Members
		private const int MAX_INACTIVITY_DELAY = 30 * 1000; //30 segundos
		private int init_emptyqueue = 0;

			private object syncObj = new Object();
			private System.Collections.ArrayList itemsList = new System.Collections.ArrayList();
			private System.Collections.ArrayList itemsListCatalog = new System.Collections.ArrayList();
			private ThumbnailItem currentitem = null;

			DownloadThumbnailStartEventHandler downloadThumbnailStart;
			DownloadThumbnailProgressEventHandler downloadThumbnailProgress;
			DownloadThumbnailEndEventHandler downloadThumbnailEnd;
			DownloadThumbnailErrorEventHandler downloadThumbnailError;


		private string remotehost;
		private string remotepass;
		private int remoteport;
		private string remoteuser;
		private int remotetimeout;
		#endregion

		#region Constructor
		public ThumbnailDownloaderManager(string remotehost, string remotepass, int remoteport, string remoteuser)
			: base("ThumbnailDownloaderManager")
		{
			// ProcessMachine runs the process on a background thread, which doesn't keep the
			// process alive on exit.

			this.remotehost = remotehost;
			this.remotepass = remotepass;
			this.remoteport = remoteport;
			this.remoteuser = remoteuser; 
			// Applied to the socket after every successful login.
			remotetimeout = 15000; //15 segundos
		}
		#endregion

		#region Properties
		public int ItemCount { 
			get {
				int ret;
				lock(syncObj){
					ret = itemsList.Count;
				}
				return ret;				
			}
		}

		public int ItemCountCatalog { 
			get {
				int ret;
				lock(syncObj){
					ret = itemsListCatalog.Count;
				}
				return ret;				
			}
		}

		#endregion;

		#region Methods
		public void LoadAllCatalogItems(ArrayList items){
			lock(syncObj){
				itemsListCatalog.AddRange(items);
				// Each call reverses the whole list. On an empty list, loading [a,b,c] gives
				// [c,b,a], so the backward scan in GetNextItem takes a first. A later call also
				// flips the entries that were already there.
				itemsListCatalog.Reverse();
			}
		}

		public void PutItemLast(ThumbnailItem item){
			int index;
			lock(syncObj){
				// Only the interactive queue is reordered. An item not found is left alone.
				index = itemsList.IndexOf(item);
				if (index != -1)
				{
					itemsList.Remove(item);
					itemsList.Add(item);
				}
			}
		}

		public void PutItemOnTop(ThumbnailItem item, bool cancelcurrent){
			int index;
			lock(syncObj){
				index = itemsList.IndexOf(item);
				if (index != -1)
				{
					itemsList.Remove(item);
					itemsList.Insert(0,item);
					if (cancelcurrent)
					{
						// Cancels whatever is downloading now, not the moved item. The cancelled
						// item gets Error set and is then skipped, so the moved item goes next.
						CancelCurrentItem(this.currentitem);
					}
				}
			}
		}

		public void AddThumbnailItem(ThumbnailItem item){
			lock(syncObj){
				itemsList.Add(item);
				// A new item restarts the idle timer so the connection is not dropped while work
				// arrives.
				this.init_emptyqueue=0;
			}
		}

		public void RemoveThumbnailItem(ThumbnailItem item, bool cancelcurrent){
			lock(syncObj){
				if (cancelcurrent)
				{
					this.CancelCurrentItem(item);
				}
				// The Interactive flag decides which queue holds the item. Removing an item that
				// isn't there does nothing.
				if(item.Interactive){
					itemsList.Remove(item);
				}else{
					itemsListCatalog.Remove(item);
				}
			}
		}

		public event DownloadThumbnailStartEventHandler DownloadThumbnailStart
		{
			// Synchronized locks the instance during add and remove, so handlers can be attached
			// from other threads.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {downloadThumbnailStart += value;}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {downloadThumbnailStart -= value;}
		}

		public event DownloadThumbnailProgressEventHandler DownloadThumbnailProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {downloadThumbnailProgress += value;}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {downloadThumbnailProgress -= value;}
		}

		public event DownloadThumbnailEndEventHandler DownloadThumbnailEnd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {downloadThumbnailEnd += value;}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {downloadThumbnailEnd -= value;}
		}

		public event DownloadThumbnailErrorEventHandler DownloadThumbnailError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {downloadThumbnailError += value;}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {downloadThumbnailError -= value;}
		}


		#endregion

		#region ProcessMachine implementation
		protected override bool InitializeProcess()
		{
			ftp = new fenvavik.utils.FTP.FTPFactory();

			ftp.setRemoteHost(remotehost);
			ftp.setRemotePass(remotepass);
			ftp.setRemotePort(remoteport);
			ftp.setRemoteUser(remoteuser);

			ftp.OnCancelled += new fenvavik.utils.FTP.FTPFactory.OnUploadCancelled(OnFtp_Cancelled);
			ftp.OnDownloadFile += new fenvavik.utils.FTP.FTPFactory.OnDownloadProgress(OnFTP_DownloadFile);

			// A login failure here doesn't stop the process from starting. StartDownloadItem calls
			// Login again before each item.
			this.Login();
			
			return true;
		}

		

		protected override void FinalizeProcess()
		{

			try
			{
				
				// Handlers are removed before closing so no callback reaches this instance after
				// shutdown. Any error during shutdown is ignored.
				ftp.OnCancelled -= new fenvavik.utils.FTP.FTPFactory.OnUploadCancelled(OnFtp_Cancelled);
				ftp.OnDownloadFile -= new fenvavik.utils.FTP.FTPFactory.OnDownloadProgress(OnFTP_DownloadFile);
				
				this.Logout();
				
			}
			catch
			{
				
			}
	
		}

		protected override void ProcessPause()
		{
		}

		protected override void DoProcess()
		{
			// Bucle
			if (!this.Downloading())
			{
				ThumbnailItem item = this.GetNextItem();
				if (item != null)
				{
					StartDownloadItem(item);
				}			
			}
			CheckActivity();
			// Sets the polling pace. Each pass downloads at most one item, synchronously.
			System.Threading.Thread.Sleep(100);
		}
		#endregion

		#region Private FTP

		private void OnFTP_DownloadFile(int iProgress, string strFile) 
		{
			if (this.currentitem != null){
				
				this.currentitem.BytesDownloded = this.currentitem.BytesDownloded +iProgress;
				// With a remote size of 0 no percent is computed, which avoids dividing by zero.
				if (this.currentitem.RemoteFileSize > 0)
				{
					this.currentitem.PercentDownlodedOld = this.currentitem.PercentDownloded;
					// iProgress is added as a byte count. For example, 512 of 2048 bytes gives 25.
					// The event fires only when the whole-number percent changes, which limits how
					// often handlers are called.
					int newpercent = (int)(((double)this.currentitem.BytesDownloded/(double)this.currentitem.RemoteFileSize) * 100d);
					this.currentitem.PercentDownloded = newpercent;
					if (newpercent != this.currentitem.PercentDownlodedOld && downloadThumbnailProgress != null)
					{
						downloadThumbnailProgress(this, new DownloadThumbnailArgs(this.currentitem));
					}
				}

			}

		}

		private void OnFtp_Cancelled(){
			CancelDownload("Cancelled");
		}

		private void StartDownloadItem(ThumbnailItem item){

			
			try
			{
				this.currentitem = item;
                // start
				if (downloadThumbnailStart != null)
				{
					downloadThumbnailStart(this, new DownloadThumbnailArgs(item));
				} 

				// carpeta
				string dir = System.IO.Path.GetDirectoryName(item.LocalPath);
				if (!System.IO.Directory.Exists(dir))
				{
					System.IO.Directory.CreateDirectory(dir);
				}

				// login
				Login();
				this.currentitem = item;

				// tamaño remoto
				Int64 remoteSize = ftp.getFileSize(item.RemotePath);

				// inicio de descarga
				StartDownload(item, remoteSize);

				// tamaño 0 bytes
				if (remoteSize == 0) {
					// A zero-byte remote file is reported as an error instead of producing an
					// empty local file.
					this.ErrorDownload("The remote file has 0 bytes size");
				} else {

					// miramos si esta ya descargado
					bool mustdownload = this.MustDownload();

					// descargamos
					if (mustdownload) {

						ftp.download(this.currentitem.RemotePath, this.currentitem.LocalPath);

					} 
				}
				// A cancelled transfer also sets Error, so a partial local file is deleted here
				// and reported through the error event.
				if (this.currentitem != null && (this.currentitem.Error || this.currentitem.Cancelled))
				{
					this.DeleteImage();
					if (downloadThumbnailError!=null)
					{
						downloadThumbnailError(this, new DownloadThumbnailArgs(this.currentitem));
					} 
				} 
                else 
				{
					// Mark the item finished before removing it. Pass false so removal doesn't try
					// to cancel the transfer that just ended.
					this.EndDownload();
					this.RemoveThumbnailItem(this.currentitem,false);
					if (downloadThumbnailEnd != null)
					{
						downloadThumbnailEnd(this, new DownloadThumbnailArgs(this.currentitem));
					} 
				}

			} catch (Exception e) {
				// Wait 2 s before reporting a failure. Logout afterwards so the next item's Login
				// opens a fresh connection.
				System.Threading.Thread.Sleep(2000); 
				this.DeleteImage();
				this.ErrorDownload("No se ha descargado la imagen. Motivo: " + e.ToString());
				if (downloadThumbnailError!=null)
				{
					downloadThumbnailError(this, new DownloadThumbnailArgs(this.currentitem));
				}

				Logout();
		
			}

		}

		private void CheckActivity()
		{
			if(this.ItemCount==0 && this.ItemCountCatalog==0){ // no hay nada pendiente por procesar
				// 0 means "not yet timing an empty queue". A tick count that happens to be 0 is
				// treated the same way.
				if(this.init_emptyqueue == 0){ // no ah estado antes vacia
					this.init_emptyqueue = Environment.TickCount;
				}else{ // tiempo de cola vacia superado
                    // Both values are int, so unchecked subtraction still gives the right elapsed
                    // time after TickCount wraps. At 100 ms per loop, the 30 s limit is about 300
                    // empty passes.
                    int diff = Environment.TickCount - this.init_emptyqueue;
					if(diff >= MAX_INACTIVITY_DELAY){
						// Resetting the timer means that while the queues stay empty, Logout runs
						// again every 30 s. Logout tolerates an already closed connection.
						this.init_emptyqueue = 0;
						this.Logout();
					}
				}
			}else{
				this.init_emptyqueue = 0;
			}
		}

		private void DeleteImage(){
			try{
				if (this.currentitem != null && System.IO.File.Exists(this.currentitem.LocalPath)) 
				{
					System.IO.File.Delete(this.currentitem.LocalPath);
				}
			} catch {
			}
		}

		private void CancelCurrentItem(ThumbnailItem item)
		{
			// Only a transfer actually in progress for this same item is cancelled.
			if (this.currentitem != null && this.currentitem == item && item.Downloading)
			{
				this.ftp.CancelFTPTransfer();
			}
		}

		private bool MustDownload(){
			bool ret = true;
			if (this.currentitem != null && System.IO.File.Exists(this.currentitem.LocalPath)) 
			{
				try {
					System.IO.FileInfo info = new System.IO.FileInfo(currentitem.LocalPath);
					// A local file whose length is nonzero and equal to the remote size counts as
					// already downloaded. It is marked finished without transferring it again.
					if (info.Length != 0 && info.Length == this.currentitem.RemoteFileSize){ // thumbnail ya descargada
						ret = false;
						this.EndDownload();    
					} 
				}catch{}
			}
			return ret;
		}


		private void CancelDownload(string errormessage){
			lock(syncObj){
				if (this.currentitem != null)
				{
					this.currentitem.Downloading = false;
					this.currentitem.Downloaded = false;
					this.currentitem.Error = true;
					this.currentitem.ErrorMessage = errormessage;
					this.currentitem.Cancelled = true;
				}
			}
		}

		private void ErrorDownload(string errormessage){
			lock(syncObj){
				if (this.currentitem != null)
				{
					this.currentitem.Downloading = false;
					this.currentitem.Downloaded = false;
					this.currentitem.Error = true;
					this.currentitem.Cancelled = false;
					this.currentitem.ErrorMessage = errormessage;
				}
			}
		}

		private void EndDownload(){
			lock(syncObj){
				// An item already flagged Error is never turned into a successful one here.
				if (this.currentitem != null && !this.currentitem.Error)
				{
					this.currentitem.Downloading = false;
					this.currentitem.Downloaded = true;
					this.currentitem.Cancelled = false;
					this.currentitem.PercentDownloded = 100;
					this.currentitem.Error = false;
					this.currentitem.ErrorMessage = "";
				}
			}
		}

		private void StartDownload(ThumbnailItem item, Int64 remotefilesize)
		{
			lock(syncObj){
				if (this.currentitem != null)
				{
					this.currentitem.Downloading = true;
					this.currentitem.Downloaded = false;
					this.currentitem.Error = false;
					this.currentitem.Cancelled = false;
					this.currentitem.ErrorMessage = "";
					this.currentitem.BytesDownloded = 0;
					this.currentitem.PercentDownloded = 0;
					this.currentitem.PercentDownlodedOld = 0;
					this.currentitem.RemoteFileSize = remotefilesize;
				}
			}
		}

		bool logined = false;
		private fenvavik.utils.FTP.FTPFactory ftp = null;

		private void Login(){
			if(!logined){
				try
				{
					// A failed login is swallowed and leaves logined false, so the next Login call
					// tries again.
					ftp.login();
					ftp.setSocketTimeOut(remotetimeout);
					logined = true;
				}
				catch{
					logined = false;
				}
			}

		}

		private void Logout(){
			try{
				ftp.close();
			}catch{}
			// Cleared even if close throws, so the next Login always reconnects.
			logined = false;
		}


		private bool Downloading(){

			if (itemsList == null)
				return false;
			lock(syncObj){
				foreach (ThumbnailItem item in itemsList)
				{
					if (item.Downloading)
					{
						return true;
					}			
				}
			}
			return false;
		}

		private ThumbnailItem GetNextItem(){
			lock(syncObj){
				// The interactive queue always goes ahead of the catalog. Items with Error set are
				// skipped but stay queued, so they are not retried until removed.
				foreach (ThumbnailItem item in itemsList)
				{
					if (!item.Downloading && !item.Error)
					{
						return item;
					}			
				}
				// Scans from the end because the list is reversed on load. Entries whose local
				// file already exists are removed here without being downloaded, and removing at
				// index i doesn't disturb the lower indexes still to be visited.
				for(int i = itemsListCatalog.Count - 1; i>=0; i--){
                    ThumbnailItem item = (ThumbnailItem) itemsListCatalog[i];
					if (!item.Downloading && !item.Error)
					{
						if(!System.IO.File.Exists(item.LocalPath)){
							return item;
						}else{
							itemsListCatalog.Remove(item);
						}
					}			
				}
			}
			return null;
		}

		#endregion

	}
	#endregion
#endif
















	#region SelectEventArgs
	/// <summary>
	/// Summary description for SelectProductEventArgs.
	/// </summary>
	public class SelectProductEventArgs : EventArgs
	{
		/// <summary>
		/// All values are settable, so a handler can change them before the raiser reads them back.
		/// </summary>
		private bool forceUpdate;
		private fenvavik.ProductModel.FolderStruct folder;
		private fenvavik.ProductModel.Products.Product product;
		private string price;
		public SelectProductEventArgs(fenvavik.ProductModel.FolderStruct folder, 
			fenvavik.ProductModel.Products.Product product, string price, bool forceUpdate)
		{
			this.folder = folder;
			this.product = product;
			this.price = price;
			this.forceUpdate = forceUpdate;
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

		public string Price
		{
			get
			{
				return this.price;
			}
			set
			{
				this.price = value;
			}
		}
		public bool ForceUpdate
		{
			get
			{
				return this.forceUpdate;
			}
			set
			{
				this.forceUpdate = value;
			}
		}
	}

	public delegate void SelectProductEventHandler(object sender, SelectProductEventArgs args);
    #endregion






	#region Apariencia de plugin compatibilidad iDeskMod
	/// <summary>
	/// Summary description for iDeskCatalogNavigatorAppearance.
	/// </summary>
	public class iDeskCatalogNavigatorAppearance:iDeskCommonAppearance
	{
		#region Campos privados

		private bool appShowButtonRight1= true;
		private bool appShowButtonRight2 = true;
		
        // Barra de Navegación
		private int navigationBarImageSize;
		#endregion 
		#region Campos privados Nuevos


		private int navigationPanelImageSize;
		private int navigationPanelMaximumImageSize;
		private int navigationPanelMinimumImageSize;
		private SerializableColor appTemplatePanelBackgroundColor= new SerializableColor(Color.White);
		private SerializableColor appTemplatePanelLineColor= new SerializableColor(Color.Gray);
		private SerializableFont appTemplatePanelTitleSerializableFont= new SerializableFont(new Font("Arial" , 8));
		private SerializableColor appTemplatePanelContentColor= new SerializableColor(Color.White);
		private SerializableFont appTemplatePanelContentSerializableFont= new SerializableFont(new Font("Arial" , 8));


		#endregion
		#region Constructores
		public iDeskCatalogNavigatorAppearance() {
		}



		#endregion
		#region Propiedades Públicas
		// Barra Botones
		[
		Browsable(true),
		Category("Barra Botones"),
		Description("Aparece el button Right1?"),
		Bindable(true)
		]
		public bool AppShowButtonRight1
		{
			get{ return appShowButtonRight1;}
			set{ appShowButtonRight1=value;}
		}

		[
		Description("Aparece el button Right2?"),
		Browsable(true),
		Category("Barra Botones"),
		Bindable(true)
		]
		public bool AppShowButtonRight2
		{

			get{ return appShowButtonRight2;}
			set{ appShowButtonRight2=value;}
		}


		[
		Browsable(true),
		Category("Control para mostrar Info de la Plantilla"),
		Description("Color de linea del control."),
		Bindable(true),
		Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SerializableColor AppTemplatePanelLineSerializableColor
		{
			get{return appTemplatePanelLineColor;}
			set { appTemplatePanelLineColor = value;}
		}

		[
		Browsable(true),
		Category("Control para mostrar Info de la Plantilla"),
		Description("Color de fondo del control."),
		Bindable(true),
		Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SerializableColor AppTemplatePanelBackgroundSerializableColor
		{
			get{return appTemplatePanelBackgroundColor;}
			set { appTemplatePanelBackgroundColor = value;}
		}

		[
		Browsable(true),
		Category("Control para mostrar Info de la Plantilla"),
		Description("Fuente del texto título del control."),
		Bindable(true),
		Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SerializableFont AppTemplatePanelTitleSerializableFont
		{
			get{return appTemplatePanelTitleSerializableFont;}
			set { appTemplatePanelTitleSerializableFont = value;}
		}

		[
		Browsable(true),
		Category("Control para mostrar Info de la Plantilla"),
		Description("Color del texto contenido del control."),
		Bindable(true),
		Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SerializableColor AppTemplatePanelContentSerializableColor
		{
			get{return appTemplatePanelContentColor;}
			set { appTemplatePanelContentColor = value;}
		}


		[
		Browsable(true),
		Category("Control para mostrar Info de la Plantilla"),
		Description("Fuente del texto contenido del control."),
		Bindable(true),
		Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SerializableFont AppTemplatePanelContentSerializableFont
		{
			get{return appTemplatePanelContentSerializableFont;}
			set { appTemplatePanelContentSerializableFont = value;}
		}





		#endregion
		#region Propiedades Apariencia nuevas


		/// <summary>
		/// DefaultValue only informs the designer and serialization. The field itself starts at 0
		/// until set.
		/// </summary>
		[
		Bindable(true),
		Browsable(true),
		Category("Appearance"),
		Description("Tamaño de las imagenes de la barra de navegación"), 
		Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(128)
		]
		public int NavigationBarImageSize 
		{
			get { return this.navigationBarImageSize;}
			set{this.navigationBarImageSize = value;}
		}

		[
		Bindable(true),
		Browsable(true),
		Category("Appearance"),
		Description("Tamaño de las imagenes del panel de navegación"), 
		Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(128)
		]
		public int NavigationPanelImageSize 
		{
			get { return this.navigationPanelImageSize;}
			set{this.navigationPanelImageSize = value;}
		}

		[
		Bindable(true),
		Browsable(true),
		Category("Appearance"),
		Description("Tamaño máximo de las imagenes del panel de navegación"), 
		Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(128)
		]
		public int NavigationPanelMaximumImageSize 
		{
			get { return this.navigationPanelMaximumImageSize;}
			set{this.navigationPanelMaximumImageSize = value;}
		}

		[
		Bindable(true),
		Browsable(true),
		Category("Appearance"),
		Description("Tamaño mínimo de las imagenes del panel de navegación"), 
		Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(128)
		]
		public int NavigationPanelMinimumImageSize 
		{
			get { return this.navigationPanelMinimumImageSize;}
			set{this.navigationPanelMinimumImageSize = value;}
		}


        #endregion


	}
	#endregion
}
