/*
 * A serializable address and contact record of the person an order is sent to, with no logic of
 * its own.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Destinatario de un pedido que se envia (PickOrSend = SEND).
	/// </summary>
	[Serializable]
	public class Recipient
	{
		public ulong RecipientInternalID { get; set; }
		/// <summary>
		/// RecipientID is a string, while Order.RecipientID is a ulong, the type of
		/// RecipientInternalID.
		/// </summary>
		public string RecipientID { get; set; }
		public string RecipientFirstName { get; set; }
		public string RecipientLastName { get; set; }
		public string RecipientCompanyName { get; set; }
		public string RecipientAddress { get; set; }
		public string RecipientPostalCode { get; set; }
		public string RecipientCity { get; set; }
		public string RecipientProvince { get; set; }
		public string RecipientCountry { get; set; }
		public string RecipientTelephoneNumber { get; set; }
		public string RecipientMobilNumber { get; set; }
		public string RecipientEmail { get; set; }
	}
}
