/*
 * A serializable record of a retailer linked to a dealer, with contact details, audit fields and a
 * Locked flag beside ModifyLocked, and no logic of its own.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Minorista que recoge el pedido en nombre del dealer.
	/// </summary>
	[Serializable]
	public class Retail
	{
		/// <summary>
		/// RetailInternalID is an int, the type of Order.RetailID; RetailID here is a string and
		/// DealerID a ulong.
		/// </summary>
		public int RetailInternalID { get; set; }
		public ulong DealerID { get; set; }
		public string RetailID { get; set; }
		public string RetailCompanyName { get; set; }
		public string RetailFirstName { get; set; }
		public string RetailLastName { get; set; }
		public string RetailAddress { get; set; }
		public string RetailPostalCode { get; set; }
		public string RetailCity { get; set; }
		public string RetailProvince { get; set; }
		public string RetailCountry { get; set; }
		public string RetailTelephoneNumber { get; set; }
		public string RetailMobilNumber { get; set; }
		public string RetailEmail { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }
		public bool Locked { get; set; }
	}
}
