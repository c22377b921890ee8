using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using fenvavik.utils.Database;
using Infragistics.Win;
using fenvavik.CommonControls;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Prizes;
using fenvavik.ProductModel.Products;
using System.IO;
using fenvavik.utils.Diagnostic;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Constants;
using fenvavik.PRBDManager.Prizes;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Compositions;
using fenvavik.PRBDManager.Gifts;
using fenvavik.iDesk.MaterialNavigator;
using fenvavik.sytaVio.MaterialNavigator;

namespace fenvavik.iDesk
{
	/// <summary>Descripción breve de CatalogNavigator.</summary>
	public class iDeskCatalogNavigator : System.Windows.Forms.UserControl
	{
		#region Definiciones
		//constantes de clase
		private const string FILE_NAME = "iDeskCatalogNavigator.cs";
		private const string CLASS_NAME = "iDeskCatalogNavigator";
		#endregion

		#region Tipos
		#endregion

		#region Variables
		private Config ideskConfig=null;
		private RestrictionType restrictiontype = RestrictionType.BY_COLLECTION;
		private ThumbnailDownloaderManager thumbnailDM = null;
		/// <summary>
		/// True when the next bar selection may apply the single-subfolder skip in
		/// OnNavigatorBar_SelectFolder.
		/// </summary>
		private bool firstload = false;
		private iDeskCatalogNavigatorAppearance appearance = null;
		private bool hasInternet=true;
		private string imagesBasePath = "";
		private string currencyFormat = "";
		private AccessDatabase database = null;
		private bool restrictproducts = false;
		private Product lastselectedProduct = null;
		private Product selectedProduct = null;
		/// <summary>
		/// Key is IdFolder, value is the FolderData for that folder. It is shared with every
		/// FolderViewerControl created here.
		/// </summary>
		private Hashtable foldersRelations = new Hashtable();
		private FolderData catalogfolder = null;
		private iDeskCatalogNavigatorLocalization localization = null;
		private ArrayList thumbnailitems = null;
		//propiedades de la interfaz grafica de usuario
		private System.ComponentModel.Container components = null;
		#endregion

		#region Controles
		private FolderNavigatorBar ctrlNavigationBar;
		private FolderNavigatorPanel ctrlNavigationPanel;
        #endregion

        #region Eventos
        public event EventHandler DoubleClickProduct;
        #endregion

        #region Constructor-Destructor
        public iDeskCatalogNavigator()
		{
			// Necesario para admitir el Diseñador de Windows.Forms
			InitializeComponent();
			// Registers the name that every IxTrace.Write call below uses.
			IxTrace.Add("CatalogNavigator");
		} // iDeskCatalogNavigator
        #endregion

        #region Propiedades
        #region Públicas
        /// <summary>
        /// Gestor de descargas de miniaturas
        /// </summary>
        public ThumbnailDownloaderManager ThumbnailDownloaderManager
		{
			get
			{
				return this.thumbnailDM;
			} // get
		} // ThumbnailDownloaderManager

		/// <summary>
		/// Indica si el catalogo esta restringido o no.
		/// </summary>
		public bool Restricted
		{
			get
			{
				return this.restrictproducts;
			} // get
		} // Restricted
		/// <summary>
		/// El producto seleccionado actualmente.
		/// </summary>
		public Product SelectedProduct
		{
			set
			{
				// Setting the property navigates to the product's folder and selects it; it does
				// not just store the value.
				SelectProduct(value);
			} // set
			get
			{
				return this.selectedProduct;
			} // get
		} // SelectedProduct
		/// <summary>
		/// El último producto seleccionado antes de haber cambiado a nuevo nuevo producto.
		/// </summary>
		public Product LastSelectedProduct
		{
			get
			{
				return this.lastselectedProduct; 
			} // get
			set
			{
				// This is the reference product for restrictions: other products must share its
				// collection to stay selectable.
				this.lastselectedProduct = value;
			} // set
		} // LastSelectedProduct
		/// <summary>
		/// Valores de configuración de iDesk
		/// </summary>
		public Config iDeskConfig
		{
			set
			{
				this.ideskConfig = value;
			} // set
		} // iDeskConfig
		/// <summary>
		/// Formato de precio.
		/// </summary>
		public string CurrencyFormat
		{
			set
			{
				this.currencyFormat = value;
				// Forwarded so prices and details use the same format.
				this.productInfo.CurrencyFormat = value;
			} // set
		} // CurrencyFormat

		/// <summary>
		/// Gestión de la base de datos.
		/// </summary>
		public AccessDatabase Database
		{
			set
			{
				this.database = value;
			} // set
			get
			{
				return this.database;
			} // get
		} // Database
		/// <summary>
		/// Indica si el producto seleccionado está disponible.
		/// </summary>
		public bool AvailableProduct
		{
			get
			{
				return this.productInfo.AvailableProduct;
			} // get
			set
			{
				this.productInfo.AvailableProduct = value;
			} // set
		} // AvailableProduct
		/// <summary>
		/// Ruta base de las imagenes.
		/// </summary>
		public string ImagesBasePath
		{
			set
			{
				this.imagesBasePath = value;
				// Forwarded so the details control resolves images against the same base.
				this.productInfo.ImagesBasePath = value;
			} // set
		} // ImagesBasePath
		/// <summary>
		/// La barra de herramientas.
		/// </summary>
		public iDeskToolbar IDeskToolbar
		{
			get
			{
				return this.ctrlDeskToolbar;
			} // get
		} // IDeskToolbar
        #endregion
        #endregion

