// Stand-in for the maker's SOAP web services (Order, Customer, Product and Management services) that the
// clients in fenvavikWebServices/ call. It answers their document/literal SOAP 1.1 calls over HTTP on
// 127.0.0.1 (any path; --port=N, --data=folder on its command line) from the XML files of a data folder
// (orders, customers, dealers, laboratories, promotions, products, prices, folders, manufacturers and their
// FTP entries), writing back what the calls change. The activation check (validateSoftPickPoint) always
// refuses, sign-in refuses unknown users, and a charge to the customer's balance answers unpaid.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace WebServicesServer
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			int port = 8080;
			string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServicesData");
			foreach (string arg in args)
			{
				if (arg.StartsWith("--port=", StringComparison.Ordinal))
					port = int.Parse(arg.Substring(7), CultureInfo.InvariantCulture);
				else if (arg.StartsWith("--data=", StringComparison.Ordinal))
					data = arg.Substring(7);
			}

			new Server(data).Run(port);
			return 0;
		}
	}

	internal sealed class Server
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Ns = "http://tempuri.org/";

		private readonly string _data;
		private Dictionary<string, XElement> _params;
		private List<XElement> _answer;

		public Server(string data)
		{
			_data = data;
		}

		public void Run(int port)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
			listener.Start();
			Console.WriteLine("WebServicesServer on 127.0.0.1:{0}, data {1}", port, _data);
			for (;;)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			// a GET of a service (iDesk's internet check) is answered as a page, not a call
			if (context.Request.HttpMethod == "GET")
			{
				context.Response.Close();
				return;
			}
			XElement body;
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				body = XDocument.Load(reader).Root.Element(Soap + "Body").Elements().First();
			string op = body.Name.LocalName;

			XElement content;
			int status = 200;
			try
			{
				_params = body.Elements().ToDictionary(e => e.Name.LocalName);
				_answer = new List<XElement>();
				Call(op);
				content = new XElement(Ns + (op + "Response"), _answer);
			}
			catch (Exception ex)
			{
				status = 500;
				content = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
			}

			XDocument response = new XDocument(new XElement(Soap + "Envelope",
				new XAttribute(XNamespace.Xmlns + "soap", Soap),
				new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
				new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
				new XElement(Soap + "Body", content)));
			byte[] bytes = new UTF8Encoding(false).GetBytes(response.ToString(SaveOptions.DisableFormatting));
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
			Console.WriteLine("{0} {1}", op, status);
		}

		private void Call(string op)
		{
			XElement record;
			switch (op)
			{
				// ---- Order service
				case "validateSoftPickPoint":
					// Activation stays in force: no key is valid here.
					Value(op, false);
					return;
				case "getOrderInfo":
					Record(op, Find("Orders", "Order", "OrderID", P("orderID")));
					return;
				case "getOrderStatus":
					record = Find("Orders", "Order", "OrderID", P("orderID"));
					Value(op, record == null ? 0 : (int)record.Element("StatusID"));
					return;
				case "changeOrderStatus":
					Value(op, Change("Orders", "Order", "DealerOrderNumber", P("dealerOrderNumber"), "StatusID", P("statusID")));
					return;
				case "changeOrderPaymentMethod":
					Value(op, Change("Orders", "Order", "OrderID", P("orderID"), "PaymentMethodID", P("paymentMethodID")));
					return;
				case "sendMail":
					Value(op, Change("Orders", "Order", "DealerOrderNumber", P("dealerOrderNumber"), "MailSended", "true"));
					return;
				case "getOrderPaymentMethod":
					record = Find("Orders", "Order", "OrderID", P("orderID"));
					XElement dealer = record == null ? null : Find("Dealers", "Dealer", "DealerInternalID", (string)record.Element("DealerID"));
					Record(op, dealer == null ? null : dealer.Descendants("PaymentMethod")
						.FirstOrDefault(m => (string)m.Element("PaymentInternalID") == (string)record.Element("PaymentMethodID")));
					return;
				case "getAvaliableOrder":
					Record(op, NewOrder(P("dealerID")));
					return;
				case "validateDeliveryExtraCost":
					Value(op, DeliveryExtraCost());
					return;
				case "isExistPromotion":
				case "validatePromotion":
					Promotion(op, op == "validatePromotion");
					return;
				case "updateOrder":
					Value(op, UpdateOrder());
					return;
				case "getDealerInfo":
					Record(op, Find("Dealers", "Dealer", "DealerInternalID", P("dealerID")));
					return;

				// ---- Customer service
				case "isValidCustomer":
					Value(op, Load("Customers").Elements("Customer").Any(c => (string)c.Element("CustomerLogin") == P("login")
						&& (string)c.Element("CustomerPassword") == P("password") && (string)c.Element("DealerID") == P("dealerID")
						&& (string)c.Element("CustomerLocked") != "true"));
					return;
				case "getCustomerInfoByLogin":
					Record(op, Find("Customers", "Customer", "CustomerLogin", P("login")));
					return;
				case "modifyCustomerBalance":
					// Billing stand-in: the charge is never made, the order stays unpaid.
					Value(op, false);
					return;

				// ---- Product service
				case "findListaProductosByDealerIDAndSoft":
					Record(op, Find("Products", "ListaProductos", "DealerID", P("dealerID")));
					return;
				case "getAlbumInfo":
				case "getCompositionInfo":
				case "getGiftInfo":
					Record(op, Find("Products", op.Substring(3, op.Length - 7), "IDProducto", P("productID")));
					return;
				case "getPrizesByProductAndDealer":
					Records(op, Select("Products", "Price", "IDProducto", P("productID"), "DealerID", P("dealerID")));
					return;
				case "getDealerSoftFolderStruct":
					Records(op, Select("Products", "FolderStruct", "DealerID", P("dealerID")));
					return;
				case "getFolderStructRelationProductsByDealerIDAndSoftwareID":
					Table(op, Select("Products", "FolderStructProduct", "DealerID", P("dealerID")));
					return;

				// ---- Management service
				case "getImageDeskSoftDataInfo":
					Record(op, Find("Dealers", "IDeskConfig", "DealerID", P("dealerID")));
					return;
				case "getLaboratoryInfoByDealerID":
					Record(op, Find("Dealers", "Laboratory", "DealerID", P("dealerID")));
					return;
				case "findAllManufacturerByLaboratory":
					Table(op, Select("Manufacturers", "Manufacturer", "IdLaboratoryParent", P("laboratoryID")));
					return;
				case "findAllManufacturerByLaboratoryAndWorkType":
					Table(op, Select("Manufacturers", "Manufacturer", "IdLaboratoryParent", P("laboratoryID"), "WorkType", P("workType")));
					return;
				case "findProductFtpByProductID":
					Table(op, Select("Manufacturers", "ProductFtp", "IdProduct", P("productID")));
					return;
				case "findAllProductFtpsByIdLaboratory":
					HashSet<string> ids = new HashSet<string>(_params["laboratoryIDs"].Elements().Select(e => e.Value));
					Table(op, Load("Manufacturers").Elements("ProductFtp").Where(f => ids.Contains((string)f.Element("IdLaboratory"))));
					return;
			}

			// getSoftware{Albums|Prints|Gifts|Compositions}ByDealer[AndManufacturer], getSoftwareWithCollections...ByDealer
			if (op.StartsWith("getSoftware", StringComparison.Ordinal))
			{
				string kind = op.Replace("getSoftware", "").Replace("WithCollections", "").Replace("AndManufacturer", "").Replace("sByDealer", "");
				IEnumerable<XElement> products = Select("Products", kind, "DealerID", P("dealerID"));
				if (_params.ContainsKey("manufacturerID"))
					products = products.Where(p => (string)p.Element("IdLaboratory") == P("manufacturerID"));
				Records(op, products);
				return;
			}
			throw new NotSupportedException("Unknown operation " + op);
		}

		// ---- the work of the calls that write

		private XElement NewOrder(string dealerID)
		{
			XElement orders = Load("Orders");
			ulong id = orders.Elements("Order").Select(o => (ulong)o.Element("OrderID")).DefaultIfEmpty(1000UL).Max() + 1;
			XElement order = new XElement("Order",
				new XElement("OrderID", id),
				new XElement("DealerOrderNumber", dealerID + "-" + id),
				new XElement("DealerID", dealerID),
				new XElement("StatusID", 0),
				new XElement("Paid", false));
			orders.Add(order);
			Save("Orders", orders);
			return order;
		}

		/// <summary>Stores the order the first time; false when it was already registered.</summary>
		private bool UpdateOrder()
		{
			XElement order = Plain(_params["order"]);
			order.Name = "Order";
			order.SetAttributeValue("registered", "true");
			XElement orders = Load("Orders");
			XElement stored = orders.Elements("Order").FirstOrDefault(o => (string)o.Element("OrderID") == (string)order.Element("OrderID"));
			if (stored != null && (string)stored.Attribute("registered") == "true")
				return false;

			if (stored != null)
				stored.ReplaceWith(order);
			else
				orders.Add(order);
			Save("Orders", orders);
			return true;
		}

		/// <summary>Sets the extra cost of the order's delivery method as the dealer has it.</summary>
		private bool DeliveryExtraCost()
		{
			XElement order = Plain(_params["order"]);
			XElement delivery = order.Element("DeliveryMethod");
			XElement dealer = Find("Dealers", "Dealer", "DealerInternalID", (string)order.Element("DealerID"));
			XElement known = delivery == null || dealer == null ? null : dealer.Descendants("DeliveryMethod")
				.FirstOrDefault(d => (string)d.Element("DeliveryID") == (string)delivery.Element("DeliveryID"));
			if (known != null)
				delivery.SetElementValue("DeliveryExtraCost", (string)known.Element("DeliveryExtraCost"));
			Record("order", order);
			return known != null;
		}

		/// <summary>Checks the order's promotion code (and counts one use of it when validating).</summary>
		private void Promotion(string op, bool use)
		{
			XElement order = Plain(_params["order"]);
			XElement promotions = Load("Promotions");
			XElement code = promotions.Elements("PromotionCode").FirstOrDefault(c => (string)c.Element("PromotionCodeID") == (string)order.Element("PromotionCode")
				&& (string)c.Element("DealerID") == (string)order.Element("DealerID"));
			string end = code == null ? null : (string)code.Element("CodeEndDate");
			bool valid = code != null && (string.IsNullOrEmpty(end) || DateTime.Parse(end, CultureInfo.InvariantCulture) >= DateTime.Today);
			if (valid)
			{
				XElement promotion = promotions.Elements("Promotion").FirstOrDefault(p => (string)p.Element("PromotionInternalID") == (string)code.Element("PromotionInternalID"));
				order.SetElementValue("Promotion", null);
				if (promotion != null)
					order.Add(new XElement("Promotion", promotion.Elements()));
				if (use)
				{
					code.SetElementValue("PromotionCodeTimesUsed", (int)code.Element("PromotionCodeTimesUsed") + 1);
					Save("Promotions", promotions);
				}
			}
			Value(op, valid);
			Record("order", order);
			_answer.Add(new XElement(Ns + "error", valid ? "ALL_IS_OK" : "PROMOTION_NOT_VALID"));
		}

		private bool Change(string file, string kind, string keyField, string key, string field, string value)
		{
			XElement root = Load(file);
			XElement record = root.Elements(kind).FirstOrDefault(r => (string)r.Element(keyField) == key);
			if (record == null)
				return false;
			record.SetElementValue(field, value);
			Save(file, root);
			return true;
		}

		// ---- data folder

		private XElement Load(string file)
		{
			return XElement.Load(Path.Combine(_data, file + ".xml"));
		}

		private void Save(string file, XElement root)
		{
			root.Save(Path.Combine(_data, file + ".xml"));
		}

		private XElement Find(string file, string kind, string field, string value)
		{
			return Select(file, kind, field, value).FirstOrDefault();
		}

		private IEnumerable<XElement> Select(string file, string kind, params string[] fieldsAndValues)
		{
			IEnumerable<XElement> records = Load(file).Elements(kind);
			for (int i = 0; i < fieldsAndValues.Length; i += 2)
			{
				string field = fieldsAndValues[i], value = fieldsAndValues[i + 1];
				records = records.Where(r => (string)r.Element(field) == value).ToList();
			}
			return records;
		}

		// ---- message parts

		private string P(string name)
		{
			return _params[name].Value;
		}

		private void Value(string op, object value)
		{
			string text = value is bool ? XmlConvert.ToString((bool)value) : Convert.ToString(value, CultureInfo.InvariantCulture);
			_answer.Add(new XElement(Ns + (op + "Result"), text));
		}

		/// <summary>A record (class) as the result, or as the out value named op; none for null.</summary>
		private void Record(string op, XElement record)
		{
			if (record != null)
				_answer.Add(new XElement(Ns + (op == "order" ? op : op + "Result"), record.Elements().Select(Qualified)));
		}

		private void Records(string op, IEnumerable<XElement> records)
		{
			_answer.Add(new XElement(Ns + (op + "Result"), records.Select(Qualified)));
		}

		/// <summary>A DataSet with one table whose columns are the records' elements.</summary>
		private void Table(string op, IEnumerable<XElement> records)
		{
			DataSet ds = new DataSet("NewDataSet");
			DataTable table = ds.Tables.Add("Table");
			foreach (XElement record in records)
			{
				foreach (XElement field in record.Elements())
					if (!table.Columns.Contains(field.Name.LocalName))
						table.Columns.Add(field.Name.LocalName);
				DataRow row = table.NewRow();
				foreach (XElement field in record.Elements())
					row[field.Name.LocalName] = field.Value;
				table.Rows.Add(row);
			}

			XDocument doc = new XDocument();
			using (XmlWriter writer = doc.CreateWriter())
				new XmlSerializer(typeof(DataSet), new XmlRootAttribute(op + "Result") { Namespace = Ns.NamespaceName }).Serialize(writer, ds);
			_answer.Add(doc.Root);
		}

		private static XElement Qualified(XElement e)
		{
			return new XElement(Ns + e.Name.LocalName,
				e.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace != XNamespace.None),
				e.Nodes().Select(n => n is XElement ? Qualified((XElement)n) : n));
		}

		private static XElement Plain(XElement e)
		{
			return new XElement(e.Name.LocalName,
				e.Attributes().Where(a => !a.IsNamespaceDeclaration),
				e.Nodes().Select(n => n is XElement ? Plain((XElement)n) : n));
		}
	}
}
