using fenvavik.ODBDManager.Bases;
using fenvavik.ProductModel;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Prizes
{
	/// <summary>
	/// The products' prices (PRPRICES): ranges of a count (sheets, copies) with their value, and
	/// the fixed part (RATE, INITIAL_VALUE, BillingSetupFee) charged once per copy.
	/// </summary>
	public class PrizeControl : BaseControl
	{
		public PrizeControl(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// The prices of the product with that code; null when it has none.
		/// </summary>
		public Price[] findPrizesByProductCode(string productCode)
		{
			Price[] prices = FindRows<Price>("SELECT PRPRICES.* FROM PRPRICES INNER JOIN PRPRODUCTS ON PRPRICES.IDProducto = PRPRODUCTS.IDProducto WHERE PRPRODUCTS.CodigoProducto = ? ORDER BY PRPRICES.PriceFrom", productCode);
			return prices.Length > 0 ? prices : null;
		}

		public void insertAccess(ref Price price, int listProductID, uint idProducto, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			price.IDProducto = idProducto;
			price.PriceID = (int)InsertRow("PRPRICES", "PriceID", price, "ListProductID", listProductID);
			if (transaction) bd.CommitTransaction();
		}

		/// <summary>
		/// Deletes every price of the product.
		/// </summary>
		public void delete(uint idProducto, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			bd.DoCommand("DELETE FROM PRPRICES WHERE IDProducto = ?", idProducto);
			if (transaction) bd.CommitTransaction();
		}

		public decimal calculatePriceAlbums(Price[] prices, out Price usePrice, int sheets, int copies)
		{
			return Calculate(prices, out usePrice, sheets, copies);
		}

		public decimal calculatePriceGifts(Price[] prices, out Price usePrice, int units, int copies)
		{
			return Calculate(prices, out usePrice, units, copies);
		}

		public decimal calculatePriceCompositions(Price[] prices, out Price usePrice, int units, int copies)
		{
			return Calculate(prices, out usePrice, units, copies);
		}

		/// <summary>
		/// (fixed part + value of the range that holds count) per copy. The range value counts once
		/// (UNIT and the rest), for every sheet (AREA) or for the sheets from PriceFrom on (LINEAL);
		/// a PriceTo of 0 or less leaves the range open. usePrice is the range used, null if none.
		/// </summary>
		private static decimal Calculate(Price[] prices, out Price usePrice, int count, int copies)
		{
			usePrice = null;
			decimal fixedPart = 0;
			bool fixedFound = false;
			foreach (Price p in prices ?? new Price[0])
			{
				if (p.BillingMode == enumBilling.RATE || p.BillingMode == enumBilling.INITIAL_VALUE || p.BillingMode == enumBilling.BillingSetupFee)
				{
					if (!fixedFound)
						fixedPart = p.PriceNumericalValue;
					fixedFound = true;
				}
				else if (usePrice == null && p.PriceFrom <= count && (p.PriceTo <= 0 || count <= p.PriceTo))
					usePrice = p;
			}
			decimal range = 0;
			if (usePrice != null && usePrice.BillingMode == enumBilling.AREA)
				range = usePrice.PriceNumericalValue * count;
			else if (usePrice != null && usePrice.BillingMode == enumBilling.LINEAL)
				range = usePrice.PriceNumericalValue * (count - usePrice.PriceFrom + 1);
			else if (usePrice != null)
				range = usePrice.PriceNumericalValue;
			return (fixedPart + range) * copies;
		}
	}
}
