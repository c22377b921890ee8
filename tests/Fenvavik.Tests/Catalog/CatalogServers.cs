using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Fenvavik.Tests.Services;
using Fenvavik.Tests.Util;

namespace Fenvavik.Tests.Catalog
{
	/// <summary>
	/// The lab's catalogue FTP (pyftpdlib) and the web services stand-in over a copy of its data, where album 201
	/// has its template file; and an iDesk data folder of its own for each test.
	/// </summary>
	public sealed class CatalogServers : IDisposable
	{
		public readonly ServidorFtpLocal Ftp = new ServidorFtpLocal();
		public readonly string WsData = Path.Combine(Path.GetTempPath(), "catws" + Guid.NewGuid().ToString("N"));
		public readonly string Url;
		readonly Process ws;

		public CatalogServers()
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			Directory.CreateDirectory(WsData);
			foreach (string file in Directory.GetFiles(Path.Combine(bin, "WebServicesData")))
				File.Copy(file, Path.Combine(WsData, Path.GetFileName(file)));
			XElement products = XElement.Load(Path.Combine(WsData, "Products.xml"));
			products.Elements("Album").First().Add(new XElement("Path", "\\Albums\\A20x20.tpl"));
			products.Save(Path.Combine(WsData, "Products.xml"));

			int port;
			ws = WebServicesServerFixture.StartServer("WebServicesServer.exe", " --data=\"" + WsData + "\"", out port);
			Url = "http://127.0.0.1:" + port + "/ProductServices.asmx";
		}

		/// <summary>A file on the FTP server, written with '/' under its root.</summary>
		public void FtpFile(string path, byte[] data)
		{
			string file = Path.Combine(Ftp.Carpeta, path);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllBytes(file, data);
		}

		/// <summary>The catalogue settings iDesk builds from its config, pointing at the local FTP.</summary>
		public fenvavik.Catalog.CatalogConfig Config()
		{
			return new fenvavik.Catalog.CatalogConfig
			{
				IP = "127.0.0.1", Port = Ftp.Puerto, Login = "lab", Password = "secreto",
				Retries = 1, Timeout = 10000, DownloadTemplates = true,
			};
		}

		public static string NewDataFolder()
		{
			string data = Path.Combine(Path.GetTempPath(), "catdata" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(data);
			return data;
		}

		public void Dispose()
		{
			ws.Kill();
			ws.WaitForExit();
			Ftp.Dispose();
			Directory.Delete(WsData, true);
		}
	}
}
