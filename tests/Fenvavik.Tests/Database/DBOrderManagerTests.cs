/*
 * Checks DBOrderManager on a fresh database. The tests cover which orders the send scan returns by
 * status, how whole orders are read back, and deletion. NewOrder builds and stores an order, and
 * the tests then move it through statuses with ChangeOrderStatus and query with GetSendOrderList.
 */
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.ODBDManager.Orders;
using fenvavik.ODBDManager.Status;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using Xunit;

namespace Fenvavik.Tests.Database
{
	public class DBOrderManagerTests
	{
		/// <summary>
		/// Takes the next available order for dealer 12 and gives it two frames and one print job.
		/// The job asks for three prints of frame 2. AddNewOrder stores it, and the updated order
		/// comes back through ref.
		/// </summary>
		static Order NewOrder(AccessDatabase bd, DBOrderManager manager)
		{
			Order order = new OrderControl(bd).getAvailableOrder(12);
			order.FrameList = new Frame[] { new Frame { FrameID = 1, ImageID = "a.jpg" }, new Frame { FrameID = 2, ImageID = "b.jpg" } };
			order.JobList = new Job[] { new Job { JobID = 7, WorkType = "PRINT", FramesJobList = new FramesJob[] { new FramesJob { JobInternalID = 7, FrameInternalID = 2, PrintsRequested = 3 } } } };
			manager.AddNewOrder(ref order);
			return order;
		}

		[Fact]
		public void ScanFindsFinishedOrdersUntilTheyAreSent()
		{
			AccessDatabase bd = TestDatabase.Create();
			DBOrderManager manager = new DBOrderManager(bd);
			Order order = NewOrder(bd, manager);
			NewOrder(bd, manager);
			// Two newly added orders are not yet due to be sent.
			Assert.Empty(manager.GetSendOrderList(true, false));

			manager.ChangeOrderStatus(order, (int)enumStatus.STATUS_PAYID, "PENDINGTOSEND");
			Order[] pending = manager.GetSendOrderList(true, false);
			Assert.Single(pending);
			// The dealer order number is the dealer ID, a dash and the order ID padded to six
			// digits. For example, order 5 gives "12-000005".
			Assert.Equal("12-" + order.OrderID.ToString("D6"), pending[0].DealerOrderNumber);

			// The scan returns the order header, and GetEntireOrder loads its frames and jobs.
			Order entire = manager.GetEntireOrder(pending[0]);
			Assert.Equal(2, entire.FrameList.Length);
			Assert.Equal(3, entire.JobList[0].FramesJobList[0].PrintsRequested);

			// Once marked SENDED, the order no longer appears in the scan.
			manager.ChangeOrderStatus(order, "SENDED");
			Assert.Empty(manager.GetSendOrderList(false, false));
		}

		[Fact]
		public void SendingOrdersAreTakenOnlyOnTheFirstScanAndTpvOrdersWaitForThePayment()
		{
			AccessDatabase bd = TestDatabase.Create();
			DBOrderManager manager = new DBOrderManager(bd);
			manager.ChangeOrderStatus(NewOrder(bd, manager), (int)enumStatus.SENDING, "PENDINGTOSEND");
			manager.ChangeOrderStatus(NewOrder(bd, manager), (int)enumStatus.TPV_REDIRECTIONED, "PENDINGTOSEND");

			// With the first argument true, both the SENDING and the TPV_REDIRECTIONED order are
			// returned.
			Assert.Equal(2, manager.GetSendOrderList(true, false).Length);
			// With it false, only one of the two remains.
			Assert.Single(manager.GetSendOrderList(false, false));
			// With the second argument also true, neither is returned.
			Assert.Empty(manager.GetSendOrderList(false, true));
		}

		[Fact]
		public void DeleteOrderRemovesItFromTheHistory()
		{
			AccessDatabase bd = TestDatabase.Create();
			DBOrderManager manager = new DBOrderManager(bd);
			Order order = NewOrder(bd, manager);

			// The first delete finds the order and returns true. The order can then no longer be
			// found by its number, and a second delete returns false.
			Assert.True(manager.DeleteOrder((int)order.OrderID));
			Assert.Null(manager.FindOrderByDealerOrderNumber(order.DealerOrderNumber));
			Assert.False(manager.DeleteOrder((int)order.OrderID));
		}
	}
}
