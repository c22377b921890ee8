using System;
using fenvavik.ODBDManager.Bases;
using fenvavik.ODBDManager.Status;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Orders
{
	/// <summary>
	/// Order numbers given out by the local database (ODORDERDATA).
	/// </summary>
	public class OrderControl : BaseControl
	{
		public OrderControl(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// Reserves a new order of the dealer: a row in state created, whose id gives the order id
		/// and the dealer order number (dealer id and order id, e.g. 12-000345).
		/// </summary>
		public Order getAvailableOrder(ulong dealerID)
		{
			Order order = new Order();
			order.DealerID = dealerID;
			order.StatusID = (int)enumStatus.STATUS_CREATED;
			order.CreationDateAndTime = DateTime.Now;
			order.OrderID = InsertRow("ODORDERDATA", "OrderID", order);
			order.DealerOrderNumber = string.Format("{0}-{1:D6}", dealerID, order.OrderID);
			bd.DoCommand("UPDATE ODORDERDATA SET DealerOrderNumber = ? WHERE OrderID = ?", order.DealerOrderNumber, order.OrderID);
			return order;
		}
	}
}
