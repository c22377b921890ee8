using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.PRBDManager.Albums;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Services;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	/// <summary>
	/// iDesk's start as Program.Main runs it: WorkFlowNew.Init over the Data folder beside the
	/// exe (bin/Data), with the web services on a port of the test's own.
	/// </summary>
	public class WorkFlowNewTests
	{
		static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		static readonly string WSconfig = Path.Combine(Bin, "Data", "Config", "WSconfig.xml");

		[Fact]
		public void StartStopsOnAMissingRequiredFileWithTheCodesMessage()
		{
			string moved = WSconfig + ".test";
			File.Move(WSconfig, moved);
			try
			{
				List<string> shown = new List<string>();
				UiTestHelper.WhenModalShows(modal => { shown.AddRange(Texts(modal)); modal.Close(); });

				Assert.False(Start(new WorkFlowNew()));
				Assert.Contains(shown, t => t.StartsWith("Necessary application file ") && t.Contains("WSconfig.xml") && t.EndsWith(" doesn't exist."));
			}
			finally
			{
				File.Move(moved, WSconfig);
			}
		}

		[Fact]
		public void OnlineTheActivationKeyIsRefusedAndClosingTheKeyScreenEndsTheStart()
		{
			int port = MediaManagerServerFixture.FreePort();
			using (Process ws = StartWebServices(port))
			{
				string error = null;
				UiTestHelper.WhenModalShows(key =>
				{
					key.Controls.OfType<TextBox>().Single().Text = "AAAA-BBBB-CCCC";
					Button(key, "Accept").PerformClick();
					error = key.Controls.OfType<Label>().Single(l => l.ForeColor == System.Drawing.Color.Red).Text;
					// closing asks for confirmation in a message box of its own
					Timer confirm = new Timer { Interval = 100 };
					confirm.Tick += delegate
					{
						Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != key && f.Modal && f.Visible);
						if (box == null)
							return;
						confirm.Stop();
						Button(box, "Accept").PerformClick();
					};
					confirm.Start();
					Button(key, "Cancel").PerformClick();
				});

				bool started = WithServicesOn(port, () => Start(new WorkFlowNew()));

				ws.Kill();
				Assert.Equal("The activation key is not valid.", error);
				Assert.False(started);
			}
		}

		[Fact]
		public void OfflineTheModulesOfTheCatalogsProductsAreOfferedAndChoosingOneOpensTheCatalogue()
		{
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			string httpProxy = Environment.GetEnvironmentVariable("http_proxy");
			AccessDatabase bd = null;
			Album album = new Album();
			try
			{
				WorkFlowNew workflow = new WorkFlowNew();
				// no server on the port, and the code's outside hosts out of reach: the start goes on
				// offline, as the code allows
				int closed = MediaManagerServerFixture.FreePort();
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + closed);
				Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + closed);
				Assert.True(WithServicesOn(closed, () => workflow.Init("en")));
				bd = new AccessDatabase("Data Source=" + Path.Combine(iDeskConstants.GetDBFolderPath(), "iDesk.mdb"));
				album.Nombre = "Album 20x20";
				album.CodigoProducto = "A20X20";
				new AlbumControl(bd).insertAccess(ref album, 1, false);

				// the offline notice is a message box of its own
				UiTestHelper.WhenModalShows(notice => Button(notice, "Accept").PerformClick());
				workflow.Start();

				Form main = Application.OpenForms.OfType<iDeskForm>().Single();
				Control albums = Descendants(main).Single(c => c.Name == "btnNewComposition");
				Control copies = Descendants(main).Single(c => c.Name == "btnNewCopies");
				Assert.True(albums.Visible);
				Assert.False(copies.Visible);

				((IButtonControl)albums).PerformClick();
				Assert.False(albums.Visible);
				Assert.Contains(Descendants(main), c => c.Visible && c.GetType().Name.StartsWith("iDeskCatalogNavigator"));
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				Environment.SetEnvironmentVariable("http_proxy", httpProxy);
				if (bd != null)
					new AlbumControl(bd).delete(album.IDProducto, false);
				foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToArray())
					form.Dispose();
			}
		}

		/// <summary>Init as Program.Main calls it; the forms it leaves open are closed.</summary>
		static bool Start(WorkFlowNew workflow)
		{
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			try
			{
				return workflow.Init("en");
			}
			finally
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToArray())
					form.Dispose();
			}
		}

		/// <summary>WSconfig.xml pointed at 127.0.0.1:port while run runs.</summary>
		static T WithServicesOn<T>(int port, Func<T> run)
		{
			string shipped = File.ReadAllText(WSconfig);
			File.WriteAllText(WSconfig, Regex.Replace(shipped, @"127\.0\.0\.1:\d+", "127.0.0.1:" + port));
			try
			{
				return run();
			}
			finally
			{
				File.WriteAllText(WSconfig, shipped);
			}
		}

		static Process StartWebServices(int port)
		{
			Process ws = Process.Start(new ProcessStartInfo(Path.Combine(Bin, "WebServicesServer.exe"), "--port=" + port) { UseShellExecute = false, RedirectStandardOutput = true });
			ws.BeginOutputReadLine();
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", port))
						return ws;
				}
				catch (SocketException)
				{
					if (attempt > 50)
						throw;
					System.Threading.Thread.Sleep(200);
				}
			}
		}

		static IEnumerable<string> Texts(Control control)
		{
			return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
		}

		static IButtonControl Button(Control parent, string text)
		{
			return (IButtonControl)Descendants(parent).First(c => c is IButtonControl && c.Text == text);
		}

		static IEnumerable<Control> Descendants(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}
	}
}
