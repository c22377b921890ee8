/*
 * Lists a dealer's rows of ODDELIVERYMETHOD, adds one row and clears the table, all through
 * BaseControl's helpers on the connection bd.
 */
using fenvavik.ODBDManager.Bases;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.DeliveryMethods
{
	/// <summary>
	/// The dealer's delivery methods (ODDELIVERYMETHOD).
	/// </summary>
	public class DeliveryMethodControl : BaseControl
	{
		public DeliveryMethodControl(DataBaseConnection bd)
			: base(bd) { }

		public DeliveryMethod[] findDeliveryMethodsByDealerID(ulong dealerID)
		{
			return FindRows<DeliveryMethod>("SELECT * FROM ODDELIVERYMETHOD WHERE DealerID = ? ORDER BY DeliveryID", dealerID);
		}

		public void insert(ref DeliveryMethod deliveryMethod)
		{
			// InsertRow's result becomes the method's DeliveryID, cast to int because that
			// property is an int.
			deliveryMethod.DeliveryID = (int)InsertRow("ODDELIVERYMETHOD", "DeliveryID", deliveryMethod);
		}

		public void delete()
		{
			bd.DoCommand("DELETE FROM ODDELIVERYMETHOD");
		}
	}
}
