/*
 * A serializable record of the order's end customer, carrying its identity, login, contact
 * details, credit and balance figures and audit fields, with no logic of its own.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Cliente final del pedido.
	/// </summary>
	[Serializable]
	public class Customer
	{
		public ulong CustomerInternalID { get; set; }
		/// <summary>
		/// DealerID is a ulong, the type the dealer finders of the order database take, unlike the
		/// string Dealer.DealerID.
		/// </summary>
		public ulong DealerID { get; set; }
		public int MachineID { get; set; }
		public string CustomerID { get; set; }
		public string CustomerLogin { get; set; }
		public string CustomerPassword { get; set; }
		public string CustomerFirstName { get; set; }
		public string CustomerLastName { get; set; }
		public string CustomerCompanyName { get; set; }
		public string CustomerAddress { get; set; }
		public string CustomerPostalCode { get; set; }
		public string CustomerCity { get; set; }
		public string CustomerProvince { get; set; }
		public string CustomerCountry { get; set; }
		public string CustomerTelephoneNumber { get; set; }
		public string CustomerMobilNumber { get; set; }
		public string CustomerEmail { get; set; }
		public string CustomerNif { get; set; }
		public bool CustomerLocked { get; set; }
		public double CustomerCredit { get; set; }
		public double CustomerBalance { get; set; }
		/// <summary>
		/// The same audit fields appear on Dealer, Kiosk, Retail, DeliveryMethod, PaymentMethod and
		/// PickPoint.
		/// </summary>
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }
	}
}
