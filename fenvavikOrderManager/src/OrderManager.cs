/*
 * Converts orders between XML files and the Order model. buildOrder deserializes an XML file into
 * an Order. The saveIOF and loadIOF methods hand a whole Order or an IOF3 to ConfigManager, with
 * or without a crypt word. saveIOF3 maps an Order field by field into an IOF3 structure and then
 * has IOF3Manager.Save write it. purgue trims the frame list to the frames that jobs reference,
 * and purgue2 empties both lists. In saveIOF3, frames and prints are numbered by their 1-based
 * position, so the order of FrameList decides which frame each print points to.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace fenvavik.OrderManager
{
	public class OrderManager
	{
		/// <summary>
		/// Loads the whole file into an XmlDocument and then deserializes from that in-memory tree.
		/// Malformed XML makes Load throw, and a root that does not map to Order makes Deserialize
		/// throw.
		/// </summary>
		public static fenvavik.OrderModel.Order buildOrder(string xmlPath)
		{
			XmlDocument xml = new XmlDocument();
			XmlSerializer mySerializer = new XmlSerializer(typeof(fenvavik.OrderModel.Order));
			XmlTextReader myXmlReader = new XmlTextReader(xmlPath); 
			// With no resolver, the reader does not fetch external DTDs or entities that the file
			// refers to.
			myXmlReader.XmlResolver = null;
		
			// Moves past any XML declaration, comments and whitespace so the reader sits on the
			// root element before Load.
			myXmlReader.MoveToContent();
			xml.Load(myXmlReader);

			// The reader is already past the root after xml.Load consumed it, so the deserializer
			// reads the loaded document from its root instead.
			return (fenvavik.OrderModel.Order)mySerializer.Deserialize(new XmlNodeReader(xml));
		}

		/// <summary>
		/// Keeps only the frames that at least one job lists in its FramesJobList, comparing each
		/// Frame.FrameID with the collected FrameInternalID values. For example, frames 1, 2 and 3
		/// with jobs that reference 1 and 3 leave frames 1 and 3, in their original order. The
		/// order is passed by ref, but only its FrameList property is replaced. A null JobList,
		/// FrameList or FramesJobList makes it throw.
		/// </summary>
		public static void purgue(ref fenvavik.OrderModel.Order order)
		{
			// A frame referenced by several jobs is added more than once, which is harmless
			// because Contains only checks membership. The lookup is linear, so the cost grows
			// with frames times references.
			ArrayList validFramesID = new ArrayList();
			fenvavik.OrderModel.Job[] jobs = order.JobList;
			ArrayList frames = new ArrayList(order.FrameList);

			foreach(fenvavik.OrderModel.Job job in jobs)
			{
				foreach(fenvavik.OrderModel.FramesJob frame in job.FramesJobList)
				{
					validFramesID.Add(frame.FrameInternalID);
				}
			}

			fenvavik.OrderModel.Frame f;
			// Walks backwards so that removing an element does not shift the entries still to be
			// visited.
			for (int i=frames.Count-1; i>=0; i--)
			{
				f = (fenvavik.OrderModel.Frame)frames[i];
				if (!validFramesID.Contains(f.FrameID)){
					frames.Remove(f);
				}
			}
			// Passes the element type to ToArray so the result is a typed Frame array that can be
			// cast, rather than an object array.
			order.FrameList = (fenvavik.OrderModel.Frame[])frames.ToArray(typeof(fenvavik.OrderModel.Frame));
		}
		/// <summary>
		/// Sets JobList and FrameList to empty arrays of their element types when they are
		/// non-null, and leaves null lists null. The same Order instance is changed in place and
		/// also returned. Each ArrayList copy is cleared at once, so only its zero-length ToArray
		/// result is used.
		/// </summary>
		public static fenvavik.OrderModel.Order purgue2(fenvavik.OrderModel.Order order)
		{
			ArrayList jobList= new ArrayList(), frames=new ArrayList();

			// treure els Job
			if (order.JobList!=null)
			{
				jobList = new ArrayList(order.JobList);
				jobList.Clear();
				order.JobList = (fenvavik.OrderModel.Job[])jobList.ToArray(typeof(fenvavik.OrderModel.Job));
			}

			// treure els frames
			if (order.FrameList!=null)
			{
				frames = new ArrayList(order.FrameList);
				frames.Clear();
				order.FrameList = (fenvavik.OrderModel.Frame[])frames.ToArray(typeof(fenvavik.OrderModel.Frame));
			}

			return order;
		}


		/// <summary>
		/// Serializes the order as plain XML into the file at iofPath; the StreamWriter overwrites
		/// any existing file there.
		/// </summary>
		[Obsolete("use saveIOF(string iofPath, Order order, string cryptWord, bool crypted) setting cryptWord = null & crypted=false")]
		public static void saveIOF(string iofPath, fenvavik.OrderModel.Order order)
		{
			XmlSerializer mySerializer = new XmlSerializer(typeof(fenvavik.OrderModel.Order));

			System.IO.TextWriter writer = new System.IO.StreamWriter(iofPath);

			mySerializer.Serialize(writer, order);
			writer.Close();
		}

		public static void saveIOF3(string iofPath, fenvavik.OrderModel.Order order)
		{
			// GetCallingAssembly is evaluated inside this overload, so the version belongs to the
			// assembly that called it. The device type becomes "ImageDesk " followed by that
			// version string.
			saveIOF3(iofPath, order, "ImageDesk " + System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString());
		}

		public static void saveIOF3(string iofPath, fenvavik.OrderModel.Order order, string sourcedevicetype)
		{
			saveIOF3(iofPath, order, sourcedevicetype, "1.0.0.0");
		}

		/// <summary>
		/// Builds a new IOF3 from the order in a fixed sequence: dealer, optional retailer,
		/// customer with payment, billing, delivery, then pick point or recipient, order totals,
		/// frames, and finally jobs with their prints and options. Dealer, FrameList and JobList
		/// are read without null checks, so they must be set. Retail, Customer, Billing,
		/// DeliveryMethod, PaymentMethod and PaymentData are each optional.
		/// </summary>
		public static void saveIOF3(string iofPath, fenvavik.OrderModel.Order order, string sourcedevicetype, string softwareversion)
		{
			fenvavik.utils.IOF3.IOF3 IOF = new fenvavik.utils.IOF3.IOF3();

			IOF.DealerData.Address			= order.Dealer.DealerAddress;
			IOF.DealerData.City				= order.Dealer.DealerCity;
			IOF.DealerData.Country			= order.Dealer.DealerCountry;
			IOF.DealerData.FirstName		= order.Dealer.DealerFirstName;
			IOF.DealerData.ID				= order.Dealer.DealerID;
			IOF.DealerData.LastName			= order.Dealer.DealerLastName;
			IOF.DealerData.Name				= order.Dealer.DealerCompanyName;
			IOF.DealerData.SourceDeviceType	= sourcedevicetype;
			IOF.DealerData.SoftwareVersion	= softwareversion;
			IOF.DealerData.MobileNumber		= order.Dealer.DealerMobilNumber;
			IOF.DealerData.PostalCode		= order.Dealer.DealerPostalCode;
			IOF.DealerData.Province			= order.Dealer.DealerProvince;
			IOF.DealerData.DealerRoute		= order.Dealer.DealerRoute;
			IOF.DealerData.Email			= order.Dealer.DealerEmail;
			IOF.DealerData.TelephoneNumber	= order.Dealer.DealerTelephoneNumber;

			// Retailer gets a new RetailData only when the order has a retailer; the retailer's
			// DealerID is stored as its string form.
			if(order.Retail != null)
			{
				IOF.DealerData.Retailer = new fenvavik.utils.IOF.RetailData();

				IOF.DealerData.Retailer.FirstName		= order.Retail.RetailFirstName;
				IOF.DealerData.Retailer.LastName		= order.Retail.RetailLastName;
				IOF.DealerData.Retailer.MobileNumber	= order.Retail.RetailMobilNumber;
				IOF.DealerData.Retailer.ID				= order.Retail.RetailID;
				IOF.DealerData.Retailer.DealerID		= order.Retail.DealerID.ToString();
				IOF.DealerData.Retailer.Name			= order.Retail.RetailCompanyName;
				IOF.DealerData.Retailer.Address			= order.Retail.RetailAddress;
				IOF.DealerData.Retailer.PostalCode		= order.Retail.RetailPostalCode;
				IOF.DealerData.Retailer.City			= order.Retail.RetailCity;
				IOF.DealerData.Retailer.Province		= order.Retail.RetailProvince;
				IOF.DealerData.Retailer.Country			= order.Retail.RetailCountry;
				IOF.DealerData.Retailer.TelephoneNumber	= order.Retail.RetailTelephoneNumber;
				IOF.DealerData.Retailer.Email			= order.Retail.RetailEmail;
				IOF.DealerData.Retailer.Name			= order.Retail.RetailCompanyName;
			}

			// DeliveryData and PaymentData are written here without being created, so a new IOF3
			// must already hold them. If order.DeliveryMethod is set, DeliveryData is replaced
			// further down, which drops this DeliveryMethod write; the same value is written again
			// there.
			if(order.Customer != null)
			{
				IOF.CustomerData.FirstName			= order.Customer.CustomerFirstName;
				IOF.CustomerData.MobileNumber		= order.Customer.CustomerMobilNumber;
				IOF.CustomerData.ID					= order.Customer.CustomerID;
				IOF.CustomerData.Name				= order.Customer.CustomerCompanyName;
				IOF.CustomerData.PostalCode			= order.Customer.CustomerPostalCode;
				IOF.CustomerData.Province			= order.Customer.CustomerProvince;
				IOF.CustomerData.City				= order.Customer.CustomerCity;
				IOF.CustomerData.Country			= order.Customer.CustomerCountry;
				IOF.CustomerData.Address			= order.Customer.CustomerAddress;
				IOF.CustomerData.Email				= order.Customer.CustomerEmail;
				IOF.CustomerData.LastName			= order.Customer.CustomerLastName;
				IOF.CustomerData.ID					= order.Customer.CustomerID;
				IOF.CustomerData.TelephoneNumber	= order.Customer.CustomerTelephoneNumber;
				IOF.CustomerData.DeliveryData.DeliveryMethod = order.PickOrSend;
				IOF.CustomerData.CustomerNif		= order.Customer.CustomerNif;
				IOF.CustomerData.PaymentData.CustomerAccount  = order.Customer.CustomerLogin;
				IOF.CustomerData.PaymentData.Paid   = order.Paid;
				if(order.PaymentMethod != null)
				{
					// The payment type enum is stored as its integer value.
					IOF.CustomerData.PaymentData.PaymentMethod       = (int)order.PaymentMethod.PaymentType;
				}

				if(order.PaymentData != null)
				{
					IOF.CustomerData.PaymentData.RefNumber			= order.PaymentData.RefNumber;
					IOF.CustomerData.PaymentData.AccountNumber		= order.PaymentData.AccountNumber;
					IOF.CustomerData.PaymentData.AccountHolder		= order.PaymentData.AccountHolder;
					IOF.CustomerData.PaymentData.AccountBankName	= order.PaymentData.AccountBankName;
					IOF.CustomerData.PaymentData.AccountBankCode	= order.PaymentData.AccountBankCode;
					IOF.CustomerData.PaymentData.CreditCardNumber	= order.PaymentData.CreditCardNumber;
					IOF.CustomerData.PaymentData.CreditCardHolder	= order.PaymentData.CreditCardHolder;
					IOF.CustomerData.PaymentData.CreditCardExpDate	= order.PaymentData.CreditCardExpDate;
					IOF.CustomerData.PaymentData.CreditCardCCV		= order.PaymentData.CreditCardCCV;
					IOF.CustomerData.PaymentData.PaybackCardNumber	= order.PaymentData.PaybackCardNumber;
					IOF.CustomerData.PaymentData.PaybackCouponNumber= order.PaymentData.PaybackCouponNumber;
				}
			}
			
			// BillingData is created only when the order carries billing details.
			if(order.Billing != null)
			{
				IOF.CustomerData.BillingData = new fenvavik.utils.IOF.BillingData();

				IOF.CustomerData.BillingData.Address			= order.Billing.BillingAddress;
				IOF.CustomerData.BillingData.City				= order.Billing.BillingCity;
				IOF.CustomerData.BillingData.Country			= order.Billing.BillingCountry;
				IOF.CustomerData.BillingData.Email				= order.Billing.BillingEmail;
				IOF.CustomerData.BillingData.FirstName			= order.Billing.BillingFirstName;
				IOF.CustomerData.BillingData.ID					= order.Billing.BillingID;
				IOF.CustomerData.BillingData.LastName			= order.Billing.BillingLastName;
				IOF.CustomerData.BillingData.MobileNumber		= order.Billing.BillingMobilNumber;
				IOF.CustomerData.BillingData.Name				= order.Billing.BillingCompanyName;
				IOF.CustomerData.BillingData.PostalCode			= order.Billing.BillingPostalCode;
				IOF.CustomerData.BillingData.Province			= order.Billing.BillingProvince;
				IOF.CustomerData.BillingData.TelephoneNumber	= order.Billing.BillingTelephoneNumber;
				IOF.CustomerData.BillingData.NIF				= order.Billing.BillingNIF;
				IOF.CustomerData.BillingData.CIF				= order.Billing.BillingCIF;
			}

			if(order.DeliveryMethod != null)
			{
				// Replacing DeliveryData here discards what the customer block stored in it. This
				// block must therefore stay before the pick point and recipient blocks, which
				// attach to the new object.
				IOF.CustomerData.DeliveryData = new fenvavik.utils.IOF.DeliveryData();

				// A positive extra cost replaces the base cost rather than adding to it. Extra 2.5
				// with base 4 gives 2.5, while extra 0 with base 4 gives 4.
				if(order.DeliveryMethod.DeliveryExtraCost>0)
				{		
					IOF.CustomerData.DeliveryData.DeliveryCost		= (float)order.DeliveryMethod.DeliveryExtraCost;
				}
				else
				{
					IOF.CustomerData.DeliveryData.DeliveryCost		= System.Convert.ToSingle(order.DeliveryMethod.DeliveryCost);
				}


				IOF.CustomerData.DeliveryData.DeliveryCurrency		= order.DeliveryMethod.DeliveryCurrency;
				IOF.CustomerData.DeliveryData.DeliveryDescription	= order.DeliveryMethod.DeliveryDescription;
				IOF.CustomerData.DeliveryData.DeliveryTime			= System.Convert.ToSingle(order.DeliveryMethod.DeliveryTime);
				IOF.CustomerData.DeliveryData.DeliveryTrackNumber	= order.DeliveryMethod.DeliveryTrackNumber;
				IOF.CustomerData.DeliveryData.DeliveryMethod        = order.PickOrSend;
			}
			
			// The comparison is exact and case-sensitive, so a value such as "pick" or null fills
			// neither a pick point nor delivery instructions. A PICK order without a PickPoint
			// also fills neither.
			if(order.PickOrSend == "PICK")
			{
				if(order.PickPoint != null)
				{
					IOF.CustomerData.DeliveryData.PickPoint = new fenvavik.utils.IOF.PickPoint();

					IOF.CustomerData.DeliveryData.PickPoint.Address			= order.PickPoint.PickPointAddress;
					IOF.CustomerData.DeliveryData.PickPoint.City			= order.PickPoint.PickPointCity;
					IOF.CustomerData.DeliveryData.PickPoint.Country			= order.PickPoint.PickPointCountry;
					IOF.CustomerData.DeliveryData.PickPoint.Email			= order.PickPoint.PickPointEmail;
					IOF.CustomerData.DeliveryData.PickPoint.ID				= order.PickPoint.PickPointID;
					IOF.CustomerData.DeliveryData.PickPoint.Name			= order.PickPoint.PickPointName;
					IOF.CustomerData.DeliveryData.PickPoint.PostalCode		= order.PickPoint.PickPointPostalCode;
					IOF.CustomerData.DeliveryData.PickPoint.Province		= order.PickPoint.PickPointProvince;
					IOF.CustomerData.DeliveryData.PickPoint.TelephoneNumber	= order.PickPoint.PickPointTelephoneNumber;
					IOF.CustomerData.DeliveryData.PickPoint.PickPointRoute	= order.PickPoint.PickPointRoute;
					IOF.CustomerData.DeliveryData.PickPoint.PickPointActivationKey	= order.PickPointKey;
				}
			}
			else if (order.PickOrSend == "SEND" && order.Recipient != null)
			{
				IOF.CustomerData.DeliveryData.DeliveryInstructions = new fenvavik.utils.IOF.DeliveryInstructions();

				IOF.CustomerData.DeliveryData.DeliveryInstructions.Address			= order.Recipient.RecipientAddress;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.City				= order.Recipient.RecipientCity;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.Country			= order.Recipient.RecipientCountry;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.Email			= order.Recipient.RecipientEmail;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.FirstName		= order.Recipient.RecipientFirstName;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.ID				= order.Recipient.RecipientID;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.LastName			= order.Recipient.RecipientLastName;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.MobileNumber		= order.Recipient.RecipientMobilNumber;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.Name				= order.Recipient.RecipientCompanyName;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.PostalCode		= order.Recipient.RecipientPostalCode;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.Province			= order.Recipient.RecipientProvince;
				IOF.CustomerData.DeliveryData.DeliveryInstructions.TelephoneNumber	= order.Recipient.RecipientTelephoneNumber;
			}

			// DealerOrderNumber fills both DealerOrderNumber and DealerSaleNumber. NumberOfFrames
			// and NumberOfJobs come from the array lengths, and every frame and job is added
			// below, so the counts match the entries written.
			IOF.OrderData.OrderID					= order.OrderID;
			IOF.OrderData.DealerOrderNumber			= order.DealerOrderNumber;
			IOF.OrderData.FenvavikSoftwareID			= order.SoftwareID;
			IOF.OrderData.DealerSaleNumber			= order.DealerOrderNumber;
			IOF.OrderData.NumberOfFrames			= (uint)order.FrameList.Length;
			IOF.OrderData.NumberOfJobs				= (uint)order.JobList.Length;
			IOF.OrderData.OrderPriceAmount			= (float)order.OrderPriceAmount;
			IOF.OrderData.OrderTaxAmount			= (float)order.OrderTaxAmount;
			IOF.OrderData.EnvelopeName				= order.EnvelopeName;
			IOF.OrderData.PickPointKey				= order.PickPointKey;
			IOF.OrderData.FenvavikSoftwareID			= order.SoftwareID;
			IOF.OrderData.PromotionCode				= order.PromotionCode;
			IOF.OrderData.PromotionDiscount			= (float)order.PromotionDiscount;

			int i;
			// Frames are numbered 1, 2, 3 by their position in FrameList, not by FrameID; the
			// prints below point at frames using these same positions.
			for(i = 0; i < order.FrameList.Length; i++)
			{
				fenvavik.utils.IOF.Frame frame = new fenvavik.utils.IOF.Frame();
				
				frame.ImageID		= order.FrameList[i].ImageID;
				frame.ImageName		= order.FrameList[i].ImageName;
				frame.Number		= (uint)(i + 1);
				frame.ImageEncrypted = order.FrameList[i].ImageEncrypted;
				frame.CRC32			= order.FrameList[i].CRC32;
				frame.FileSize		= order.FrameList[i].FileSize;

				IOF.OrderData.AddFrame(frame);
			}

			for(i = 0; i < order.JobList.Length; i++)
			{
				fenvavik.OrderModel.Job job = order.JobList[i];
				fenvavik.utils.IOF.Job iofJob = new fenvavik.utils.IOF.Job();
					
				// Jobs are numbered from 1 in JobList order.
				iofJob.JobNumber							= (uint)(i + 1);
				iofJob.JobPriceAmount						= (float)job.JobPriceAmount;
				iofJob.SpoolFile							= job.SpoolFile;
				iofJob.RenderMode							= job.RenderMode;
				iofJob.ProjectTitle							= job.ProjectTitle;
				iofJob.ProjectSubTitle						= job.ProjectSubTitle;
				iofJob.FrameWork.LocalProductCode			= job.LocalProductCode;
				iofJob.FrameWork.AccountingCode				= job.ProductInvoiceCode;
				iofJob.FrameWork.BorderWidth				= (uint)job.BorderWidth;
				iofJob.FrameWork.LocalProductCodeDescription= job.LocalProductCodeDescription;
				iofJob.FrameWork.PrintWidth					= (uint)job.PrintWidth;
				iofJob.FrameWork.PrintHeight				= (uint)job.PrintHeight;
				// The job-level ProductAdjust is always FILL, while each print carries its own
				// ProductAdjust from its FramesJob.
				iofJob.FrameWork.ProductAdjust				= "FILL";
				iofJob.FrameWork.WorkType					= job.WorkType;
				iofJob.FrameWork.PaperSurface				= (uint)job.PaperSurfaceID;
					
				// Only ALBUM, COMPOSITION and GIFT receive the job quantity, each in its matching
				// sub-object. Any other WorkType, including a differently cased one, leaves
				// JobQuantity unwritten.
				switch (iofJob.FrameWork.WorkType)
				{
					case "ALBUM":
					{
						iofJob.FrameWork.ALBUM.Quantity = job.JobQuantity;
						break;
					}
					case "COMPOSITION":
					{
						iofJob.FrameWork.COMPOSITION.Quantity = job.JobQuantity;
						break;
					}
					case "GIFT":
					{
						iofJob.FrameWork.GIFT.Quantity = job.JobQuantity;
						break;
					}
				}
					
				if(job.FramesJobList != null)
				{
					for(int k = 0; k < job.FramesJobList.Length; k++)
					{
						fenvavik.OrderModel.FramesJob framesJob = job.FramesJobList[k];
						fenvavik.utils.IOF.Print print = new fenvavik.utils.IOF.Print();

						print.PrintsRequested	=(uint)framesJob.PrintsRequested;
						print.ProductAdjust		= framesJob.ProductAdjust;
						// Print numbers restart at 1 for each job.
						print.Number			=(uint)(k + 1);
						if(order.FrameList != null)
						{
							// Translates the print's FrameInternalID into the 1-based position its
							// frame got above. For example, with FrameIDs 17 and 42 in FrameList,
							// a print for 42 gets FrameID 2. Without a match, FrameID keeps the
							// value the new Print starts with.
							for(int j = 0; j < order.FrameList.Length; j++)
							{
								if(order.FrameList[j].FrameID == framesJob.FrameInternalID)
								{
									print.FrameID = (uint)(j + 1);
									break;
								}
							}
						}
						print.BackPrintText		= framesJob.BackPrintText;
						iofJob.PrintList.Add(print);
					}
				}

				if(job.VariantsJobList != null)
				{
					// ProductOptions gets a new list only when the job has variants, and each
					// variant becomes one code and selection pair.
					iofJob.FrameWork.ProductOptions = new System.Collections.ArrayList();
					for(int j=0; j<job.VariantsJobList.Length; j++)
					{
						fenvavik.utils.IOF.SelectedOption option = new fenvavik.utils.IOF.SelectedOption();
										
						option.Code				= job.VariantsJobList[j].VariantCode;
						option.Selection		= job.VariantsJobList[j].VariantText;
								
						iofJob.FrameWork.ProductOptions.Add(option);
					}
				}

				IOF.OrderData.AddJob(iofJob);
			}

			IOF.OrderData.OrderPriceAmount = (float)order.OrderPriceAmount;

			// This is the only write in the method, so an exception while filling the sections
			// leaves the file at iofPath untouched by this call.
			fenvavik.utils.IOF3.IOF3Manager.Save(iofPath, IOF, false);
		}


		/// <summary>
		/// Chooses the ConfigManager.Save overload by crypted. cryptWord is passed only when
		/// crypted is true and is otherwise ignored. Any exception is thrown on to the caller.
		/// </summary>
		public static void saveIOF(string iofPath, fenvavik.OrderModel.Order order, string cryptWord, bool crypted)
		{
			try
			{
				if (crypted)
				{
					fenvavik.utils.ConfigManager.Save(iofPath, cryptWord, order);
				}
				else
				{
					fenvavik.utils.ConfigManager.Save(iofPath, order);
				}
			}
			catch (Exception e)
			{
				throw e;
			}

		}

		/// <summary>
		/// Reads with or without cryptWord in the same way saveIOF writes, then casts the result to
		/// Order. If Load returns another type, the cast throws InvalidCastException.
		/// </summary>
		public static fenvavik.OrderModel.Order loadIOF(string iofPath, string cryptWord, bool crypted)
		{
			try
			{
				if (crypted)
				{
					return (fenvavik.OrderModel.Order)fenvavik.utils.ConfigManager.Load(iofPath, cryptWord, typeof(fenvavik.OrderModel.Order));	
				}
				else
				{
					return (fenvavik.OrderModel.Order)fenvavik.utils.ConfigManager.Load(iofPath, typeof(fenvavik.OrderModel.Order));	
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			
		}

		/// <summary>
		/// Follows the same choice as loadIOF but casts the loaded object to IOF3.
		/// </summary>
		public static fenvavik.utils.IOF3.IOF3 loadIOF3(string iofPath, string cryptWord, bool crypted)
		{
			try
			{
				if (crypted)
				{
					return (fenvavik.utils.IOF3.IOF3)fenvavik.utils.ConfigManager.Load(iofPath, cryptWord, typeof(fenvavik.utils.IOF3.IOF3));	
				}
				else
				{
					return (fenvavik.utils.IOF3.IOF3)fenvavik.utils.ConfigManager.Load(iofPath, typeof(fenvavik.utils.IOF3.IOF3));	
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			
		}

		/// <summary>
		/// Always takes the encrypted path, which makes it equivalent to loadIOF with crypted set
		/// to true.
		/// </summary>
		public static fenvavik.OrderModel.Order loadIOF(string iofPath, string cryptWord)
		{
			try
			{
				fenvavik.OrderModel.Order order = (fenvavik.OrderModel.Order)fenvavik.utils.ConfigManager.Load(iofPath, cryptWord, typeof(fenvavik.OrderModel.Order));
				
				return order;
			}
			catch (Exception e)
			{
				throw e;
			}
			
		}

		public static void save(fenvavik.OrderModel.Order order)
		{
			foreach(fenvavik.OrderModel.Frame frame in order.FrameList)
			{

			}

			foreach(fenvavik.OrderModel.Job job in order.JobList)
			{
				foreach(fenvavik.OrderModel.FramesJob frameJob in job.FramesJobList)
				{

				}
			}
		}
    }
}
