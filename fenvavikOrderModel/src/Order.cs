using System;
using System.Reflection;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Pedido: cabecera, datos del dealer, cliente, entrega y pago, y las listas de trabajos
	/// (JobList) e imagenes (FrameList). Se guarda con XmlSerializer (order.xml, IOF).
	/// </summary>
	[Serializable]
	public class Order
	{
		/// <summary>Estado de un pedido confirmado y pendiente de envio.</summary>
		public const int STATUS_CONFIRMADO = 2;

		public enum enumOrderStatus
		{
			ORDERSTATUS_PENDING_PAYMENT_INTER = 14
		}

		public Order()
		{
		}

		// Constructor de copia
		public Order(Order order)
		{
			if (order != null)
			{
				foreach (PropertyInfo p in typeof(Order).GetProperties())
					if (p.CanWrite)
						p.SetValue(this, p.GetValue(order, null), null);
				// Las listas se copian elemento a elemento, para que quitar trabajos de la copia no toque el original.
				if (order.JobList != null)
					this.JobList = Array.ConvertAll(order.JobList, j => new Job(j));
				if (order.FrameList != null)
					this.FrameList = Array.ConvertAll(order.FrameList, f => new Frame(f));
			}
		}

		public ulong OrderID { get; set; }
		public int StatusID { get; set; }
		public string StatusMessage { get; set; }
		public string IOFPath { get; set; }
		public string IOFVersion { get; set; }
		public string DealerOrderNumber { get; set; }
		public string DealerOrderNumberCounter { get; set; }
		public string ProductionOrderNumber { get; set; }
		public string EnvelopeName { get; set; }
		public string CryptMask { get; set; }
		public DateTime CreationDateAndTime { get; set; }
		public DateTime ReceptionDateAndTime { get; set; }
		public DateTime ProcessedDateAndTime { get; set; }
		public double OrderPriceAmount { get; set; }
		public double OrderTaxAmount { get; set; }
		public string OrderTaxDescription { get; set; }
		public double DeliveryExtraCost { get; set; }
		public int NumberOfJobs { get; set; }
		public int NumberOfFrames { get; set; }
		/// <summary>PICK (recoge en PickPoint) o SEND (se envia a Recipient).</summary>
		public string PickOrSend { get; set; }
		public string PickPointKey { get; set; }
		public bool Printed { get; set; }
		public bool Paid { get; set; }
		public bool MailSended { get; set; }
		public int SoftwareID { get; set; }
		public string SoftwareVersion { get; set; }
		public int MachineSessionID { get; set; }
		public string PromotionCode { get; set; }
		public double PromotionDiscount { get; set; }
		public ulong UserID { get; set; }

		public ulong DealerID { get; set; }
		public ulong CustomerID { get; set; }
		public ulong BillingID { get; set; }
		public ulong RecipientID { get; set; }
		public ulong PickPointID { get; set; }
		public ulong DeliveryID { get; set; }
		public int PaymentMethodID { get; set; }
		public ulong PaymentDataID { get; set; }
		public int RetailID { get; set; }
		public int KioskID { get; set; }

		public Dealer Dealer { get; set; }
		public Customer Customer { get; set; }
		public Billing Billing { get; set; }
		public Recipient Recipient { get; set; }
		public PickPoint PickPoint { get; set; }
		public DeliveryMethod DeliveryMethod { get; set; }
		public PaymentMethod PaymentMethod { get; set; }
		public PaymentData PaymentData { get; set; }
		public Retail Retail { get; set; }
		public Kiosk Kiosk { get; set; }
		public Promotion Promotion { get; set; }

		public Job[] JobList { get; set; }
		public Frame[] FrameList { get; set; }

		/// <summary>
		/// Recalcula OrderPriceAmount como la suma de los trabajos no cancelados.
		/// </summary>
		public void ActualizaOrderPriceAmount()
		{
			double amount = 0;
			if (this.JobList != null)
			{
				foreach (Job job in this.JobList)
				{
					if (job.StatusID != (int)Job.enumOrderStatus.ORDERSTATUS_CANCEL)
						amount += job.JobPriceAmount;
				}
			}
			this.OrderPriceAmount = amount;
		}
	}
}
