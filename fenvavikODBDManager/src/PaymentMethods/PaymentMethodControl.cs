/*
 * Lists a dealer's rows of ODPAYMENTMETHOD in PaymentInternalID order, adds one row and clears the
 * table through BaseControl's helpers on the connection bd.
 */
using fenvavik.ODBDManager.Bases;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.PaymentMethods
{
	/// <summary>
	/// The dealer's payment methods (ODPAYMENTMETHOD).
	/// </summary>
	public class PaymentMethodControl : BaseControl
	{
		public PaymentMethodControl(DataBaseConnection bd)
			: base(bd) { }

		public PaymentMethod[] findPaymentMethodsByDealerID(ulong dealerID)
		{
			return FindRows<PaymentMethod>("SELECT * FROM ODPAYMENTMETHOD WHERE DealerID = ? ORDER BY PaymentInternalID", dealerID);
		}

		public void insert(ref PaymentMethod paymentMethod)
		{
			paymentMethod.PaymentInternalID = (int)InsertRow("ODPAYMENTMETHOD", "PaymentInternalID", paymentMethod);
		}

		public void delete()
		{
			// Removes the rows of every dealer, not only one dealer's methods.
			bd.DoCommand("DELETE FROM ODPAYMENTMETHOD");
		}
	}
}
