/*
 * Queries the management web service for a dealer's iDesk settings, its laboratory, manufacturers
 * and product FTP servers. Every call goes through the inherited Invoke, which blocks until the
 * reply arrives or the time out passes, and casts the first element of the reply to the declared
 * type. Table-shaped answers come back as an untyped DataSet.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using fenvavik.OrderModel;

namespace fenvavik.ManagementWebServices
{
	/// <summary>
	/// Client of the management web service: the iDesk settings of the dealer, its laboratory, manufacturers and their FTP servers.
	/// </summary>
	[WebServiceBinding(Name = "ManagementWebServicesSoap", Namespace = WebServiceClient.Namespace)]
	public class ManagementWebServices : SoapHttpClientProtocol
	{
		/// <summary>
		/// Only the address is set, so Timeout and Proxy keep the defaults of
		/// SoapHttpClientProtocol. The other constructor goes through WebServiceClient.Configure
		/// instead.
		/// </summary>
		public ManagementWebServices(string url)
		{
			this.Url = url;
		}

		/// <summary>
		/// Example: useProxy true with an empty proxyUser gives a WebProxy on proxyAddress and
		/// proxyPort with no credentials. With useProxy false, Proxy is left untouched.
		/// </summary>
		public ManagementWebServices(string url, int timeout, bool useProxy, string proxyAddress, int proxyPort, string proxyUser, string proxyPassword)
		{
			WebServiceClient.Configure(this, url, timeout, useProxy, proxyAddress, proxyPort, proxyUser, proxyPassword);
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getImageDeskSoftDataInfo", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public ManagementService.IDeskConfig getImageDeskSoftDataInfo(uint dealerID)
		{
			// In the wrapped literal style, the request element is named after the operation and
			// holds one child per parameter, named after that parameter. Renaming dealerID, or
			// changing its uint type, therefore changes the message the server receives.
			return (ManagementService.IDeskConfig)this.Invoke("getImageDeskSoftDataInfo", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getLaboratoryInfoByDealerID", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Laboratory getLaboratoryInfoByDealerID(uint dealerID)
		{
			return (Laboratory)this.Invoke("getLaboratoryInfoByDealerID", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "findAllManufacturerByLaboratory", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet findAllManufacturerByLaboratory(int laboratoryID)
		{
			return (DataSet)this.Invoke("findAllManufacturerByLaboratory", new object[] { laboratoryID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "findAllManufacturerByLaboratoryAndWorkType", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet findAllManufacturerByLaboratoryAndWorkType(int laboratoryID, int workType)
		{
			// The argument array must follow the parameter order: laboratoryID first, then
			// workType.
			return (DataSet)this.Invoke("findAllManufacturerByLaboratoryAndWorkType", new object[] { laboratoryID, workType })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "findProductFtpByProductID", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet findProductFtpByProductID(int productID)
		{
			return (DataSet)this.Invoke("findProductFtpByProductID", new object[] { productID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "findAllProductFtpsByIdLaboratory", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet findAllProductFtpsByIdLaboratory(int[] laboratoryIDs)
		{
			// The whole int array is a single argument and is sent as one element holding every
			// laboratory id.
			return (DataSet)this.Invoke("findAllProductFtpsByIdLaboratory", new object[] { laboratoryIDs })[0];
		}
	}
}
