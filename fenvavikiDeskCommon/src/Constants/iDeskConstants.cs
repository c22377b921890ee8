using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace fenvavik.iDesk.Common.Constants
{
    public class iDeskConstants
    {
        #region contantes IDESK

        /// <summary>
        /// Constante que indica la versión de iDesk
        /// </summary>
        public const int IDESK_SOFTWARE = 1;

        #endregion
        
        #region constantes DDBB

        /// <summary>
        /// Constante con el nombre de la licencia de software de la máquina
        /// </summary>
		public const string IDESK_MACHINE_SOFTWARELICENSE = "iDesk";

        /// <summary>
        /// Constante con la cadena de conexión a la base de datos
        /// </summary>
        public const string IDESK_BBDD = "Data Source={0};Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:Database Password={1}";

        #endregion

        #region constantes Configuration

        /// <summary>
        /// Constante con el cadena por defecto del identificador del lenguaje.
        /// </summary>
        public const string IDESK_DEFAULT_LANGUAGE = "es-ES";

        /// <summary>
        /// This must equal one of IDESK_PICKORSEND_PICK or IDESK_PICKORSEND_SEND.
        /// </summary>
        public const string IDESK_DEFAULT_PICKORSEND = "PICK";

        /// <summary>
        /// valores de la configuracion de pedido al cliente.
        /// </summary>
		public const string IDESK_PICKORSEND_PICK = "PICK";
        public const string IDESK_PICKORSEND_SEND = "SEND";
        #endregion

        #region Constantes Order

        /// <summary>
        /// Constantes con los estados del pedido.
        /// </summary>
        public const int IDESK_ORDER_STATUS_TO_PROCESS = 1;
        /// <summary>
        /// These codes are compared as plain integers, so an existing value must not be renumbered.
        /// New states should take the next free number, currently 26.
        /// </summary>
        public const int IDESK_ORDER_STATUS_ERROR = 2;
        public const int IDESK_ORDER_STATUS_IN_PROCESS = 3;
        public const int IDESK_ORDER_STATUS_PROCESSED = 4;
        public const int IDESK_ORDER_STATUS_CANCELLED = 5;
        public const int IDESK_ORDER_STATUS_NOT_PAID = 6;
        public const int IDESK_ORDER_STATUS_PAID = 7;
        public const int IDESK_ORDER_STATUS_CLOSED = 8;
        public const int IDESK_ORDER_STATUS_CREATED = 9;
        public const int IDESK_ORDER_STATUS_CONFIRMED = 10;
        public const int IDESK_ORDER_STATUS_SENDING = 11;
        public const int IDESK_ORDER_STATUS_NOTSENDED = 12;
        public const int IDESK_ORDER_STATUS_RETURNPAID = 13;
        public const int IDESK_ORDER_STATUS_PRODUCED = 14;
        public const int IDESK_ORDER_STATUS_SENDED = 15;
        public const int IDESK_ORDER_STATUS_PENDINGRENDER = 16;
        public const int IDESK_ORDER_STATUS_RENDERING = 17;
        public const int IDESK_ORDER_STATUS_REDERED = 18;
        public const int IDESK_ORDER_STATUS_TODOWNLOAD = 19;
        public const int IDESK_ORDER_STATUS_DOWNLOADED = 20;
        public const int IDESK_ORDER_STATUS_PRODUCTIONCANCELED = 21;
        public const int IDESK_ORDER_STATUS_DOWNLOADING = 22;
        public const int IDESK_ORDER_STATUS_PAGOAUTORIZADO = 23;
        public const int IDESK_ORDER_STATUS_PAGODENEGADO = 24;
        public const int IDESK_ORDER_STATUS_SAVED = 25;

        #endregion

        #region constantes WS

        /// <summary>
        /// Constante con el valor por defecto del tiempo fuera para la llamada a los servicios web.
        /// </summary>
        public const int IDESK_WS_DEFAULT_TIMEOUT = 60000;

        #endregion
        
        #region constantes Ficheros

        /// <summary>
        /// Constante con el nombre del fichero de contructon de la órden desde el fichero de composiciones
        /// </summary>
        public const string IDESK_IOF_FILE = "iof.xml";

        /// <summary>
        /// Constante con el cryptword por defecto para el guardado del fichero de configuración xml encriptado
        /// </summary>
        public const string IDESK_CRYPT_WORD_CONFIG_XML = "CRYPTWORD_PLACEHOLDER";
        /// <summary>
        /// The first argument is formatted as an eight-digit zero-padded number followed by a
        /// suffix; for example, 42 and ".jpg" give "imx00000042.jpg".
        /// </summary>
        public const string IDESK_IMAGE_PATTERN = "imx{0:D8}{1}";

        #endregion

        //CriptWord Interno para proteccion de ficheros de la aplicacion
        public const string IDESK_INTERNAL_CRYPTWORD = "CRYPTWORD_PLACEHOLDER";

        #region Carpetas y Ficheros

        /// <summary>
        /// Nothing here assigns a new value to this flag, so it stays false. Per-user AppData paths
        /// are therefore returned instead of the install Data folder.
        /// </summary>
        private static Boolean useProgramFilesData = false;
        /// <summary>
        /// Constante con la ruta de carpeta común de logs
        /// </summary>
        private const String IDESK_LOGS_FOLDER = @"Log";


        /// <summary>
        /// Constante que indica la ruta al fichero de localización general
        /// </summary>
        private const string IDESK_FILE_PATH_LOCALE_XML = @"Config\Localization\Localization.xml";

        #region Carpetas

        /// <summary>
        /// Constante con el nombre de la carpeta de trabajo.
        /// </summary>
        private const string IDESK_WORK_FOLDER = @"WorkFolder\";

        /// <summary>
        /// Constante con el nombre de la carpeta de envio.
        /// </summary>
        private const string IDESK_SEND_FOLDER = @"Orders\";

        /// <summary>
        /// Constante con el nombre de la carpeta de envio a cd.
        /// </summary>
        private const string IDESK_SENDCD_FOLDER = @"SendCD\";

        /// <summary>
        /// Constante con el nombre de la carpeta de envio a carpeta.
        /// </summary>
        private const string IDESK_SENDFOLDER_FOLDER = @"SendFolder\";

        /// <summary>
        /// Constante con el nombre de la carpeta del carrito salvado.
        /// </summary>
        private const string IDESK_SAVEDCART_FOLDER = @"Cart\";

        #endregion

        #region Ficheros

        /// <summary>
        /// Constante con el nombre del fichero del carrito iof.
        /// </summary>
        private const string IDESK_SAVEDCART_IOFFILE = @"Cart\cart.fenvavik";

        /// <summary>
        /// Constante con el nombre del fichero del carrito iof de prints.
        /// </summary>
        private const string IDESK_SAVEDCART_PRINTSFILE = @"Cart\Prints.fenvavik";

        /// <summary>
        /// Constante con el nombre del fichero importador de pedidos .
        /// </summary>
        private const string IDESK_FILE_PATH_IMAXELORDERIMPORTER = @"iDeskOrderImporter.exe";

        /// <summary>
        /// Constante con el nombre del fichero actualizador .
        /// </summary>
        private const string IDESK_FILE_PATH_IMAXELUPDATER = @"Updater\FenvavikWyUpdate.exe";

        private const string IDESK_FILE_PATH_WYBUILDUPDATER = @"wyUpdate.exe";

        private const string IDESK_FILE_PATH_WYBUILDCLIENT = @"client.wyc";

        private const string UPDATE_AVAILABLE_FILE = @"wyupdateavailable.upd";

        #endregion

        #region Carpetas con Contenido

        /// <summary>
        /// Constante con el nombre de la carpeta de imágenes.
        /// </summary>
        private const string IDESK_FOLDER_PATH_IMAGES = @"Img";

        /// <summary>
        /// Constante con el nombre de la carpeta de imágenes comunes.
        /// </summary>
        private const string IDESK_FOLDER_PATH_COMMON_IMAGES = @"Img\Common";

        /// <summary>
        /// Constante con el nombre de la carpeta de codecs.
        /// </summary>
        private const string IDESK_FOLDER_PATH_LEAD_CODECS = @"Codecs";

        /// <summary>
        /// Constante con el nombre de la carpeta del catalogo.
        /// </summary>
        private const string IDESK_FOLDER_PATH_CATALOG = @"Catalogo";

        /// <summary>
        /// Constante con el nombre de la carpeta de iconos del catalogo.
        /// </summary>
        private const string IDESK_FOLDER_PATH_CATALOG_FOLDERICONS = @"FolderIcons";

        #endregion

        #region Ficheros de versión

        /// <summary>
        /// Constante que indica la ruta al fichero de codigos de idioma de productos reales.
        /// </summary>
        private const string IDESK_PRODUCTS_LANCODES = @"Config\Localization\ProductsLangCodes.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de lancodes de carpetas de productos reales.
        /// </summary>
        private const string IDESK_FOLDER_LANCODES = @"Config\Localization\FolderStructsLangCodes.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de lancodes de los tipos de pago.
        /// </summary>
        private const string IDESK_PAYMENTS_LANCODES = @"Config\Localization\PaymentsLangCodes.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de lancodes de las modalidades de entrega.
        /// </summary>
        private const string IDESK_DELIVERIES_LANCODES = @"Config\Localization\DeliveriesLangCodes.xml";

        #endregion

        #region Ficheros de Configuración XML

        /// <summary>
        /// Constante con el nombre del fichero de configuración
        /// </summary>
        private const string IDESK_FILE_PATH_CONFIG_XML_CURRENT = @"Config\currentconfig.xml";

        /// <summary>
        /// Constante con el nombre del fichero de configuración para el cliente
        /// </summary>
        private const string IDESK_FILE_PATH_CONFIG_XML = @"Config\config.xml";

        /// <summary>
        /// Constante con el nombre del fichero de nueva configuración para el cliente
        /// </summary>
        private const string IDESK_FILE_PATH_NEWCONFIG_XML = @"Config\newconfig.xml";
        
        /// <summary>
        /// Constante con el nombre del fichero de bloqueo de la configuración
        /// </summary>
		private const string IDESK_FILE_PATH_CONFIGLOCK_XML = @"ConfigLock\configLock.xml";


        /// <summary>
        /// Constante con el nombre del fichero de configuración del software
        /// </summary>
        private const string IDESK_FILE_PATH_IDESKSOFTWARECONFIG = @"Config\idesksoftwareconfig.xml";

        /// <summary>
        /// Constante con el nombre del fichero de configuración de los Web Services
        /// </summary>
        private const string IDESK_FILE_PATH_WSCONFIG_XML = @"Config\WSconfig.xml";

        /// <summary>
        /// Constante con el nombre del fichero de configuración del usuario
        /// </summary>
        private const string IDESK_FILE_PATH_USERCONFIG_XML = @"Config\UserConfig.xml";

        /// <summary>
        /// Constante con el nombre del fichero init.cfg
        /// </summary>
        private const string IDESK_FILE_PATH_INIT_CFG = @"init.cfg";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de los campos obligatorios
        /// </summary>
        private const string IDESK_FILE_PATH_MANDATORY_XML = @"Config\Mandatory.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de los cuadros de dialogo
        /// </summary>
        private const string IDESK_FILE_PATH_MESSAGEBOX_CONFIG_XML = @"Config\MessageBoxes\MessageBoxConfig.xml";

        /// <summary>
        /// Constante con el nombre de la carpeta de imágenes del messagebox.
        /// </summary>
        private const string IDESK_FOLDER_PATH_MESSAGEBOX_IMAGES = @"Img\MessageBoxes";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del splash.
        /// </summary>
        private const string IDESK_FILE_PATH_SPLASH_CONFIG_XML = @"Config\Splash\SplashConfig.xml";

        /// <summary>
        /// Constante con el nombre de la carpeta de imágenes del splash.
        /// </summary>
        private const string IDESK_FOLDER_PATH_SPLASH_IMAGES = @"Img\Splash";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del download catalog.
        /// </summary>
        private const string IDESK_FILE_PATH_DOWNLOADCATALOG_CONFIG_XML = @"Config\DownloadCatalog\DownloadCatalogConfig.xml";

        /// <summary>
        /// Constante con el nombre de la carpeta de imágenes del download catalog.
        /// </summary>
        private const string IDESK_FOLDER_PATH_DOWNLOADCATALOG_IMAGES = @"Img\DownloadCatalog";


        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de la promo.
        /// </summary>
        private const string IDESK_FILE_PATH_PROMO_CONFIG_XML = @"Config\Promo\PromoConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de la pasarela de pago.
        /// </summary>
        private const string IDESK_FILE_PATH_VIRTUALTPV_CONFIG_XML = @"Config\VirtualTPV\VirtualTPVConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de los catalogos de producto.
        /// </summary>
        private const string IDESK_FILE_PATH_SELECTPRODUCT_CONFIG_XML = @"Config\SelectProduct\SelectProductConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del navegador del catálogo.
        /// </summary>
        private const string IDESK_FILE_PATH_CATALOGNAVIGATOR_CONFIG_XML = @"Config\iDeskCatalogNavigator\CatalogNavigatorConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del SelectFolder.
        /// </summary>
        private const string IDESK_FILE_PATH_SELECTFOLDER_CONFIG_XML = @"Config\SelectFolder\SelectFolder.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del carrito.
        /// </summary>
        private const string IDESK_FILE_PATH_CART_CONFIG_XML = @"Config\Cart\Cart.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del resumen.
        /// </summary>
        private const string IDESK_FILE_PATH_SUMMARY_CONFIG_XML = @"Config\Summary\SummaryConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de los términos de uso.
        /// </summary>
        private const string IDESK_FILE_PATH_TERMSOFUSE_CONFIG_XML = @"Config\TermsOfUse\TermsOfUseConfig.xml";

        #endregion



        #region Ficheros de lenguaje, material y recursos

        #region Ficheros de lenguaje, material y recursos de Album

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de lenguaje
        /// </summary>
        private const string IDESK_FOLDER_PATH_ALBUM_LANGUAGES = @"Config\Localization";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de codecs
        /// </summary>
        private const string IDESK_FOLDER_PATH_ALBUM_LEAD_CODECS = @"Codecs";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de material
        /// </summary>
        private const string IDESK_FOLDER_PATH_ALBUM_MATERIAL = @"Material";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de logs del editor del ALBUM
        /// </summary>
        private const string IDESK_FOLDER_PATH_ALBUM_LOG = @"Editores";
        #endregion

        #region Ficheros de lenguaje, material y recursos de Gift Printer

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de lenguaje
        /// </summary>
        private const string IDESK_FOLDER_PATH_GIFT_LANGUAGES = @"Config\Localization";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de codecs
        /// </summary>
        private const string IDESK_FOLDER_PATH_GIFT_LEAD_CODECS = @"Codecs";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de material
        /// </summary>
        private const string IDESK_FOLDER_PATH_GIFT_MATERIAL = @"Material";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de logs del editor de Gift
        /// </summary>
        private const string IDESK_FOLDER_PATH_GIFT_LOG = @"Editores";
        #endregion

        #region Ficheros de lenguaje, material y recursos de Composer

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de lenguaje
        /// </summary>
        private const string IDESK_FOLDER_PATH_COMPOSER_LANGUAGES = @"Config\Localization";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de codecs
        /// </summary>
        private const string IDESK_FOLDER_PATH_COMPOSER_LEAD_CODECS = @"Codecs";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de material
        /// </summary>
        private const string IDESK_FOLDER_PATH_COMPOSER_MATERIAL = @"Material";

        /// <summary>
        /// Constante con el nombre de la carpeta de ficheros de logs del editor del Composer
        /// </summary>
        private const string IDESK_FOLDER_PATH_COMPOSER_LOG = @"Editores";
        #endregion

        #endregion

        #region Ficheros de Configuración XML

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del toolbar
        /// </summary>
        private const string IDESK_FILE_PATH_IDESKTOOLBAR_CONFIG_XML = @"Config\Common\iDeskToolbarAppearanceConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de iDeskPrint
        /// </summary>
        private const string IDESK_FILE_PATH_PRINT_CONFIG_XML = @"Config\iDeskPrint\iDeskPrintConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del PrintProduct
        /// </summary>
        private const string IDESK_FILE_PATH_PRINTPRODUCT_CONFIG_XML = @"Config\PrintProduct\PrintProductConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del Print Editor
        /// </summary>
        private const string IDESK_FILE_PATH_PRINTEDITOR_CONFIG_XML = @"Config\iDeskPrintEditor\iDeskPrintEditorConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del SelectModule
        /// </summary>
        private const string IDESK_FILE_PATH_SELECTMODULE_CONFIG_XML = @"Config\SelectModule\iDeskSelectModule.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del Output de pedido
        /// </summary>
        private const string IDESK_FILE_PATH_ORDEROUTPUT_CONFIG_XML = @"Config\OrderOutput\OrderOutputConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de más productos
        /// </summary>
        private const string IDESK_FILE_PATH_MOREPRODUCTS_CONFIG_XML = @"Config\MoreProducts\MoreProductsConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de la apariencia de iDesk
        /// </summary>
        private const string IDESK_FILE_PATH_COMMON_APPEARANCE_CONFIG_XML = @"Config\Common\iDeskCommonAppearanceConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de los pedidos vigentes
        /// </summary>
        private const string IDESK_FILE_PATH_SAVEDALBUMS_APPEARANCE_CONFIG_XML = @"Config\savedAlbums\iDeskSavedAlbumsAppearanceConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del envio de pedido
        /// </summary>
        private const string IDESK_FILE_PATH_SENDORDER_APPEARANCE_CONFIG_XML = @"Config\SendOrder\iDeskSendOrderConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración del navegador del material
        /// </summary>
        private const string IDESK_FILE_PATH_MATERIALNAVIGATOR_APPEARANCE_CONFIG_XML = @"Config\MaterialNavigator\iDeskMaterialNavigatorConfig.xml";

        /// <summary>
        /// Constante con el nombre de la carpeta de iconos de tipos de Material.
        /// </summary>
        private const string IDESK_FOLDER_PATH_MATERIAL_FOLDERICONS = @"Material\MaterialIcons";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de la lista de precios
        /// </summary>
        private const string IDESK_FILE_PATH_PRICELIST_APPEARANCE_CONFIG_XML = @"Config\PriceList\iDeskPriceListAppearanceConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de la apariencia de la pantalla de elegir tipo de composición
        /// </summary>
        private const string IDESK_FILE_PATH_ELEGIRCOMPOSICION_APPEARANCE_CONFIG_XML = @"Config\IDeskAlbum\ElegirComposicion\ElegirComposicionConfig.xml";

        /// <summary>
        /// Constante que indica la ruta al fichero de la configuración de la apariencia de la pantalla de Composición de álbum
        /// </summary>
        private const string IDESK_FILE_PATH_COMPONERALBUM_APPEARANCE_CONFIG_XML = @"Config\IDeskAlbum\ComponerAlbum\ComponerAlbumConfig.xml";

        #endregion
        #endregion

        /// <summary>
        /// LoadAppName must finish before any path getter runs, because GetAppDataFolder and
        /// GetUserDataFolder read APP_NAME. The static constructor guarantees this ordering on
        /// first access to the class.
        /// </summary>
        static iDeskConstants()
        {
            LoadAppName();
        }

        #region GetPaths

        /// <summary>
        /// The install-side Data folder sits next to the assembly. The files read from here ship
        /// with the install, while writable per-user state goes under GetAppDataFolder.
        /// </summary>
        public static String GetDataFolderPath()
        {
            // The trailing backslash is kept in the result. Path.Combine inserts no separator of
            // its own in that case, so callers still get a valid path.
            String dataFolder = System.IO.Path.Combine(Utils.GetAssemblyBasePath(), @"Data\");
            return dataFolder;
        }

        /// <summary>
        /// Returns the per-user data root, for example %AppData%\Fenvavik\IDesk\Shop\Data when
        /// APP_NAME is "Shop". If APP_NAME is null or empty, the path is
        /// %AppData%\Fenvavik\IDesk\Data, so installs without a resolved name share one folder.
        /// </summary>
        public static String GetAppDataFolder()
        {

            if (useProgramFilesData)
            {
                return GetDataFolderPath();
            }
            String dataFolder = Utils.GetLoggedUserAppData();

            String iDeskFolder = System.IO.Path.Combine(dataFolder, @"Fenvavik\IDesk");
            if (APP_NAME != null && APP_NAME != "")
            {
                iDeskFolder = System.IO.Path.Combine(iDeskFolder, APP_NAME);
            }
            iDeskFolder = System.IO.Path.Combine(iDeskFolder, "Data");

            return iDeskFolder;
        }

        /// <summary>
        /// This builds exactly the same path as GetAppDataFolder. The logs and the editable
        /// material paths rely on it, so the two methods must stay in step if either one changes.
        /// </summary>
        public static String GetUserDataFolder()
        {
            if (useProgramFilesData)
            {
                return GetDataFolderPath();
            }

            String dataFolder = Utils.GetLoggedUserAppData();

            String iDeskFolder = System.IO.Path.Combine(dataFolder, @"Fenvavik\IDesk");
            if (APP_NAME != null && APP_NAME != "")
            {
                iDeskFolder = System.IO.Path.Combine(iDeskFolder, APP_NAME);
            }
            iDeskFolder = System.IO.Path.Combine(iDeskFolder, "Data");

            return iDeskFolder;
        }

        public static String GetDBInstallerFolderPath()
        {
            return GetDataFolderPath();
        }

        /// <summary>
        /// The working database lives in per-user data. Its installer copy, from
        /// GetDBInstallerFolderPath, lives in the install Data folder.
        /// </summary>
        public static String GetDBFolderPath()
        {
            return GetAppDataFolder();
        }

        public static String GetLogsFolder()
        {
            // Logs follow GetUserDataFolder, so each APP_NAME gets its own Log folder.
            String logFolder = System.IO.Path.Combine(GetUserDataFolder(), IDESK_LOGS_FOLDER);
            return logFolder;
        }

        /// <summary>
        /// The album, gift and composer editors all resolve to the same Log\Editores folder,
        /// because their constants are equal.
        /// </summary>
        public static String GetAlbumLogsPath()
        {
            String logsPath = System.IO.Path.Combine(GetLogsFolder(), IDESK_FOLDER_PATH_ALBUM_LOG);
            return logsPath;
        }

        public static String GetGiftLogsPath()
        {
            String logsPath = System.IO.Path.Combine(GetLogsFolder(), IDESK_FOLDER_PATH_GIFT_LOG);
            return logsPath;
        }

        public static String GetComposerLogsPath()
        {
            String logsPath = System.IO.Path.Combine(GetLogsFolder(), IDESK_FOLDER_PATH_COMPOSER_LOG);
            return logsPath;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de trabajo
        /// </summary>
        /// <returns>Path de la carpeta de trabajo</returns>
        public static String GetWorkFolderPath()
        {
            String workPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_WORK_FOLDER);
            return workPath;
        }
        /// <summary>
        /// Devuelve el path de la carpeta de envio
        /// </summary>
        /// <returns>Path de la carpeta de envio</returns>
        public static String GetSendFolderPath()
        {
            String sendPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_SEND_FOLDER);
            return sendPath;
        }
        
        /// <summary>
        /// Devuelve el path de la carpeta de envio a cd
        /// </summary>
        /// <returns>Path de la carpeta de envio a cd</returns>
        public static String GetSendCDFolderPath()
        {
            String sendCDPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_SENDCD_FOLDER);
            return sendCDPath;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de envio a carpeta
        /// </summary>
        /// <returns>Path de la carpeta de envio a carpeta</returns>
        public static String GetSendFolderFolderPath()
        {
            String sendFolderPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_SENDFOLDER_FOLDER);
            return sendFolderPath;
        }



        /// <summary>
        /// Devuelve el path de la carpeta de salvado del carrito iof
        /// </summary>
        /// <returns>Path del fichero de salvado del carrito iof</returns>
        public static String GetSavedCart_IOFFilePath()
        {
            // The constant already contains the Cart\ folder, so the result lies inside
            // GetSavedCart_Folder.
            String sendCartPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_SAVEDCART_IOFFILE);
            return sendCartPath;
        }


        /// <summary>
        /// Devuelve el path de la carpeta de salvado del carrito iof de prints
        /// </summary>
        /// <returns>Path del fichero de salvado del carrito iof de prints</returns>
        public static String GetSavedCart_PrintsFilePath()
        {
            String sendCartPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_SAVEDCART_PRINTSFILE);
            return sendCartPath;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de salvado del carrito
        /// </summary>
        /// <returns>Path del carrito</returns>
        public static String GetSavedCart_Folder()
        {
            String sendCartPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_SAVEDCART_FOLDER);
            return sendCartPath;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de salvado del current
        /// </summary>
        /// <returns>Path del current</returns>
        public static String GetCurrentConfigurationPath()
        {
            String sendCartPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_FILE_PATH_CONFIG_XML_CURRENT);
            return sendCartPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración del software
        /// </summary>
        /// <returns>Path de la configuración del software</returns>
        public static String GetIDeskSoftwareConfigPath()
        {
            String sendCartPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_FILE_PATH_IDESKSOFTWARECONFIG);
            return sendCartPath;
        }


        /// <summary>
        /// Devuelve el path de la carpeta de salvado del UserConfig 
        /// </summary>
        /// <returns>Path del userconfig</returns>
        public static String GetUserConfigurationPath()
        {
            String sendCartPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_FILE_PATH_USERCONFIG_XML);
            return sendCartPath;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de salvado del UserConfig 
        /// </summary>
        /// <returns>Path del userconfig</returns>
        public static String GetUserConfigurationInstalledPath()
        {
            String sendCartPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_USERCONFIG_XML);
            return sendCartPath;
        }



        /// <summary>
        /// Devuelve el path de la carpeta del catalogo
        /// </summary>
        /// <returns>Path del catalogo</returns>
        public static String GetCatalogoPath(bool IsOnLine)
        {
            String path;
            if (IsOnLine)
            {
                path = GetAppDataFolder();
            }else
			{
				path = GetDataFolderPath();
			}
            
            String catalogPath = System.IO.Path.Combine(path, IDESK_FOLDER_PATH_CATALOG);
            return catalogPath;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de los iconos del material
        /// </summary>
        /// <returns>Path de los iconos del material</returns>
        public static String GetMaterialFolderIconsPath()
        {
            String folderIconsPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_FOLDER_PATH_MATERIAL_FOLDERICONS);
            return folderIconsPath;
        }


        /// <summary>
        /// Devuelve el path de la carpeta de los iconos del catalogo
        /// </summary>
        /// <returns>Path de los iconos del catalogo</returns>
        public static String GetCatalogoFolderIconsPath(bool IsOnLine)
        {
            String path;
            if (IsOnLine)
                path = GetCatalogoPath(true);
            else
                path = GetCatalogoPath(false);

            // The icons always sit in a FolderIcons folder under whichever catalog root IsOnLine
            // selects.
            String folderIconsPath = System.IO.Path.Combine(path, IDESK_FOLDER_PATH_CATALOG_FOLDERICONS);
            return folderIconsPath;
        }



        /// <summary>
        /// Devuelve el path del fichero de codigos de idioma de productos reales.
        /// </summary>
        /// <returns>Path de fichero de codigos de idioma de productos reales.</returns>
        public static String GetProductsLancodesPath()
        {
            String xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_PRODUCTS_LANCODES);
            if (!System.IO.File.Exists(xmlPath))
            {
                xmlPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_PRODUCTS_LANCODES);
                if (!System.IO.File.Exists(xmlPath))
                {
                    xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_PRODUCTS_LANCODES);
                }
            }
            return xmlPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de lancodes de carpetas de productos reales.
        /// </summary>
        /// <returns>Path del fichero de lancodes de carpetas de productos reales.</returns>
        public static String GetFolderLancodesPath()
        {
            String xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_FOLDER_LANCODES);
            if (!System.IO.File.Exists(xmlPath))
            {
                xmlPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_LANCODES);
                if (!System.IO.File.Exists(xmlPath))
                {
                    xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_FOLDER_LANCODES);
                }
            }
            return xmlPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de lancodes de los tipos de pago.
        /// </summary>
        /// <returns>Path del fichero de lancodes de los tipos de pago.</returns>
        public static String GetPaymentsLancodesPath()
        {
            String xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_PAYMENTS_LANCODES);
            if (!System.IO.File.Exists(xmlPath))
            {
                xmlPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_PAYMENTS_LANCODES);
                if (!System.IO.File.Exists(xmlPath))
                {
                    xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_PAYMENTS_LANCODES);
                }
            }
            return xmlPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de lancodes de las modalidades de entrega.
        /// </summary>
        /// <returns>Path del fichero de lancodes de las modalidades de entrega.</returns>
        public static String GetDeliveriesLancodesPath()
        {
            String xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_DELIVERIES_LANCODES);
            if (!System.IO.File.Exists(xmlPath))
            {
                xmlPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_DELIVERIES_LANCODES);
                if (!System.IO.File.Exists(xmlPath))
                {
                    xmlPath = System.IO.Path.Combine(GetAppDataFolder(), IDESK_DELIVERIES_LANCODES);
                }
            }
            return xmlPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de los Web Services
        /// </summary>
        /// <returns>Path del fichero XML (Web Services Config)</returns>
        public static String GetWSConfigurationPath()
        {
            String iDeskFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_WSCONFIG_XML);
            return iDeskFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración
        /// </summary>
        /// <returns>Path del fichero XML (Config)</returns>
        public static String GetConfigurationPath()
        {
            String iDeskFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_CONFIG_XML);
            return iDeskFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de nueva configuración enviada
        /// </summary>
        /// <returns>Path del fichero XML (Config)</returns>
        public static String GetNewConfigurationPath()
        {
            String iDeskFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_NEWCONFIG_XML);
            return iDeskFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de bloqueo de la configuración
        /// </summary>
        /// <returns>Path del fichero XML (ConfigLock)</returns>
        public static String GetLockConfigurationPath()
        {
            String iDeskFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_CONFIGLOCK_XML);
            return iDeskFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de códecs
        /// </summary>
        /// <returns>Path del fichero de códecs</returns>
        public static String GetLeadtoolsPath()
        {
            String codecFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_LEAD_CODECS);
            return codecFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de campos obligatorios
        /// </summary>
        /// <returns>Path del fichero de configuración de campos obligatorios</returns>
        public static String GetMandatoryFieldsPath()
        {
            String mandatoryPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_MANDATORY_XML);
            return mandatoryPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de localización de la apliación
        /// </summary>
        /// <returns>Path del fichero de configuración de localización de la apliación</returns>
        public static String GetLocalizationPath()
        {
            String mandatoryPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_LOCALE_XML);
            return mandatoryPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de init.cfg
        /// </summary>
        /// <returns>Path del fichero de configuración de init.cfg</returns>
        public static String GetInitCFGPath()
        {
            String mandatoryPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_INIT_CFG);
            return mandatoryPath;
        }

        /// <summary>
        /// The updater and importer executables are resolved against the assembly folder itself,
        /// not against the Data folder.
        /// </summary>
        public static String GetFenvavikOrderImporterPath()
        {
            String mandatoryPath = System.IO.Path.Combine(Utils.GetAssemblyBasePath(),IDESK_FILE_PATH_IMAXELORDERIMPORTER);
            return mandatoryPath;
        }

        public static String GetFenvavikUpdaterPath()
        {
            String mandatoryPath = System.IO.Path.Combine(Utils.GetAssemblyBasePath(), IDESK_FILE_PATH_IMAXELUPDATER);
            return mandatoryPath;
        }


        /// <summary>
        /// The marker file sits beside the executable. Its presence or absence is checked
        /// elsewhere.
        /// </summary>
        public static String GetUpdateAvailableFilePath()
        {
            String mandatoryPath = System.IO.Path.Combine(Utils.GetAssemblyBasePath(), UPDATE_AVAILABLE_FILE);
            return mandatoryPath;
        }

        public static String GetWyBuildUpdaterPath()
        {
            String mandatoryPath = System.IO.Path.Combine(Utils.GetAssemblyBasePath(), IDESK_FILE_PATH_WYBUILDUPDATER);
            return mandatoryPath;
        }

        public static String GetWyBuildClientPath()
        {
            String mandatoryPath = System.IO.Path.Combine(Utils.GetAssemblyBasePath(), IDESK_FILE_PATH_WYBUILDCLIENT);
            return mandatoryPath;
        }

        /// <summary>
        /// Devuelve el path del fichero de códecs
        /// </summary>
        /// <returns>Path del fichero de códecs</returns>
        public static String GetAlbumCodecsPath()
        {
            String codecFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_ALBUM_LEAD_CODECS);
            return codecFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de material
        /// </summary>
        /// <returns>Path del fichero de material</returns>
        public static String GetAlbumInstalledMaterialPath()
        {
            String materialFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_ALBUM_MATERIAL);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de material
        /// </summary>
        /// <returns>Path del fichero de material</returns>
        public static String GetGiftInstalledMaterialPath()
        {
            String materialFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_GIFT_MATERIAL);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de material
        /// </summary>
        /// <returns>Path del fichero de material</returns>
        public static String GetComposerInstalledMaterialPath()
        {
            String materialFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_COMPOSER_MATERIAL);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de material
        /// </summary>
        /// <returns>Path del fichero de material</returns>
        public static String GetAlbumMaterialPath()
        {
            // The writable per-user material is kept here. The installed copy comes from
            // GetAlbumInstalledMaterialPath under the install Data folder.
            String materialFolder = System.IO.Path.Combine(GetUserDataFolder(), IDESK_FOLDER_PATH_ALBUM_MATERIAL);
            return materialFolder;
        }

        public static String CARPETA_MISCLIPARTS = "MisCliparts1000";

        public static String GetMaterialMyClipartsPath()
        {
            // The result is the Cliparts\MisCliparts1000 folder under the user's album material.
            // Because CARPETA_MISCLIPARTS is a mutable static, changing it moves this path for all
            // later calls.
            String path = System.IO.Path.Combine(GetAlbumMaterialPath(), @"Cliparts\" + CARPETA_MISCLIPARTS);
            return path;
        }

        public static String CARPETA_MISFONDOS = "MisFondos1000";

        public static String GetMaterialMyBackgroundsPath()
        {
            // The result is the Fondos\MisFondos1000 folder under the user's album material.
            // Because CARPETA_MISFONDOS is a mutable static, changing it moves this path for all
            // later calls.
            String path = System.IO.Path.Combine(GetAlbumMaterialPath(), @"Fondos\" + CARPETA_MISFONDOS);
            return path;
        }

        /// <summary>
        /// Devuelve el path del fichero de material
        /// </summary>
        /// <returns>Path del fichero de material</returns>
        public static String GetGiftMaterialPath()
        {
            String materialFolder = System.IO.Path.Combine(GetUserDataFolder(), IDESK_FOLDER_PATH_GIFT_MATERIAL);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de material
        /// </summary>
        /// <returns>Path del fichero de material</returns>
        public static String GetComposerMaterialPath()
        {
            String materialFolder = System.IO.Path.Combine(GetUserDataFolder(), IDESK_FOLDER_PATH_COMPOSER_MATERIAL);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de material base
        /// </summary>
        /// <returns>Path del fichero de material base</returns>
        public static String GetBaseImagesPath()
        {
            String materialFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_IMAGES);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path de la carpeta de imágenes
        /// </summary>
        /// <returns>Path de la carpeta de imágenes</returns>
        public static String GetImagesPath()
        {
            String materialFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_IMAGES);
            return materialFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de imágenes comunes
        /// </summary>
        /// <returns>Path del fichero de imágenes comunes</returns>
        public static String GetCommonImagesPath()
        {
            String commonImagesFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_COMMON_IMAGES);
            return commonImagesFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de imágenes del splash
        /// </summary>
        /// <returns>Path del fichero de imágenes del splash</returns>
        public static String GetSplashImagesPath()
        {
            String splashImagesFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_SPLASH_IMAGES);
            return splashImagesFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de imágenes de los messages box
        /// </summary>
        /// <returns>Path del fichero de imágenes de los messages box</returns>
        public static String GetMessageBoxImagesFolderPath()
        {
            String messageBoxImagesFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_MESSAGEBOX_IMAGES);
            return messageBoxImagesFolder;
        }

        /// <summary>
        /// Devuelve el path del fichero de imágenes del download catalog
        /// </summary>
        /// <returns>Path del fichero de imágenes del download catalog</returns>
        public static String GetDownloadCatalogImagesFolderPath()
        {
            String downloadCatalogImagesFolder = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_DOWNLOADCATALOG_IMAGES);
            return downloadCatalogImagesFolder;
        }


        public static String GetAlbumLanguagesPath()
        {
            String languagesPath;
            languagesPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_ALBUM_LANGUAGES);
            return languagesPath;
        }

        public static String GetGiftLanguagesPath()
        {
            String languagesPath;
            languagesPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_GIFT_LANGUAGES);
            return languagesPath;
        }

        public static String GetComposerLanguagesPath()
        {
            String languagesPath;
            languagesPath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FOLDER_PATH_COMPOSER_LANGUAGES);
            return languagesPath;
        }


        /// <summary>
        /// Devuelve el path del fichero de configuración de appareance de iDesk
        /// </summary>
        /// <returns>Path del fichero del fichero de configuración de appareance de iDesk</returns>
        public static String GetCommonAppearancePath()
        {
            String commonAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_COMMON_APPEARANCE_CONFIG_XML);
            return commonAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia de la Promo
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetPromoAppearancePath()
        {
            String promoAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_PROMO_CONFIG_XML);
            return promoAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del VirtualTPV
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetVirtualTPVAppearancePath()
        {
            String virtualTPVAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_VIRTUALTPV_CONFIG_XML);
            return virtualTPVAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del SelectProduct
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetSelectProductAppearancePath()
        {
            String selectProductAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SELECTPRODUCT_CONFIG_XML);
            return selectProductAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del SelectFolder
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetSelectFolderAppearancePath()
        {
            String selectFolderAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SELECTFOLDER_CONFIG_XML);
            return selectFolderAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Cart
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetCartAppearancePath()
        {
            String cartAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_CART_CONFIG_XML);
            return cartAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Summary
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetSummaryAppearancePath()
        {
            String summaryAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SUMMARY_CONFIG_XML);
            return summaryAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Términos de Uso
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetTermOfUseAppearancePath()
        {
            String termsOfUseAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_TERMSOFUSE_CONFIG_XML);
            return termsOfUseAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Splash
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetSplashAppearancePath()
        {
            String splashAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SPLASH_CONFIG_XML);
            return splashAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del MessageBoxConfig
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia</returns>
        public static String GetMessageBoxAppearancePath()
        {
            String messageBoxAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_MESSAGEBOX_CONFIG_XML);
            return messageBoxAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Navegador del material
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia del Navegador del material</returns>
        public static String GetMaterialNavigatorAppearancePath()
        {
            String materialNavigatorAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_MATERIALNAVIGATOR_APPEARANCE_CONFIG_XML);
            return materialNavigatorAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del envio de pedido
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia del envio de pedido</returns>
        public static String GetSendOrderAppearancePath()
        {
            String sendOrderAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SENDORDER_APPEARANCE_CONFIG_XML);
            return sendOrderAppearancePath;
        }


        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del toolbar
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia del toolbar</returns>
        public static String GetIDeskToolbarAppearancePath()
        {
            String sendOrderAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_IDESKTOOLBAR_CONFIG_XML);
            return sendOrderAppearancePath;
        }


        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del SelectModule
        /// </summary>
        /// <returns>Path del fichero de configuración de la apariencia del SelectModule</returns>
        public static String GetSelectModuleAppearancePath()
        {
            String sendOrderAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SELECTMODULE_CONFIG_XML);
            return sendOrderAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Catalog Navigator
        /// </summary>
        /// <returns>Path del fichero de configuración para el Catalog Navigator</returns>
        public static String GetCatalogNavigatorAppearancePath()
        {
            String catalogNavigatorAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_CATALOGNAVIGATOR_CONFIG_XML);
            return catalogNavigatorAppearancePath;
        }


        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia de iDeskPrint
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia de iDeskPrint</returns>
        public static String GetPrintAppearancePath()
        {
            String printAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_PRINT_CONFIG_XML);
            return printAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Print Editor
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia del Print Editor</returns>
        public static String GetPrintEditorAppearancePath()
        {
            String printEditorAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_PRINTEDITOR_CONFIG_XML);
            return printEditorAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia de más productos
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia de más productos</returns>
        public static String GetMoreProductsAppearancePath()
        {
            String outputAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_MOREPRODUCTS_CONFIG_XML);
            return outputAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del Output de pedido
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia del envio de pedido</returns>
        public static String GetOrderOutputAppearancePath()
        {
            String outputAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_ORDEROUTPUT_CONFIG_XML);
            return outputAppearancePath;
        }


        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del DownloadCatalog
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia del DownloadCatalog</returns>
        public static String GetDownloadCatalogAppearancePath()
        {
            String downloadCatalogAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_DOWNLOADCATALOG_CONFIG_XML);
            return downloadCatalogAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia de los pedidos vigentes
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia de los pedidos vigentes</returns>
        public static String GetSavedAlbumsAppearancePath()
        {
            String savedAlbumsAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_SAVEDALBUMS_APPEARANCE_CONFIG_XML);
            return savedAlbumsAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia del precios
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia de la lista de precios</returns>
        public static String GetPriceListAppearancePath()
        {
            String priceListAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_PRICELIST_APPEARANCE_CONFIG_XML);
            return priceListAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia de la Composición de álbum
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia de la Composición de álbum</returns>
        public static String GetComponerAlbumAppearancePath()
        {
            String priceListAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_COMPONERALBUM_APPEARANCE_CONFIG_XML);
            return priceListAppearancePath;
        }

        /// <summary>
        /// Devuelve el path del fichero de configuración de la apariencia de elegir tipo de composición
        /// </summary>
        /// <returns>Path del fichero de configuración de apariencia de elegir tipo de composición</returns>
        public static String GetElegirComposicionAppearancePath()
        {
            String priceListAppearancePath = System.IO.Path.Combine(GetDataFolderPath(), IDESK_FILE_PATH_ELEGIRCOMPOSICION_APPEARANCE_CONFIG_XML);
            return priceListAppearancePath;
        }


        #endregion

        #region Generales

        /// <summary>
        /// Returns only the relative folder name, for callers that combine it with a root of their
        /// own choosing.
        /// </summary>
        public static String GetCatalogoFolder()
        {
            return IDESK_FOLDER_PATH_CATALOG;
        }

        public static String GetPrintTemplate()
        {
            String photobookTemplate = System.IO.Path.Combine(GetDataFolderPath(), "iDeskPrint.imv");
            return photobookTemplate;
        }

        #endregion

        private static String APP_NAME;

        /// <summary>
        /// Resolves the per-install name that GetAppDataFolder and GetUserDataFolder add under
        /// Fenvavik\IDesk. The order of precedence is: the registry AppName under the configured
        /// RegAppName, then the install folder name, then conf.Application. Every failure is
        /// swallowed, so this method never throws out of the static constructor.
        /// </summary>
        private static void LoadAppName()
        {
            try
            {
                // This sets the first fallback: the last segment of the assembly base path, such
                // as "Shop" for C:\Apps\Shop. If the later steps leave APP_NAME untouched, this
                // value stays in use.
                APP_NAME = System.IO.Path.GetFileName(Utils.GetAssemblyBasePath());
            }
            catch
            {
            }
            Config conf = null;
            try
            {
                // This reads the same config.xml that GetConfigurationPath returns. That method
                // calls GetDataFolderPath, which uses neither APP_NAME nor useProgramFilesData, so
                // it can run before APP_NAME is settled. On the first start this runs before
                // CheckFiles has copied newconfig.xml to config.xml, so newconfig.xml is read: the
                // first start and the later ones keep one profile. If the load throws, conf stays
                // null and only the folder-name fallback applies.
                conf = iDeskConfigManager.load(File.Exists(GetConfigurationPath()) ? GetConfigurationPath() : GetNewConfigurationPath(), "CRYPTWORD_PLACEHOLDER", true);
                #region actualizar reg_app_name si era antiguo
                try
                {
                    String appName = conf.RegAppName;
                    // An empty RegAppName means the config predates that field. In that case the
                    // name is migrated from the UpdaterAppName registry value.
                    if (appName == null || appName == String.Empty)
                    {
                        #region actualizar sistema antiguo basado en clave UpdaterAppName
                        try
                        {
                            // CreateSubKey opens the key, or creates an empty one if it is
                            // missing. If the value is missing, GetValue returns null and nothing
                            // is migrated.
                            RegistryKey aplicacionRegKey = Registry.CurrentUser.CreateSubKey(@"Software\Fenvavik\" + conf.Application);
                            appName=(String) aplicacionRegKey.GetValue("UpdaterAppName");
                            if (appName != String.Empty && appName != null)
                            {
                                // Writing the migrated name back to config.xml means later runs
                                // skip the registry lookup of UpdaterAppName. A failed save is
                                // ignored, and the name is still used for this run.
                                conf.RegAppName = appName;
                                try
                                {
                                    iDeskConfigManager.save(conf, GetConfigurationPath(), "CRYPTWORD_PLACEHOLDER", true);
                                }
                                catch
                                {
                                }

                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    // This check runs for both a RegAppName taken from config and one just
                    // migrated. If both are empty, APP_NAME keeps the folder-name value.
                    if (appName != String.Empty && appName != null)
					{
						RegistryKey appRegKey = Registry.CurrentUser.CreateSubKey(@"Software\Fenvavik\" + conf.Application + "\\" + appName);
						// This overwrites the folder-name fallback. If the AppName value is
						// absent, APP_NAME becomes null here, and the final check below replaces
						// it with conf.Application.
						APP_NAME = (String)appRegKey.GetValue("AppName");
					}

                }
                catch
                {
                    // Only an exception inside the registry steps reaches this point.
                    // conf.Application is used only when no name was set before the failure.
                    if (APP_NAME == String.Empty || APP_NAME == null) 
                        if (conf != null)
                        {
                            APP_NAME = conf.Application;
                        }
                }
                #endregion
            }
            catch
            {
            }
            // This is the last resort for a null or empty name. It applies whether the registry
            // value was missing, the load failed, or the folder name was empty. When conf is null,
            // APP_NAME can remain null, and the data paths then omit the app-name segment.
            if (APP_NAME == String.Empty || APP_NAME == null)
                if (conf != null)
                {
                    APP_NAME = conf.Application;
                }
        }
    }
}
