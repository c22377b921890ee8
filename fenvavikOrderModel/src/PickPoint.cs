using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Punto de recogida de un pedido (PickOrSend = PICK).
	/// </summary>
	[Serializable]
	public class PickPoint
	{
		public ulong PickPointInternalID { get; set; }
		public ulong DealerID { get; set; }
		public string PickPointID { get; set; }
		public string PickPointName { get; set; }
		public string PickPointAddress { get; set; }
		public string PickPointPostalCode { get; set; }
		public string PickPointCity { get; set; }
		public string PickPointProvince { get; set; }
		public string PickPointCountry { get; set; }
		public string PickPointTelephoneNumber { get; set; }
		public string PickPointMobilNumber { get; set; }
		public string PickPointEmail { get; set; }
		public string PickPointKey { get; set; }
		public string PickPointInstructions { get; set; }
		public string PickPointRoute { get; set; }
		public string PickPointCurrency { get; set; }
		public double PickPointCost { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }

		/// <summary>
		/// The name, as the pick point search's shop list shows it and looks for it.
		/// </summary>
		public override string ToString()
		{
			return PickPointName;
		}
	}
}
