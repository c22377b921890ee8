using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using fenvavik.utils;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.OrderModel;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.ViewInterfaces;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Builds the more-products view, routes its clicks out as events, and sets the info text while
	/// the pointer hovers. Locales must run before Appearance, and both need the view created
	/// first. The list shows the jobs of the order: a job chosen in it is edited, removed or
	/// offered an album (upselling); the cart is emptied, saved albums added, the order finished.
	/// A read-only order (a duplicated one) is only shown.
	/// </summary>
	public class iDeskMoreProductsControllerNew : INavigable
	{
		#region Interface - Propiedades
		
		public event EventHandler FinishClick;
		public event EventHandler AddMoreClick;
		public event EventHandler GoBackClick;
		public event EventHandler ButtonRight1;
		public event EventHandler ButtonRight2;
		public event EventHandler EmptyCartClick;
		public event EventHandler AddSavedClick;
		public event fenvavik.iDesk.Works_Views.Utils.EditJobEventHandler EditJobClick;
		public event fenvavik.iDesk.UpSellingAlbumCover.UpsellingJobEventHandler UpsellingClick;
		
		/// <summary>
		/// The order whose jobs the list shows.
		/// </summary>
		public Order Order
		{
			get { return this.order; }
			set
			{
				this.order = value;
				if (this.view != null)
				{
					this.view.Order = value;
				}				
				UpdateButtons();
			}
		}

		/// <summary>
		/// The database of the program, where the cart is kept.
		/// </summary>
		public AccessDatabase Database
		{
			get { return database; }
			set { database = value; }
		}

		/// <summary>
		/// The order is only shown: no job is edited, removed or added.
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				view.dgCart.ReadOnly = value;
				UpdateButtons();
			}
		}

		/// <summary>
		/// The saved albums can be added to the order.
		/// </summary>
		public bool AddSavedProducts
		{
			get { return addSavedProducts; }
			set
			{
				addSavedProducts = value;
				UpdateButtons();
			}
		}

		public bool Visible
		{
			get { return view.Visible; }
		}
		
        #endregion
        
		#region Miembros - Campos
		
		/// <summary>
		/// Base path for all the images loaded in this app
		/// </summary>
		private string imagesBasePath;
		
		private iDeskMoreProducts view;
		
		public iDeskMoreProductsLocalization oSelectProductLocalization;
		private iDeskMoreProductsAppearanceNew appearance;
		private DiccionarioPlus translator;
		private string currencyFormat;
		private iDeskMessageBoxControllerNew messageBoxControl;
		private AccessDatabase database;
		private Order order;
		private bool readOnly;
		private bool addSavedProducts;
		private Album[] albums = new Album[0];
		private Button btnNext;
		private Button btnEmptyCart;
		private Button btnAddSaved;
		private Button btnEditJob;
		private Button btnRemoveJob;
		private Button btnUpselling;
		
		#endregion
		
		#region Interface - Constructor
		
		public iDeskMoreProductsControllerNew(string basePath, DiccionarioPlus translator, iDeskMoreProductsAppearanceNew appearance, string currencyFormat, iDeskMessageBoxControllerNew messageBoxControl)
		{
			this.translator = translator;
			this.currencyFormat = currencyFormat;
			this.messageBoxControl = messageBoxControl;
			iDeskMoreProductsLocalization locale = new iDeskMoreProductsLocalization();
			// The view must exist before Locales and Appearance are set, since both write straight
			// to its controls.
			this.view = new iDeskMoreProducts( locale );
			
			#region Providers
			
			// Hovering over an empty area puts the default info text back in place of the last
			// button's text.
			this.view.MouseHover += new EventHandler(this.OnControlDeskOrderOutput_MouseHover);
			this.view.pnlMainPanel.MouseHover += new EventHandler(this.OnControlDeskOrderOutput_MouseHover);
			view.btnGoBack.Click += new EventHandler(this.OnGoBack_Click);
			// Both the button and its label raise the same event, so a click on either surface
			// counts.
			view.btnAddMoreProducts.Click += new EventHandler(this.OnAddMoreProducts_Click);
			view.lbAddMoreProducts.Click += new EventHandler(this.OnAddMoreProducts_Click);
			view.btnEndOrder.Click += new EventHandler(this.OnEndOrder_Click);
			view.lbEndOrder.Click += new EventHandler(this.OnEndOrder_Click);
			
			// The panel, button and label are all hooked so the info text changes wherever the
			// pointer lands on that option.
			view.pnlAddMoreProducts.MouseHover += new EventHandler(this.OnAddMoreProducts_MouseHover);
			view.btnAddMoreProducts.MouseHover += new EventHandler(this.OnAddMoreProducts_MouseHover);
			view.lbAddMoreProducts.MouseHover += new EventHandler(this.OnAddMoreProducts_MouseHover);
			
			view.pnlEndOrder.MouseHover += new EventHandler(this.OnEndOrder_MouseHover);
			view.btnEndOrder.MouseHover += new EventHandler(this.OnEndOrder_MouseHover);
			view.lbEndOrder.MouseHover += new EventHandler(this.OnEndOrder_MouseHover);
			
			view.pnlProductList.MouseHover += new EventHandler(this.OnProductList_MouseHover);
			view.lbProductList.MouseHover += new EventHandler(this.OnProductList_MouseHover);
						
			#endregion
			
			// The view gets the base path too, since it loads images on its own.
			this.view.ImagesBasePath = basePath;
			this.view.CurrencyFormat = currencyFormat;
			this.imagesBasePath = basePath;
			// Locales before Appearance: both only write control properties, but the hover
			// handlers read the localization object.
			this.Locales = locale;
			this.Appearance = appearance;

			btnNext = NewButton(new EventHandler(this.OnNext_Click));
			btnEmptyCart = NewButton(new EventHandler(this.OnEmptyCart_Click));
			btnAddSaved = NewButton(new EventHandler(this.OnAddSaved_Click));
			btnEditJob = NewButton(new EventHandler(this.OnEditJob_Click));
			btnRemoveJob = NewButton(new EventHandler(this.OnRemoveJob_Click));
			btnUpselling = NewButton(new EventHandler(this.OnUpselling_Click));
			this.Localize();
			UpdateButtons();
		}

		/// <summary>
		/// The texts from the translator.
		/// </summary>
		public void Localize()
		{
			iDeskMoreProductsLocalization locale = this.oSelectProductLocalization;
			locale.FormTitle = translator.Literal("MoreProductsTitle");
			locale.ProductListTitle = translator.Literal("MoreProductsList");
			locale.AddProductTitle = translator.Literal("MoreProductsAdd");
			locale.EndOrderTitle = translator.Literal("MoreProductsFinish");
			locale.FenvavikRight = translator.Literal("FenvavikRights");
			locale.DefaultInfo = translator.Literal("MoreProductsDefaultInfo");
			locale.GoBack = translator.Literal("back");
			locale.ProductListQuantity = translator.Literal("MoreProductsQuantity");
			locale.ProductListDescription = translator.Literal("MoreProductsDescription");
			locale.ProductListSubtotal = translator.Literal("SummarySubtotal");
			locale.ProductListTotal = translator.Literal("SummaryTotal");
			locale.Info_ProductList = translator.Literal("MoreProductsInfoList");
			locale.Info_AddProduct = translator.Literal("MoreProductsInfoAdd");
			locale.Info_EndOrder = translator.Literal("MoreProductsInfoFinish");
			locale.Error_CannotAddCopies = translator.Literal("MoreProductsCannotChangeCopies");
			locale.ProductListFooterCaption = translator.Literal("MoreProductsFooterCaption");
			locale.ProductListFooterTotal = translator.Literal("MoreProductsFooterTotal");
			this.Locales = locale;
			btnNext.Text = translator.Literal("next");
			btnEmptyCart.Text = translator.Literal("MoreProductsEmptyCart");
			btnAddSaved.Text = translator.Literal("MoreProductsAddSaved");
			btnEditJob.Text = translator.Literal("MoreProductsEditJob");
			btnRemoveJob.Text = translator.Literal("MoreProductsRemoveJob");
			btnUpselling.Text = translator.Literal("MoreProductsUpselling");
		}

		/// <summary>
		/// The albums of the catalog, offered for the jobs of the order (upselling).
		/// </summary>
		public void setColecciones(FolderStruct[] folders, Album[] albums, Composition[] compositions, Gift[] gifts, Print[] prints, bool internet)
		{
			this.albums = albums ?? new Album[0];
			UpdateButtons();
		}

		private Button NewButton(EventHandler click)
		{
			// As tall as the view's button bar: the bottom bar with the rights sits right under it
			Button button = new Button();
			button.Size = new Size(150, view.ButtonPanel.Height);
			button.Location = new Point(8 + view.ButtonPanel.Controls.Count * 158, 0);
			button.Click += click;
			view.ButtonPanel.Controls.Add(button);
			return button;
		}

		private void UpdateButtons()
		{
			if (btnUpselling == null)
				return;
			bool jobs = order != null && order.JobList != null && order.JobList.Length > 0;
			btnEmptyCart.Visible = !readOnly && jobs;
			btnAddSaved.Visible = !readOnly && addSavedProducts;
			btnEditJob.Visible = !readOnly && jobs;
			btnRemoveJob.Visible = !readOnly && jobs;
			btnUpselling.Visible = !readOnly && jobs && albums.Length > 0;
			VisibleAddMore = !readOnly;
		}

		/// <summary>
		/// The job of the row chosen in the list; null when none is.
		/// </summary>
		private Job SelectedJob()
		{
			if (order == null || order.JobList == null || view.dgCart.Selected.Rows.Count == 0)
				return null;
			ulong jobId = Convert.ToUInt64(view.dgCart.Selected.Rows[0].Cells["JobId"].Value);
			foreach (Job job in order.JobList)
				if (job.JobID == jobId)
					return job;
			return null;
		}

		private void OnNext_Click(object sender, EventArgs e)
		{
			if (ButtonRight1 != null)
				ButtonRight1(sender, e);
		}

		private void OnEmptyCart_Click(object sender, EventArgs e)
		{
			if (EmptyCartClick != null)
				EmptyCartClick(sender, e);
		}

		private void OnAddSaved_Click(object sender, EventArgs e)
		{
			if (AddSavedClick != null)
				AddSavedClick(sender, e);
		}

		/// <summary>
		/// The album editor opens an album job again from its work folder, where iDesk keeps its
		/// album.xml and composition (WorkFlowNew.AlbumSaved); prints, gifts and compositions keep
		/// none there, and are not edited again.
		/// </summary>
		private void OnEditJob_Click(object sender, EventArgs e)
		{
			Job job = SelectedJob();
			if (job != null && job.WorkType == "ALBUM" && EditJobClick != null)
				EditJobClick(this, job.JobID);
		}

		/// <summary>
		/// After the customer agrees, the job leaves the order (with its work folder) and the
		/// amount of the order is worked out again.
		/// </summary>
		private void OnRemoveJob_Click(object sender, EventArgs e)
		{
			Job job = SelectedJob();
			if (job == null)
				return;
			if (messageBoxControl != null && DialogResult.OK != messageBoxControl.ShowMessage(view.FindForm(),
				translator.Literal("MoreProductsRemoveJobQuestion", job.LocalProductCodeDescription), MessageType.QUESTION, translator.Literal("accept"), translator.Literal("cancel")))
				return;
			order.JobList = Array.FindAll(order.JobList, j => j != job);
			order.NumberOfJobs = order.JobList.Length;
			// its frames go with it: an order not registered on line is sent as it is
			fenvavik.OrderManager.OrderManager.purgue(ref order);
			order.NumberOfFrames = order.FrameList.Length;
			order.ActualizaOrderPriceAmount();
			if (!string.IsNullOrEmpty(job.WorkPath) && Directory.Exists(job.WorkPath))
				Directory.Delete(job.WorkPath, true);
			this.Order = order;
		}

		/// <summary>
		/// Offers the album of the catalog the job was made with.
		/// </summary>
		private void OnUpselling_Click(object sender, EventArgs e)
		{
			Job job = SelectedJob();
			if (job == null || UpsellingClick == null)
				return;
			// the catalogue's row, its paths relative to the catalogue folder as WorkFlowNew takes it
			Album album = Array.Find(albums, a => a.CodigoProducto == job.LocalProductCode);
			if (album != null)
				UpsellingClick(this, job.JobID, new fenvavik.PRBDManager.Albums.AlbumControl(database).findAlbumByProductCode(album.CodigoProducto));
		}
					
		#endregion
		
		#region Interface - Appearance
		
		public IAppearanceBase Appearance{
			get { return appearance; }
			set {
				// The cast throws InvalidCastException for any other IAppearanceBase type. A null
				// value fails on the first property read.
				appearance = (iDeskMoreProductsAppearanceNew)value;
				if (appearance == null)
					return;
				
				//Images
				view.bottomPanelLogo.Image = TryLoadBitmap(appearance.AppBottomPanelLogo);
				view.BottomPanel.BackgroundImage = TryLoadBitmap(appearance.AppBottomPanelTexture);
				view.ButtonPanel.BackgroundImage = TryLoadBitmap(appearance.AppButtonPanelTexture);
				view.AppTopPanelLeftImage = TryLoadBitmap(appearance.AppTopPanelLeftImage);
				view.AppTopPanelTexture = TryLoadBitmap(appearance.AppTopPanelTexture);
				view.AppTopPanelRightImage = TryLoadBitmap(appearance.AppTopPanelRightImage);
				view.fenvavikRightsLabel.Font = appearance.AppFenvavikRightsFont.getFont();
				view.fenvavikRightsLabel.ForeColor = appearance.AppFenvavikRightsTextColor.getColor();
				
				this.view.BackColor = appearance.FormBackSerializableColor.getColor();
				view.pnlMainPanel.BackgroundImage = TryLoadBitmap(appearance.FormBackgroundImage);
				view.pnlProductList.BackgroundImage = TryLoadBitmap(appearance.ProductListBackImage);
				view.pnlUserInfo.BackgroundImage = TryLoadBitmap(appearance.UserInfoBackImage);
				view.pnlAddMoreProducts.BackgroundImage = TryLoadBitmap(appearance.ButtonRoundedImage);
                view.btnAddMoreProducts.Appearance.ImageBackground = TryLoadBitmap(appearance.AddMoreProductsFrontImage);
				view.btnAddMoreProducts.HotTrackAppearance.ImageBackground = TryLoadBitmap(appearance.AddMoreProductsHoverImage);
				view.pnlEndOrder.BackgroundImage = TryLoadBitmap(appearance.ButtonRoundedImage);
				view.btnEndOrder.Appearance.ImageBackground = TryLoadBitmap(appearance.EndOrderFrontImage);
				view.btnEndOrder.HotTrackAppearance.ImageBackground = TryLoadBitmap(appearance.EndOrderHoverImage);
				view.btnGoBack.Appearance.ImageBackground = TryLoadBitmap(appearance.ButtonGoBackImage);
				view.btnGoBack.HotTrackAppearance.ImageBackground = TryLoadBitmap(appearance.ButtonGoBackImage);
				
				//Text
				view.lbUserInfo.Font = appearance.AppUserInfoSerializableFont.getFont();
				view.lbUserInfo.ForeColor = appearance.AppUserInfoSerializableColor.getColor();
				view.lbEndOrder.Font = appearance.AppButtonLabelSerializableFont.getFont();
				view.lbEndOrder.ForeColor = appearance.AppButtonLabelSerializableColor.getColor();
				view.lbProductList.Font = appearance.AppMainTitleSerializableFont.getFont();
				view.lbProductList.ForeColor = appearance.AppMainTitleSerializableColor.getColor();
				view.lbAddMoreProducts.Font = appearance.AppButtonLabelSerializableFont.getFont();
				view.lbAddMoreProducts.ForeColor = appearance.AppButtonLabelSerializableColor.getColor();
			}
		}
		
		#endregion
		
		#region Interface - Locales
		
		public iDeskMoreProductsLocalization Locales
		{
			get { return this.oSelectProductLocalization; }
			set
			{
				this.oSelectProductLocalization = value;
				
				//Set texts localizaed
				this.view.lbProductList.Text = this.oSelectProductLocalization.ProductListTitle;
				this.view.lbEndOrder.Text = this.oSelectProductLocalization.EndOrderTitle;
				this.view.lbAddMoreProducts.Text = this.oSelectProductLocalization.AddProductTitle;
				this.view.fenvavikRightsLabel.Text = this.oSelectProductLocalization.FenvavikRight;
				this.view.lbUserInfo.Text = this.oSelectProductLocalization.DefaultInfo;
				this.view.lbGoBack.Text = this.oSelectProductLocalization.GoBack;
				this.view.lbQuantity.Text = this.oSelectProductLocalization.ProductListQuantity;
				this.view.lbDescription.Text = this.oSelectProductLocalization.ProductListDescription;
				this.view.lbSubTotal.Text = this.oSelectProductLocalization.ProductListSubtotal;
				this.view.lbTotal.Text = this.oSelectProductLocalization.ProductListTotal;
				// Assumes the grid layout already has band 0 with at least one summary; without it
				// the index throws. {0} in the format takes the summary value.
				this.view.dgCart.DisplayLayout.Bands[0].Summaries[0].DisplayFormat = this.oSelectProductLocalization.ProductListFooterTotal;
				this.view.dgCart.DisplayLayout.Bands[0].SummaryFooterCaption = this.oSelectProductLocalization.ProductListFooterCaption;
			}
		}
		
		#endregion
		
		#region Miembros - Eventos - View
		
		private void OnControlDeskOrderOutput_MouseHover(object sender, System.EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oSelectProductLocalization.DefaultInfo;
		}
		
		private void OnProductList_MouseHover(object sender, System.EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oSelectProductLocalization.Info_ProductList;
		}
		
		private void OnEndOrder_MouseHover(object sender, System.EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oSelectProductLocalization.Info_EndOrder;
		}
		
		private void OnAddMoreProducts_MouseHover(object sender, System.EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oSelectProductLocalization.Info_AddProduct;
		}
		
		/// <summary>
		/// Forward the click with the original sender, which may be the button or the label.
		/// </summary>
		private void OnGoBack_Click(object sender, System.EventArgs e)
		{
			if (this.GoBackClick != null)
			{
				GoBackClick(sender, e);
			}
			if (this.ButtonRight2 != null)
			{
				ButtonRight2(sender, e);
			}
		}
		
		private void OnAddMoreProducts_Click(object sender, System.EventArgs e)
		{
			if (this.AddMoreClick != null)
			{
				AddMoreClick(sender, e);
			}
		}
		
		private void OnEndOrder_Click(object sender, System.EventArgs e)
		{
			if (this.FinishClick != null)
			{
				FinishClick(sender, e);
			}
		}
				
		#endregion
		
		#region Miembros - Métodos
		
		public UserControl Control
		{
			get { return view;}
		}
		
		/// <summary>
		/// True if it is possible add new products.
		/// </summary>
		public bool VisibleAddMore
		{
			// Reports the button only; the setter keeps the panel in step with it.
			get { return view.btnAddMoreProducts.Visible; }
			set {
				view.btnAddMoreProducts.Visible = value;
				view.pnlAddMoreProducts.Visible = value;
			}
		}
		
		public void Show()
		{
			this.view.Show();
		}
		
		public void Hide()
		{
			this.view.Hide();
		}		
		
		public void Dispose()
		{
			this.view.Dispose();
		}
		
		/// <summary>
		/// Base path for all the images loaded in this app
		/// </summary>
		public string ImagesBasePath
        {
        	get { return imagesBasePath; }
        	set { imagesBasePath = value; }
        }
		
		/// <summary>
		/// Loads a Bitmap from the file path provided
		/// </summary>
		/// <param name="path">Path of the Image to be Loaded</param>
		/// <returns>Loaded Bitmap</returns>
		internal Bitmap TryLoadBitmap(string path)
		{
			// A null path stays null, and with a null base path the name is used relative to the
			// working directory.
			string loadPath = path;
			if (imagesBasePath != null && path != null)
				loadPath = Path.Combine(imagesBasePath, path);
			// Missing files and load errors such as an invalid image format both give null, so a
			// bad skin leaves a part blank instead of throwing.
			if (File.Exists(loadPath))
			{
				try
				{
					Bitmap bitmap = new Bitmap(loadPath);
					return bitmap;
				}
				catch
				{
				}
			}
			return null;
		}
		
		#endregion
	}
}
