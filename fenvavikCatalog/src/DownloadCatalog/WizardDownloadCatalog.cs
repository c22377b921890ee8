/*
 * Runs a catalog download on a background thread and re-raises the catalog manager's progress
 * events as this class's own events. Before attempting the download, the worker checks for an
 * internet connection up to five times, one second apart. Once it has a final pass/fail result, it
 * raises ThreadDownloadEnd. Call the constructor that takes a WebCatalogManager, subscribe to the
 * events, then call Start. CatalogConfig is a separate holder for connection and download
 * settings.
 */
using System.Threading;



using fenvavik.ProductModel;
using fenvavik.ProductModel.Resources;
using fenvavik.ProductModel.Products;
using fenvavik.ProductModel.Labs;
using fenvavik.ProductModel.Catalog;
using fenvavik.ProductModel.Progress;
using fenvavik.ProductModel.Security;

using fenvavik.Catalog;

using fenvavik.utils.CheckRequeriments;
using fenvavik.utils.CheckRequeriments.Objects;

namespace fenvavik.Catalog.DownloadCatalog
{
	/// <summary>
	/// Start returns at once; the outcome arrives later through ThreadDownloadEnd.
	/// </summary>
	public class WizardDownloadCatalog
	{

		/// <summary>
		/// Cleared in LoadCatalog's finally block, so it becomes false even when the download
		/// throws.
		/// </summary>
		private bool downloading=true;
		
		/// <summary>
		/// Raised once per LoadCatalog run, on the worker thread rather than the caller's, with the
		/// final success flag.
		/// </summary>
		public delegate void delegateThreadDownloadEnd(bool connectionOK);
		public event delegateThreadDownloadEnd ThreadDownloadEnd;

    public delegate void delegateCatalogDownloadEnd();
		public event delegateCatalogDownloadEnd CatalogDownloadEnd;

		public delegate void delegateDownloadStart();
		public event delegateDownloadStart DownloadStart;

    public delegate void delegateDownloadProducts(int iProgress, object product);
		public event delegateDownloadProducts DownloadProducts;
		
		public delegate void delegateDownloadTemplateFile(int iProgress, string strFile);
		public event delegateDownloadTemplateFile DownloadTemplateFile;
		
		public delegate void delegateDownloadProductError(object product, string errormessage);
	  public event delegateDownloadProductError DownloadProductError;

    private Thread processThread;

		private WebCatalogManager catalogManager=null;

		private bool connectionOK = true;			

		public WizardDownloadCatalog()
		{
		}

		/// <summary>
		/// Hooks seven manager events. Product start and end go to empty handlers, so only start,
		/// end, product progress, product error and template file progress reach this class's
		/// subscribers.
		/// </summary>
		public WizardDownloadCatalog(WebCatalogManager catalogManager):this()
		{
			this.catalogManager=catalogManager;

			this.catalogManager.OnDownloadStart += new WebCatalogManager.OnDownloadCatalogStart(catalogManager_OnDownloadStart);
			this.catalogManager.OnDownloadEnd += new WebCatalogManager.OnDownloadCatalogEnd(catalogManager_OnDownloadEnd);
			this.catalogManager.OnDownloadProducts += new WebCatalogManager.OnDownloadCatalogProductProgress(catalogManager_OnDownloadProducts);
			this.catalogManager.OnDownloadProductsStart += new WebCatalogManager.OnDownloadCatalogProductStart(catalogManager_OnDownloadProductsStart);
			this.catalogManager.OnDownloadProductsEnd += new WebCatalogManager.OnDownloadCatalogProductEnd(catalogManager_OnDownloadProductsEnd);
            this.catalogManager.OnDownloadProductsError += new WebCatalogManager.OnDownloadCatalogProductError(catalogManager_OnDownloadProductsError);
			this.catalogManager.OnDownloadTemplateFile +=new WebCatalogManager.OnDownloadTemplate(catalogManager_OnDownloadTemplateFile);
		}
		
    private void OnThreadDownloadCatalogEnd(bool ok)
    {
      connectionOK = ok;
    }

		private void StartDownload()
		{ 			
			// Subscribed before the thread starts, so connectionOK is guaranteed to receive the
			// result of this run.
			this.ThreadDownloadEnd += new delegateThreadDownloadEnd(OnThreadDownloadCatalogEnd);
      
			// LoadCatalog runs on a new thread; every event raised during the download fires on
			// that thread.
			processThread = new Thread(new ThreadStart(LoadCatalog));
			processThread.Start();			
		}


		private void LoadCatalog()
		{
			bool ok = false;			
			try
			{
				// Counts failed connectivity checks.
				int iInternet = 0;
				do
				{
          // When offline, the loop sleeps one second and checks again. After five failed checks
          // iInternet reaches 5 and the loop exits with ok false, roughly five seconds in all.
          if (new CheckInternet().checkInternet())
          {
            ok = true;
            try
            {
              // When online, the download is attempted exactly once. Both success and an exception
              // break out of the loop, so a failed download is never retried; an exception gives
              // false.
              ok = (bool)catalogManager.DownloadCatalog();
              break;
            }
			      catch
			      {
              ok = false;
              break;
            }
          }
          else
          {
            ok = false;
            System.Threading.Thread.Sleep(1000);
            iInternet++;
          }
				} while (iInternet < 5 && ok == false);
			}
			catch
			{  }
			finally
			{
				// Runs before ThreadDownloadEnd is raised, so handlers already see downloading as
				// false.
				downloading = false;
			}
			ThreadDownloadEnd((bool)ok);
		}


