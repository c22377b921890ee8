/*
 * Calls the customer web service over SOAP. Each method puts its arguments, in parameter order,
 * into an object array and passes it to the inherited Invoke under its own method name, then casts
 * element 0 of the reply to its return type. A constructor must run first, because
 * WebServiceClient.Configure sets the address, time out and any proxy that every later call uses.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using fenvavik.OrderModel;

namespace fenvavik.CustomerWebServices
{
	/// <summary>
	/// Client of the customer web service: sign-in, customer data and customer balance.
	/// </summary>
	[WebServiceBinding(Name = "CustomerWebServicesSoap", Namespace = WebServiceClient.Namespace)]
	public class CustomerWebServices : SoapHttpClientProtocol
	{
		/// <summary>
		/// Timeout is passed on as given. A proxy is built only when useProxy is true, and it gets
		/// credentials only when proxyUser is not empty.
		/// </summary>
		public CustomerWebServices(string url, int timeout, bool useProxy, string proxyAddress, int proxyPort, string proxyUser, string proxyPassword)
		{
			WebServiceClient.Configure(this, url, timeout, useProxy, proxyAddress, proxyPort, proxyUser, proxyPassword);
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "isValidCustomer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool isValidCustomer(string login, string password, ulong dealerID)
		{
			// The string passed to Invoke must equal this method's name, because Invoke uses that
			// name to find the method and read its SoapDocumentMethod attribute.
			return (bool)this.Invoke("isValidCustomer", new object[] { login, password, dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getCustomerInfoByLogin", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Customer getCustomerInfoByLogin(string login)
		{
			return (Customer)this.Invoke("getCustomerInfoByLogin", new object[] { login })[0];
		}

		/// <summary>Charges the amount to the customer's balance; false when it is not paid.</summary>
		[SoapDocumentMethod(WebServiceClient.Namespace + "modifyCustomerBalance", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool modifyCustomerBalance(string login, string password, double amount)
		{
			return (bool)this.Invoke("modifyCustomerBalance", new object[] { login, password, amount })[0];
		}
	}
}
