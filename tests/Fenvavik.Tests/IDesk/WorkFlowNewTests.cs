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
					OfflineIDesk.Button(key, "Accept").PerformClick();
					error = key.Controls.OfType<Label>().Single(l => l.ForeColor == System.Drawing.Color.Red).Text;
					// closing asks for confirmation in a message box of its own
					Timer confirm = new Timer { Interval = 100 };
					confirm.Tick += delegate
					{
						Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != key && f.Modal && f.Visible);
						if (box == null)
							return;
						confirm.Stop();
						OfflineIDesk.Button(box, "Accept").PerformClick();
					};
					confirm.Start();
					OfflineIDesk.Button(key, "Cancel").PerformClick();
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
			// no server on the port, and the code's outside hosts out of reach: the start goes on offline,
			// as the code allows
			using (OfflineIDesk idesk = new OfflineIDesk())
			{
				Control albums = OfflineIDesk.Descendants(idesk.Main).Single(c => c.Name == "btnNewComposition");
				Control copies = OfflineIDesk.Descendants(idesk.Main).Single(c => c.Name == "btnNewCopies");
				Assert.True(albums.Visible);
				Assert.False(copies.Visible);

				((IButtonControl)albums).PerformClick();
				Assert.False(albums.Visible);
				Assert.Contains(OfflineIDesk.Descendants(idesk.Main), c => c.Visible && c.GetType().Name.StartsWith("iDeskCatalogNavigator"));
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
	}
}
