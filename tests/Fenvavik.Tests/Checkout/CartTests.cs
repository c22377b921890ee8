/*
 * These tests check the cart controller's validation and the values it writes back into the order.
 * Cart builds a controller whose dealer offers two pick points, one courier delivery and two
 * payment methods, and then assigns the order. The tests type into the view's controls, reached
 * through View, and call the controller's check methods. Each check returns false until its
 * required inputs are filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The cart as the program fills and checks it before the summary.
	/// </summary>
	public partial class CartTests
	{
		/// <summary>
		/// Shared payment and delivery objects. Card's internal ID 2 is the PaymentMethodID the
		/// send test expects, and Courier is compared by identity.
		/// </summary>
		static readonly PaymentMethod Cash = new PaymentMethod { PaymentInternalID = 1, PaymentType = PaymentMethod.enumPaymentMethod.CashToCollect, PaymentMethodDescription = "Cash" };
		static readonly PaymentMethod Card = new PaymentMethod { PaymentInternalID = 2, PaymentType = PaymentMethod.enumPaymentMethod.TPV, PaymentMethodDescription = "Card" };
		static readonly DeliveryMethod Courier = new DeliveryMethod { DeliveryID = 3, DeliveryName = "Courier", DeliveryCost = 4 };

		static iDeskCartControlerNew Cart(Order order)
		{
			// The last constructor argument is the money format for totals; the promotion test
			// repeats it to build its expected text.
			iDeskCartControlerNew cart = new iDeskCartControlerNew("", new DiccionarioPlus(), null, null, "{0:0.00}");
			cart.Dealer = new Dealer
			{
				PickPointList = new[] { new PickPoint { PickPointInternalID = 1, PickPointName = "Shop" }, new PickPoint { PickPointInternalID = 2, PickPointName = "Mall" } },
				DeliveryMethodList = new[] { Courier },
				PaymentMethodList = new[] { Cash, Card },
			};
			// The dealer is assigned before the order, and the send test relies on this order: its
			// pick point, given only as ID 2, reads back as the dealer's "Mall".
			cart.Order = order;
			return cart;
		}

		static iDeskCartMainViewControlNew View(iDeskCartControlerNew cart)
		{
			return (iDeskCartMainViewControlNew)cart.Control;
		}

		[Fact]
		public void TheCustomerDataNeedsTheMandatoryFields()
		{
			iDeskCartControlerNew cart = Cart(new Order { PickOrSend = "PICK" });
			// With nothing typed the check fails. It still fails after first and last name, and
			// again with an email that has no "@". A well-formed address finally passes, and that
			// address is copied into the order's customer.
			Assert.False(cart.checkCustomerData());

			View(cart).tbxFirstName.Text = "Ana";
			View(cart).tbxLastName.Text = "Ruiz";
			Assert.False(cart.checkCustomerData());
			View(cart).tbxEmail.Text = "ana.ruiz";
			Assert.False(cart.checkCustomerData());
			View(cart).tbxEmail.Text = "ana@example.org";
			Assert.True(cart.checkCustomerData());
			Assert.Equal("ana@example.org", cart.Order.Customer.CustomerEmail);
		}

		[Fact]
		public void ASentOrderNeedsTheAddressAndACardPaymentTheBankTerms()
		{
			iDeskCartControlerNew cart = Cart(new Order { PickOrSend = "PICK", PickPoint = new PickPoint { PickPointInternalID = 2 } });
			// The order was given only internal ID 2, yet its name reads "Mall", so assigning the
			// order resolves the pick point against the dealer's list.
			Assert.Equal("Mall", cart.Order.PickPoint.PickPointName);

			// Choosing send makes the address check fail until address, postal code and city are
			// all filled.
			View(cart).rbSend.Checked = true;
			Assert.False(cart.checkAddressData());
			View(cart).tbxAddress.Text = "Rua Nova 1";
			View(cart).tbxPostalCode.Text = "36201";
			View(cart).tbxCity.Text = "Vigo";
			Assert.True(cart.checkAddressData());

			// With the card chosen, the payment check fails until the terms of use box is ticked.
			cart.SetComboPaymentMethod(Card);
			Assert.False(cart.checkPaymentDataTermOfUse());
			View(cart).chkTermsOfUse.Checked = true;
			Assert.True(cart.checkPaymentDataTermOfUse());

			Order order = cart.Order;
			// The send radio button is written to the order as "SEND". The courier, the dealer's
			// only delivery method, becomes the order's delivery method.
			Assert.Equal("SEND", order.PickOrSend);
			Assert.Same(Courier, order.DeliveryMethod);
			Assert.Equal(2, order.PaymentMethodID);
		}

		[Fact]
		public void ThePromotionCodeIsCheckedByTheProgram()
		{
			iDeskCartControlerNew cart = Cart(new Order { PickOrSend = "PICK", OrderPriceAmount = 20 });
			// The promotion check is supplied as a handler. It accepts only "SUMMER", returns its
			// message through the ref parameter, and lowers the order price from 20 to 18 when the
			// code is valid.
			cart.CheckPromo += delegate(string code, ref string mesg)
			{
				bool valid = code == "SUMMER";
				mesg = valid ? "OK" : "Unknown code";
				if (valid)
					cart.Order.OrderPriceAmount = 18;
				return valid;
			};

			// An unknown code shows the handler's message in red.
			View(cart).tbxPromoCode.Text = "WINTER";
			View(cart).btnCheckPromo.PerformClick();
			Assert.Equal("Unknown code", View(cart).lblPromoResult.Text);
			Assert.Equal(Color.Red, View(cart).lblPromoResult.ForeColor);

			// The code typed with surrounding spaces is still accepted, so the spaces are removed
			// before the handler sees it. The total then shows 18 in the cart's format.
			View(cart).tbxPromoCode.Text = " SUMMER ";
			View(cart).btnCheckPromo.PerformClick();
			Assert.Equal("OK", View(cart).lblPromoResult.Text);
			Assert.Equal(String.Format("{0:0.00}", 18.0), View(cart).lblTotal.Text);
		}
	}
}
