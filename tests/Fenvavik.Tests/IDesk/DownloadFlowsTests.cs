using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.MaterialNavigator;
using fenvavik.PRBDManager.Materials;
using fenvavik.ProductModel.Material;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.Catalog;
using Fenvavik.Tests.Checkout;
using Fenvavik.Tests.CommonUI;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	/// <summary>
	/// The catalogue and material downloads, each run from its place in WorkFlowNew (loaded behind the
	/// activation check by <see cref="WorkFlowHarness"/>) against the lab's FTP and web services stand-ins;
	/// the program's database is put back afterwards.
	/// </summary>
	public class DownloadFlowsTests : IClassFixture<CatalogServers>
	{
		readonly CatalogServers servers;

		public DownloadFlowsTests(CatalogServers servers)
		{
			this.servers = servers;
		}

		/// <summary>The settings LoadViews builds the catalogue and the material navigator from, pointed at the stand-ins.</summary>
		void PointAtStandIns(WorkFlowHarness h)
		{
			fenvavik.iDesk.Config config = h.Get<fenvavik.iDesk.Config>("oConfig");
			config.CatalogFtpAddress = "127.0.0.1";
			config.CatalogFTPPort = servers.Ftp.Puerto;
			config.CatalogFtpUser = "lab";
			config.CatalogFtpPsw = "secreto";
			WSconfig ws = h.Get<WSconfig>("oWSconfig");
			ws.ProductServicesUrl = servers.Url;
			ws.ManagementServicesUrl = servers.Url;
		}

		static void Serialize<T>(string file, T data)
		{
			using (FileStream stream = File.Create(file))
				new XmlSerializer(typeof(T)).Serialize(stream, data);
		}

		/// <summary>Runs the test on the program's database and puts the file back after the flow closed it.</summary>
		static void KeepingTheDatabase(Action test)
		{
			WorkFlowNewTests.StartedProfile();
			string mdb = Path.Combine(iDeskConstants.GetDBFolderPath(), "iDesk.mdb");
			byte[] shipped = File.Exists(mdb) ? File.ReadAllBytes(mdb) : null;
			try
			{
				test();
			}
			finally
			{
				if (shipped != null)
					File.WriteAllBytes(mdb, shipped);
				else
					File.Delete(mdb);
			}
		}

		// The catalogue download StartIDesk runs online: the download window opens on the module selection,
		// stores the dealer's catalogue, and WorkFlowNew reloads its products and stays on the module selection.
		[Fact]
		public void TheStartsCatalogueDownloadStoresTheLabsAlbumAndLeavesTheModuleSelection()
		{
			string data = CatalogServers.NewDataFolder();
			Serialize(Path.Combine(data, "Album.xml"), new[] { new Album {
				IDProducto = 201, CodigoProducto = "A20x20", Nombre = "Album 20x20", Descripcion = "Tapa dura", IdCarpeta = 2, MinHojas = 10,
				Path = "\\Albums\\A20x20.tpl", PathMiniatura = "\\Albums\\A20x20.jpg", DateCreated = "01/02/2026", DateModified = "01/02/2026" } });
			Serialize(Path.Combine(data, "Prize.xml"), new[] { new fenvavik.ProductModel.Price { PriceID = 3, PriceFrom = 1, PriceTo = 9999, PriceValue = "29.90", PriceNumericalValue = 29.90m } });
			fenvavik.Catalog.CatalogRelations relations = new fenvavik.Catalog.CatalogRelations();
			relations.ProductPrizes.Rows.Add(201u, 3);
			relations.WriteXml(Path.Combine(data, "Relations.xml"));
			KeepingTheDatabase(() =>
			{
				using (WorkFlowHarness h = new WorkFlowHarness((flow, step) =>
				{
					if (step != "LoadViews")
						return;
					PointAtStandIns(flow);
					string zip = Path.Combine(data, "catalogdesk.zip");
					new fenvavik.utils.ZipFile().doZipWithPass(new[] { "Album.xml", "Prize.xml", "Relations.xml" }.Select(f => Path.Combine(data, f)).ToArray(), zip, null);
					servers.FtpFile(flow.Get<fenvavik.OrderModel.Dealer>("myDealer").DealerCompanyName + "/catalogdesk.zip", File.ReadAllBytes(zip));
					servers.FtpFile("Albums/A20x20.jpg", new byte[] { 1, 2, 3 });
					servers.FtpFile("Albums/A20x20.tpl", new byte[] { 4, 5, 6 });
				}))
				{
					h.Leftovers.AddRange(new[] { data, Path.Combine(iDeskConstants.GetAppDataFolder(), "catalogo", "Albums") });
					h.Set("bInternet", true);
					// a download window left open (no connection) is closed after a minute
					DateTime limit = DateTime.Now.AddSeconds(60);
					h.AnswerAlso = form => form is fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog && DateTime.Now > limit;
					// as StartIDesk
					h.Call("ShowSelectProduct");
					h.Call("ShowIDeskForm");
					h.Call("DoLoadCatalog");

					fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog window = h.Get<fenvavik.iDeskDownloadCatalog.iDeskDownloadCatalog>("oDownloadCatalogForm");
					Assert.True(window.DownloadOK, string.Join(" | ", h.Dialogs));
					Assert.False(window.Visible);
					Assert.Equal("Album 20x20", h.Get<Album[]>("oAlbumList").Single(a => a.CodigoProducto == "A20x20").Nombre);
					Assert.True(h.Get<iDeskSelectModuleControllerNew>("oSelectModuleControl").Visible);
				}
			});
		}

		// The material navigator LoadViews builds when the software settings allow downloading material (the one
		// WorkFlowNew hands to the editors): a clipart listed in PRMATERIALS is downloaded from its tile and marked
		// downloaded, and WorkFlowNew's CloseMaterialNavigator leaves it hidden with its downloader stopped.
		[Fact]
		public void TheMaterialNavigatorOfTheSettingsDownloadsAClipartAndClosesWithTheFlow()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			string work = CatalogServers.NewDataFolder();
			File.WriteAllBytes(Path.Combine(work, "rosa.png"), new byte[] { 1, 2, 3, 4 });
			new fenvavik.utils.ZipFile().doZipWithPass(new[] { Path.Combine(work, "rosa.png") }, Path.Combine(work, "package.zip"), null);
			servers.FtpFile("Material/Flores" + tag + ".zip", File.ReadAllBytes(Path.Combine(work, "package.zip")));
			string clipart = Path.Combine(iDeskConstants.GetAlbumMaterialPath(), "Cliparts", "Flores" + tag);
			KeepingTheDatabase(() =>
			{
				using (WorkFlowHarness h = new WorkFlowHarness((flow, step) =>
				{
					if (step == "LoadMaterial")
						flow.Get<AccessDatabase>("bd").DoCommand("INSERT INTO PRMATERIALS (MaterialID, Downloaded, MaterialName, MaterialFolderPath, MaterialZipPath, MaterialIconPath, MaterialForceDownload, MaterialMode, MaterialLanguageVariable) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
							90005, false, "Flores", "\\Cliparts\\Flores" + tag, "Material\\Flores" + tag + ".zip", "\\Cliparts\\Flores" + tag + "\\rosa.png", false, (int)enumMaterialType.Clipart, "CategoriaCliparts1");
					if (step == "LoadViews")
					{
						PointAtStandIns(flow);
						flow.Get<IDeskSoftwareConfig>("softwareConfig").IDesk.MaterialManagement = new MaterialManagement { CanDonwloadMaterial = true };
					}
				}))
				{
					h.Leftovers.AddRange(new[] { work, clipart });
					iDeskMaterialNavigatorController navigator = h.Get<iDeskMaterialNavigatorController>("oMaterialNavigatorController");
					Assert.NotNull(navigator);
					// as StartIDesk, then the editor's material button
					navigator.StartDownloaderManager();
					int tiles = 0;
					UiTestHelper.WhenModalShows(dialog =>
					{
						foreach (MaterialItemControl tile in OfflineIDesk.Descendants(dialog).OfType<MaterialItemControl>().Where(t => t.Material.MaterialID == 90005))
						{
							tiles++;
							typeof(MaterialItemControl).GetMethod("OnButtonDownload_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { tile, EventArgs.Empty });
						}
						navigator.Hide();
					});
					navigator.Show();
					h.Call("CloseMaterialNavigator");

					Assert.Equal(1, tiles);
					Assert.False(navigator.Visible);
					Assert.True(File.Exists(Path.Combine(clipart, "rosa.png")));
					Assert.True(new MaterialControl(h.Get<AccessDatabase>("bd")).findAllMaterials().Single(m => m.MaterialID == 90005).MaterialDownloaded);
				}
			});
		}
	}
}
