/*
 * Tests of the embedded navigator controller, each built with the promo appearance from the
 * shipped Data folder. The two load tests put its control on a shown form, set Url, call Load and
 * then pump the message loop for up to ten seconds, until the handler they hooked to the
 * controller's event has run. The two layout tests only build the controller, change a value of
 * the appearance and compare the view's control bounds with it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using fenvavik.EmbeddedNavigator;
using Xunit;

namespace Fenvavik.Tests.CommonUI
{
	public class EmbeddedNavigatorTests
	{
		[Fact]
		public void LoadsALocalPageAndReportsItLoaded()
		{
			// The page goes in the temp folder and is deleted right after the form closes, before
			// any assert runs.
			string page = Path.Combine(Path.GetTempPath(), "commonui-promo.html");
			File.WriteAllText(page, "<html><body><h1>Promoción de verano</h1></body></html>");
			EmbeddedNavigatorAppearanceNew appearance = (EmbeddedNavigatorAppearanceNew)UiTestHelper.LoadAppearance(@"Config/Promo/PromoConfig.xml", typeof(EmbeddedNavigatorAppearanceNew));
			// The last argument is 10000 here and 300 in the timeout test, which then expects
			// BrowserTimeOut set.
			EmbeddedNavigatorControlerNew navigator = new EmbeddedNavigatorControlerNew(UiTestHelper.DataFolder, null, appearance, 10000);
			string loadedUrl = null, loadedHtml = null;
			// Starts true, so the final assert passes only if documentComplete really reported
			// false.
			bool error = true;
			navigator.documentComplete += delegate (string url, string html, bool navigationerror)
			{
				loadedUrl = url;
				loadedHtml = html;
				error = navigationerror;
			};
			using (Form form = new Form())
			{
				form.Controls.Add(navigator.Control);
				form.Show();
				navigator.Url = new Uri(page).AbsoluteUri;
				Assert.True(navigator.Load());
				// DoEvents lets the form process its messages between short sleeps; after ten
				// seconds the loop gives up and the asserts fail on a null url.
				DateTime until = DateTime.Now.AddSeconds(10);
				while (loadedUrl == null && DateTime.Now < until)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				navigator.Hide();
			}
			File.Delete(page);

			// The reported url must be the file URI form of the path, not the plain path.
			Assert.Equal(new Uri(page).AbsoluteUri, loadedUrl);
			Assert.Contains("Promoción de verano", loadedHtml);
			Assert.False(error);
		}

		[Fact]
		public void SizesTheBrowserFromItsOwnLocation()
		{
			EmbeddedNavigatorAppearanceNew appearance = (EmbeddedNavigatorAppearanceNew)UiTestHelper.LoadAppearance(@"Config/Promo/PromoConfig.xml", typeof(EmbeddedNavigatorAppearanceNew));
			appearance.NavigatorLocation = new Point(20, 40);
			EmbeddedNavigatorControlerNew navigator = new EmbeddedNavigatorControlerNew(UiTestHelper.DataFolder, null, appearance);
			EmbeddedNavigatorUserControlNew view = (EmbeddedNavigatorUserControlNew)navigator.Control;

			// With a client height of 500 and a bottom separation of 10, the browser must be 500 -
			// 40 - 10 = 450 high.
			Assert.Equal(view.ClientRectangle.Height - 40 - appearance.NavigatorBottomSeparation, view.WebBrowser.Height);
		}

		[Fact]
		public void PlacesTheNextButtonByItsOwnAnchors()
		{
			EmbeddedNavigatorAppearanceNew appearance = (EmbeddedNavigatorAppearanceNew)UiTestHelper.LoadAppearance(@"Config/Promo/PromoConfig.xml", typeof(EmbeddedNavigatorAppearanceNew));
			appearance.Button1Anchors = AnchorStyles.Right;
			appearance.Button1HorizontalSeparation = 10;
			appearance.Button1VerticalSeparation = 20;
			EmbeddedNavigatorControlerNew navigator = new EmbeddedNavigatorControlerNew(UiTestHelper.DataFolder, null, appearance);
			EmbeddedNavigatorUserControlNew view = (EmbeddedNavigatorUserControlNew)navigator.Control;

			// Anchored right, the button sits 10 from the right edge and 20 from the top: a 300
			// wide view with an 80 wide button puts it at (210, 20).
			Assert.Equal(new Point(view.ClientRectangle.Width - view.button1.Width - 10, 20), view.button1.Location);
		}

		[Fact]
		public void ReportsAPageNotLoadedInTimeOnTheUiThread()
		{
			// A server that takes the connection and never answers.
			TcpListener server = new TcpListener(IPAddress.Loopback, 0);
			// Port 0 lets the system pick a free port, read back from LocalEndpoint when the url
			// is built.
			server.Start();
			EmbeddedNavigatorAppearanceNew appearance = (EmbeddedNavigatorAppearanceNew)UiTestHelper.LoadAppearance(@"Config/Promo/PromoConfig.xml", typeof(EmbeddedNavigatorAppearanceNew));
			EmbeddedNavigatorControlerNew navigator = new EmbeddedNavigatorControlerNew(UiTestHelper.DataFolder, null, appearance, 300);
			bool? onUiThread = null;
			// InvokeRequired is false only on the control's own thread; onUiThread stays null
			// until the event fires, which the wait loop relies on.
			navigator.documentPromoError += delegate { onUiThread = !navigator.Control.InvokeRequired; };
			using (Form form = new Form())
			{
				form.Controls.Add(navigator.Control);
				form.Show();
				navigator.Url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/promo.html";
				Assert.True(navigator.Load());
				DateTime until = DateTime.Now.AddSeconds(10);
				while (onUiThread == null && DateTime.Now < until)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				navigator.Hide();
			}
			server.Stop();

			Assert.True(navigator.BrowserTimeOut);
			// Comparing with true tells an event never raised (null) from one raised on another
			// thread (false).
			Assert.Equal(true, onUiThread);
		}
	}
}
