/*
 * These tests cover the summary controller, which shows an order's jobs, delivery, discount, total
 * and receiver, and its confirmation popup. OrderToSend builds a sent order with three jobs, one
 * of them cancelled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The summary of an order as the program shows it before payment.
	/// </summary>
	public class SummaryTests
	{
		const string Currency = "{0:0.00} EUR";

		/// <summary>
		/// Traced: the cancelled mug is left out, so the subtotal is 10 + 5.5 = 15.5. Delivery is
		/// cost 3 plus extra 1, giving 4. The discount of 2 shows as negative, and the total shown
		/// is OrderPriceAmount 17.5, which equals 15.5 + 4 − 2.
		/// </summary>
		static Order OrderToSend()
		{
			return new Order
			{
				DealerOrderNumber = "1-3001",
				PickOrSend = "SEND",
				DeliveryMethod = new DeliveryMethod { DeliveryCost = 3 },
				DeliveryExtraCost = 1,
				PromotionDiscount = 2,
				OrderPriceAmount = 17.5,
				Customer = new Customer { CustomerFirstName = "Ana", CustomerCity = "Vigo" },
				JobList = new[]
				{
					new Job { WorkType = "PRINT", JobQuantity = 1, PrintsRequested = 10, LocalProductCodeDescription = "10x15", JobPriceAmount = 10 },
					new Job { JobQuantity = 1, LocalProductCodeDescription = "Album", JobPriceAmount = 5.5 },
					new Job { JobQuantity = 2, LocalProductCodeDescription = "Mug", JobPriceAmount = 7, StatusID = (int)Job.enumOrderStatus.ORDERSTATUS_CANCEL },
				}
			};
		}

		static string Money(double amount)
		{
			return String.Format(Currency, amount);
		}

		[Fact]
		public void TheSummaryShowsTheJobsDeliveryDiscountAndTotal()
		{
			iDeskSummaryControlerNew summary = new iDeskSummaryControlerNew("", new DiccionarioPlus(), null, Currency);
			summary.UsePromoByOrder = true;
			summary.Order = OrderToSend();
			iDeskSummaryViewNew view = (iDeskSummaryViewNew)summary.Control;

			Assert.Equal(new[] { "10x15", "Album" }, view.lvJobs.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
			// a print job counts its prints
			Assert.Equal(new[] { "10", "1" }, view.lvJobs.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
			Assert.Equal(Money(15.5), view.lblSubtotal.Text);
			Assert.Equal(Money(4), view.lblDelivery.Text);
			Assert.Equal(Money(-2), view.lblDiscount.Text);
			Assert.Equal(Money(17.5), view.lblTotal.Text);
			Assert.Contains("Vigo", view.lblReceiver.Text);

			// Turning promotions off after the order is assigned blanks the discount label
			// straight away.
			summary.UsePromoByOrder = false;
			Assert.Equal("", view.lblDiscount.Text);
		}

		[Fact]
		public void TheCustomerConfirmsAndTheSavedOrderClosesThePopup()
		{
			iDeskSummaryControlerNew summary = new iDeskSummaryControlerNew("", new DiccionarioPlus(), null, Currency);
			summary.Order = OrderToSend();
			int confirmed = 0;
			// The handler confirms the summary, which lets the popup close with OK.
			summary.SummaryConfirmed += delegate { confirmed++; summary.ConfirmSummary(); };
			// ShowPopup waits until the popup closes, so the Next click comes from a timer. The
			// timer stops before clicking so Next is pressed only once.
			Timer press = new Timer { Interval = 100 };
			press.Tick += delegate
			{
				if (((iDeskSummaryViewNew)summary.Control).FindForm() is Form popup && popup.Visible)
				{
					press.Stop();
					((iDeskSummaryViewNew)summary.Control).btnNext.PerformClick();
				}
			};
			press.Start();

			Assert.Equal(DialogResult.OK, summary.ShowPopup());
			press.Dispose();
			// The confirmation event was raised exactly once.
			Assert.Equal(1, confirmed);
		}
	}
}
