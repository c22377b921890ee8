/*
 * Runs the material navigator as a modal dialog over a test database whose PRMATERIALS rows point
 * at zip packages on the shared fixture FTP. From inside the open dialog it clicks every tile's
 * download button, then checks the unpacked files and the rows read back from the database.
 * PublishPackage builds and uploads each package. UiTestHelper.WhenModalShows supplies the code
 * run while Show blocks. StartDownloaderManager and StopDownloaderManager bracket that Show, and
 * the material folders, which lie outside the temp area, are removed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.MaterialNavigator;
using fenvavik.PRBDManager.Materials;
using fenvavik.ProductModel.Material;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	/// <summary>
	/// The CatalogServers fixture is shared by the class; its FTP receives the packages.
	/// </summary>
	public class MaterialNavigatorTests : IClassFixture<CatalogServers>
	{
		readonly CatalogServers servers;

		public MaterialNavigatorTests(CatalogServers servers)
		{
			this.servers = servers;
		}

		/// <summary>
		/// Writes each named file with four bytes into a new temp folder, zips them with a null
		/// password argument, and uploads the zip bytes to ftpPath on the fixture FTP.
		/// </summary>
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

		/// <summary>
		/// Same depth-first search as in the navigator tests: a match comes before its children,
		/// and the parent itself is never returned.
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

		// The material navigator as iDesk opens it: the laboratory's clipart and background packages listed in the
		// database are downloaded from their tiles and unpacked into the album material folder, and the album editor
		// reads them back from the database as downloaded, with their folders and names.
		[Fact]
		public void ClipartAndBackgroundAreDownloadedFromTheirTiles()
		{
			// Eight hex characters make the package and folder names unique per run, since the FTP
			// root and the album material folder outlive a single test.
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			PublishPackage("Material/Flores" + tag + ".zip", "flores.png", "rosa.png");
			PublishPackage("Material/Playa" + tag + ".zip", "playa.jpg");
			AccessDatabase bd = TestDatabase.Create();
			// The nine positional ? parameters are bound in order, so each row's values must
			// follow the column list exactly.
			const string insert = "INSERT INTO PRMATERIALS (MaterialID, Downloaded, MaterialName, MaterialFolderPath, MaterialZipPath, MaterialIconPath, MaterialForceDownload, MaterialMode, MaterialLanguageVariable) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
			// Rows 5 and 6 start as not downloaded. The zip path uses '\' while PublishPackage
			// uploaded it with '/'.
			bd.DoCommand(insert, 5, false, "Flores", "\\Cliparts\\Flores" + tag, "Material\\Flores" + tag + ".zip", "\\Cliparts\\Flores" + tag + "\\flores.png", false, (int)enumMaterialType.Clipart, "CategoriaCliparts1");
			bd.DoCommand(insert, 6, false, "Playa", "\\Fondos\\Playa" + tag, "Material\\Playa" + tag + ".zip", "\\Fondos\\Playa" + tag + "\\playa.jpg", false, (int)enumMaterialType.Background, "CategoriaFondos1");
			// as WorkFlowNew's LoadMaterial, which hands the same list to the navigator and to the album editor
			Material[] materials = new MaterialControl(bd).findAllMaterials();
			fenvavik.iDesk.Config config = new fenvavik.iDesk.Config { CatalogFtpAddress = "127.0.0.1", CatalogFTPPort = servers.Ftp.Puerto, CatalogFtpUser = "lab", CatalogFtpPsw = "secreto" };
			DiccionarioPlus translator = new DiccionarioPlus("ImageDesk").LoadSection(Path.Combine(UiTestHelper.DataFolder, "Config", "Localization", "Localization.xml"));
			iDeskMaterialNavigatorAppearance appearance = (iDeskMaterialNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "MaterialNavigator", "iDeskMaterialNavigatorConfig.xml"), typeof(iDeskMaterialNavigatorAppearance));
			// Where the packages are expected to unpack: the album material folder plus each row's
			// folder path.
			string clipart = Path.Combine(iDeskConstants.GetAlbumMaterialPath(), "Cliparts", "Flores" + tag);
			string background = Path.Combine(iDeskConstants.GetAlbumMaterialPath(), "Fondos", "Playa" + tag);
			try
			{
				using (Form form = new Form())
				{
					form.Show();
					// Only the database, the materials, the config, the image folder, the
					// translator, the appearance and a message box controller are given; the other
					// arguments are null.
					iDeskMaterialNavigatorController controller = new iDeskMaterialNavigatorController(form, bd, materials, null, null, null, null, null, config,
						Path.Combine(UiTestHelper.DataFolder, "Img"), translator, appearance, new iDeskMessageBoxControllerNew(), null);
					// The downloader is started before the dialog opens and stopped after it
					// closes.
					controller.StartDownloaderManager();
					int tiles = 0;
					// This callback runs while Show below blocks. It counts the tiles, calls each
					// tile's private download handler through reflection, and then hides the
					// dialog so Show returns.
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

					// Two tiles, one for each row inserted.
					Assert.Equal(2, tiles);
				}
				Assert.True(File.Exists(Path.Combine(clipart, "rosa.png")));
				Assert.True(File.Exists(Path.Combine(background, "playa.jpg")));
				Material[] read = new MaterialControl(bd).findAllMaterials();
				// The rows are compared in the order they come back, 5 and then 6, so both must
				// now be flagged as downloaded.
				Assert.Equal(new[] { true, true }, read.Select(m => m.MaterialDownloaded).ToArray());
				Assert.Equal(new[] { enumMaterialType.Clipart, enumMaterialType.Background }, read.Select(m => m.MaterialType).ToArray());
				Assert.Equal("\\Cliparts\\Flores" + tag, read[0].MaterialFolderPath);
			}
			finally
			{
				// Cleanup runs even when an assertion fails, since these folders sit under the
				// album material path rather than in a temp folder.
				if (Directory.Exists(clipart)) Directory.Delete(clipart, true);
				if (Directory.Exists(background)) Directory.Delete(background, true);
			}
		}
	}
}
