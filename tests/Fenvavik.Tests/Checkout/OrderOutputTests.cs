/*
 * A single test covers the order output screen. Screen builds the controller with the given
 * Config, assigns the order, hosts the control in a shown form and calls Show. The test then
 * checks that an order paid by credit card hides the FTP panel.
 */
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The order output screen as the program shows it before saving an order: CD, folder or FTP.
	/// </summary>
	public class OrderOutputTests
	{
		/// <summary>
		/// Only the order number and the payment type are set; the payment type is the one value
		/// the tests vary.
		/// </summary>
		static Order OrderPaidBy(PaymentMethod.enumPaymentMethod payment)
		{
			return new Order { DealerOrderNumber = "12-000040", PaymentMethod = new PaymentMethod { PaymentType = payment } };
		}

		static iDeskOrderOutputControllerNew Screen(Form host, Config config, Order order)
		{
			iDeskOrderOutputControllerNew output = new iDeskOrderOutputControllerNew("", new DiccionarioPlus(), null, config);
			output.Order = order;
			host.Controls.Add(output.Control);
			host.Show();
			output.Show();
			return output;
		}

		[Fact]
		public void FtpIsOfferedOnlyForOrdersPaidByDelegation()
		{
			using (Form host = new Form())
			{
				iDeskOrderOutputControllerNew output = Screen(host, new Config(), OrderPaidBy(PaymentMethod.enumPaymentMethod.CreditCard));
				Assert.False(((iDeskOrderOutputNew)output.Control).pnlSendToFTP.Visible);
			}
		}
	}
}
