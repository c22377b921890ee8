using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using fenvavik.iDesk;
using fenvavik.PRBDManager.Materials;
using fenvavik.ProductModel.Material;
using fenvavik.utils.CheckRequeriments.Objects;
using fenvavik.utils.Database;
using fenvavik.utils.Image;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	/// <summary>What WorkFlowNew rests on from the libraries: materials, the host check, stamps, the saving FTP switch.</summary>
	public class IDeskBlockersTests
	{
		// LoadMaterial: the materials of the database with their folders, type and whether they are downloaded.
		[Fact]
		public void AllMaterialsAreReadWithTheirDownloadMark()
		{
			AccessDatabase bd = TestDatabase.Create();
			bd.DoCommand("INSERT INTO PRMATERIALS (MaterialID, MaterialName, MaterialFolderPath, MaterialMode) VALUES (?, ?, ?, ?)", 7, "Flores", "\\Cliparts\\Flores", (int)enumMaterialType.Clipart);
			bd.DoCommand("INSERT INTO PRMATERIALS (MaterialID, MaterialName, MaterialFolderPath, MaterialMode) VALUES (?, ?, ?, ?)", 3, "Playa", "\\Fondos\\Playa", (int)enumMaterialType.Background);
			MaterialControl control = new MaterialControl(bd);
			control.markAsDownloadByMaterialID(7, true, false);

			Material[] materials = control.findAllMaterials();

			Assert.Equal(new[] { "Playa", "Flores" }, new[] { materials[0].MaterialName, materials[1].MaterialName });
			Assert.Equal(enumMaterialType.Clipart, materials[1].MaterialType);
			Assert.Equal("\\Cliparts\\Flores", materials[1].MaterialFolderPath);
			Assert.True(materials[1].MaterialDownloaded);
			Assert.False(materials[0].MaterialDownloaded);
		}

		// RunCheckTemplate: the catalogue host is reachable only when its name resolves and its port answers.
		[Fact]
		public void HostIsReachableOnlyWhenItResolvesAndItsPortAnswers()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int open = ((IPEndPoint)listener.LocalEndpoint).Port;
			CheckInternet check = new CheckInternet();
			try
			{
				Assert.True(check.checkInternet("127.0.0.1"));
				Assert.True(check.checkInternet("127.0.0.1:" + open));
			}
			finally
			{
				listener.Stop();
			}
			Assert.False(check.checkInternet("127.0.0.1:" + open));
			Assert.False(check.checkInternet("nohost.invalid"));
		}

		// ConstructCatalog and GetImageThumbnail: the stamp is written as a PNG in its new folder; a file
		// without an EXIF stamp reads as none, so a thumbnail is generated instead.
		[Fact]
		public void StampIsSavedAsPngAndAFileWithoutStampReadsAsNone()
		{
			string folder = Path.Combine(Path.GetTempPath(), "stamp" + Guid.NewGuid().ToString("N"));
			string stamp = Path.Combine(folder, "STAMP", "1.png");
			try
			{
				using (Bitmap bitmap = new Bitmap(8, 6))
					ImageProcessing.SaveBitmapAsPng(bitmap, stamp);

				using (Image saved = Image.FromFile(stamp))
					Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, saved.RawFormat.Guid);
				Assert.Null(new ImageProcessing().ReadStampAsBitmap(stamp));
			}
			finally
			{
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}

		// AlbumSaved: the saved album goes encrypted only with the saving FTP on, which the settings leave off.
		[Fact]
		public void SavingFtpIsReadFromTheSoftwareSettingsAndOffByDefault()
		{
			string file = Path.GetTempFileName();
			try
			{
				Assert.False(new IDeskSoftwareConfig().GetFTPConfig(CatalogSavingType.Save).Activate);
				File.WriteAllText(file, "<SoftwareConfig><SaveFTP><Activate>true</Activate></SaveFTP></SoftwareConfig>");

				Assert.True(iDeskConfigManager.loadDeskSoftwareConfig(file, "CONFIG_KEY_PLACEHOLDER", false).GetFTPConfig(CatalogSavingType.Save).Activate);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
