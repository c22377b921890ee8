/*
 * A plain serializable holder of an order's billing contact and tax details, with no logic; Order
 * keeps one in Billing and a ulong in BillingID.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Datos de facturacion del pedido.
	/// </summary>
	[Serializable]
	public class Billing
	{
		public ulong BillingInternalID { get; set; }
		/// <summary>
		/// BillingID here is a string, while Order.BillingID is a ulong, the type of
		/// BillingInternalID.
		/// </summary>
		public string BillingID { get; set; }
		public string BillingFirstName { get; set; }
		public string BillingLastName { get; set; }
		public string BillingCompanyName { get; set; }
		public string BillingAddress { get; set; }
		public string BillingPostalCode { get; set; }
		public string BillingCity { get; set; }
		public string BillingProvince { get; set; }
		public string BillingCountry { get; set; }
		public string BillingTelephoneNumber { get; set; }
		public string BillingMobilNumber { get; set; }
		public string BillingEmail { get; set; }
		public string BillingCIF { get; set; }
		public string BillingNIF { get; set; }
	}
}
