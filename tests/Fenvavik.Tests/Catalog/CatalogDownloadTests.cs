/*
 * Runs the catalogue update form against the CatalogServers fixture. PublishCatalog zips one
 * album, its price and their relation, and puts that zip, the miniature and the template on the
 * FTP server. The test then points an XmlCatalogManager at a fresh test database and data folder,
 * shows the form, waits for it to finish, and reads the album, price and files back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using fenvavik.Catalog;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Prizes;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	public class CatalogDownloadTests : IClassFixture<CatalogServers>
	{
		/// <summary>
		/// xUnit builds this fixture once and hands the same instance to every test of the class.
		/// </summary>
		readonly CatalogServers servers;

		public CatalogDownloadTests(CatalogServers servers)
		{
			this.servers = servers;
		}

		static void Serialize<T>(string file, T data)
		{
			using (FileStream stream = File.Create(file))
				new XmlSerializer(typeof(T)).Serialize(stream, data);
		}

		/// <summary>The lab's catalogue zip (album 201 with its price) and the album's miniature and template.</summary>
		void PublishCatalog(byte[] template)
		{
			string work = CatalogServers.NewDataFolder();
			Serialize(Path.Combine(work, "Album.xml"), new[] { new Album {
				IDProducto = 201, CodigoProducto = "A20x20", Nombre = "Album 20x20", Descripcion = "Tapa dura", IdCarpeta = 2, MinHojas = 10,
				Path = "\\Albums\\A20x20.tpl", PathMiniatura = "\\Albums\\A20x20.jpg", DateCreated = "01/02/2026", DateModified = "01/02/2026" } });
			Serialize(Path.Combine(work, "Prize.xml"), new[] { new Price { PriceID = 3, PriceFrom = 1, PriceTo = 9999, PriceValue = "29.90", PriceNumericalValue = 29.90m } });
			CatalogRelations relations = new CatalogRelations();
			// Pairs product 201 with price 3, the price later read back for A20x20.
			relations.ProductPrizes.Rows.Add(201u, 3);
			relations.WriteXml(Path.Combine(work, "Relations.xml"));
			string zip = Path.Combine(work, "catalogdesk.zip");
			new fenvavik.utils.ZipFile().doZipWithPass(new[] { Path.Combine(work, "Album.xml"), Path.Combine(work, "Prize.xml"), Path.Combine(work, "Relations.xml") }, zip, null);
			servers.FtpFile("dealer/catalogdesk.zip", File.ReadAllBytes(zip));
			servers.FtpFile("Albums/A20x20.jpg", new byte[] { 1, 2, 3 });
			// The server names follow the album's Path and PathMiniatura, under Albums.
			servers.FtpFile("Albums/A20x20.tpl", template);
		}

		// The catalogue update form downloads the lab's catalogue: it reports each product's progress, stores the
		// new album with its price, fetches its miniature and template, and closes when done.
		[Fact]
		public void CatalogUpdateFormStoresTheNewAlbumWithItsPriceAndTemplate()
		{
			byte[] template = new byte[40000];
			// A fixed seed gives the same 40000 bytes each run, and the byte-for-byte compare at
			// the end checks the template arrives whole.
			new Random(2).NextBytes(template);
			PublishCatalog(template);
			AccessDatabase bd = TestDatabase.Create();
			string data = CatalogServers.NewDataFolder();
			XmlCatalogManager catalog = new XmlCatalogManager(servers.Config(), bd, servers.Url, servers.Url, 1, true, data);
			Assert.True(catalog.MustDownloadCatalog());
			List<int> progress = new List<int>();
			catalog.OnDownloadProducts += delegate (int percent, object product) { progress.Add(percent); };
			List<string> errors = new List<string>();
			catalog.OnDownloadProductsError += delegate (object product, string message) { errors.Add(message); };
			// as WorkFlowNew, which hides the template message when a template arrives
			catalog.OnDownloadTemplateEnd += delegate (bool error, Product product) { };

			bool ended = false;
			var form = new fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog(catalog, "dealer", null,
				new fenvavik.iDeskDownloadCatalog.DownloadCatalogAppearance(), data, false);
			form.CatalogDownloadEnd += delegate { ended = true; };
			form.Show();
			DateTime limit = DateTime.Now.AddSeconds(60);
			// DoEvents pumps the form's messages between short sleeps while the test waits; the
			// loop stops at CatalogDownloadEnd or after 60 seconds.
			while (!ended && DateTime.Now < limit)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}

			// Joining the errors makes a failure show every message the download reported.
			Assert.Equal("", string.Join("\n", errors));
			Assert.True(ended);
			Assert.True(form.DownloadOK);
			Assert.Equal(new[] { 0 }, progress.ToArray());
			Album stored = new AlbumControl(bd).findAlbumByProductCode("A20x20");
			Assert.Equal("Album 20x20", stored.Nombre);
			Assert.False(stored.TemplateDownload);
			Assert.Equal(29.90m, new PrizeControl(bd).findPrizesByProductCode("A20x20")[0].PriceNumericalValue);
			Assert.Equal(template, File.ReadAllBytes(Path.Combine(data, "catalogo", "Albums", "A20x20.tpl")));
			Assert.True(File.Exists(Path.Combine(data, "catalogo", "Albums", "A20x20.jpg")));
			// After a successful download the manager no longer asks for one, the reverse of the
			// check before the form ran.
			Assert.False(catalog.MustDownloadCatalog());
		}
	}
}
