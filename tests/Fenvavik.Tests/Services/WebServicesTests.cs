/*
 * Starts a server executable from the test output folder on a port of its own, over a fresh copy
 * of the WebServicesData files, and points the order and management web-service clients at its
 * OrderServices.asmx URL. Through IClassFixture, xUnit builds one WebServicesServerFixture for the
 * WebServicesTests class, so its tests share the one process and data copy. The fixture is
 * disposed after the last of them, which kills the process and deletes the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using fenvavik.ManagementWebServices;
using fenvavik.OrderModel;
using Xunit;

namespace Fenvavik.Tests.Services
{
	/// <summary>The web services stand-in server on a free port, over a copy of its data folder.</summary>
	public sealed class WebServicesServerFixture : IDisposable
	{
		readonly Process process;
		/// <summary>
		/// A new folder per fixture (a GUID in its name), so each run starts from the files copied
		/// out of bin, not from another run's leftovers.
		/// </summary>
		readonly string data = Path.Combine(Path.GetTempPath(), "wstest" + Guid.NewGuid().ToString("N"));
		public readonly string Url;

		public WebServicesServerFixture()
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			Directory.CreateDirectory(data);
			// Only the top-level files of WebServicesData are copied; its subfolders are not.
			foreach (string file in Directory.GetFiles(Path.Combine(bin, "WebServicesData")))
				File.Copy(file, Path.Combine(data, Path.GetFileName(file)));

			int port;
			// The extra arguments start with a space because StartServer appends them straight
			// after "--port=N".
			process = StartServer("WebServicesServer.exe", " --data=\"" + data + "\"", out port);
			Url = "http://127.0.0.1:" + port + "/OrderServices.asmx";
		}

		/// <summary>A stand-in server of bin/ on a free port, once it takes connections.</summary>
		public static Process StartServer(string exe, string args, out int port)
		{
			port = MediaManagerServerFixture.FreePort();
			Process server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe), "--port=" + port + args)
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			// Both output streams are redirected and read asynchronously so the child never blocks
			// on a full pipe.
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();
			// Tries a TCP connection to the port up to 52 times (attempts 0 to 51), 200 ms apart,
			// so about 10 s before the last SocketException is rethrown.
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", port))
						return server;
				}
				catch (SocketException)
				{
					if (attempt > 50)
						throw;
					System.Threading.Thread.Sleep(200);
				}
			}
		}

		public void Dispose()
		{
			// The process must have exited before the data folder is deleted, or files it still
			// holds open could make the delete fail.
			process.Kill();
			process.WaitForExit();
			Directory.Delete(data, true);
		}
	}

	public class WebServicesTests : IClassFixture<WebServicesServerFixture>
	{
		readonly WebServicesServerFixture server;

		public WebServicesTests(WebServicesServerFixture server)
		{
			this.server = server;
		}

		fenvavik.OrderWebServices.OrderWebServices Orders()
		{
			return new fenvavik.OrderWebServices.OrderWebServices(server.Url, 10000, false, null, 0, null, null);
		}

		[Fact]
		public void OrderStatusChangedIsTheStatusReadBack()
		{
			var ws = Orders();
			// Order 1001 in the copied data has dealer number "1-1001" and status 2; the status is
			// changed by dealer number but read back by id.
			Order order = ws.getOrderInfo(1001);
			Assert.Equal("1-1001", order.DealerOrderNumber);
			Assert.Equal(2, order.StatusID);

			Assert.True(ws.changeOrderStatus(order.DealerOrderNumber, 5));

			Assert.Equal(5, ws.getOrderInfo(1001).StatusID);
			// An unknown dealer number gives false, and an unknown id gives null rather than an
			// exception.
			Assert.False(ws.changeOrderStatus("no-such-order", 5));
			Assert.Null(ws.getOrderInfo(999));
		}

		[Fact]
		public void ActivationKeyIsRefused()
		{
			PickPoint[] pickPoints;

			Assert.False(Orders().validateSoftPickPoint("ANY-KEY", 1, out pickPoints));
			Assert.True(pickPoints == null || pickPoints.Length == 0);
		}

		[Fact]
		public void LaboratoryOfTheDealerComesFromTheDataFolder()
		{
			ManagementWebServices ws = new ManagementWebServices(server.Url, 10000, false, null, 0, null, null);

			Laboratory laboratory = ws.getLaboratoryInfoByDealerID(1);

			Assert.Equal(7, laboratory.LaboratoryInternalID);
			Assert.Equal("Laboratorio de prueba", laboratory.LaboratoryName);
		}
	}
}
