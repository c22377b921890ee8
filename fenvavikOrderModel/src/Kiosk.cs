/*
 * A serializable record of the kiosk an order came from: its shop and terminal codes, contact
 * details, software version and licence, computer name and MAC, logins and audit fields.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Puesto (kiosco) desde el que se hizo el pedido.
	/// </summary>
	[Serializable]
	public class Kiosk
	{
		/// <summary>
		/// KioskInternalID is an int, the type of Order.KioskID, while KioskID here is a string.
		/// </summary>
		public int KioskInternalID { get; set; }
		/// <summary>
		/// DealerID is a ulong, like the dealerID the order database finders filter on.
		/// </summary>
		public ulong DealerID { get; set; }
		public string KioskID { get; set; }
		public string KioskName { get; set; }
		public string KioskShopCode { get; set; }
		public string KioskTerminalCode { get; set; }
		public string KioskRoute { get; set; }
		public string KioskFirstName { get; set; }
		public string KioskLastName { get; set; }
		public string KioskNif { get; set; }
		public string KioskAddress { get; set; }
		public string KioskPostalCode { get; set; }
		public string KioskCity { get; set; }
		public string KioskTelephoneNumber { get; set; }
		public string KioskSoftVersion { get; set; }
		public string KioskSoftLicense { get; set; }
		public string KioskComputerName { get; set; }
		public string KioskComputerMac { get; set; }
		public string KioskLogin { get; set; }
		public string KioskPassword { get; set; }
		public string KioskFTPLogin { get; set; }
		public string KioskFTPPassword { get; set; }
		/// <summary>
		/// Locked and ModifyLocked are two separate flags, as on Retail.
		/// </summary>
		public bool Locked { get; set; }
		public DateTime LastConnectDate { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }
	}
}
