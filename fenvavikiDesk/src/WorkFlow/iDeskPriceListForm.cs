using System;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Lista de precios local: cada producto con sus tramos de precio. Un doble clic en un producto
	/// lo pasa a OnSelectedProduct (que abre ese producto en el flujo) y oculta la lista, que se
	/// reutiliza hasta Quit.
	/// </summary>
	public class iDeskPriceListForm : Form
	{
		private readonly DiccionarioPlus translator;
		private readonly AccessDatabase bd;
		private readonly Config config;
		private readonly Product[][] products;
		private readonly ListView lvPrices;
		private iDeskPriceListAppearance appearance;
		private bool quitting = false;

		public event SelectedProduct OnSelectedProduct;

		public iDeskPriceListForm(string workFolder, string dataFolder, DiccionarioPlus translator, fenvavik.utils.Image.ImageProcessing imgProc, string sendFolder, AccessDatabase bd, Config config, Album[] albums, Composition[] compositions, Gift[] gifts, Print[] prints)
		{
			this.translator = translator;
			this.bd = bd;
			this.config = config;
			this.products = new Product[][] { prints, albums, compositions, gifts };

			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(560, 480);
			lvPrices = new ListView();
			lvPrices.Dock = DockStyle.Fill;
			lvPrices.View = System.Windows.Forms.View.Details;
			lvPrices.FullRowSelect = true;
			lvPrices.Columns.Add("", 300);
			lvPrices.Columns.Add("", 220);
			lvPrices.DoubleClick += new EventHandler(OnListDoubleClick);
			Controls.Add(lvPrices);
		}

		public iDeskPriceListAppearance Appearance
		{
			set
			{
				appearance = value;
				if (appearance != null && appearance.AppListFont != null)
					lvPrices.Font = appearance.AppListFont.getFont();
			}
		}

		/// <summary>
		/// Textos en el idioma actual y la lista de productos con sus precios.
		/// </summary>
		public void Localize()
		{
			Text = translator.Literal("PriceListTitle");
			lvPrices.Columns[0].Text = translator.Literal("PriceListProduct");
			lvPrices.Columns[1].Text = translator.Literal("PriceListPrice");

			lvPrices.Items.Clear();
			PRBDManager.Prizes.PrizeControl prizeControl = new PRBDManager.Prizes.PrizeControl(bd);
			foreach (Product[] list in products)
			{
				if (list == null)
					continue;
				foreach (Product product in list)
				{
					ListViewItem item = new ListViewItem(product.Nombre);
					item.Tag = product;
					item.SubItems.Add(PriceText(prizeControl.findPrizesByProductCode(product.CodigoProducto)));
					lvPrices.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Cierra la lista de verdad (al salir del iDesk); antes, cerrar solo la oculta.
		/// </summary>
		public void Quit()
		{
			quitting = true;
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!quitting)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}

		private string PriceText(Price[] prices)
		{
			if (prices == null || prices.Length == 0)
				return "";
			string text = "";
			foreach (Price price in prices)
			{
				if (text != "")
					text += "; ";
				string value = string.Format(config.CurrencyFormat, price.PriceNumericalValue);
				text += price.PriceTo > price.PriceFrom ? string.Format("{0}-{1}: {2}", price.PriceFrom, price.PriceTo, value) : value;
			}
			return text;
		}

		private void OnListDoubleClick(object sender, EventArgs e)
		{
			if (lvPrices.SelectedItems.Count == 0 || OnSelectedProduct == null)
				return;
			if (OnSelectedProduct((Product)lvPrices.SelectedItems[0].Tag))
				Hide();
		}
	}
}
