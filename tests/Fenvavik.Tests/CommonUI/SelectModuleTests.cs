/*
 * Checks that each button of the module selection screen raises its own controller event, and that
 * a language pick raises LangChanged. Appearances are loaded from the shipped Data folder. The
 * controller is built and a handler is attached to each event, and each handler appends a label to
 * one list. The control is then hosted in a shown form. Buttons are clicked in a fixed order, so
 * the list must come out in that same order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.CommonUI
{
	public class SelectModuleTests
	{
		[Fact]
		public void EachModuleChosenRaisesItsEvent()
		{
			iDeskSelectModuleAppearenceNew appearance = (iDeskSelectModuleAppearenceNew)UiTestHelper.LoadAppearance(@"Config/SelectModule/iDeskSelectModule.xml", typeof(iDeskSelectModuleAppearenceNew));
			iDeskToolbarAppearance toolbarAppearance = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(@"Config/Common/iDeskToolbarAppearanceConfig.xml", typeof(iDeskToolbarAppearance));
			// Both appearances are loaded before the controller is built, and LoadAppearance also
			// loads the common appearance each time.
			iDeskSelectModuleControllerNew selectModule = new iDeskSelectModuleControllerNew(UiTestHelper.DataFolder, null, appearance, toolbarAppearance);
			List<string> raised = new List<string>();
			selectModule.CopiasButtonClick += delegate { raised.Add("prints"); };
			selectModule.OthersButtonClick += delegate { raised.Add("albums"); };
			selectModule.OpenAlbumClick += delegate { raised.Add("saved album"); };
			selectModule.ViewOrdersClick += delegate { raised.Add("orders"); };
			selectModule.OpenCartClick += delegate { raised.Add("cart"); };
			selectModule.OpenPriceListClick += delegate { raised.Add("price list"); };
			selectModule.ViewGoBackClick += delegate { raised.Add("back"); };
			selectModule.LangChanged += delegate (string lang) { raised.Add("language " + lang); };
			// Two languages with Spanish current. The expected "language en" after picking index 0
			// means the test expects English at that index of the combo.
			selectModule.LanguageDescriptions = new LanguageDescription[] { new LanguageDescription("es", "Español"), new LanguageDescription("en", "English") };
			selectModule.CurrentLang = "es";

			using (Form form = new Form())
			{
				form.Size = new System.Drawing.Size(1024, 768);
				selectModule.Control.Dock = DockStyle.Fill;
				form.Controls.Add(selectModule.Control);
				form.Show();
				// Go back and load cart are made visible before Show, so their buttons are present
				// when clicked.
				selectModule.VisibleGoBack = true;
				selectModule.VisibleLoadCart = true;
				selectModule.Show();
				Application.DoEvents();

				iDeskSelectModuleControlNew view = (iDeskSelectModuleControlNew)selectModule.Control;
				// The toolbar buttons are clicked on this object, while the big module buttons and
				// go back belong to the view.
				iDeskToolbar toolbar = view.IDeskToolbar;
				// the toolbar shows once its background is captured
				WaitFor(() => toolbar.Visible);
				view.btnNewCopies.PerformClick();
				view.btnNewComposition.PerformClick();
				toolbar.btnOpenOrder.PerformClick();
				toolbar.btnBrowseOrders.PerformClick();
				toolbar.btnOrderCart.PerformClick();
				toolbar.btnPriceList.PerformClick();
				view.btnGoBack.PerformClick();

				// the language: the button opens the list, a pick closes it, and the change follows
				toolbar.btnSeleccionarIdioma.PerformClick();
				// Setting SelectedIndex alone is not expected to raise the event. The change is
				// expected only once the list closes.
				toolbar.ComboLanguagesNew.SelectedIndex = 0;
				// OnDropDownClosed is protected, so it is invoked by reflection to raise
				// DropDownClosed as a user closing the list would.
				typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolbar.ComboLanguagesNew, new object[] { EventArgs.Empty });
				// The language event can arrive after the click returns, so the test pumps
				// messages until all eight labels are in.
				WaitFor(() => raised.Count == 8);
			}

			Assert.Equal(new[] { "prints", "albums", "saved album", "orders", "cart", "price list", "back", "language en" }, raised);
		}

		/// <summary>
		/// Pumps Windows messages every 20 ms until done returns true or 5 seconds pass. On timeout
		/// it returns without error, so an unmet condition shows up in a later assert.
		/// </summary>
		static void WaitFor(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(5);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}
	}
}
