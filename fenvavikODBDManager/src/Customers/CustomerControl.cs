using fenvavik.ODBDManager.Bases;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Customers
{
	/// <summary>
	/// The kiosk's customer (ODCUSTOMERDATA).
	/// </summary>
	public class CustomerControl : BaseControl
	{
		public CustomerControl(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// The highest customer id stored (0 when there is none).
		/// </summary>
		public ulong giveLastID()
		{
			object id = bd.DoScalar("SELECT MAX(CustomerInternalID) FROM ODCUSTOMERDATA");
			return id == null ? 0 : System.Convert.ToUInt64(id);
		}

		/// <summary>
		/// The customer with that id; null when there is none.
		/// </summary>
		public Customer findCustomerByID(ulong customerInternalID)
		{
			Customer[] list = FindRows<Customer>("SELECT * FROM ODCUSTOMERDATA WHERE CustomerInternalID = ?", customerInternalID);
			return list.Length > 0 ? list[0] : null;
		}

		/// <summary>
		/// With transaction the statement runs in a transaction of its own.
		/// </summary>
		public void insert(ref Customer customer, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			customer.CustomerInternalID = InsertRow("ODCUSTOMERDATA", "CustomerInternalID", customer);
			if (transaction) bd.CommitTransaction();
		}

		public void delete(bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			bd.DoCommand("DELETE FROM ODCUSTOMERDATA");
			if (transaction) bd.CommitTransaction();
		}
	}
}
