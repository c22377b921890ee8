/*
 * Drives the print order screen the way a user would and checks the prints, labels and order it
 * produces. Each test builds a fresh PrintsScreen, adds photos by simulated double-clicks, and
 * clicks tiles and buttons or calls non-public handlers through reflection. It then asserts on the
 * print elements, sorted by when they were added, on label text, and on the Order's job and frame
 * lists. Any step that opens a dialog is preceded by AnswerModals, so dialogs close with OK. The
 * fixture's prices are 10x15 at 0.30, 13x18 at 0.50 and glossy 10x15 at 0.35, all shown with the
 * "{0:0.00} EUR" format.
 */
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Fenvavik.Tests.Prints
{
	public class PrintOrderTests
	{
		[Fact]
		public void PhotosAddedBecomePrintsOfTheSelectedSize()
		{
			// Disposing the screen waits for the photo drop threads before it closes the form and
			// deletes the temp folder, so every test keeps the screen in a using block.
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1200, 1800));

				Assert.Equal(2, screen.Elements.Length);
				// The landscape photo and the portrait photo both take the code of the size
				// selected while the screen was built, and DefaultNumberOfCopies gives each one
				// copy.
				Assert.All(screen.Elements, e => Assert.Equal("P10x15", e.producto.CodigoProducto));
				Assert.All(screen.Elements, e => Assert.Equal(1, e.Copias));
				Assert.Equal("2", screen.Label("LabelImages"));
			}
		}

		[Fact]
		public void AddAllPutsEveryPhotoOfTheListInTheOrder()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				// The paths are listed with foto10 before foto2.
				screen.Control.Paths = new[] { screen.Photo("foto10.jpg", 1800, 1200), screen.Photo("foto2.jpg", 1800, 1200) };

				PrintsScreen.Invoke(screen.Control, "OnButtonAddAll_Click", screen.Control, System.EventArgs.Empty);

				// Add-all puts foto2 before foto10, so names are ordered by the number in them;
				// plain string order would put foto10 first.
				Assert.Equal(new[] { "foto2.jpg", "foto10.jpg" }, screen.Elements.Select(e => e.idi.OriginalName));
				Assert.Equal("2", screen.Label("LabelImages"));
			}
		}

		[Fact]
		public void PhotoTooSmallForTheSizeIsRefused()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				// Answering with OK closes the refusal message for the small photo, so adding can
				// go on to the next one.
				screen.AnswerModals(DialogResult.OK);
				// 10x15 at the 100 dpi floor takes 598 x 402 pixels
				screen.AddPhotos(screen.Photo("small.jpg", 590, 400), screen.Photo("enough.jpg", 600, 410));

				// 590 is short of 598 on the long side, while 600 x 410 clears both 598 and 402.
				Assert.Equal(new[] { "enough.jpg" }, screen.Elements.Select(e => e.idi.OriginalName));
			}
		}

		[Fact]
		public void APhotoThatCannotBeTakenIsListedAndTheOthersStillAdded()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AnswerModals(DialogResult.OK);
				screen.Control.Paths = new[] { screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1800, 1200), screen.Photo("c.jpg", 1800, 1200) };
				// Waits until every thumbnail in the picture viewer has loaded, so b.jpg is
				// already listed when its file is deleted.
				Fenvavik.Tests.IDesk.OfflineIDesk.Pump(() => ((iDeskPrintControlNew)screen.Control.Control).ctrlSelectPicturesViewer.GetAllFiles().All(p => p.Bitmap != null));
				// b.jpg is shown in the list but gone from the disk (the card was taken out) when all are added
				System.IO.File.Delete(System.IO.Path.Combine(screen.Folder, "b.jpg"));

				// Add-all skips the missing file and still adds a.jpg and c.jpg; the single add
				// that follows shows the screen still works afterwards.
				PrintsScreen.Invoke(screen.Control, "OnButtonAddAll_Click", screen.Control, System.EventArgs.Empty);
				screen.AddPhotos(screen.Photo("d.jpg", 1800, 1200));

				Assert.Equal(new[] { "a.jpg", "c.jpg", "d.jpg" }, screen.Elements.Select(e => e.idi.OriginalName));
				// The message box recorded by AnswerModals names the photo that could not be
				// taken.
				Assert.Contains(screen.Modals, m => m.Controls.Find("lblMessage", true).Any(l => l.Text.Contains("b.jpg")));
			}
		}

		[Fact]
		public void CopiesPerPhotoAndForAllArePricedPerSizeAndInTotal()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AnswerModals(DialogResult.OK);
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1800, 1200));

				// 3 copies of the first photo: 4 copies of 10x15 at 0.30
				PrintsScreen.Field<UltraNumericEditor>(PrintsScreen.Toolbar(screen.Elements[0]), "numCopias").Value = 3;
				Assert.Equal(new[] { 3, 1 }, screen.Elements.Select(e => e.Copias));
				Assert.Equal("4", screen.Label("LabelCopiasJob"));
				// 4 copies at 0.30 give 1.20.
				Assert.Equal("1.20 EUR", screen.Label("LabelPriceJob"));

				// 2 copies of every photo
				((UltraNumericEditor)screen.Control.Control.Controls.Find("Copies", true)[0]).Value = 2;
				((Button)screen.Control.Control.Controls.Find("btnAddCopies", true)[0]).PerformClick();
				// The copies for all photos replace each print's count instead of adding to it: 3
				// becomes 2, and 2 + 2 = 4 copies keeps the line at 1.20.
				Assert.Equal(new[] { 2, 2 }, screen.Elements.Select(e => e.Copias));
				Assert.Equal("1.20 EUR", screen.Label("LabelPriceJob"));

				// a photo of 13x18 at 0.50: its own line, and the total of both sizes
				PrintsScreen.Click(PrintsScreen.Tile(screen.Control.Control.Controls.Find("pnlProducts", true)[0], "13x18"));
				screen.AddPhotos(screen.Photo("c.jpg", 1800, 1200));
				Assert.Equal("P13x18", screen.Elements[2].producto.CodigoProducto);
				Assert.Equal("0.50 EUR", screen.Label("LabelPriceJob"));
				// The total adds both sizes: 1.20 + 0.50 = 1.70.
				Assert.Equal("1.70 EUR", screen.Label("LabelPrice"));
			}
		}

		[Fact]
		public void PlusAndMinusOnThePrintAddAndTakeOneCopy()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200));
				PrintElementToolbarCtrl toolbar = PrintsScreen.Toolbar(screen.Elements[0]);

				// The handlers are non-public, so they are called through reflection with the
				// EventArgs signature.
				PrintsScreen.Invoke(toolbar.imaxAñadir, "OnClick", System.EventArgs.Empty);
				Assert.Equal(2, screen.Elements[0].Copias);
				Assert.Equal("2", screen.Label("LabelCopiasJob"));

				PrintsScreen.Invoke(toolbar.imaxQuitar, "OnClick", System.EventArgs.Empty);
				Assert.Equal(1, screen.Elements[0].Copias);
				Assert.Equal("1", screen.Label("LabelCopiasJob"));
			}
		}

		[Fact]
		public void PaperChosenMovesThePrintsOfTheSizeToIt()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1800, 1200));

				// The Glossy paper tile in PanelPrintType maps the 10x15 prints to P10x15G, which
				// has the same description and paper id 4.
				PrintsScreen.Click(PrintsScreen.Tile(((iDeskPrintControlNew)screen.Control.Control).PanelPrintType, "Glossy"));

				Assert.All(screen.Elements, e => Assert.Equal("P10x15G", e.producto.CodigoProducto));
				// 2 prints of glossy 10x15 at 0.35 give 0.70.
				Assert.Equal("0.70 EUR", screen.Label("LabelPriceJob"));
			}
		}

		[Fact]
		public void PhotoRemovedLeavesTheOrderAndTheTotals()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1800, 1200));

				((Button)PrintsScreen.Toolbar(screen.Elements[0]).Controls.Find("btnDescartar", true)[0]).PerformClick();

				Assert.Equal(new[] { "b.jpg" }, screen.Elements.Select(e => e.idi.OriginalName));
				Assert.Equal("1", screen.Label("LabelImages"));
				// One print of 10x15 at 0.30 remains after the discard.
				Assert.Equal("0.30 EUR", screen.Label("LabelPrice"));
			}
		}

		[Fact]
		public void OrderConfirmedRendersThePrintsAndOffersTheAlbum()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				// 10x15 prints of 1 to 10 photos are offered as an album
				fenvavik.ProductModel.Products.Print print = (fenvavik.ProductModel.Products.Print)screen.Prints["P10x15"];
				print.AlbumCode = "ALB20";
				print.AlbumMinImagesUpsell = 1;
				print.AlbumMaxImagesUpsell = 10;
				System.IO.File.WriteAllText(System.IO.Path.Combine(screen.Folder, "upselling.html"), "<html><body>Album</body></html>");
				// The upselling page is a local file URI, so the popup loads it without network
				// access.
				screen.SoftwareConfig.IDesk.Upselling.UrlOnLine = new System.Uri(System.IO.Path.Combine(screen.Folder, "upselling.html")).AbsoluteUri;
				int confirmed = 0;
				// ButtonRight1 is raised only when the order is confirmed, so the counter shows
				// whether confirmation happened.
				screen.Control.ButtonRight1 += delegate { confirmed++; };
				screen.AnswerModals(DialogResult.OK);
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1800, 1200));

				((Button)screen.Control.Control.Controls.Find("btnRight1", true)[0]).PerformClick();

				Assert.Equal(1, confirmed);
				// 2 photos fall in the album's range of 1 to 10 images, so the upselling popup is
				// shown.
				Assert.Contains(screen.Modals, m => m is UpsellingPopup);
				fenvavik.OrderModel.Job job = screen.Control.Order.JobList.Single();
				Assert.Equal("P10x15", job.LocalProductCode);
				Assert.Equal(2, job.PrintsRequested);
				// Each print is rendered as a .jpg next to its idi.FilePath.
				Assert.All(screen.Elements, e => Assert.True(System.IO.File.Exists(System.IO.Path.ChangeExtension(e.idi.FilePath, ".jpg"))));
			}
		}

		[Fact]
		public void ABracketWithNoUpperBoundIsConfirmedAndPricedPerCopy()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				// 10x15 billed in brackets, the first (and only) one with 0 as its upper bound
				PrintsScreen.Field<System.Collections.Hashtable>(screen.Control, "prices")["P10x15"] = new[] { new fenvavik.ProductModel.Price { PriceFrom = 1, PriceTo = 0, PriceValue = "0.30", PriceNumericalValue = 0.30m, BillingMode = fenvavik.ProductModel.enumBilling.Ranges } };
				int confirmed = 0;
				screen.Control.ButtonRight1 += delegate { confirmed++; };
				screen.AnswerModals(DialogResult.OK);
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200), screen.Photo("b.jpg", 1800, 1200));

				((Button)screen.Control.Control.Controls.Find("btnRight1", true)[0]).PerformClick();

				Assert.Equal(1, confirmed);
				// With only the open-ended bracket, 2 copies at 0.30 give 0.60; the last argument
				// compares to 6 decimal places.
				Assert.Equal(0.60, screen.Control.Order.JobList.Single().JobPriceAmount, 6);
			}
		}

		[Fact]
		public void APrintWhoseEditsFailIsNotConfirmedWithTheUneditedPhoto()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				int confirmed = 0;
				screen.Control.ButtonRight1 += delegate { confirmed++; };
				screen.AnswerModals(DialogResult.OK);
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200));
				// a crop marked outside the picture: the edit cannot be made
				screen.Elements[0].EditCommands = new System.Collections.ArrayList { new fenvavik.utils.Image.ImageEdit.Crop(new System.Drawing.Rectangle(30, 30, 5, 5), 20, 10) };

				((Button)screen.Control.Control.Controls.Find("btnRight1", true)[0]).PerformClick();

				// The failed edit stops the confirmation: the print is flagged RenderError, and no
				// unedited .jpg is written in its place.
				Assert.Equal(0, confirmed);
				Assert.True(screen.Elements[0].RenderError);
				Assert.False(System.IO.File.Exists(System.IO.Path.ChangeExtension(screen.Elements[0].idi.FilePath, ".jpg")));
			}
		}

		[Fact]
		public void APhotoAlreadyInTheOrderIsPrintedFromItsOwnFrame()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AnswerModals(DialogResult.OK);
				screen.AddPhotos(screen.Photo("a.jpg", 1800, 1200));
				// The frame's ImageID is the print's idi.Name, which marks the photo as already in
				// the order.
				screen.Control.Order.FrameList = new[] { new fenvavik.OrderModel.Frame { FrameID = 1, FrameNumber = 1, ImageID = screen.Elements[0].idi.Name, ImageName = "a.jpg" } };
				screen.Control.Order.NumberOfFrames = 1;

				((Button)screen.Control.Control.Controls.Find("btnRight1", true)[0]).PerformClick();

				Assert.Equal(1, screen.Control.Order.FrameList.Length);
				// No second frame is added, and the job points to the existing frame by internal
				// id 1.
				Assert.Equal(1UL, screen.Control.Order.JobList.Single().FramesJobList.Single().FrameInternalID);
			}
		}

		[Fact]
		public void APortraitPhotoIsWrittenFittingThePrintsLongSide()
		{
			using (PrintsScreen screen = new PrintsScreen())
			{
				screen.AnswerModals(DialogResult.OK);
				screen.AddPhotos(screen.Photo("portrait.jpg", 1200, 1600));

				((Button)screen.Control.Control.Controls.Find("btnRight1", true)[0]).PerformClick();

				// 10x15 at 150 dpi takes 897 x 602 pixels: the photo's long side lies along the print's
				using (System.Drawing.Image written = System.Drawing.Image.FromFile(System.IO.Path.ChangeExtension(screen.Elements[0].idi.FilePath, ".jpg")))
					Assert.Equal(new System.Drawing.Size(602, 803), written.Size);
			}
		}
	}
}
