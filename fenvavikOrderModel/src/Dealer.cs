/*
 * A serializable dealer record that joins its own fields with its laboratory and its delivery,
 * payment and pick point lists, matching the types the order database controls return for one
 * dealer.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Dealer (tienda) que envia los pedidos, con su laboratorio y sus metodos de envio, pago y
	/// puntos de recogida.
	/// </summary>
	[Serializable]
	public class Dealer
	{
		/// <summary>
		/// DealerControl.insertAccess sets this from InsertRow, and findAllDealers returns dealers
		/// in this order.
		/// </summary>
		public ulong DealerInternalID { get; set; }
		public int IdLaboratory { get; set; }
		public int MachineID { get; set; }
		public string DealerID { get; set; }
		public string DealerCompanyName { get; set; }
		public string DealerChain { get; set; }
		public string DealerFirstName { get; set; }
		public string DealerLastName { get; set; }
		public string DealerAddress { get; set; }
		public string DealerPostalCode { get; set; }
		public string DealerCity { get; set; }
		public string DealerProvince { get; set; }
		public string DealerCountry { get; set; }
		public string DealerTelephoneNumber { get; set; }
		public string DealerMobilNumber { get; set; }
		public string DealerEmail { get; set; }
		public string DealerRoute { get; set; }
		public string DealerPromoURL { get; set; }
		public string DealerTermsOfUse { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }
		/// <summary>
		/// LaboratoryControl.findLaboratoryByDealerID gives one Laboratory or null, so this can be
		/// null; the three lists come as arrays ordered by each table's id.
		/// </summary>
		public Laboratory Laboratory { get; set; }
		public DeliveryMethod[] DeliveryMethodList { get; set; }
		public PaymentMethod[] PaymentMethodList { get; set; }
		public PickPoint[] PickPointList { get; set; }
	}
}
