using System.Collections;
using System.Xml.Serialization;

namespace fenvavik.utils.IOF
{
	/// <summary>
	/// The parts of the order file (IOF) the program sends with an order to the lab: who sells,
	/// who buys and where it goes, the images (frames) and the jobs made of them.
	/// </summary>
	public class Person
	{
		public string ID;
		public string Name;
		public string FirstName;
		public string LastName;
		public string Address;
		public string PostalCode;
		public string City;
		public string Province;
		public string Country;
		public string TelephoneNumber;
		public string MobileNumber;
		public string Email;
	}

	public class DealerData : Person
	{
		public string SourceDeviceType;
		public string SoftwareVersion;
		public string DealerRoute;
		public RetailData Retailer;
	}

	public class RetailData : Person
	{
		public string DealerID;
	}

	public class CustomerData : Person
	{
		public string CustomerNif;
		public PaymentData PaymentData = new PaymentData();
		public BillingData BillingData;
		public DeliveryData DeliveryData = new DeliveryData();
	}

	public class PaymentData
	{
		public string CustomerAccount;
		public bool Paid;
		public int PaymentMethod;
		public string RefNumber;
		public string AccountNumber;
		public string AccountHolder;
		public string AccountBankName;
		public string AccountBankCode;
		public string CreditCardNumber;
		public string CreditCardHolder;
		public string CreditCardExpDate;
		public string CreditCardCCV;
		public string PaybackCardNumber;
		public string PaybackCouponNumber;
	}

	public class BillingData : Person
	{
		public string NIF;
		public string CIF;
	}

	public class DeliveryData
	{
		public string DeliveryMethod;
		public float DeliveryCost;
		public string DeliveryCurrency;
		public string DeliveryDescription;
		public float DeliveryTime;
		public string DeliveryTrackNumber;
		public PickPoint PickPoint;
		public DeliveryInstructions DeliveryInstructions;
	}

	public class PickPoint : Person
	{
		public string PickPointRoute;
		public string PickPointActivationKey;
	}

	public class DeliveryInstructions : Person
	{
	}

	public class OrderData
	{
		public ulong OrderID;
		public string DealerOrderNumber;
		public string DealerSaleNumber;
		public int FenvavikSoftwareID;
		public uint NumberOfFrames;
		public uint NumberOfJobs;
		public float OrderPriceAmount;
		public float OrderTaxAmount;
		public string EnvelopeName;
		public string PickPointKey;
		public string PromotionCode;
		public float PromotionDiscount;
		[XmlArrayItem(typeof(Frame))]
		public ArrayList FrameList = new ArrayList();
		[XmlArrayItem(typeof(Job))]
		public ArrayList JobList = new ArrayList();

		public void AddFrame(Frame frame)
		{
			FrameList.Add(frame);
		}

		public void AddJob(Job job)
		{
			JobList.Add(job);
		}
	}

	public class Frame
	{
		public uint Number;
		public string ImageID;
		public string ImageName;
		public bool ImageEncrypted;
		public string CRC32;
		public long FileSize;
	}

	public class Job
	{
		public uint JobNumber;
		public float JobPriceAmount;
		public string SpoolFile;
		public string RenderMode;
		public string ProjectTitle;
		public string ProjectSubTitle;
		public FrameWork FrameWork = new FrameWork();
		[XmlArrayItem(typeof(Print))]
		public ArrayList PrintList = new ArrayList();
	}

	/// <summary>
	/// The product of a job; the quantity goes in the block of its work type.
	/// </summary>
	public class FrameWork
	{
		public string WorkType;
		public string LocalProductCode;
		public string LocalProductCodeDescription;
		public string AccountingCode;
		public uint PrintWidth;
		public uint PrintHeight;
		public uint BorderWidth;
		public string ProductAdjust;
		public uint PaperSurface;
		public ProductQuantity ALBUM = new ProductQuantity();
		public ProductQuantity COMPOSITION = new ProductQuantity();
		public ProductQuantity GIFT = new ProductQuantity();
		[XmlArrayItem(typeof(SelectedOption))]
		public ArrayList ProductOptions;
	}

	public class ProductQuantity
	{
		public int Quantity;
	}

	public class Print
	{
		public uint Number;
		public uint FrameID;
		public uint PrintsRequested;
		public string ProductAdjust;
		public string BackPrintText;
	}

	/// <summary>
	/// A product variant chosen for a job: its code and the text chosen.
	/// </summary>
	public class SelectedOption
	{
		public string Code;
		public string Selection;
	}
}
