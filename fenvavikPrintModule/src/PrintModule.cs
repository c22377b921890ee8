using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.PrintModule
{
	/// <summary>
	/// Recibo del pedido en la impresora por defecto: los trabajos con sus copias y precio, el envío,
	/// el descuento de la promoción (después del envío cuando la promoción también lo descuenta) y
	/// el total. La plantilla, si existe, es texto y encabeza el recibo.
	/// </summary>
	public class PrintModule
	{
		private readonly DiccionarioPlus translator;
		private readonly string currencyFormat;
		private readonly bool applyPromotionToSendCost;

		public PrintModule(DiccionarioPlus translator, string currencyFormat, bool applyPromotionToSendCost)
		{
			this.translator = translator;
			this.currencyFormat = currencyFormat;
			this.applyPromotionToSendCost = applyPromotionToSendCost;
		}

		public void print(string template, Order order)
		{
			List<string> lines = Lines(template, order);
			using (PrintDocument document = new PrintDocument())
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

		/// <summary>
		/// Las líneas del recibo, tal como se imprimen.
		/// </summary>
		private List<string> Lines(string template, Order order)
		{
			List<string> lines = new List<string>();
			if (File.Exists(template))
				lines.AddRange(File.ReadAllLines(template));
			lines.Add(translator.Literal("PrintOrderNumber") + " " + order.DealerOrderNumber);
			lines.Add(order.CreationDateAndTime.ToString("g"));
			lines.Add("");
			if (order.JobList != null)
				foreach (Job job in order.JobList)
					lines.Add(string.Format("{0} x {1}  {2}", job.JobQuantity, job.LocalProductCodeDescription, Money(job.JobPriceAmount)));
			if (!applyPromotionToSendCost)
				AddDiscount(lines, order);
			double delivery = order.DeliveryExtraCost + (order.DeliveryMethod != null ? order.DeliveryMethod.DeliveryCost : 0);
			if (delivery != 0)
				lines.Add(translator.Literal("PrintDelivery") + "  " + Money(delivery));
			if (applyPromotionToSendCost)
				AddDiscount(lines, order);
			lines.Add(translator.Literal("PrintTotal") + "  " + Money(order.OrderPriceAmount));
			return lines;
		}

		private void AddDiscount(List<string> lines, Order order)
		{
			if (order.PromotionDiscount != 0)
				lines.Add(translator.Literal("PrintDiscount") + "  -" + Money(order.PromotionDiscount));
		}

		private string Money(double amount)
		{
			return string.Format(currencyFormat, amount);
		}
	}
}
