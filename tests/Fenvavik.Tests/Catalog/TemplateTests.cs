using System.IO;
using fenvavik.Catalog;
using fenvavik.PRBDManager.Albums;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	public class TemplateTests : IClassFixture<CatalogServers>
	{
		readonly CatalogServers servers;

		public TemplateTests(CatalogServers servers)
		{
			this.servers = servers;
		}

		// An album whose template is flagged for download: the web service names its FTP path, the manager
		// fetches it into the catalogue folder and reports the end without error.
		[Fact]
		public void AlbumTemplateFlaggedIsCheckedAndDownloaded()
		{
			byte[] template = new byte[30000];
			new System.Random(1).NextBytes(template);
			servers.FtpFile("Albums/A20x20.tpl", template);
			AccessDatabase bd = TestDatabase.Create();
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", Nombre = "Album 20x20", TemplateDownload = true };
			new AlbumControl(bd).insertAccess(ref album, 7, true);
			string data = CatalogServers.NewDataFolder();
			Directory.CreateDirectory(Path.Combine(data, "catalogo", "Albums"));
			XmlCatalogManager catalog = new XmlCatalogManager(servers.Config(), bd, servers.Url, servers.Url, 1, true, data);

			bool mustDownload;
			string ftpPath = catalog.MustDownloadTemplate(album, out mustDownload);
			Assert.True(mustDownload);
			Assert.Equal("\\Albums\\A20x20.tpl", ftpPath);

			bool? error = null;
			catalog.OnDownloadTemplateEnd += delegate (bool failed, Product product) { error = failed; };
			Assert.True(catalog.DownloadTemplate(album));
			Assert.False(error);
			Assert.Equal(template, File.ReadAllBytes(Path.Combine(data, "catalogo", "Albums", "A20x20.tpl")));
		}

		// A template download on the caller's thread whose transfer fails (the FTP refuses the login): false is
		// returned, so the sync keeps the album's TemplateDownload flag and fetches the template next time.
		[Fact]
		public void FailedTemplateDownloadReturnsFalse()
		{
			AccessDatabase bd = TestDatabase.Create();
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", TemplateDownload = true };
			new AlbumControl(bd).insertAccess(ref album, 7, true);
			string data = CatalogServers.NewDataFolder();
			Directory.CreateDirectory(Path.Combine(data, "catalogo", "Albums"));
			CatalogConfig config = servers.Config();
			config.Password = "wrong";
			XmlCatalogManager catalog = new XmlCatalogManager(config, bd, servers.Url, servers.Url, 1, true, data);
			bool? error = null;
			catalog.OnDownloadTemplateEnd += delegate (bool failed, Product product) { error = failed; };

			Assert.False(catalog.DownloadTemplate(album));
			Assert.True(error);
		}

		// A template download on its own thread that the user cancels: the end is reported without error and no
		// partial template stays behind.
		[Fact]
		public void CancelledTemplateDownloadLeavesNoFile()
		{
			servers.FtpFile("Albums/A20x20.tpl", new byte[8000000]);
			AccessDatabase bd = TestDatabase.Create();
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", TemplateDownload = true };
			new AlbumControl(bd).insertAccess(ref album, 7, true);
			string data = CatalogServers.NewDataFolder();
			Directory.CreateDirectory(Path.Combine(data, "catalogo", "Albums"));
			CatalogConfig config = servers.Config();
			config.DownloadTemplates = false;
			XmlCatalogManager catalog = new XmlCatalogManager(config, bd, servers.Url, servers.Url, 1, true, data);
			System.Collections.Generic.List<bool> ends = new System.Collections.Generic.List<bool>();
			catalog.OnDownloadTemplateEnd += delegate (bool failed, Product product) { lock (ends) ends.Add(failed); };

			Assert.True(catalog.DownloadTemplate(album));
			catalog.CancelProgress();
			System.Threading.Thread.Sleep(1000);

			Assert.False(File.Exists(Path.Combine(data, "catalogo", "Albums", "A20x20.tpl")));
			lock (ends)
				Assert.DoesNotContain(true, ends);
			Assert.NotEmpty(ends);
		}

		// A manufacturer's album: its template comes from the FTP the web service names for that product (one
		// that cannot be reached here), not from the dealer's, and the end of the download is reported.
		[Fact]
		public void ManufacturerTemplateIsFetchedFromTheManufacturerFtp()
		{
			servers.FtpFile("Albums/A20x20.tpl", new byte[1000]);
			AccessDatabase bd = TestDatabase.Create();
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", TemplateDownload = true };
			new AlbumControl(bd).insertAccessManufacturerProduct(ref album, 7, true);
			string data = CatalogServers.NewDataFolder();
			Directory.CreateDirectory(Path.Combine(data, "catalogo", "Albums"));
			WebCatalogManager catalog = new WebCatalogManager(servers.Config(), bd, servers.Url, servers.Url, 1, true, data + "/");
			bool? error = null;
			catalog.OnDownloadTemplateEnd += delegate (bool failed, Product product) { error = failed; };

			Assert.True(catalog.DownloadTemplate(album));
			Assert.True(error);
			Assert.False(File.Exists(Path.Combine(data, "catalogo", "Albums", "A20x20.tpl")));
		}
	}
}
