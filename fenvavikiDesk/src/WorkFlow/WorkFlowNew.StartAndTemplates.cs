using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using fenvavik.OrderManager;
using fenvavik.OrderModel;
using fenvavik.utils;
using fenvavik.CommonControls;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.iDeskSendOrderManager;
#if !MODE_WITHOUT_NOTICE
#endif
using fenvavik.ODBDManager.OrderTurn;
using fenvavik.PRBDManager.Prizes;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.UpdaterWebServices;
using fenvavik.iDesk.Common;

namespace fenvavik.iDesk
{
	public partial class WorkFlowNew
    {
        #region Shell controller for iDeskSavedAlbums

        #region Open saved Album dialogs
        void OpenSavedAlbumDialog(bool addAlbumMode)
        {
            oSelectFolderControl.Reset();

            iDeskSavedAlbumsNew oSavedAlbumsForm = null;
            try
            {
                myForm.Cursor = Cursors.WaitCursor;

                string[] notAllowedPaths = null;
                ulong[] notAllowedJobIds = null;
                if (myOrder != null && myOrder.JobList.Length > 0)
                {
                    notAllowedPaths = new string[myOrder.JobList.Length];
                    notAllowedJobIds = new ulong[myOrder.JobList.Length];
                    for (int i = 0; i < myOrder.JobList.Length; i++)
                    {
                        if (myOrder.JobList[i].StatusID != 5
                            && myOrder.JobList[i].StatusID != 2)
                        {
                            Job job = myOrder.JobList[i];
                            notAllowedPaths[i] = job.WorkPath;
                            notAllowedJobIds[i] = job.JobID;
                        }
                    }
                }
                if (savedAlbumsAppearance == null)
                {
                    savedAlbumsAppearance = (iDeskSavedaAlbumsAppearance)AppearanceManager.LoadAppearance(fenvavik.iDesk.Common.Constants.iDeskConstants.GetSavedAlbumsAppearancePath(), typeof(iDeskSavedaAlbumsAppearance));
                }

                #region iDeskSavedAlbumsNew
                oSavedAlbumsForm = new iDeskSavedAlbumsNew(fenvavik.iDesk.Common.Constants.iDeskConstants.GetWorkFolderPath(), fenvavik.iDesk.Common.Constants.iDeskConstants.GetDataFolderPath(), translator, imgProc, fenvavik.iDesk.Common.Constants.iDeskConstants.GetSendFolderPath(), bd, oConfig, null, oMessageBoxSaveDialog, addAlbumMode);

                oSavedAlbumsForm.ImagesBasePath = fenvavik.iDesk.Common.Constants.iDeskConstants.GetBaseImagesPath();
                oSavedAlbumsForm.Appearance = savedAlbumsAppearance;
                oSavedAlbumsForm.NotAllowedJobs = null;
                oSavedAlbumsForm.Laboratory = myLaboratory;

                DialogResult res = oSavedAlbumsForm.ShowDialog(myForm);


                if (res == DialogResult.OK)
                {
                    #region Continuar edición o aceptar
                    string selectedPath = oSavedAlbumsForm.selectedPath;
                    if (selectedPath != "")
                    {
                        ulong itemidToContinue = UInt64.MaxValue;
                        bool continueediting = false;
                        if (notAllowedPaths != null)
                        {
                            for (int i=0; i<notAllowedPaths.Length; i++)
                            {
                                if (notAllowedPaths[i] == selectedPath)
                                {
                                    continueediting = true;
                                    itemidToContinue = notAllowedJobIds[i];
                                    break;
                                }
                            }
                        }

                        if (continueediting)
                        {
                            OnViewMoreProducts_ButtonEditJobClick(null, itemidToContinue);
                        }
                        else
                        {
                            UpdateOrderEnvelopeName(oSavedAlbumsForm.selectedPath, myOrder);
                            pathToLoadAlbum = oSavedAlbumsForm.selectedPath;
                            catalogBaseFolder = pathToLoadAlbum;
                            oAlbumControl.SavePath = pathToLoadAlbum;
                            oAlbumControl.CatalogPath = catalogBaseFolder;
                            oAlbumControl.EditJobId = "";
                            mySelection = ModuleSelection.ALBUMCOMPOSERGIFT;
                            OnViewSelectFolder_ButtonNextClick(null, null);
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                TraceException(ex, "OpenSavedAlbumDialog");
            }
            finally
            {
                if (oSavedAlbumsForm != null)
                {
                    oSavedAlbumsForm.Dispose();
                }

                myForm.Cursor = Cursors.Default;
            }
        }
        #endregion
        #endregion

        #region User messages
        private void AlertUserMinimumImages()
        {
            int hAlbumImages = RecomendedRange();
            string sMsg = String.Format(translator.Literal("MSGNeedSelectImage"), hAlbumImages);
            MessageType uType = MessageType.WARNING;
            string sBoton1 = translator.Literal("accept");
            oMessageBoxControl.ShowMessage(myForm, sMsg, uType, sBoton1);

        }

        private bool ShowUserConnectionMessage(string message)
        {
            MessageType uType = MessageType.ERROR;

            string button1 = translator.Literal("accept");
            string button2 = translator.Literal("SendOrderProxyConfig");

            if (DialogResult.Cancel == oMessageBoxControl.ShowMessage(myForm, message, uType, button1, button2))
            {   // Abrir configuración proxy
                iDesk.ProxySettings.ProxySettingsForm proxyForm = new iDesk.ProxySettings.ProxySettingsForm(userConfig, oConfig, oWSconfig, translator);
                if (proxyForm.ShowDialog() == DialogResult.OK)
                {
                    if (proxyForm.ConfigHasChanged && oSendOrderManager != null)
                    {
                        oSendOrderManager.SetUserConfig();
                    }
                    return (proxyForm.ConfigHasChanged);
                }
            }
            return false;
        }
        private void ShowUserErrorMessage(string message, string tip)
        {
            ShowUserErrorMessage(message, tip, null);
        }
        private void ShowUserErrorMessage(string message, string tip, Exception ex)
        {
            ShowUserErrorMessage(message, tip, ex, "", null, null);
        }

        private void ShowUserErrorMessage(string message, string tip, Exception ex, string linktext, string[] linkkeys, string[] linklinks)
        {
            IWin32Window iframe = myForm == null ? oSplashControl.Control : (IWin32Window)myForm;

            {
                if (oConfig == null || oConfig.SendAutomaticErrorMail || oMessageBoxError == null)
                {
                    if (myForm != null)
                        myForm.Cursor = Cursors.WaitCursor;

                    SendErrorMail(message, ex);

                    if (myForm != null)
                        myForm.Cursor = Cursors.Default;
                }
                else
                {
                    if (oMessageBoxError != null)
                    {
                        oMessageBoxError.ShowNotifyButton = true;
                    }
                }
            }

            string sBoton1 = "Accept";
            string sCaption = "Error";
            if (translator != null)
            {
                sBoton1 = translator.Literal("accept");
                sCaption = translator.Literal("DowloadCatatalog_CaptionNoConnection");
            }

            if (oMessageBoxError != null)
            {
                oMessageBoxError.ShowErrorMessage(iframe, message, tip, ex, MessageType.ERROR, sBoton1, "", linktext, linkkeys, linklinks);
            }

            else MessageBox.Show(iframe, message, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region utils

        void StartIDesk(bool promoloaded)
        {
            if (oSplashControl != null)
            {
                HideView_Splash();
            }

            bool previousDuplicateOrder = startsduplicateorder;
            startsduplicateorder = promoloaded; //if true we will not show SELECT_PRODUCT form
            if (!promoloaded)
            {
                ShowSelectProduct();

            }
            ShowIDeskForm();

            DoLoadCatalog();

            if (previousDuplicateOrder && !promoloaded)
            {
                startsduplicateorder = false;
                TraceLog("ShowView", "Abriendo SelectModule con carrito publicado -> Se abrirá el carrito");
                OnViewSendOrderManager_ButtonDuplicateOrderClick(this, new ManageOrderEventArgs(myOrder));
                return;
            }
            startsduplicateorder = previousDuplicateOrder;

            SetRestrictedCollectionStatus();
            if (!bIsOffline)
            {
                //cuando estas offline, no muestras ningún tipo de mensaje
                if (!bInternet || !remotemanageravailable)
                {
                    // Si el iDesk tiene pagos sin internet desactivar la opcion olvidarse del CD    
                    if (ExistePagoSinInternet()) this.ChangeModeToCD();

                    string message = this.GetConnectionLimitedMessage();
                    this.ShowUserConnectionMessage(message);
                }
            }
      
            bool bFoundPending = dbOrderManager.PendingOrders();
            if (bFoundPending)
            {
                if (!bFirstTime)
                {
                    bFirstTime = true;
                    string text1 = translator.Literal("MsgPendingOrderPaid");
                    oMessageBoxControl.ShowMessage(myForm, text1, MessageType.INFORMATION, translator.Literal("accept"));
                    oSendOrderManager.StartSendOrder();
                    oSendOrderManager.Show();
                }
                else
                {
                    oSendOrderManager.StartSendOrder();
                }
            }
            else
            {
                ArrayList aPedidoList = null;
                bool bOrdersNoPagados = dbOrderManager.HasPendingOrdersToPaid(ref aPedidoList);

                if (bOrdersNoPagados)
                {
                    String aPedidosString = "";
                    for (int pedidoNoPagadoIndex = 0; pedidoNoPagadoIndex < aPedidoList.Count; pedidoNoPagadoIndex++)
                    {
                        aPedidosString += aPedidoList[pedidoNoPagadoIndex];
                        if (pedidoNoPagadoIndex < aPedidoList.Count - 1)
                        {
                            aPedidosString += ", ";
                        }
                    }

                    String literal = translator.Literal("MsgPendingPagoDiferido1", aPedidosString);
                    if (aPedidoList.Count > 1)
                    {
                        literal = translator.Literal("MsgPendingPagoDiferidoN", aPedidosString);
                    }

                    oMessageBoxControl.ShowMessage(myForm, literal, MessageType.INFORMATION, translator.Literal("accept"));
                }

                oSendOrderManager.StartSendOrder();

                if (bOrdersNoPagados)
                {
                    oSendOrderManager.Show();    
                }
            }

            if (oMaterialNavigatorController != null) oMaterialNavigatorController.StartDownloaderManager();
        }

        string GetConnectionLimitedMessage()
        {
            string message = translator.Literal("MSGNoInternetModeInfo");

            if (ExistePagoSinInternet())
            {
                if (internetavailable && !remotemanageravailable)
                {
                    message = translator.Literal("MSGNoServerModeInfoPagoConCD");
                }
                else
                {
                    message = translator.Literal("MSGNoInternetModeInfoPagoConCD");
                }
            }
            else
            {
                if (internetavailable && !remotemanageravailable)
                {
                    message = translator.Literal("MSGNoServerModeInfo");
                }
                else
                {
                    message = translator.Literal("MSGNoInternetModeInfo");
                }
            }
            return message;
        }

        bool OpenStartPromoPage()
        {
            myDealer.DealerPromoURL = "";
            if (configRM != null && configRM.PromoURL != null && configRM.PromoURL != String.Empty) myDealer.DealerPromoURL = configRM.PromoURL;

            if (myDealer.DealerPromoURL != "" && internetavailable)
            {
                try
                {
                    oPromoControl.ShowInfo = false;
                    oPromoControl.GetParameters = "";
                    oPromoControl.PostParameters = "";
                    oPromoControl.CancelButtonVisible = false;
                    oPromoControl.Url = myDealer.DealerPromoURL.Replace("\\\\", "\\");
                    if (oPromoControl.Url.IndexOf("file:") != -1)
                    {
                        string localwelcome = iDeskConstants.GetDataFolderPath() + "welcome.htm";
                        if (File.Exists(localwelcome))
                        {
                            oPromoControl.Url = localwelcome;
                        }
                    }
                    TraceLog("OpenStartPromoPage", "Cargando página de promo: {0}", oPromoControl.Url);
                    ShowView(oPromoControl);
                    oPromoControl.Load(false);
                    return true;
                }
                catch (Exception ex)
                {
                    TraceException(ex, "OpenStartPromoPage", "No se ha podido cargar la página de promo: ", oPromoControl.Url);
                }
            }

            return false;
        }


        private void DoOrdersMaintenance()
        {
        }

        private bool HasValidSavedAlbum(string orderdir)
        {
            bool validalbum = false;
            if (File.Exists(orderdir + @"\order.xml"))
            {
                if (File.Exists(orderdir + @"\album.xml"))
                {
                    try
                    {
                        fenvavik.OrderModel.Order order = (fenvavik.OrderModel.Order)fenvavik.utils.ConfigManager.Load(orderdir + @"\order.xml", "ORDER_FILE_KEY_PLACEHOLDER", typeof(fenvavik.OrderModel.Order));
                        validalbum = true;
                    }
                    catch
                    {
                    }
                }
            }
            return validalbum;
        }

        private bool HasValidIOF(string orderdir)
        {
            bool validorder = false;
            string iofpath = orderdir + @"\iof.xml";
            if (File.Exists(iofpath))
            {
                try
                {
                    fenvavik.OrderManager.OrderManager.loadIOF3(iofpath, "", false);
                    validorder = true;

                }
                catch
                {
                }
            }
            return validorder;
        }
        #endregion


        void LoadSelectModuleData()
        {
            oSelectModuleControl.Prints = myPrints;
            oSelectModuleControl.Albums = oAlbumList;
            oSelectModuleControl.Compositions = oCompList;
            oSelectModuleControl.Gifts = oGiftList;
            oSelectModuleControl.Localize();
        }

        void UpdateOrderEnvelopeName(string albumpath, fenvavik.OrderModel.Order order)
        {
            if (order == null)
                return;
            if (System.IO.Directory.Exists(albumpath))
            {
                fenvavik.OrderModel.Order jobOrder = null;
                try
                {
                    jobOrder = (fenvavik.OrderModel.Order)fenvavik.utils.ConfigManager.Load(Path.Combine(albumpath, "order.xml"), typeof(fenvavik.OrderModel.Order));
                }
                catch
                {
                    try
                    {
                        jobOrder = (fenvavik.OrderModel.Order)fenvavik.utils.ConfigManager.Load(Path.Combine(albumpath, "order.xml"), "ORDER_FILE_KEY_PLACEHOLDER", typeof(fenvavik.OrderModel.Order));
                    }
                    catch
                    {
                    }
                }
                if (jobOrder != null && jobOrder.EnvelopeName != null && jobOrder.EnvelopeName != String.Empty)
                {
                    order.EnvelopeName = jobOrder.EnvelopeName;
                }
            }
        }

        void OpenOrderCart()
        {
            oMoreProductsController.Order = myOrder;
            ShowView(oMoreProductsController);
        }

        private bool ProductTemplateExists(Product product, out string templatefilepath)
        {
            bool productfound = false;
            templatefilepath = "";

            try
            {
                if (product is Album)
                {
                    templatefilepath = ((Album)product).Path;
                }
                else if (product is Gift)
                {
                    templatefilepath = ((Gift)product).Path;
                }
                else if (product is Composition)
                {
                    templatefilepath = ((Composition)product).Path;
                }

                if (templatefilepath != "") productfound = File.Exists(templatefilepath);
            }
            catch
            {
            }
            return productfound;
        }

        void RunCheckTemplate()
        {
            bool result = true;
            bool doesrequiredownloadtemplate = false;
            bool isdefaulttemplate = false;
            string ftpfoldertemplate = "";
            Product product;

            try
            {
                product = IDeskWaitForm.GetParam(0) as Product;

                if (userConfig.UseProxyServer || (new fenvavik.utils.CheckRequeriments.Objects.CheckInternet()).checkInternet(oConfig.CatalogFtpAddress))
                {
                    TraceLog("RunCheckTemplate", "Chequeo plantilla: Internet OK");
                    doesrequiredownloadtemplate = true;

                    try
                    {
                        ftpfoldertemplate = myCatalog.MustDownloadTemplate(product, out isdefaulttemplate);
                        TraceLog("RunCheckTemplate", "Chequeo plantilla: Carpeta FTP {0}, Debe descargar: {1}", ftpfoldertemplate, isdefaulttemplate);
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        TraceException(ex, "RunCheckTemplate", false, "No se puede descargar la plantilla excepción no controlada");
                    }
                }
                else
                {
                    TraceLog("RunCheckTemplate", "Chequeo plantilla: No se detecta internet");
                }
            }
            catch (Exception ex)
            {
                result = false;
                TraceException(ex, "RunCheckTemplate", false, "No se ha podido plantilla error inesperado");
            }
            finally
            {
                IDeskWaitForm.SetResults(
                    doesrequiredownloadtemplate,
                    isdefaulttemplate,
                    ftpfoldertemplate);
                IDeskWaitForm.Stop(result);
            }
        }

        void RunDownloadTemplate()
        {
            bool result = false;
            string filetodownload = "";
            string filetodownloadtodestpath = "";

            try
            {
                filetodownload = IDeskProgressTemplateForm.GetParam(0) as string;
                filetodownloadtodestpath = IDeskProgressTemplateForm.GetParam(1) as string;
                this.literalDescargando = IDeskProgressTemplateForm.GetParam(2) as string;

                TraceLog("RunDownloadTemplate", "Se procede a descargar plantilla FTP: {0} en el destino: {1}", filetodownload, filetodownloadtodestpath);

                ftp = new fenvavik.utils.FTP.FTPFactory();

                ftp.setRemoteHost(oConfig.CatalogFtpAddress);
                ftp.setRemotePass(oConfig.CatalogFtpPsw);
                ftp.setRemoteUser(oConfig.CatalogFtpUser);
                ftp.setRemotePort(oConfig.CatalogFTPPort);

                ftp.OnDownloadFile += new fenvavik.utils.FTP.FTPFactory.OnDownloadProgress(OnDownloadTemplate_Progress);
                ftp.OnCancelled += new fenvavik.utils.FTP.FTPFactory.OnUploadCancelled(OnDownloadTemplate_Cancelled);
                tmrDwnTemplateProgress = new System.Timers.Timer();
                tmrDwnTemplateProgress.Elapsed += new System.Timers.ElapsedEventHandler(OnDownloadTemplateTimer_Tick);
                tmrDwnTemplateProgress.Interval = 100;
                templatedownloadedbytes = 0;
                templatedcancelled = false;

                ftp.login();

                templatebytes = ftp.getFileSize(filetodownload);

                tmrDwnTemplateProgress.Enabled = true;
                tmrDwnTemplateProgress.Start();

                ftp.download(filetodownload, filetodownloadtodestpath, false);

                if (!templatedcancelled)
                {
                    TraceLog("RunDownloadTemplate", "Descarga finaliza OK");
                    result = true;
                }
                else
                {
                    TraceLog("RunDownloadTemplate", "Descarga cancelada");
                }

            }
            catch (Exception ex)
            {
                if (templatecancelling) templatedcancelled = true;
                TraceException(ex, "RunDownloadTemplate", false);
            }
            finally
            {
                if (tmrDwnTemplateProgress != null)
                {
                    tmrDwnTemplateProgress.Stop();
                    tmrDwnTemplateProgress.Dispose();
                    tmrDwnTemplateProgress = null;
                }
                if (!result)
                {
                    try
                    {
                        if (File.Exists(filetodownloadtodestpath))
                        {
                            File.Delete(filetodownloadtodestpath);
                        }
                    }
                    catch
                    {
                    }
                }
                IDeskProgressTemplateForm.SetResults(templatedcancelled);
                IDeskProgressTemplateForm.Stop(result);
            }
        }

        private void OnDownloadTemplate_Progress(int iProgress, string strFile)
        {
            templatedownloadedbytes += iProgress;
        }
        private void OnDownloadTemplate_Cancelled()
        {
            templatedcancelled = true;
        }

        private void OnDownloadTemplateTimer_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool bAborted = false;

            tmrDwnTemplateProgress.Enabled = false;
            try
            {
                int percent = (int)(templatebytes == 0 ? 0 : (templatedownloadedbytes * 100 / (double)templatebytes));
                IDeskProgressTemplateForm.Progress = percent;
                if (percent > 0)
                {
                    string message = "";
                    if (this.literalDescargando != null)
                    {
                        message = String.Format(this.literalDescargando,
                            fenvavik.utils.Strings.FormatSize((ulong)templatedownloadedbytes, null, 2, true),
                            fenvavik.utils.Strings.FormatSize((ulong)templatebytes, null, 2, true)
                            );
                    }
                    else
                    {
                        message = String.Format("{0}/{1}",
                            fenvavik.utils.Strings.FormatSize((ulong)templatedownloadedbytes, null, 2, true),
                            fenvavik.utils.Strings.FormatSize((ulong)templatebytes, null, 2, true)
                            );
                    }
                    IDeskProgressTemplateForm.Message = message;
                }

                templatecancelling = IDeskProgressTemplateForm.Cancelled;

                if (!templatedcancelled && templatecancelling)
                {
                    TraceLog("OnDownloadTemplateTimer_Tick", "Usuario pulsa CANCELAR descarga plantilla");
                    templatedcancelled = true;
                    startcanceldelay = Environment.TickCount;
                    ftp.CancelFTPTransfer();//dispara catchs y finalizara con templatedcancelled = true
                }

                if (templatedcancelled && Environment.TickCount - startcanceldelay > 3000)
                {
                    TraceLog("OnDownloadTemplateTimer_Tick", "Han pasado 3 segundos y no se puede cancelar descarga, se procede a ABORTAR");
                    bAborted = true;
                    startcanceldelay = 0;
                    //en vez de usar AbortThread, se ejecutaría una llamada menos compleja de abortado
                    IDeskProgressTemplateForm.AbortProgress();
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "OnDownloadTemplateTimer_Tick", false);
            }
            finally
            {
                if (!bAborted) tmrDwnTemplateProgress.Enabled = true;
            }
        }

        private bool DownloadProductTemplate(Product product)
        {
            TraceLog("DownloadProductTemplate", "Se va a proceder a descargar del RM la plantilla del producto[{0}]: Codigo: {1} Nombre: {2} Descripcion: {3}",
                product.IDProducto,
                product.CodigoProducto,
                product.Nombre,
                product.Descripcion);

            if (this.oConfig.UseWebService && bInternet)
            {
                /////////////////////
                //CHEQUEO DE INTERNET
                IDeskWaitForm.ShowTitle = true;
                IDeskWaitForm.ShowMessage = false;
                IDeskWaitForm.ShowCancelButton = false;
                bool internetChecked;
                bool requireownload;
                string ftpFolderTemplate;
                IDeskWaitForm.Start(myForm, translator.Literal("CartGenChecking"),
                    new fenvavik.CommonControls.WaitProcess(RunCheckTemplate), product);

                internetChecked = (bool)IDeskWaitForm.GetResults(0);
                requireownload = (bool)IDeskWaitForm.GetResults(1);
                ftpFolderTemplate = (string)IDeskWaitForm.GetResults(2);


                if (internetChecked)
                {
                    try
                    {
                        if (requireownload && ftpFolderTemplate != "")
                        {
                            string catalogFolderpath = Path.GetDirectoryName(iDeskConstants.GetCatalogoPath(this.oConfig.UseWebService));
                            string defCatalogFolder = iDeskConstants.GetCatalogoFolder();

                            string destFileTemplatePath = Path.Combine(catalogFolderpath, defCatalogFolder + ftpFolderTemplate);

                            try
                            {
                                if (File.Exists(destFileTemplatePath)) File.Delete(destFileTemplatePath);
                            }
                            catch
                            {
                            }

                            String destFileTemplate = "";
                            if (product is Album)
                            {
                                destFileTemplate = ((Album)product).PathMiniatura;
                            }
                            else if (product is Composition)
                            {
                                destFileTemplate = ((Composition)product).PathMiniatura;
                            }
                            else if (product is Gift)
                            {
                                destFileTemplate = ((Gift)product).PathMiniatura;
                            }

                            /////////////////
                            //EMPIEZA DESCARGA

                            IDeskProgressTemplateForm.ShowTitle = true;
                            IDeskProgressTemplateForm.ShowMessage = true;
                            IDeskProgressTemplateForm.ShowCancelButton = true;
                            IDeskProgressTemplateForm.ProductNombre = product.Nombre;
                            IDeskProgressTemplateForm.ProductPathMiniatura = destFileTemplate;
                            IDeskProgressTemplateForm.Start(myForm, translator.Literal("BtnCancel"), translator.Literal("FormCaptionText"), translator.Literal("SendFtpConectando"),
                                new fenvavik.CommonControls.ProgressTemplateProcess(RunDownloadTemplate), 
                                ftpFolderTemplate, destFileTemplatePath, translator.Literal("DownloadProgressText"));
                            if (IDeskProgressTemplateForm.ProcessResult)
                            {
                                SetProductTemplateAsDownloaded(product);
                            }
                            else
                            {
                                bool userwantstocancel = (bool)IDeskProgressTemplateForm.GetResults(0);

                                if (userwantstocancel)
                                {
                                    TraceError("DownloadProductTemplate", "No descarga plantilla el usuario ha cancelado");
                                    return false;
                                }
                                else
                                {
                                    //Se ha producido error durante la descarga
                                    TraceError("DownloadProductTemplate", "No descarga plantilla, se ha producido un error");
                                    oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGErrorDownloadingTemplate"), MessageType.ERROR, translator.Literal("accept"));
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            TraceLog("DownloadProductTemplate", "No descarga plantilla porque no es necesario -> Ya está descargada");
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceException(ex, "DownloadProductTemplate", false, "No se puede descargar la plantilla excepción no controlada");
                        oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGErrorDownloadingTemplate"), MessageType.ERROR, translator.Literal("accept"));
                        return false;
                    }
                }
                else
                {
                    string templatefilepath;

                    bool productfound = ProductTemplateExists(product, out templatefilepath);

                    if (!productfound)
                    {
                        TraceError("DownloadProductTemplate", "iDesk ONLINE con internet falla el chequeo de conexión -> El fichero de la plantilla no está disponible: {0}", templatefilepath);
                        oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGErrorDownloadingTemplate"), MessageType.ERROR, translator.Literal("accept"));
                        return false;
                    }
                }
            }
            else
            {
                TraceLog("DownloadProductTemplate", "No hace falta descargar la plantilla, es OFFLINE {0} o bien ha arrancado sin internet {1}", this.oConfig.UseWebService, bInternet);
                
                string templatefilepath;

                bool productfound = ProductTemplateExists(product, out templatefilepath);

                if (!productfound)
                {
                    TraceError("DownloadProductTemplate", "El fichero de la plantilla no está disponible en el disco: {0}", templatefilepath);
                    oMessageBoxControl.ShowMessage(myForm, translator.Literal("SelectProductTemplateNotAvailable"), MessageType.ERROR, translator.Literal("accept"));
                    return false;
                }
            }
            
            return true;
        }
        private void ReleaseOLDAlbumInfo()
        {
            if (infosNewAlbum != null)
            {
                Array.Clear(infosNewAlbum, 0, infosNewAlbum.Length);
                infosNewAlbum = null;
            }
        }

        #region paso de parámetros
        fenvavik.ProductModel.Price[] GetProductPriceList(Product product)
        {
            string sCodigoProducto = product.CodigoProducto;
            uint iIDProducto = product.IDProducto;
            fenvavik.ProductModel.Price[] prices;
            PrizeControl priceControl = new PrizeControl(bd);
            prices = priceControl.findPrizesByProductCode(sCodigoProducto);

            if (prices == null)
            {
                TraceError("GetProductPriceList", "No se ha encontrado en la BBDD el precio para el producto: Código:{0} Nombre: {1}", product.CodigoProducto, product.Nombre);

                try
                {
                    var priceControlWS = new fenvavik.ProductWebServices.ProductWebServices(this.oWSconfig.ProductServicesUrl, this.oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    prices = priceControlWS.getPrizesByProductAndDealer(iIDProducto, (uint)this.oConfig.DealerId);
                }
                catch
                {
                    TraceError("GetProductPriceList", "No se podido obtener el precio del RemoteManager para el producto: Código:{0} Nombre: {1}", product.CodigoProducto, product.Nombre);
                    prices = null;
                }

                if (prices == null)
                {
                    TraceError("GetProductPriceList", "No se ha encontrado en el RemoteManager el precio para el producto: Código:{0} Nombre: {1}", product.CodigoProducto, product.Nombre);
                    prices = new fenvavik.ProductModel.Price[1];
                    prices[0] = new fenvavik.ProductModel.Price();
                    prices[0].PriceFrom = 1;
                    prices[0].PriceID = 1;
                    prices[0].PriceTo = 999;
                    prices[0].PriceValue = "0";
                    prices[0].PriceNumericalValue = 0;
                    prices[0].BillingMode = default(enumBilling);
                }
            }

            return prices;
        }
        #endregion

        void CreateCatalogFolder(string workpath)
        {
            catalogBaseFolder = workpath + "\\" + DateTime.Now.ToString("yyMMddHHmmss");
            if (!Directory.Exists(catalogBaseFolder))
            {
                Directory.CreateDirectory(catalogBaseFolder);
            }

            string originalFolder = Path.Combine(catalogBaseFolder, "ORIGINAL");
            if (!Directory.Exists(originalFolder))
            {
                Directory.CreateDirectory(originalFolder);
            }

            string screenFolder = Path.Combine(catalogBaseFolder, "SCREEN");
            if (!Directory.Exists(screenFolder))
            {
                Directory.CreateDirectory(screenFolder);
            }

            string stampFolder = Path.Combine(catalogBaseFolder, "STAMP");
            if (!Directory.Exists(stampFolder))
            {
                Directory.CreateDirectory(stampFolder);
            }
            else if (oCompControl.WorkPath != "" && myComposition != null)
            {
                foreach (string file in Directory.GetFiles(screenFolder))
                {
                    File.Delete(file);
                }
            }
            else if (oGiftControl.WorkPath != "" && myGift != null)
            {
                foreach (string file in Directory.GetFiles(screenFolder))
                {
                    File.Delete(file);
                }
            }
        }

    }
}
