/*
 * A controller that builds and starts an AplicacionIDeskAlbum in its constructor, passing itself
 * to that application. Most of its other members are settings and data stored in fields or
 * forwarded to the static ContextoImageAlbum. Commands posted from outside are queued on the
 * application's primary controller, and run asks that controller to evaluate its state. The
 * application reports state changes back through the internal OnStateChanged, which raises
 * StateChanged. Dispose or the finalizer terminates the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Imagenes;
using iDeskAlbum.Configuracion;
using iDeskAlbum.Operacion;
using iDeskAlbum.Operacion.Tareas;
using iDeskAlbum.Presentacion.Vistas;
using fenvavik.utils;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Core;
using fenvavik.ProductModel.Material;
using fenvavik.ProductModel.Element.Images;
using fenvavik.ProductModel.Elements;
using fenvavik.ProductModel.Products;
using fenvavik.OrderModel;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Productos;
using Leadtools.ImageProcessing.Color;
using fenvavik.CommonControls;
using Fenvavik.Aplicacion;
using fenvavik.iDesk;


namespace PhotoProducts.Albums
{
    /// <summary>
    /// Summary description for iDeskAlbumControler.
    /// </summary>
    public sealed class iDeskAlbumControler : iDeskControllerBase, IDisposable
    {
        /// <summary>
        /// Created in InitializeApplication; set to null by Dispose(true), after which members that
        /// use it throw NullReferenceException.
        /// </summary>
        private iDeskAlbum.Operacion.AplicacionIDeskAlbum application;
        /// <summary>
        /// Backing delegate for StateChanged; it is invoked only from OnStateChanged.
        /// </summary>
        private iDeskAlbumStateEventHandler stateChanged;
        /// <summary>
        /// A public field with no accessor, so nothing here checks or reacts to assignments to it.
        /// </summary>
        public iDeskMaterialNavigatorController MaterialNavigatorController;
        /// <summary>
        /// These window values are only stored and returned by the properties in the
        /// inherited-properties region; this class applies none of them to a form.
        /// </summary>
        private Icon formicon;
        private FormWindowState windowstate;
        private Size minimumsize;
        private string captiontext;
        private Font captionfont;
        private Color captionforecolor;

        /// <summary>
        /// Setters for most of these fields reject null, but the fields start out null, so getters
        /// return null until the caller assigns them.
        /// </summary>
        private fenvavik.OrderModel.Order order;
        private fenvavik.ProductModel.Products.Album albumProduct;
        private InfoPicture[] catalog;
        private string catalogPath;
        private string workPath;
        private string loadPath;
        private string savePath;
        private string editJobId;
        private string cryptWord;
        private bool enableCrypt;
        private bool enableAutoSave;
        private bool enableViesusMode;
        private bool enableSepia;
        private Price[] priceList;
        private fenvavik.ProductModel.Material.Material[] materialList;		
        private bool bAdvancedColor;
        private bool bAdvancedEdit;
        private bool bUsePerfectlyClear;

        private bool candonwloadmaterial; // si se pueden descargar los fondos o cliparts que ya existen en la plataforma
        private bool canaddCliparts; //si se pueden añadir imagenes de +Mis Cliparts
        private bool canaddBackgrounds;// si se pueden añadir imagenes de +Mis Fondos
        /// <summary>
        /// Stored as given; nothing here rejects zero or negative limits.
        /// </summary>
        private int maxWidthCliparts;
        private int maxHeightCliparts;
        private int maxWidthBackgrounds;
        private int maxHeightBackgrounds;
        private string carpetaMisCliparts;
        private string carpetaMisFondos;



        #region Constructores

        /// <summary>
        /// The application is created and its Main is run inside this constructor, before the
        /// caller can set any of the properties of this class.
        /// </summary>
        public iDeskAlbumControler(iDeskAlbumAppearance appearance, iDeskAlbumLocalization localization)
        {
            InitializeApplication(appearance, localization);
        }

        /// <summary>
        /// Runs only if Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~iDeskAlbumControler() { Dispose(false); }
        /// <summary>
        /// Exceptions from terminate are swallowed so disposal and finalization never throw. The
        /// field is cleared only on explicit Dispose, which makes a second Dispose call skip
        /// terminate.
        /// </summary>
        private void Dispose(bool disposing)
        {
            try
            {
                if (application != null) 
                    application.terminate();
            }

            catch { }

            if (disposing)
                application = null;
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the shared cleanup so the finalizer does not terminate the application
            // a second time.
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Both accessors are marked Synchronized, so adding and removing handlers serialize on
        /// this instance.
        /// </summary>
        public event iDeskAlbumStateEventHandler StateChanged{[MethodImpl(MethodImplOptions.Synchronized)]add{stateChanged+=value;}[MethodImpl(MethodImplOptions.Synchronized)]remove{stateChanged-=value;}}
        #endregion

        #region Propiedades Heredadas
        //Debido a las caracteristicas de PowerBuilder, donde los controles de .NET (Windows.Forms) son vistos como externos.
        //debe accederse a las propiedades del Visor desde la clase controlador. 
        //Estas propiedades tienen el mismo nombre que en el visor.

        public Icon Icon{get{return formicon;}set{formicon=value;}}
        public FormWindowState WindowState{get{return windowstate;}set{windowstate=value;}}
        public Size MinimumSize{get{return minimumsize;}set{minimumsize=value;}}
        public string CaptionText{get{return captiontext;}set{captiontext=value;}}
        public Font CaptionFont{get{return captionfont;}set{captionfont=value;}}
        public Color CaptionForeColor{get{return captionforecolor;}set{captionforecolor=value;}}
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Ajusta el nombre de la aplicación. Utilizada para el mensaje de "Ningun producto seleccionado" u otros.
        /// </summary>
        public void SetApplicationName(string strApplicationName)
        {
            // Requires the application to exist, that is, a constructed and not yet disposed
            // controller.
            application.Configuracion.NombreAplicacion = strApplicationName;
        }

        /// <summary>
        /// Ajusta el idioma para la aplicación de forma externa.
        /// </summary>
        public void SetLanguageCode(string languageCode)
        {
            if (languageCode == null)
                throw new ArgumentNullException("languageCode");

            // The null check above fails fast with the parameter name instead of passing null into
            // the language configuration.
            application.ConfiguracionIdioma.EstablecerIdioma(languageCode);
        }

        public void run()
        {
            // An empty string is passed as the argument to EvaluarEstado.
            application.ControladorPrimario.EvaluarEstado(string.Empty);
        }

        /// <summary>
        /// Ejecuta el comando.
        /// </summary>
        public override void PostAppCommand(object command, params object[] args)
        {
            // The command is deferred rather than executed here, so it has not run yet when this
            // method returns.
            application.ControladorPrimario.Comandos.DiferirComando(command, args);
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// The appearance and localization objects are dereferenced without a null check; a null
        /// argument throws NullReferenceException from the constructor.
        /// </summary>
        private void InitializeApplication(iDeskAlbumAppearance appearance, iDeskAlbumLocalization localization)
        {
            // The initial capacity of 8 is smaller than the 11 entries added below;
            // NameValueCollection grows as needed.
            NameValueCollection parametros = new NameValueCollection(8);

            // directorios
            parametros.Add("Traza.Carpeta", appearance.LogFolder);
            parametros.Add("Flash.Carpeta", appearance.FlashFolder);
            parametros.Add("Material.Carpeta", appearance.MaterialFolder);
            parametros.Add("Codecs.Carpeta", appearance.CodecsFolder);
            parametros.Add("Idiomas.Carpeta", localization.LanguageFolder);

            // cantidad de itemes
            parametros.Add("Familias.Columnas", "3");
            // 3 columns by 2 rows gives 6 cells for families, and the same for products and
            // previews.
            parametros.Add("Familias.Filas", "2");

            parametros.Add("Productos.Columnas", "3");
            parametros.Add("Productos.Filas", "2");

            parametros.Add("VistaPrevia.Columnas", "3");
            parametros.Add("VistaPrevia.Filas", "2");

            ConfiguracionAplicacion configuracion = new ConfiguracionAplicacion(parametros);
            // Passing this lets the application call back into the controller, for example through
            // OnStateChanged.
            this.application = new iDeskAlbum.Operacion.AplicacionIDeskAlbum(configuracion, this, appearance, localization);
            this.application.Main();
        }

        /// <summary>
        /// Raises StateChanged only when at least one handler is attached. The event arguments
        /// carry this controller and the new state.
        /// </summary>
        internal void OnStateChanged(iDeskAlbumState state)
        {
            if (stateChanged != null) 
                stateChanged(this, new iDeskAlbumStateEventArgs(this, state));		
        }

        #endregion

        #region Parámetros y propiedades de proxy con el Modelo

        public fenvavik.OrderModel.Order Order 
        { 
            get 
            { 
                return this.order; 
            } 
            set 
            { 
                // Each of these reference-type setters throws ArgumentNullException on null, so
                // once set the value cannot be cleared back to null.
                if (value == null)
                    throw new ArgumentNullException("Order");

                this.order = value; 
            }
        }
        
        public fenvavik.ProductModel.Products.Album Album 
        { 
            get 
            { 
                return this.albumProduct; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("Album");

                this.albumProduct = value; 
            }
        }
        
        public InfoPicture[] Catalog
        {
            get 
            {
                return this.catalog; 
            }
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("Catalog");

                this.catalog = value; 
            }
        }
        
        public string CatalogPath 
        { 
            get 
            { 
                return this.catalogPath; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("catalogPath");

                this.catalogPath = value; 
            }
        }
        
        public string WorkPath 
        { 
            get 
            { 
                return this.workPath; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("workPath");

                this.workPath = value; 
            }
        }
        
        public string SavePath 
        { 
            get 
            { 
                return this.savePath; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("savePath");

                this.savePath = value; 
            }
        }
        
        public string EditJobId 
        { 
            get 
            { 
                return this.editJobId; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("editJobId");

                this.editJobId = value; 
            }
        }
        
        public string LoadPath 
        { 
            get 
            { 
                return this.loadPath; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("loadPath");

                this.loadPath = value; 
            }
        }
        public string CryptWord 
        { 
            get 
            { 
                return this.cryptWord; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("CryptWord");

                this.cryptWord = value; 
            }
        }
        
        /// <summary>
        /// Only stores the flag; whether encryption uses CryptWord depends on the code that reads
        /// both values.
        /// </summary>
        public bool Cript 
        { 
            get 
            { 
                return this.enableCrypt; 
            } 
            set 
            { 
                this.enableCrypt = value; 
            }
        }

        public bool EnableAutoSave
        {
            get 
            { 
                return this.enableAutoSave; 
            }
            set 
            { 
                this.enableAutoSave = value; 
            }
        }
        public bool EnableViesusMode
        {
            get { return this.enableViesusMode; }
            set { this.enableViesusMode = value; } 
        }
        
        public bool EnableSepia
        {
            get { return this.enableSepia; }
            set { this.enableSepia = value; }
        }

        /// <summary>
        /// Write-only and not stored in this instance; the value goes straight to
        /// ContextoImageAlbum, so it applies wherever that context is used, not just to this
        /// controller.
        /// </summary>
        public fenvavik.utils.Image.ImageEdit.Sepia EstablecerSepia
        {
            set 
            {
                ContextoImageAlbum.EstablecerSepia(value);
            }
        }

        /// <summary>
        /// Forwards the opacity to ContextoImageAlbum without range checks.
        /// </summary>
        public float EstablecerOpacidadFondoHoja
        {
            set
            {                
               ContextoImageAlbum.EstablecerOpacidadFondoHoja(value);                
            }
        }

        /// <summary>
        /// Passes both megapixel bounds and the active flag to ContextoImageAlbum unchanged; no
        /// check here that MinMP does not exceed MaxMP.
        /// </summary>
        public void EstablecerResampling(double MaxMP, double MinMP,bool active)
        {
            ContextoImageAlbum.EstablecerResampling(MaxMP, MinMP,active);
        }
        

        public bool AdvancedColor
        {
            get { return this.bAdvancedColor; }
            set { this.bAdvancedColor = value; }
        }

        public bool AdvancedEdit
        {
            get { return this.bAdvancedEdit; }
            set { this.bAdvancedEdit = value; }
        }

        public bool UsePerfectlyClear
        {
            get { return this.bUsePerfectlyClear; }
            set { this.bUsePerfectlyClear = value; }
        }

        public bool CanDonwloadMaterial
        {
            get { return this.candonwloadmaterial; }
            set { this.candonwloadmaterial = value; }
        }

        
        public bool CanAddCliparts
        {
            get { return this.canaddCliparts; }
            set { this.canaddCliparts = value; }
        }

        public bool CanAddBackgrounds
        {
            get { return this.canaddBackgrounds; }
            set { this.canaddBackgrounds = value; }
        }


        public int MaxWidthCliparts
        {
            get { return this.maxWidthCliparts; }
            set { this.maxWidthCliparts = value; }
        }

        public int MaxHeightCliparts
        {
            get { return this.maxHeightCliparts; }
            set { this.maxHeightCliparts = value; }
        }

        public int MaxWidthBackgrounds
        {
            get { return this.maxWidthBackgrounds; }
            set { this.maxWidthBackgrounds = value; }
        }

        public int MaxHeightBackgrounds
        {
            get { return this.maxHeightBackgrounds; }
            set { this.maxHeightBackgrounds = value; }
        }


        /// <summary>
        /// Unlike MaterialList, this setter rejects null.
        /// </summary>
        public Price[] PriceList
        {
            get 
            { 
                return this.priceList; 
            } 
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException("PriceList");

                this.priceList = value; 
            }
        }

        /// <summary>
        /// Accepts null, so code reading MaterialList must handle an absent list.
        /// </summary>
        public fenvavik.ProductModel.Material.Material[] MaterialList 
        { 
            get 
            { 
                return this.materialList; 
            } 
            set 
            { 
                this.materialList = value; 
            }
        }

        /// <summary>
        /// These folder paths accept null and are not checked for existence here.
        /// </summary>
        public string CarpetaMisCliparts
        {
            get
            {
                return this.carpetaMisCliparts;
            }
            set
            {
                this.carpetaMisCliparts = value;
            }
        }

        public string CarpetaMisFondos
        {
            get
            {
                return this.carpetaMisFondos;
            }
            set
            {
                this.carpetaMisFondos = value;
            }
        }
        #endregion

    }
}
