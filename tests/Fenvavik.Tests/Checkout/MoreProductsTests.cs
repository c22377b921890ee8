/*
 * These tests cover the more-products controller, which lists the order's jobs in a grid and
 * raises events for edit, empty cart and upselling. Products builds the controller from the test
 * data folder's localization file and a message box controller loaded from its appearance file, so
 * buttons are found by their localized text. Each test hosts the control in a shown form before
 * assigning an order. Rows are chosen with Select, and button clicks act on the selected row.
 */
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
	/// removed (the question answered OK), and a read-only order offers neither; the cart is
	/// emptied; an album job is offered the catalog's album (upselling).
	/// </summary>
	public class MoreProductsTests
	{
		/// <summary>
		/// Job 1 is a print of 10 at 5 and uses the only frame. Job 2 is an album at 20 with no
		/// frames and product code ALB20, which matches the catalogue album in the upselling test.
		/// Repricing job 2 to quantity 2 gives 5 + 40 = 45.
		/// </summary>
		static Order Cart()
		{
			return new Order
			{
				DealerOrderNumber = "1-4001",
				FrameList = new[] { new Frame { FrameID = 1 } },
				JobList = new[]
				{
					new Job { JobID = 1, WorkType = "PRINT", PrintsRequested = 10, JobQuantity = 10, LocalProductCodeDescription = "10x15", JobPriceAmount = 5, FramesJobList = new[] { new FramesJob { FrameInternalID = 1 } } },
					new Job { JobID = 2, WorkType = "ALBUM", LocalProductCode = "ALB20", JobQuantity = 1, LocalProductCodeDescription = "Album 20x20", JobPriceAmount = 20, FramesJobList = new FramesJob[0] },
				}
			};
		}

		/// <summary>
		/// The search looks only two levels deep, at the view's children and their children. Single
		/// throws when no button or more than one button has the text.
		/// </summary>
		static Button Button(Control view, string text)
		{
			return view.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == text);
		}

		/// <summary>
		/// The selection is cleared first so that exactly one row ends up selected. The JobId cell
		/// is converted so it compares with the ulong job ID.
		/// </summary>
		static void Select(UltraGrid grid, ulong jobId)
		{
			grid.Selected.Rows.Clear();
			grid.Rows.Single(r => Convert.ToUInt64(r.Cells["JobId"].Value) == jobId).Selected = true;
		}

		static iDeskMoreProductsControllerNew Products()
		{
			iDeskMessageBoxControllerNew messages = new iDeskMessageBoxControllerNew("",
				(iDeskMessageBoxAppearanceNew)UiTestHelper.LoadAppearance("Config/MessageBoxes/MessageBoxConfig.xml", typeof(iDeskMessageBoxAppearanceNew)));
			// The dictionary loads the ImageDesk section of the localization file, which supplies
			// texts such as "Edit" and "Remove". The format appends " EUR" to two-decimal amounts.
			return new iDeskMoreProductsControllerNew("", new DiccionarioPlus("ImageDesk").LoadSection(System.IO.Path.Combine(UiTestHelper.DataFolder, "Config", "Localization", "Localization.xml")), null, "{0:0.00} EUR", messages);
		}

		[Fact]
		public void TheJobsAreListedEditedAndRemoved()
		{
			iDeskMoreProductsControllerNew products = Products();
			using (Form host = new Form())
			{
				host.Controls.Add(products.Control);
				host.Show();
				Order order = Cart();
				products.Order = order;
				iDeskMoreProducts view = (iDeskMoreProducts)products.Control;
				Assert.Equal(2, view.dgCart.Rows.Count);
				// the prices in the shop's currency; a print job shows no unit price
				Assert.Equal(new[] { "", "20.00 EUR" }, view.dgCart.Rows.Select(r => r.Cells["Price"].Text).ToArray());

				// The edit button only raises EditJobClick with the selected row's job ID, here 2.
				ulong edited = 0;
				products.EditJobClick += delegate(object sender, ulong jobID) { edited = jobID; };
				Select(view.dgCart, 2);
				Button(view, "Edit").PerformClick();
				Assert.Equal(2UL, edited);
				// a new quantity reprices the job, and the footer sums it
				view.dgCart.Rows[1].Cells["Quantity"].Value = 2;
				Assert.Equal(40, order.JobList[1].JobPriceAmount);
				Assert.Equal("Total price: 45.00 EUR", view.dgCart.Rows.SummaryValues[0].SummaryText);

				// Removing a job asks a question first. The handler answers OK so the removal goes
				// ahead, and it is registered before the click.
				UiTestHelper.WhenModalShows(modal => modal.DialogResult = DialogResult.OK);
				Select(view.dgCart, 1);
				Button(view, "Remove").PerformClick();
				// Removing job 1 also drops frame 1, which only that job used. The order price
				// falls to job 2's 40.
				Assert.Equal(new ulong[] { 2 }, order.JobList.Select(j => j.JobID).ToArray());
				Assert.Empty(order.FrameList);
				Assert.Equal(40, order.OrderPriceAmount);
				Assert.Equal(1, view.dgCart.Rows.Count);
				// the footer sums the rows left, in the shop's currency
				Assert.Equal("Total price: 40.00 EUR", view.dgCart.Rows.SummaryValues[0].SummaryText);

				// Once the controller is read-only, the remove button is hidden.
				products.ReadOnly = true;
				Assert.False(Button(view, "Remove").Visible);
			}
		}

		[Fact]
		public void TheCartIsEmptiedOnlyWhenItHoldsJobs()
		{
			iDeskMoreProductsControllerNew products = Products();
			using (Form host = new Form())
			{
				host.Controls.Add(products.Control);
				host.Show();
				// With an empty job list the empty-cart button is hidden. After an order with jobs
				// is assigned, the click raises EmptyCartClick, which is all the test checks.
				products.Order = new Order { JobList = new Job[0] };
				Control view = products.Control;
				Assert.False(Button(view, "Empty the cart").Visible);

				products.Order = Cart();
				bool emptied = false;
				products.EmptyCartClick += delegate { emptied = true; };
				Button(view, "Empty the cart").PerformClick();
				Assert.True(emptied);
			}
		}

		[Fact]
		public void AnAlbumJobIsOfferedTheCatalogsAlbum()
		{
			iDeskMoreProductsControllerNew products = Products();
			using (Form host = new Form())
			{
				host.Controls.Add(products.Control);
				host.Show();
				// the catalogue's row keeps its template relative to the catalogue folder; the program's list, the full path
				fenvavik.ProductModel.Products.Album album = new fenvavik.ProductModel.Products.Album { CodigoProducto = "ALB20", Nombre = "Album", Path = "\\Albums\\A20.tpl" };
				// The album is inserted into a fresh test database under its catalogue-relative
				// path. Only after that does the in-memory object get the "/catalogue" prefix, so
				// the database row and the list passed to setColecciones differ in path.
				products.Database = Fenvavik.Tests.Database.TestDatabase.Create();
				new fenvavik.PRBDManager.Albums.AlbumControl(products.Database).insertAccess(ref album, 1, false);
				album.Path = "/catalogue" + album.Path;
				// The list holds an ALB30 album and the ALB20 one; job 2's product code ALB20
				// selects the second.
				products.setColecciones(null, new[] { new fenvavik.ProductModel.Products.Album { CodigoProducto = "ALB30" }, album }, null, null, null, true);
				products.Order = Cart();
				iDeskMoreProducts view = (iDeskMoreProducts)products.Control;
				ulong offeredJob = 0;
				fenvavik.ProductModel.Products.Album offered = null;
				products.UpsellingClick += delegate(object sender, ulong jobID, fenvavik.ProductModel.Products.Album a) { offeredJob = jobID; offered = a; };

				Select(view.dgCart, 1);
				Button(view, "Make it an album").PerformClick();
				// For the print job, offered stays null: no album is handed over.
				Assert.Null(offered);

				Select(view.dgCart, 2);
				Button(view, "Make it an album").PerformClick();
				Assert.Equal(2UL, offeredJob);
				// The offered album carries the path stored in the database, not the prefixed path
				// from the list.
				Assert.Equal("\\Albums\\A20.tpl", offered.Path);
			}
		}
	}
}
