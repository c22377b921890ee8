using System;
using System.Collections;
using fenvavik.ODBDManager.Bases;
using fenvavik.ODBDManager.Status;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// The history of the kiosk's orders in the local database: the order row (ODORDERDATA) with
	/// its jobs, frames and frames of each job. StatusMessage tells the sender what is left to do:
	/// PENDINGTOSEND once the order is finished or paid, SENDED once it reached the laboratory.
	/// </summary>
	public class DBOrderManager : BaseControl
	{
		private const string PENDING_TO_SEND = "PENDINGTOSEND";

		public DBOrderManager(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// Stores the whole order. The row reserved for it (OrderControl.getAvailableOrder) is
		/// filled in; an order without one gets a new row, and a dealer order number from it when
		/// it has none.
		/// </summary>
		public void AddNewOrder(ref Order order)
		{
			if (FindOrder("OrderID", order.OrderID) == null)
				order.OrderID = InsertRow("ODORDERDATA", "OrderID", order);
			if (string.IsNullOrEmpty(order.DealerOrderNumber))
				order.DealerOrderNumber = string.Format("{0}-{1:D6}", order.DealerID, order.OrderID);
			ModifyOrder(ref order);
		}

		/// <summary>
		/// Writes the order row and replaces its jobs and frames with the order's lists.
		/// </summary>
		public void ModifyOrder(ref Order order)
		{
			bd.BeginTransaction();
			try
			{
				UpdateRow("ODORDERDATA", "OrderID", order);
				DeleteDetail((long)order.OrderID);
				for (int i = 0; order.FrameList != null && i < order.FrameList.Length; i++)
					InsertRow("ODFRAMES", "FrameInternalID", order.FrameList[i], "OrderID", order.OrderID);
				for (int i = 0; order.JobList != null && i < order.JobList.Length; i++)
				{
					Job job = order.JobList[i];
					InsertRow("ODJOBS", "JobInternalID", job, "OrderID", order.OrderID);
					for (int j = 0; job.FramesJobList != null && j < job.FramesJobList.Length; j++)
						InsertRow("ODFRAMESJOB", "FramesJobInternalID", job.FramesJobList[j], "OrderID", order.OrderID);
				}
				bd.CommitTransaction();
			}
			catch
			{
				bd.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Writes the order row only (state, paid, numbers); false when it failed or there was no
		/// such order.
		/// </summary>
		public bool UpdateOrderData(ref Order order)
		{
			try
			{
				return UpdateRow("ODORDERDATA", "OrderID", order) == 1;
			}
			catch
			{
				return false;
			}
		}

		public void ChangeOrderStatus(Order order, int statusID)
		{
			bd.DoCommand("UPDATE ODORDERDATA SET StatusID = ? WHERE OrderID = ?", statusID, order.OrderID);
			order.StatusID = statusID;
		}

		public void ChangeOrderStatus(Order order, int statusID, string statusMessage)
		{
			bd.DoCommand("UPDATE ODORDERDATA SET StatusID = ?, StatusMessage = ? WHERE OrderID = ?", statusID, statusMessage, order.OrderID);
			order.StatusID = statusID;
			order.StatusMessage = statusMessage;
		}

		/// <summary>
		/// Sets the send state alone (SENDED after the upload).
		/// </summary>
		public void ChangeOrderStatus(Order order, string statusMessage)
		{
			bd.DoCommand("UPDATE ODORDERDATA SET StatusMessage = ? WHERE OrderID = ?", statusMessage, order.OrderID);
			order.StatusMessage = statusMessage;
		}

		/// <summary>
		/// The orders waiting to be sent, oldest first. Orders left in SENDING are taken only on
		/// the first scan after start (a send the program stopped); later scans leave them to the
		/// send under way. While a TPV payment is open, the order redirected to it waits.
		/// </summary>
		public Order[] GetSendOrderList(bool firststart, bool isPayingWithTPV)
		{
			return FindRows<Order>("SELECT * FROM ODORDERDATA WHERE StatusMessage = ? AND (? OR StatusID <> ?) AND (NOT ? OR StatusID <> ?) ORDER BY OrderID",
				PENDING_TO_SEND, firststart, (int)enumStatus.SENDING, isPayingWithTPV, (int)enumStatus.TPV_REDIRECTIONED);
		}

		public bool PendingOrders()
		{
			return Convert.ToInt32(bd.DoScalar("SELECT COUNT(*) FROM ODORDERDATA WHERE StatusMessage = ?", PENDING_TO_SEND)) > 0;
		}

		/// <summary>
		/// The dealer order numbers of the orders still waiting for their payment.
		/// </summary>
		public bool HasPendingOrdersToPaid(ref ArrayList dealerOrderNumbers)
		{
			dealerOrderNumbers = new ArrayList();
			foreach (Order order in GetOrdersByStatus((int)enumStatus.STATUS_NOT_PAYID))
				dealerOrderNumbers.Add(order.DealerOrderNumber);
			return dealerOrderNumbers.Count > 0;
		}

		public Order[] GetOrdersByStatus(int statusID)
		{
			return FindRows<Order>("SELECT * FROM ODORDERDATA WHERE StatusID = ? ORDER BY OrderID", statusID);
		}

		public Order[] GetAllOrders()
		{
			return FindRows<Order>("SELECT * FROM ODORDERDATA ORDER BY OrderID");
		}

		/// <summary>
		/// The order with that number (the row only); null when there is none.
		/// </summary>
		public Order FindOrderByDealerOrderNumber(string dealerOrderNumber)
		{
			return FindOrder("DealerOrderNumber", dealerOrderNumber);
		}

		/// <summary>
		/// The order read again with its jobs, frames, payment method and pick point.
		/// </summary>
		public Order GetEntireOrder(Order order)
		{
			Order entire = FindOrder("OrderID", order.OrderID);
			entire.FrameList = FindRows<Frame>("SELECT * FROM ODFRAMES WHERE OrderID = ? ORDER BY FrameInternalID", order.OrderID);
			entire.JobList = FindRows<Job>("SELECT * FROM ODJOBS WHERE OrderID = ? ORDER BY JobInternalID", order.OrderID);
			foreach (Job job in entire.JobList)
				job.FramesJobList = FindRows<FramesJob>("SELECT * FROM ODFRAMESJOB WHERE OrderID = ? AND JobInternalID = ? ORDER BY FramesJobInternalID", order.OrderID, job.JobID);
			entire.PaymentMethod = GetOrderPaymentMethod(entire);
			PickPoint[] pickPoints = FindRows<PickPoint>("SELECT * FROM ODPICKPOINTDATA WHERE PickPointInternalID = ?", entire.PickPointID);
			entire.PickPoint = pickPoints.Length > 0 ? pickPoints[0] : null;
			// the dealer the order's file names (saveIOF3 writes its data)
			Dealer[] dealers = FindRows<Dealer>("SELECT * FROM ODDEALERDATA WHERE DealerInternalID = ?", entire.DealerID);
			entire.Dealer = dealers.Length > 0 ? dealers[0] : null;
			return entire;
		}

		public PaymentMethod GetOrderPaymentMethod(Order order)
		{
			PaymentMethod[] list = FindRows<PaymentMethod>("SELECT * FROM ODPAYMENTMETHOD WHERE PaymentInternalID = ?", order.PaymentMethodID);
			return list.Length > 0 ? list[0] : null;
		}

		public string GetStatusInternalDescription(int statusID)
		{
			return ((enumStatus)statusID).ToString();
		}

		/// <summary>
		/// Deletes the order with its jobs and frames; false when there was no such order.
		/// </summary>
		public bool DeleteOrder(int orderID)
		{
			DeleteDetail(orderID);
			return bd.DoCommand("DELETE FROM ODORDERDATA WHERE OrderID = ?", orderID) == 1;
		}

		private void DeleteDetail(long orderID)
		{
			bd.DoCommand("DELETE FROM ODFRAMESJOB WHERE OrderID = ?", orderID);
			bd.DoCommand("DELETE FROM ODJOBS WHERE OrderID = ?", orderID);
			bd.DoCommand("DELETE FROM ODFRAMES WHERE OrderID = ?", orderID);
		}

		private Order FindOrder(string column, object value)
		{
			Order[] list = FindRows<Order>("SELECT * FROM ODORDERDATA WHERE " + column + " = ?", value);
			return list.Length > 0 ? list[0] : null;
		}
	}
}
