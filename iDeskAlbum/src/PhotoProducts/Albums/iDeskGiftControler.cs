/*
 * Hosts a gift editor by wrapping an AplicacionIDeskGift object behind a controller the host
 * program can drive. The constructor builds a configuration of folders and grid sizes from the
 * appearance and localization objects, creates the application with this controller as its owner,
 * and calls its Main. The host then sets the language, name and data properties and calls run,
 * which asks the application's primary controller to evaluate its state. PostAppCommand passes
 * commands to that same controller, and OnStateChanged reports state changes back to the host
 * through the StateChanged event. Dispose terminates the application and ignores any exception;
 * the finalizer does the same but keeps the reference.
 */
namespace PhotoProducts.Albums
{
    using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
    using fenvavik.iDesk;
    using fenvavik.OrderModel;
    using fenvavik.ProductModel;
    using fenvavik.ProductModel.Material;
    using fenvavik.ProductModel.Products;
    using fenvavik.utils.Image.ImageEdit;
    using iDeskAlbum.Configuracion;
    using iDeskAlbum.Operacion;
    using System;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// class for gift editor;
    /// </summary>
    public sealed class iDeskGiftControler : iDeskControllerBase, IDisposable
    {
        #region Atributos
        /// <summary>
        /// Created in InitializeApplication and used by SetApplicationName, SetLanguageCode, run,
        /// PostAppCommand and Dispose; after Dispose() sets it to null, the first four would throw
        /// NullReferenceException.
        /// </summary>
        private AplicacionIDeskGift application;
        /// <summary>
        /// Backing delegate for StateChanged; the custom add and remove accessors combine handlers
        /// into it, and OnStateChanged invokes it.
        /// </summary>
        private iDeskGiftStateEventHandler h;
        public event iDeskGiftStateEventHandler StateChanged
        {
            add { this.h += value; }
            remove { this.h -= value; }
        }
        /// <summary>
        /// Public field that this class never assigns, so it stays null unless code outside this
        /// class sets it.
        /// </summary>
        public iDeskMaterialNavigatorController MaterialNavigatorController;
        /// <summary>
        /// Form icon
        /// </summary>
        private Icon formicon;
        /// <summary>
        /// Form window state
        /// </summary>
        private FormWindowState windowstate;
        /// <summary>
        /// Form minimum dimensions
        /// </summary>
        private Size minimumsize;
        /// <summary>
        /// Form caption text
        /// </summary>
        private string captiontext;
        /// <summary>
        /// Form caption font
        /// </summary>
        private Font captionfont;
        /// <summary>
        /// Form caption color
        /// </summary>
        private Color captionforecolor;
        private Order order;
        private Gift giftProduct;
        /// <summary>
        /// Stays null until Catalog is assigned; because the setter rejects null, it cannot be set
        /// back to null through the property.
        /// </summary>
        private InfoPicture[] catalog = null;
        private string catalogPath;
        private string workPath;
        private string loadPath;
        private string savePath;
        private string cryptWord;
        /// <summary>
        /// Stored separately from cryptWord; nothing here checks that a word exists when this flag
        /// is true.
        /// </summary>
        private bool enableCrypt;
        private Price[] priceList = null;
        private fenvavik.ProductModel.Material.Material[] materialList = null;
        private String applicationName;
        private bool bAdvancedColor;
        private bool bAdvancedEdit;
        private bool bUsePerfectlyClear;

        /// <summary>
        /// Permissions and size limits for cliparts and backgrounds are stored as given, with no
        /// range check, so zero or negative sizes are accepted.
        /// </summary>
        private bool candonwloadmaterial;
        private bool canaddCliparts;
        private bool canaddBackgrounds;
        private int maxWidthCliparts;
        private int maxHeightCliparts;
        private int maxWidthBackgrounds;
        private int maxHeightBackgrounds;
        #endregion

        #region Propiedades
        /// <summary>
        /// Get/Set form icon
        /// </summary>
        public Icon Icon { get { return formicon; } set { formicon = value; } }
        /// <summary>
        /// Get/Set form window state
        /// </summary>
        public FormWindowState WindowState { get { return windowstate; } set { windowstate = value; } }
        /// <summary>
        /// Get/Set form minimum dimensions
        /// </summary>
        public Size MinimumSize { get { return minimumsize; } set { minimumsize = value; } }
        /// <summary>
        /// Get/Set form caption text
        /// </summary>
        public string CaptionText { get { return captiontext; } set { captiontext = value; } }
        /// <summary>
        /// Get/Set form caption font
        /// </summary>
        public Font CaptionFont { get { return captionfont; } set { captionfont = value; } }
        /// <summary>
        /// Get/Set form caption color
        /// </summary>
        public Color CaptionForeColor { get { return captionforecolor; } set { captionforecolor = value; } }

