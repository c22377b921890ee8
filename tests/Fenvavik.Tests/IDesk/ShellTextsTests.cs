/*
 * Starts iDesk offline through OfflineIDesk and checks the texts its screens show. Switching the
 * language list to Español and back updates the module buttons, the orders window made at start
 * and the cart footer, while the catalogue keeps the product names the database holds. The terms
 * page, the saved jobs dialog and the orders grid must show texts from Localization.xml rather
 * than keys, and the orders window's tab pages must fill their tab controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.iDeskSendOrderManager;
using Fenvavik.Tests.CommonUI;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	/// <summary>
	/// The shell shows what Localization.xml holds: its languages in the module selection's list, and
	/// texts, not keys, on the terms page, in the saved jobs and in the orders window.
	/// </summary>
	public class ShellTextsTests
	{
		[Fact]
		public void ChoosingEspañolTurnsTheScreensSpanishTheCatalogueKeepsItsProductsAndEnglishTurnsThemBack()
		{
			using (OfflineIDesk desk = new OfflineIDesk())
			{
				desk.Click("btnSeleccionarIdioma");
				// The only visible combo editor is the language list.
				Infragistics.Win.UltraWinEditors.UltraComboEditor languages = OfflineIDesk.Descendants(desk.Main).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single(c => c.Visible);
				Assert.Equal(new[] { "English", "Español" }, languages.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
				// The item is picked by its DataValue "es". Then the protected OnDropDownClosed is
				// raised, as closing the list would.
				languages.SelectedItem = languages.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => "es".Equals(i.DataValue));
				OfflineIDesk.Raise(languages, "OnDropDownClosed");
				Control modules = OfflineIDesk.Descendants(desk.Main).Single(c => c.Name == "btnNewComposition");
				// The button text may change only after pending messages are handled, so Pump
				// waits up to 5 s.
				OfflineIDesk.Pump(() => modules.Text.StartsWith("Pedir"));
				Assert.StartsWith("Pedir álbum", modules.Text);

				// the orders window made at the start takes the new texts
				desk.Click("btnBrowseOrders");
				// btnSendOrders is a private field of the view. The same control instance is
				// checked again after switching back to English.
				Control sending = OfflineIDesk.Field<Control>(OfflineIDesk.Descendants(desk.OrderManager()).OfType<iDeskSendOrderManagerView>().Single(), "btnSendOrders");
				Assert.Equal("Envío", sending.Text);
				// and so does the footer of "Your products"
				Infragistics.Win.UltraWinGrid.UltraGridBand products = ((iDeskMoreProducts)OfflineIDesk.Field<iDeskMoreProductsControllerNew>(desk.Workflow, "oMoreProductsController").Control).dgCart.DisplayLayout.Bands[0];
				Assert.Equal("Resumen pedido", products.SummaryFooterCaption);

				// the catalogue names its folder and product as the database holds them
				desk.Click("btnNewComposition");
				FolderViewerControl albums = OfflineIDesk.Descendants(desk.Main).OfType<FolderViewerControl>().First(f => f.FolderData.Folder.FolderName == "Albums");
				albums.GetType().GetMethod("OnFolder_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(albums, new object[] { albums, EventArgs.Empty });
				Assert.Contains(OfflineIDesk.Descendants(desk.Main).OfType<ProductViewerControl>(), p => OfflineIDesk.Descendants(p).Any(c => c.Text == "Album 20x20"));

				// The private language handler is called directly with "en" rather than through
				// the combo.
				typeof(WorkFlowNew).GetMethod("OnViewSelectModuleControl_LangChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(desk.Workflow, new object[] { "en" });
				Assert.Equal("Sending", sending.Text);
				Assert.Equal("Order summary", products.SummaryFooterCaption);
			}
		}

		[Fact]
		public void TheTermsPageShowsItsTitleAndTheAcceptCheck()
		{
			using (OfflineIDesk desk = new OfflineIDesk())
			{
				Control terms = OfflineIDesk.Field<iDeskTermsOfUseControllerNew>(desk.Workflow, "oTermsOfUseControl").Control;

				Assert.Equal("Terms of use", terms.Controls.Find("lblTitle", true).Single().Text);
				Assert.Equal("I accept the terms of use", terms.Controls.Find("chkPreAccept", true).Single().Text);
			}
		}

		[Fact]
		public void TheSavedJobsWindowShowsTheTextsOfTheLiterals()
		{
			using (OfflineIDesk desk = new OfflineIDesk())
			{
				string[] texts = null;
				UiTestHelper.WhenModalShows(dialog =>
				{
					texts = dialog.Controls.OfType<ListView>().Single().Columns.Cast<ColumnHeader>().Select(c => c.Text)
						.Concat(dialog.Controls.OfType<Button>().Select(b => b.Text)).ToArray();
					// Setting DialogResult to Cancel closes the modal dialog without choosing a
					// job.
					dialog.DialogResult = DialogResult.Cancel;
				});
				desk.Click("btnOpenOrder");

				// Order matters here: the column headers come first, then the buttons in control
				// order.
				Assert.Equal(new[] { "Project name", "Date", "Size (MB)", "Continue", "Duplicate", "Delete", "Close" }, texts);
			}
		}

		[Fact]
		public void TheOrdersWindowShowsTheOrdersStateAndNoTabKeys()
		{
			fenvavik.OrderModel.Order sent = new fenvavik.OrderModel.Order { StatusID = 15, IOFPath = Path.Combine(iDeskConstants.GetSendFolderPath(), "TEST_ORDER_TEXTS"), CreationDateAndTime = DateTime.Now };
			using (OfflineIDesk desk = new OfflineIDesk(prepare: bd => new DBOrderManager(bd).AddNewOrder(ref sent)))
			{
				try
				{
					desk.Click("btnBrowseOrders");
					Form manager = desk.OrderManager();
					// The row is found by the value in its second cell (index 1).
					DataGridViewRow row = OfflineIDesk.Descendants(manager).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Single(r => "TEST_ORDER_TEXTS".Equals(r.Cells[1].Value));
					// Only visible cells are taken. Convert.ToString turns a null value into an
					// empty string.
					string[] shown = row.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => Convert.ToString(c.Value)).ToArray();

					Assert.Contains("Sent", shown);
					Assert.DoesNotContain("STATUS_SENDED", shown);
					// Each tab control's selected page must have its client rectangle as bounds,
					// so no tab header row takes space.
					Assert.All(OfflineIDesk.Descendants(manager).OfType<UltraTabControl>(), tabs => Assert.Equal(tabs.ClientRectangle, tabs.SelectedTab.TabPage.Bounds));
				}
				finally
				{
					new DBOrderManager(desk.Database).DeleteOrder((int)sent.OrderID);
				}
			}
		}
	}
}
