using fenvavik.ODBDManager.Bases;
using fenvavik.ProductModel.Tablas;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.ListProducts
{
	/// <summary>
	/// The header of the local product list (PRLISTPRODUCTS): its IDContador tells which catalog
	/// version the database holds.
	/// </summary>
	public class ListProductControl : BaseControl
	{
		public ListProductControl(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// The list with that id; null before the first catalog is stored.
		/// </summary>
		public ListaProductos findListaProductosByListId(int idLista)
		{
			ListaProductos[] list = FindRows<ListaProductos>("SELECT * FROM PRLISTPRODUCTS WHERE IDLista = ?", idLista);
			return list.Length > 0 ? list[0] : null;
		}

		/// <summary>
		/// Writes the list header, adding it when the database has none yet.
		/// </summary>
		public void modify(ref ListaProductos list, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			if (UpdateRow("PRLISTPRODUCTS", "IDLista", list) == 0)
				InsertRow("PRLISTPRODUCTS", "IDLista", list);
			if (transaction) bd.CommitTransaction();
		}
	}
}
