/*
 * Startup settings for the WorkFlowNew workflow. It checks that the installed files and folders
 * are present, loads the localization dictionary, the user configuration, the mandatory-field
 * settings and the activation lock, and reads the language and application name from the Windows
 * registry under HKCU, falling back to init.cfg. It also validates the activation key against the
 * order web service and writes the configuration, the lock file and the registry values back. The
 * methods share the instance fields translator, oConfig, oConfigLock, userConfig, oInitcfg,
 * applicationName and the optional oSplashControl. Every method here except LoadLanguages calls
 * translator.Literal or translator.SetLang, so translator must already be set, which LoadLanguages
 * does.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;

using Microsoft.Win32;

using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.WiewInterfaces;
using fenvavik.OrderModel;
using fenvavik.OrderManager;
using fenvavik.OrderWebServices;
using fenvavik.utils;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.Image;
using fenvavik.utils.CheckRequeriments.Objects;


namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {
        /// <summary>
        /// Returns false at the first missing item and true only when every check passes. A missing
        /// main configuration is not fatal while the new-configuration template exists, because the
        /// template is copied into place.
        /// </summary>
        private bool CheckFiles()
        {
            TraceLogInit("CheckFiles", "Chequeando los ficheros de la aplicación");

            // The splash control is optional, and each method null-checks it so the checks can
            // also run without a splash screen.
            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGCheckingFiles", iDeskConstants.GetConfigurationPath()));

            /* fichero configuración */
            if (!File.Exists(iDeskConstants.GetConfigurationPath()))
            {
                // Fails only when both the main configuration and its template are absent; the
                // user is told to reinstall and the IOException is passed along for the error
                // display.
                if (!File.Exists(iDeskConstants.GetNewConfigurationPath()))
                {
                    TraceError("CheckFiles", "No existe el ficheros de configuracion: {0}", iDeskConstants.GetConfigurationPath());
                    ShowUserErrorMessage(translator.Literal("MSGNoExistNeedFile", iDeskConstants.GetConfigurationPath()), translator.Literal("MSGReinstallApp"), new IOException(translator.Literal("MSGNoExistNeedFile", iDeskConstants.GetConfigurationPath())));
                    return false;
                }
                else
                {
                    try
                    {
                        // File.Copy is called without overwrite, which is acceptable here because
                        // the destination was just found not to exist.
                        File.Copy(iDeskConstants.GetNewConfigurationPath(), iDeskConstants.GetConfigurationPath());
                    }

                    catch (Exception e)
                    {
                        // A failed copy, for example from missing write permission, ends the same
                        // way as a missing file: trace, user message, return false.
                        TraceException(e, "CheckFiles", false, "No se ha podido duplicar el newconfig.xml: {0} como {1}", iDeskConstants.GetNewConfigurationPath(), iDeskConstants.GetConfigurationPath());
                        ShowUserErrorMessage(translator.Literal("MSGNoExistNeedFile", iDeskConstants.GetConfigurationPath()), translator.Literal("MSGReinstallApp"), e);
                        return false;
                    }
                }
            }
            // Folders are checked first, then the appearance files. The && chain short-circuits,
            // so only the first missing item is reported and later items are not checked.
            if (!CheckSingleFolder(iDeskConstants.GetCommonImagesPath())) return false;
            if (!CheckSingleFolder(iDeskConstants.GetLeadtoolsPath())) return false;
            if (!CheckSingleFolder(iDeskConstants.GetAlbumCodecsPath())) return false;
            if (!CheckSingleFolder(iDeskConstants.GetAlbumInstalledMaterialPath())) return false;
            if (!CheckSingleFolder(iDeskConstants.GetAlbumLanguagesPath())) return false;
            if (!CheckSingleFolder(iDeskConstants.GetMessageBoxImagesFolderPath())) return false;
            if (!CheckSingleFolder(iDeskConstants.GetDownloadCatalogImagesFolderPath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetWSConfigurationPath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetDownloadCatalogAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetMessageBoxAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetPromoAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetVirtualTPVAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetCatalogNavigatorAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetSelectFolderAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetCartAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetSummaryAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetTermOfUseAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetSelectModuleAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetPrintAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetPrintEditorAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetMoreProductsAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetOrderOutputAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetSendOrderAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetMaterialNavigatorAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetIDeskToolbarAppearancePath())) return false;
            if (!CheckSingleFile(iDeskConstants.GetComponerAlbumAppearancePath())) return false;

            // This is the last item. Reaching the return below means every folder and file in the
            // list was accepted by its helper.
            if (!CheckSingleFile(iDeskConstants.GetElegirComposicionAppearancePath())) return false;

            return true;
        }

        /// <summary>
        /// Creamos la carpeta del fichero de bloqueo si no existe
        /// </summary>
        private void CreateVoidConfigLockFile()
        {
            // Creates only the containing directory, not the lock file. In LoadActivationKeyFromRM
            // each call is followed by iDeskConfigManager.saveLock, which writes the file itself.
            string sPath = Path.GetDirectoryName(iDeskConstants.GetLockConfigurationPath());
            if (!Directory.Exists(sPath))
                Directory.CreateDirectory(sPath);
        }

        /// <summary>
        /// Loads the dictionary into translator and selects langcode. The error texts in this
        /// method are literal English strings because no dictionary is available yet to translate
        /// them.
        /// </summary>
        private bool LoadLanguages(string langcode)
        {
            bool ret = false;
            string sMessage;

            try
            {
                TraceLogInit("LoadLanguages", "Cargando diccionario");

                // Shows a neutral placeholder because localized splash messages need the
                // dictionary that is loaded below.
                if (oSplashControl != null)
                    oSplashControl.setText("...");

                /* check data folder exists */
                if (!Directory.Exists(iDeskConstants.GetDataFolderPath()))
                {
                    TraceError("LoadLanguages", "No existe la carpeta de datos: {0}", iDeskConstants.GetDataFolderPath());
                    sMessage = string.Format("Necessary application folder {0} doesn't exist.", iDeskConstants.GetDataFolderPath());
                    ShowUserErrorMessage(sMessage, "Please reinstall the application or contact your dealer");
                    return false;
                }

                /* check localization file exists */
                if (!File.Exists(iDeskConstants.GetLocalizationPath()))
                {
                    TraceError("LoadLanguages", "No existe el fichero de idiomas: {0}", iDeskConstants.GetLocalizationPath());
                    sMessage = string.Format("Necessary application file {0} doesn't exist.", iDeskConstants.GetLocalizationPath());
                    ShowUserErrorMessage(sMessage, "Please reinstall the application or contact your dealer");
                    return false;
                }

                // The instance returned by LoadSection replaces the freshly built one. SetLang
                // must come after it so the language is selected on the dictionary that was
                // actually loaded.
                translator = new DiccionarioPlus("ImageDesk");
                translator = translator.LoadSection(iDeskConstants.GetLocalizationPath());
                translator.SetLang(langcode);
                ret = true;
            }

            catch (Exception Ex)
            {
                // Any exception, whether from loading the section or from SetLang, leaves ret
                // false. translator may already point to a new instance at that point.
                TraceException(Ex, "LoadLanguages", "No se ha podido cargar el fichero de idiomas {0}", iDeskConstants.GetLocalizationPath());
                ShowUserErrorMessage("No se ha podido cargar el fichero de idiomas", "Please reinstall the application or contact your dealer", Ex);
            }

            return ret;
        }

        /// <summary>
        /// Only warns and never stops startup. Free space is measured on the root of the
        /// executable's drive (for example C:\) and compared directly with oConfig.MinMB.
        /// </summary>
        private void CheckHardDiskSpace()
        {
            TraceLogInit("CheckHardDiskSpace", "Comprobando espacio en disco duro");

            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingCheckingHD"));

            try
            {
                DirectoryInfo appPath = new DirectoryInfo(System.Windows.Forms.Application.ExecutablePath).Root;
                CheckDiskSpace hardDisk = new CheckDiskSpace();
                double FenvavikDiskFreeSpace = hardDisk.GetDiskSpace(appPath.FullName);

                // A reading of zero or less produces no warning. Example with MinMB 500: a reading
                // of 320 shows the message, while 0 or 800 do not.
                if (FenvavikDiskFreeSpace > 0 && FenvavikDiskFreeSpace < oConfig.MinMB)
                {
                    TraceLogInit("CheckHardDiskSpace", "Espacio en el disco {0} por debajo de lo recomendado {1}", FenvavikDiskFreeSpace, oConfig.MinMB);
                    oMessageBoxControl.ShowMessage(
                        myForm,
                        translator.Literal("MSGInfoDiskSpaceRecommended", FenvavikDiskFreeSpace, oConfig.MinMB),
                        MessageType.MESSAGE, translator.Literal("accept"));
                }
            }

            catch (Exception e)
            {
                // Errors from the space check or the message box are only traced, and the method
                // still returns normally.
                TraceException(e, "CheckHardDiskSpace");
            }
        }

        /// <summary>
        /// Does nothing and returns true when UseActivationKey is off. Otherwise it returns false
        /// only when the activation dialog in LoadActivationKey fails, and it throws when the web
        /// service client cannot be built. It writes oConfigLock fields, so LoadIDeskConfigLock (or
        /// other code) must have created oConfigLock first.
        /// </summary>
        private bool LoadActivationKeyFromRM()
        {
            if (oConfig.UseActivationKey)
            {
                TraceLog("LoadActivationKeyFromRM", "Se va a proceder a comprobar el codigo de activacion");

                /* si la clave de RM no esta vacía la carga para usarla en el flujo normal */
                if ("" != oConfig.RetailKey)
                    LoadRetailData();
                
                //Comprobar conexion a internet
                try
                {
                    // Only building the client is attempted here. The instance is not used
                    // afterwards, and any failure is traced and rethrown as a localized generic
                    // error that propagates to the caller.
                    fenvavik.OrderWebServices.OrderWebServices os = new fenvavik.OrderWebServices.OrderWebServices(
                        oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut,
                        userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort,
                        userConfig.ProxyUser, userConfig.ProxyPassword);
                }
                catch
                {
                    TraceException(new Exception(translator.Literal("MSGErrorOrderServiceFunction", "getDealerInfo", "LoadDealerData")), "Init");
                    throw new Exception(translator.Literal("MSGErrorOrderServiceFunction", "getDealerInfo", "LoadDealerData"));
                }

                // There are three outcomes. Offline: no validation, no prompt. Online with an
                // invalid key: prompt, persist, reload. Online with a valid key: create the lock
                // if missing, then reload.
                bool ret = false;
                // bInternet is a shared flag set outside this file. When it is false, ret stays
                // false, neither branch below runs, and the method returns true with only the
                // optional retail load above.
                if (bInternet)
                    ret = ValidateActivationKey(oConfig.ActivationKey);
                
                TraceLog("LoadActivationKeyFromRM", "Internet: {0} Código validado: {1}", bInternet, ret);
                
                // We are connected to the internet and the code that we've got is not valid an dwe need to
                // show the activation key page to insert a valid one.
                if (bInternet && !ret)
                {
                    // Cargamos el mostrar ventana de código de activación
                    if (!LoadActivationKey())
                        return false;

                    // guardamos los códigos de activacion en las variables
                    oConfig.ActivationKey = oActivationKeyControl.Key;
                    // The new key is copied into both the in-memory configuration and the lock
                    // object before either is saved, so the two files agree.
                    oConfigLock.ActivationKey = oActivationKeyControl.Key;

                    // Comprobamos que exista el fichero configLock.xml
                    if (!File.Exists(iDeskConstants.GetLockConfigurationPath()))
                        CreateVoidConfigLockFile();

                    // rescribimos el fichero configLock.xml y el idesk.xml
                    iDeskConfigManager.saveLock(oConfigLock, iDeskConstants.GetLockConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);
                    // SaveIDeskConfig stamps Version 2 and writes oConfig. LoadRetailData then
                    // reloads using the newly entered key.
                    SaveIDeskConfig();
                    LoadRetailData();
                }

                // We are connected to the internet and the code that we've got IS valid so if the lock file
                // doesn't exists we create a new one with the codes that we've got from the config file
                else if (ret)
                {
                    // An existing lock file is left untouched when the key is valid; only a
                    // missing one is created from the configuration's keys.
                    if (!File.Exists(iDeskConstants.GetLockConfigurationPath()))
                    {
                        CreateVoidConfigLockFile();
                        oConfigLock.ActivationKey = oConfig.ActivationKey;
                        oConfigLock.RetailKey = oConfig.RetailKey;
                        iDeskConfigManager.saveLock(oConfigLock, iDeskConstants.GetLockConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);
                    }
                    LoadRetailData();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false without any network call for an empty key, and false when the service call
        /// fails or returns no pick points. It throws only when saving the returned pick points
        /// fails. Returns true after they are stored.
        /// </summary>
        bool ValidateActivationKey(string strKey)
        {
            if (strKey != "")
            {
                PickPoint[] iPickPoint = null;

                try
                {
                    fenvavik.OrderWebServices.OrderWebServices os = new fenvavik.OrderWebServices.OrderWebServices(
                        oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut,
                        userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort,
                        userConfig.ProxyUser, userConfig.ProxyPassword);
                    // The pick points come back through the out parameter; iPickPoint stays null
                    // if the call throws first.
                    os.validateSoftPickPoint(strKey, oConfig.DealerId, out iPickPoint);

                }
                catch (Exception e)
                {
                    TraceException(e, "ValidateActivationKey");
                    return false;
                }

                // Both null and an empty array are treated as a key that has been removed or
                // blocked.
                if (iPickPoint == null || iPickPoint.Length == 0)
                {
                    TraceError("", "El código de activacion {0} ha sido eliminado o bloqueado", strKey);
                    return false;
                }

                    try
                    {
                        // Stores the returned pick points in the database handle bd. A failure
                        // here becomes a localized "cannot load data" exception rather than a
                        // false result.
                        DealerManager.savePickPoint(iPickPoint, bd);
                        return true;
                    }

                    catch (Exception ex)
                    {
                        TraceException(ex, "ValidateActivationKey");
                        throw new Exception(translator.Literal("MSGNoLoadData", "PickPoints"));
                    }

            }
            else
                return false;
        }


        /// <summary>
        /// When UseWebService is set, the language comes from the registry or init.cfg and is
        /// applied to translator. Otherwise an empty language falls back to the dictionary default,
        /// and the currency format is read from userconfig.ini; that format is read only in this
        /// branch.
        /// </summary>
        private void LoadInstallerConfiguration()
        {
            TraceLogInit("LoadInstallerConfiguration", "Estableciendo la configuración del instalador");

            /* cargar el idioma seleccionado en el instalador */
            if (oConfig.UseWebService)
            {
                TraceLogInit("LoadInstallerConfiguration", "Leemos del registro el idioma establecido en NSIS");
                LoadLanguageFromRegistry();
                TraceLog("LoadInstallerConfiguration", "Idioma seleccionado: {0}", oConfig.Language);
                // Applies whatever LoadLanguageFromRegistry left in oConfig.Language. If that
                // method failed before assigning a value, the previous language is kept.
                translator.SetLang(oConfig.Language);
            }
            else
            {
                if (oConfig.Language == "")
                {
                    TraceLog("LoadInstallerConfiguration", "Idioma seleccionado: {0} [por defecto]", translator.DefaultLangCode);
                    // The default code is stored in oConfig.Language as well, so later saves
                    // persist the language that is actually in use.
                    translator.SetLang(translator.DefaultLangCode);
                    oConfig.Language = translator.DefaultLangCode;
                }

                //Load format for currency
                if (File.Exists(iDeskConstants.GetDataFolderPath() + "\\userconfig.ini"))
                {
                    using (StreamReader sr = new StreamReader(iDeskConstants.GetDataFolderPath() + "\\userconfig.ini"))
                    {
                        // Only the first line is used. An empty file makes ReadLine return null,
                        // so CurrencyFormat becomes null.
                        oConfig.CurrencyFormat = sr.ReadLine();
                    }
                }


            }
        }

        /// <summary>
        /// Sets oConfig.Language in this order of priority: the registry Language value, then
        /// DefaultLanguage from init.cfg, then "en". The key path uses oConfig.RegAppName, which
        /// LoadAppNameFromRegistry sets, so that method should run first for both to address the
        /// same key.
        /// </summary>
        private void LoadLanguageFromRegistry()
        {
            try
            {
                TraceLogInit("LoadLanguageFromRegistry", "Leyendo [Language] del registro de Windows");
                // CreateSubKey opens the key, or creates it under HKCU if it is absent, so a
                // missing key does not throw here.
                RegistryKey keyApp = Registry.CurrentUser.CreateSubKey("Software\\Fenvavik\\" + oConfig.Application + "\\" + oConfig.RegAppName);

                object oValue = keyApp.GetValue("Language");
                if (oValue != null)
                {
                    TraceLogInit("LoadLanguageFromRegistry", "Se ha encontrado la clave [Language] en el registro de Windows");
                    oConfig.Language = oValue.ToString();
                }
                else
                {
                    TraceLogInit("LoadLanguageFromRegistry", "NO Se ha encontrado la clave [Language] en el registro de Windows. Se leera desde el fichero Init.cfg {0}", iDeskConstants.GetInitCFGPath());

                    if (File.Exists(iDeskConstants.GetInitCFGPath()))
                    {
                        // The parsed init.cfg is also stored in the shared oInitcfg field,
                        // replacing any earlier value.
                        oInitcfg = iDeskConfigManager.loadInitCfg(iDeskConstants.GetInitCFGPath(), "", false);
                        // An init.cfg without a default language gives "en", the same result as
                        // having no file at all.
                        if (oInitcfg.DefaultLanguage != "")
                        {
                            TraceLogInit("LoadLanguageFromRegistry", "Clave [Language] se lee del fichero {0}", iDeskConstants.GetInitCFGPath());
                            oConfig.Language = oInitcfg.DefaultLanguage;
                        }
                        else
                        {
                            oConfig.Language = "en";
                        }
                    }
                    else
                    {
                        TraceLogInit("LoadAppNameFromRegistry", "No existe el fichero init.cfg {0} Se usa el idioma por defecto Ingles", iDeskConstants.GetInitCFGPath());
                        oConfig.Language = "en";
                    }
                }
            }

            catch (Exception e)
            {
                // Errors are only traced, and oConfig.Language keeps whatever value it had before
                // the call.
                TraceException(e, "LoadLanguageFromRegistry");
            }
        }


        /// <summary>
        /// Sets oConfig.RegAppName to the name of the executable's folder and fills
        /// applicationName. Example: an executable in C:\Programs\Studio gives RegAppName "Studio"
        /// and the key Software\Fenvavik\&lt;Application&gt;\Studio.
        /// </summary>
        private void LoadAppNameFromRegistry()
        {
            try
            {
                TraceLogInit("LoadAppNameFromRegistry", "Leyendo [AppName] del registro de Windows");
                DirectoryInfo dinAppPath = new DirectoryInfo(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
                RegistryKey keyApp = Registry.CurrentUser.CreateSubKey("Software\\Fenvavik\\" + oConfig.Application + "\\" + dinAppPath.Name);
                oConfig.RegAppName = dinAppPath.Name;

                object oValue = keyApp.GetValue("AppName");
                if (oValue != null)
                {
                    // applicationName comes from the registry AppName value first, then from
                    // init.cfg, and finally falls back to oConfig.Application.
                    applicationName = oValue.ToString();
                    TraceLogInit("LoadAppNameFromRegistry", "Clave de registro AppName registrada para Software\\Fenvavik\\{0}", oConfig.RegAppName);
                }
                else
                {
                    TraceLogInit("LoadAppNameFromRegistry", "No se ha podido registrar la clave de registro AppName: {0}. Se usará init.cfg {1}", oConfig.RegAppName, iDeskConstants.GetInitCFGPath());

                    if (File.Exists(iDeskConstants.GetInitCFGPath()))
                    {
                        TraceLogInit("LoadAppNameFromRegistry", "Se lee AppName desde el fichero init.cfg {0}", iDeskConstants.GetInitCFGPath());
                        // Like the language lookup, this replaces the shared oInitcfg with a fresh
                        // load of init.cfg.
                        oInitcfg = iDeskConfigManager.loadInitCfg(iDeskConstants.GetInitCFGPath(), "", false);
                        applicationName = oInitcfg.AppName;
                    }
                    else
                    {
                        TraceLogInit("LoadAppNameFromRegistry", "No existe el fichero init.cfg {0}", iDeskConstants.GetInitCFGPath());
                    }
                }

                // Only an empty string triggers the fallback. A null applicationName, for example
                // from an init.cfg without AppName, is kept as null.
                if (applicationName == "")
                {
                    applicationName = oConfig.Application;
                }
            }

            catch (Exception e)
            {
                // Because RegAppName is assigned before the registry read, a later failure still
                // leaves RegAppName set for the other registry methods.
                TraceException(e, "LoadAppNameFromRegistry");
            }
        }

        /// <summary>
        /// Builds imgProc from the codec folder. It returns false with a reinstall message when the
        /// codecs cannot be loaded.
        /// </summary>
        private bool LoadImageProcessing()
        {
            TraceLogInit("LoadImageProcessing", "Cargando los codecs de procesado de imagen en carpeta {0}", iDeskConstants.GetLeadtoolsPath());

            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingImageCodecs"));

            bool res = false;
            try
            {
                imgProc = new ImageProcessing(iDeskConstants.GetLeadtoolsPath());
                res = true;
            }

            catch (Exception e)
            {
                TraceException(e, "LoadImageProcessing", false);
                ShowUserErrorMessage(translator.Literal("MSGCannotloadcodecs"), translator.Literal("MSGReinstallApp"), e);
            }

            return res;
        }

        /// <summary>
        /// When the file is missing, a default MandatoryFields is written first and save errors are
        /// ignored. The method then always reloads from disk, so the in-memory value reflects the
        /// file.
        /// </summary>
        private void LoadMandatoryFieldsConfig()
        {
            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingMandatoryFields"));

            TraceLogInit("LoadMandatoryFieldsConfig", "Cargado el fichero de campos obligatorios {0}", iDeskConstants.GetMandatoryFieldsPath());

            try
            {

                if (!File.Exists(iDeskConstants.GetMandatoryFieldsPath()))
                {
                    this.mandatoryFields = new MandatoryFields();
                    try
                    {
                        ConfigManager.Save(iDeskConstants.GetMandatoryFieldsPath(), "CONFIG_KEY_PLACEHOLDER", this.mandatoryFields);
                    }
                    catch
                    {
                    }
                }

                // If the default could not be saved, this load throws and mandatoryFields keeps
                // the default instance assigned above. If an existing file fails to load, the
                // earlier value is kept.
                this.mandatoryFields = (MandatoryFields)ConfigManager.Load(iDeskConstants.GetMandatoryFieldsPath(), "CONFIG_KEY_PLACEHOLDER", typeof(MandatoryFields));
                TraceLogInit("LoadMandatoryFieldsConfig", "Fichero de campos obligatorios leido correctamente");
            }

            catch (Exception e)
            {
                TraceException(e, "LoadMandatoryFieldsConfig");
            }
        }

        /// <summary>
        /// Writes userConfig to the per-user path, not the installed path that LoadUserConfig reads
        /// first. Errors are only traced.
        /// </summary>
        private void SaveUserConfig()
        {
            try
            {
                TraceLogEnd("SaveUserConfig", "Salvamos configuración de usuario");
                ConfigManager.Save(iDeskConstants.GetUserConfigurationPath(), this.userConfig);
            }

            catch (Exception e)
            {
                TraceException(e, "SaveUserConfig", "Error al guardar userConfig al fichero {0}", this.userConfig);
            }
        }

        /// <summary>
        /// Builds userConfig in layers: the installed configuration (or defaults if it is absent),
        /// then the per-user file replaces it entirely, except for TPVHidePopups, which always
        /// keeps the first layer's value.
        /// </summary>
        private void LoadUserConfig()
        {
            TraceLogInit("LoadUserConfig", "Cargando configuración de usuario");

            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingUserConfig"));

            try
            {
                if (File.Exists(iDeskConstants.GetUserConfigurationInstalledPath()))
                {
                    TraceLogInit("LoadUserConfig", "Se carga la configuracion de usuario del instalador");
                    userConfig = (UserConfig)ConfigManager.Load(iDeskConstants.GetUserConfigurationInstalledPath(), typeof(UserConfig));
                    TraceLogInit("LoadUserConfig", "Se ha cargado la configuración de usuario correctamente");
                }
                else
                {
                    TraceLogInit("LoadUserConfig", "No existe configuración de usuario. Se carga la configuración por defecto");
                    userConfig = new UserConfig();
                }
                if (File.Exists(iDeskConstants.GetUserConfigurationPath()))
                {
                    // Example: the installed file has TPVHidePopups true and the user file has
                    // false; the result is true.
                    bool tpv = userConfig.TPVHidePopups;
                    userConfig = (UserConfig)ConfigManager.Load(iDeskConstants.GetUserConfigurationPath(), typeof(UserConfig));
                    userConfig.TPVHidePopups = tpv;
                    TraceLogInit("LoadUserConfig", "Se ha cargado la configuración de usuario correctamente");
                }
            }

            catch
            {
                // Any failure while loading either layer discards both, leaving a default
                // UserConfig.
                TraceLogInit("LoadUserConfig", "No se puede cargar la configuración de usuario. Se carga la configuración por defecto");
                userConfig = new UserConfig();
            }
        }

        /// <summary>
        /// Always sets Version to 2 before writing oConfig to the current configuration path. Save
        /// errors are traced, not thrown.
        /// </summary>
        private void SaveIDeskConfig()
        {
            try
            {
                oConfig.Version = 2;
                iDeskConfigManager.save(oConfig, iDeskConstants.GetCurrentConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);
            }

            catch (Exception e)
            {
                TraceException(e, "SaveIDeskConfig", false, "No se ha podido guardar la configuracion de idesk. Ruta: {0}", iDeskConstants.GetCurrentConfigurationPath());
            }
        }

        /// <summary>
        /// When the lock file exists, its ActivationKey overrides the key in oConfig. When it is
        /// absent and activation is in use, an empty ConfigLock is created for
        /// LoadActivationKeyFromRM to fill; otherwise oConfigLock is left unchanged.
        /// </summary>
        private void LoadIDeskConfigLock()
        {
            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingUpdatingConfig"));

            try
            {
                if (File.Exists(iDeskConstants.GetLockConfigurationPath()))
                {
                    TraceLogInit("LoadIDeskConfigLock", "Existe configLock.xml {0}", iDeskConstants.GetLockConfigurationPath());
                    oConfigLock = iDeskConfigManager.loadLock(iDeskConstants.GetLockConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);
                    // A null result from loadLock, or a null oConfig, is only traced, and the
                    // configuration key stays as it was.
                    if (oConfig != null && oConfigLock != null)
                    {
                        oConfig.ActivationKey = oConfigLock.ActivationKey;
                    }
                    else
                    {
                        TraceError("LoadIDeskConfigLock", "No se ha podido cargar el fichero configLock.xml");
                    }
                }

                else
                {
                    TraceLogInit("LoadIDeskConfigLock", "No existe configLock.xml {0}", iDeskConstants.GetLockConfigurationPath());

                    /* registrar el bloqueo esta desactivado porque es el instalador quien lo gestiona */
                    if (oConfig != null && oConfig.UseActivationKey)
                        oConfigLock = new ConfigLock();
                }
            }

            catch (Exception exc)
            {
                // On any exception a fresh ConfigLock replaces the current one, so callers find a
                // non-null lock object.
                oConfigLock = new ConfigLock();
                TraceException(exc, "LoadIDeskConfigLock", "No se ha podido cargar el fichero configLock.xml {0}", iDeskConstants.GetLockConfigurationPath());
            }
        }



        /// <summary>
        /// Writes both keys to the same HKCU key that LoadLanguageFromRegistry reads. Null keys are
        /// stored as empty strings because RegistryKey.SetValue rejects a null value.
        /// </summary>
        private void SaveActivationCode()
        {
            try
            {
                TraceLogInit("SaveActivationCode", "Se guardan los códigos de activación en el registro");
                string key = "Software\\Fenvavik\\" + oConfig.Application + "\\" + oConfig.RegAppName;
                RegistryKey keyApp = Registry.CurrentUser.CreateSubKey(key);
                // Guards against CreateSubKey returning no key; in that case nothing is written
                // and the failure is traced.
                if (keyApp != null)
                {
                    keyApp.SetValue("ActivationKey", oConfig.ActivationKey == null ? "" : oConfig.ActivationKey);
                    keyApp.SetValue("RetailKey", oConfig.RetailKey == null ? "" : oConfig.RetailKey);
                }

                else
                {
                    TraceError("SaveActivationCode", "No se han podido guardar los codigos de activación en el registro no se encuentra la clave del registro");
                }
            }
            catch (Exception e)
            {
                TraceException(e, "SaveActivationCode", "Error al guardar a registro el código de activación");
            }
        }
    }
}
