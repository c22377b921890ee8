/*
 * Drives the order web service for the iDesk: activating the software, reserving and registering
 * orders, reading and changing order status and payment method, checking delivery cost and
 * promotions, mailing the customer and reading dealer data. Each method forwards its arguments to
 * the inherited Invoke under its own name and unpacks the reply array. Element 0 of that array is
 * the return value, and the later elements are the out and ref parameters in declaration order. A
 * client must be constructed first so that the address, time out and proxy are in place, and every
 * call blocks until the reply arrives or the time out passes.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using fenvavik.OrderModel;

namespace fenvavik.OrderWebServices
{
	/// <summary>
	/// Client of the order web service: activation, order numbers, order status, payment,
	/// promotions and dealer data.
	/// </summary>
	[WebServiceBinding(Name = "OrderWebServicesSoap", Namespace = WebServiceClient.Namespace)]
	public class OrderWebServices : SoapHttpClientProtocol
	{
		/// <summary>
		/// Sets only Url, so calls use the default time out and proxy of SoapHttpClientProtocol.
		/// </summary>
		public OrderWebServices(string url)
		{
			this.Url = url;
		}

		/// <summary>
		/// Proxy credentials are set only when useProxy is true and proxyUser is not empty.
		/// Otherwise the proxy is either anonymous or left untouched.
		/// </summary>
		public OrderWebServices(string url, int timeout, bool useProxy, string proxyAddress, int proxyPort, string proxyUser, string proxyPassword)
		{
			WebServiceClient.Configure(this, url, timeout, useProxy, proxyAddress, proxyPort, proxyUser, proxyPassword);
		}

		/// <summary>Validates the activation key of the software; gives the pick points it activates.</summary>
		[SoapDocumentMethod(WebServiceClient.Namespace + "validateSoftPickPoint", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool validateSoftPickPoint(string key, ulong dealerID, out PickPoint[] pickPoints)
		{
			// Only key and dealerID are sent. pickPoints is an out parameter, so it is not part of
			// the request and comes back as element 1 of the reply.
			object[] results = this.Invoke("validateSoftPickPoint", new object[] { key, dealerID });
			pickPoints = (PickPoint[])results[1];
			return (bool)results[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getOrderInfo", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Order getOrderInfo(uint orderID)
		{
			// Orders are looked up here by a uint orderID, while changeOrderStatus and sendMail
			// identify them by the string dealer order number.
			return (Order)this.Invoke("getOrderInfo", new object[] { orderID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getOrderStatus", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int getOrderStatus(uint orderID)
		{
			return (int)this.Invoke("getOrderStatus", new object[] { orderID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "changeOrderStatus", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool changeOrderStatus(string dealerOrderNumber, int statusID)
		{
			return (bool)this.Invoke("changeOrderStatus", new object[] { dealerOrderNumber, statusID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getOrderPaymentMethod", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public PaymentMethod getOrderPaymentMethod(uint orderID)
		{
			return (PaymentMethod)this.Invoke("getOrderPaymentMethod", new object[] { orderID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "changeOrderPaymentMethod", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool changeOrderPaymentMethod(uint orderID, int paymentMethodID)
		{
			return (bool)this.Invoke("changeOrderPaymentMethod", new object[] { orderID, paymentMethodID })[0];
		}

		/// <summary>Sends the order mail to the customer.</summary>
		[SoapDocumentMethod(WebServiceClient.Namespace + "sendMail", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool sendMail(string dealerOrderNumber)
		{
			return (bool)this.Invoke("sendMail", new object[] { dealerOrderNumber })[0];
		}

		/// <summary>Reserves a new order (order id and dealer order number) for the dealer.</summary>
		[SoapDocumentMethod(WebServiceClient.Namespace + "getAvaliableOrder", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Order getAvaliableOrder(uint dealerID)
		{
			// The string passed to Invoke must keep this method's exact spelling, since Invoke
			// finds the method and its attribute by that string.
			return (Order)this.Invoke("getAvaliableOrder", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "validateDeliveryExtraCost", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool validateDeliveryExtraCost(ref Order order)
		{
			// The caller's order is sent, and the caller's variable is then replaced by the order
			// in element 1 of the reply, so changes the server makes to the order reach the
			// caller.
			object[] results = this.Invoke("validateDeliveryExtraCost", new object[] { order });
			order = (Order)results[1];
			return (bool)results[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "isExistPromotion", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool isExistPromotion(ref Order order, ref enumPromotionError error)
		{
			// Both ref arguments travel in the request and both come back. For a reply of {true,
			// order2, error2}, the method sets order to order2, sets error to error2 and returns
			// true. error is read back even when the result is true.
			object[] results = this.Invoke("isExistPromotion", new object[] { order, error });
			order = (Order)results[1];
			error = (enumPromotionError)results[2];
			return (bool)results[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "validatePromotion", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool validatePromotion(ref Order order, ref enumPromotionError error)
		{
			// Unpacks the reply the same way as isExistPromotion: element 1 replaces order,
			// element 2 replaces error, and element 0 is the result.
			object[] results = this.Invoke("validatePromotion", new object[] { order, error });
			order = (Order)results[1];
			error = (enumPromotionError)results[2];
			return (bool)results[0];
		}

		/// <summary>Registers the order; false when it was already registered.</summary>
		[SoapDocumentMethod(WebServiceClient.Namespace + "updateOrder", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool updateOrder(Order order)
		{
			// The order is sent but not read back, so nothing the server changes in it reaches the
			// caller's object.
			return (bool)this.Invoke("updateOrder", new object[] { order })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getDealerInfo", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Dealer getDealerInfo(uint dealerID)
		{
			return (Dealer)this.Invoke("getDealerInfo", new object[] { dealerID })[0];
		}
	}
}
