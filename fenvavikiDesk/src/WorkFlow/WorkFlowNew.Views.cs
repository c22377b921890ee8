/*
 * Builds the workflow's view controllers during startup and attaches this class's handlers to
 * their events. Each bool Load method first updates the optional splash text. It then builds an
 * appearance, either set in code (album, gift, composer) or read from an appearance file through
 * AppearanceManager and cast to the expected type. Finally it stores a new controller in a shared
 * field and subscribes to its events. Failures are traced, shown to the user with a reinstall hint
 * and returned as false, leaving the caller to act on the result. The price list opens in the
 * default browser or in a lazily created form, and HideViews hides a fixed set of controller
 * fields.
 */
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Constants;
using PhotoProducts.Albums;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Controlador de alto nivel en el Navegador.
    /// </summary>
    public partial class WorkFlowNew
    {
        #region Load views

        /// <summary>
        /// Builds the album controller from an appearance and localization set up in code, with no
        /// appearance file. Returns true once oAlbumControl exists and its StateChanged is wired,
        /// or false if any step inside the try throws, including creating the logs folder.
        /// </summary>
        private bool LoadAlbum()
        {
            TraceLogInit("LoadAlbum", "Cargando vista: Album");

            // The splash is optional: when oSplashControl is null the progress text is skipped and
            // loading goes on unchanged.
            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", "Album"));

            // The try also covers creating the logs directory, so a failure to create it is
            // reported to the user like any other view load failure.
            try
            {
                // Crear el directorio de logs si no existe
                if (!System.IO.Directory.Exists(iDeskConstants.GetAlbumLogsPath())) System.IO.Directory.CreateDirectory(iDeskConstants.GetAlbumLogsPath());

                // Cargar la apariencia
                var appearance = new PhotoProducts.Albums.iDeskAlbumAppearance();

                // Establecer la apariencia
                appearance.CodecsFolder           = iDeskConstants.GetLeadtoolsPath();
                // Every folder comes from iDeskConstants, so the album view reads material, writes
                // logs and resolves images in the same locations the rest of the application uses.
                appearance.MaterialFolder         = iDeskConstants.GetAlbumMaterialPath();
                appearance.LogFolder              = iDeskConstants.GetAlbumLogsPath();
                appearance.ImagesBasePath         = iDeskConstants.GetBaseImagesPath();
                appearance.AppearanceBasePath     = iDeskConstants.GetDataFolderPath();
                appearance.DefaultTextFrameFont   = oConfig.DefaultFont;
                // Unlike the gift and composer views, the album appearance also gets a default
                // text frame font from oConfig, product dimensions shown as a tip, and preflight
                // settings.
                appearance.ProductDimensionsAsTip = true;
                // PreFlightEnabled and PreFlightLevel are strings on this appearance type, so the
                // values are given as text ("true", "error") rather than as a bool or enum.
                appearance.PreFlightEnabled       = "true";

                // The preflight path is a PreFlight folder beside the running executable: an
                // executable in <install> gives <install>\PreFlight, whatever the current working
                // directory is.
                appearance.PreFlightExePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "PreFlight");
                appearance.PreFlightLevel   = "error";

                // Establecer la localización 
                var localization = new PhotoProducts.Albums.iDeskAlbumLocalization
                {
                    LanguageFolder = iDeskConstants.GetAlbumLanguagesPath(),
                    LanguageCode   = translator.SelectedLangCode,
                    CurrencyFormat = oConfig.CurrencyFormat
                };

                // The controller receives appearance and localization in its constructor, so both
                // must be fully set before this line. Changing a property afterwards is not
                // covered by this code.
                oAlbumControl = new PhotoProducts.Albums.iDeskAlbumControler(appearance, localization);
                // The handler is attached after construction, so any StateChanged raised while the
                // constructor runs cannot reach OnViewAlbum_StateChanged.
                oAlbumControl.StateChanged += OnViewAlbum_StateChanged;

                return true;
            }
            catch (System.Exception eException)
            {
                // The first message is fixed English text. Only the second line, MSGReinstallApp,
                // goes through the translator.
                string sUserMessage = "Unable to load view LoadAlbum";
                TraceException(eException, "LoadAlbum", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return false;
            }

        }

        /// <summary>
        /// Follows the same steps as LoadAlbum for the gift view, storing the controller in
        /// oGiftControl. It omits the album-only font, tip and preflight settings and returns true
        /// on success, false after reporting any exception.
        /// </summary>
        private bool LoadGift()
        {
            TraceLogInit("LoadGift", "Cargando vista: Gift");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", "Gift"));

            try
            {
                // Crear el directorio de logs si no existe
                if (!System.IO.Directory.Exists(iDeskConstants.GetGiftLogsPath())) System.IO.Directory.CreateDirectory(iDeskConstants.GetGiftLogsPath());
 
                // Cargar la apariencia
                iDeskGiftAppearance oAppearance = new iDeskGiftAppearance();

                // Establecer la apariencia
                oAppearance.CodecsFolder = iDeskConstants.GetLeadtoolsPath();
                // Material, logs and language folders are the gift-specific ones. Codecs, base
                // images and data folders are shared with the album and composer views.
                oAppearance.MaterialFolder = iDeskConstants.GetGiftMaterialPath();
                oAppearance.LogFolder = iDeskConstants.GetGiftLogsPath();
                oAppearance.ImagesBasePath = iDeskConstants.GetBaseImagesPath();
                oAppearance.AppearanceBasePath = iDeskConstants.GetDataFolderPath();

                // Establecer la localización 
                iDeskGiftLocalization oLocalization = new iDeskGiftLocalization();
                oLocalization.LanguageFolder = iDeskConstants.GetGiftLanguagesPath();
                oLocalization.LanguageCode = translator.SelectedLangCode;
                oLocalization.CurrencyFormat = oConfig.CurrencyFormat;

                // Appearance and localization are complete before construction, as for the album
                // controller. The explicit iDeskGiftStateEventHandler delegate on the next line is
                // equivalent to the method group form used in LoadAlbum.
                oGiftControl = new iDeskGiftControler(oAppearance, oLocalization);
                oGiftControl.StateChanged += new iDeskGiftStateEventHandler(OnViewGift_StateChanged);

                return true;
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view LoadGift";
                TraceException(eException, "LoadGift", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return false;
            }
        }

        /// <summary>
        /// Same sequence as LoadGift for the composer view, storing the controller in oCompControl
        /// and wiring OnViewComposer_StateChanged. Returns false after tracing and showing any
        /// exception from the directory, appearance or constructor steps.
        /// </summary>
        private bool LoadComposer()
        {
            TraceLogInit("LoadComposer", "Cargando vista: Composer");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", "Composer"));

            try
            {
                // Crear el directorio de logs si no existe
                if (!System.IO.Directory.Exists(iDeskConstants.GetComposerLogsPath())) System.IO.Directory.CreateDirectory(iDeskConstants.GetComposerLogsPath());

                // Cargar la apariencia
                iDeskComposerAppearance oAppearance = new iDeskComposerAppearance();

                // Establecer la apariencia
                oAppearance.CodecsFolder = iDeskConstants.GetLeadtoolsPath();
                oAppearance.MaterialFolder = iDeskConstants.GetComposerMaterialPath();
                oAppearance.LogFolder = iDeskConstants.GetComposerLogsPath();
                oAppearance.ImagesBasePath = iDeskConstants.GetBaseImagesPath();
                oAppearance.AppearanceBasePath = iDeskConstants.GetDataFolderPath();

                // Establecer la localización 
                iDeskComposerLocalization oLocalization = new iDeskComposerLocalization();
                oLocalization.LanguageFolder = iDeskConstants.GetComposerLanguagesPath();
                oLocalization.LanguageCode = translator.SelectedLangCode;
                oLocalization.CurrencyFormat = oConfig.CurrencyFormat;

                oCompControl = new iDeskComposerControler(oAppearance, oLocalization);
                oCompControl.StateChanged += new iDeskComposerStateEventHandler(OnViewComposer_StateChanged);

                return true;
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view LoadComposer";
                TraceException(eException, "LoadComposer", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return false;
            }
        }
        

        /// <summary>
        /// Loads the print view appearance from its file, builds oPrintControl with translator,
        /// image processor, message box and configuration, and copies print defaults from oConfig
        /// onto it. It also resets the hashtables the print workflow keeps. Returns false on either
        /// an appearance load failure or any later exception.
        /// </summary>
        private bool LoadPrint()
        {
            TraceLogInit("LoadPrint", "Cargando vista: Print");

            // The label passes the appearance path through GetFileNameWithoutExtension twice, so a
            // file named Print.appearance.xml shows as Print. With a single dot the second call
            // changes nothing.
            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetFileNameWithoutExtension(iDeskConstants.GetPrintAppearancePath()))));

            try
            {
                // Cargar la apariencia
                iDeskPrintAppearanceNew oAppearance;
                // The inner try separates a bad or missing appearance file from other failures. It
                // shows the translated MSGNoLoadPersonalView message with the file path and
                // returns false before any controller is created.
                try
                {
                    // LoadAppearance takes the target type, and the result is then cast. A result
                    // of another type throws InvalidCastException inside this inner try and is
                    // reported the same way as a missing file.
                    oAppearance = (iDeskPrintAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetPrintAppearancePath(),
                                                                                         typeof(iDeskPrintAppearanceNew));
                }
                catch (System.Exception exc)
                {
                    string sUserMessage2 = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetPrintAppearancePath());
                    TraceException(exc, "LoadPrint", false, sUserMessage2);
                    ShowUserErrorMessage(sUserMessage2, translator.Literal("MSGReinstallApp"), exc);
                    return (false);
                }

                // Instanciar el controlador
                oPrintControl = new iDeskPrintControllerNew(iDeskConstants.GetBaseImagesPath(),
                                                            translator,
                                                            imgProc,
                                                            oAppearance,
                                                            oMessageBoxControl,
                                                            oConfig.CurrencyFormat,
                                                            softwareConfig);
                
                // These defaults are copied once at load time. A later change to oConfig does not
                // reach the controller unless these properties are set again.
                oPrintControl.AllowUserManualAdjust          = oConfig.AllowUserManualAdjust;
                oPrintControl.DefaultPrintAdjustMode         = oConfig.DefaultPrintAdjustMode;
                oPrintControl.DefaultNumberOfCopies          = oConfig.PrintsNumberOfCopies;
                oPrintControl.Extensions                     = IDESK_IMAGES_EXTENSIONS_ALLOWED;
                // ButtonRight1 is the forward action (next) and ButtonRight2 the backward one
                // (previous). The same pairing is used for the more-products controller below.
                oPrintControl.ButtonRight1                  += OnViewPrint_ButtonNextClick;
                oPrintControl.ButtonRight2                  += OnViewPrint_ButtonPreviousClick;
                oPrintControl.ElementEditClick              += OnViewPrint_ElementEditClick;

                // The four hashtables are replaced with empty ones here, so calling LoadPrint
                // again discards any prices, prints or images they held. Code using them after
                // this point starts from empty tables.
                hashPrices           = new System.Collections.Hashtable();
                hashPrints           = new System.Collections.Hashtable();
                hashImages           = new System.Collections.Hashtable();
                hashImagesPersistant = new System.Collections.Hashtable();

                return(true);
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view LoadPrint";
                TraceException(eException, "LoadPrint", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return(false);
            }
        }

        /// <summary>
        /// Loads the print editor appearance from file and builds oPrintEditorControl, then wires
        /// its navigation and editing buttons. Returns false when the appearance cannot be loaded
        /// or any later step throws.
        /// </summary>
        private bool LoadPrintEditor()
        {
            TraceLogInit("LoadPrintEditor", "Cargando vista: PrintEditor");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", System.IO.Path.GetFileNameWithoutExtension(iDeskConstants.GetPrintEditorAppearancePath())));

            try
            {
                // Cargar la apariencia
                iDeskPrintEditorAppearance oAppearance;
                try
                {
                    // The editor appearance is cast directly to iDeskPrintEditorAppearance. A
                    // wrong type or unreadable file is caught below and ends the method with
                    // false.
                    oAppearance = (iDeskPrintEditorAppearance)AppearanceManager.LoadAppearance(iDeskConstants.GetPrintEditorAppearancePath(), typeof(iDeskPrintEditorAppearance));
                }
                catch (System.Exception exc)
                {
                    string sUserMessage2 = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetPrintEditorAppearancePath());
                    TraceException(exc, "LoadPrintEditor", false, sUserMessage2);
                    ShowUserErrorMessage(sUserMessage2, translator.Literal("MSGReinstallApp"), exc);
                    return(false);
                }

                // Instanciar el controlador
                oPrintEditorControl = new iDeskPrintEditorControlerNew(iDeskConstants.GetBaseImagesPath(),
                                                                       translator,
                                                                       oAppearance,
                                                                       oMessageBoxControl,
                                                                       softwareConfig);
                // ImagesBasePath and Appearance are assigned as properties with the same values
                // already given to the constructor.
                oPrintEditorControl.ImagesBasePath = iDeskConstants.GetBaseImagesPath();
                oPrintEditorControl.Appearance     = oAppearance;

                // Volver, Guardar, Mas and Menos are events of the controller's view object, while
                // Anterior and Siguiente belong to the controller itself. A new handler must be
                // attached to the object that raises the event.
                oPrintEditorControl.view.OnVolverClick    += OnViewPrintEditor_ButtonVolverClick;
                oPrintEditorControl.view.OnGuardarClick   += OnViewPrintEditor_ButtonGuardarClick;
                oPrintEditorControl.view.OnMasClick       += OnViewPrintEditor_ButtonMasClick;
                oPrintEditorControl.view.OnMenosClick     += OnViewPrintEditor_ButtonMenosClick;
                oPrintEditorControl.OnAnteriorClick       += OnViewPrintEditor_ButtonAnteriorClick;
                oPrintEditorControl.OnSiguienteClick      += OnViewPrintEditor_ButtonSiguienteClick;

                return(true);
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view LoadPrintEditor";
                TraceException(eException, "LoadPrintEditor", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return(false);
            }
        }

        /// <summary>
        /// Loads the order output appearance and builds oOrderOutput with the whole oConfig. It
        /// shows the cancel button and wires the CD, folder, FTP and cancel actions, returning
        /// false on any failure.
        /// </summary>
        private bool LoadOrderOutput()
        {
            TraceLogInit("LoadOrderOutput", "Cargando vista: OrderOutput");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", System.IO.Path.GetFileNameWithoutExtension(iDeskConstants.GetOrderOutputAppearancePath())));

            try
            {
                // Cargar la apariencia
                iDeskOrderOutputAppearanceNew oAppearance = null;
                try
                {
                    oAppearance = (iDeskOrderOutputAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetOrderOutputAppearancePath(),
                                                                                                  typeof(iDeskOrderOutputAppearanceNew));
                }
                catch (System.Exception exc)
                {
                    string sUserMessage2 = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetOrderOutputAppearancePath());
                    TraceException(exc, "LoadOrderOutput", false, sUserMessage2);
                    ShowUserErrorMessage(sUserMessage2, translator.Literal("MSGReinstallApp"), exc);
                    return(false);
                }

                // Instanciar el controlador
                oOrderOutput = new iDeskOrderOutputControllerNew(iDeskConstants.GetBaseImagesPath(),
                                                                 translator,
                                                                 oAppearance,
                                                                 oConfig);
                // The cancel button is made visible at load time, so
                // OnViewOrderOutput_ButtonCancelClick can be reached from this view.
                oOrderOutput.BtnCancelVisible   = true;
                // Each output destination (CD, folder, FTP) has its own handler, so a new
                // destination needs its own event and subscription.
                oOrderOutput.SaveCDClick       += OnViewOrderOutput_ButtonSaveCDClick;
                oOrderOutput.SaveFolderClick   += OnViewOrderOutput_ButtonSaveFolderClick;
                oOrderOutput.SendFTPClick      += OnViewOrderOutput_ButtonSendFTPClick;
                oOrderOutput.CancelClick += OnViewOrderOutput_ButtonCancelClick;

                return(true);
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view LoadOrderOutput";
                TraceException(eException, "LoadOrderOutput", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return(false);
            }
        }

        /// <summary>
        /// Loads the more-products appearance and builds oMoreProductsController with currency
        /// format and message box. It then gives the controller the bd database and subscribes to
        /// its navigation, cart, job and upselling events. Returns false on failure.
        /// </summary>
        private bool LoadMoreProducts()
        {
            TraceLogInit("LoadMoreProducts", "Cargando vista: MoreProducts");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", System.IO.Path.GetFileNameWithoutExtension(iDeskConstants.GetMoreProductsAppearancePath())));

            try
            {
                // Cargar la apariencia
                iDeskMoreProductsAppearanceNew oAppearance = null;
                try
                {
                    oAppearance = (iDeskMoreProductsAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetMoreProductsAppearancePath(),
                                                                                                   typeof(iDeskMoreProductsAppearanceNew));
                }
                catch (System.Exception exc)
                {
                    string sUserMessage2 = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetMoreProductsAppearancePath());
                    TraceException(exc, "LoadTermsOfUse", false, sUserMessage2);
                    ShowUserErrorMessage(sUserMessage2, translator.Literal("MSGReinstallApp"), exc);
                    return(false);
                }


                // Instanciar el controlador
                oMoreProductsController = new iDeskMoreProductsControllerNew(iDeskConstants.GetBaseImagesPath(),
                                                                                          translator,
                                                                                          oAppearance,
                                                                                          oConfig.CurrencyFormat,
                                                                                          oMessageBoxControl);
                // Operativa de works
                oMoreProductsController.Database                     = bd; 
                // The database is assigned before the handlers, so the controller has bd available
                // before any of its events can be handled here.
                oMoreProductsController.ButtonRight1                += new System.EventHandler(this.OnViewMoreProducts_ButtonNextClick);
                oMoreProductsController.ButtonRight2                += new System.EventHandler(this.OnViewMoreProducts_ButtonPreviousClick);
                oMoreProductsController.EmptyCartClick              += new System.EventHandler(this.OnViewMoreProducts_EmptyCartClick);
                oMoreProductsController.AddMoreClick                += new System.EventHandler(this.OnViewMoreProducts_ButtonAddMoreClick);
                oMoreProductsController.AddSavedClick               += new System.EventHandler(this.OnViewMoreProducts_ButtonAddSavedClick);
                oMoreProductsController.FinishClick                 += new System.EventHandler(this.OnViewMoreProducts_ButtonFinishClick);
                // Edit-job and upselling events use their own delegate types rather than
                // System.EventHandler, so their handlers carry signatures specific to those
                // events.
                oMoreProductsController.EditJobClick                += new iDesk.Works_Views.Utils.EditJobEventHandler(OnViewMoreProducts_ButtonEditJobClick);
                oMoreProductsController.UpsellingClick              += new iDesk.UpSellingAlbumCover.UpsellingJobEventHandler(OnViewMoreProducts_ButtonUpsellingJobClick);
                return(true);
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view LoadMoreProducts";
                TraceException(eException, "LoadMoreProducts", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, translator.Literal("MSGReinstallApp"), eException);

                return(false);
            }
        }

        /// <summary>
        /// Builds the material navigator only when material management is available and
        /// CanDonwloadMaterial is enabled in softwareConfig. When either is off, it logs the
        /// reason, sets oMaterialNavigatorController to null and still returns true. Code using
        /// that field therefore has to allow null.
        /// </summary>
        private bool LoadMaterialNavigator()
        {
            TraceLogInit("LoadMaterialNavigator", "Cargando vista: MaterialNavigator");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", System.IO.Path.GetFileNameWithoutExtension(iDeskConstants.GetMaterialNavigatorAppearancePath())));

            // Both conditions are checked before any work. With either false, no appearance is
            // read and no web service client is created.
            if (MaterialManagementSettingAvailable
                && softwareConfig.IDesk.MaterialManagement.CanDonwloadMaterial)
            {
                try
                {
                    // Cargar la apariencia
                    iDeskMaterialNavigatorAppearance oAppearance = null;
                    try
                    {
                        oAppearance = (iDeskMaterialNavigatorAppearance)AppearanceManager.LoadAppearance(iDeskConstants.GetMaterialNavigatorAppearancePath(),
                                                                                                         typeof(iDeskMaterialNavigatorAppearance));
                    }
                    catch (System.Exception exc)
                    {
                        string sUserMessage2 = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetMaterialNavigatorAppearancePath());
                        TraceException(exc, "LoadMaterialNavigator", false, sUserMessage2);
                        ShowUserErrorMessage(sUserMessage2, translator.Literal("MSGReinstallApp"), exc);
                        return (false);
                    }

                    // WS
                    var oOrderWebServices    = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    // Order, customer and product clients each get their own service URL but share
                    // the timeout from oWSconfig and the proxy settings from userConfig.
                    var oCustomerWebServices = new fenvavik.CustomerWebServices.CustomerWebServices(oWSconfig.CustomerServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    var oProductWebServices  = new fenvavik.ProductWebServices.ProductWebServices(oWSconfig.ProductServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    // myForm is cast to System.Windows.Forms.Form. If it is not a Form, the
                    // InvalidCastException is handled by the outer catch and the method returns
                    // false.
                    oMaterialNavigatorController = new iDeskMaterialNavigatorController((System.Windows.Forms.Form)myForm, bd, materials, oOrderWebServices, oCustomerWebServices, oProductWebServices, myLaboratory, userConfig, oConfig, iDeskConstants.GetBaseImagesPath(), translator, oAppearance, oMessageBoxControl, softwareConfig);

                    return(true);
                }
                catch (System.Exception eException)
                {
                    string sUserMessage = "Unable to load view MaterialNavigator";
                    TraceException(eException, "LoadSendOrderManager", false, sUserMessage);
                    // This path shows a fixed English reinstall text rather than the translated
                    // MSGReinstallApp used by the inner catch.
                    ShowUserErrorMessage(sUserMessage, "Please reinstall the application or contact your dealer", eException);

                    return (false);
                }
            }

            // Returning true here means a disabled material download is not treated as a load
            // failure. Only the field is cleared, so a navigator from an earlier call is dropped.
            TraceLogInit("LoadMaterialNavigator", "La descarga de material no está disponible -> Configurar en el RM CanDonwloadMaterial=TRUE en los settings");
            oMaterialNavigatorController = null;

            return true;
        }

        /// <summary>
        /// Builds the send order manager. First it reconciles FTP settings between oConfig and a
        /// Laboratory made from myLaboratory, then loads the appearance and creates web service
        /// clients. It constructs the controller with dbOrderManager and subscribes to resend,
        /// duplicate and TPV events. Returns false on any failure.
        /// </summary>
        private bool LoadSendOrderManager()
        {
            TraceLogInit("LoadSendOrderManager", "Cargando vista: SendOrderManager");

            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGLoadingViews", System.IO.Path.GetFileNameWithoutExtension(iDeskConstants.GetSendOrderAppearancePath())));

            try
            {
                var oLaboratory = new fenvavik.OrderModel.Laboratory(myLaboratory);

                // Cargar la apariencia
                fenvavik.iDesk.iDeskSendOrderManager.iDeskSendOrderManagerAppearance oAppearance = null;

                // Lab info in Workgroup management not available
                if (oConfig.FtpAddress != "" && oConfig.FtpAddress != null)
                {
                    // A non-empty configured FTP address takes precedence: address, user,
                    // password, port and transfer type from oConfig overwrite the laboratory's
                    // values.
                    oLaboratory.LaboratoryFtpAddress = oConfig.FtpAddress;
                    oLaboratory.LaboratoryFtpUser = oConfig.FtpUser;
                    oLaboratory.LaboratoryFtpPassword = oConfig.FtpPsw;
                    oLaboratory.LaboratoryPort = oConfig.FtpPort;
                    // The transfer type enum is stored on the laboratory as its integer value.
                    oLaboratory.LaboratoryFtpTransferType = (int)oConfig.FTPType;
                }
                else
                {
                    // With no configured address (empty or null), the laboratory's FTP values are
                    // written into the shared oConfig. That same object is later passed to the
                    // controller, so it sees the laboratory's settings.
                    oConfig.FtpAddress = oLaboratory.LaboratoryFtpAddress;
                    oConfig.FtpUser = oLaboratory.LaboratoryFtpUser;
                    oConfig.FtpPsw = oLaboratory.LaboratoryFtpPassword;
                    oConfig.FtpPort = oLaboratory.LaboratoryPort;
                    // Transfer type 0 maps to Passive. Any other value, for example 1, maps to
                    // Active.
                    if (oLaboratory.LaboratoryFtpTransferType == 0)
                        oConfig.FTPType = enumFTPType.Passive;
                    else
                        oConfig.FTPType = enumFTPType.Active;
                }

                // The appearance is read after the FTP reconciliation, so oConfig has already been
                // changed even when this load fails and the method returns false.
                try
                {
                    oAppearance = (fenvavik.iDesk.iDeskSendOrderManager.iDeskSendOrderManagerAppearance)AppearanceManager.LoadAppearance(iDeskConstants.GetSendOrderAppearancePath(),
                                                                                                                                       typeof(fenvavik.iDesk.iDeskSendOrderManager.iDeskSendOrderManagerAppearance));
                }
                catch (System.Exception exc)
                {
                    string sUserMessage2 = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetSendOrderAppearancePath());
                    TraceException(exc, "LoadSendOrderManager", false, sUserMessage2);
                    ShowUserErrorMessage(sUserMessage2, translator.Literal("MSGReinstallApp"), exc);
                    return(false);
                }

                var oOrderWebServices = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                var oCustomerWebServices = new fenvavik.CustomerWebServices.CustomerWebServices(oWSconfig.CustomerServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);

                // The send order manager uses dbOrderManager, not the bd database given to the
                // more-products and material navigator controllers.
                oSendOrderManager = new fenvavik.iDesk.iDeskSendOrderManager.iDeskSendOrderManagerController((System.Windows.Forms.Form) myForm, dbOrderManager, oOrderWebServices, oCustomerWebServices, oLaboratory, userConfig, oConfig, iDeskConstants.GetBaseImagesPath(), translator, oAppearance, oMessageBoxControl, softwareConfig);

                // Message box control and appearance are set as properties with the same objects
                // already given to the constructor.
                oSendOrderManager.MessageBoxControl    = oMessageBoxControl;
                oSendOrderManager.Appearance           = oAppearance;
                oSendOrderManager.ResendToCdOrFolder  += OnViewSendOrderManager_ResendToCdOrFolder;
                oSendOrderManager.DuplicateOrder      += OnViewSendOrderManager_ButtonDuplicateOrderClick;
                // Besides the view handlers, OpenTPV is routed to oSendOrderManager_OpenTPV.
                oSendOrderManager.OpenTPV             += oSendOrderManager_OpenTPV;
            
                return(true);
            }
            catch (System.Exception eException)
            {
                string sUserMessage = "Unable to load view SendOrderManager";
                TraceException(eException, "LoadSendOrderManager", false, sUserMessage);
                ShowUserErrorMessage(sUserMessage, "Please reinstall the application or contact your dealer", eException);

                return(false);
            }
        }

        #endregion
        #region Panel Lista de precios
     /// <summary>
     /// Quits and disposes the price list form, then clears the field so the next LoadPriceList
     /// builds a new one. With no form open it does nothing, so repeated calls are harmless.
     /// </summary>
     private void ClosePriceList()
     {
         if (priceListForm != null)
         {
             priceListForm.Quit();
             priceListForm.Dispose();
             priceListForm = null;
         }
     }

     /// <summary>
     /// Shows prices in one of two ways. With a configured PriceListUrl and bIsOffline false, the
     /// URL is opened through the shell, normally in the default browser. When offline, or when the
     /// URL is empty, an in-process iDeskPriceListForm is shown instead. The form is created on
     /// first use and reused until ClosePriceList.
     /// </summary>
     private void LoadPriceList()
     {
         try
         {
             //Cargamos nuestra web de precios
             if (softwareConfig.IDesk.PriceListUrl != "")
             {
                 //Usamos el explorador predeterminado y no la web
                 if (!bIsOffline)
                 {
                     try
                     {
                         // Process.Start with a URL hands it to the shell's registered handler. A
                         // failure to start surfaces as an exception handled just below.
                         System.Diagnostics.Process.Start(softwareConfig.IDesk.PriceListUrl);
                     }
                     catch (System.ComponentModel.Win32Exception noBrowserException)
                     {
                         // For a Win32Exception only this one ErrorCode value shows the message.
                         // Any other Win32Exception code is swallowed without feedback.
                         if (noBrowserException.ErrorCode == -2147467259) System.Windows.Forms.MessageBox.Show(noBrowserException.Message);
                     }
                     catch (System.Exception otherException)
                     {
                         // Any other exception from starting the browser is shown as a plain
                         // message box and not traced.
                         System.Windows.Forms.MessageBox.Show(otherException.Message);
                     }
                 }
                 else
                 {
                     // The wait cursor is restored by the finally block. That covers every branch,
                     // including an exception from LoadAppearance or the form constructor, which
                     // is not caught here and reaches the caller.
                     myForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                     if (priceListForm == null)
                     {
                         // The appearance is cached in priceListAppearance and read from file only
                         // once, even when the form is closed and rebuilt later.
                         if (priceListAppearance == null) priceListAppearance = (iDeskPriceListAppearance)AppearanceManager.LoadAppearance(iDeskConstants.GetPriceListAppearancePath(), typeof(iDeskPriceListAppearance));

                         // The form receives the album, composer and gift lists and myPrints as
                         // they are at creation time. A reused form keeps the references it was
                         // built with.
                         priceListForm                   = new iDeskPriceListForm(iDeskConstants.GetWorkFolderPath(), iDeskConstants.GetDataFolderPath(), translator, imgProc, iDeskConstants.GetSendFolderPath(), bd, oConfig, oAlbumList, oCompList, oGiftList, myPrints);
                         priceListForm.Appearance        = priceListAppearance;
                         priceListForm.OnSelectedProduct += OnViewPriceList_OnSelectedProduct;
                     }
                     // Localize runs on every show, not only on creation, so a reused form picks
                     // up the current language.
                     priceListForm.Localize();
                     priceListForm.Show();
                 }
             }
             else
             {
                 // Same form path as the offline case, used when no price list URL is configured
                 // at all.
                 myForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                 if (priceListForm == null)
                 {
                     if (priceListAppearance == null) priceListAppearance = (iDeskPriceListAppearance)AppearanceManager.LoadAppearance(iDeskConstants.GetPriceListAppearancePath(), typeof(iDeskPriceListAppearance));

                     priceListForm                   = new iDeskPriceListForm(iDeskConstants.GetWorkFolderPath(), iDeskConstants.GetDataFolderPath(), translator, imgProc, iDeskConstants.GetSendFolderPath(), bd, oConfig, oAlbumList, oCompList, oGiftList, myPrints);
                     priceListForm.Appearance        = priceListAppearance;
                     priceListForm.OnSelectedProduct += new SelectedProduct(OnViewPriceList_OnSelectedProduct);
                 }
                 priceListForm.Localize();
                 priceListForm.Show();
             }
         }
         finally
         {
             myForm.Cursor = System.Windows.Forms.Cursors.Default;
         }
     }
        #endregion

        /// <summary>
        /// Calls Hide on twelve controller fields in a fixed order. Each one must be non-null: a
        /// null field throws NullReferenceException and the controllers after it stay visible. The
        /// album, gift, composer, material navigator and send order controllers are not touched
        /// here.
        /// </summary>
        private void HideViews()
        {
            oPromoControl.Hide();
            oSelectModuleControl.Hide();
            oVirtualTPVControl.Hide();
            oCatalogNavigatorControl.Hide();
            oPrintControl.Hide();
            oSelectFolderControl.Hide();
            oPrintEditorControl.Hide();
            oCartControl.Hide();
            oSummaryControl.Hide();
            oTermsOfUseControl.Hide();
            oMoreProductsController.Hide();
            oOrderOutput.Hide();
        }

    }
}
