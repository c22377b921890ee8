/*
 * Brings up the workstation's configuration at startup and decides whether it works online.
 * LoadConfigurationFile reads the configuration files into oConfig, letting the current copy win
 * over the installed one, then reconciles the activation and retail keys with the registry and
 * with a pending new-configuration file. Connectivity checks fill internetavailable and bInternet.
 * When the web service is enabled and the network is up, SetRemoteManagerConfiguration fetches the
 * shop settings from the remote manager into configRM, validates them and copies them over
 * oConfig. The shared fields are oConfig, oWSconfig, userConfig, configRM, bInternet,
 * internetavailable, remotemanageravailable and initialConfigSendMethod, so callers must keep this
 * load-then-apply order.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using fenvavik.OrderModel;
using iDeskConfig.Model;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.Common;
using fenvavik.ManagementWebServices;
using fenvavik.utils.Database;
using OrderWebServices;
using fenvavik.utils.MultiLanguage;
using System.Collections;
using fenvavik.utils;
using fenvavik.ProductWebServices.Manager;
using fenvavik.UpdaterWebServices;
using Microsoft.Win32;

namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {
        #region Internet

        /// <summary>
        /// Bit masks tested against the state word that InternetGetConnectedState returns;
        /// CheckIsConnected uses them only to build a readable list for the log.
        /// </summary>
        private enum WinInetConnectionFlags
        {
            INTERNET_CONNECTION_MODEM = 0x01,
            INTERNET_CONNECTION_LAN = 0x02,
            INTERNET_CONNECTION_PROXY = 0x04,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }

        #endregion Internet

        #region Setup configuration

        // ************************************************************************************
        // Carga el código de activación de registro
        // ************************************************************************************
        private void LoadActivationCode()
        {
            // The splash screen is optional, so every progress message in this file is guarded by
            // a null check.
            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingActivationCode"));

            try
            {
                TraceLogInit("LoadActivationCode", "Se leen los códigos de activación del registro");

                // The key lives under HKEY_CURRENT_USER and is named from two configuration
                // values, so each application and registration name gets its own pair of stored
                // keys.
                string sRegKeyName = String.Format("Software\\Fenvavik\\{0}\\{1}", this.oConfig.Application, this.oConfig.RegAppName);
                // CreateSubKey opens the key if it exists and creates it otherwise, so the branch
                // below usually runs even on a first start.
                RegistryKey iDeskKey = Registry.CurrentUser.CreateSubKey(sRegKeyName);
                if (iDeskKey != null)
                {
                    // The value names are read once and reused for both lookups below, before any
                    // SetValue call changes them.
                    ArrayList lkeys = new ArrayList(iDeskKey.GetValueNames());
                    // When the value is absent, the registry is seeded from the loaded
                    // configuration. When it is present, the registry overrides the configuration,
                    // so a key saved on an earlier run survives a configuration file that carries
                    // a different one.
                    if (lkeys.IndexOf("ActivationKey") == -1)
                    {
                        iDeskKey.SetValue("ActivationKey", this.oConfig.ActivationKey);
                    }
                    else
                    {
                        this.oConfig.ActivationKey = (String)iDeskKey.GetValue("ActivationKey");
                    }

                    // The retail key follows the same rule: missing means write the configuration
                    // value, present means the stored value replaces it.
                    if (lkeys.IndexOf("RetailKey") == -1)
                    {
                        iDeskKey.SetValue("RetailKey", this.oConfig.RetailKey);
                    }
                    else
                    {
                        this.oConfig.RetailKey = (String)iDeskKey.GetValue("RetailKey");
                    }
                }
                else
                    TraceError("LoadActivationCode", "No se han podido cargar los codigos de activación del registro no se encuentra la clave del registro");
            }
            catch (Exception e)
            {
                // A registry failure is logged only; the method goes on to the new-configuration
                // step so the keys can still be filled from that file.
                TraceException(e, "LoadActivationCode", "Error al cargar del registro el código de activación");
            }

            // A pending new-configuration file is used only to fill keys that are still empty
            // after the registry step; it never replaces a non-empty key.
            if (File.Exists(iDeskConstants.GetNewConfigurationPath()))
            {
                TraceLogInit("LoadActivationCode", "Se carga el newconfig.xml {0} para leer el codigo de activación", iDeskConstants.GetNewConfigurationPath());
                try
                {
                    Config cfg = iDeskConfigManager.load(iDeskConstants.GetNewConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);
                    // Only the empty string triggers the reset. For example, a registry holding
                    // "ABC" keeps "ABC" even when the new file carries another key.
                    if (this.oConfig.ActivationKey == "")
                    {
                        TraceLogInit("LoadActivationCode", "NewConfig -> Reseteamos activationKey desde newconfig");
                        this.oConfig.ActivationKey = cfg.ActivationKey;
                    }

                    if (this.oConfig.RetailKey == "")
                    {
                        TraceLogInit("LoadActivationCode", "NewConfig -> Reseteamos retailKey desde newconfig");
                        this.oConfig.RetailKey = cfg.RetailKey;
                    }

                    // The new-configuration file is removed after one use so its keys are not
                    // applied again. A failed delete is ignored, and in that case the file is read
                    // again on the next start.
                    try
                    {
                        File.Delete(iDeskConstants.GetNewConfigurationPath());
                    }
                    catch { }

                    TraceLogInit("LoadActivationCode", "NewConfig -> Volcado de a newconfig completado:nueva config actualizada");
                }
                catch (Exception e)
                {
                    // Any error while loading the new file is logged and leaves oConfig with
                    // whatever keys the registry step produced.
                    TraceException(e, "LoadActivationCode", "Error al cargar del registro el código de activación");
                }
            }
        }
        // ************************************************************************************
        // Carga la configuración del iDesk y actualiza la configuración antigua
        // ************************************************************************************
        private bool LoadIDeskConfig()
        {
            // Stays false only when every load attempt below throws; LoadConfigurationFile shows a
            // reinstall message in that case.
            bool bfound = false;
            TraceLogInit("LoadIDeskConfig", "Cargando configuración del iDesk");

            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingLoadingAppConfig"));

            try
            {
                string appConfigPath = iDeskConstants.GetConfigurationPath();
                string appCurrentConfigPath = iDeskConstants.GetCurrentConfigurationPath();

                // The current configuration, a copy the program keeps, is preferred. The installed
                // configuration is the fallback when that copy is missing or cannot be read.
                if (File.Exists(appCurrentConfigPath))
                {
                    try
                    {
                        TraceLogInit("LoadIDeskConfig", "Leyendo fichero de configuración CurrentConfig {0}", appCurrentConfigPath);
                        // On success the current copy is merged with the installed file by
                        // LoadInstalationConfig, which may replace oConfig entirely when the
                        // copy's version is not 2.
                        this.oConfig = iDeskConfigManager.load(appCurrentConfigPath, "CONFIG_KEY_PLACEHOLDER", true);

                        // Actualizamos los valores del config file
                        LoadInstalationConfig();
                        bfound = true;
                    }
                    catch
                    {
                        // Reached when either the current copy or the merge in
                        // LoadInstalationConfig throws; in both cases oConfig is rebuilt from the
                        // installed file alone.
                        TraceLogInit("LoadIDeskConfig", "Leyendo fichero de configuración Config -> Error al leer el CurrentConfig {0}", appCurrentConfigPath);
                        // If this fallback load also throws, control passes to the outer catch and
                        // bfound stays false.
                        this.oConfig = iDeskConfigManager.load(appConfigPath, "CONFIG_KEY_PLACEHOLDER", true);
                        bfound = true;
                    }
                }
                else
                {
                    TraceLogInit("LoadIDeskConfig", "Leyendo fichero de configuración CurrentConfig  -> No existe el CurrentConfig {0}", appCurrentConfigPath);
                    this.oConfig = iDeskConfigManager.load(appConfigPath, "CONFIG_KEY_PLACEHOLDER", true);
                    bfound = true;
                }

                // Se guarda este valor para saber el SendMethod que venia en el último config file para comparar después con el que lea del servidor
                this.initialConfigSendMethod = this.oConfig.SendMethod;
            }
            catch (Exception e)
            {
                TraceException(e, "LoadIDeskConfig", false);
            }

            return bfound;
        }
        // ************************************************************************************
        // Actualiza un fichero de configuración con otro
        // ************************************************************************************
        private void LoadInstalationConfig()
        {
            TraceLogInit("LoadInstalationConfig", "Actualizando los valores de CurrentConfig con los valores del config");
            // The installed configuration file supplies the values that the current copy should
            // not keep on its own.
            Config cfg = iDeskConfigManager.load(iDeskConstants.GetConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);

            // Se guarda este valor para saber el SendMethod que venia en el último config file para comparar después con el que lea del servidor
            this.initialConfigSendMethod = cfg.SendMethod;

            // Any version other than 2 means the current copy is discarded: its file is deleted
            // and the installed configuration becomes oConfig. For example, a copy with Version 1
            // is replaced completely.
            if (this.oConfig.Version != 2)
            {
                string CurrentConfigPath = iDeskConstants.GetCurrentConfigurationPath();
                if (File.Exists(CurrentConfigPath))
                {
                    try
                    {
                        // A failed delete is ignored because oConfig is replaced in memory below
                        // anyway.
                        File.Delete(CurrentConfigPath);
                    }
                    catch { }
                }

                this.oConfig = cfg;
            }
            else
            {
                // For a version-2 copy, UseActivationKey always comes from the installed file,
                // while the two keys are taken from it only when the copy left them empty.
                this.oConfig.UseActivationKey = cfg.UseActivationKey;
                if (this.oConfig.ActivationKey == "")
                {
                    TraceLogInit("LoadInstalationConfig", "CurrentConfig -> Reseteamos activationKey desde config");
                    this.oConfig.ActivationKey = cfg.ActivationKey;
                }
                if (this.oConfig.RetailKey == "")
                {
                    TraceLogInit("LoadInstalationConfig", "CurrentConfig -> Reseteamos retailKey desde configs");
                    this.oConfig.RetailKey = cfg.RetailKey;
                }
            }
        }
        // ************************************************************************************
        // Carga el fichero de configuración
        // ************************************************************************************
        private bool LoadWSConfigurationFile()
        {
            // Unlike the other loaders, this one does not fall back; any read error leaves
            // oWSconfig as it was and returns false.
            TraceLogInit("LoadWSConfigurationFile", "Cargando el fichero de configuración de WebServices: {0}", iDeskConstants.GetWSConfigurationPath());

            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingWSConfig"));

            bool bfound = false;
            try
            {
                this.oWSconfig = iDeskConfigManager.loadWS(iDeskConstants.GetWSConfigurationPath(), "CONFIG_KEY_PLACEHOLDER", true);
                bfound = true;
            }
            catch (Exception e)
            {
                TraceException(e, "LoadWSConfigurationFile");
            }

            return bfound;
        }
        // ************************************************************************************
        // Carga la configuración del software de la tienda
        // ************************************************************************************
        private bool LoadSoftwareSettings()
        {
            bool bfound = false;
            TraceLogInit("LoadSoftwareSettings", "Cargando software settings");

            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingSettings"));

            try
            {
                // Se carga la que haya en el fichero local
                this.softwareConfig = new IDeskSoftwareConfig();
                string softSettingsFile = iDeskConstants.GetIDeskSoftwareConfigPath();

                // The local settings file is read first; a read error is logged and the remote
                // manager value below may still supply the settings.
                if (File.Exists(softSettingsFile))
                {
                    try
                    {
                        TraceLogInit("LoadSoftwareSettings", "Leyendo fichero el fichero actual de settings {0}", softSettingsFile);
                        this.softwareConfig = iDeskConfigManager.loadDeskSoftwareConfig(softSettingsFile, "CONFIG_KEY_PLACEHOLDER", false);
                        bfound = true;
                    }
                    catch
                    {
                        TraceError("LoadSoftwareSettings", "Error leyendo el fichero de software settings antiguo {0}", softSettingsFile);
                    }
                }

                //Se carga la que viene del RM y sustituye a la anterior
                //y se carga la del Remote manager si existe pisando el valor
                if ((oConfig.IDeskSoftwareConfig != null) && (oConfig.IDeskSoftwareConfig != ""))
                {
                    try
                    {
                        TraceLogInit("LoadSoftwareSettings", "Guardando la configuración de los software settings del RM");
                        iDeskConfigManager.saveIDeskSoftwareConfig(oConfig.IDeskSoftwareConfig, softSettingsFile, "CONFIG_KEY_PLACEHOLDER", false);

                        // Reading the file back instead of keeping the text checks that what was
                        // written can be loaded in the same way as the local file.
                        IDeskSoftwareConfig tempsoftonfig = iDeskConfigManager.loadDeskSoftwareConfig(softSettingsFile, "CONFIG_KEY_PLACEHOLDER", false);
                        softwareConfig = tempsoftonfig;
                        // True when either source produced settings; a failure in the remote step
                        // keeps the local result and its flag.
                        bfound = true;
                    }
                    catch
                    {
                        TraceError("LoadSoftwareSettings", "Error leyendo el fichero de software settings {0}", softSettingsFile);
                    }
                }
            }
            catch (Exception e)
            {
                TraceException(e, "LoadSoftwareSettings", false);
            }
            // Logs whether the load succeeded, once both the local and the remote manager sources
            // have been tried.
            TraceLogInit("LoadSoftwareSettings", "La lectura de los software settings ha sido {0}", bfound ? "CORRECTA" : "INCORRECTA");

            return bfound;
        }
        // ************************************************************************************
        // Anade la info de configuración de la instalación
        // ************************************************************************************
        private bool LoadConfigurationFile()
        {
            TraceLogInit("LoadConfigurationFile", "Cargando ficheros de configuración -> INICIO");

            // A failed load is reported to the user but does not stop the remaining steps; the
            // lock and activation keys are still processed and the false result is returned to the
            // caller.
            bool bsuccess = LoadIDeskConfig();

            if (!bsuccess)
            {
                string sErrorLog = translator.Literal("MSGNoLoadData", iDeskConstants.GetConfigurationPath());
                ShowUserErrorMessage(
                    sErrorLog,
                    translator.Literal("MSGReinstallApp"),
                    new IOException(translator.Literal("MSGNoExistNeedFolder", iDeskConstants.GetConfigurationPath())));
            }

            // The lock is loaded after oConfig exists and before the activation keys are
            // reconciled, as LoadActivationCode writes into the freshly loaded oConfig.
            this.LoadIDeskConfigLock();

            // Must come after LoadIDeskConfig because it reads and overwrites
            // oConfig.ActivationKey and RetailKey.
            this.LoadActivationCode();

            TraceLogInit("LoadConfigurationFile", "Cargando ficheros de configuración -> FIN OK");
            return bsuccess;  
        }

        #endregion Setup configuration

        #region Final setup

        /// <summary>
        /// Comprueba si hay conexión a Internet
        /// </summary>
        private void CheckInternetConnection()
        {
            TraceLogInit("CheckInternetConnection", "Comprobando conexión inicial con Internet");

            // Si está configurado el User configuration (Configuración de idioma y proxy) no se comprueba porque daría error
            if (this.userConfig.UseProxyServer)
            {
                TraceLogInit("CheckInternetConnection", "Usuario tiene configurado PROXY");
                GetIsInternetAvailable();
                this.bInternet = true;
                return;
            }

            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingCheckInternet"));

            // GetIsInternetAvailable writes its result to the internetavailable field, which is
            // read right after the call.
            GetIsInternetAvailable();
            if (!internetavailable)
            {
                TraceLogInit("CheckInternetConnection", "No hay conexión con Internet");
                this.bInternet = false;
                return;
            }

            TraceLogInit("CheckInternetConnection", "Conexión con Internet OK");
            this.bInternet = true;
        }
        /// <summary>
        /// Comprueba el estado de Internet
        /// </summary>
        private void GetIsInternetAvailable()
        {
            // Stays empty when the web-service configuration or its order URL is missing, in which
            // case the first HTTP probe is skipped.
            string serveruri = "";
            try
            {
                if ((this.oWSconfig != null) && (this.oWSconfig.OrderServicesUrl != null))
                {
                    serveruri = this.oWSconfig.OrderServicesUrl;
                }
            }
            catch { }

            if (serveruri != "")
            {
                // Probes run in order and stop at the first success: an HTTP request to the order
                // server, then two public sites, then the WinInet state check against the same
                // three addresses. Each HTTP probe may wait up to 5000 ms.
                internetavailable = CheckInternet(serveruri, 5000);
            }
            // internetavailable is not cleared at the start, so a true value left by an earlier
            // call skips every probe.
            if (!internetavailable)
                internetavailable = CheckInternet("http://www.google.com/", 5000);
            if (!internetavailable)
                internetavailable = CheckInternet("http://www.yahoo.com/", 5000);
            // The WinInet probes are a second method for cases where a plain HTTP request fails.
            if (!internetavailable)
                internetavailable = CheckIsConnected(serveruri);
            if (!internetavailable)
                internetavailable = CheckIsConnected("http://www.google.com/");
            if (!internetavailable)
                internetavailable = CheckIsConnected("http://www.yahoo.com/");
        }
        /// <summary>
        /// Comprueba la conexión a Internet
        /// </summary>
        private bool CheckInternet(string serveruri, int timeout)
        {
            bool internetavailable = false;
            try
            {
                TraceLogInit("CheckInternet", "PRUEBA 1: Comprobando conexión a internet sobre servidor: {0}", serveruri);

                // An invalid address throws here and is caught below, so the probe returns false
                // instead of failing.
                System.Uri Url = new System.Uri(serveruri);
                System.Net.WebRequest webreq = System.Net.WebRequest.Create(Url);
                webreq.Timeout = timeout;
                // Any response without an exception counts as connected. HTTP error statuses make
                // GetResponse throw a WebException, so they count as unavailable. The response is
                // disposed at once because only its arrival matters.
                using (System.Net.WebResponse resp = webreq.GetResponse())
                {
                    TraceLogInit("CheckInternet", "Conexión a internet OK");
                    internetavailable = true;
                }
            }
            catch (Exception e)
            {
                TraceException(e, "CheckInternet", false);
            }

            return internetavailable;
        }
        /// <summary>
        /// Comprueba la conexion a Internet
        /// </summary>
        private bool CheckIsConnected(string serveruri)
        {
            bool connect = false;
            bool connected = false;
            String flags = "";

            TraceLogInit("CheckIsConnected", "PRUEBA 2: Comprobando conexión a internet sobre servidor: {0}", serveruri);

            try
            {
                int desc = 0;
                // desc receives the bit set describing the connection; connect tells whether the
                // system reports any connection at all.
                connect = InternetGetConnectedState(ref desc, 0);
                // The checks below only build the log text. For example, desc = 0x12 contains 0x02
                // and 0x10, giving "INTERNET_CONNECTION_LAN | INTERNET_RAS_INSTALLED | ".
                if ((desc & (int)WinInetConnectionFlags.INTERNET_CONNECTION_MODEM) == (int)WinInetConnectionFlags.INTERNET_CONNECTION_MODEM) flags += "INTERNET_CONNECTION_MODEM | ";
                if ((desc & (int)WinInetConnectionFlags.INTERNET_CONNECTION_LAN) == (int)WinInetConnectionFlags.INTERNET_CONNECTION_LAN) flags += "INTERNET_CONNECTION_LAN | ";
                if ((desc & (int)WinInetConnectionFlags.INTERNET_CONNECTION_PROXY) == (int)WinInetConnectionFlags.INTERNET_CONNECTION_PROXY) flags += "INTERNET_CONNECTION_PROXY | ";
                if ((desc & (int)WinInetConnectionFlags.INTERNET_RAS_INSTALLED) == (int)WinInetConnectionFlags.INTERNET_RAS_INSTALLED) flags += "INTERNET_RAS_INSTALLED | ";
                if ((desc & (int)WinInetConnectionFlags.INTERNET_CONNECTION_OFFLINE) == (int)WinInetConnectionFlags.INTERNET_CONNECTION_OFFLINE) flags += "INTERNET_CONNECTION_OFFLINE | ";
                if ((desc & (int)WinInetConnectionFlags.INTERNET_CONNECTION_CONFIGURED) == (int)WinInetConnectionFlags.INTERNET_CONNECTION_CONFIGURED) flags += "INTERNET_CONNECTION_CONFIGURED ";

                // Both conditions are required: the system must report a connection, and the given
                // address must also be reachable.
                if ((connect) && (InternetCheckConnection(serveruri, 1, 0)))
                {
                    connected = true;
                }
            }
            catch (Exception e)
            {
                TraceException(e, "CheckIsConnected", false);
            }

            // Logs the raw state, the final result and the decoded flags together, because only
            // the combined result is returned.
            TraceLogInit("CheckIsConnected", "Conexión a internet: Configurado: {0} Conectado: {1} FLAGS: {2}", connect, connected, flags);
            return connected;
        }

        /// <summary>
        /// Establece la configuración final de la aplicacion
        /// </summary>
        private void SetFinalConfiguration()
        {
            TraceLogInit("SetFinalConfiguration", "Estableciendo valores de configuración finales");
            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingLanguageCode"));
            
            // These lines record the mode decisions made by the earlier steps for diagnosis; they
            // change nothing.
            TraceLogInit("SetFinalConfiguration", "MODO INTERNET: {0}", this.bInternet);
            TraceLogInit("SetFinalConfiguration", "MODO OFFLINE : {0}", this.bIsOffline);
            TraceLogInit("SetFinalConfiguration", "MODO PROXY   : {0}", this.userConfig == null ? false : this.userConfig.UseProxyServer);
            TraceLogInit("SetFinalConfiguration", "Detección internet: {0}", this.internetavailable);
            TraceLogInit("SetFinalConfiguration", "Detección RemoteManager: {0}", this.remotemanageravailable);            
            TraceLogInit("SetFinalConfiguration", "Configuración avanzada activada: {0}", this.bAdvancedColor);
            TraceLog("LoadInstallerConfiguration", "Idioma seleccionado: {0}", this.oConfig.Language);

            // Runs after SetRemoteManagerConfiguration may have filled an empty language, so the
            // user interface switches to the final language here.
            translator.SetLang(this.oConfig.Language);

            // Image encryption follows the configuration flag as it stands after the remote
            // manager settings are applied.
            this.bCryptImages = this.oConfig.UseCryptWord;
        }

        /// <summary>
        /// Establece la configuración inicial de la aplicacion
        /// </summary>
        private bool SetInitialConfiguration()
        {
            TraceLogInit("SetInitialConfiguration", "Estableciendo valores de configuración inicial");
            // Offline mode is simply the inverse of the web-service switch in the loaded
            // configuration; it does not depend on the connectivity checks.
            this.bIsOffline = !this.oConfig.UseWebService;
            // The mere presence of this file in the data folder turns on advanced colour mode; its
            // contents are not read here.
            if (File.Exists(iDeskConstants.GetDataFolderPath() + @"\advancedcolor.xml"))
            { 
                bAdvancedColor = true;
            }

            // Always returns true, so callers cannot see a failure from this step.
            return true;
        }
        /// <summary>
        /// Lee los valores del remote manager
        /// </summary>
        private bool ReadRemoteManagerConnection()
        {
            TraceLogInit("ReadRemoteManagerConnection", "Leyendo configuración del RemoteManager");

            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingRMConfig"));

            try
            {
                // Reset first so the return value is false unless one of the calls below
                // completes.
                this.remotemanageravailable = false;

                bool iDeskWSNotFound = false;

                fenvavik.ManagementWebServices.ManagementWebServices rWSToGetIDesk = null;
                // With a proxy configured, the service is first called through the proxy. A
                // failure there is logged, mailed and answered by one retry without the proxy.
                if (userConfig.UseProxyServer)
                {
                    try
                    {
                        rWSToGetIDesk = new fenvavik.ManagementWebServices.ManagementWebServices(
                            this.oWSconfig.ManagementServicesUrl,
                            this.oWSconfig.WSTimeOut,
                            this.userConfig.UseProxyServer,
                            this.userConfig.ProxyServerAddress,
                            this.userConfig.ProxyServerPort,
                            this.userConfig.ProxyUser,
                            this.userConfig.ProxyPassword);

                        // Se capta la configuración de la tienda del remote manager
                        configRM = rWSToGetIDesk.getImageDeskSoftDataInfo(Convert.ToUInt32(oConfig.DealerId));
                        this.remotemanageravailable = true;
                        TraceLogInit("ReadRemoteManagerConnection", "Se ha leido correctamente la configuración del RemoteManager");
                    }
                    catch (Exception e)
                    {
                        TraceException(e, "ReadRemoteManagerConnection", false);
                        SendConnectionErrorMail(e);
                        TraceLogInit("ReadRemoteManagerConnection", "No se ha podido leer la configuración del RemoteManager");

                        TraceLogInit("ReadRemoteManagerConnection", "Se va a reintentar sin configuración PROXY");
                        iDeskWSNotFound = true;
                    }
                }

                // Runs either as the only attempt when no proxy is configured, or as the retry
                // after a failed proxy attempt. The proxy flag is passed as false, so the proxy
                // details passed with it should not be applied.
                if (iDeskWSNotFound || (!userConfig.UseProxyServer))
                {
                    rWSToGetIDesk = new fenvavik.ManagementWebServices.ManagementWebServices(
                            this.oWSconfig.ManagementServicesUrl,
                            this.oWSconfig.WSTimeOut,
                            false,
                            this.userConfig.ProxyServerAddress,
                            this.userConfig.ProxyServerPort,
                            this.userConfig.ProxyUser,
                            this.userConfig.ProxyPassword);

                    configRM = rWSToGetIDesk.getImageDeskSoftDataInfo(Convert.ToUInt32(oConfig.DealerId));
                    this.remotemanageravailable = true;
                    TraceLogInit("ReadRemoteManagerConnection", "Se ha leido correctamente la configuración del RemoteManager");
                }
            }
            catch (Exception e)
            {
                TraceException(e, "ReadRemoteManagerConnection", false);
                TraceLogInit("ReadRemoteManagerConnection", "NO se ha leido correctamente la configuración del RemoteManager");

                SendConnectionErrorMail(e);
                this.bInternet = false;
                this.initialConfigSendMethod = this.oConfig.SendMethod;
            }

            // True only when one of the two service calls returned; configRM then holds the
            // received settings.
            return remotemanageravailable;
        }

        /// <summary>
        /// Comprueba que los valors de configuración recibidos del remote manager son correctos
        /// </summary>
        private bool CheckRemoteManagerConfiguration()
        {
            // Assumes configRM was filled by a successful ReadRemoteManagerConnection.
            TraceLogInit("CheckRemoteManagerConfiguration", "Comprobando la configuración recibida del RemoteManager");

            if (this.oSplashControl != null)
                this.oSplashControl.setText(this.translator.Literal("MSGLoadingCheckRMConfig"));

            //Path Ftp Catalog
            if (configRM.CatalogFtpAddress == "")
            {
                string sErrorLog = this.translator.Literal("MSGNeedDataConfiguration", "CatalogFtpAddress");
                TraceError("CheckRemoteManagerConfiguration", sErrorLog);
                this.ShowUserErrorMessage(sErrorLog, this.translator.Literal("MSGReinstallApp"));
                return false;

            }
            else if (configRM.CatalogFtpPassword == "")
            {
                string sErrorLog = this.translator.Literal("MSGNeedDataConfiguration", "CatalogFtpPassword");
                TraceError("CheckRemoteManagerConfiguration", sErrorLog);
                this.ShowUserErrorMessage(sErrorLog, this.translator.Literal("MSGReinstallApp"));
                return false;

            }
            else if (configRM.CatalogFtpUser == "")
            {
                string sErrorLog = this.translator.Literal("MSGNeedDataConfiguration", "CatalogFtpUser");
                TraceError("CheckRemoteManagerConfiguration", sErrorLog);
                this.ShowUserErrorMessage(sErrorLog, this.translator.Literal("MSGReinstallApp"));
                return false;
            }
            else if (configRM.SendMethod.ToString() == "")
            {
                string sErrorLog = this.translator.Literal("MSGNeedDataConfiguration", "SendMethod");
                TraceError("CheckRemoteManagerConfiguration", sErrorLog);
                this.ShowUserErrorMessage(sErrorLog, this.translator.Literal("MSGReinstallApp"));
                return false;
            }

            TraceLogInit("CheckRemoteManagerConfiguration", "Configuración del RemoteManager correcta");
            return true;
        }
        /// <summary>
        /// Setea los datos leidos del remotemanager
        /// </summary>
        private bool SetRemoteManagerConfiguration()
        {
            TraceLogInit("SetRemoteManagerConfiguration", "Estableciendo configuración de IDesk del RemoteManager.  Proxy configurado {0}", this.userConfig.UseProxyServer);
            // Remote manager settings are fetched only when the web service is enabled and the
            // connectivity check found Internet. Otherwise the locally loaded configuration stays
            // as it is and the method still returns true.
            if (oConfig.UseWebService && bInternet)
            {
                // An unreachable remote manager is not fatal: the method returns true so startup
                // continues with the local configuration.
                if (!ReadRemoteManagerConnection())
                {
                    TraceWarning("SetRemoteManagerConfiguration", "No se ha establecido configuracion del RM: no se ha podido leer la configuración ¿No hay internet o Offline?");
                    return true;
                }

                // Received but incomplete settings are fatal, unlike a failed read; false tells
                // the caller to stop.
                if (!CheckRemoteManagerConfiguration())
                {
                    TraceError("SetRemoteManagerConfiguration", "No se ha establecido configuracion del RM: datos incorrectos");
                    return false;
                }

                TraceLogInit("SetRemoteManagerConfiguration", "Escribiendo los valos recibidos del RemoteManager");
                if (this.oSplashControl != null)
                    this.oSplashControl.setText(this.translator.Literal("MSGLoadingApplyRMConfig"));

                // Se establecen las claves leidas
                oConfig.TermsOfUse = this.configRM.TermsOfUse;

                // Catalogo
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Tipo FTP: [{0}]", this.configRM.FtpTransferType);

                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. FTP Catalogo: [{0}]", configRM.CatalogFtpAddress);
                oConfig.CatalogFtpAddress = configRM.CatalogFtpAddress;
                oConfig.CatalogFtpPsw = configRM.CatalogFtpPassword;
                oConfig.CatalogFtpUser = configRM.CatalogFtpUser;

                // Envio
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. FTP Envio: [{0}] Puerto [{1}]", configRM.FtpAddress, configRM.FtpPort);
                // Only Active maps to active FTP; every other received transfer type becomes
                // passive.
                oConfig.FTPType = (configRM.FtpTransferType == fenvavik.ManagementWebServices.ManagementService.enumFTPTransferType.Active) ? enumFTPType.Active : enumFTPType.Pasive;
                oConfig.FtpAddress = configRM.FtpAddress;
                oConfig.FtpPort = configRM.FtpPort;
                oConfig.FtpPsw = configRM.FtpPsw;
                oConfig.FtpUser = configRM.FtpUser;

                // Idioma
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Idioma: [{0}]", configRM.Language);
                // A language already set locally wins. An empty local value takes the remote
                // manager's language, and "es-ES" is used when both are empty.
                if (oConfig.Language == "")
                {
                    if (configRM.Language == "")
                        oConfig.Language = "es-ES";
                    else
                        oConfig.Language = configRM.Language;
                }

                // The received send method replaces the local one and also becomes the comparison
                // baseline recorded earlier by LoadIDeskConfig.
                oConfig.SendMethod = this.GetSendMethod(this.configRM.SendMethod);
                this.initialConfigSendMethod = oConfig.SendMethod;
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Metodo envio: [{0} -> {1}]", configRM.SendMethod, oConfig.SendMethod);

                // Pago virtual
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Pagina TPV: [{0}]", configRM.VirtualTpvUrl);
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Pagina TPV OK: [{0}]", configRM.VirtualTpvUrlOk);
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Pagina TPV KO: [{0}]", configRM.VirtualTpvUrlKo);

                // Each payment page address is overwritten only when the remote manager sent a
                // non-empty value; otherwise the local address is kept.
                if (configRM.VirtualTpvUrl != null && configRM.VirtualTpvUrl != string.Empty)
                    oConfig.VirtualTpvUrl = configRM.VirtualTpvUrl;

                if (configRM.VirtualTpvUrlKo != null && configRM.VirtualTpvUrlKo != string.Empty)
                    oConfig.VirtualTpvUrlKo = configRM.VirtualTpvUrlKo;

                if (configRM.VirtualTpvUrlOk != null && configRM.VirtualTpvUrlOk != string.Empty)
                    oConfig.VirtualTpvUrlOk = configRM.VirtualTpvUrlOk;

                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Modulo copias: Numero copias [{0}]", configRM.PrintsNumberOfCopies);
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Modulo copias: Ajuste manual [{0}]", configRM.AllowUserManualAdjust);

                // Copy settings are taken as received, with no empty check, unlike the adjust mode
                // below which keeps the local value when none was sent.
                oConfig.PrintsNumberOfCopies = configRM.PrintsNumberOfCopies;
                oConfig.AllowUserManualAdjust = configRM.AllowUserManualAdjust;

                if (configRM.DefaultManualAdjust != null && configRM.DefaultManualAdjust != string.Empty)
                    oConfig.DefaultPrintAdjustMode = configRM.DefaultManualAdjust;

                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Formato moneda: [{0}]", configRM.CurrencyFormat);
                // A missing currency format falls back to a fixed pattern of a decimal number
                // followed by the euro sign.
                if (configRM.CurrencyFormat != null)
                    oConfig.CurrencyFormat = configRM.CurrencyFormat;
                // Si viniera null se mete un valor por defecto
                else
                    oConfig.CurrencyFormat = "{0:F}€";

                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Usa promociones: [{0}]", configRM.ShowPromotions);
                oConfig.UsePromoCode = configRM.ShowPromotions;

                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Envio automatico email: [{0}]", configRM.SendAutomaticOrderEmail);
                oConfig.SendAutomaticOrderMail = configRM.SendAutomaticOrderEmail;

                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. Fuente por defecto: [{0}]", configRM.DefaultFont);
                // A missing default font becomes an empty string, so later code never finds null
                // here.
                if (configRM.DefaultFont != null)
                    oConfig.DefaultFont = configRM.DefaultFont;
                else
                    oConfig.DefaultFont = string.Empty;

                // Configuración para los iDesk software settings.
                if (configRM.SoftwareSettings != "")
                {
                    oConfig.IDeskSoftwareConfig = configRM.SoftwareSettings;
                }
                TraceLogInit("SetRemoteManagerConfiguration", "Configuracion iDesk RM. SoftwareSettings: [{0}]", oConfig.IDeskSoftwareConfig);

                // Paises
                if (this.configRM.Countries != null && this.configRM.Countries.Length > 0)
                {
                    oConfig.Countries = new fenvavik.OrderModel.Country[this.configRM.Countries.Length];
                    for (int i = 0; i < this.configRM.Countries.Length; i++)
                    {
                        oConfig.Countries[i] = this.configRM.Countries[i];
                    }
                }
                else
                    oConfig.Countries = new fenvavik.OrderModel.Country[0];

                TraceLogInit("SetRemoteManagerConfiguration", "Configuración RemoteManager establecida OK");
            }
            else
            {
                TraceLogInit("SetRemoteManagerConfiguration", "IDesk OFFLINE no se lee configuración de RM");
            }
            return true;
        }

        /// <summary>
        /// Transforma el SendMethod leido en el enumerado global
        /// </summary>
        private enumSendMethods GetSendMethod(fenvavik.ManagementWebServices.ManagementService.enumSendMethods wsSendMethod)
        {
            // Maps the web-service enumeration onto the order model's enumeration one to one for
            // the four known values.
            switch (wsSendMethod)
            {
                case fenvavik.ManagementWebServices.ManagementService.enumSendMethods.EasyId:
                    return fenvavik.OrderModel.enumSendMethods.EasyId;

                case fenvavik.ManagementWebServices.ManagementService.enumSendMethods.EasyId2:
                    return fenvavik.OrderModel.enumSendMethods.EasyId2;

                case fenvavik.ManagementWebServices.ManagementService.enumSendMethods.HTTP:
                    return fenvavik.OrderModel.enumSendMethods.HTTP;

                case fenvavik.ManagementWebServices.ManagementService.enumSendMethods.Station:
                    return fenvavik.OrderModel.enumSendMethods.Station;

                // Any other value falls back to EasyId, so the result is always a valid order
                // model value.
                default:
                    return fenvavik.OrderModel.enumSendMethods.EasyId;
            }
        }
        #endregion Final setup

        #region BD Connection

        /// <summary>
        /// Cierra la conexión con la base de datos
        /// </summary>
        private void CloseBDConnection()
        {
            try
            {
                // Disconnect is called only when a database object exists and reports an open
                // connection, so calling this method twice, or before connecting, does nothing.
                if (this.bd != null && this.bd.isConnect())
                {
                    TraceLogEnd("CloseBDConnection", "Cerrando la base de datos");
                    this.bd.Disconnect();
                }
            }
            catch (Exception e)
            {
                // A failure while closing is logged and not rethrown, so shutdown can go on.
                TraceException(e, "CloseBDConnection");
            }
        }
        #endregion 
    }
}
