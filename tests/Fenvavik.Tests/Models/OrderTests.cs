/*
 * Checks that Order's copy constructor gives an order with its own jobs and frames, and that
 * ActualizaOrderPriceAmount adds up job prices.
 */
using fenvavik.OrderModel;
using Xunit;

namespace Fenvavik.Tests.Models
{
	public class OrderTests
	{
		/// <summary>
		/// Each job gets one FramesJob so that a change to a copy's frame entry can be checked
		/// against the original.
		/// </summary>
		static Job NewJob(double amount, int status)
		{
			Job job = new Job();
			job.JobPriceAmount = amount;
			job.StatusID = status;
			job.FramesJobList = new FramesJob[] { new FramesJob() };
			return job;
		}

		[Fact]
		public void CopyOfAnOrderHasItsOwnJobsAndFrames()
		{
			Order order = new Order();
			order.DealerOrderNumber = "D-1";
			order.Customer = new Customer();
			order.JobList = new Job[] { NewJob(4, 0) };
			order.FrameList = new Frame[] { new Frame() };

			// The copy shares Customer with the original, but changing its job list, its frame
			// entries or its frames leaves the original untouched.
			Order copy = new Order(order);
			copy.JobList[0].FramesJobList[0].PrintsRequested = 9;
			copy.JobList = new Job[0];
			copy.FrameList[0].ImageID = "x.jpg";

			Assert.Equal("D-1", copy.DealerOrderNumber);
			Assert.Same(order.Customer, copy.Customer);
			Assert.Single(order.JobList);
			Assert.Equal(0, order.JobList[0].FramesJobList[0].PrintsRequested);
			Assert.Null(order.FrameList[0].ImageID);
		}

		[Fact]
		public void ActualizaOrderPriceAmountSumsTheJobsThatAreNotCancelled()
		{
			Order order = new Order();
			// Jobs of 4 and 2.5 count and the cancelled job of 10 does not, so the total is 6.5.
			// Status 1 still counts.
			order.JobList = new Job[] { NewJob(4, 0), NewJob(2.5, 1), NewJob(10, (int)Job.enumOrderStatus.ORDERSTATUS_CANCEL) };
			order.ActualizaOrderPriceAmount();
			Assert.Equal(6.5, order.OrderPriceAmount);
		}
	}
}