        /// <summary>
        /// Write-only because the value goes straight to the static ContextoImageAlbum and is not
        /// kept on this instance, so it affects that shared context rather than only this
        /// controller.
        /// </summary>
        public Sepia EstablecerSepia
        {
            set { Fenvavik.ImageAlbum.ContextoImageAlbum.EstablecerSepia(value); }
        }
        public float EstablecerOpacidadFondoHoja
        {
            set { Fenvavik.ImageAlbum.ContextoImageAlbum.EstablecerOpacidadFondoHoja(value); }
        }
        /// <summary>
        /// Forwards the resampling limits unchanged; this method does not check that MinMP is below
        /// MaxMP.
        /// </summary>
        public void EstablecerResampling(double MaxMP, double MinMP, bool active)
        {
            Fenvavik.ImageAlbum.ContextoImageAlbum.EstablecerResampling(MaxMP, MinMP, active);
        }
        #endregion

        /// <summary>
        /// All startup happens here: the application is created and its Main runs before the
        /// constructor returns, so any property set on this controller afterwards is assigned after
        /// Main has already run.
        /// </summary>
        public iDeskGiftControler(iDeskGiftAppearance appearance, iDeskGiftLocalization localization)
        {
            InitializeApplication(appearance, localization);
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization; it
        /// still terminates the application but leaves the reference in place.
        /// </summary>
        ~iDeskGiftControler()
        {
            Dispose(false);
        }

        /// <summary>
        /// Writes directly into the application's configuration; this is separate from the
        /// ApplicationName property, which only stores a local field.
        /// </summary>
        public void SetApplicationName(String strApplicationName)
        {
            application.Configuracion.NombreAplicacion = strApplicationName;
        }
        public void SetLanguageCode(string languageCode)
        {
            // Rejects null here, before the code string reaches the language configuration.
            if (languageCode == null)
            {
                throw new System.ArgumentNullException("languageCode");
            }

            application.ConfiguracionIdioma.EstablecerIdioma(languageCode);
        }
        public void run()
        {
            // Kept separate from the constructor, so the host can set language and data properties
            // before the primary controller evaluates its state.
            application.ControladorPrimario.EvaluarEstado(string.Empty);
        }
        public override void PostAppCommand(object command, params object[] args)
        {
            // Does not handle the command here; the command and its arguments are forwarded as-is
            // to the primary controller's command object.
            application.ControladorPrimario.Comandos.DiferirComando(command, args);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        private void Dispose(bool disposing)
        {
            // terminate is wrapped in an empty catch so a failure during shutdown never escapes,
            // which matters on the finalizer path, where an unhandled exception would end the
            // process.
            try
            {
                if (application != null)
                {
                    application.terminate();
                }
            }
            catch { }

            // Only an explicit Dispose() clears the reference, because the finalizer path should
            // not touch other managed objects; after that a second Dispose() skips terminate
            // because application is null.
            if (disposing)
            {
                // Release managed resources.
                application = null;
            }
        }
        /// <summary>
        /// Dispose Gift object
        /// </summary>
        public void Dispose()
        {
            // Disposes first and suppresses finalization afterwards, so if terminate's failure
            // were rethrown the finalizer would still remain as a fallback.
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        #region Propiedades comunes a los editores

        private void InitializeApplication(iDeskGiftAppearance appearance, iDeskGiftLocalization localization)
        {
            // The capacity of 8 is only an initial size; eleven entries are added, and the
            // collection grows to hold them.
            NameValueCollection properties = new NameValueCollection(8);
            properties.Add("Traza.Carpeta", appearance.LogFolder);
            properties.Add("Flash.Carpeta", appearance.FlashFolder);
            properties.Add("Material.Carpeta", appearance.MaterialFolder);
            properties.Add("Codecs.Carpeta", appearance.CodecsFolder);
            properties.Add("Idiomas.Carpeta", localization.LanguageFolder);
            // Families, products and preview each get the same grid of 3 columns by 2 rows, passed
            // as strings for the configuration object to read.
            properties.Add("Familias.Columnas", "3");
            properties.Add("Familias.Filas", "2");
            properties.Add("Productos.Columnas", "3");
            properties.Add("Productos.Filas", "2");
            properties.Add("VistaPrevia.Columnas", "3");
            properties.Add("VistaPrevia.Filas", "2");

            ConfiguracionAplicacion aplConfig = new ConfiguracionAplicacion(properties);

            // The controller passes itself in, so the application holds a reference back to this
            // instance as well as to the appearance and localization settings.
            application = new AplicacionIDeskGift(aplConfig, this, appearance, localization);
            application.Main();
        }


        /// <summary>
        /// Raises StateChanged only when at least one handler is attached; the event arguments
        /// carry this controller and the new state.
        /// </summary>
        internal void OnStateChanged(iDeskGiftState state)
        {
            if (h != null)
            {
                h(this, new iDeskGiftStateEventArgs(this, state));
            }
        }

        public Order Order
        {
            get { return order; }
            set
            {
                // Each reference-typed setter in this region rejects null with
                // ArgumentNullException, while the getters can still return null before the first
                // assignment.
                if (value == null)
                {
                    throw new ArgumentNullException("Order");
                }
                order = value;
            }
        }

        public Gift Gift
        {
            get { return giftProduct; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Gift");
                }
                giftProduct = value;
            }
        }

        public Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] Catalog
        {
            get { return catalog; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Catalog");
                }
                catalog = value;
            }
        }

