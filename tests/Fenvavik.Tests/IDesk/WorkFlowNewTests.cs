using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
			bool started;
			Assert.Equal("The activation key is not valid.", FirstStart(out started));
			Assert.False(started);
		}

		// Program.Main's first use of iDeskConstants (the settings' language) comes before CheckFiles installs
		// config.xml: the first start keeps its profile where the later starts look for it.
		[Fact]
		public void TheFirstStartAndTheLaterStartsUseOneProfile()
		{
			string[] files = { iDeskConstants.GetConfigurationPath(), iDeskConstants.GetNewConfigurationPath() };
			string[] kept = files.Select(f => File.Exists(f) ? File.ReadAllText(f) : null).ToArray();
			// as installed: the shipped newconfig.xml, no config.xml yet
			File.Delete(files[0]);
			File.Copy(Path.Combine(UiTestHelper.DataFolder, "Config", "newconfig.xml"), files[1], true);
			try
			{
				string first = ProfileOfAStart();
				Assert.True(File.Exists(files[0]));
				Assert.Equal(first, ProfileOfAStart());
			}
			finally
			{
				for (int i = 0; i < files.Length; i++)
					if (kept[i] != null)
						File.WriteAllText(files[i], kept[i]);
					else
						File.Delete(files[i]);
			}
		}

		/// <summary>A start in an application domain of its own (iDeskConstants new): Program's first step, then
		/// Init's up to CheckFiles; the profile folder it uses.</summary>
		static string ProfileOfAStart()
		{
			AppDomain start = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				start.DoCallBack(StartUpToCheckFiles);
				return (string)start.GetData("profile");
			}
			finally
			{
				AppDomain.Unload(start);
			}
		}

		static void StartUpToCheckFiles()
		{
			System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
			string lang = (string)System.Reflection.Assembly.LoadFrom(Path.Combine(Bin, "iDesk.exe")).GetType("fenvavik.iDesk.Program").GetMethod("SettingsLanguage", hidden).Invoke(null, null);
			WorkFlowNew workflow = new WorkFlowNew();
			typeof(WorkFlowNew).GetMethod("LoadLanguages", hidden).Invoke(workflow, new object[] { lang });
			typeof(WorkFlowNew).GetMethod("CheckFiles", hidden).Invoke(workflow, null);
			AppDomain.CurrentDomain.SetData("profile", iDeskConstants.GetAppDataFolder());
		}

		/// <summary>
		/// A profile as a started iDesk leaves it: when its database lacks the laboratory or the dealer, a user's
		/// first start (<see cref="FirstStart"/>) stores them.
		/// </summary>
		internal static void StartedProfile()
		{
			bool started;
			string error = Started() ? null : FirstStart(out started);
			Assert.True(Started(), "The first start stored no laboratory or dealer: " + error);
		}

		static bool Started()
		{
			string mdb = Path.Combine(iDeskConstants.GetDBFolderPath(), "iDesk.mdb");
			if (!File.Exists(mdb))
				return false;
			AccessDatabase bd = new AccessDatabase("Data Source=" + mdb);
			try
			{
				return new fenvavik.ODBDManager.Laboratories.LaboratoryControl(bd).findLaboratoryByDealerID(1) != null && new fenvavik.ODBDManager.Dealers.DealerControl(bd).findAllDealers().Length > 0;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				bd.Disconnect();
			}
		}

		/// <summary>
		/// A first start as a user makes it: the web-service stand-in up, a key typed on the key screen (the
		/// stand-in refuses it), the key screen closed and its confirmation accepted. Gives the key screen's error,
		/// or the text of another box of the start (closed). The flow's own screens are answered from a thread
		/// timer posting to the test's thread, as WorkFlowHarness answers.
		/// </summary>
		static string FirstStart(out bool started)
		{
			int port;
			using (Process ws = WebServicesServerFixture.StartServer("WebServicesServer.exe", "", out port))
			using (Control marshal = new Control())
			{
				IntPtr handle = marshal.Handle;
				WorkFlowNew flow = new WorkFlowNew();
				string error = null;
				bool typed = false;
				MethodInvoker answer = delegate
				{
					// as WorkFlowHarness: an answer still posted after the start answers nothing
					if (marshal.IsDisposed)
						return;
					iDeskActivationKeyController controller = OfflineIDesk.Field<iDeskActivationKeyController>(flow, "oActivationKeyControl");
					Form key = controller != null && controller.View.Visible ? controller.View : null;
					Form box = Fenvavik.Tests.Checkout.WorkFlowHarness.MessageBoxes(flow).FirstOrDefault(f => f != null && !f.IsDisposed && f.Modal);
					if (box != null)
					{
						// closing the key screen asks for confirmation; any other box ends the start
						if (key == null)
							error = string.Join(" ", Texts(box).Where(t => t != ""));
						box.DialogResult = DialogResult.OK;
					}
					else if (key != null && key.Modal && !typed)
					{
						typed = true;
						key.Controls.OfType<TextBox>().Single().Text = "AAAA-BBBB-CCCC";
						OfflineIDesk.Button(key, "Accept").PerformClick();
						error = key.Controls.OfType<Label>().Single(l => l.ForeColor == System.Drawing.Color.Red).Text;
						OfflineIDesk.Button(key, "Cancel").PerformClick();
					}
				};
				using (new System.Threading.Timer(delegate
				{
					try
					{
						marshal.BeginInvoke(answer);
					}
					catch (InvalidOperationException)
					{
					}
				}, null, 100, 100))
					started = WithServicesOn(port, () => Start(flow));

				ws.Kill();
				return error;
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

		internal static IEnumerable<string> Texts(Control control)
		{
			return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
		}
	}
}
