/*
 * Reads the dealer's catalogue from the product web service: the product list; albums, prints,
 * gifts and compositions; prices; and the dealer's folder structure. The albums, prints, gifts and
 * compositions come in plain variants, variants that include collections, and variants filtered by
 * manufacturer. Every method is one synchronous SOAP call through the inherited Invoke, named
 * after the method itself, and it casts element 0 of the reply to the array or object it declares.
 * A client must be built by one of the constructors before any call. The seven-argument
 * constructor sets time out and proxy through WebServiceClient.Configure.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.ProductModel.Tablas;

namespace fenvavik.ProductWebServices
{
	/// <summary>
	/// Client of the product web service: the dealer's catalogue (albums, prints, gifts, compositions), prices and folders.
	/// </summary>
	[WebServiceBinding(Name = "ProductWebServicesSoap", Namespace = WebServiceClient.Namespace)]
	public class ProductWebServices : SoapHttpClientProtocol
	{
		/// <summary>
		/// Sets only the address; the time out and proxy stay at the defaults of
		/// SoapHttpClientProtocol.
		/// </summary>
		public ProductWebServices(string url)
		{
			this.Url = url;
		}

		/// <summary>
		/// Timeout is passed as given. A proxy is created only when useProxy is true, and it gets
		/// credentials only when proxyUser is not empty.
		/// </summary>
		public ProductWebServices(string url, int timeout, bool useProxy, string proxyAddress, int proxyPort, string proxyUser, string proxyPassword)
		{
			WebServiceClient.Configure(this, url, timeout, useProxy, proxyAddress, proxyPort, proxyUser, proxyPassword);
		}

		/// <summary>
		/// The SOAP action is the shared namespace followed by the method name. In the wrapped
		/// literal style, the request element is named after the operation and each child after its
		/// parameter, so renaming a method or a parameter changes the message the server sees.
		/// </summary>
		[SoapDocumentMethod(WebServiceClient.Namespace + "findListaProductosByDealerIDAndSoft", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public ListaProductos findListaProductosByDealerIDAndSoft(ulong dealerID)
		{
			// Here dealerID is ulong, which is serialized as unsignedLong. The plain ByDealer
			// lookups for albums, prints, gifts and compositions take uint instead, so the same
			// dealer id is sent with a different XML type depending on the call.
			return (ListaProductos)this.Invoke("findListaProductosByDealerIDAndSoft", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getAlbumInfo", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Album getAlbumInfo(uint productID)
		{
			// The reply element is cast straight to Album, so a reply of another type makes the
			// cast throw InvalidCastException.
			return (Album)this.Invoke("getAlbumInfo", new object[] { productID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getCompositionInfo", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Composition getCompositionInfo(uint productID)
		{
			return (Composition)this.Invoke("getCompositionInfo", new object[] { productID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getGiftInfo", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Gift getGiftInfo(uint productID)
		{
			return (Gift)this.Invoke("getGiftInfo", new object[] { productID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareAlbumsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Album[] getSoftwareAlbumsByDealer(uint dealerID)
		{
			return (Album[])this.Invoke("getSoftwareAlbumsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareWithCollectionsAlbumsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Album[] getSoftwareWithCollectionsAlbumsByDealer(ulong dealerID)
		{
			// This collections variant differs from getSoftwareAlbumsByDealer only in the
			// operation name and in taking a ulong dealerID. The reply is cast the same way.
			return (Album[])this.Invoke("getSoftwareWithCollectionsAlbumsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareAlbumsByDealerAndManufacturer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Album[] getSoftwareAlbumsByDealerAndManufacturer(ulong dealerID, int manufacturerID)
		{
			// manufacturerID is sent after dealerID because the argument array follows the
			// parameter order. The prints, gifts and compositions variants below do the same.
			return (Album[])this.Invoke("getSoftwareAlbumsByDealerAndManufacturer", new object[] { dealerID, manufacturerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwarePrintsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Print[] getSoftwarePrintsByDealer(uint dealerID)
		{
			// Prints follow the same pattern as albums: one uint dealerID argument, with element 0
			// cast to Print[].
			return (Print[])this.Invoke("getSoftwarePrintsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwarePrintsByDealerAndManufacturer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Print[] getSoftwarePrintsByDealerAndManufacturer(ulong dealerID, int manufacturerID)
		{
			return (Print[])this.Invoke("getSoftwarePrintsByDealerAndManufacturer", new object[] { dealerID, manufacturerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareGiftsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Gift[] getSoftwareGiftsByDealer(uint dealerID)
		{
			return (Gift[])this.Invoke("getSoftwareGiftsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareWithCollectionsGiftsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Gift[] getSoftwareWithCollectionsGiftsByDealer(ulong dealerID)
		{
			return (Gift[])this.Invoke("getSoftwareWithCollectionsGiftsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareGiftsByDealerAndManufacturer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Gift[] getSoftwareGiftsByDealerAndManufacturer(ulong dealerID, int manufacturerID)
		{
			return (Gift[])this.Invoke("getSoftwareGiftsByDealerAndManufacturer", new object[] { dealerID, manufacturerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareCompositionsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Composition[] getSoftwareCompositionsByDealer(uint dealerID)
		{
			return (Composition[])this.Invoke("getSoftwareCompositionsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareWithCollectionsCompositionsByDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Composition[] getSoftwareWithCollectionsCompositionsByDealer(ulong dealerID)
		{
			return (Composition[])this.Invoke("getSoftwareWithCollectionsCompositionsByDealer", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getSoftwareCompositionsByDealerAndManufacturer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Composition[] getSoftwareCompositionsByDealerAndManufacturer(ulong dealerID, int manufacturerID)
		{
			return (Composition[])this.Invoke("getSoftwareCompositionsByDealerAndManufacturer", new object[] { dealerID, manufacturerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getPrizesByProductAndDealer", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public Price[] getPrizesByProductAndDealer(uint productID, uint dealerID)
		{
			// productID comes before dealerID in both the signature and the argument array. Both
			// are uint, so swapping them would still compile but would ask for other data.
			return (Price[])this.Invoke("getPrizesByProductAndDealer", new object[] { productID, dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getDealerSoftFolderStruct", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public FolderStruct[] getDealerSoftFolderStruct(ulong dealerID)
		{
			// Folder structures come back as a typed FolderStruct array, while the relation of
			// folders to products comes back in the DataSet of the next call.
			return (FolderStruct[])this.Invoke("getDealerSoftFolderStruct", new object[] { dealerID })[0];
		}

		[SoapDocumentMethod(WebServiceClient.Namespace + "getFolderStructRelationProductsByDealerIDAndSoftwareID", RequestNamespace = WebServiceClient.Namespace, ResponseNamespace = WebServiceClient.Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet getFolderStructRelationProductsByDealerIDAndSoftwareID(ulong dealerID)
		{
			// The reply is cast to DataSet, so callers reach the folder-to-product relations
			// through its tables rather than through typed objects.
			return (DataSet)this.Invoke("getFolderStructRelationProductsByDealerIDAndSoftwareID", new object[] { dealerID })[0];
		}
	}
}