        public string CatalogPath
        {
            get { return catalogPath; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("catalogPath");
                }
                catalogPath = value;
            }
        }


        public string WorkPath
        {
            get { return workPath; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("workPath");
                }
                workPath = value;
            }
        }

        public string SavePath
        {
            get { return savePath; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("savePath");
                }
                savePath = value;
            }
        }

        public string LoadPath
        {
            get { return loadPath; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("loadPath");
                }
                loadPath = value;
            }
        }


        public string CryptWord
        {
            get { return cryptWord; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("CryptWord");
                }
                cryptWord = value;
            }
        }

        /// <summary>
        /// Only toggles the flag; turning it on does not require CryptWord to have been set.
        /// </summary>
        public bool Cript
        {
            get { return enableCrypt; }
            set
            {
                enableCrypt = value;
            }
        }

        public bool AdvancedColor
        {
            get { return bAdvancedColor; }
            set { bAdvancedColor = value; }
        }

        public bool AdvancedEdit
        {
            get { return bAdvancedEdit; }
            set { bAdvancedEdit = value; }
        }

        public bool UsePerfectlyClear
        {
            get { return bUsePerfectlyClear; }
            set { bUsePerfectlyClear = value; }
        }

        public bool CanDonwloadMaterial
        {
            get { return candonwloadmaterial; }
            set { candonwloadmaterial = value; }
        }

        public bool CanAddCliparts
        {
            get { return canaddCliparts; }
            set { canaddCliparts = value; }
        }

        public bool CanAddBackgrounds
        {
            get { return canaddBackgrounds; }
            set { canaddBackgrounds = value; }
        }

        public int MaxWidthCliparts
        {
            get { return maxWidthCliparts; }
            set { maxWidthCliparts = value; }
        }

        public int MaxHeightCliparts
        {
            get { return maxHeightCliparts; }
            set { maxHeightCliparts = value; }
        }

        public int MaxWidthBackgrounds
        {
            get { return maxWidthBackgrounds; }
            set { maxWidthBackgrounds = value; }
        }

        public int MaxHeightBackgrounds
        {
            get { return maxHeightBackgrounds; }
            set { maxHeightBackgrounds = value; }
        }

        public Price[] PriceList
        {
            get { return priceList; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PriceList");
                }
                priceList = value;
            }
        }

        /// <summary>
        /// Unlike PriceList, this setter accepts null and simply stores it.
        /// </summary>
        public fenvavik.ProductModel.Material.Material[] MaterialList
        {
            get { return materialList; }
            set { materialList = value; }
        }

        /// <summary>
        /// Stores the name locally only; it neither reads nor updates the name that
        /// SetApplicationName writes into the application's configuration.
        /// </summary>
        public string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        /// <summary>
        /// Folder path for the user's own cliparts, stored without validation; null and nonexistent
        /// paths are accepted.
        /// </summary>
        private string carpetaMisCliparts;

        public string CarpetaMisCliparts
        {
            get { return carpetaMisCliparts; }
            set { carpetaMisCliparts = value; }
        }

        /// <summary>
        /// Folder path for the user's own backgrounds, stored the same way as carpetaMisCliparts,
        /// with no null or existence check.
        /// </summary>
        private string carpetaMisFondos;

        public string CarpetaMisFondos
        {
            get { return carpetaMisFondos; }
            set { carpetaMisFondos = value; }
        }
        #endregion

    }
}
