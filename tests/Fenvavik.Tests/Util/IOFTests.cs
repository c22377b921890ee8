/*
 * Builds an IOF3 order in memory with one frame, and one album job holding a print and a product
 * option. It saves the order to a temp file with IOF3Manager.Save and loads it back. The test then
 * checks that a value at each level survives the round trip.
 */
using System.IO;
using fenvavik.utils.IOF;
using fenvavik.utils.IOF3;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class IOFTests
	{
		[Fact]
		public void OrderFileKeepsItsFramesJobsPrintsAndOptions()
		{
			IOF3 iof = new IOF3();
			iof.OrderData.DealerOrderNumber = "D-0042";
			iof.CustomerData.DeliveryData.DeliveryMethod = "PICK";
			Frame frame = new Frame();
			frame.Number = 1;
			frame.ImageName = "foto1.jpg";
			iof.OrderData.AddFrame(frame);
			Job job = new Job();
			job.JobNumber = 1;
			job.FrameWork.WorkType = "ALBUM";
			job.FrameWork.ALBUM.Quantity = 2;
			Print print = new Print();
			print.FrameID = 1;
			print.PrintsRequested = 3;
			job.PrintList.Add(print);
			SelectedOption option = new SelectedOption();
			option.Code = "COVER";
			option.Selection = "Piel";
			// Product options are an ArrayList of SelectedOption, so the read-back value has to be
			// cast.
			job.FrameWork.ProductOptions = new System.Collections.ArrayList { option };
			iof.OrderData.AddJob(job);

			string file = Path.GetTempFileName();
			try
			{
				IOF3Manager.Save(file, iof, false);
				IOF3 read = IOF3Manager.Load(file);
				Assert.Equal("D-0042", read.OrderData.DealerOrderNumber);
				Assert.Equal("PICK", read.CustomerData.DeliveryData.DeliveryMethod);
				Assert.Equal("foto1.jpg", ((Frame)read.OrderData.FrameList[0]).ImageName);
				Job readJob = (Job)read.OrderData.JobList[0];
				Assert.Equal(2, readJob.FrameWork.ALBUM.Quantity);
				// PrintsRequested comes back as an unsigned value, hence 3u.
				Assert.Equal(3u, ((Print)readJob.PrintList[0]).PrintsRequested);
				Assert.Equal("Piel", ((SelectedOption)readJob.FrameWork.ProductOptions[0]).Selection);
			}
			finally { File.Delete(file); }
		}
	}
}
