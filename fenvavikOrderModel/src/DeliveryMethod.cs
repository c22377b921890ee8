using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Metodo de envio del dealer, con su coste y plazo.
	/// </summary>
	[Serializable]
	public class DeliveryMethod
	{
		public int DeliveryID { get; set; }
		public ulong DealerID { get; set; }
		public string DeliveryName { get; set; }
		public string DeliveryDescription { get; set; }
		public double DeliveryTime { get; set; }
		public double DeliveryCost { get; set; }
		/// <summary>Coste por peso o pais; cuando es positivo sustituye a DeliveryCost en el IOF.</summary>
		public double DeliveryExtraCost { get; set; }
		public string DeliveryCurrency { get; set; }
		public string DeliveryTrackNumber { get; set; }
		public string LangCode { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }
	}
}
