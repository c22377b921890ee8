/*
 * Runs a catalog download on a background thread and re-raises the catalog manager's progress as
 * this class's own events. The constructor wires handlers onto the manager's events, and Start
 * launches LoadCatalog, which waits for an internet connection and then calls the manager's
 * DownloadCatalog once. Each progress handler forwards its arguments only when its event has
 * subscribers. When the thread finishes, ThreadDownloadEnd carries the result, which
 * OnThreadDownloadCatalogEnd stores in connectionOK.
 */
using System.Threading;
using System.Xml.Serialization;
using fenvavik.utils.CheckRequeriments.Objects;
using Infragistics.Win.UltraWinDataSource;

namespace fenvavik.Catalog.DownloadCatalog
{
    public class WizardDownloadCatalog
    {
        /// <summary>
        /// Holds the worker started by StartDownload; nothing here joins or stops it.
        /// </summary>
        private Thread processThread = null;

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

        /// <summary>
        /// Starts true and is cleared in LoadCatalog's finally block once the download attempt is
        /// over, whether it succeeded or threw.
        /// </summary>
        private bool downloading = true;
        WebCatalogManager catalogManager = null;
        /// <summary>
        /// Receives the download result through OnThreadDownloadCatalogEnd after the worker thread
        /// ends.
        /// </summary>
        private bool connectionOK = true;

        //Contructor
        public WizardDownloadCatalog(WebCatalogManager catalogManager) : this()
        {
            // Every forwarding handler below depends on this manager. With the parameterless
            // constructor it stays null, so DeleteBDProducs and SetProductsBDToUpdate throw
            // NullReferenceException and a download always ends with result false.
            this.catalogManager = catalogManager;
            //Eventos
            this.catalogManager.OnDownloadStart += new WebCatalogManager.OnDownloadCatalogStart(catalogManager_OnDownloadStart);
            this.catalogManager.OnDownloadEnd += new WebCatalogManager.OnDownloadCatalogEnd(catalogManager_OnDownloadEnd);
            this.catalogManager.OnDownloadProducts += new WebCatalogManager.OnDownloadCatalogProductProgress(catalogManager_OnDownloadProducts);
            this.catalogManager.OnDownloadProductsStart += new WebCatalogManager.OnDownloadCatalogProductStart(catalogManager_OnDownloadProductsStart);
            this.catalogManager.OnDownloadProductsEnd += new WebCatalogManager.OnDownloadCatalogProductEnd(catalogManager_OnDownloadProductsEnd);
            this.catalogManager.OnDownloadProductsError += new WebCatalogManager.OnDownloadCatalogProductError(catalogManager_OnDownloadProductsError);
            this.catalogManager.OnDownloadTemplateFile += new WebCatalogManager.OnDownloadTemplate(catalogManager_OnDownloadTemplateFile);
        }

        public WizardDownloadCatalog()
        {
            ;
        }

        //Comienza el proceso
        private void StartDownload()
        {
            // Subscribing before the thread starts ensures ThreadDownloadEnd is non-null when
            // LoadCatalog invokes it without a check at its end.
            ThreadDownloadEnd += new delegateThreadDownloadEnd(OnThreadDownloadCatalogEnd);

            processThread = new Thread(new ThreadStart(LoadCatalog));
            processThread.Start();
        }

        //Download catalog process
        private void LoadCatalog()
        {
            bool result = false;
            try
            {
                // countCon only advances on the offline branch, because the connected branch
                // always breaks. Offline on checks one to three and online on the fourth gives
                // three one-second sleeps and then a single download.
                int countCon = 0;
                do {
                    if (new CheckInternet().checkInternet()) {
                        result = true;
                        try {
                            // A false return or an exception ends the loop at once, so a failed
                            // download is never retried; only the connectivity check is repeated.
                            result = this.catalogManager.DownloadCatalog();
                            break;
                        } catch {
                            result = false;
                            break;
                        }

                    } else {
                        result = false; System.Threading.Thread.Sleep(1000);
                    }

                    countCon = countCon + 1;
                } while (countCon < 5 && !result);
                
            }
            catch
            {

            }
            finally
            {
                downloading = false;
            }
        

            //Se notifica que termina el thread de descarga
            ThreadDownloadEnd(result);
        }

        public void Start()
        {
            StartDownload();
        }

        public void DeleteBDProducs() {
            // Deletion runs before marking, and the marking step is the same one
            // SetProductsBDToUpdate performs on its own.
            this.catalogManager.ForceDeleteProducts();
            this.catalogManager.setProductsBDToUpdate();
        }

        public void SetProductsBDToUpdate()
        {
            this.catalogManager.setProductsBDToUpdate();
        }

        //***** Eventos que controlan el progreso de la descarga
        private void catalogManager_OnDownloadStart()
        {
            //Se notifica que empieza la descarga
            if (this.DownloadStart != null)
            {
                this.DownloadStart();
            }
        }

        private void catalogManager_OnDownloadEnd()
        {
            //Se notifica que termina la descarga
            if (this.CatalogDownloadEnd != null)
            {
                this.CatalogDownloadEnd();
            }
        }

        private void catalogManager_OnDownloadProducts(int iProgress, object product)
        {
            //Se notifica que se sigue descargando
            if (this.DownloadProducts != null)
            {
                this.DownloadProducts(iProgress, product);
            }
        }

        /// <summary>
        /// Subscribed in the constructor but forwards nothing; no event of this class reports
        /// per-product start or end.
        /// </summary>
        private void catalogManager_OnDownloadProductsStart(int iLength, object product)
        {
            ;
        }

        private void catalogManager_OnDownloadProductsEnd(int iLength, object product)
        {
            ;
        }

        private void catalogManager_OnDownloadProductsError(object product, string errormessage)
        {
            //Se notifica que ha habido un error en la descarga
            if (this.DownloadProductError != null)
            {
                this.DownloadProductError(product, errormessage);
            }
        }

        private void catalogManager_OnDownloadTemplateFile(int iProgress, string strFile)
        {
            //Se notifica que se sigue descargando
            if (this.DownloadTemplateFile!=null)
            {
                this.DownloadTemplateFile(iProgress, strFile);
            }
        }

        private void OnThreadDownloadCatalogEnd(bool ok)
        {
            this.connectionOK = ok;
        }
    }
}
