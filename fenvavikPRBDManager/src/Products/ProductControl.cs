using System;
using fenvavik.ODBDManager.Bases;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Products
{
	/// <summary>
	/// Questions about any product of the catalog, whatever its type.
	/// </summary>
	public class ProductControl : BaseControl
	{
		public ProductControl(DataBaseConnection bd)
			: base(bd) { }

		public bool isExistsProductCode(string productCode)
		{
			return Convert.ToInt32(bd.DoScalar("SELECT COUNT(*) FROM PRPRODUCTS WHERE CodigoProducto = ?", productCode)) > 0;
		}

		/// <summary>
		/// True when the product came with the manufacturer's catalog.
		/// </summary>
		public bool isProductFromManufacturer(int idProducto)
		{
			return Convert.ToInt32(bd.DoScalar("SELECT COUNT(*) FROM PRPRODUCTS WHERE IDProducto = ? AND Manufacturer = ?", idProducto, true)) > 0;
		}
	}
}
