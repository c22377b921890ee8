/*
 * Checks that OrderCheckerForm.Check reports each fault of a hand-built order and loads the order
 * into its data set. The order has a customer ID with no customer, one frame whose image file is
 * missing, and a frame-job that points at a frame that does not exist. Check shows a modal window
 * and blocks until it closes. So a callback is queued first through UiTestHelper.WhenModalShows.
 * The callback reads the window's private message list and data set by reflection, then closes the
 * window so Check returns and the asserts can run.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Data;
using fenvavik.OrderModel;
using Xunit;

namespace Fenvavik.Tests.CommonUI
{
	public class OrderCheckerTests
	{
		[Fact]
		public void CheckShowsTheOrdersFaultsAndItsTables()
		{
			// A random folder name keeps runs apart, and the order's IOFPath points at it so that
			// image files are looked up here.
			string folder = Path.Combine(Path.GetTempPath(), "orderchecker-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			using (Bitmap bitmap = new Bitmap(300, 200))
				bitmap.Save(Path.Combine(folder, "foto1.png"), ImageFormat.Png);

			// CustomerID is 4 but Customer stays null, which produces both Customer messages
			// expected below.
			Order order = new Order { OrderID = 7, DealerID = 3, Dealer = new Dealer { DealerInternalID = 3 }, CustomerID = 4, NumberOfFrames = 2, NumberOfJobs = 1, IOFPath = folder };
			// Frame 1 names the PNG saved above, and frame 2 names a file that is never written.
			// That gives the FrameList fault, and later a null Image for frame 2.
			order.FrameList = new[] { new Frame { FrameID = 1, OrderID = 7, ImageID = "foto1.png" }, new Frame { FrameID = 2, OrderID = 7, ImageID = "falta.jpg" } };
			// The second frame-job refers to frame 9, which is not in FrameList and gives the
			// FramesJobList message.
			order.JobList = new[] { new Job { JobID = 11, OrderID = 7, FramesJobList = new[] {
				new FramesJob { JobInternalID = 11, FrameInternalID = 1 }, new FramesJob { JobInternalID = 11, FrameInternalID = 9 } } } };

			List<string> messages = new List<string>();
			DataSetOrder shown = null;
			// This must be queued before Check, because Check does not return until the modal
			// window is closed, and the callback is what closes it.
			UiTestHelper.WhenModalShows(form =>
			{
				foreach (ListViewItem item in ((ListView)Field(form, "lvMessages")).Items)
					messages.Add(item.Text);
				shown = (DataSetOrder)Field(form, "dsOrder");
				form.Close();
			});

			OrderCheckerForm.Check(order, false, false);

			// The messages are compared in order, so the checker is expected to report customer,
			// frames, then frame-jobs.
			Assert.Equal(new[] {
				"El campo Customer es NULL",
				"Error campo Customer: CustomerID es distinto de cero pero el campo Customer es null.",
				"Error FrameList: No existe el fichero de la imagen " + Path.Combine(folder, "falta.jpg"),
				"Error FramesJobList: El FrameJob[9] no existe en la lista de frames" }, messages);
			Assert.Equal(7, shown.ODORDERDATA[0].OrderID);
			Assert.Equal(1, shown.ODDEALERDATA.Rows.Count);
			// With no customer object, no customer row is written.
			Assert.Equal(0, shown.ODCUSTOMERDATA.Count);
			// Frame 2 still gets a row even though its file is missing. Only its Image column is
			// left null.
			Assert.Equal(2, shown.ODFRAMES.Count);
			Assert.False(shown.ODFRAMES.FindByFrameID(1).IsImageNull());
			Assert.True(shown.ODFRAMES.FindByFrameID(2).IsImageNull());
			Assert.Equal(11, ((DataSetOrder.ODJOBSRow)shown.ODJOBS.Rows[0]).JobID);
			// The frame-job row for frame 1 carries the same image as the frame row itself.
			Assert.Equal(shown.ODFRAMES.FindByFrameID(1).Image, ((DataSetOrder.ODFRAMESJOBRow)shown.ODFRAMESJOB.Rows[0]).Image);
			Assert.Equal(2, shown.ODFRAMESJOB.Count);
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Reads a non-public instance field of OrderCheckerForm. If the name matches no field,
		/// GetField returns null and the GetValue call throws.
		/// </summary>
		static object Field(Form form, string name)
		{
			return typeof(OrderCheckerForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}
	}
}
