/*
 * Holds the shared state of the ordering workflow and routes events from the main window and each
 * view controller. It moves between views, asks for confirmation and hands work off to helper
 * methods. Closing the window first steps back from whichever view is showing; only when none of
 * those views is visible does it confirm and shut down. Handlers raised from worker threads
 * re-invoke themselves on the form's thread before touching controls. A language change pushes the
 * new code into every loaded product list and controller. Virtual TPV page loads are inspected to
 * decide whether a payment succeeded or failed.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Net.Mail;
using System.Web.Services;
using System.Timers;
using fenvavik.utils.Database;
using ActiveUp.Net.Mail;
using fenvavik.utils.FTP;
using iDeskConfig;
using fenvavik;
using fenvavik.utils.MultiLanguage;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.OrderModel;
using fenvavik.OrderManager;
using fenvavik.utils;
using fenvavik.utils.Image;
using fenvavik.PRBDManager;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Compositions;
using fenvavik.PRBDManager.Gifts;
using Fenvavik.ImageAlbum.Composicion;
using fenvavik.Catalog;
using OrderWebServices;
using Product_WS;
using Product_WS.Backgrounds;
using PictureRefer;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using PhotoProducts.Albums;

namespace fenvavik.iDesk
{
	public partial class WorkFlowNew
	{
		private const string FILE_NAME = "WorkFlowNew.cs";
		private const string CLASS_NAME = "WorkFlowNew";

		//iDesk variables
		#region iDesk variables declaration

		Fenvavik.Splash.SplashControler oSplashControl = null;

		/// <summary>
		/// Supplies localized literals by key for every message box; LangChanged switches its
		/// language with SetLang.
		/// </summary>
		utils.MultiLanguage.DiccionarioPlus translator = null;
		/// <summary>
		/// Database handle passed to DealerManager.savePickPoint and to the album, composition and
		/// gift controls that mark templates as downloaded.
		/// </summary>
		AccessDatabase bd = null;
		string databaseFilePath;

		iDeskSendOrderManager.DBOrderManager dbOrderManager = null;

		/// <summary>
		/// Set to ALBUMCOMPOSERGIFT when the Others button opens the catalog navigator.
		/// </summary>
		ModuleSelection mySelection = ModuleSelection.NONE;

		/// <summary>
		/// Dereferenced without a null check in LangChanged for its payment and delivery lists, and
		/// in back navigation for DealerPromoURL, so it must be loaded before those handlers run.
		/// </summary>
		Dealer myDealer = null;
		Retail myRetail = null;
		Laboratory myLaboratory = null;
		Order myOrder = null;
		Catalog.XmlCatalogManager myCatalog = null;
		/// <summary>
		/// These lists get the upper-cased language code on a language change. Back navigation
		/// reads Length on the print, composition, album and gift arrays directly, so they must be
		/// non-null arrays, possibly empty, by then.
		/// </summary>
		FolderStruct[] oFoldersList = null;
		Print[] myPrints = null;
		Album[] oAlbumList = null;
		Composition[] oCompList = null;
		Gift[] oGiftList = null;
		ProductModel.Material.Material[] materials = null;
		/// <summary>
		/// The current product. The catalog Next handler sets all three fields from one selection
		/// with 'as' casts, so at most one of them is non-null afterwards.
		/// </summary>
		Album myAlbum = null;
		Composition myComposition = null;
		Gift myGift = null;
		/// <summary>
		/// Set to true the first time the pending-paid-order notice is shown, so the notice appears
		/// at most once per run.
		/// </summary>
		bool bFirstTime = false;
		bool bCryptImages = false;
		ImageProcessing imgProc = null;

		Hashtable hashPrices = null;
		Hashtable hashPrints  = null;
		Hashtable hashImages = null;
		Hashtable hashImagesPersistant = null;

		ManagementWebServices.ManagementService.IDeskConfig configRM = null;

		IDeskSoftwareConfig softwareConfig = null;
		Config oConfig;
		ConfigLock oConfigLock = null;
		WSconfig oWSconfig;
		UserConfig userConfig;
		InitCfg oInitcfg;

		MandatoryFields mandatoryFields = null;
		RangoHojasAuto rangoAlbum = null;

		enumSendMethods initialConfigSendMethod;

		iDeskMessageBoxControllerNew	oMessageBoxControl;
		iDeskMessageBoxControllerNew	oMessageBoxProgressBar;
		iDeskMessageBoxControllerNew	oMessageBoxSaveDialog;
		iDeskMessageBoxControllerNew	oMessageBoxError;

		iDeskForm					myForm;
		iDeskActivationKeyController oActivationKeyControl;
		fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog oDownloadCatalogForm;
		iDeskSelectModuleControllerNew		oSelectModuleControl;
		EmbeddedNavigator.EmbeddedNavigatorControlerNew	oPromoControl;
		EmbeddedNavigator.EmbeddedNavigatorControlerNew	oVirtualTPVControl;
		iDeskCatalogNavigatorControler		oCatalogNavigatorControl;
		SelectFolderControllerNew		oSelectFolderControl;
		iDeskCartControlerNew			oCartControl;
		iDeskSummaryControlerNew		oSummaryControl;
		iDeskTermsOfUseControllerNew	oTermsOfUseControl;
		iDeskAlbumControler				oAlbumControl;
		iDeskGiftControler				oGiftControl;
		iDeskComposerControler			oCompControl;
		iDeskPrintControllerNew		oPrintControl;
		iDeskPrintEditorControlerNew	oPrintEditorControl;
		iDeskOrderOutputControllerNew	oOrderOutput;
		iDeskMoreProductsControllerNew	oMoreProductsController;
		iDeskSendOrderManager.iDeskSendOrderManagerController	oSendOrderManager;
		iDeskMaterialNavigatorController oMaterialNavigatorController;

		bool bAddingMoreProducts = false;

		OpenTPVForm openTPVForm;

		string pathToDecryptedTemplate = "";
		string pathToOriginalTemplate = "";
		bool encriptedTemplate = false;

		// INTERNET CHECK
		[DllImport("WININET", CharSet=CharSet.Auto)]
		extern static bool InternetGetConnectedState(ref int lpdwFlags, int dwReserved);

		[System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError=true)]
		private extern static bool InternetCheckConnection(string lpszUrl,int dwFlags,int dwReserved);

		string[] IDESK_IMAGES_EXTENSIONS_ALLOWED = new string[] {"bmp", "jpg", "jpeg", "tif", "tiff", "png", "gif"};
		int countTPV = 0;
		int printCount = 0;

		/// <summary>
		/// bInternet and remotemanageravailable are checked after the promo page times out on
		/// startup; if either is false, a limited-connection message is shown.
		/// </summary>
		bool internetavailable = false;
		bool remotemanageravailable = false;
		bool bInternet = false;

		/// <summary>
		/// When true, the connection warnings after the promo timeout are skipped entirely.
		/// </summary>
		bool bIsOffline = false;

		bool bAdvancedColor = false;
		string pathToLoadAlbum = string.Empty;
		/// <summary>
		/// Reset to false whenever a product is chosen in the catalog navigator.
		/// </summary>
		bool bResending = false;
		PrintElementCtrl activeElement = null;
		string catalogBaseFolder = string.Empty;
		string applicationName = string.Empty;
		bool bOrderOnFly = false;
		bool productsLoad = false;
		bool COPY_ALBUM_IMAGES = true;
		bool startsduplicateorder = false;
		/// <summary>
		/// The order being paid through the virtual TPV; it is passed to every TPV trace call so
		/// log lines are tied to that order.
		/// </summary>
		Order orderToPaid = null;
		bool runningupselling = false;
		ulong upsellingJobID = 0;
		bool payingUnpayedOrder = false;
		CommonControls.iDeskToolbarAppearance oIDeskToolbarAppearance = null;
		CommonControls.iDeskSavedaAlbumsAppearance savedAlbumsAppearance = null;
		iDeskPriceListAppearance priceListAppearance = null;
		Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] infosNewAlbum = null;
		iDeskPriceListForm priceListForm = null;
		Common.Interfaces.INavigable currentview = null;
		System.Timers.Timer tmrDwnTemplateProgress = null;
		int startcanceldelay = 0;
		fenvavik.utils.FTP.FTPFactory ftp = null;
		bool templatedcancelled = false;
		bool templatecancelling = false;
		long templatedownloadedbytes = 0;
		long templatebytes = 0;

		#endregion

		string literalDescargando = "";

		#region iDesk handlers

		/// <summary>
		/// A close request acts as a "back" action for the view on screen. TPV, promo, print
		/// editor, print and summary views each cancel the close, and most of them move one step
		/// back. Only when none of them is visible does the user confirm and CloseApplication run.
		/// </summary>
		void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (oVirtualTPVControl.Visible)
			{
				TraceLog ("OnFormClosing", "El usuario ha cancelado TPV");

				// Ignomando usuario que cancela el pago y elige otra opción
				if (softwareConfig.IDesk.TPVPayment.CanCancelTPV)
				{
					AskUserCancelTPV();
					e.Cancel = true;
				}
				else
					e.Cancel = true;
			}
			else if (oPromoControl.Visible)
			{
				OnViewPromoControl_ButtonNextClick (sender, e);
				e.Cancel = true;
			}
			else if (oPrintEditorControl.Visible)
			{
				int iCopiesCount = oPrintEditorControl.NumCopias;
				OnViewPrintEditor_ButtonVolverClick (iCopiesCount);
				e.Cancel = true;
			}
			else if (oPrintControl.Visible)
			{
				OnViewPrint_ButtonPreviousClick (sender, e);
				e.Cancel = true;
			}
			else if (oSummaryControl.Visible)
			{
				// Closing is ignored while the summary is shown, with no message.
				e.Cancel = true;
			}
			else 
			{
				//Existe pedido carrito
				if (HasCartAPendingOrder())
				{
					// A pending cart asks yes/no; anything other than OK keeps the window open.
					if ( System.Windows.Forms.DialogResult.OK != oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGAskCloseWithCart"), MessageType.MESSAGE, translator.Literal("LocaleYes"), translator.Literal("LocaleNon")) )
					{
						//Cancelamos cierre
						e.Cancel = true;
						return;
					}
				}
					//No hay pedido en carrito
				else if (oSendOrderManager.OrderToSend == null)
				{
					//Sin pedidos por enviar y sin pedidos
					if (oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGCloseForm"), MessageType.MESSAGE, translator.Literal("accept"), translator.Literal("cancel")) != DialogResult.Cancel)
					{	
						TraceLogEnd("OnFormClosing", "Usuario acepta cerrar iDesk SIN pedidos pendientes de enviar -> Se va a proceder a cerrar");

					}
					else
					{
						e.Cancel = true;
						return;
					}
				}

				//Con pedido por enviar
				if (oSendOrderManager.OrderToSend != null)
				{
					// The send-order manager is hidden on both answers; only a refusal cancels the
					// close.
					bool bSure = oSendOrderManager.AskUserToClose();
					if (bSure)
					{
						TraceLogEnd("OnFormClosing", "Usuario acepta cerrar iDesk CON pedidos pendientes de enviar -> Se va a proceder a cerrar");
						oSendOrderManager.Hide();
					}
					else
					{	
						oSendOrderManager.Hide();
						e.Cancel = true;
						return;
					}
				}

				// Reached only after every prompt shown above was accepted.
				CloseApplication();
			}

		}

		void OnFormDeviceChanged()
		{
			//Ha cambiado un dispositivo en el m*todo de envi*o
			if ( oSelectFolderControl != null )
			{
				oSelectFolderControl.CheckForNewUnits();
			}
		}

        void OnFormSizeChanged(object sender, EventArgs e)
        {
            GC.Collect();
        }
        #endregion

		#region SendMail error and internet access

		void OnViewMessageBoxError_NotifyError(string message, Exception ex)
		{
			// ControlError may be null, so the wait cursor is set and restored only when it
			// exists.
			if (oMessageBoxError.ControlError != null)
				oMessageBoxError.ControlError.Cursor = Cursors.WaitCursor;
			SendErrorMail(message, ex);
			if (oMessageBoxError.ControlError != null)
				oMessageBoxError.ControlError.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Validates the typed key against the order web service, using the configured proxy, and
		/// receives the matching pick points. Returns true only if at least one pick point comes
		/// back and saving it succeeds; otherwise it sets ErrorMessage and returns false.
		/// </summary>
		bool OnViewActivationKeyControl_AcceptActivationKey()
		{
			PickPoint[] soft_pickpoints = null;
			try
			{
				OrderWebServices.OrderWebServices ws = new OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, this.userConfig.UseProxyServer, this.userConfig.ProxyServerAddress, this.userConfig.ProxyServerPort, this.userConfig.ProxyUser, this.userConfig.ProxyPassword);
				ws.validateSoftPickPoint(oActivationKeyControl.Key , oConfig.DealerId, out soft_pickpoints);
			}
			catch (Exception ex)
			{
				TraceException(ex, "OnViewActivationKeyControl_AcceptActivationKey", false);

				// With a non-empty key, a service failure reports a service error. With an empty
				// key, execution falls through with soft_pickpoints still null, so the blank-key
				// message is shown below instead.
				if (oActivationKeyControl.Key != "" )
				{
					oActivationKeyControl.ErrorMessage = translator.Literal("MSGErrorManagementServiceFunctionServ");
					return false;
				}
			}

			// A null or empty result picks its message by whether the key was blank.
			if (soft_pickpoints == null || soft_pickpoints.Length == 0)
			{
				if (oActivationKeyControl.Key != "" )
					oActivationKeyControl.ErrorMessage = translator.Literal("MSGNoActivationKey");
				else
					oActivationKeyControl.ErrorMessage = translator.Literal("MSGNoActivationKeyBlank");
				return false;
			}

			//Guardar en BD las tiendas obtenidas del WS
			try
			{
				DealerManager.savePickPoint(soft_pickpoints, bd);

				// Every branch here returns true, so once the save succeeds the outcome does not
				// depend on UseRetailKey or myRetail.
				if (!oConfig.UseRetailKey)
				{
					
					return true;
				}
				else
				{
					if (myRetail != null)
					{
						return true;
					}
					else
					{
						return true;
					}
				}

			}
			catch (Exception ex)
			{
				TraceException(ex, "OnViewActivationKeyControl_AcceptActivationKey", false);
				// A save failure is traced and rethrown as a new localized exception; the original
				// exception only reaches the trace.
				throw new Exception(translator.Literal("MSGNoLoadData", "PickPoints"));
			}
		}

		/// <summary>
		/// Returns false when the user accepts closing, and true when they choose cancel.
		/// </summary>
		bool OnViewActivationKeyControl_Closing()
		{
			if (oMessageBoxControl.ShowMessage(null, translator.Literal("MSGCloseForm"), MessageType.MESSAGE, translator.Literal("accept"), translator.Literal("cancel")) != DialogResult.Cancel)
				return false;
			else
				return true;
		}

		void OnViewDownloadCatalog_DownloadEnd()
		{
			// When called from a worker thread, this invokes itself synchronously on the form's
			// thread and does nothing more on the calling thread.
			if (myForm.InvokeRequired)
			{
				myForm.Invoke(new fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog.delegateCatalogDownloadEnd(OnViewDownloadCatalog_DownloadEnd));
			}
			else
			{
				// Products are marked as loaded and written to the database before any view
				// changes. Product selection is shown again only if the module selection view is
				// still on screen.
				productsLoad = true;

				DoUpdateDBProducts();

				//En que punto del iDesk estamos?
				if (oSelectModuleControl.Visible)
				{
					// Venimos de la actualización, mostramos selección
					ShowSelectProduct();
				}
			}
		}

		void OnDownloadCatalog_DownloadTemplateEnd(bool error, Product prod)
		{
			if (myForm.InvokeRequired)
			{
				// Same thread hand-off as the catalog end handler, passing error and prod along as
				// invoke arguments.
				myForm.Invoke(new fenvavik.Catalog.XmlCatalogManager.OnDownloadTemplateEnded(OnDownloadCatalog_DownloadTemplateEnd), new object[] {error, prod});
			}
			else
			{
				if (error)
				{
					oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGErrorDownloadingTemplate"), MessageType.ERROR, translator.Literal("accept"));
				}
				else
				{
					SetProductTemplateAsDownloaded(prod);
				}
			}
		}

		/// <summary>
		/// Picks the product table by iWorkType: 2 is cast to Album, 4 to Composition and 3 to
		/// Gift. Each branch reloads the product by its product code to get the database ID it then
		/// marks. Any other work type changes nothing in the database, but the download message is
		/// still hidden.
		/// </summary>
		private void SetProductTemplateAsDownloaded(Product prod)
		{
			if (prod.iWorkType == 2)
			{
				// A direct cast, so a work type that does not match the object's actual subtype
				// throws InvalidCastException.
				Album album = (Album)prod;
				AlbumControl dbControl = new AlbumControl(this.bd);
				album = dbControl.findAlbumByProductCode(album.CodigoProducto);
				dbControl.markAsDownloadByProductIDAccess(album.IDProducto, false, true);
			}

			if (prod.iWorkType == 4)
			{
				Composition comp = (Composition)prod;
				CompositionControl dbControl = new CompositionControl(this.bd);
				comp = dbControl.findCompositionByProductCode(comp.CodigoProducto);
				dbControl.markAsDownloadByProductIDAccess(comp.IDProducto, false, true);
			}

			if (prod.iWorkType == 3)
			{
				Gift gift = (Gift) prod;
				GiftControl dbControl = new GiftControl(this.bd);
				gift = dbControl.findGiftByProductCode(gift.CodigoProducto);
				dbControl.markAsDownloadByProductIDAccess(gift.IDProducto, false, true);
			}

			oCatalogNavigatorControl.VisibleDownloadTemplateMessage = false;
		}

		#endregion

        #region SelectModule handlers

        /// <summary>
        /// Upper-cases the code for product, folder and dealer items, but passes it unchanged to
        /// the editors and to oConfig. For example, "es" gives items "ES" while oConfig.Language
        /// stays "es". Any exception is traced and swallowed, so the steps after the failing one
        /// are skipped.
        /// </summary>
        void OnViewSelectModuleControl_LangChanged(string newLangCode)
        {
            try
            {
                TraceLog("OnViewSelectModuleControl_LangChanged", "Usuario selecciona idioma. Código de idioma: {0}", new object[] {newLangCode } );

                translator.SetLang(newLangCode);
                //Actualizamos campos con lenguaje actual

                if (myPrints != null)
                {
                    foreach (Print print in myPrints)
                    {
                        print.LangCode = newLangCode.ToUpper();
                    }
                }

                if (oAlbumList != null)
                {
                    foreach (Album album in oAlbumList)
                    {
                        album.LangCode = newLangCode.ToUpper();
                    }
                }
                if (oGiftList != null)
                {
                    foreach (Gift gift in oGiftList)
                    {
                        gift.LangCode = newLangCode.ToUpper();
                    }
                }
                if (oCompList != null)
                {
                    foreach (Composition comp in oCompList)
                    {
                        comp.LangCode = newLangCode.ToUpper();
                    }
                }

                if (oFoldersList != null)
                {
                    foreach (FolderStruct folder in oFoldersList)
                    {
                        folder.LangCode = newLangCode.ToUpper();
                    }
                }

                // A null myDealer throws here; the catch below then leaves every controller from
                // this point on unlocalized.
                if (myDealer.PaymentMethodList != null)
                {
                    foreach (PaymentMethod item in myDealer.PaymentMethodList)
                    {
                        item.LangCode = newLangCode.ToUpper();
                    }
                }

                if (myDealer.DeliveryMethodList != null)
                {
                    foreach (DeliveryMethod item in myDealer.DeliveryMethodList)
                    {
                        item.LangCode = newLangCode.ToUpper();
                    }
                }

                oSelectModuleControl.Localize();

                oMoreProductsController.Localize();

                oOrderOutput.Localize();

                oCatalogNavigatorControl.Localize();

                oCartControl.Localize();

                oPromoControl.Localize();

                oVirtualTPVControl.Localize();

                oPrintControl.Localize();

                oPrintEditorControl.Localize();

                oSelectFolderControl.Localize();

                oSummaryControl.Localize();

                oTermsOfUseControl.Localize();

                oSendOrderManager.Localize();

                // The material navigator is the only optional controller here; every other one is
                // localized without a null check.
                if (oMaterialNavigatorController != null)
                {
                    oMaterialNavigatorController.Localize();
                }

                oAlbumControl.SetLanguageCode(newLangCode);
                oCompControl.SetLanguageCode(newLangCode);
                oGiftControl.SetLanguageCode(newLangCode);

                oConfig.Language = newLangCode;

            }
            catch (Exception ex)
            {
                TraceException(ex, "OnViewSelectModuleControl_LangChanged");
            }
        }

        void OnViewSelectModuleControl_CopiasButtonClick(object sender, EventArgs e)
        {
            OpenPrints();
        }

        void OnViewSelectModuleControl_OthersButtonClick(object sender, EventArgs e)
        {
            // The album path is cleared so that the next album starts new rather than reloading
            // the last one opened.
            pathToLoadAlbum = string.Empty;
            mySelection = ModuleSelection.ALBUMCOMPOSERGIFT;
            oCatalogNavigatorControl.GoHome();
            ShowView(oCatalogNavigatorControl);


        }

        void OnViewSelectModuleControl_OpenAlbumClick(object sender, EventArgs e)
        {
            OpenSavedAlbumDialog(this.bAddingMoreProducts);

        }

        void OnViewSelectModuleControl_ViewOrdersClick(object sender, EventArgs e)
        {
            this.oSendOrderManager.Show();
        }

        /// <summary>
        /// Going back from module selection opens the order cart, the same as the cart button.
        /// </summary>
        void OnViewSelectModuleControl_ViewGoBackClick(object sender, EventArgs e)
        {
            OpenOrderCart();
        }

        void OnViewSelectModuleControl_OpenCartClick(object sender, EventArgs e)
        {
            OpenOrderCart();
        }

        void OnViewSelectModuleControl_OpenPriceListClick(object sender, EventArgs e)
        {
            LoadPriceList();
        }


        #endregion

        #region Promo Control handlers

        void OnViewPromoControl_DocumentError()
        {
            // Marshals onto the promo control's thread, then loads the bundled NoPromo.htm as a
            // file URL. It passes pageerror=true so startup continues as if a page had loaded.
            if (oPromoControl.Control.InvokeRequired)
            {
                oPromoControl.Control.Invoke(new fenvavik.EmbeddedNavigator.EmbeddedNavigatorControlerNew.PromoLoadError(OnViewPromoControl_DocumentError));
            }
            else
            {
                string noPromoRoute = Path.Combine(iDeskConstants.GetDataFolderPath(), @"NoPromo.htm");
                noPromoRoute = "file:///" + noPromoRoute;

                OnViewPromoControl_DocumentComplete(noPromoRoute, "", true);
            }
        }

        void OnViewPromoControl_DocumentComplete(string url, string strHtml, bool pageerror)
        {
            if (oPromoControl.Control.InvokeRequired)
            {
                oPromoControl.Control.Invoke(new fenvavik.EmbeddedNavigator.EmbeddedNavigatorControlerNew.DocumentCompleteHandler(OnViewPromoControl_DocumentComplete), new object[] { url, strHtml, pageerror });
            }
            else
            {

                // Loads that arrive after both the splash and the promo have been dismissed are
                // ignored.
                bool bStillVisibleSplash = (oSplashControl != null && oSplashControl.Visible);
                if (!bStillVisibleSplash && !oPromoControl.Visible)
                    return;

                bool bHasTimedOut = oPromoControl.BrowserTimeOut;

                ShowView(oPromoControl);

                // While the splash is still up, this completion continues startup through
                // StartIDesk(true); otherwise it just brings the form forward.
                if (bStillVisibleSplash)
                    StartIDesk(true);
                else
                    ShowIDeskForm();
            }
        }

        void OnViewPromoControl_ButtonNextClick(object sender,  System.EventArgs e)
        {
            // Splash visibility is captured before HideView_Splash hides it, because the checks
            // below should only run on the first pass through startup.
            bool bStillVisibleSplash = (oSplashControl != null && oSplashControl.Visible);
            HideView_Splash();
            HideViews();

            ShowSelectProduct();

            ShowIDeskForm();

            // Runs only on that first pass and only if the promo browser timed out. In that case
            // it warns about limited connectivity, announces any paid order still waiting to be
            // sent, and loads the catalog.
            if (bStillVisibleSplash && oPromoControl.BrowserTimeOut)
            {
                if (!this.bIsOffline)
                {
                    if (!bInternet || !remotemanageravailable)
                    {
                        // With limited connectivity and a payment made without internet, the mode
                        // is switched to CD before the message is shown.
                        if (ExistePagoSinInternet())
                        {
                            ChangeModeToCD();
                        }
                        string strMSG = GetConnectionLimitedMessage();

                        ShowUserConnectionMessage(strMSG);
                    }
                }

                if (oSendOrderManager.OrderToSend != null && !bFirstTime)
                {
                    bFirstTime = true;
                    oMessageBoxControl.ShowMessage(myForm,translator.Literal("MsgPendingOrderPaid"),MessageType.INFORMATION,translator.Literal("accept"));
                    oSendOrderManager.Show();
                }

                
                DoLoadCatalog();
            }
        }
        #endregion

        #region TPV's handlers

        void OnViewVirtualTPV_DocumentComplete(string url, string strHtml, bool pageerror)
        {
            if (oVirtualTPVControl.Control.InvokeRequired)
            {
                oVirtualTPVControl.Control.Invoke(new fenvavik.EmbeddedNavigator.EmbeddedNavigatorControlerNew.DocumentCompleteHandler(OnViewVirtualTPV_DocumentComplete), new object[] { url, strHtml, pageerror });
            }
            else
            {
                // Cada vez que carga una página comprobamos si es la de KO o la de OK
                TraceLog (this.orderToPaid, "OnViewVirtualTPV_DocumentComplete", "TPV -> Pagina cargada: {0}", new object[] { url });

                // Checks are case-insensitive substring tests; the configured start URL is tested
                // first, so the initial page never counts as OK or KO.
                if (url.ToLower ().IndexOf (oConfig.VirtualTpvUrl.ToLower ()) != -1)
                {
                    TraceLog (this.orderToPaid, "OnViewVirtualTPV_DocumentComplete", "TPV -> Página inicial cargada");
                }
                else if (userConfig.UseTPVRegExp)
                {
                    TraceLog (this.orderToPaid, "OnViewVirtualTPV_DocumentComplete", "TPV -> Se analiza CON regular expresions");

                    // The patterns are compiled on every page load; an invalid configured pattern
                    // throws ArgumentException here.
                    Regex reKO = new Regex(userConfig.TPVRegExpKO);
                    Regex reOK = new Regex(userConfig.TPVRegExpOK);

                    if (reKO.IsMatch(strHtml))
                    {
                        ActionTPVKO();
                    }
                    else if (reOK.IsMatch(strHtml))
                    {
                        ActionTPVOK();
                    }
                    else
                    {
                        TraceLog (this.orderToPaid, "OnViewVirtualTPV_DocumentComplete", "TPV -> No es la página KO/OK url: {0}", new object[] { url });
                    }
                }
                else
                {
                    TraceLog (this.orderToPaid, "OnViewVirtualTPV_DocumentComplete", "TPV -> Se analiza SIN regular expresions");

                    // Without regex, a URL containing the configured KO or OK URL in any letter
                    // case counts as a match. For example, a configured "/pago/ok" matches a
                    // loaded URL containing "/Pago/OK?id=7".
                    if (url.ToLower ().IndexOf (oConfig.VirtualTpvUrlKo.ToLower ()) != -1)
                    {
                        ActionTPVKO();
                    }
                    else if (url.ToLower ().IndexOf (oConfig.VirtualTpvUrlOk.ToLower ()) != -1)
                    {
                        ActionTPVOK();
                    }
                    else
                    {
                        TraceLog (this.orderToPaid, "OnViewVirtualTPV_DocumentComplete", "TPV -> No es la página KO/OK url: {0}", new object[] { url });
                    }
                }
            }
        }

        void OnViewVirtualTPV_ButtonCancelarTPV(object sender,  System.EventArgs e )
        {
            AskUserCancelTPV();
        }

        void OnViewVirtualTPV_ButtonNextClicked (object sender, System.EventArgs e)
        {
            TraceLog (this.orderToPaid, "OnViewVirtualTPV_ButtonNextClicked", "TPV -> Next");
        }

        /// <summary>
        /// Returns true only when the user confirms in the cancel dialog. It then ends the payment,
        /// shows module selection so the order can be edited, and opens the send-order manager so
        /// it can be saved or sent.
        /// </summary>
        bool AskUserCancelTPV()
        {
            if (DialogResult.OK == ShowTPVCancelUserHelp())
            {
                TraceLog (this.orderToPaid, "OnViewVirtualTPV_ButtonCancelarTPV", "TPV -> Usuario confirma cancelacion");


                // Ha confirmado la cancelación del pago
                this.EndTPVPaid (5);

                // Mostramos módulo por si desea editar algo
                this.ShowView (this.oSelectModuleControl);

                // Mostramos pedidos por si lo quiere guardar o enviar
                this.oSendOrderManager.Show();
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Navigator handlers

        void OnViewCatalogNavigator_OpenCartClick(object sender, EventArgs e)
        {
            OpenOrderCart();

        }

        void OnViewCatalogNavigator_OpenPriceListClick(object sender, EventArgs e)
        {
            LoadPriceList();
        }

        /// <summary>
        /// Needs a selected product. Actions are disabled while the template is downloaded and
        /// opened. The template is opened even if the download failed, but the flow stops there in
        /// that case.
        /// </summary>
        void OnViewCatalogNavigator_ButtonNextClick(object sender, EventArgs e)
        {
            //Ha seleccionado producto
            if (oCatalogNavigatorControl.SelectedProduct != null)
            {
                oCatalogNavigatorControl.EnableAction = false;
                Product prod = oCatalogNavigatorControl.SelectedProduct;

                // Comprobamos el download template
                bool downTemplateOK = DownloadProductTemplate(prod);

                // Cargamos el template
                OpenTemplate(prod);

                oCatalogNavigatorControl.EnableAction = true;

                if (!downTemplateOK) return;

                bResending = false;
                // An album goes to folder selection first; a gift or composition opens its editor
                // directly.
                if (prod is Album)
                {
                    //Si estoy maquetando voy a la selección de carpetas, cargar o nuevo, la barra lateral desaparece por ser producto único fotolibro
                    ShowView(oSelectFolderControl);
                    pathToLoadAlbum = "";

                    myAlbum = prod as Album;
                    myGift = prod as Gift;
                    myComposition = prod as Composition;
                }
                else
                {
                    // bMaquetar is always false here, so only the else branch runs.
                    bool bMaquetar = false;

                    if (bMaquetar)
                    {
                        //Si estoy maquetando voy a la selección de carpetas, cargar o nuevo, la barra lateral desaparece por ser producto único fotolibro
                        ShowView(oSelectFolderControl);
                        pathToLoadAlbum = "";

                        myAlbum = prod as Album;
                        myGift = prod as Gift;
                        myComposition = prod as Composition;
                    }
                    else
                    {
                        //Si no toca ir a maquetar
                        pathToLoadAlbum = "";
                        // The 'as' casts leave null in the two fields that do not match the
                        // product's type.
                        myAlbum = prod as Album;
                        myGift = prod as Gift;
                        myComposition = prod as Composition;

                        if (prod is Gift)
                        {
                            OpenGiftEditor();
                        }
                        if (prod is Composition)
                        {
                            OpenCompositionEditor();
                        }
                    }
                }
            }
            else
            {
                oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGNeedSelectProduct"), MessageType.MESSAGE, translator.Literal("accept"));
            }

        }

        /// <summary>
        /// Stops and clears folder loading, then picks the view to return to. With no prints but
        /// other products, it goes to promo if the dealer has a promo URL, otherwise to module
        /// selection. With only prints, it goes to promo if there is a URL, otherwise the current
        /// view stays. Mixed products, or no products at all, go to module selection.
        /// </summary>
        void OnViewCatalogNavigator_ButtonPreviousClick(object sender, EventArgs e)
        {
            oSelectFolderControl.StopLoading();
            oSelectFolderControl.ClearAll(null, null);
            if (myPrints.Length == 0)
            {
                if (oCompList.Length > 0 || oAlbumList.Length > 0 || oGiftList.Length > 0)
                {
                    if (myDealer.DealerPromoURL != "")
                        ShowView(oPromoControl);
                    else
                        ShowView(oSelectModuleControl);
                    return;
                }
            }
            if (myPrints.Length > 0 && oCompList.Length == 0 && oAlbumList.Length == 0 && oGiftList.Length == 0)
            {
                if (myDealer.DealerPromoURL != "")
                    ShowView(oPromoControl);
            }
            else
            {
                ShowView(oSelectModuleControl);
            }

        }


        #endregion
    }
}