        #region Funciones
        #region Públicas
        /// <summary>
        /// Muestra el catálogo.
        /// </summary>
        public new void Show()
		{
			base.Show();
			// Reopens the details for a product kept from before the control was hidden, and
			// allows continuing.
			if(this.selectedProduct!=null)
			{
				this.splitProducts.Expand();
                this.ButtonRight1.Enabled = true;
            } // if
		} // Show
        /// <summary>
        /// Regresar a la página principal del catálogo.
        /// </summary>
        public void GoHome()
		{
			// Animations are off so the details panel closes at once instead of animating after
			// the bar has already switched to the catalog.
			this.splitProducts.UseAnimations = false;
			this.ctrlNavigationBar.SelectFolderData(this.catalogfolder);
			this.splitProducts.ForceCollapse();
			this.splitProducts.UseAnimations = true;
		} // GoHome
        /// <summary>
        /// Cambiar la apariencia del catalogo.
        /// </summary>
        public void LoadAppearance(iDeskCatalogNavigatorAppearance appearance)
		{
			this.appearance = appearance;
			this.BackColor = appearance.AppBackgroundColor.getColor();
			this.pnlHeaderLeftLogo.Image = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelLeftImage);
			this.pnlHeader.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelTexture);
			this.pnlFooter.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppBottomPanelTexture);

            this.ButtonRight1.Visible = appearance.AppShowButtonRight1;
            this.ButtonRight1.LoadStyle(imagesBasePath, IDeskButtonStyleNew.Style1,
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextRight));
            this.ButtonRight1.Appearance.FontData.Reset();
            this.ButtonRight1.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
            this.ButtonRight1.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
            this.ButtonRight1.FontText  = appearance.AppBtnStyle1Font.getFont();
            this.ButtonRight1.AppearanceImagePath = appearance.AppBtnStyle1Image_NextRight;
            this.ButtonRight1.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_NextRight_ro;

            this.ButtonRight2.Visible = appearance.AppShowButtonRight2;
            // The second button uses the left-pointing images in style 2, with the same text
            // colours and font as the first.
            this.ButtonRight2.LoadStyle(imagesBasePath, IDeskButtonStyleNew.Style2,
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_PreviousLeft));
            this.ButtonRight2.Appearance.FontData.Reset();
            this.ButtonRight2.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
            this.ButtonRight2.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
            this.ButtonRight2.FontText =appearance.AppBtnStyle1Font.getFont();
            this.ButtonRight2.AppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft;
            this.ButtonRight2.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft_ro;

			this.productInfo.LoadAppearance(appearance);

			this.ctrlNavigationBar.InitialImageSize = appearance.NavigationBarImageSize;

			this.ctrlNavigationPanel.InitialImageSize =  appearance.NavigationPanelImageSize;
			this.ctrlNavigationPanel.CurrentImageSize =  appearance.NavigationPanelImageSize;
			this.ctrlNavigationPanel.MaximumImageSize =  appearance.NavigationPanelMaximumImageSize;
			this.ctrlNavigationPanel.MinimumImageSize =  appearance.NavigationPanelMinimumImageSize;
		} // LoadAppearance

        /// <summary>
        /// Cambia el idioma de los controles.
        /// </summary>
        public void LoadLocalization(iDeskCatalogNavigatorLocalization localization)
		{
			this.localization = localization;
			this.ctrlNavigationBar.LoadLocalization(localization);
			this.ctrlNavigationPanel.LoadLocalization(localization);
			this.productInfo.LoadLocalization(localization);
            this.ButtonRight1.Text = localization.LocaleButtonRight1;
            this.ButtonRight2.Text = localization.LocaleButtonRight2;
            this.lblViewerTitle.Text = localization.LocaleCatalogo;
            this.IDeskToolbar.Localize();
			// The bar is rebuilt so the catalog entry takes the new language's title.
			ResetNavigationCtrls();
		} // LoadLocalization

        /// <summary>
        /// Establece el catálogo de productos.
        /// </summary>
        public void SetCatalog(FolderStruct[] folders, Album[] albums, Composition[] compositions, Gift[] gifts, bool hasinternet)
		{
			try
			{
				///Inicializar los valores de conexion de el gestor de descargas de miniaturas
				this.thumbnailDM = new ThumbnailDownloaderManager(
										this.ideskConfig.CatalogFtpAddress,
										this.ideskConfig.CatalogFtpPsw,
										this.ideskConfig.CatalogFTPPort,
										this.ideskConfig.CatalogFtpUser);

				///Si se utiliza el web service iniciar el thread de descarga de miniaturas
				if(this.ideskConfig.UseWebService)
				{
					this.thumbnailDM.Start();
				} // if

				//Lista de pares miniatura-endecora extraida del catalogo
				this.thumbnailitems = new ArrayList();

				///Combinar todos los productos en una sola array ordenada
				Product[] productssorted = SortAllProducts(albums, compositions, gifts);
				///Ordenar la array de carpetas
				FolderStruct[] foldersorted = SortFolders(folders);
				///Indica si se tiene acceso a internet
				this.hasInternet = hasinternet;
				// The selection and details panel are cleared before rebuilding so no product from
				// the previous catalog stays selected; the folders are read again (a second catalogue
				// found them all known, left no root and put every product in twice).
				this.catalogfolder = null;
				this.foldersRelations.Clear();
				this.selectedProduct = null;
				this.pnlProductsRight.Visible = false;
				this.splitProducts.Collapse();
                this.ButtonRight1.Enabled = false;
				///Procesar todas las carpetas, de las cuales extraeremos todos los productos y creara las relaciones entre carpetas
				foreach(FolderStruct folder in foldersorted)
				{
					//Si la carpeta todavia no esta procesada
					if(!this.foldersRelations.ContainsKey(folder.IdFolder))
					{
						//Particionar la carpeta actual
						FolderData folderdata = new FolderData(folder);
						//Añadir la carpeta a la relacion de todas las carpetas procesadas
						this.foldersRelations.Add(folder.IdFolder, folderdata);
						///Si no esta añadida ninguna entrada al catalogo inicializar el nuevo nodo
						if(this.catalogfolder==null)
						{
							this.catalogfolder=folderdata;
						} // if
						else if(folder.IdFolder<this.catalogfolder.Folder.IdFolder)
						{
							this.catalogfolder=folderdata;
						} // if
						else
						{
							///Recalcular el path completo de los iconos
							string iconfile = folderdata.Folder.FolderIcon.Replace("\\\\", "\\").TrimStart('\\');
							string iconpath = Path.Combine(iDeskConstants.GetCatalogoFolderIconsPath(this.ideskConfig.UseWebService), iconfile);
							string downloadpath = "ImageDesk\\" + iconfile;
     		           
							ThumbnailItem item = new ThumbnailItem(this, iconpath, downloadpath, false);
							thumbnailitems.Add(item);
						} // else
						
						TraceLog(String.Format("Se carga la carpeta {0}",folder.FolderName), "SetCatalog");
					} // if
				} // foreach

				///Crear las relaciones entre carpetas y subcarpetas
				foreach(FolderStruct folder in foldersorted)
				{
					if(this.foldersRelations.ContainsKey(folder.IdParentFolder))
					{
						FolderData parentfolder = this.foldersRelations[folder.IdParentFolder] as FolderData;
						if(parentfolder!=null)
						{
							TraceLog(String.Format("Se carga el padre {0} la carpeta hija {1}",parentfolder.Folder.FolderName, folder.FolderName), "SetCatalog");
							parentfolder.Add(folder);
						} // if
						else
						{
							TraceLog(String.Format("La carpeta {0} no tiene padre",folder.FolderName), "SetCatalog");
						} // else
					} // if
				} // foreach

				///Colocar los productos en su carpeta correspondiente
				PrizeControl ctrlPrices = new PrizeControl(database);
				AlbumControl ctrlAlbums = new AlbumControl(database);
				CompositionControl ctrlCompositions = new CompositionControl(database);
				GiftControl ctrlGifts = new GiftControl(database);
				foreach(Product product in productssorted)
				{
					// Products whose IdCarpeta matches no loaded folder are left out of the
					// catalog. The price string is stored per product so LoadNavigationPanel can
					// show it without querying the database again.
					if(this.foldersRelations.ContainsKey(product.IdCarpeta))
					{
						FolderData folderdata = this.foldersRelations[product.IdCarpeta] as FolderData;
						if(folderdata!=null)
						{
							string productprice = GetProductPrice(ctrlPrices, product);
							TraceLog(String.Format("Se añade el producto {0} con precio {1} a la carpeta {2}",product.Nombre, productprice, folderdata.Folder.FolderName), "SetCatalog");
							folderdata.Products.Add(product);
							folderdata.Prices.Add(product, productprice);
							ThumbnailItem item = GetProductThumbnailItem(product, ctrlAlbums, ctrlCompositions, ctrlGifts);
							if(item!=null)
							{
								thumbnailitems.Add(item);
							} // if
						} // if
					} // if
				} // foreach
				
				// The download thread was started only in web-service mode, so the queue is handed
				// over only then.
				if(ideskConfig.UseWebService)
				{
					///Indicar el gestor de miniaturas que comience a procesar todas las entradas
					thumbnailDM.LoadAllCatalogItems(thumbnailitems);
				}
				///Asignar un tamaño fijo a las miniaturas
				this.ctrlNavigationPanel.trackSize.Value = 30;
			} // try
			catch(Exception ex)
			{
				TraceException(ex, "SetCatalog");
			} // catch

            this.ResetNavigationCtrls();
        } // SetCatalog

        /// <summary>
        /// Establece las restricciones de productos que se puede seleccionar en este punto.
        /// </summary>
        public void SetRestrictedCollectionStatus()
		{
			this.restrictproducts = true;
            // restrictproducts is set even when there is no reference product. IsRestrictedProduct
            // then returns false, so the folders' current availability is left unchanged.
            if (this.lastselectedProduct == null)return;
			foreach(FolderData folderdata in this.foldersRelations.Values)
			{
				folderdata.Available = IsFolderAvailable(folderdata);
			} // foreach
			ResetNavigationCtrls();
		} // SetRestrictedCollectionStatus
        /// <summary>
        /// Levanta las restricciones de productos que se pueden seleccionar en este punto.
        /// </summary>
        public void RestoreRestrictedCollectionStatus()
		{
            // The reference product is cleared with the flag, so a later
            // SetRestrictedCollectionStatus without a new LastSelectedProduct leaves every folder
            // available.
            this.lastselectedProduct = null;
			this.restrictproducts = false;
			foreach(FolderData folderdata in this.foldersRelations.Values)
			{
				folderdata.Available = true;
			} // foreach
			ResetNavigationCtrls();
		} // RestoreRestrictedCollectionStatus
        #endregion

        #region Privadas

        #region Navigator handlers
        private void OnNavigatorBar_SelectFolderChild(object sender, SelectFolderChildEventArgs args)
		{
			// Events may arrive from another thread. Invoke reruns the handler synchronously on
			// the UI thread, and this call returns without touching controls.
			if(this.InvokeRequired)
			{
				this.Invoke(new SelectFolderChildEventHandler(OnNavigatorBar_SelectFolderChild), new object[] { sender, args });
				return;
			} // if
			try
			{
				this.Cursor = Cursors.WaitCursor;
				FolderStruct folder = args.Folder;
				///Intentar encontrar una entrada
				bool found = ctrlNavigationPanel.SelectFolderChild(folder);
				///Si no se encuentra ninguna entrada es posible que la entrada nueva solo tenga disponible
				///una de sus subcarpetas y por tanto no tenemos acceso a esa entrada, es pon eso necesario ir
				///sacando a los padres hasta encontrar uno que sea accesible
				if(!found)
				{
					///Obtener la entrada a través de la estructura de carpeta
					FolderData pfolder = foldersRelations[folder.IdParentFolder] as FolderData;
					if(pfolder!=null)
					{
						///Buscar a los ancestros hasta que alguno sea mostrado correctamente
						if(ctrlNavigationBar.SelectParent(pfolder, folder))
						{
							ctrlNavigationPanel.SelectFolderChild(folder);
						} // if
					} // if
				} // if
			} // try
			catch(Exception ex)
			{
				TraceException(ex, "OnNavigatorBar_SelectFolderChild");
			} // catch
			finally
			{
				this.Cursor = Cursors.Default;
			} // finally
		} // OnNavigatorBar_SelectFolderChild

        private void OnNavigatorBar_SelectFolder(object sender, SelectFolderEventArgs args)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new SelectFolderEventHandler(OnNavigatorBar_SelectFolder), new object[] { sender, args });
				return;
			} // if
			try
			{
				this.Cursor = Cursors.WaitCursor;
				ctrlNavigationPanel.ClearFolder();
				splitProducts.ForceCollapse();
                this.ButtonRight1.Enabled = false;
				selectedProduct = null;
				
				bool skip = false;
				///Comprobacion que atiende si es la primera vez que se muestra el control, en este caso
				///si es la primera vez que se usa el control de navegacion nunca mostraremos la carpeta catalogo
				///ya que esta es principalmente un biblioteca de carpetas y siempre se mostrara
				if(this.firstload
					&& args.FolderData==this.catalogfolder
					&& args.FolderData.Products.Count==0
					&& args.FolderData.Count==1)
				{
					this.firstload=false;
					FolderStruct folder = args.FolderData[0] as FolderStruct;
					if(folder!=null)
					{
						///Obtener la estructura de carpeta para el nodo actual
						FolderData folderData = this.foldersRelations[folder.IdFolder] as FolderData;
						if(folderData!=null)
						{
							///Crear el nuevo control para mostrar la carpeta actual
							FolderViewerControl folderviewer = new FolderViewerControl(this, folderData, imagesBasePath, true, foldersRelations, GetNavigationBar_FolderImageSize(), database, ideskConfig);
							///Activar la nueva entrada
							ctrlNavigationBar.AddFolder(folderviewer);
							//////Evitar procesar el resto de la función
							skip=true;
						} // if
					} // if
				} // if
				else
				{
					this.firstload=true;
				} // else
				///Si el control todavia no ha sido procesado
				if(!skip)
				{
					///Cargar el control de navegación
					LoadNavigationPanel(args.FolderData);
					///Si dentro de la carpeta actual no hay ninguna subcarpeta o solo tenemos un producto en la carpeta
					///actual hay que mostrar ese producto ya que no hace falta hacer ninguna mas seleccion.
					if(args.FolderData.Products.Count==1 && args.FolderData.Count==0)
					{
						///Indicar que el producto esta seleccionado y permitir continuar como si el usuario lo hubiera seleccionado
						ctrlNavigationPanel.DoSelectProduct((Product)args.FolderData.Products[0]);
                        this.ButtonRight1.Enabled = true;
                    } // if
				} // if
			} // try
			catch(Exception ex)
			{
				TraceException(ex, "OnNavigatorBar_SelectFolder");
			} // catch
			finally
			{
				this.Cursor = Cursors.Default;
			} // finally
		} // OnNavigatorBar_SelectFolder

        private void OnNavigatorBar_UpdateImage(object sender, UpdateImageEventArgs args)
		{

		} // OnNavigatorBar_UpdateImage

        #endregion


        #region Navigation panel handlers
        private void OnNavigationPanel_UpdateImage(object sender, UpdateImageEventArgs args)
		{
			ctrlNavigationBar.UpdateFolderMenu(args.FolderData);
		} // OnNavigationPanel_UpdateImage

		private void OnNavigationPanel_SelectFolder(object sender, SelectFolderEventArgs args)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				///Obtner la estructura de carpeta para el nodo actual
				FolderData folderdata = foldersRelations[args.FolderData.Folder.IdFolder] as FolderData;
				if(folderdata!=null)
				{
					///Si la carpeta es accesible
					if(folderdata.Available)
					{
						///Crear el nuevo control para mostrar la carpeta actual
						FolderViewerControl folderviewer = new FolderViewerControl(this, folderdata, imagesBasePath, true, foldersRelations, GetNavigationBar_FolderImageSize(), database, ideskConfig);
						///Añadir el control y cambiar a el
						ctrlNavigationBar.AddFolder(folderviewer);
						///Si se trata de la carpeta padre del cual no se puede mostrar la estructura de carpeta
						///superior hay que hacer un alias para mostrar un "Catalogo" generico...
						if(folderdata.Folder.IdParentFolder==0)
						{
							folderviewer.Text = this.localization.LocaleCatalogo;
						} // if
					} // if
					else
					{
						System.Diagnostics.Trace.WriteLine("Folder data not available");
					} // else
				} // if
				///Indicar que si existen productos o hay subcarpetas asociadas con la carpeta seleccionada
				///desactivar el área donde se muestran los detalles del producto.
				if(folderdata.Products.Count>1 || folderdata.Count>0)
				{
					splitProducts.Collapse();
                    this.ButtonRight1.Enabled = false;
					selectedProduct = null;
				} // if
			} // try
			catch(Exception ex)
			{
				TraceException(ex, "OnNavigationPanel_SelectFolder");
			} // catch
			finally
			{
				this.Cursor = Cursors.Default;
			} // finally
		} // OnNavigationPanel_SelectFolder

		private void OnNavigationPanel_DoubleClickProduct(object sender, DoubleClickProductEventArgs args)
		{
            this.DoubleClickProduct(this, new EventArgs());
		} // OnNavigationPanel_DoubleClickProduct
		
		private void OnNavigationPanel_SelectProduct(object sender, SelectProductEventArgs args)
		{
			try
			{
				///Intentar mostrar la información de el producto
				if(this.productInfo.SetProduct(args.Product, args.Price))
				{
					///Obtener el producto seleccionado
					this.splitProducts.Expand();
					UpdateProductAvailable(args.Product);
				} // if
				else
				{
					///Limpiar el formulario y desabilitar la información del producto
					this.splitProducts.Collapse();
                    this.ButtonRight1.Enabled = false;
					selectedProduct=null;
				} // else
			} // try
			catch(Exception ex)
			{
				TraceException(ex, "OnNavigationPanel_SelectProduct");
			} // catch
		} // OnNavigationPanel_SelectProduct
        #endregion


        /// <summary>
        /// Selecciona la carpeta del producto pasado por <paramref name="p"/>.
        /// </summary>
        /// <param name="p">Producto del que se quiere mostrar su carpeta.</param>
        private void SelectProduct(Product p)
		{
			FolderData fd = foldersRelations[p.IdCarpeta] as FolderData;
			// Animations are off while the bar is rebuilt so the splitter changes at once. They
			// are turned back on before DoSelectProduct, so only the final expand animates.
			// p.IdCarpeta must be a folder loaded by SetCatalog.
			this.splitProducts.UseAnimations = false;
			SelectAnyFolder(fd.Folder);
			this.splitProducts.UseAnimations = true;
			ctrlNavigationPanel.DoSelectProduct(p);
		} // SelectProduct
		
		private void SelectAnyFolder(FolderStruct folder)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				///Borrar el catalogo
				ResetNavigationCtrls();
				///Obtener el catalogo asociadao a la carpeta pasada por parametro
				Stack myFolders = new Stack();
				FolderData folderData;
				int idfolder = folder.IdFolder;
				folderData = null;
				//El límite que he puesto es un centenar.
				while(myFolders.Count<100)
				{
					if(foldersRelations.ContainsKey(idfolder))
					{
						folderData = foldersRelations[idfolder] as FolderData;
						if(folderData==catalogfolder)
						{
							break;
						} // if
						else
						{
							myFolders.Push(folderData);
							idfolder=folderData.Folder.IdParentFolder;
						} // else
					} // if
					else
					{ 
						throw new Exception("Folder must be in catalog");
					} // else
				} // while
				// A catalogue of a single folder has just opened that folder in the bar by itself.
				if (myFolders.Count > 0 && ctrlNavigationBar.GetNumberOfFolders() > 1)
					folderData = (FolderData)myFolders.Pop();
				while (myFolders.Count > 0)
				{
					folderData = (FolderData)myFolders.Pop();
					//Nueva carpeta donde ir dibujando los artículos.
					FolderViewerControl folderviewer = new FolderViewerControl(this, folderData, imagesBasePath, true, foldersRelations, GetNavigationBar_FolderImageSize(), database, ideskConfig);
					ctrlNavigationBar.AddFolder(folderviewer);
				} // while
				
				///Cargar el resultado en el control inferior
				// Each folder added to the bar above was selected and loaded the panel already,
				// so the panel is cleared first to show the folder's products once.
				ctrlNavigationPanel.ClearFolder();
				LoadNavigationPanel(folderData);
			} // try
			catch(Exception ex)
			{
				TraceException(ex, "SelectAnyFolder");
			} // catch
			finally
			{
				this.Cursor = Cursors.Default;
			} // finally
		} // SelectAnyFolder

		#region Helpers
		private string GetProductPrice(PrizeControl ctrlPrices, Product product)
		{
			string returnvalue = "";
			Price[] prices = ctrlPrices.findPrizesByProductCode(product.CodigoProducto);
            Price usePrice = new Price();
            Decimal price = 0;
			if(product is Album)
			{
				// Albums are priced at their minimum page count and quantity 1. Gifts and
				// compositions use 1 and 1.
				price=ctrlPrices.calculatePriceAlbums(prices, out usePrice, ((Album)product).MinHojas,1);
			} // if
			if (product is Gift)
			{
				price=ctrlPrices.calculatePriceGifts(prices, out usePrice, 1, 1);
			} // if
			if (product is Composition)
			{
				price=ctrlPrices.calculatePriceCompositions(prices, out usePrice, 1, 1);
			} // if
			// For prints, the cheapest entry is used. The Decimal.MaxValue seed makes the first
			// price always win the first comparison. For example, prices 12.50 and 9.90 give 9.90.
			if(product is Print)
			{
				if(prices!=null && prices.Length>0)
				{
					///El minimo de la lista es el precio que nos interesa
					price=Decimal.MaxValue;
					foreach(Price pPrice in prices)
					{
						price = Math.Min(price, pPrice.PriceNumericalValue);
					} // foreach
				} // if
				else
				{
					TraceError(String.Format("El producto {0} no tiene precio asignado",product.Nombre), "SetCatalog");
				} // else
			} // if
			///Si no se encuentra ningun precio para el actual producto
			if(price==0)
			{
				returnvalue="";
			} // if
			else
			{
				//Al precio le añadimos el símbolo de la moneda.
				returnvalue = string.Format(this.currencyFormat, price);
			} // else
			return returnvalue;
		} // GetProductPrice

		private Product[] SortAllProducts(Album[] albums, Composition[] compositions, Gift[] gifts)
		{
			///Combinar todos los productos en una sola array ordenada
			ArrayList myArrayList = new ArrayList();
			// AddRange rejects a null array, so all three arrays must be non-null, though they may
			// be empty.
			myArrayList.AddRange(albums);
			myArrayList.AddRange(compositions);
			myArrayList.AddRange(gifts);
			//Ordenación según el orden albúmenes, composiciones y regalos, ya que en la BD
			//están así ordenadas y no quiero cambiar la función de mostrar productos ahora.
			myArrayList.Sort(new ProductComparer());
			return (Product[]) myArrayList.ToArray(typeof(Product));
		} // SortAllProducts

        /// <summary>
        /// Ordena las carpetas por identificador de carpeta.
        /// </summary>
        private FolderStruct[] SortFolders(FolderStruct[] folders)
		{
            // Sorts a copy so the caller's array keeps its order.
            FolderStruct[] tempFolder = new FolderStruct[folders.Length];
            Array.Copy(folders, tempFolder, folders.Length);
            Array.Sort(tempFolder, new FolderStructComparer());
			return tempFolder;
		} // SortFolders

		private ThumbnailItem GetProductThumbnailItem(Product product, AlbumControl ctrlAlbums, CompositionControl ctrlCompositions, GiftControl ctrlGifts)
		{
			ThumbnailItem returnvalue=null;
			if(product is Album)
			{
				Album albumproduct = product as Album;
				Album albumdata = ctrlAlbums.findAlbumByProductCode(product.CodigoProducto);
				// When the database has no matching record, the second path is empty. Only albums,
				// compositions and gifts get an item. Any other product type returns null and is
				// not queued.
				string endecorapath = albumdata!=null ? albumdata.PathMiniatura : "";
				returnvalue = new ThumbnailItem(this, albumproduct.PathMiniatura, endecorapath, false);
			} // if
			else if(product is Composition)
			{
				Composition compositonproduct = product as Composition;
				Composition compositondata = ctrlCompositions.findCompositionByProductCode(compositonproduct.CodigoProducto);
				string endecorapath = compositondata!=null ? compositondata.PathMiniatura : "";
				returnvalue = new ThumbnailItem(this, compositonproduct.PathMiniatura, endecorapath, false);
			} // else
			else if(product is Gift)
			{
				Gift giftproduct = product as Gift;
				Gift giftdata = ctrlGifts.findGiftByProductCode(giftproduct.CodigoProducto);
				string endecorapath = giftdata!=null ? giftdata.PathMiniatura : "";
				returnvalue = new ThumbnailItem(this, giftproduct.PathMiniatura, endecorapath, false);
			} // else
			return returnvalue;
		} // GetProductThumbnailItem

		private void LoadNavigationPanel(FolderData parentFolder)
		{
			///Cargar todas las carpetas hijas
			foreach(FolderStruct folder in parentFolder)
			{
				FolderData data = this.foldersRelations[folder.IdFolder] as FolderData;
				if(data!=null
					&& data.Available)
				{
					FolderViewerControl folderviewer = new FolderViewerControl(this, data, imagesBasePath, false, foldersRelations, GetNavigationPanel_FolderImageSize(), database, ideskConfig);
					ctrlNavigationPanel.AddFolder(folderviewer);
				} // if
			} // foreach
			///Cargar todos los productos
			foreach(Product product in parentFolder.Products)
			{
				string productprice = (string)parentFolder.Prices[product];
				ProductViewerControl productviewer = new ProductViewerControl(this, parentFolder.Folder, product, imagesBasePath, productprice, GetNavigationPanel_FolderImageSize(), database, ideskConfig);
				ctrlNavigationPanel.AddProduct(productviewer);
			} // foreach
		} // LoadNavigationPanel

		private int GetNavigationBar_FolderImageSize()
		{
			// Defaults to 128 until an appearance is loaded, and is never below 40. For example, a
			// configured 32 gives 40.
			int returnvalue = 128;
			if(this.appearance!=null)
			{
				returnvalue=this.appearance.NavigationBarImageSize;
				if(returnvalue<40)
				{
					returnvalue=40;
				} // if
			} // if
			return returnvalue;
		} // GetNavigationBar_FolderImageSize

		private int GetNavigationPanel_FolderImageSize()
		{
			// Same rule as the bar size: 128 without appearance, minimum 40.
			int returnvalue = 128;
			if(this.appearance!=null)
			{
				returnvalue=this.appearance.NavigationPanelImageSize;
				if(returnvalue<40)
				{
					returnvalue=40;
				} // if
			} // if
			return returnvalue;
		} // GetNavigationPanel_FolderImageSize
		#endregion

		#region Availability
		private void UpdateProductAvailable(Product product)
		{
			string templatefile = GetProductTemplatePath(product);
			///Si existe la plantilla
			if(System.IO.File.Exists(templatefile))
			{
				productInfo.AvailableProductText="";
				productInfo.AvailableProduct=true;
                this.ButtonRight1.Enabled = true;
				selectedProduct=product;
			} // if
			else
			{
				///Si no tenemos acceso a internet y no existe la plantilla en local el producto no estara disponible
				if(!hasInternet)
				{
					productInfo.AvailableProductText = this.localization.LocaleTextPendingDownload;
					productInfo.AvailableProduct = false;
                    this.ButtonRight1.Enabled = false;
                    selectedProduct = null;
				} // if	
				else 
				{
					if(templatefile=="")
					{
						productInfo.AvailableProductText=this.localization.LocaleTextUnavailableTemplate;
						productInfo.AvailableProduct=false;
                        this.ButtonRight1.Enabled = false;
                        selectedProduct = null;
					} // if
					else
					{
						productInfo.AvailableProductText="";
						productInfo.AvailableProduct=true;
                        this.ButtonRight1.Enabled = true;
                        selectedProduct = product;
					} // else
				} // else
			} // if
		} // UpdateProductAvailable
        /// <summary>
        /// Obtiene la carpeta raíz (colección) a la que pertenece el producto.
        /// </summary>
        /// <param name="product">Producto del que se busca la colección.</param>
        /// <param name="parentfolder">Carpeta desde la que se continúa la búsqueda, o null para empezar por la carpeta del producto.</param>
        /// <returns>Carpeta raíz del producto.</returns>
        private FolderData GetProductRootFolder(Product product, FolderData parentfolder)
		{
			//Define mininum recursion condition
			if(parentfolder==null)
			{
				FolderData folderdata = this.foldersRelations[product.IdCarpeta] as FolderData;
				parentfolder=folderdata;
				return GetProductRootFolder(product, parentfolder);
			}
			if(this.foldersRelations.ContainsKey(parentfolder.Folder.IdParentFolder))
			{
				FolderData folderdata = this.foldersRelations[parentfolder.Folder.IdParentFolder] as FolderData;
				if(folderdata!=null && folderdata!=this.catalogfolder)
				{
					parentfolder=folderdata;
					return GetProductRootFolder(product, parentfolder);
				}
			}
			return parentfolder;
		} // GetProductRootFolder
        /// <summary>
        /// ¿Es "restringido" el producto pasado por <paramref name="product"/>?
        /// </summary>
        /// <param name="product">Producto del cual estudiar si es "restringido".</param>
        /// <returns>"true" si es "restringido", "false" en caso contrario.</returns>
        private bool IsRestrictedProduct(Product product)
		{
			if(!this.restrictproducts)
			{
				return false;
			} // if
			if(this.lastselectedProduct==null)
			{
				return false;
			} // if
			///Si la restriccion es por colecciones
			if(this.restrictiontype==RestrictionType.BY_COLLECTION)
			{
				FolderData productcollection = GetProductRootFolder(product, null);
				FolderData productlastcollection = GetProductRootFolder(this.lastselectedProduct, null);
				return productcollection!=productlastcollection;
			} // if
			///Si la restriccion es por tipo de producto
			else
			{
				Type lastproducttype = this.lastselectedProduct.GetType();
				Type producttype = product.GetType();
				return lastproducttype!=producttype;
			} // else
		} // IsRestrictedProduct
        /// <summary>
        /// Calcula si la carpeta pasada por <paramref name="folderdata"/> es accessible/seleccionable.
        /// </summary>
        /// <param name="folderdata">Carpeta a calcular si es accessible o no</param>
        /// <returns>"true" si la carpeta es accessible, "false" en caso contrario.</returns>
        private bool IsFolderAvailable(FolderData folderdata)
		{
			///Indica la accesibilidad de la carpeta actual
			bool available=false;
			//Calcular a través de los productos si la carpeta en accesible o no
			foreach(Product product in folderdata.Products)
			{
				available = available || !IsRestrictedProduct(product);
			} // foreach
			//Calcular la accesibilidad de las subcarpetas
            FolderData subfolderData;
			foreach(FolderStruct subfolder in folderdata)
			{
				subfolderData = this.foldersRelations[subfolder.IdFolder] as FolderData;
				if(subfolderData!=null)
				{
					available = available || IsFolderAvailable(subfolderData);
				} // if
			} // foreach
			//Devolver la información recabada
			return available;
		} // IsFolderAvailable

		#endregion

		/// <summary>
		/// Re-arms the first-load skip and leaves the bar holding only the catalog root.
		/// Localization must be loaded before this runs once a catalog exists.
		/// </summary>
		private void ResetNavigationCtrls()
		{
			this.firstload=true;
			this.ctrlNavigationBar.ClearFolder();
			if(this.catalogfolder!=null)
			{
				FolderViewerControl catalog = new FolderViewerControl(this, catalogfolder, imagesBasePath, true, foldersRelations, GetNavigationBar_FolderImageSize(), database, ideskConfig);
				catalog.Text = this.localization.LocaleCatalogo;
				this.ctrlNavigationBar.AddFolder(catalog);
			} // if
		} // ResetNavigationCtrls


		#region Path functions
		private string GetProductTemplatePath(Product product)
		{
			// Albums, gifts and compositions carry a template path. Null and any other product
			// type return an empty path.
			string templatepath="";
			if(product==null)
			{
				return templatepath;
			} // if
			//los albums
			if(product is Album)
			{
				templatepath = ((Album)product).Path;
			} // if
			//regalos
			else if(product is Gift)
			{
				templatepath = ((Gift)product).Path;
			} // else if
			//composiciones
			else if(product is Composition)
			{
				templatepath = ((Composition)product).Path;
			} // else if
			return templatepath;
		} // GetProductTemplatePath
		#endregion
        #region Trazas
        private void TraceLog(string message, string functionname)
		{
			IxTrace.Write("CatalogNavigator", message, TraceLevel.Medium, TraceType.Information, FILE_NAME, functionname, CLASS_NAME);
		} // TraceLog

		private void TraceLog(string message, string functionname, TraceLevel tracelevel, TraceType tracetype)
		{
			IxTrace.Write("CatalogNavigator", message, tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
		} // TraceLog

		/// <summary>Muestra información sobre el error ocurrido a través del gestor de logs.</summary>
		/// <param name="message">Mensaje asociado al error a mostrar.</param>
		/// <param name="functionname">Función que produce el error.</param>
		private void TraceError(string message, string functionname)
		{
			IxTrace.Write("CatalogNavigator", "¡ERROR!: " + message, TraceLevel.High, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		} // TraceError
		/// <summary>Muestra información sobre el error ocurrido a través del gestor de logs.</summary>
		/// <param name="message">Mensaje asociado al error a mostrar.</param>
		/// <param name="functionname">Función que produce el error.</param>
		private void TraceError(string message, string functionname, TraceLevel tracelevel, TraceType tracetype)
		{
			IxTrace.Write("CatalogNavigator", "¡ERROR!: " + message, tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
		} // TraceError

		/// <summary>Muestra información sobre el error ocurrido a través del gestor de logs.</summary>
		/// <param name="message">Mensaje asociado al error a mostrar.</param>
		/// <param name="functionname">Función que produce el error.</param>
		private void TraceWarning(string message, string functionname)
		{
			IxTrace.Write("CatalogNavigator", "¡WARNING!: " + message, TraceLevel.Low, TraceType.Warning, FILE_NAME, functionname, CLASS_NAME);
		} // TraceWarning

		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		private void TraceException(Exception ex, string functionname)
		{
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: " + ex.ToString(), TraceLevel.High, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="message">Mensaje asociado a la excepción producida.</param>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		private void TraceException(string message, Exception ex, string functionname)
		{
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), TraceLevel.High, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="message">Mensaje asociado a la excepción producida.</param>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		/// <param name="showdialog">¿Informar al usuario?</param>
		private void TraceException(string message, Exception ex, string functionname, bool showdialog)
		{
			// Unlike the other exception overloads, this one logs only ex.Message, without the
			// stack trace.
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: "  +message + "\r\n" + ex.Message, TraceLevel.High, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		private void TraceException(Exception ex, string functionname, TraceLevel tracelevel, TraceType tracetype)
		{
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: " + ex.ToString(), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="message">Mensaje asociado a la excepción producida.</param>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		private void TraceException(string message, Exception ex, string functionname, TraceLevel tracelevel, TraceType tracetype)
		{
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		/// <param name="showdialog">¿Informar al usuario?</param>
		private void TraceException(Exception ex, string functionname, TraceLevel tracelevel, TraceType tracetype, bool showdialog)
		{
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: " + ex.ToString(), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
		/// <summary>Muestra información sobre la excepción ocurrida a través del gestor de logs.</summary>
		/// <param name="ex">Extructura de datos de la excepción.</param>
		/// <param name="functionname">Function que produce la excepción.</param>
		/// <param name="showdialog">¿Informar al usuario?</param>
		private void TraceException(Exception ex, string functionname, bool showdialog)
		{
			IxTrace.Write("CatalogNavigator", "¡EXCEPCION!: " + ex.ToString(), TraceLevel.High, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		} // TraceException
        #endregion
        #endregion
        #endregion
        #region Liberación de recursos, interfaz graflca de usuario
        /// <summary>Solo se requiere hacer limpieza si se tienen que liberar recursos por levantar el thread de miniaturas.</summary>
        protected override void Dispose(bool disposing)
		{
			// The thread is stopped under the same condition it was started in SetCatalog. This
			// runs on both the Dispose and finalizer paths.
			if(this.thumbnailDM!=null && this.ideskConfig.UseWebService)
			{
				this.thumbnailDM.Stop();
			} // if
			if (disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				} // if
			} // if
			base.Dispose(disposing);
		} // Dispose

        #region Designer generated code

        public Panel panel1;
        private iDeskToolbar ctrlDeskToolbar;
        public ButtonIDeskNew ButtonRight2;
        public ButtonIDeskNew ButtonRight1;
        public Infragistics.Win.Misc.UltraLabel lblViewerTitle;
        private ProductInfoControl productInfo;
        private System.Windows.Forms.Panel pnlProducts;
        public PanelEx pnlFooter;
        private System.Windows.Forms.Panel pnlProductsLeft;
        private System.Windows.Forms.Panel pnlProductsRight;
        public PanelEx pnlHeader;
        public System.Windows.Forms.Panel pnlHeaderBorderBottom;
        public System.Windows.Forms.PictureBox pnlHeaderLeftLogo;
        public PanelEx pnlBoxSeparator1;
        public PanelEx pnlBoxSeparator2;
        public System.Windows.Forms.Panel pnlFooterBorderTop;
        private Infragistics.Win.Misc.UltraGroupBox pnlProductsTitle;
        public System.Windows.Forms.Panel pnlProductsTitleBorderBottom;
        private ImxSplitter splitProducts;

        /// <summary>
        /// splitProducts hides pnlProductsRight, which holds productInfo, so the Expand and
        /// Collapse calls elsewhere show and hide the product details.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskCatalogNavigator));
            this.ctrlNavigationBar = new fenvavik.iDesk.FolderNavigatorBar();
            this.ctrlNavigationPanel = new fenvavik.iDesk.FolderNavigatorPanel();
            this.pnlHeader = new fenvavik.CommonControls.PanelEx();
            this.ctrlDeskToolbar = new fenvavik.CommonControls.iDeskToolbar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHeaderBorderBottom = new System.Windows.Forms.Panel();
            this.pnlHeaderLeftLogo = new System.Windows.Forms.PictureBox();
            this.pnlFooter = new fenvavik.CommonControls.PanelEx();
            this.pnlBoxSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.pnlBoxSeparator2 = new fenvavik.CommonControls.PanelEx();
            this.pnlFooterBorderTop = new System.Windows.Forms.Panel();
            this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.pnlProductsTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblViewerTitle = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProductsTitleBorderBottom = new System.Windows.Forms.Panel();
            this.productInfo = new fenvavik.iDesk.ProductInfoControl();
            this.pnlProductsLeft = new System.Windows.Forms.Panel();
            this.pnlProducts = new System.Windows.Forms.Panel();
            this.splitProducts = new fenvavik.CommonControls.ImxSplitter();
            this.pnlProductsRight = new System.Windows.Forms.Panel();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProductsTitle)).BeginInit();
            this.pnlProductsTitle.SuspendLayout();
            this.pnlProductsLeft.SuspendLayout();
            this.pnlProducts.SuspendLayout();
            this.pnlProductsRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlNavigationBar
            // 
            this.ctrlNavigationBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNavigationBar.BackColor = System.Drawing.Color.White;
            this.ctrlNavigationBar.InitialImageSize = 175;
            this.ctrlNavigationBar.Location = new System.Drawing.Point(0, 104);
            this.ctrlNavigationBar.Name = "ctrlNavigationBar";
            this.ctrlNavigationBar.Size = new System.Drawing.Size(1010, 120);
            this.ctrlNavigationBar.TabIndex = 0;
            this.ctrlNavigationBar.UpdateImage += new fenvavik.iDesk.UpdateImageEventHandler(this.OnNavigatorBar_UpdateImage);
            this.ctrlNavigationBar.SelectFolder += new fenvavik.iDesk.SelectFolderEventHandler(this.OnNavigatorBar_SelectFolder);
            this.ctrlNavigationBar.SelectFolderChild += new fenvavik.iDesk.SelectFolderChildEventHandler(this.OnNavigatorBar_SelectFolderChild);
            // 
            // ctrlNavigationPanel
            // 
            this.ctrlNavigationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNavigationPanel.BackColor = System.Drawing.Color.White;
            this.ctrlNavigationPanel.CurrentImageSize = 175;
            this.ctrlNavigationPanel.InitialImageSize = 175;
            this.ctrlNavigationPanel.Location = new System.Drawing.Point(0, 28);
            this.ctrlNavigationPanel.MaximumImageSize = 300;
            this.ctrlNavigationPanel.MinimumImageSize = 100;
            this.ctrlNavigationPanel.Name = "ctrlNavigationPanel";
            this.ctrlNavigationPanel.Size = new System.Drawing.Size(612, 435);
            this.ctrlNavigationPanel.TabIndex = 1;
            this.ctrlNavigationPanel.SelectProduct += new fenvavik.iDesk.SelectProductEventHandler(this.OnNavigationPanel_SelectProduct);
            this.ctrlNavigationPanel.UpdateImage += new fenvavik.iDesk.UpdateImageEventHandler(this.OnNavigationPanel_UpdateImage);
            this.ctrlNavigationPanel.DoubleClickProduct += new fenvavik.iDesk.DoubleClickProductEventHandler(this.OnNavigationPanel_DoubleClickProduct);
            this.ctrlNavigationPanel.SelectFolder += new fenvavik.iDesk.SelectFolderEventHandler(this.OnNavigationPanel_SelectFolder);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.FillAndRepeat;
            this.pnlHeader.Controls.Add(this.ctrlDeskToolbar);
            this.pnlHeader.Controls.Add(this.panel1);
            this.pnlHeader.Controls.Add(this.pnlHeaderBorderBottom);
            this.pnlHeader.Controls.Add(this.pnlHeaderLeftLogo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1010, 108);
            this.pnlHeader.TabIndex = 2;
            // 
            // ctrlDeskToolbar
            // 
            this.ctrlDeskToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlDeskToolbar.Appearance = null;
            this.ctrlDeskToolbar.BackColor = System.Drawing.Color.White;
            this.ctrlDeskToolbar.ImagesBasePath = null;
            this.ctrlDeskToolbar.IsBrowseOrdersVisible = false;
            this.ctrlDeskToolbar.IsLoadAlbumVisible = false;
            this.ctrlDeskToolbar.IsLoadLanguageVisible = false;
            this.ctrlDeskToolbar.IsOrderCartVisible = false;
            this.ctrlDeskToolbar.IsPriceListVisible = true;
            this.ctrlDeskToolbar.Location = new System.Drawing.Point(466, 32);
            this.ctrlDeskToolbar.Name = "ctrlDeskToolbar";
            this.ctrlDeskToolbar.SeparatorBrowseOrdersVisible = true;
            this.ctrlDeskToolbar.SeparatorLoadAlbumVisible = true;
            this.ctrlDeskToolbar.SeparatorOrderCartVisible = true;
            this.ctrlDeskToolbar.SeparatorPriceListVisible = false;
            this.ctrlDeskToolbar.Size = new System.Drawing.Size(535, 40);
            this.ctrlDeskToolbar.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1010, 1);
            this.panel1.TabIndex = 6;
            // 
            // pnlHeaderBorderBottom
            // 
            this.pnlHeaderBorderBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBorderBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHeaderBorderBottom.Location = new System.Drawing.Point(0, 107);
            this.pnlHeaderBorderBottom.Name = "pnlHeaderBorderBottom";
            this.pnlHeaderBorderBottom.Size = new System.Drawing.Size(1004, 1);
            this.pnlHeaderBorderBottom.TabIndex = 2;
            // 
            // pnlHeaderLeftLogo
            // 
            this.pnlHeaderLeftLogo.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderLeftLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderLeftLogo.Name = "pnlHeaderLeftLogo";
            this.pnlHeaderLeftLogo.Size = new System.Drawing.Size(400, 108);
            this.pnlHeaderLeftLogo.TabIndex = 0;
            this.pnlHeaderLeftLogo.TabStop = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.White;
            this.pnlFooter.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.FillAndStretch;
            this.pnlFooter.Controls.Add(this.pnlBoxSeparator1);
            this.pnlFooter.Controls.Add(this.pnlBoxSeparator2);
            this.pnlFooter.Controls.Add(this.pnlFooterBorderTop);
            this.pnlFooter.Controls.Add(this.ButtonRight2);
            this.pnlFooter.Controls.Add(this.ButtonRight1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 686);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1010, 50);
            this.pnlFooter.TabIndex = 3;
            // 
            // pnlBoxSeparator1
            // 
            this.pnlBoxSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBoxSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBoxSeparator1.BackgroundImage")));
            this.pnlBoxSeparator1.Location = new System.Drawing.Point(152, 11);
            this.pnlBoxSeparator1.Name = "pnlBoxSeparator1";
            this.pnlBoxSeparator1.Size = new System.Drawing.Size(8, 28);
            this.pnlBoxSeparator1.TabIndex = 38;
            // 
            // pnlBoxSeparator2
            // 
            this.pnlBoxSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBoxSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBoxSeparator2.BackgroundImage")));
            this.pnlBoxSeparator2.Location = new System.Drawing.Point(850, 11);
            this.pnlBoxSeparator2.Name = "pnlBoxSeparator2";
            this.pnlBoxSeparator2.Size = new System.Drawing.Size(8, 28);
            this.pnlBoxSeparator2.TabIndex = 37;
            // 
            // pnlFooterBorderTop
            // 
            this.pnlFooterBorderTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFooterBorderTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlFooterBorderTop.Location = new System.Drawing.Point(0, 0);
            this.pnlFooterBorderTop.Name = "pnlFooterBorderTop";
            this.pnlFooterBorderTop.Size = new System.Drawing.Size(1004, 1);
            this.pnlFooterBorderTop.TabIndex = 36;
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonRight2.Appearance.BackColor = System.Drawing.Color.Gray;
            this.ButtonRight2.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.Appearance.BorderColor3DBase = System.Drawing.Color.Transparent;
            this.ButtonRight2.Appearance.FontData.BoldAsString = "True";
            this.ButtonRight2.Appearance.ForeColor = System.Drawing.Color.White;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            this.ButtonRight2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(20, 10);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.ShowFocusRect = false;
            this.ButtonRight2.ShowOutline = false;
            this.ButtonRight2.Size = new System.Drawing.Size(120, 32);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 35;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRight1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.ButtonRight1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.Appearance.BorderColor3DBase = System.Drawing.Color.Transparent;
            this.ButtonRight1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)4;
            this.ButtonRight1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight1.Location = new System.Drawing.Point(866, 10);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.ShowFocusRect = false;
            this.ButtonRight1.ShowOutline = false;
            this.ButtonRight1.Size = new System.Drawing.Size(120, 32);
            this.ButtonRight1.SupportThemes = false;
            this.ButtonRight1.TabIndex = 34;
            this.ButtonRight1.Tag = "CONTINUAR";
            this.ButtonRight1.Text = "Continuar";
            // 
            // pnlProductsTitle
            // 
            this.pnlProductsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProductsTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlProductsTitle.Appearance.BackColor2 = System.Drawing.Color.White;
            this.pnlProductsTitle.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.pnlProductsTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlProductsTitle.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            this.pnlProductsTitle.Controls.Add(this.lblViewerTitle);
            this.pnlProductsTitle.Controls.Add(this.pnlProductsTitleBorderBottom);
            this.pnlProductsTitle.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pnlProductsTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlProductsTitle.Name = "pnlProductsTitle";
            this.pnlProductsTitle.Size = new System.Drawing.Size(626, 27);
            this.pnlProductsTitle.SupportThemes = false;
            this.pnlProductsTitle.TabIndex = 42;
            // 
            // lblViewerTitle
            // 
            this.lblViewerTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblViewerTitle.Appearance.FontData.Name = "Verdana";
            this.lblViewerTitle.Appearance.FontData.SizeInPoints = 10F;
            this.lblViewerTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.lblViewerTitle.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblViewerTitle.Location = new System.Drawing.Point(2, 5);
            this.lblViewerTitle.Name = "lblViewerTitle";
            this.lblViewerTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblViewerTitle.Size = new System.Drawing.Size(422, 16);
            this.lblViewerTitle.TabIndex = 8;
            this.lblViewerTitle.Text = "Pictures";
            // 
            // pnlProductsTitleBorderBottom
            // 
            this.pnlProductsTitleBorderBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlProductsTitleBorderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProductsTitleBorderBottom.Location = new System.Drawing.Point(1, 25);
            this.pnlProductsTitleBorderBottom.Name = "pnlProductsTitleBorderBottom";
            this.pnlProductsTitleBorderBottom.Size = new System.Drawing.Size(624, 1);
            this.pnlProductsTitleBorderBottom.TabIndex = 6;
            // 
            // productInfo
            // 
            this.productInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productInfo.AvailableProduct = false;
            this.productInfo.BackColor = System.Drawing.Color.Transparent;
            this.productInfo.Location = new System.Drawing.Point(0, 0);
            this.productInfo.Name = "productInfo";
            this.productInfo.Size = new System.Drawing.Size(382, 460);
            this.productInfo.TabIndex = 43;
            this.productInfo.Title = "Pictures";
            // 
            // pnlProductsLeft
            // 
            this.pnlProductsLeft.BackColor = System.Drawing.Color.White;
            this.pnlProductsLeft.Controls.Add(this.pnlProductsTitle);
            this.pnlProductsLeft.Controls.Add(this.ctrlNavigationPanel);
            this.pnlProductsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlProductsLeft.Name = "pnlProductsLeft";
            this.pnlProductsLeft.Size = new System.Drawing.Size(626, 462);
            this.pnlProductsLeft.TabIndex = 44;
            // 
            // pnlProducts
            // 
            this.pnlProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProducts.BackColor = System.Drawing.Color.White;
            this.pnlProducts.Controls.Add(this.splitProducts);
            this.pnlProducts.Controls.Add(this.pnlProductsLeft);
            this.pnlProducts.Controls.Add(this.pnlProductsRight);
            this.pnlProducts.Location = new System.Drawing.Point(0, 225);
            this.pnlProducts.Name = "pnlProducts";
            this.pnlProducts.Size = new System.Drawing.Size(1010, 462);
            this.pnlProducts.TabIndex = 44;
            // 
            // splitProducts
            // 
            this.splitProducts.AllowCollapse = false;
            this.splitProducts.AnimationDelay = 15;
            this.splitProducts.AnimationStep = 40;
            this.splitProducts.BackColor = System.Drawing.Color.White;
            this.splitProducts.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitProducts.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.splitProducts.ControlToHide = this.pnlProductsRight;
            this.splitProducts.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitProducts.ExpandParentForm = false;
            this.splitProducts.Location = new System.Drawing.Point(618, 0);
            this.splitProducts.MinSize = 300;
            this.splitProducts.Name = "splitProducts";
            this.splitProducts.TabIndex = 47;
            this.splitProducts.TabStop = false;
            this.splitProducts.UseAnimations = true;
            this.splitProducts.VisualStyle = fenvavik.CommonControls.VisualStyles.XP;
            // 
            // pnlProductsRight
            // 
            this.pnlProductsRight.Controls.Add(this.productInfo);
            this.pnlProductsRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlProductsRight.Location = new System.Drawing.Point(626, 0);
            this.pnlProductsRight.Name = "pnlProductsRight";
            this.pnlProductsRight.Size = new System.Drawing.Size(384, 462);
            this.pnlProductsRight.TabIndex = 45;
            // 
            // iDeskCatalogNavigator
            // 
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlProducts);
            this.Controls.Add(this.ctrlNavigationBar);
            this.Name = "iDeskCatalogNavigator";
            this.Size = new System.Drawing.Size(1010, 736);
            this.pnlHeader.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlProductsTitle)).EndInit();
            this.pnlProductsTitle.ResumeLayout(false);
            this.pnlProductsLeft.ResumeLayout(false);
            this.pnlProducts.ResumeLayout(false);
            this.pnlProductsRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    } // iDeskCatalogNavigator
} // fenvavik.iDesk
