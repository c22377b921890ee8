/*
 * Builds the catalogue navigator view, hands it the images path, settings, database and currency
 * format, and re-raises its buttons, product double-click and toolbar actions as the controller's
 * own events, each with EventArgs.Empty and the original sender. The constructor wires every
 * handler first, then applies the appearance and the texts. Language changes are passed on as the
 * language code only. The remaining members forward state to the view or read it back, and keep no
 * copy of their own except the images path, appearance, texts and translator.
 */
using System;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.ViewInterfaces;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Controlador del navegador del catálogo de productos (iDeskCatalogNavigator): le da el catálogo,
	/// la apariencia y los textos, y pasa al flujo sus botones (OnRight1Click continuar, OnRight2Click
	/// volver; el doble clic en un producto también continúa) y los de la barra de herramientas.
	/// </summary>
	public class iDeskCatalogNavigatorControler : IViewControlerBase, INavigable
	{
		/// <summary>
		/// Receives the language code taken from the toolbar's args.Language.
		/// </summary>
		public delegate void OnLangChange(string newLangCode);

		private iDeskCatalogNavigator view;
		private iDeskCatalogNavigatorAppearance appearance;
		private iDeskCatalogNavigatorLocalization localization;
		private DiccionarioPlus translator;
		/// <summary>
		/// Held here and on the view; the ImagesBasePath setter writes both so they stay equal.
		/// </summary>
		private string imagesBasePath;

		/// <summary>
		/// Raised by ButtonRight1 and also by a double click on a product, since both use the same
		/// handler.
		/// </summary>
		public event EventHandler OnRight1Click;
		public event EventHandler OnRight2Click;
		public event EventHandler OpenAlbumClick;
		public event EventHandler ViewOrdersClick;
		public event EventHandler OpenCartClick;
		public event EventHandler OpenPriceListClick;
		public event OnLangChange LangChanged;

		/// <summary>
		/// La apariencia se aplica antes que los textos, que se escriben sobre los controles ya
		/// preparados.
		/// </summary>
		public iDeskCatalogNavigatorControler(string imagesBasePath, DiccionarioPlus translator, iDeskCatalogNavigatorAppearance appearance,
			iDeskToolbarAppearance toolbarApp, Config ideskConfig, AccessDatabase database, string currencyFormat)
		{
			this.imagesBasePath = imagesBasePath;
			this.translator = translator;

			this.view = new iDeskCatalogNavigator();
			this.view.ImagesBasePath = imagesBasePath;
			this.view.iDeskConfig = ideskConfig;
			this.view.Database = database;
			this.view.CurrencyFormat = currencyFormat;
			this.view.ButtonRight1.Click += new EventHandler(this.OnButtonRight1_Click);
			this.view.ButtonRight2.Click += new EventHandler(this.OnButtonRight2_Click);
			// A double click goes through the continue handler, so OnRight1Click subscribers see
			// it as a continue, told apart only by the sender.
			this.view.DoubleClickProduct += new EventHandler(this.OnButtonRight1_Click);

			this.view.IDeskToolbar.ImagesBasePath = imagesBasePath;
			this.view.IDeskToolbar.Translator = translator;
			this.view.IDeskToolbar.Appearance = toolbarApp;
			// The toolbar's own event args are dropped; subscribers receive the toolbar as sender
			// and EventArgs.Empty.
			this.view.IDeskToolbar.OpenAlbum += delegate(object sender, iDeskToolbarEventArgs args) { Raise(this.OpenAlbumClick, sender); };
			this.view.IDeskToolbar.ViewOrders += delegate(object sender, iDeskToolbarEventArgs args) { Raise(this.ViewOrdersClick, sender); };
			this.view.IDeskToolbar.OrderCart += delegate(object sender, iDeskToolbarEventArgs args) { Raise(this.OpenCartClick, sender); };
			this.view.IDeskToolbar.PriceList += delegate(object sender, iDeskToolbarEventArgs args) { Raise(this.OpenPriceListClick, sender); };
			this.view.IDeskToolbar.LanguageChanged += delegate(object sender, iDeskToolbarLanguageChangedEventArgs args)
			{
				// With no subscriber the language change is ignored here.
				if (this.LangChanged != null)
					this.LangChanged(args.Language);
			};

			// Assigning through the property runs its cast and loads the view; a null appearance
			// is stored but nothing is loaded.
			this.Appearance = appearance;
			this.Localize();
		}

		#region IViewControlerBase
		public IAppearanceBase Appearance
		{
			get { return this.appearance; }
			set
			{
				// Any IAppearanceBase that is not an iDeskCatalogNavigatorAppearance makes this
				// cast throw.
				this.appearance = (iDeskCatalogNavigatorAppearance)value;
				if (this.appearance != null)
					this.view.LoadAppearance(this.appearance);
			}
		}

		public ContainerControl Control
		{
			get { return this.view; }
		}
		#endregion

		#region INavigable
		public void Show()
		{
			// BringToFront puts the view above sibling controls in the same container before it is
			// shown.
			this.view.Visible = true;
			this.view.BringToFront();
			this.view.Show();
		}

		public void Hide()
		{
			this.view.Hide();
		}

		public bool Visible
		{
			get { return this.view.Visible; }
		}
		#endregion

		/// <summary>La vista del catálogo.</summary>
		public iDeskCatalogNavigator View
		{
			get { return this.view; }
		}

		public string ImagesBasePath
		{
			get { return this.imagesBasePath; }
			set { this.imagesBasePath = value; this.view.ImagesBasePath = value; }
		}

		/// <summary>Al asignarlo se navega a la carpeta del producto y se selecciona.</summary>
		public Product SelectedProduct
		{
			get { return this.view.SelectedProduct; }
			set { this.view.SelectedProduct = value; }
		}

		public Product LastSelectedProduct
		{
			get { return this.view.LastSelectedProduct; }
			set { this.view.LastSelectedProduct = value; }
		}

		/// <summary>
		/// Write-only, and one value for both buttons and the toolbar; EnableContinue and
		/// EnableGoBack can set each button on its own afterwards.
		/// </summary>
		public bool EnableAction
		{
			set
			{
				this.view.ButtonRight1.Enabled = value;
				this.view.ButtonRight2.Enabled = value;
				this.view.IDeskToolbar.Enabled = value;
			}
		}

		public bool EnableContinue
		{
			get { return this.view.ButtonRight1.Enabled; }
			set { this.view.ButtonRight1.Enabled = value; }
		}

		public bool EnableGoBack
		{
			get { return this.view.ButtonRight2.Enabled; }
			set { this.view.ButtonRight2.Enabled = value; }
		}

		public bool VisibleLoadCart
		{
			get { return this.view.IDeskToolbar.IsOrderCartVisible; }
			set { this.view.IDeskToolbar.IsOrderCartVisible = value; }
		}

		/// <summary>
		/// El aviso de plantilla pendiente de descarga del producto seleccionado; false lo quita
		/// cuando la plantilla ya se ha descargado.
		/// </summary>
		public bool VisibleDownloadTemplateMessage
		{
			// Inverted: true marks the product as not available, which shows the notice, and false
			// clears it.
			set { this.view.AvailableProduct = !value; }
		}

		/// <summary>Carga el catálogo: carpetas y productos por carpeta.</summary>
		public void setColecciones(FolderStruct[] folders, Album[] albums, Composition[] compositions, Gift[] gifts, bool hasInternet)
		{
			this.view.SetCatalog(folders, albums, compositions, gifts, hasInternet);
		}

		public void GoHome()
		{
			this.view.GoHome();
		}

		public void SetRestrictedCollectionStatus()
		{
			this.view.SetRestrictedCollectionStatus();
		}

		public void RestoreRestrictedCollectionStatus()
		{
			this.view.RestoreRestrictedCollectionStatus();
		}

		/// <summary>
		/// El objeto de textos se crea una vez y se reutiliza; sin traductor quedan los textos por
		/// defecto.
		/// </summary>
		public void Localize()
		{
			// A later call reuses the same object and only overwrites the translated fields;
			// LocaleDescription is never taken from the translator and keeps its default.
			if (this.localization == null)
				this.localization = new iDeskCatalogNavigatorLocalization();
			if (this.translator != null)
			{
				this.localization.LocaleButtonRight1 = this.translator.Literal("next");
				this.localization.LocaleButtonRight2 = this.translator.Literal("prev");
				this.localization.LocaleCatalogo = this.translator.Literal("CatalogNavigator_Catalog");
				this.localization.LocaleZoom = this.translator.Literal("CatalogNavigator_Zoom");
				this.localization.LocaleTextPendingDownload = this.translator.Literal("CatalogNavigator_PendingDownload");
				this.localization.LocaleTextUnavailableTemplate = this.translator.Literal("CatalogNavigator_UnavailableTemplate");
				this.localization.LocalePrice = this.translator.Literal("CatalogNavigator_Price");
			}
			// Runs with or without a translator, so the view always receives a full set of texts.
			this.view.LoadLocalization(this.localization);
		}

		private void OnButtonRight1_Click(object sender, EventArgs e)
		{
			Raise(this.OnRight1Click, sender);
		}

		private void OnButtonRight2_Click(object sender, EventArgs e)
		{
			Raise(this.OnRight2Click, sender);
		}

		/// <summary>
		/// The delegate is read once into the parameter, so the null check and the call use the
		/// same value; events without subscribers are skipped.
		/// </summary>
		private static void Raise(EventHandler handler, object sender)
		{
			if (handler != null)
				handler(sender, EventArgs.Empty);
		}
	}
}
