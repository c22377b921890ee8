/*
 * Tests the MediaManager client against a server that the client session starts on a free loopback
 * port, shared by all tests of the class through an xUnit class fixture. Each test opens its own
 * catalog under the fixture's temp folder and scans JPEGs made on disk. It then checks the
 * catalog, selection or statistics and shuts the catalog down. Disposing the fixture shuts the
 * server down and then deletes the folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Fenvavik.MediaManager;
using Fenvavik.MediaManager.Diagnostics;
using Fenvavik.MediaManager.Scanning;
using Xunit;

namespace Fenvavik.Tests.Services
{
	/// <summary>One MediaManager stand-in server, started by the client session as the program starts it, for the tests of this class.</summary>
	public sealed class MediaManagerServerFixture : IDisposable
	{
		public readonly MediaManagerSession Session;
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "mmtest" + Guid.NewGuid().ToString("N"));

		public MediaManagerServerFixture()
		{
			MediaManagerSettings settings = MediaManagerClient.DefaultSettings;
			settings.Address = "127.0.0.1";
			// Binding to port 0 lets the operating system choose the port; FreePort releases it
			// before the server is started on it.
			settings.PortNumber = FreePort();
			Session = MediaManagerClient.CreateSession(settings);
			Session.StartServer();
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>A folder holding count JPEG images of different sizes and one text file.</summary>
		public string MakeImages(string name, int count)
		{
			string dir = Path.Combine(Folder, name);
			Directory.CreateDirectory(dir);
			// Photo i is (200 + 10i) x (100 + 10i) pixels, so photo2 is 220 x 120.
			for (int i = 1; i <= count; i++)
				using (Bitmap bitmap = new Bitmap(200 + i * 10, 100 + i * 10))
					bitmap.Save(Path.Combine(dir, "photo" + i + ".jpg"), ImageFormat.Jpeg);
			// The text file lets the tests show that an image-only scan leaves non-images out.
			File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");
			return dir;
		}

		public MediaItem[] Scan(MediaCatalog catalog, string source)
		{
			// Settings that match image files in all folders.
			ScanSettings settings = new ScanSettings().MatchFiles.OfTypeImage().MatchFolders.All();
			// ToArray forces the enumeration, so the whole scan has run when this returns.
			return new MediaFileScanner().GetEnumerable(catalog, settings, source).ToArray();
		}

		public void Dispose()
		{
			Session.ShutdownServer();
			Directory.Delete(Folder, true);
		}
	}

	public class MediaManagerTests : IClassFixture<MediaManagerServerFixture>
	{
		readonly MediaManagerServerFixture server;

		public MediaManagerTests(MediaManagerServerFixture server)
		{
			this.server = server;
		}

		[Fact]
		public void ScanOfAFolderCataloguesItsImages()
		{
			MediaCatalog catalog = server.Session.OpenCatalog(Path.Combine(server.Folder, "catScan"));
			string images = server.MakeImages("scan", 3);

			MediaItem[] scanned = server.Scan(catalog, images);

			// Names are sorted because the test does not depend on scan order, and notes.txt is
			// absent.
			Assert.Equal(new[] { "photo1.jpg", "photo2.jpg", "photo3.jpg" }, scanned.Select(i => i.SourceFileName).OrderBy(n => n).ToArray());
			MediaItem second = scanned.Single(i => i.SourceFileName == "photo2.jpg");
			Assert.True(second.IsScanOk);
			Assert.Equal(new Size(220, 120), second.SourceImageSize);
			Assert.True(File.Exists(catalog.Paths.GetThumbnailFilePath(second)));
			// The catalog holds exactly the scanned items, compared by Uid in both directions.
			Assert.Equal(scanned.Select(i => i.Uid).OrderBy(u => u), catalog.GetAllItems().Cast<MediaItem>().Select(i => i.Uid).OrderBy(u => u));
			catalog.ShutdownCatalog();
		}

		[Fact]
		public void CommittedSelectionIsTheSelectionReadBack()
		{
			MediaCatalog catalog = server.Session.OpenCatalog(Path.Combine(server.Folder, "catSel"));
			MediaItem[] scanned = server.Scan(catalog, server.MakeImages("sel", 4));
			uint[] ids = scanned.Select(i => i.Id).OrderBy(i => i).ToArray();

			// The range covers the two middle ids of four, and reading back only those two shows
			// both ends are included.
			catalog.CommitSelection(new MediaItemRange(ids[1], ids[2]));

			Assert.Equal(new[] { ids[1], ids[2] }, catalog.GetSelectedItems().Cast<MediaItem>().Select(i => i.Id).ToArray());
			catalog.ShutdownCatalog();
		}

		[Fact]
		public void StatisticsOfAScannedCatalogAreReadByIndex()
		{
			MediaCatalog catalog = server.Session.OpenCatalog(Path.Combine(server.Folder, "catStats"));
			MediaItem[] scanned = server.Scan(catalog, server.MakeImages("stats", 2));

			ItemStatsList stats = catalog.GetStatistics().ItemStats;

			// Statistics are read by index from 0 to Count - 1 and must cover every scanned item.
			Assert.Equal(scanned.Select(i => i.Uid).OrderBy(u => u), Enumerable.Range(0, stats.Count).Select(i => stats[i].Uid).OrderBy(u => u));
			catalog.ShutdownCatalog();
		}

		[Fact]
		public void ScannerScansAgainAfterAnEnumeratedScan()
		{
			MediaCatalog catalog = server.Session.OpenCatalog(Path.Combine(server.Folder, "catAgain"));
			string images = server.MakeImages("again", 2);
			ScanSettings settings = new ScanSettings().MatchFiles.OfTypeImage().MatchFolders.All();
			MediaFileScanner scanner = new MediaFileScanner();

			scanner.GetEnumerable(catalog, settings, images).ToArray();
			// The same scanner runs a second full scan, and it is not left running afterwards.
			scanner.GetEnumerable(catalog, settings, images).ToArray();

			Assert.False(scanner.IsRunning);
			catalog.ShutdownCatalog();
		}
	}
}
