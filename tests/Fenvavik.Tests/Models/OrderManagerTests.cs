/*
 * Writes orders to temporary files with OrderManager.saveIOF3 and reads them back with loadIOF3,
 * and checks purgue and purgue2. NewOrder builds an order with two frames and one print job whose
 * entries point at the frames in reverse order. If prints were mapped by position instead of by
 * FrameInternalID, the FrameID values read back would be wrong. Each file test deletes its
 * temporary file in finally, whether or not the asserts pass.
 */
using System.IO;
using fenvavik.OrderModel;
using Xunit;
using OrderManager = fenvavik.OrderManager.OrderManager;

namespace Fenvavik.Tests.Models
{
	public class OrderManagerTests
	{
		/// <summary>
		/// The frames have FrameID 100 and 101 with FrameNumber 1 and 2. The job's first entry
		/// refers to 101 (3 prints, FILL) and its second to 100 (1 print, BESTFIT).
		/// </summary>
		static Order NewOrder()
		{
			Order order = new Order();
			order.OrderID = 12;
			order.DealerOrderNumber = "D-12";
			order.PickOrSend = "PICK";
			order.Dealer = new Dealer();
			order.Dealer.DealerID = "DL1";
			order.Dealer.DealerCompanyName = "Foto Sol";
			order.Customer = new Customer();
			order.Customer.CustomerID = "C7";
			order.Customer.CustomerFirstName = "Ana";
			order.Customer.CustomerLastName = "Ruiz";
			order.FrameList = new Frame[] { new Frame(), new Frame() };
			order.FrameList[0].FrameID = 100; order.FrameList[0].FrameNumber = 1; order.FrameList[0].ImageID = "a.jpg";
			order.FrameList[1].FrameID = 101; order.FrameList[1].FrameNumber = 2; order.FrameList[1].ImageID = "b.jpg";
			Job job = new Job();
			job.WorkType = "PRINT";
			job.LocalProductCode = "10x15";
			job.JobPriceAmount = 1.5;
			job.FramesJobList = new FramesJob[] { new FramesJob(), new FramesJob() };
			job.FramesJobList[0].FrameInternalID = 101; job.FramesJobList[0].PrintsRequested = 3; job.FramesJobList[0].ProductAdjust = "FILL";
			job.FramesJobList[1].FrameInternalID = 100; job.FramesJobList[1].PrintsRequested = 1; job.FramesJobList[1].ProductAdjust = "BESTFIT";
			order.JobList = new Job[] { job };
			return order;
		}

		[Fact]
		public void SaveIOF3ThenLoadIOF3KeepsJobsFramesAndCustomer()
		{
			string file = Path.GetTempFileName();
			try
			{
				OrderManager.saveIOF3(file, NewOrder(), "iDesk", "1.0.0.0");
				fenvavik.utils.IOF3.IOF3 iof = OrderManager.loadIOF3(file, null, false);

				Assert.Equal("Ana", iof.CustomerData.FirstName);
				Assert.Equal("Ruiz", iof.CustomerData.LastName);
				Assert.Equal("PICK", iof.CustomerData.DeliveryData.DeliveryMethod);
				// NumberOfFrames is unsigned, so the expected count is written as 2u;
				// FrameList.Count is a plain int.
				Assert.Equal(2u, iof.OrderData.NumberOfFrames);
				Assert.Equal(2, iof.OrderData.FrameList.Count);
				Assert.Equal("b.jpg", ((fenvavik.utils.IOF.Frame)iof.OrderData.FrameList[1]).ImageID);
				Assert.Single(iof.OrderData.JobList);
				fenvavik.utils.IOF.Job job = (fenvavik.utils.IOF.Job)iof.OrderData.JobList[0];
				Assert.Equal("10x15", job.FrameWork.LocalProductCode);
				Assert.Equal(2, job.PrintList.Count);
				// A print names its frame by the frame's number, found through FrameInternalID.
				fenvavik.utils.IOF.Print first = (fenvavik.utils.IOF.Print)job.PrintList[0];
				// The first print refers to FrameInternalID 101, whose FrameNumber is 2, so its
				// FrameID is 2. The second print refers to 100, which gives 1.
				Assert.Equal(2u, first.FrameID);
				Assert.Equal(3u, first.PrintsRequested);
				Assert.Equal(1u, ((fenvavik.utils.IOF.Print)job.PrintList[1]).FrameID);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void SaveIOF3AfterPurgueNamesEachPrintsFrameByItsNumberInTheFile()
		{
			// only b.jpg (frame number 2) keeps a print, so purgue leaves it as the file's first frame
			Order order = NewOrder();
			// Only the entry for frame 101 (b.jpg) is kept, which leaves frame 100 with no prints.
			order.JobList[0].FramesJobList = new FramesJob[] { order.JobList[0].FramesJobList[0] };
			// purgue takes the order by ref, so what is saved next is the order as purgue leaves
			// it.
			OrderManager.purgue(ref order);
			string file = Path.GetTempFileName();
			try
			{
				OrderManager.saveIOF3(file, order, "iDesk", "1.0.0.0");
				fenvavik.utils.IOF3.IOF3 iof = OrderManager.loadIOF3(file, null, false);

				fenvavik.utils.IOF.Frame frame = (fenvavik.utils.IOF.Frame)Assert.Single(iof.OrderData.FrameList);
				Assert.Equal("b.jpg", frame.ImageID);
				fenvavik.utils.IOF.Job job = (fenvavik.utils.IOF.Job)iof.OrderData.JobList[0];
				// The print's FrameID must equal the number the frame carries in the file after
				// purgue, not the FrameNumber 2 it had before.
				Assert.Equal(frame.Number, ((fenvavik.utils.IOF.Print)Assert.Single(job.PrintList)).FrameID);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void Purgue2EmptiesJobAndFrameListsAndLeavesNullListsNull()
		{
			// On a built order, purgue2 returns an order whose job and frame lists are empty
			// arrays.
			Order order = OrderManager.purgue2(NewOrder());
			Assert.Empty(order.JobList);
			Assert.Empty(order.FrameList);

			Order bare = new Order();
			// On an order whose lists are null, the lists stay null instead of becoming empty
			// arrays.
			OrderManager.purgue2(bare);
			Assert.Null(bare.JobList);
			Assert.Null(bare.FrameList);
		}
	}
}
