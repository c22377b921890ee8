using System;
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The products of the order as the program lists them before the cart: a job is edited or
	/// removed (the question answered OK), and a read-only order offers neither.
	/// </summary>
	public class MoreProductsTests
	{
		static Order Cart()
		{
			return new Order
			{
				DealerOrderNumber = "1-4001",
				JobList = new[]
				{
					new Job { JobID = 1, WorkType = "PRINT", PrintsRequested = 10, JobQuantity = 10, LocalProductCodeDescription = "10x15", JobPriceAmount = 5, FramesJobList = new FramesJob[0] },
					new Job { JobID = 2, WorkType = "ALBUM", JobQuantity = 1, LocalProductCodeDescription = "Album 20x20", JobPriceAmount = 20, FramesJobList = new FramesJob[0] },
				}
			};
		}

		static Button Button(Control view, string text)
		{
			return view.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == text);
		}

		static void Select(UltraGrid grid, ulong jobId)
		{
			grid.Selected.Rows.Clear();
			grid.Rows.Single(r => Convert.ToUInt64(r.Cells["JobId"].Value) == jobId).Selected = true;
		}

		[Fact]
		public void TheJobsAreListedEditedAndRemoved()
		{
			iDeskMessageBoxControllerNew messages = new iDeskMessageBoxControllerNew("",
				(iDeskMessageBoxAppearanceNew)UiTestHelper.LoadAppearance("Config/MessageBoxes/MessageBoxConfig.xml", typeof(iDeskMessageBoxAppearanceNew)));
			iDeskMoreProductsControllerNew products = new iDeskMoreProductsControllerNew("", new DiccionarioPlus(), null, "{0:0.00}", messages);
			using (Form host = new Form())
			{
				host.Controls.Add(products.Control);
				host.Show();
				Order order = Cart();
				products.Order = order;
				iDeskMoreProducts view = (iDeskMoreProducts)products.Control;
				Assert.Equal(2, view.dgCart.Rows.Count);

				ulong edited = 0;
				products.EditJobClick += delegate(object sender, ulong jobID) { edited = jobID; };
				Select(view.dgCart, 2);
				Button(view, "MoreProductsEditJob").PerformClick();
				Assert.Equal(2UL, edited);

				UiTestHelper.WhenModalShows(modal => modal.DialogResult = DialogResult.OK);
				Select(view.dgCart, 1);
				Button(view, "MoreProductsRemoveJob").PerformClick();
				Assert.Equal(new ulong[] { 2 }, order.JobList.Select(j => j.JobID).ToArray());
				Assert.Equal(20, order.OrderPriceAmount);
				Assert.Equal(1, view.dgCart.Rows.Count);

				products.ReadOnly = true;
				Assert.False(Button(view, "MoreProductsRemoveJob").Visible);
			}
		}
	}
}
