/*
 * A serializable payment method of a dealer, holding its kind as an enumPaymentMethod value, its
 * texts, a credit limit, pick or send restrictions and audit fields.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Metodo de pago del dealer.
	/// </summary>
	[Serializable]
	public class PaymentMethod
	{
		/// <summary>
		/// Values count up from Contrareembolso = 0 to Credit = 6; CreditCard is another name for
		/// TPV, so both are 4 and compare equal.
		/// </summary>
		public enum enumPaymentMethod
		{
			// CreditCard (the summary's card payment) is the card payment the order records as TPV
			Contrareembolso = 0, Reembolso, Protection, Delegacion, TPV, TPVM, Credit, CreditCard = TPV,
			/// <summary>
			/// Credit + 2 skips 7, so CreditCustomer is 8 and the members after it run on to
			/// TRANSFERENCIA_BANCARIA = 35; inserting a member shifts every later value.
			/// </summary>
			CreditCustomer = Credit + 2, CreditCustomerPick, CreditCustomerSend, CreditCardPCustomerPick,
			CreditCard4PCustomerPick, CreditCard4UPCustomerPick, BalanceCustomer, CashToCollect,
			DeferredPayment, TransferenciaCuentaBancaria, CONTRA_REEMBOLSO, FENVAVIK_TPV, MOBILE_WEB,
			PAGAR_AL_CONFIRMAR, PAGAR_A_LA_ENTREGA, PAGAR_CARGAR_EN_CD, PAGAR_CARGAR_EN_CUENTA,
			PAGAR_CD, PAGAR_CONTRA_REEMBOLSO, PAGAR_CUENTA_BANCARIA, PAGAR_EN_CAJA,
			PAGAR_TARJETA_MONEDERO, PAGAR_TARJETA_REGALO, PAYMETHOD_EXTERNAL, PAYMETHOD_EXTERNAL_BIC,
			PAYPAL, TARJETA_DIFERIDO, TRANSFERENCIA_BANCARIA
		}

		/// <summary>
		/// Set by PaymentMethodControl.insert from InsertRow.
		/// </summary>
		public int PaymentInternalID { get; set; }
		public ulong DealerID { get; set; }
		public enumPaymentMethod PaymentType { get; set; }
		public string PaymentMethodDescription { get; set; }
		public string PaymentInstructions { get; set; }
		/// <summary>Importe maximo del pedido con este metodo; 0 sin limite.</summary>
		public double PaymentCreditLimit { get; set; }
		public bool PaymentRestrictSend { get; set; }
		public bool PaymentRestrictPick { get; set; }
		public string PaymentDefaultPickSend { get; set; }
		public string LangCode { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime LastModifyDate { get; set; }
		public string CreationUser { get; set; }
		public string LastModifyUser { get; set; }
		public bool ModifyLocked { get; set; }
	}
}
