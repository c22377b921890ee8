namespace PhotoProducts.Albums {
	/// <summary>
	/// .NET controller for iDeskAlbum component.
	/// </summary>
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.Windows.Forms;
	using Fenvavik.Aplicacion;
	using Fenvavik.Aplicacion.Operacion;
	using Fenvavik.Infra.Aplicacion;
	using Fenvavik.Util;
	using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
	using Fenvavik.ImageAlbum.Presentacion;
	using Fenvavik.ImageAlbum.Productos;
	using iDeskAlbum.Configuracion;
	using iDeskAlbum.Presentacion;
	using iDeskAlbum.Operacion;
	using fenvavik.ProductModel.Products;
	using fenvavik.iDesk;

	/// <summary>
	/// Represents the state of a Desk Album component.
	/// </summary>
	public sealed class iDeskComposerControler : iDeskControllerBase, IDisposable {
		
		/// <summary>
		/// Created by InitializeApplication and set to null by Dispose(true). Members that reach
		/// through it need it in between.
		/// </summary>
		private AplicacionIDeskComposer application;
				
		public iDeskMaterialNavigatorController MaterialNavigatorController;

		private iDeskComposerStateEventHandler onNewState;

		private Icon formicon;
		private FormWindowState windowstate;
		private System.Drawing.Size minimumsize;

		private string captiontext;
		private Font captionfont;
		private Color captionforecolor;
		
		private fenvavik.OrderModel.Order order;
		private Composition compositionProduct;
		private InfoPicture[] catalog;
		private string catalogPath;
		private string workPath;
		private string loadPath;
		private string savePath;
		private string cryptWord;
		private bool enableCrypt;
		
		private fenvavik.ProductModel.Price[] priceList;
		private fenvavik.ProductModel.Material.Material[] materialList;
		
		private string applicationName;

		private bool bAdvancedColor;
		private bool bAdvancedEdit;
		private bool bUsePerfectlyClear;

		private bool candonwloadmaterial;
		private bool canaddCliparts;
		private bool canaddBackgrounds;
		private int maxWidthCliparts;
		private int maxHeightCliparts;
		private int maxWidthBackgrounds;
		private int maxHeightBackgrounds;
		private string carpetaMisCliparts;
		private string carpetaMisFondos;

		///<summary>Represents the method that will handle a State Changed in a desk composer component.</summary>
		public event iDeskComposerStateEventHandler StateChanged {
			add {
				onNewState = (iDeskComposerStateEventHandler)Delegate.Combine(onNewState,value);
			}
			remove {
				onNewState = (iDeskComposerStateEventHandler)Delegate.Remove(onNewState,value);
			}

		}

		public System.Drawing.Icon Icon
		{
			get {return formicon;}
			set {formicon = value;}
		}

		public System.Windows.Forms.FormWindowState WindowState
		{
			get {return windowstate;}
			set {windowstate = value;}
		}

		public System.Drawing.Size MinimumSize
		{
			get {return minimumsize;}
			set {minimumsize = value;}
		}

		/// <summary>
		/// Indicates the caption ('Concept') text that will be shown in interface.
		/// </summary>
		public string CaptionText	{
			get {return captiontext;}
			set {captiontext = value;}
		}

		/// <summary>
		/// Indicates the font for used in caption ('Concept') text in show.
		/// </summary>
		public Font CaptionFont	{
			get {return captionfont;}
			set {captionfont = value;}
		}

		/// <summary>
		/// Indicates the font color for used in caption ('Concept') text in show.
		/// </summary>
		public Color CaptionForeColor {
			get {return captionforecolor;}
			set {captionforecolor = value;}
		}

		/// <summary>
		/// Indica si en fotoedición se desea usar el efecto sepia.
		/// </summary>
		public fenvavik.utils.Image.ImageEdit.Sepia EstablecerSepia {
			set {
				// Write-only. The value goes to ContextoImageAlbum, so it applies to every
				// composer in the process, not only to this instance.
				Fenvavik.ImageAlbum.ContextoImageAlbum.EstablecerSepia(value);
			}
		}

		/// <summary>
		/// Indica la opacidad del fondo que se mostrara en el editor.
		/// </summary>
		public float EstablecerOpacidadFondoHoja {
			set {
				Fenvavik.ImageAlbum.ContextoImageAlbum.EstablecerOpacidadFondoHoja(value);
			}
		}
		

		/// <summary>
		/// Establece la configuración del efecto resampling.
		/// </summary>
		/// <param name="MaxMP">Tamaño máximo en MP de la foto en pantalla.</param>
		/// <param name="MinMP">Tamaño mínimo en MP de la foto en pantalla.</param>
		/// <param name="active">Para activar la configuración del resampling.</param>
		
		public void EstablecerResampling (double MaxMP, double MinMP, bool active) {
			// Same as the setters above: the resampling settings are process-wide, not per
			// instance.
			Fenvavik.ImageAlbum.ContextoImageAlbum.EstablecerResampling(MaxMP, MinMP, active);
		}	

		public iDeskComposerControler(iDeskComposerAppearance appearance, iDeskComposerLocalization localization) {
			InitializeApplication(appearance, localization);
		}

		/// <summary>
		/// Destructor of iDeskComposerControler class.
		/// </summary>
		~iDeskComposerControler() {
			// The finalizer path still terminates the application but leaves the field set.
			Dispose(false);
		}
		
		/// <summary>
		/// Set the application name for differenciate the information between applications in the same OS user.
		/// </summary>
		public void SetApplicationName(string strApplicationName){
			// Writes into the live configuration, unlike the ApplicationName property, which only
			// stores a value.
			this.application.Configuracion.NombreAplicacion = strApplicationName;
		}
		
		public void SetLanguageCode(string languageCode) {
			if(languageCode == null)
				throw new ArgumentNullException("languageCode");

			this.application.ConfiguracionIdioma.EstablecerIdioma(languageCode);
		}

		/// <summary>
		/// Método que obliga al componente a evaluar el estado de la aplicación para desencadenar la operación que decida en ese estado particular.
		/// </summary>
		public void run() {
			// The primary controller picks the next operation from the current state.
			this.application.ControladorPrimario.EvaluarEstado(String.Empty);
		}
	
		public override void PostAppCommand(object command, params object[] args) {
			// The command is deferred through the primary controller, not run within this call.
			this.application.ControladorPrimario.Comandos.DiferirComando(command, args);
		}
	
		/// <summary>
		/// Removes the component state.
		/// Use when finalice your application.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			// Suppressing finalization stops the finalizer from terminating again. A second
			// Dispose() finds application null and does nothing.
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing) {
			// Errors from terminate are swallowed, so disposal never throws.
			try {	
				if(this.application != null)
					this.application.terminate();
				} catch {
			}

			if(disposing) {
				this.application = null;
			}
			
		}

		private void InitializeApplication(iDeskComposerAppearance appearance, iDeskComposerLocalization localization) {
			// The 8 is only the starting capacity. The collection grows to hold all eleven
			// entries.
			NameValueCollection namevaluecollection = new NameValueCollection(8);

			/*Carpeta de trazas*/
			namevaluecollection.Add("Traza.Carpeta", appearance.LogFolder);

			/*Carpeta de las flash que decoran este interface*/
			namevaluecollection.Add("Flash.Carpeta", appearance.FlashFolder);

			/*Carpeta del contenido de aquel material que se le permite bajarse el usuario*/
			namevaluecollection.Add("Material.Carpeta", appearance.MaterialFolder);

			/*Carpeta de los codecs*/
			namevaluecollection.Add("Codecs.Carpeta", appearance.CodecsFolder);

			/*Carpeta del idioma*/
			namevaluecollection.Add("Idiomas.Carpeta", localization.LanguageFolder);
			
			/*Establecemos en número de familias por página, y el número de productos por página para el Catálogo de productos por Composer*/
			namevaluecollection.Add("Familias.Columnas", "3");
			// Three columns by two rows gives six families per catalogue page. Products and
			// previews use the same 3x2 grid.
			namevaluecollection.Add("Familias.Filas", "2");
		
			namevaluecollection.Add("Productos.Columnas", "3");
			namevaluecollection.Add("Productos.Filas", "2");
			
			namevaluecollection.Add("VistaPrevia.Columnas", "3");
			namevaluecollection.Add("VistaPrevia.Filas", "2");

			// The configuration is complete before the application is built. Main runs last, once
			// the application field is assigned.
			ConfiguracionAplicacion configuracionAplicacion = new ConfiguracionAplicacion(namevaluecollection);

			application = new AplicacionIDeskComposer(configuracionAplicacion, this, appearance, localization);
			
			application.Main();
		}

		internal void OnStateChanged(iDeskComposerState state) {
			// With no subscribers, no event args are created.
			if(onNewState == null)
				return;

			// The args carry this controller along with the new state.
			onNewState(this, new iDeskComposerStateEventArgs(this, state));
		}
		
		/// <summary>
		/// Indicates the pedido to use in this instance.
		/// </summary>
		public fenvavik.OrderModel.Order Order {
			get {
				return order;
			}
			set {
				// Order, Composition, Catalog, the four paths, CryptWord and PriceList reject null
				// but accept empty strings or arrays.
				if(value == null)
					throw(new ArgumentNullException("Order"));

				order = value;
			}
		}

		/// <summary>
		/// Indicates the gift to use in this instance.
		/// </summary>
		public fenvavik.ProductModel.Products.Composition Composition {
			get {return compositionProduct;}
			set {
				if(value == null)
					throw(new ArgumentNullException("Gift"));

				compositionProduct = value;
			}
		}
		
		/// <summary>
		/// Indicates the catalog to use in this instance.
		/// </summary>
		public InfoPicture[] Catalog {
			get {return catalog;}
			set {
				if(value == null)
					throw(new ArgumentNullException("Catalog"));

				catalog = value;
			}
		}
		
		/// <summary>
		/// Indicates the catalog path to use in this instance.
		/// </summary>
		public string CatalogPath {
			get {return catalogPath;}
			set {
				if(value == null)
					throw(new ArgumentNullException("catalogPath"));

				catalogPath = value;
			}
		}
		
		/// <summary>
		/// Indicates the work path to use in this instance.
		/// </summary>
		public string WorkPath {
			get {return workPath;}
			set {
				if(value == null)
					throw(new ArgumentNullException("workPath"));

				workPath = value;
			}
		}

		/// <summary>
		/// Indicates the save path to use in this instance.
		/// </summary>
		public string SavePath {
			get {return savePath;}
			set {
				if(value == null)
					throw(new ArgumentNullException("savePath"));

				savePath = value;
			}
		}
		
		/// <summary>
		/// Indicates the load path to use in this instance.
		/// </summary>
		public string LoadPath {
			get {return loadPath;}
			set {
				if(value == null)
					throw(new ArgumentNullException("loadPath"));

				loadPath = value;
			}
		}
		
		/// <summary>
		/// Indicates the word used for encryption in this instance.
		/// </summary>
		public string CryptWord {
			get {return cryptWord;}
			set {
				if(value == null)
					throw(new ArgumentNullException("CryptWord"));

				cryptWord = value;
			}
		}

		/// <summary>
		/// Indicates whether the load or save images folder are encrypted.
		/// </summary>
		public bool Cript {
			get {return enableCrypt;}
			// Stored only. The flag has no effect inside this class.
			set {enableCrypt = value;}
		}

		/// <summary>
		/// Indicates whether the Advanced Toolbar is shown or not.
		/// </summary>
		public bool AdvancedColor{
			get {return bAdvancedColor;}
			set {bAdvancedColor = value;}
		}

		/// <summary>
		/// Indicates whether the Advanced Toolbar is shown or not.
		/// </summary>
		public bool AdvancedEdit{
			get {return bAdvancedEdit;}
			set {bAdvancedEdit = value;}
		}

		/// <summary>
		/// Indicates whether the Asistente lumiere is shown or not.
		/// </summary>
		public bool UsePerfectlyClear{
			get {return bUsePerfectlyClear;}
			set {bUsePerfectlyClear = value;}
		}

		/// <summary>
		/// Indicates whether the Option of download Material is active in Tab Catalogy
		/// </summary>
		public bool CanDonwloadMaterial {
			get {return candonwloadmaterial;}
			set {candonwloadmaterial = value;}
		}
		
		/// <summary>
		/// Indicates whether the user can add cliparts.
		/// </summary>
		public bool CanAddCliparts {
			get {return canaddCliparts;}
			set {canaddCliparts = value;}
		}

		/// <summary>
		/// Indicates whether the user can add backgrounds.
		/// </summary>
		public bool CanAddBackgrounds {
			get {return canaddBackgrounds;}
			set {canaddBackgrounds = value;}
		}
		
		/// <summary>
		/// Indicates the maximum width of the cliparts.
		/// </summary>
		public int MaxWidthCliparts {
			get {return maxWidthCliparts;}
			set {maxWidthCliparts = value;}
		}
		
		/// <summary>
		/// Indicates the maximum height of the cliparts.
		/// </summary>
		public int MaxHeightCliparts {
			get {return maxHeightCliparts;}
			set {maxHeightCliparts = value;}
		}
		
		/// <summary>
		/// Indicates the maximum width of the backgrounds.
		/// </summary>
		public int MaxWidthBackgrounds {
			get {return maxWidthBackgrounds;}
			set {maxWidthBackgrounds = value;}
		}
		
		/// <summary>
		/// Indicates the maximum height of the backgrounds.
		/// </summary>
		public int MaxHeightBackgrounds {
			get {return maxHeightBackgrounds;}
			set {maxHeightBackgrounds = value;}
		}
		/// <summary>
		/// Indicates the price list to use in this instance.
		/// </summary>
		public fenvavik.ProductModel.Price[] PriceList {
			get {return priceList;}
			set {
				if(value == null)
					throw(new ArgumentNullException("PriceList"));

				priceList = value;
			}
		}

		/// <summary>
		/// Indicates the material list to use in this instance.
		/// </summary>
		public fenvavik.ProductModel.Material.Material[] MaterialList {
			get {return materialList;}
			// Unlike PriceList, MaterialList accepts null.
			set {materialList = value;}
		}
		/// <summary>
		/// Indicates application name
		/// </summary>
		public string ApplicationName{
			get {return applicationName;}
			// Only the field is set. The running configuration changes only through
			// SetApplicationName.
			set {applicationName = value;}
		}

		/// <summary>
		/// Indicates the folder for the custom collections.
		/// </summary>
		public string CarpetaMisCliparts
		{
			get {return this.carpetaMisCliparts;}
			set {this.carpetaMisCliparts = value;}
		}

		/// <summary>
		/// Indicates the folder for the custom collections.
		/// </summary>
		public string CarpetaMisFondos
		{
			get {return this.carpetaMisFondos;}
			set {this.carpetaMisFondos = value;}
		}
	}
}
