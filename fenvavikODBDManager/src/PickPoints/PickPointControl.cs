using fenvavik.ODBDManager.Bases;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.PickPoints
{
	/// <summary>
	/// The dealer's pick points (ODPICKPOINTDATA). PickPointInternalID is the row's id,
	/// PickPointID the code the dealer gives the point.
	/// </summary>
	public class PickPointControl : BaseControl
	{
		public PickPointControl(DataBaseConnection bd)
			: base(bd) { }

		public PickPoint[] findPickPointsByDealerID(ulong dealerID)
		{
			return FindRows<PickPoint>("SELECT * FROM ODPICKPOINTDATA WHERE DealerID = ? ORDER BY PickPointInternalID", dealerID);
		}

		/// <summary>
		/// The point with that row id; null when there is none.
		/// </summary>
		public PickPoint findPickPointByID(ulong pickPointInternalID)
		{
			return First(FindRows<PickPoint>("SELECT * FROM ODPICKPOINTDATA WHERE PickPointInternalID = ?", pickPointInternalID));
		}

		/// <summary>
		/// The point with that dealer code; null when there is none.
		/// </summary>
		public PickPoint findPickPointByExternalID(string pickPointID)
		{
			return First(FindRows<PickPoint>("SELECT * FROM ODPICKPOINTDATA WHERE PickPointID = ?", pickPointID));
		}

		public bool isExistsPickPointID(string pickPointID)
		{
			return findPickPointByExternalID(pickPointID) != null;
		}

		/// <summary>
		/// With transaction each statement runs in a transaction of its own.
		/// </summary>
		public void insertAccess(ref PickPoint pickPoint, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			pickPoint.PickPointInternalID = InsertRow("ODPICKPOINTDATA", "PickPointInternalID", pickPoint);
			if (transaction) bd.CommitTransaction();
		}

		public void modifyAccess(ref PickPoint pickPoint, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			UpdateRow("ODPICKPOINTDATA", "PickPointInternalID", pickPoint);
			if (transaction) bd.CommitTransaction();
		}

		public void deletePickPoints(ulong[] pickPointInternalIDs, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			foreach (ulong id in pickPointInternalIDs)
				bd.DoCommand("DELETE FROM ODPICKPOINTDATA WHERE PickPointInternalID = ?", id);
			if (transaction) bd.CommitTransaction();
		}

		public void delete(bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			bd.DoCommand("DELETE FROM ODPICKPOINTDATA");
			if (transaction) bd.CommitTransaction();
		}

		private static PickPoint First(PickPoint[] list)
		{
			return list.Length > 0 ? list[0] : null;
		}
	}
}
