/*
 * Two tests drive the cart's pick point search from start to finish. Each one builds a pickup cart
 * whose dealer offers two pick points and hosts the cart's control in a shown form. It then
 * registers a handler for the search window and clicks the cart's search button. Inside the
 * handler the test picks a criterion, runs the search and accepts the result. The assertions check
 * which PickPoint object the order ends up holding.
 */
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using Fenvavik.Tests.CommonUI;
using Infragistics.Win;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The pick point search the cart opens from its delivery tab: the criteria narrow the list
	/// and the shop chosen becomes the order's pick point.
	/// </summary>
	public partial class CartTests
	{
		[Fact]
		public void APickPointIsFoundByItsCountryInTheSearch()
		{
			iDeskCartControlerNew cart = Cart(new Order { PickOrSend = "PICK" });
			PickPoint paris = new PickPoint { PickPointInternalID = 12, PickPointID = "P12", PickPointCountry = "FR", PickPointPostalCode = "75001", PickPointCity = "Paris", PickPointName = "Louvre" };
			cart.Dealer = new Dealer
			{
				PickPointList = new[] { new PickPoint { PickPointInternalID = 11, PickPointID = "P11", PickPointCountry = "ES", PickPointPostalCode = "28001", PickPointCity = "Madrid", PickPointName = "Sol" }, paris },
				PaymentMethodList = new[] { Cash },
			};
			using (Form host = new Form())
			{
				host.Controls.Add(cart.Control);
				host.Show();
				// The handler is registered before the search button is clicked, because that
				// click is what opens the window the handler acts on.
				UiTestHelper.WhenModalShows(modal =>
				{
					PickpointSearcher searcher = ((iDeskCartPickPointSearch)modal).Searcher;
					// The country combo is matched on its display text. If no item reads "FR",
					// nothing is selected and the search runs on whatever the combo already held.
					foreach (ValueListItem country in searcher.pestañaCriterio1.cmbCountry.Items)
						if (country.DisplayText == "FR")
							searcher.pestañaCriterio1.cmbCountry.SelectedItem = country;
					searcher.pestañaCriterio1.cmdSearch.PerformClick();
					searcher.cmdAccept.PerformClick();
				});
				View(cart).btnSearchPickPoint.PerformClick();
			}

			// Assert.Same checks identity: the order must hold the very object from the dealer's
			// list, not an equal copy. The ID asserted next is the internal ID 12, not the string
			// "P12".
			Assert.Same(paris, cart.Order.PickPoint);
			Assert.Equal(12UL, cart.Order.PickPointID);
		}

		[Fact]
		public void APostalCodeChosenInTheSearchNarrowsItToTheShopOfItsTown()
		{
			iDeskCartControlerNew cart = Cart(new Order { PickOrSend = "PICK" });
			PickPoint lyon = new PickPoint { PickPointInternalID = 13, PickPointID = "P13", PickPointCountry = "FR", PickPointPostalCode = "69001", PickPointCity = "Lyon", PickPointName = "Terreaux" };
			cart.Dealer = new Dealer
			{
				PickPointList = new[] { new PickPoint { PickPointInternalID = 12, PickPointID = "P12", PickPointCountry = "FR", PickPointPostalCode = "75001", PickPointCity = "Paris", PickPointName = "Louvre" }, lyon },
				PaymentMethodList = new[] { Cash },
			};
			string shop = null;
			using (Form host = new Form())
			{
				host.Controls.Add(cart.Control);
				host.Show();
				UiTestHelper.WhenModalShows(modal =>
				{
					PickpointSearcher searcher = ((iDeskCartPickPointSearch)modal).Searcher;
					foreach (ValueListItem code in searcher.pestañaCriterio1.provincia.Items)
						if (code.DisplayText == "69001")
							searcher.pestañaCriterio1.provincia.SelectedItem = code;
					// The shop text is read after the postal code is chosen but before the search
					// runs. This shows that choosing "69001" alone narrows the pick point control
					// to the Lyon shop, "Terreaux".
					shop = searcher.pestañaCriterio1.pickPoints.Text;
					searcher.pestañaCriterio1.cmdSearch.PerformClick();
					searcher.cmdAccept.PerformClick();
				});
				View(cart).btnSearchPickPoint.PerformClick();
			}

			Assert.Equal("Terreaux", shop);
			Assert.Same(lyon, cart.Order.PickPoint);
		}
	}
}
