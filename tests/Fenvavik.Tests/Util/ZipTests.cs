using System;
using System.Collections.Generic;
using System.IO;
using fenvavik.utils;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class ZipTests : IDisposable
	{
		private readonly string carpeta = Path.Combine(Path.GetTempPath(), "ziptest" + Guid.NewGuid().ToString("N"));

		public ZipTests()
		{
			Directory.CreateDirectory(carpeta);
		}

		public void Dispose()
		{
			Directory.Delete(carpeta, true);
		}

		// The order zip: files from several folders stored flat under the order password, an entry event per file
		// with a readable stream (the thumbnail), and extracted whole with the same password.
		[Fact]
		public void OrderZipWithPasswordComesBackWhole()
		{
			Directory.CreateDirectory(Path.Combine(carpeta, "fotos"));
			string foto = Path.Combine(carpeta, "fotos", "foto1.jpg");
			string iof = Path.Combine(carpeta, "iof.xml");
			byte[] datos = new byte[30000];
			new Random(1).NextBytes(datos);
			File.WriteAllBytes(foto, datos);
			File.WriteAllText(iof, "<IOF/>");
			string zip = Path.Combine(carpeta, "1234.dwn");

			ZipFile zipper = new ZipFile();
			List<double> progreso = new List<double>();
			zipper.ZipEntry += delegate (object sender, ZipEventArgs args)
			{
				Assert.Equal(args.FilePath == foto ? datos.Length : 6, args.Stream.Length);
				progreso.Add(args.ProgressPercent);
			};
			Assert.True(zipper.doZipWithEvents(new[] { foto, iof }, zip, "ZIP_PASSWORD_PLACEHOLDER"));

			string destino = Path.Combine(carpeta, "fuera");
			ZipFile.UnZipFiles(zip, destino, "ZIP_PASSWORD_PLACEHOLDER", false);
			Assert.Equal(new[] { 50.0, 100.0 }, progreso);
			Assert.Equal(datos, File.ReadAllBytes(Path.Combine(destino, "foto1.jpg")));
			Assert.Equal("<IOF/>", File.ReadAllText(Path.Combine(destino, "iof.xml")));
			Assert.Throws<ICSharpCode.SharpZipLib.Zip.ZipException>(() => ZipFile.UnZipFiles(zip, Path.Combine(carpeta, "mal"), "", false));
		}

		// A file missing from the order makes the zip fail with false, which the sender reports as "cannot zip".
		[Fact]
		public void ZipOfAMissingFileReportsFalse()
		{
			Assert.False(new ZipFile().doZipWithPass(new[] { Path.Combine(carpeta, "no.jpg") }, Path.Combine(carpeta, "a.zip"), ""));
		}
	}
}
