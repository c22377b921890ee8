using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.PrintModule
{
	/// <summary>
	/// Prints the receipt of an order on the default printer. The template is a text file whose
	/// fields in braces are replaced by the order's: {DealerOrderNumber}, {Date}, {Customer},
	/// {Jobs} (one line per job not cancelled: quantity, product, price), {Delivery},
	/// {Discount}, {Total}, {Payment}. Amounts go through the currency format.
	/// </summary>
	public class PrintModule
	{
		private DiccionarioPlus translator;
		private string currencyFormat;
		private bool applyPromotionToSendCost;

		/// <summary>
		/// applyPromotionToSendCost: the discount was taken from the delivery too.
		/// </summary>
		public PrintModule(DiccionarioPlus translator, string currencyFormat, bool applyPromotionToSendCost)
		{
			this.translator = translator;
			this.currencyFormat = string.IsNullOrEmpty(currencyFormat) ? "{0:F}" : currencyFormat;
			this.applyPromotionToSendCost = applyPromotionToSendCost;
		}

		public void print(string template, Order order)
		{
			string[] lines = Receipt(File.ReadAllText(template), order).Replace("\r\n", "\n").Split('\n');
			using (PrintDocument document = new PrintDocument())
			{
				document.DocumentName = order.DealerOrderNumber;
				using (Font font = new Font(FontFamily.GenericMonospace, 9))
				{
					document.PrintPage += delegate(object sender, PrintPageEventArgs e)
					{
						float y = e.MarginBounds.Top;
						foreach (string line in lines)
						{
							e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
							y += font.GetHeight(e.Graphics);
						}
					};
					document.Print();
				}
			}
		}

		private string Receipt(string template, Order order)
		{
			StringBuilder jobs = new StringBuilder();
			if (order.JobList != null)
				foreach (Job job in order.JobList)
					if (job.StatusID != (int)Job.enumOrderStatus.ORDERSTATUS_CANCEL)
						jobs.AppendLine(String.Format("{0,4} {1,-28} {2,10}", job.JobQuantity, job.LocalProductCodeDescription ?? job.LocalProductCode, Money(job.JobPriceAmount)));
			double delivery = (order.PickOrSend == "SEND" && order.DeliveryMethod != null) ? order.DeliveryMethod.DeliveryCost + order.DeliveryExtraCost : 0;
			string discount = order.PromotionDiscount != 0
				? Money(-order.PromotionDiscount) + (applyPromotionToSendCost ? " (" + translator.Literal("SummaryDelivery") + ")" : "")
				: "";
			return template.Replace("{DealerOrderNumber}", order.DealerOrderNumber)
				.Replace("{Date}", order.CreationDateAndTime.ToString("g"))
				.Replace("{Customer}", order.Customer != null ? (order.Customer.CustomerFirstName + " " + order.Customer.CustomerLastName).Trim() : "")
				.Replace("{Jobs}", jobs.ToString().TrimEnd())
				.Replace("{Delivery}", Money(delivery))
				.Replace("{Discount}", discount)
				.Replace("{Total}", Money(order.OrderPriceAmount))
				.Replace("{Payment}", order.PaymentMethod != null ? order.PaymentMethod.PaymentMethodDescription : "");
		}

		private string Money(double amount)
		{
			return String.Format(currencyFormat, amount);
		}
	}
}
