/*
 * Gift queries on PRPRODUCTS: each method forwards to ProductTable, whose queries keep only rows
 * with iWorkType Product.GIFT.
 */
using fenvavik.PRBDManager.Products;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Gifts
{
	public class GiftControl : ProductTable<Gift>
	{
		public GiftControl(DataBaseConnection bd)
			: base(bd, Product.GIFT) { }

		public Gift[] findAllGifts()
		{
			return FindAll();
		}

		/// <summary>
		/// Matches any laboratory and returns the first row found, or null.
		/// </summary>
		public Gift findGiftByProductCode(string productCode)
		{
			return FindByProductCode(productCode);
		}

		public Gift findGiftByProductCode(string productCode, int labID)
		{
			return FindByProductCode(productCode, labID);
		}
	}
}
