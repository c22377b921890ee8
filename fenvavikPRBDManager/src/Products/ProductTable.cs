using fenvavik.ODBDManager.Bases;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Products
{
	/// <summary>
	/// The catalog's products of one work type in PRPRODUCTS (iWorkType: Product.PRINT, ALBUM,
	/// GIFT, COMPOSITION), with the laboratory they came from and whether the manufacturer's
	/// catalog brought them. The transaction flags run the statement in a transaction of its own.
	/// </summary>
	public class ProductTable<T> : BaseControl where T : Product, new()
	{
		private readonly int workType;

		public ProductTable(DataBaseConnection bd, int workType)
			: base(bd)
		{
			this.workType = workType;
		}

		protected T[] FindAll()
		{
			return FindRows<T>("SELECT * FROM PRPRODUCTS WHERE iWorkType = ? ORDER BY Orden, IDProducto", workType);
		}

		/// <summary>
		/// The product with that code; null when there is none.
		/// </summary>
		protected T FindByProductCode(string productCode)
		{
			return First(FindRows<T>("SELECT * FROM PRPRODUCTS WHERE iWorkType = ? AND CodigoProducto = ?", workType, productCode));
		}

		/// <summary>
		/// The product with that code brought from that laboratory; null when there is none.
		/// </summary>
		protected T FindByProductCode(string productCode, int labID)
		{
			return First(FindRows<T>("SELECT * FROM PRPRODUCTS WHERE iWorkType = ? AND CodigoProducto = ? AND LabID = ?", workType, productCode, labID));
		}

		public void insertAccess(ref T product, int labID, bool transaction)
		{
			Insert(product, labID, false, transaction);
		}

		public void insertAccessManufacturerProduct(ref T product, int labID, bool transaction)
		{
			Insert(product, labID, true, transaction);
		}

		public void modifyAccess(ref T product, bool transaction)
		{
			T item = product;
			Run(transaction, () => UpdateRow("PRPRODUCTS", "IDProducto", item));
		}

		public void modify(ref T product, bool transaction)
		{
			modifyAccess(ref product, transaction);
		}

		public void delete(uint idProducto, bool transaction)
		{
			Run(transaction, () => bd.DoCommand("DELETE FROM PRPRODUCTS WHERE IDProducto = ?", idProducto));
		}

		/// <summary>
		/// Records whether the product's template is downloaded.
		/// </summary>
		public void markAsDownloadByProductIDAccess(uint idProducto, bool downloaded, bool transaction)
		{
			Run(transaction, () => bd.DoCommand("UPDATE PRPRODUCTS SET TemplateDownload = ? WHERE IDProducto = ?", downloaded, idProducto));
		}

		private void Insert(T product, int labID, bool manufacturer, bool transaction)
		{
			product.iWorkType = workType;
			Run(transaction, () =>
			{
				product.IDProducto = (uint)InsertRow("PRPRODUCTS", "IDProducto", product, "LabID", labID);
				return bd.DoCommand("UPDATE PRPRODUCTS SET Manufacturer = ? WHERE IDProducto = ?", manufacturer, product.IDProducto);
			});
		}

		private void Run(bool transaction, System.Func<int> statement)
		{
			if (transaction) bd.BeginTransaction();
			statement();
			if (transaction) bd.CommitTransaction();
		}

		private static T First(T[] list)
		{
			return list.Length > 0 ? list[0] : null;
		}
	}
}
