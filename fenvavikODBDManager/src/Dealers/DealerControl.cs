/*
 * Lists, adds and clears the rows of the ODDEALERDATA table through the BaseControl helpers and
 * the connection bd; insertAccess stores InsertRow's result in the dealer's DealerInternalID.
 */
using fenvavik.ODBDManager.Bases;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Dealers
{
	/// <summary>
	/// The dealer the kiosk belongs to (ODDEALERDATA).
	/// </summary>
	public class DealerControl : BaseControl
	{
		public DealerControl(DataBaseConnection bd)
			: base(bd) { }

		public Dealer[] findAllDealers()
		{
			return FindRows<Dealer>("SELECT * FROM ODDEALERDATA ORDER BY DealerInternalID");
		}

		public void insertAccess(ref Dealer dealer)
		{
			dealer.DealerInternalID = InsertRow("ODDEALERDATA", "DealerInternalID", dealer);
		}

		public void delete()
		{
			// Removes every dealer row; nothing here filters by dealer.
			bd.DoCommand("DELETE FROM ODDEALERDATA");
		}
	}
}