		public void Start()
		{ 			
			StartDownload();			
		}

    /// <summary>
    /// Forces deletion of the products first, then marks the product store for update, in that
    /// order.
    /// </summary>
    public void DeleteBDProducs()
    {
      catalogManager.ForceDeleteProducts();
      catalogManager.setProductsBDToUpdate();
    }

    public void SetProductsBDToUpdate()
    {
      catalogManager.setProductsBDToUpdate();
    }

	#region Catalog Manager Events
		/// <summary>
		/// Each forwarder checks for subscribers first, so a manager event with no listener here is
		/// simply dropped.
		/// </summary>
		private void catalogManager_OnDownloadStart()
		{
			if (DownloadStart != null)
				DownloadStart.Invoke();
		}
		private void catalogManager_OnDownloadEnd()
		{
			if (CatalogDownloadEnd != null)
				CatalogDownloadEnd.Invoke();
		}
    private void catalogManager_OnDownloadProducts(int iProgress, object product)
    {
      if (DownloadProducts != null)
        DownloadProducts.Invoke(iProgress, product);
    }
    private void catalogManager_OnDownloadProductsStart(int iLength, object product)
    {
    }
    private void catalogManager_OnDownloadProductsEnd(int iLength, object product)
    {
		}
    private void catalogManager_OnDownloadProductsError(object product, string errormessage)
    {
      if (DownloadProductError != null)
        DownloadProductError.Invoke(product, errormessage);
    }
    private void catalogManager_OnDownloadTemplateFile(int iProgress, string strFile)
    {
			if (DownloadTemplateFile != null)
				DownloadTemplateFile.Invoke(iProgress, strFile);
		}
#endregion
	}
}

namespace fenvavik.Catalog
{
	/// <summary>
	/// Plain settings bag; every property stores and returns its value unchanged, with no
	/// validation or defaults beyond the field initial values.
	/// </summary>
	public class CatalogConfig
	{
		private int iLabID;
    private int iListProductID;
		private string strLabName, strLabPass;
		private string strIP, strAlternateIP, strLogin, strPass;
		private int iPort, iRetry, iTimeOut;
    private string strFile;
		private bool bEncrypt, bActivateDownload;
		private bool bDeleteRemoteProducts;
		private bool bDownloadTemplates;
		private bool bDownloadPrizes;
		private bool bShowMessages;
		private bool bActivationKey;
		private string strLocalPathDownload;
		private bool bDownloadThumbnailOnBackground = false;

		public CatalogConfig()
		{
		}

		public string LabPassword
		{
			get{ return strLabPass; }
			set{ strLabPass = value; }
		}

		public string LabName
		{
			get{ return strLabName; }
			set{ strLabName = value; }
		}

		public int LabId
		{
			get{ return iLabID; }
			set{ iLabID = value; }
		}

    public int ListProductID
    {
      get { return iListProductID; }
      set { iListProductID = value; }
    }

		public string IP
		{
			get{ return strIP; }
			set{ strIP = value; }
		}

		public string IP2
		{
			get { return strAlternateIP; }
			set { strAlternateIP = value; }
		}

		public string Login{
			get{ return strLogin; }
			set{ strLogin = value; }
		}

		public string Password{
			get{ return strPass; }
			set{ strPass = value; }
		}

		public int Port
		{
			get{ return iPort; }
			set{ iPort = value; }
		}

		public int Retries
		{
			get{ return iRetry; }
			set{ iRetry = value; }
		}

		public int Timeout
		{
			get{ return iTimeOut; }
			set{ iTimeOut = value; }
		}

    public string DownloadFile
    {
      get { return strFile; }
      set { strFile = value; }
    }

		public string LocalPathDownload
		{
			get{ return strLocalPathDownload; }
			set{ strLocalPathDownload = value; }
		}

		public bool ActivationKey
		{
			get{ return bActivationKey; }
			set{ bActivationKey = value; }
		}

		public bool ActivarEncriptacion
		{
			get{ return bEncrypt; }
			set{ bEncrypt = value; }
		}

		public bool ActivarDescarga
		{
			get{ return bActivateDownload; }
			set{ bActivateDownload = value; }
		}

		public bool DeleteRemoteProducts
		{
			get { return bDeleteRemoteProducts; }
			set { bDeleteRemoteProducts = value; }
		}

		public bool DownloadTemplates
		{
			get { return bDownloadTemplates; }
			set { bDownloadTemplates = value; }
		}

		public bool DownloadPrizes
		{
			get { return bDownloadPrizes; }
			set { bDownloadPrizes = value; }
		}

		public bool ShowMessages
		{
			get { return bShowMessages; }
			set { bShowMessages = value; }
		}

		public bool DownloadThumbnailOnBackground
		{
			get { return bDownloadThumbnailOnBackground; }
			set { bDownloadThumbnailOnBackground = value; }
		}
	}
}
