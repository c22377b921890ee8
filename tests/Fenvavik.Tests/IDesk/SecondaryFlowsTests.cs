/*
 * Drives iDesk's secondary windows from a real offline start. Each test builds an OfflineIDesk,
 * clicks a named toolbar button, inspects the window that opens and checks that the module
 * selection (btnNewComposition) shows again. OfflineIDesk points the default web proxy, the
 * http_proxy variable and WSconfig.xml at a closed local port, inserts a folder and an album, and
 * runs WorkFlowNew's Init and Start while a timer answers modal boxes. Dispose stops the order
 * sending, restores the proxy, the variable and the file, deletes the inserted rows and disposes
 * every form opened since construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.FolderStructs;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Services;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	/// <summary>
	/// iDesk's secondary flows, each opened from its place in WorkFlowNew (the toolbar of the module
	/// selection, the offline notice) and ending back on the module selection.
	/// </summary>
	public class SecondaryFlowsTests
	{
		[Fact]
		public void ThePriceListListsTheCatalogsProductsAndDoubleClickingOneOpensItInTheCatalogue()
		{
			// The using block runs Dispose even when an assertion fails, so rows, settings and
			// forms are put back.
			using (OfflineIDesk desk = new OfflineIDesk())
			{
				desk.Click("btnPriceList");
				// Single fails when the price list did not open or is open twice.
				Form list = Application.OpenForms.OfType<iDeskPriceListForm>().Single();
				ListView prices = list.Controls.OfType<ListView>().Single();
				// Each item's Tag holds its Product. The row is picked by the id the album got
				// when OfflineIDesk inserted it.
				ListViewItem album = prices.Items.Cast<ListViewItem>().Single(i => ((Product)i.Tag).IDProducto == desk.Album.IDProducto);
				album.Selected = true;
				// OnDoubleClick is protected, so Raise finds it by reflection and calls it with
				// empty EventArgs.
				OfflineIDesk.Raise(prices, "OnDoubleClick");

				Assert.False(list.Visible);
				// The match is on the type name prefix, so any visible control whose type starts
				// with iDeskCatalogNavigator counts.
				Assert.Contains(OfflineIDesk.Descendants(desk.Main), c => c.Visible && c.GetType().Name.StartsWith("iDeskCatalogNavigator"));
			}
		}

		[Fact]
		public void TheOrderManagerListsTheSentOrdersAndClosingItLeavesTheModuleSelection()
		{
			fenvavik.OrderModel.Order sent = new fenvavik.OrderModel.Order();
			sent.StatusID = (int)fenvavik.ODBDManager.Status.enumStatus.STATUS_SENDED;
			sent.IOFPath = Path.Combine(iDeskConstants.GetSendFolderPath(), "TEST_ORDER_15");
			sent.CreationDateAndTime = DateTime.Now;
			// prepare runs after the folder and album are inserted and before Start, so the sent
			// order is already in the database when the flow starts.
			using (OfflineIDesk desk = new OfflineIDesk(prepare: bd => new fenvavik.iDesk.iDeskSendOrderManager.DBOrderManager(bd).AddNewOrder(ref sent)))
			{
				try
				{
					desk.Click("btnBrowseOrders");
					Form manager = desk.OrderManager();
					DataGridView orders = OfflineIDesk.Descendants(manager).OfType<DataGridView>().First();

					Assert.Contains(orders.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => "TEST_ORDER_15".Equals(c.Value)));
					manager.Close();
					Assert.True(desk.Visible("btnNewComposition"));
				}
				finally
				{
					// The order row is removed in finally, through the desk's database, even when
					// an assertion failed.
					new fenvavik.iDesk.iDeskSendOrderManager.DBOrderManager(desk.Database).DeleteOrder((int)sent.OrderID);
				}
			}
		}

		[Fact]
		public void TheSavedAlbumsListTheWorkFoldersAlbumsAndContinuingOneOpensItsEditor()
		{
			// where the album editor saves it: the order's folder of the work folder (WorkFlowNew.Catalog)
			string saved = Path.Combine(iDeskConstants.GetWorkFolderPath(), "TEST_ORDER", "TEST_SAVED_ALBUM");
			// The album and order XML files are written into this project folder.
			Directory.CreateDirectory(saved);
			fenvavik.utils.ConfigManager.Save(Path.Combine(saved, "album.xml"), new Album { Nombre = "Album 20x20", CodigoProducto = "A20X20" });
			fenvavik.utils.ConfigManager.Save(Path.Combine(saved, "order.xml"), new fenvavik.OrderModel.Order { EnvelopeName = "Saved envelope" });
			try
			{
				using (OfflineIDesk desk = new OfflineIDesk())
				{
					// listed stays null if no modal dialog shows, and the Contains below then
					// fails.
					string[] listed = null;
					// The handler is set up before the click that opens the saved jobs dialog.
					UiTestHelper.WhenModalShows(dialog =>
					{
						ListView jobs = dialog.Controls.OfType<ListView>().Single();
						listed = jobs.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
						jobs.Items.Cast<ListViewItem>().Single(i => i.Text == "Saved envelope").Selected = true;
						// Continue acts on the item selected just above.
						OfflineIDesk.Button(dialog, "Continue").PerformClick();
					});
					desk.Click("btnOpenOrder");
					// listed by its project name (the envelope name WorkFlowNew.AlbumSaved keeps), not its folder's
					Assert.Contains("Saved envelope", listed);
					// The album editor is matched by its type name among the visible open forms.
					Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Visible && f.GetType().Name == "FormIDeskAlbum");
				}
			}
			finally
			{
				// Deleting the parent TEST_ORDER folder removes the saved album folder with it.
				Directory.Delete(Path.GetDirectoryName(saved), true);
			}
		}

		[Fact]
		public void TheSavedCartOpensInMoreProductsFromTheToolbarAndAddingMoreGoesBackToTheModules()
		{
			// the cart the last session left (what SaveCurrentCart writes): an order with one album
			fenvavik.OrderModel.Job job = new fenvavik.OrderModel.Job { WorkType = "ALBUM", JobQuantity = 1, JobPriceAmount = 25, LocalProductCodeDescription = "Album 20x20" };
			fenvavik.OrderModel.Order cart = new fenvavik.OrderModel.Order { IOFPath = Path.Combine(iDeskConstants.GetSendFolderPath(), "TEST_CART"), JobList = new[] { job }, NumberOfJobs = 1 };
			Directory.CreateDirectory(iDeskConstants.GetSavedCart_Folder());
			fenvavik.OrderManager.OrderManager.saveIOF(iDeskConstants.GetSavedCart_IOFFilePath(), cart, "<cart-file-key>", true);
			// The prints file holds an empty Hashtable written with BinaryFormatter, beside the
			// cart's IOF file.
			using (FileStream prints = File.Create(iDeskConstants.GetSavedCart_PrintsFilePath()))
				new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(prints, new System.Collections.Hashtable());
			try
			{
				using (OfflineIDesk desk = new OfflineIDesk())
				{
					desk.Click("btnOrderCart");
					// The cart view is found by type name among the visible controls.
					Control moreProducts = OfflineIDesk.Descendants(desk.Main).Single(c => c.Visible && c.GetType().Name == "iDeskMoreProducts");
					DataGridView jobs = OfflineIDesk.Descendants(moreProducts).OfType<DataGridView>().Single();
					// The cart must have a single job row, and exactly one of its string cell
					// values must start with "Album".
					Assert.Equal("Album 20x20", jobs.Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => c.Value).OfType<string>().Single(v => v.StartsWith("Album")));

					desk.Click("btnAddMoreProducts");
					Assert.False(moreProducts.Visible);
					Assert.True(desk.Visible("btnNewComposition"));
				}
			}
			finally
			{
				// Both saved cart files are deleted in finally, even when an assertion failed.
				File.Delete(iDeskConstants.GetSavedCart_IOFFilePath());
				File.Delete(iDeskConstants.GetSavedCart_PrintsFilePath());
			}
		}

		[Fact]
		public void TheProxySettingsOpenFromTheOfflineNoticeAndTheOrderManagerTakesThem()
		{
			// This runs on the first box of Start, the offline notice. It first arranges the
			// answer to the proxy dialog, then presses Proxy settings.
			Action<Form> notice = box =>
			{
				// Fills the proxy dialog: its only check box, the first text box as address, 3128
				// as port, then Accept.
				UiTestHelper.WhenModalShows(proxy =>
				{
					proxy.Controls.OfType<CheckBox>().Single().Checked = true;
					proxy.Controls.OfType<TextBox>().First().Text = "127.0.0.1";
					proxy.Controls.OfType<NumericUpDown>().Single().Value = 3128;
					OfflineIDesk.Button(proxy, "Accept").PerformClick();
				});
				OfflineIDesk.Button(box, "Proxy settings").PerformClick();
			};
			using (OfflineIDesk desk = new OfflineIDesk(notice))
			{
				desk.Click("btnBrowseOrders");
				Control manager = OfflineIDesk.Descendants(desk.OrderManager()).OfType<fenvavik.iDesk.iDeskSendOrderManager.iDeskSendOrderManagerView>().Single();

				// Both text boxes are private fields of the view, read by reflection.
				Assert.Equal("127.0.0.1", OfflineIDesk.Field<Control>(manager, "tbxUserConfigProxyAddress").Text);
				Assert.Equal("3128", OfflineIDesk.Field<Control>(manager, "tbxUserConfigProxyPort").Text);
				Assert.True(desk.Visible("btnNewComposition"));
			}
		}
	}

	/// <summary>
	/// iDesk started offline as WorkFlowNewTests starts it (the proxy on a closed local port), with an
	/// album in the catalogue, up to the module selection; its forms and the album go on Dispose.
	/// </summary>
	sealed class OfflineIDesk : IDisposable
	{
		/// <summary>
		/// These are the forms open before construction. The box timer ignores them and Dispose
		/// leaves them open.
		/// </summary>
		readonly Form[] before = Application.OpenForms.Cast<Form>().ToArray();
		/// <summary>
		/// The proxy, the http_proxy value and the shipped WSconfig text are kept here so Dispose
		/// can put them back.
		/// </summary>
		readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
		readonly string httpProxy = Environment.GetEnvironmentVariable("http_proxy");
		readonly string wsconfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Config", "WSconfig.xml");
		readonly string shippedWSconfig;
		public readonly Album Album = new Album();
		/// <summary>
		/// insertAccess takes the folder by ref, and its IdFolder is then given to the album as
		/// IdCarpeta.
		/// </summary>
		FolderStruct folder = new FolderStruct();
		AccessDatabase bd;
		public readonly WorkFlowNew Workflow = new WorkFlowNew();
		public readonly Form Main;

		/// <param name="notice">what is done on the offline notice; Accept when null</param>
		/// <param name="prepare">what is put in the database before Start</param>
		public OfflineIDesk(Action<Form> notice = null, Action<AccessDatabase> prepare = null)
		{
			WorkFlowNewTests.StartedProfile();
			// The file text is read before it is rewritten below, so Dispose restores what
			// shipped.
			shippedWSconfig = File.ReadAllText(wsconfig);
			// a box inside Init stops the start: it is closed and the test fails with its text; in Start the
			// offline notice comes first, then any other message the start shows (an order pending in the
			// database) is accepted
			List<string> inInit = new List<string>();
			// starting is false during Init and true from Start on. The timer uses it to choose
			// between closing a box and answering it.
			bool starting = false;
			Action<Form> accept = box => Button(box, "Accept").PerformClick();
			Form handled = null;
			// A Forms timer ticks on the UI thread, so it also runs inside the message loops of
			// modal boxes opened during Init and Start.
			Timer boxes = new Timer { Interval = 100 };
			boxes.Tick += delegate
			{
				// A box is the first visible modal form not open before construction. The proxy
				// settings form is left to the notice handler's own answer.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !before.Contains(f) && !(f is fenvavik.iDesk.ProxySettings.ProxySettingsForm));
				// handled keeps the box just answered, so a box still closing on the next tick is
				// not answered twice.
				if (box == null || box == handled)
					return;
				if (!starting)
				{
					// The box's non-empty texts are joined by spaces. They become the failure
					// message of the Init assertion.
					inInit.Add(string.Join(" ", WorkFlowNewTests.Texts(box).Where(t => t != "")));
					box.Close();
					return;
				}
				(handled == null ? notice ?? accept : accept)(box);
				handled = box;
			};
			boxes.Start();
			try
			{
				// The proxy points at this free local port, where nothing answers.
				int closed = MediaManagerServerFixture.FreePort();
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + closed);
				Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + closed);
				File.WriteAllText(wsconfig, System.Text.RegularExpressions.Regex.Replace(shippedWSconfig, @"127\.0\.0\.1:\d+", "127.0.0.1:" + closed));
				// Init must return true, else the texts of the boxes closed during Init are shown,
				// joined by " | ".
				Assert.True(Workflow.Init("en"), string.Join(" | ", inInit));
				// Opens the iDesk.mdb in the program's database folder, where the folder and album
				// rows are inserted.
				bd = new AccessDatabase("Data Source=" + Path.Combine(iDeskConstants.GetDBFolderPath(), "iDesk.mdb"));
				folder.FolderName = "Albums";
				folder.FolderIcon = "";
				folder.LangCode = "EN";
				new FolderStructControl(bd).insertAccess(ref folder, false);
				Album.IdCarpeta = folder.IdFolder;
				Album.Nombre = "Album 20x20";
				Album.CodigoProducto = "A20X20";
				new AlbumControl(bd).insertAccess(ref Album, 1, false);

				if (prepare != null)
					prepare(bd);
				// Set just before Start, so from here on boxes are answered instead of closed.
				starting = true;
				Workflow.Start();
				// Exactly one iDeskForm must be open once Start returns.
				Main = Application.OpenForms.OfType<iDeskForm>().Single();
			}
			catch
			{
				// A failed start still restores the proxy, the file and the rows before
				// rethrowing. bd may still be null here, which Dispose checks.
				Dispose();
				throw;
			}
			finally
			{
				// The timer is disposed on both paths, so boxes shown later are not answered
				// automatically.
				boxes.Dispose();
			}
		}

		/// <summary>Clicks the visible button of that name once it shows (the module selection's toolbar
		/// shows 300 ms after the view loads).</summary>
		public void Click(string name)
		{
			// Waits up to 5 s for the button. If it never shows, First throws.
			Pump(() => Descendants(Main).Any(c => c.Name == name && c.Visible));
			((IButtonControl)Descendants(Main).First(c => c.Name == name && c.Visible)).PerformClick();
		}

		/// <summary>Handles the window messages until done holds (5 s at most).</summary>
		public static void Pump(Func<bool> done)
		{
			// done is checked before each pass, so Pump returns at once when it already holds.
			// After 5 s it returns without an error.
			DateTime end = DateTime.Now.AddSeconds(5);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				// The 20 ms sleep between DoEvents calls keeps the loop from spinning.
				System.Threading.Thread.Sleep(20);
			}
		}

		public bool Visible(string name)
		{
			// Single throws when no control, or more than one, has that name.
			return Descendants(Main).Single(c => c.Name == name).Visible;
		}

		/// <summary>The order manager's window (it stays open once shown).</summary>
		public Form OrderManager()
		{
			// The window is found by containing the order manager view, not by its form type.
			return Application.OpenForms.Cast<Form>().Single(f => f.Visible && Descendants(f).OfType<fenvavik.iDesk.iDeskSendOrderManager.iDeskSendOrderManagerView>().Any());
		}

		public AccessDatabase Database
		{
			get { return bd; }
		}

		public void Dispose()
		{
			// the start's order sending stops as on closing, so it sends no order of a later test
			typeof(WorkFlowNew).GetMethod("CloseSendOrder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Workflow, null);
			WebRequest.DefaultWebProxy = proxy;
			Environment.SetEnvironmentVariable("http_proxy", httpProxy);
			File.WriteAllText(wsconfig, shippedWSconfig);
			if (bd != null)
			{
				// Rows are removed in reverse order of insertion: the album first, then its
				// folder.
				new AlbumControl(bd).delete(Album.IDProducto, false);
				new FolderStructControl(bd).delete(ref folder, false);
			}
			// ToArray copies the list before disposing, since disposing forms changes
			// Application.OpenForms.
			foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToArray())
				form.Dispose();
		}

		public static void Raise(Control control, string onEvent)
		{
			// Picks the non-public instance overload taking one EventArgs, such as OnDoubleClick.
			control.GetType().GetMethod(onEvent, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
		}

		public static T Field<T>(object owner, string name)
		{
			// Reads a non-public instance field and casts it to T.
			return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
		}

		public static IButtonControl Button(Control parent, string text)
		{
			// Returns the first IButtonControl, in tree order, whose Text equals text.
			return (IButtonControl)Descendants(parent).First(c => c is IButtonControl && c.Text == text);
		}

		public static IEnumerable<Control> Descendants(Control control)
		{
			// Yields each child and then its descendants, depth first. The walk is lazy, so it
			// sees the tree as it is when enumerated.
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}
	}
}
