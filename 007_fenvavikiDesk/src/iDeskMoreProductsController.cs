using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using fenvavik.utils;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.ViewInterfaces;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Builds the more-products view, routes its clicks out as events, and sets the info text while
	/// the pointer hovers. Locales must run before Appearance, and both need the view created
	/// first.
	/// </summary>
	public class iDeskMoreProductsController
	{
		#region Interface - Propiedades
		
		public event EventHandler FinishClick;
		public event EventHandler AddMoreClick;
		public event EventHandler GoBackClick;
		
		/// <summary>
		/// Write-only; the cart is shown by the view and the controller keeps no copy of it.
		/// </summary>
		public Order Order
		{
			set
			{
				if (this.view != null)
				{
					this.view.Order = value;
				}				
			}
		}
		
        #endregion
        
		#region Miembros - Campos
		
		/// <summary>
		/// Base path for all the images loaded in this app
		/// </summary>
		private string imagesBasePath;
		
		private iDeskMoreProducts view;
		
		public iDeskMoreProductsLocalization oSelectProductLocalization;
		private iDeskMoreProductsAppearance appearance;
		
		#endregion
		
		#region Interface - Constructor
		
		public iDeskMoreProductsController( string basePath, iDeskMoreProductsLocalization locale, iDeskMoreProductsAppearance appearance)
		{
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
			this.imagesBasePath = basePath;
			// Locales before Appearance: both only write control properties, but the hover
			// handlers read the localization object.
			this.Locales = locale;
			this.Appearance = appearance;
		}
					
		#endregion
		
		#region Interface - Appearance
		
		public IAppearanceBase Appearance{
			get { return appearance; }
			set {
				// The cast throws InvalidCastException for any other IAppearanceBase type. A null
				// value fails on the first property read.
				appearance = (iDeskMoreProductsAppearance)value;
				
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
