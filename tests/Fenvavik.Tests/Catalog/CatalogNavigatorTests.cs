/*
 * Drives the catalogue navigator controller against a fresh test database, sharing one
 * CatalogServers fixture across the class. Each UI test inserts products and prices, builds a
 * folder tree, loads the appearance files and hands the collections to setColecciones. It then
 * pumps the message loop with Application.DoEvents so the view settles before All<T> searches the
 * control tree. The two download tests never show a form. They watch the thumbnail downloader
 * directly, one polling for a file on disk and the other recording start events, and both stop the
 * downloader before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.Prizes;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	/// <summary>
	/// xUnit builds the CatalogServers fixture once for the class and shares it with every test
	/// here; only the miniature test touches its FTP, but anything written under the FTP root stays
	/// there for later tests.
	/// </summary>
	public class CatalogNavigatorTests : IClassFixture<CatalogServers>
	{
		readonly CatalogServers servers;

		public CatalogNavigatorTests(CatalogServers servers)
		{
			this.servers = servers;
		}

		/// <summary>
		/// Walks the control tree depth first, yielding a match before its own children, so results
		/// follow Controls order at each level. The parent passed in is never yielded, and a match
		/// is still searched inside, so nested controls of the same type are all returned.
		/// </summary>
		static IEnumerable<T> All<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T)
					yield return (T)c;
				foreach (T inner in All<T>(c))
					yield return inner;
			}
		}

		// The product catalogue: the albums folder chosen under the catalogue shows its album, choosing the album shows
		// its details with its price, and "next" carries it on as the selected product.
		[Fact]
		public void ChoosingAFolderAndAProductShowsItsDetailsAndPrice()
		{
			AccessDatabase bd = TestDatabase.Create();
			// IdCarpeta ties each product to a folder below: the album to folder 2 and the gift to
			// folder 3, so opening folder 2 should list the album alone.
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", Nombre = "Album 20x20", Descripcion = "Tapa dura", IdCarpeta = 2, MinHojas = 10 };
			new AlbumControl(bd).insertAccess(ref album, 7, true);
			Gift gift = new Gift { IDProducto = 301, CodigoProducto = "TAZA", Nombre = "Taza", IdCarpeta = 3 };
			new GiftControl(bd).insertAccess(ref gift, 7, true);
			// With the price format given to the navigator, 29.90m becomes "29.90 EUR"; the
			// expected text assumes a culture whose decimal separator is a point.
			Price price = new Price { PriceFrom = 1, PriceTo = 0, PriceNumericalValue = 29.90m, BillingMode = enumBilling.UNIT };
			new PrizeControl(bd).insertAccess(ref price, 1, album.IDProducto, true);
			// Folder 1 is the root (parent 0); folders 2 and 3 hang under it, with FolderOrder
			// putting the albums folder first.
			FolderStruct[] folders =
			{
				new FolderStruct { IdFolder = 1, IdParentFolder = 0, FolderName = "Catálogo", FolderIcon = "" },
				new FolderStruct { IdFolder = 2, IdParentFolder = 1, FolderName = "Álbumes", FolderIcon = "", FolderOrder = 1 },
				new FolderStruct { IdFolder = 3, IdParentFolder = 1, FolderName = "Regalos", FolderIcon = "", FolderOrder = 2 },
			};
			// No FTP settings are given, and UseWebService is off, whereas the miniature download
			// test turns it on together with an FTP address.
			fenvavik.iDesk.Config config = new fenvavik.iDesk.Config { UseWebService = false };
			iDeskCatalogNavigatorAppearance appearance = (iDeskCatalogNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskCatalogNavigator", "CatalogNavigatorConfig.xml"), typeof(iDeskCatalogNavigatorAppearance));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));

			// The last argument is the format the price text is built with, which gives the "29.90
			// EUR" asserted below.
			iDeskCatalogNavigatorControler navigator = new iDeskCatalogNavigatorControler(Path.Combine(UiTestHelper.DataFolder, "Img"), null, appearance, toolbar, config, bd, "{0:0.00} EUR");
			bool next = false;
			// Subscribed before any click, so the flag records whether the right-hand "next"
			// button raised the event.
			navigator.OnRight1Click += delegate { next = true; };
			// The navigator's control is hosted in a shown form so its child controls exist and
			// are laid out before the test searches for them.
			using (Form form = new Form { Size = new System.Drawing.Size(1024, 768) })
			{
				form.Controls.Add(navigator.Control);
				form.Show();
				navigator.setColecciones(folders, new[] { album }, new Composition[0], new[] { gift }, true);
				navigator.GoHome();
				navigator.Show();
				Application.DoEvents();

				// First picks the tile of folder 2 out of every folder tile in the view; it throws
				// if that folder is not on screen.
				FolderViewerControl albums = All<FolderViewerControl>(navigator.View).First(f => f.FolderData.Folder.IdFolder == 2);
				// Calls the private OnFolder_Click handler through reflection with the tile as
				// sender, as a click would. If that handler is renamed or its signature changes,
				// GetMethod returns null and this line throws.
				albums.GetType().GetMethod("OnFolder_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(albums, new object[] { albums, EventArgs.Empty });
				Application.DoEvents();
				ProductViewerControl[] shown = All<ProductViewerControl>(navigator.View).ToArray();
				// Only the album code appears, so the gift kept in folder 3 is not shown while
				// folder 2 is open.
				Assert.Equal(new[] { "A20x20" }, shown.Select(p => p.Product.CodigoProducto).ToArray());

				shown[0].SelectMe();
				Application.DoEvents();
				// Single also proves there is exactly one details panel after the selection.
				ProductInfoControl details = All<ProductInfoControl>(navigator.View).Single();
				// Assert.Same requires the very instance handed to setColecciones, not an equal
				// copy read from the database.
				Assert.Same(album, details.Product);
				Assert.Equal("29.90 EUR", details.Price);
				Assert.Equal("A20x20", navigator.SelectedProduct.CodigoProducto);

				// coming back to the catalogue with the product chosen shows its folder with the product once
				navigator.GoHome();
				// Setting the product after going home must reopen its folder and show the
				// product's tile exactly once, with no duplicate.
				navigator.SelectedProduct = album;
				Application.DoEvents();
				Assert.Equal(new[] { "A20x20" }, All<ProductViewerControl>(navigator.View).Select(p => p.Product.CodigoProducto).ToArray());
				Assert.Equal("A20x20", navigator.SelectedProduct.CodigoProducto);

				// Button.PerformClick only raises Click when the button can be selected, so a
				// disabled or hidden button would leave the flag false.
				Assert.True(navigator.EnableContinue);
				navigator.View.ButtonRight1.PerformClick();
				Assert.True(next);
			}
		}

		// A catalogue of one folder with one album: the folder opens by itself with the album chosen, and choosing
		// the album again (as iDesk does on coming back) keeps the bar as catalogue and folder.
		[Fact]
		public void ACatalogueOfOneFolderOpensItWithItsOnlyProductChosen()
		{
			AccessDatabase bd = TestDatabase.Create();
			// One album in the only child folder, and no gifts or compositions.
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", Nombre = "Album 20x20", IdCarpeta = 2 };
			new AlbumControl(bd).insertAccess(ref album, 7, true);
			FolderStruct[] folders =
			{
				new FolderStruct { IdFolder = 1, IdParentFolder = 0, FolderName = "Catálogo", FolderIcon = "" },
				new FolderStruct { IdFolder = 2, IdParentFolder = 1, FolderName = "Álbumes", FolderIcon = "" },
			};
			iDeskCatalogNavigatorAppearance appearance = (iDeskCatalogNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskCatalogNavigator", "CatalogNavigatorConfig.xml"), typeof(iDeskCatalogNavigatorAppearance));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));
			iDeskCatalogNavigatorControler navigator = new iDeskCatalogNavigatorControler(Path.Combine(UiTestHelper.DataFolder, "Img"), null, appearance, toolbar, new fenvavik.iDesk.Config { UseWebService = false }, bd, "{0:0.00} EUR");
			using (Form form = new Form { Size = new System.Drawing.Size(1024, 768) })
			{
				form.Controls.Add(navigator.Control);
				form.Show();
				navigator.setColecciones(folders, new[] { album }, new Composition[0], new Gift[0], true);
				navigator.GoHome();
				navigator.Show();
				Application.DoEvents();
				// The folder navigation bar lists the folders opened so far as FolderViewerControl
				// entries.
				FolderNavigatorBar bar = All<FolderNavigatorBar>(navigator.View).Single();
				// The bar reading 1 then 2 means the single child folder opened with no click.
				Assert.Equal(new[] { 1, 2 }, All<FolderViewerControl>(bar).Select(f => f.FolderData.Folder.IdFolder).ToArray());
				// The only product is selected without any user action.
				Assert.Equal("A20x20", navigator.SelectedProduct.CodigoProducto);

				// Choosing the same album again must leave the bar at two folders rather than
				// adding another entry.
				navigator.SelectedProduct = album;
				Application.DoEvents();
				Assert.Equal(new[] { 1, 2 }, All<FolderViewerControl>(bar).Select(f => f.FolderData.Folder.IdFolder).ToArray());
				Assert.Equal("A20x20", navigator.SelectedProduct.CodigoProducto);
			}
		}

		// On line, the catalogue's miniatures missing on disk are fetched from the lab's FTP in the background.
		[Fact]
		public void MissingMiniaturesAreDownloadedByFtp()
		{
			// A real 20x20 JPEG is encoded so the downloaded file can be compared byte for byte
			// with what the FTP holds.
			byte[] jpg;
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(20, 20))
			using (MemoryStream stream = new MemoryStream())
			{
				bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
				jpg = stream.ToArray();
			}
			// The fixture writes the file under its FTP root with '/' separators.
			servers.FtpFile("Albums/A30x30.jpg", jpg);
			AccessDatabase bd = TestDatabase.Create();
			// The database row carries the FTP-side path of the miniature.
			Album stored = new Album { IDProducto = 202, CodigoProducto = "A30x30", Nombre = "Album 30x30", IdCarpeta = 2, PathMiniatura = "\\Albums\\A30x30.jpg" };
			new AlbumControl(bd).insertAccess(ref stored, 7, true);
			string local = Path.Combine(CatalogServers.NewDataFolder(), "A30x30.jpg");
			// The album handed to the navigator carries a local path inside a new empty folder.
			// The test expects the downloader to fetch the FTP file to exactly this path.
			Album shown = new Album { IDProducto = 202, CodigoProducto = "A30x30", Nombre = "Album 30x30", IdCarpeta = 2, PathMiniatura = local };
			FolderStruct[] folders =
			{
				new FolderStruct { IdFolder = 1, IdParentFolder = 0, FolderName = "Catálogo", FolderIcon = "" },
				new FolderStruct { IdFolder = 2, IdParentFolder = 1, FolderName = "Álbumes", FolderIcon = "" },
			};
			// This config points at the fixture's FTP port with its credentials and has
			// UseWebService turned on.
			fenvavik.iDesk.Config config = new fenvavik.iDesk.Config { UseWebService = true, CatalogFtpAddress = "127.0.0.1", CatalogFTPPort = servers.Ftp.Puerto, CatalogFtpUser = "lab", CatalogFtpPsw = "secreto" };
			iDeskCatalogNavigatorAppearance appearance = (iDeskCatalogNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskCatalogNavigator", "CatalogNavigatorConfig.xml"), typeof(iDeskCatalogNavigatorAppearance));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));

			iDeskCatalogNavigatorControler navigator = new iDeskCatalogNavigatorControler(Path.Combine(UiTestHelper.DataFolder, "Img"), null, appearance, toolbar, config, bd, "{0:0.00} EUR");
			// No form is shown; handing over the collections alone is expected to start the
			// background fetch.
			navigator.setColecciones(folders, new[] { shown }, new Composition[0], new Gift[0], true);
			// Polls every 100 ms for up to 20 seconds; on timeout the byte comparison below fails.
			DateTime limit = DateTime.Now.AddSeconds(20);
			while (!File.Exists(local) && DateTime.Now < limit)
				System.Threading.Thread.Sleep(100);
			// The file can exist before all its bytes are written, so the test waits a little
			// longer before reading it.
			System.Threading.Thread.Sleep(300);
			// The downloader is stopped before asserting so its thread is no longer writing.
			navigator.View.ThumbnailDownloaderManager.Stop();

			Assert.Equal(jpg, File.ReadAllBytes(local));
		}

		// Off line (the catalogue FTP not there), each folder's icon is tried once and left, not again and again.
		[Fact]
		public void OfflineEachIconIsTriedOnce()
		{
			// Binding to port 0 makes the system pick a free port. The port is read back and the
			// listener stopped, so nothing listens there and every connection to it is refused.
			System.Net.Sockets.TcpListener cerrado = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			cerrado.Start();
			int port = ((System.Net.IPEndPoint)cerrado.LocalEndpoint).Port;
			cerrado.Stop();
			FolderStruct[] folders =
			{
				new FolderStruct { IdFolder = 1, IdParentFolder = 0, FolderName = "Catálogo", FolderIcon = "" },
				new FolderStruct { IdFolder = 2, IdParentFolder = 1, FolderName = "Álbumes", FolderIcon = "" },
				new FolderStruct { IdFolder = 3, IdParentFolder = 1, FolderName = "Regalos", FolderIcon = "" },
			};
			// No FTP credentials are given; the address and port point at the closed port.
			fenvavik.iDesk.Config config = new fenvavik.iDesk.Config { UseWebService = true, CatalogFtpAddress = "127.0.0.1", CatalogFTPPort = port };
			iDeskCatalogNavigatorAppearance appearance = (iDeskCatalogNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskCatalogNavigator", "CatalogNavigatorConfig.xml"), typeof(iDeskCatalogNavigatorAppearance));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));
			iDeskCatalogNavigatorControler navigator = new iDeskCatalogNavigatorControler(Path.Combine(UiTestHelper.DataFolder, "Img"), null, appearance, toolbar, config, TestDatabase.Create(), "{0:0.00} EUR");

			// No products at all, so the only items the downloader can try are the folders' icons.
			navigator.setColecciones(folders, new Album[0], new Composition[0], new Gift[0], false);
			List<object> tried = new List<object>();
			// Start events arrive from the downloader's own thread, so the list is locked on every
			// add.
			navigator.View.ThumbnailDownloaderManager.DownloadThumbnailStart += delegate (object sender, DownloadThumbnailArgs e) { lock (tried) tried.Add(e.Item); };
			// Nine seconds gives the downloader time to retry an icon if it were going to, which
			// would show up as a duplicate item.
			System.Threading.Thread.Sleep(9000);
			navigator.View.ThumbnailDownloaderManager.Stop();

			// (the first try may come before the handler is there)
			Assert.Equal(tried.Distinct().Count(), tried.Count);
		}
	}
}
