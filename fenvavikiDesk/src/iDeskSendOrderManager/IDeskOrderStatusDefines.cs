using fenvavik.ODBDManager.Status;
using fenvavik.OrderModel;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// The order states the send order manager sets by hand.
	/// </summary>
	public class IDeskOrderStatusDefines
	{
		public enum OrderStatus
		{
			/// <summary>Sent again: waiting to be sent.</summary>
			ReEnviando = enumStatus.STATUS_PENDING_SEND
		}
	}

	/// <summary>
	/// States of the printing of an order at the laboratory.
	/// </summary>
	public enum ORDER_STATUS
	{
		COULD_NOT_BE_PRINTED = enumStatus.STATUS_ERROR
	}

	/// <summary>
	/// Payment kinds the order list tells apart; NO_DEFINIDO for an order without payment method.
	/// </summary>
	public enum iDeskPaymentTypes
	{
		NO_DEFINIDO = -1,
		TPV_DEFERRED = PaymentMethod.enumPaymentMethod.DeferredPayment
	}
}
