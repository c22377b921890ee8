using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.MaterialNavigator;
using fenvavik.ProductModel.Material;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	public class MaterialNavigatorTests : IClassFixture<CatalogServers>
	{
		readonly CatalogServers servers;

		public MaterialNavigatorTests(CatalogServers servers)
		{
			this.servers = servers;
		}

		void PublishPackage(string ftpPath, params string[] files)
		{
			string work = CatalogServers.NewDataFolder();
			string[] paths = files.Select(f => Path.Combine(work, f)).ToArray();
			foreach (string p in paths)
				File.WriteAllBytes(p, new byte[] { 1, 2, 3, 4 });
			string zip = Path.Combine(work, "package.zip");
			new fenvavik.utils.ZipFile().doZipWithPass(paths, zip, null);
			servers.FtpFile(ftpPath, File.ReadAllBytes(zip));
		}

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

		// The material navigator: the laboratory's clipart and background packages are downloaded from their tiles,
		// unpacked into the album material folder and recorded as downloaded.
		[Fact]
		public void ClipartAndBackgroundAreDownloadedFromTheirTiles()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			PublishPackage("Material/Flores" + tag + ".zip", "flores.png", "rosa.png");
			PublishPackage("Material/Playa" + tag + ".zip", "playa.jpg");
			Material[] materials =
			{
				new Material { MaterialID = 5, MaterialName = "Flores", MaterialType = enumMaterialType.Clipart, MaterialZipPath = "Material\\Flores" + tag + ".zip",
					MaterialIconPath = "\\Cliparts\\Flores" + tag + "\\flores.png", MaterialFolderPath = "\\Cliparts\\Flores" + tag },
				new Material { MaterialID = 6, MaterialName = "Playa", MaterialType = enumMaterialType.Background, MaterialZipPath = "Material\\Playa" + tag + ".zip",
					MaterialIconPath = "\\Fondos\\Playa" + tag + "\\playa.jpg", MaterialFolderPath = "\\Fondos\\Playa" + tag },
			};
			AccessDatabase bd = TestDatabase.Create();
			fenvavik.iDesk.Config config = new fenvavik.iDesk.Config { CatalogFtpAddress = "127.0.0.1", CatalogFTPPort = servers.Ftp.Puerto, CatalogFtpUser = "lab", CatalogFtpPsw = "secreto" };
			DiccionarioPlus translator = new DiccionarioPlus("ImageDesk").LoadSection(Path.Combine(UiTestHelper.DataFolder, "Config", "Localization", "Localization.xml"));
			iDeskMaterialNavigatorAppearance appearance = (iDeskMaterialNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "MaterialNavigator", "iDeskMaterialNavigatorConfig.xml"), typeof(iDeskMaterialNavigatorAppearance));
			string clipart = Path.Combine(iDeskConstants.GetAlbumMaterialPath(), "Cliparts", "Flores" + tag);
			string background = Path.Combine(iDeskConstants.GetAlbumMaterialPath(), "Fondos", "Playa" + tag);
			try
			{
				using (Form form = new Form())
				{
					form.Show();
					iDeskMaterialNavigatorController controller = new iDeskMaterialNavigatorController(form, bd, materials, null, null, null, null, null, config,
						Path.Combine(UiTestHelper.DataFolder, "Img"), translator, appearance, new iDeskMessageBoxControllerNew(), null);
					controller.StartDownloaderManager();
					int tiles = 0;
					UiTestHelper.WhenModalShows(dialog =>
					{
						foreach (MaterialItemControl tile in All<MaterialItemControl>(dialog))
						{
							tiles++;
							typeof(MaterialItemControl).GetMethod("OnButtonDownload_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { tile, EventArgs.Empty });
						}
						controller.Hide();
					});
					controller.Show();
					controller.StopDownloaderManager();

					Assert.Equal(2, tiles);
				}
				Assert.True(File.Exists(Path.Combine(clipart, "rosa.png")));
				Assert.True(File.Exists(Path.Combine(background, "playa.jpg")));
				Assert.Equal(2L, Convert.ToInt64(bd.DoScalar("SELECT COUNT(*) FROM PRMATERIALS WHERE Downloaded = ?", true)));
			}
			finally
			{
				if (Directory.Exists(clipart)) Directory.Delete(clipart, true);
				if (Directory.Exists(background)) Directory.Delete(background, true);
			}
		}
	}
}
