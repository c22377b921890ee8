/*
 * Shows one catalogue product as a stack of docked labels and a picture: title, thumbnail, name,
 * price, availability warning and description. SetProduct and LoadLocalization both store their
 * input and then call ShowProduct, which rebuilds every field from the stored product, price and
 * localization, so the order of those two calls does not matter. AvailableProduct only shows or
 * hides the warning label, whose text is set through AvailableProductText.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Ficha del producto seleccionado en el catálogo: miniatura, nombre, descripción, precio y, si la
	/// plantilla no está disponible, el aviso.
	/// </summary>
	public class ProductInfoControl : UserControl
	{
		private Label lblTitle;
		private PictureBox pbxImage;
		private Label lblName;
		private Label lblDescription;
		private Label lblPrice;
		private Label lblAvailable;

		private Product product = null;
		private string price = "";
		private string currencyFormat = "";
		private string imagesBasePath = "";
		private bool availableProduct = true;
		private iDeskCatalogNavigatorLocalization localization = new iDeskCatalogNavigatorLocalization();

		public ProductInfoControl()
		{
			this.lblTitle = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Arial", 10F, FontStyle.Bold) };
			this.pbxImage = new PictureBox { Dock = DockStyle.Top, Height = 220, SizeMode = PictureBoxSizeMode.Zoom };
			this.lblName = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font("Arial", 10F, FontStyle.Bold) };
			this.lblPrice = new Label { Dock = DockStyle.Top, Height = 22 };
			this.lblAvailable = new Label { Dock = DockStyle.Top, Height = 22, ForeColor = Color.Firebrick };
			this.lblDescription = new Label { Dock = DockStyle.Fill };
			// Docking runs from the end of the collection back to its start, so lblTitle, added
			// last, sits at the very top, followed by the picture, name, price and warning.
			// lblDescription, added first, fills whatever space is left.
			this.Controls.AddRange(new Control[] { this.lblDescription, this.lblAvailable, this.lblPrice, this.lblName, this.pbxImage, this.lblTitle });
		}

		public string Title
		{
			get { return this.lblTitle.Text; }
			set { this.lblTitle.Text = value; }
		}

		public string CurrencyFormat
		{
			set { this.currencyFormat = value; }
		}

		public string ImagesBasePath
		{
			set { this.imagesBasePath = value; }
		}

		/// <summary>Sin plantilla disponible se muestra AvailableProductText.</summary>
		public bool AvailableProduct
		{
			get { return this.availableProduct; }
			// The warning label is visible only while the product is not available.
			set { this.availableProduct = value; this.lblAvailable.Visible = !value; }
		}

		public string AvailableProductText
		{
			get { return this.lblAvailable.Text; }
			set { this.lblAvailable.Text = value; }
		}

		public Product Product
		{
			get { return this.product; }
		}

		public string Price
		{
			get { return this.price; }
		}

		public void LoadAppearance(iDeskCatalogNavigatorAppearance appearance)
		{
			this.BackColor = appearance.AppTemplatePanelBackgroundSerializableColor.getColor();
			this.lblTitle.Font = appearance.AppTemplatePanelTitleSerializableFont.getFont();
			this.lblDescription.Font = appearance.AppTemplatePanelContentSerializableFont.getFont();
		}

		public void LoadLocalization(iDeskCatalogNavigatorLocalization localization)
		{
			this.localization = localization;
			// Redraws right away so the price line picks up the new LocalePrice text.
			this.ShowProduct();
		}

		/// <summary>
		/// Muestra el producto con su precio; false (y la ficha vacía) si no hay producto.
		/// </summary>
		public bool SetProduct(Product product, string price)
		{
			this.product = product;
			// A null price becomes "", which makes ShowProduct leave the price line empty.
			this.price = price ?? "";
			this.ShowProduct();
			// The view is redrawn in both cases, and a null product clears every field.
			return product != null;
		}

		private void ShowProduct()
		{
			// The old image is detached before it is disposed, so the PictureBox never holds a
			// disposed image, and each redraw frees the previous thumbnail.
			Image old = this.pbxImage.Image;
			this.pbxImage.Image = null;
			if (old != null)
				old.Dispose();
			this.lblName.Text = this.product != null ? this.product.Nombre : "";
			this.lblDescription.Text = this.product != null ? this.product.Descripcion : "";
			// The price string is shown as passed in, after the localized label: with LocalePrice
			// "Precio" and price "12,50€" the line reads "Precio: 12,50€".
			this.lblPrice.Text = this.product != null && this.price != "" ? this.localization.LocalePrice + ": " + this.price : "";
			// Only Album, Composition and Gift carry a thumbnail path; any other product type, or
			// no product, leaves the picture empty.
			string miniatura = this.product is Album ? ((Album)this.product).PathMiniatura
				: this.product is Composition ? ((Composition)this.product).PathMiniatura
				: this.product is Gift ? ((Gift)this.product).PathMiniatura : null;
			if (!String.IsNullOrEmpty(miniatura) && File.Exists(miniatura))
			{
				try
				{
					// The file is read into memory and the decoded image is copied into a new
					// Bitmap, so the file is not kept open and the shown bitmap does not depend on
					// the stream. A file that cannot be decoded leaves the picture empty.
					using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(miniatura))))
						this.pbxImage.Image = new Bitmap(image);
				}
				catch { }
			}
		}
	}
}
