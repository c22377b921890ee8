/*
 * Print queries on PRPRODUCTS: each method forwards to ProductTable, which filters by
 * Product.PRINT.
 */
using fenvavik.PRBDManager.Products;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Prints
{
	public class PrintControl : ProductTable<Print>
	{
		public PrintControl(DataBaseConnection bd)
			: base(bd, Product.PRINT) { }

		/// <summary>
		/// Ordered by Orden, with ties broken by IDProducto.
		/// </summary>
		public Print[] findAllPrints()
		{
			return FindAll();
		}

		public Print findPrintByProductCode(string productCode)
		{
			return FindByProductCode(productCode);
		}

		/// <summary>
		/// Narrows the code match to that LabID.
		/// </summary>
		public Print findPrintByProductCode(string productCode, int labID)
		{
			return FindByProductCode(productCode, labID);
		}
	}
}
