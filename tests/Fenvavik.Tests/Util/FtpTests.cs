using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.FTP;
using fenvavik.utils.Ftp;
using Xunit;

namespace Fenvavik.Tests.Util
{
	/// <summary>
	/// Debian's pyftpdlib on 127.0.0.1, on a free port, over a temp folder, with a user that may write.
	/// </summary>
	public sealed class ServidorFtpLocal : IDisposable
	{
		public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "ftptest" + Guid.NewGuid().ToString("N"));
		public readonly int Puerto;
		private readonly Process servidor;

		public ServidorFtpLocal()
		{
			Directory.CreateDirectory(Carpeta);
			TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
			libre.Start();
			Puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
			libre.Stop();
			string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
			servidor = Process.Start(new ProcessStartInfo(python,
				string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d \"{1}\" -w -u lab -P secreto", Puerto, Carpeta))
				{ UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
			servidor.ErrorDataReceived += delegate { };
			servidor.BeginErrorReadLine();
			servidor.BeginOutputReadLine();
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", Puerto))
						return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new InvalidOperationException("pyftpdlib did not start");
		}

		public void Dispose()
		{
			if (!servidor.HasExited)
				servidor.Kill();
			servidor.WaitForExit(5000);
			Directory.Delete(Carpeta, true);
		}
	}

	public class FtpTests : IClassFixture<ServidorFtpLocal>
	{
		private readonly ServidorFtpLocal servidor;

		public FtpTests(ServidorFtpLocal servidor)
		{
			this.servidor = servidor;
		}

		static byte[] Datos(int n)
		{
			byte[] datos = new byte[n];
			new Random(n).NextBytes(datos);
			return datos;
		}

		// The catalog download: a remote path written with '\' under the dealer's folder, its size, then the file
		// byte for byte (a zip), with progress in bytes adding up to the size.
		[Fact]
		public void CatalogDownloadFetchesTheFileWholeAndReportsItsBytes()
		{
			byte[] zip = Datos(70000);
			Directory.CreateDirectory(Path.Combine(servidor.Carpeta, "dealer"));
			File.WriteAllBytes(Path.Combine(servidor.Carpeta, "dealer", "catalogdesk.zip"), zip);
			string local = Path.Combine(servidor.Carpeta, "descarga.zip");

			FTPFactory ftp = new FTPFactory();
			ftp.setRemoteHost("127.0.0.1");
			ftp.setRemoteUser("lab");
			ftp.setRemotePass("secreto");
			ftp.setRemotePort(servidor.Puerto);
			long recibidos = 0;
			ftp.OnDownloadFile += delegate (int progreso, string archivo) { recibidos += progreso; };
			ftp.login();
			ftp.setSocketTimeOut(10000);
			ftp.setBinaryMode(false);

			Assert.Equal(zip.Length, ftp.getFileSize("dealer\\catalogdesk.zip"));
			ftp.download("dealer\\catalogdesk.zip", local);
			ftp.close();

			Assert.Equal(zip, File.ReadAllBytes(local));
			Assert.Equal(zip.Length, recibidos);
		}

		// A card payment is registered only when the laboratory's FTP takes its user: a wrong password refuses it.
		[Fact]
		public void CardPaymentCheckPassesOnlyWithTheLaboratorysLogin()
		{
			Laboratory lab = new Laboratory();
			lab.LaboratoryFtpAddress = "127.0.0.1";
			lab.LaboratoryFtpUser = "lab";
			lab.LaboratoryFtpPassword = "secreto";
			lab.LaboratoryPort = servidor.Puerto;
			Assert.True(new CheckFTP().Check(null, null, new Order(), lab, enumFTPType.StandardFTP));

			lab.LaboratoryFtpPassword = "otra";
			Assert.False(new CheckFTP().Check(null, null, new Order(), lab, enumFTPType.StandardFTP));
		}

		// The order upload: order folder made and entered, a file left half sent by a broken upload is completed
		// by the resumed upload, its size checked, then renamed to its final name as the lab expects.
		[Fact]
		public void OrderUploadResumesAPartialFileIntoTheOrderFolder()
		{
			byte[] pedido = Datos(50000);
			string local = Path.Combine(Path.GetTempPath(), "pedido" + Guid.NewGuid().ToString("N") + ".tmp");
			File.WriteAllBytes(local, pedido);
			Directory.CreateDirectory(Path.Combine(servidor.Carpeta, "orden1"));
			string remoto = Path.Combine(servidor.Carpeta, "orden1", Path.GetFileName(local));
			File.WriteAllBytes(remoto, pedido.Take(20000).ToArray());
			try
			{
				BaseFTP ftp = new StandardFTP();
				ftp.Host = "127.0.0.1";
				ftp.User = "lab";
				ftp.Password = "secreto";
				ftp.Port = servidor.Puerto;
				int ultimo = 0;
				ftp.UploadFile += delegate (object sender, FTPProgressEventArgs args) { ultimo = args.ProgressPercent; };
				ftp.Connect();
				ftp.ChangeDir(".");
				Assert.ThrowsAny<WebException>(() => ftp.MakeDir("./orden1"));
				ftp.ChangeDir("./orden1");
				ftp.Timeout = 10000;
				ftp.Upload(local, true);

				Assert.Equal(pedido.Length, ftp.GetFileSize(Path.GetFileName(local)));
				ftp.RenameFile(Path.GetFileName(local), "pedido.zip");
				ftp.Close();

				Assert.Equal(100, ultimo);
				Assert.Equal(pedido, File.ReadAllBytes(Path.Combine(servidor.Carpeta, "orden1", "pedido.zip")));
				Assert.False(File.Exists(remoto));
			}
			finally
			{
				File.Delete(local);
			}
		}
	}
}
