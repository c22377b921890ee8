using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using fenvavik.EmbeddedNavigator;
using fenvavik.iDesk;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Services;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The card payment as the program opens it: the wait (OpenTPVForm) loads the gateway's page in the
	/// virtual TPV's navigator, posting the order's number; the gateway never takes the payment.
	/// </summary>
	public class PaymentTests
	{
		[Fact]
		public void TheGatewayPageOpensAndTheOrderStaysUnpaid()
		{
			int port = MediaManagerServerFixture.FreePort();
			Process gateway = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PaymentGateway.exe"), "--port=" + port)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			try
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						using (new TcpClient("127.0.0.1", port))
							break;
					}
					catch (SocketException)
					{
						if (attempt > 50)
							throw;
						System.Threading.Thread.Sleep(200);
					}
				}
				Config config = new Config { VirtualTpvUrl = "http://127.0.0.1:" + port + "/payment.html", VirtualTpvUrlKo = "payment-ko.html", VirtualTpvUrlOk = "payment-ok.html" };
				DiccionarioPlus translator = new DiccionarioPlus();
				EmbeddedNavigatorControlerNew tpv = new EmbeddedNavigatorControlerNew(UiTestHelper.DataFolder, translator,
					(EmbeddedNavigatorAppearanceNew)UiTestHelper.LoadAppearance("Config/VirtualTPV/VirtualTPVConfig.xml", typeof(EmbeddedNavigatorAppearanceNew)));
				string loadedUrl = null, loadedHtml = null;
				tpv.documentComplete += delegate (string url, string html, bool error) { loadedUrl = url; loadedHtml = html; };
				tpv.Url = config.VirtualTpvUrl;
				tpv.GetParameters = "";
				tpv.PostParameters = "don=12-000050&lang=en";
				using (Form main = new Form())
				{
					main.Controls.Add(tpv.Control);
					main.Show();
					DialogResult result;
					using (OpenTPVForm wait = new OpenTPVForm(config, translator, null, "12-000050", tpv, 10000))
					{
						// as the program does once the page is there: the gateway shows in the main window
						wait.TPVPageLoaded += delegate { wait.OpenTPV(); };
						wait.TPVPageError += delegate { wait.Cancel(); };
						wait.TPVPageTimeout += delegate { wait.Cancel(); };
						result = wait.ShowDialog(main);
					}
					tpv.Hide();

					Assert.Equal(DialogResult.OK, result);
				}
				Assert.Contains(config.VirtualTpvUrl.ToLower(), loadedUrl.ToLower());
				Assert.Contains("unpaid", loadedHtml);
			}
			finally
			{
				gateway.Kill();
				gateway.WaitForExit();
			}
		}
	}
}
