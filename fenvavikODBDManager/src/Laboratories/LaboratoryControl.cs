using fenvavik.ODBDManager.Bases;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Laboratories
{
	/// <summary>
	/// The laboratory the dealer's orders go to (ODLABORATORYDATA).
	/// </summary>
	public class LaboratoryControl : BaseControl
	{
		public LaboratoryControl(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// The dealer's laboratory; null when none is stored.
		/// </summary>
		public Laboratory findLaboratoryByDealerID(ulong dealerID)
		{
			Laboratory[] list = FindRows<Laboratory>("SELECT * FROM ODLABORATORYDATA WHERE DealerID = ?", dealerID);
			return list.Length > 0 ? list[0] : null;
		}

		public void insertAccess(ref Laboratory laboratory)
		{
			laboratory.LaboratoryInternalID = (int)InsertRow("ODLABORATORYDATA", "LaboratoryInternalID", laboratory);
		}

		public void delete()
		{
			bd.DoCommand("DELETE FROM ODLABORATORYDATA");
		}
	}
}
