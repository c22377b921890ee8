using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using fenvavik.CommonControls;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Constants;
using fenvavik.OrderManager;
using fenvavik.OrderModel;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Tablas;
using fenvavik.utils;
using fenvavik.utils.Database;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Carga de arranque de WorkFlowNew: splash, mensajes, datos del dealer, catálogo de productos,
	/// material, versión y vistas, en el orden en que Init los llama.
	/// </summary>
	public partial class WorkFlowNew
	{
		#region Splash y mensajes

		private bool LoadSplash()
		{
			try
			{
				oSplashControl = new Fenvavik.Splash.SplashControler(iDeskConstants.GetSplashImagesPath());
				return true;
			}
			catch (Exception ex)
			{
				// Aún no hay diccionario: el mensaje va sin traducir.
				TraceException(ex, "LoadSplash", false);
				MessageBox.Show("Unable to load the start screen. " + ex.Message, "iDesk");
				return false;
			}
		}

		private bool LoadMessageBoxes()
		{
			TraceLogInit("LoadMessageBoxes", "Cargando vista: MessageBoxes");
			try
			{
				iDeskMessageBoxAppearanceNew appearance = (iDeskMessageBoxAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetMessageBoxAppearancePath(), typeof(iDeskMessageBoxAppearanceNew));
				string imagesPath = iDeskConstants.GetMessageBoxImagesFolderPath();

				oMessageBoxControl     = new iDeskMessageBoxControllerNew(imagesPath, appearance);
				oMessageBoxProgressBar = new iDeskMessageBoxControllerNew(imagesPath, appearance);
				oMessageBoxSaveDialog  = new iDeskMessageBoxControllerNew(imagesPath, appearance);
				oMessageBoxError       = new iDeskMessageBoxControllerNew(imagesPath, appearance);
				oMessageBoxError.NotifyError += OnViewMessageBoxError_NotifyError;
				return true;
			}
			catch (Exception ex)
			{
				string sUserMessage = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetMessageBoxAppearancePath());
				TraceException(ex, "LoadMessageBoxes", false, sUserMessage);
				ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), ex);
				return false;
			}
		}

		#endregion

		#region Dealer, tienda, envíos, pagos y puntos de recogida

		/// <summary>
		/// Con conexión se pide el dealer al servicio de pedidos y se guarda en la base de datos
		/// local, de la que se lee sin conexión (como LoadLaboratoryData con el laboratorio).
		/// </summary>
		private bool LoadDealerData()
		{
			TraceLogInit("LoadDealerData", "Leyendo información del dealer");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "Dealer"));

			if (oConfig.UseWebService && bInternet)
			{
				try
				{
					OrderWebServices.OrderWebServices os = new OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
					myDealer = os.getDealerInfo(Convert.ToUInt32(oConfig.DealerId));
				}
				catch (Exception oEx)
				{
					TraceException(oEx, "LoadDealerData", false);
					ShowUserConnectionMessage(translator.Literal("MSGErrorOrderServiceFunction", "getDealerInfo", "LoadDealerData"));
					return false;
				}

				try
				{
					DealerManager.saveDealer(myDealer, bd);
				}
				catch (Exception oEx)
				{
					TraceException(oEx, "LoadDealerData", false, translator.Literal("MSGNoLoadData", "Dealer"));
					ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Dealer"), translator.Literal("MSGReinstallApp"), oEx);
					return false;
				}
				return true;
			}
			return LoadMyDealer();
		}

		/// <summary>
		/// La tienda (retail) es la de la clave de tienda de la configuración; sin clave no hay tienda.
		/// </summary>
		private bool LoadRetailData()
		{
			TraceLogInit("LoadRetailData", "Leyendo información de la tienda");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "Retail"));

			myRetail = null;
			if (oConfig.UseRetailKey && oConfig.RetailKey != "")
			{
				myRetail = new Retail();
				myRetail.DealerID = oConfig.DealerId;
				myRetail.RetailID = oConfig.RetailKey;
			}
			return true;
		}

		private bool LoadDeliveryMethodData()
		{
			TraceLogInit("LoadDeliveryMethodData", "Guardando modalidades de entrega");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "Delivery"));

			// Sin conexión las modalidades son las que LoadMyDealer ha leído de la base de datos.
			if (!(oConfig.UseWebService && bInternet) || myDealer.DeliveryMethodList == null)
				return true;
			try
			{
				DealerManager.saveDeliveryMethod(myDealer.DeliveryMethodList, bd);
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "LoadDeliveryMethodData", false, translator.Literal("MSGNoLoadData", "Delivery"));
				ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Delivery"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		private bool LoadPaymentMethodData()
		{
			TraceLogInit("LoadPaymentMethodData", "Guardando formas de pago");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "Payment"));

			if (!(oConfig.UseWebService && bInternet) || myDealer.PaymentMethodList == null)
				return true;
			try
			{
				DealerManager.savePaymentMethod(myDealer.PaymentMethodList, bd);
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "LoadPaymentMethodData", false, translator.Literal("MSGNoLoadData", "Payment"));
				ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Payment"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		/// <summary>
		/// Los puntos de recogida los guarda la activación (validateSoftPickPoint); sin activación
		/// son los del dealer.
		/// </summary>
		private bool LoadPickPointData()
		{
			TraceLogInit("LoadPickPointData", "Guardando puntos de recogida");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "PickPoints"));

			if (oConfig.UseActivationKey || !(oConfig.UseWebService && bInternet) || myDealer.PickPointList == null)
				return true;
			try
			{
				DealerManager.savePickPoint(myDealer.PickPointList, bd);
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "LoadPickPointData", false, translator.Literal("MSGNoLoadData", "PickPoints"));
				ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "PickPoints"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		/// <summary>
		/// El dealer con que trabaja el flujo es el de la base de datos local, con sus modalidades
		/// de entrega, formas de pago, puntos de recogida y laboratorio.
		/// </summary>
		private bool LoadMyDealer()
		{
			TraceLogInit("LoadMyDealer", "Leyendo el dealer de la base de datos");
			try
			{
				myDealer = DealerManager.loadDealer(oConfig.DealerId, bd);
				if (myDealer.Laboratory == null)
					myDealer.Laboratory = myLaboratory;
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "LoadMyDealer", false, translator.Literal("MSGNoLoadData", "Dealer"));
				if (oConfig.UseWebService && !bInternet)
					ShowUserConnectionMessage(translator.Literal("MSGNoInternetFirstStart"));
				else
					ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Dealer"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		/// <summary>
		/// La tienda de la clave, o ninguna si la clave de tienda no se usa.
		/// </summary>
		private bool LoadMyRetail()
		{
			if (myRetail == null)
				return LoadRetailData();
			return true;
		}

		#endregion

		#region Productos, material y versión

		private bool LoadProductsCatalog()
		{
			TraceLogInit("LoadProductsCatalog", "Leyendo los productos de la base de datos");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "Products"));
			try
			{
				myPrints   = new PRBDManager.Prints.PrintControl(bd).findAllPrints();
				oAlbumList = new PRBDManager.Albums.AlbumControl(bd).findAllAlbums();
				oCompList  = new PRBDManager.Compositions.CompositionControl(bd).findAllCompositions();
				oGiftList  = new PRBDManager.Gifts.GiftControl(bd).findAllGifts();
				// La base de datos guarda la plantilla y la miniatura relativas a la carpeta del catálogo
				foreach (fenvavik.ProductModel.Products.Product[] list in new fenvavik.ProductModel.Products.Product[][] { oAlbumList, oCompList, oGiftList })
					foreach (fenvavik.ProductModel.Products.Product product in list)
					{
						product.Path = iDeskConstants.GetCatalogoPath(oConfig.UseWebService) + product.Path;
						product.PathMiniatura = iDeskConstants.GetCatalogoPath(oConfig.UseWebService) + product.PathMiniatura;
					}
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "LoadProductsCatalog", false, translator.Literal("MSGNoLoadData", "Products"));
				ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Products"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		/// <summary>
		/// Con una lista de productos guardada (un catálogo ya descargado) los productos se pueden
		/// ofrecer desde el principio; si no, hasta que acabe la descarga del catálogo.
		/// </summary>
		private bool SetDealerListProducts()
		{
			try
			{
				ListaProductos list = new PRBDManager.ListProducts.ListProductControl(bd).findListaProductosByListId(1);
				productsLoad = list != null;
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "SetDealerListProducts", false, translator.Literal("MSGNoLoadData", "Products"));
				ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Products"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		private bool LoadMaterial()
		{
			TraceLogInit("LoadMaterial", "Leyendo el material de la base de datos");
			if (oSplashControl != null)
				oSplashControl.setText(translator.Literal("MSGLoadingData", "Material"));
			try
			{
				materials = new PRBDManager.Materials.MaterialControl(bd).findAllMaterials();
				return true;
			}
			catch (Exception oEx)
			{
				TraceException(oEx, "LoadMaterial", false, translator.Literal("MSGNoLoadData", "Material"));
				ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Material"), translator.Literal("MSGReinstallApp"), oEx);
				return false;
			}
		}

		/// <summary>
		/// El actualizador deja el fichero de actualización disponible cuando hay una versión nueva:
		/// entonces se lanza y el arranque se detiene para que la instale. La primera vez que arranca
		/// una versión nueva, LoadDatabase ya ha pasado los pedidos al perfil (importador de pedidos).
		/// </summary>
		private bool CheckVersion()
		{
			TraceLogInit("CheckVersion", "Versión {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
			if (File.Exists(iDeskConstants.GetUpdateAvailableFilePath()) && File.Exists(iDeskConstants.GetFenvavikUpdaterPath()))
			{
				TraceLogInit("CheckVersion", "Hay una versión nueva: se lanza el actualizador {0}", iDeskConstants.GetFenvavikUpdaterPath());
				System.Diagnostics.Process.Start(iDeskConstants.GetFenvavikUpdaterPath());
				CloseBDConnection();
				HideView_Splash();
				return false;
			}
			return true;
		}

		/// <summary>
		/// La base de datos se crea con el esquema actual (Data\DB\iDesk.sql), así que no hay
		/// scripts que aplicar: la migración es correcta si hay base de datos abierta.
		/// </summary>
		private bool MigrateDB(AccessDatabase database, bool installed, out bool migrateOK)
		{
			TraceLogInit("MigrateDB", "Comprobando el esquema de la base de datos ({0})", installed ? "instalada" : "perfil");
			migrateOK = database != null;
			return migrateOK;
		}

		/// <summary>
		/// Nombre de la carpeta en el idioma de la carpeta (filas IdFolder, LangCode, FolderName del
		/// fichero de códigos de idioma); sin fila para ese idioma se queda el nombre que tiene.
		/// </summary>
		private void LoadLangCodes(DataSet dsLangCodes, FolderStruct oFolder)
		{
			if (dsLangCodes.Tables.Count == 0)
				return;
			DataTable table = dsLangCodes.Tables[0];
			if (!table.Columns.Contains("IdFolder") || !table.Columns.Contains("LangCode") || !table.Columns.Contains("FolderName"))
				return;
			foreach (DataRow row in table.Rows)
			{
				if (Convert.ToString(row["IdFolder"]) == oFolder.IdFolder.ToString() && string.Equals(Convert.ToString(row["LangCode"]), oFolder.LangCode, StringComparison.OrdinalIgnoreCase))
				{
					oFolder.FolderName = Convert.ToString(row["FolderName"]);
					return;
				}
			}
		}

		#endregion

		#region Catálogo

		/// <summary>
		/// Con conexión se descarga el catálogo (la ventana de descarga avisa al acabar); sin ella
		/// se sigue con los productos de la base de datos local.
		/// </summary>
		private void DoLoadCatalog()
		{
			if (!oConfig.UseWebService || bIsOffline || !bInternet)
			{
				TraceLog("DoLoadCatalog", "Sin conexión: se usan los productos de la base de datos local");
				OnViewDownloadCatalog_DownloadEnd();
				return;
			}
			TraceLog("DoLoadCatalog", "Descargando catálogo");
			oDownloadCatalogForm.ShowDialog(myForm);
		}

		/// <summary>
		/// Tras la descarga se releen los productos y se pasan a las vistas que los ofrecen.
		/// </summary>
		private void DoUpdateDBProducts()
		{
			try
			{
				LoadProductsCatalog();
				LoadMaterial();
				LoadSelectProductData();
			}
			catch (Exception ex)
			{
				TraceException(ex, "DoUpdateDBProducts", false);
			}
		}

		#endregion

		#region Activación

		/// <summary>
		/// Pide la clave de activación hasta que el servidor la acepta o el usuario cierra.
		/// </summary>
		private bool LoadActivationKey()
		{
			TraceLogInit("LoadActivationKey", "Cargando vista: ActivationKey");
			if (oActivationKeyControl == null)
			{
				oActivationKeyControl = new iDeskActivationKeyController(translator);
				oActivationKeyControl.AcceptActivationKey += OnViewActivationKeyControl_AcceptActivationKey;
				oActivationKeyControl.Closing += OnViewActivationKeyControl_Closing;
			}
			HideView_Splash();
			bool accepted = oActivationKeyControl.ShowDialog(null) == DialogResult.OK;
			if (accepted)
				ShowView_Splash();
			return accepted;
		}

		#endregion

		#region Vistas

		/// <summary>
		/// Crea el formulario principal y todas las vistas del flujo, cada una con su apariencia,
		/// y les engancha los manejadores de WorkFlowNew.
		/// </summary>
		private bool LoadViews()
		{
			TraceLogInit("LoadViews", "Cargando vistas");
			string imagesPath = iDeskConstants.GetBaseImagesPath();
			string appearancePath = "";
			try
			{
				myForm = new iDeskForm();
				myForm.Text = translator.Literal("FormCaptionText");
				// las vistas se colocan ya a la medida de la pantalla (Mono ancla sus controles a la
				// medida que tiene el formulario al añadirlas, y sin gestor de ventanas no maximiza),
				// medida que Mono no reescala al mostrarlo
				myForm.AutoScaleMode = AutoScaleMode.None;
				myForm.StartPosition = FormStartPosition.Manual;
				myForm.Bounds = Screen.PrimaryScreen.WorkingArea;
				myForm.WindowState = FormWindowState.Maximized;
				// el cierre que hace Application.Exit al final de CloseApplication no vuelve a preguntar
				myForm.FormClosing += delegate(object sender, FormClosingEventArgs e) { if (e.CloseReason != CloseReason.ApplicationExitCall) OnFormClosing(sender, e); };
				myForm.DeviceChanged += new iDeskForm.delegateDeviceChanged(OnFormDeviceChanged);
				myForm.SizeChanged += new EventHandler(OnFormSizeChanged);

				if (!LoadIDeskToolbar())
					return false;

				appearancePath = iDeskConstants.GetSelectModuleAppearancePath();
				if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", Path.GetFileNameWithoutExtension(appearancePath)));
				oSelectModuleControl = new iDeskSelectModuleControllerNew(imagesPath, translator, (iDeskSelectModuleAppearenceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(iDeskSelectModuleAppearenceNew)), oIDeskToolbarAppearance);
				oSelectModuleControl.CopiasButtonClick   += OnViewSelectModuleControl_CopiasButtonClick;
				oSelectModuleControl.OthersButtonClick   += OnViewSelectModuleControl_OthersButtonClick;
				oSelectModuleControl.LangChanged         += OnViewSelectModuleControl_LangChanged;
				oSelectModuleControl.OpenAlbumClick      += OnViewSelectModuleControl_OpenAlbumClick;
				oSelectModuleControl.ViewOrdersClick     += OnViewSelectModuleControl_ViewOrdersClick;
				oSelectModuleControl.ViewGoBackClick     += OnViewSelectModuleControl_ViewGoBackClick;
				oSelectModuleControl.OpenCartClick       += OnViewSelectModuleControl_OpenCartClick;
				oSelectModuleControl.OpenPriceListClick  += OnViewSelectModuleControl_OpenPriceListClick;
				oSelectModuleControl.LanguageDescriptions = translator.AvailableLanguages;
				oSelectModuleControl.CurrentLang         = translator.SelectedLangCode;
				LoadControl(oSelectModuleControl.Control);

				appearancePath = iDeskConstants.GetPromoAppearancePath();
				oPromoControl = new EmbeddedNavigator.EmbeddedNavigatorControlerNew(imagesPath, translator, (EmbeddedNavigator.EmbeddedNavigatorAppearanceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(EmbeddedNavigator.EmbeddedNavigatorAppearanceNew)));
				oPromoControl.documentComplete   += OnViewPromoControl_DocumentComplete;
				oPromoControl.documentPromoError += OnViewPromoControl_DocumentError;
				oPromoControl.button1Clicked     += OnViewPromoControl_ButtonNextClick;
				LoadControl(oPromoControl.Control);

				appearancePath = iDeskConstants.GetVirtualTPVAppearancePath();
				oVirtualTPVControl = new EmbeddedNavigator.EmbeddedNavigatorControlerNew(imagesPath, translator, (EmbeddedNavigator.EmbeddedNavigatorAppearanceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(EmbeddedNavigator.EmbeddedNavigatorAppearanceNew)));
				oVirtualTPVControl.documentComplete += OnViewVirtualTPV_DocumentComplete;
				oVirtualTPVControl.CancelarTPV      += OnViewVirtualTPV_ButtonCancelarTPV;
				oVirtualTPVControl.button1Clicked   += OnViewVirtualTPV_ButtonNextClicked;
				LoadControl(oVirtualTPVControl.Control);

				appearancePath = iDeskConstants.GetCatalogNavigatorAppearancePath();
				oCatalogNavigatorControl = new iDeskCatalogNavigatorControler(imagesPath, translator, (iDeskCatalogNavigatorAppearance)AppearanceManager.LoadAppearance(appearancePath, typeof(iDeskCatalogNavigatorAppearance)), oIDeskToolbarAppearance, oConfig, bd, oConfig.CurrencyFormat);
				oCatalogNavigatorControl.OpenCartClick      += OnViewCatalogNavigator_OpenCartClick;
				oCatalogNavigatorControl.OpenPriceListClick += OnViewCatalogNavigator_OpenPriceListClick;
				oCatalogNavigatorControl.OnRight1Click      += OnViewCatalogNavigator_ButtonNextClick;
				oCatalogNavigatorControl.OnRight2Click      += OnViewCatalogNavigator_ButtonPreviousClick;
				LoadControl(oCatalogNavigatorControl.Control);

				appearancePath = iDeskConstants.GetSelectFolderAppearancePath();
				oSelectFolderControl = new SelectFolderControllerNew(imagesPath, translator, imgProc, (SelectFolderAppearanceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(SelectFolderAppearanceNew)), SelectPicturesSelectionMode.MultipleSelectMultipleFolders, IDESK_IMAGES_EXTENSIONS_ALLOWED, oIDeskToolbarAppearance);
				oSelectFolderControl.OnRight1Click      += OnViewSelectFolder_ButtonNextClick;
				oSelectFolderControl.OnRight2Click      += OnViewSelectFolder_ButtonPreviousClick;
				oSelectFolderControl.OpenCartClick      += OnViewSelectFolder_OpenCartClick;
				oSelectFolderControl.OpenPriceListClick += OnViewSelectFolder_OpenPriceListClick;
				LoadControl(oSelectFolderControl.Control);

				appearancePath = iDeskConstants.GetCartAppearancePath();
				oCartControl = new iDeskCartControlerNew(imagesPath, translator, (iDeskCartAppearanceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(iDeskCartAppearanceNew)), oMessageBoxControl, oConfig.CurrencyFormat);
				oCartControl.ButtonRight1       += OnViewCart_ButtonNextClick;
				oCartControl.ButtonRight2       += OnViewCart_ButtonPreviousClick;
				oCartControl.CheckLoginPassword += OnViewCart_CheckLoginPassword;
				oCartControl.CheckPromo         += OnViewCart_CheckPromo;
				LoadControl(oCartControl.Control);

				appearancePath = iDeskConstants.GetSummaryAppearancePath();
				oSummaryControl = new iDeskSummaryControlerNew(imagesPath, translator, (iDeskSummaryAppearanceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(iDeskSummaryAppearanceNew)), oConfig.CurrencyFormat);
				oSummaryControl.ButtonRight1     += OnViewSummary_ButtonNextClick;
				oSummaryControl.ButtonRight2     += OnViewSummary_ButtonPreviousClick;
				oSummaryControl.ButtonPrintClick += OnViewSummary_ButtonPrintClick;
				oSummaryControl.SummaryConfirmed += OnViewSummary_SummaryConfirmed;
				LoadControl(oSummaryControl.Control);

				appearancePath = iDeskConstants.GetTermOfUseAppearancePath();
				oTermsOfUseControl = new iDeskTermsOfUseControllerNew(imagesPath, translator, (iDeskTermsOfUseAppearanceNew)AppearanceManager.LoadAppearance(appearancePath, typeof(iDeskTermsOfUseAppearanceNew)));
				oTermsOfUseControl.ButtonRight1 += OnViewTermsOfUse_ButtonNextClick;
				oTermsOfUseControl.ButtonRight2 += OnViewTermsOfUse_ButtonPreviousClick;
				LoadControl(oTermsOfUseControl.Control);

				if (!LoadAlbum() || !LoadGift() || !LoadComposer() || !LoadPrint() || !LoadPrintEditor() || !LoadOrderOutput() || !LoadMoreProducts() || !LoadSendOrderManager())
					return false;
				LoadControl(oPrintControl.Control);
				LoadControl(oPrintEditorControl.Control);
				LoadControl(oOrderOutput.Control);
				LoadControl(oMoreProductsController.Control);

				appearancePath = iDeskConstants.GetDownloadCatalogAppearancePath();
				fenvavik.Catalog.CatalogConfig catalogConfig = new fenvavik.Catalog.CatalogConfig();
				catalogConfig.LabId = (int)myLaboratory.LaboratoryInternalID;
				catalogConfig.LabName = myLaboratory.LaboratoryName;
				catalogConfig.ListProductID = 1;
				catalogConfig.IP = oConfig.CatalogFtpAddress;
				catalogConfig.Port = oConfig.CatalogFTPPort;
				catalogConfig.Login = oConfig.CatalogFtpUser;
				catalogConfig.Password = oConfig.CatalogFtpPsw;
				myCatalog = new fenvavik.Catalog.XmlCatalogManager(catalogConfig, bd, oWSconfig.ProductServicesUrl, oWSconfig.ManagementServicesUrl, oConfig.DealerId, true, iDeskConstants.GetAppDataFolder(), oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
				myCatalog.OnDownloadTemplateEnd += OnDownloadCatalog_DownloadTemplateEnd;
				oDownloadCatalogForm = new fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog(myCatalog, myDealer.DealerCompanyName, translator, (fenvavik.iDeskDownloadCatalog.DownloadCatalogAppearance)AppearanceManager.LoadAppearance(appearancePath, typeof(fenvavik.iDeskDownloadCatalog.DownloadCatalogAppearance)), iDeskConstants.GetDownloadCatalogImagesFolderPath(), true);
				oDownloadCatalogForm.CatalogDownloadEnd += OnViewDownloadCatalog_DownloadEnd;

				if (!LoadMaterialNavigator())
					return false;

				LoadSelectProductData();
				HideViews();
				return true;
			}
			catch (Exception ex)
			{
				string sUserMessage = translator.Literal("MSGNoLoadPersonalView", appearancePath);
				TraceException(ex, "LoadViews", false, sUserMessage);
				ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), ex);
				return false;
			}
		}

		#endregion
	}
}
