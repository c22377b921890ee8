/*
 * Turns an order object into a typed DataSetOrder for a checking form, and builds the form that
 * shows that data. LoadDataSetOrder writes the order header, the optional related records, the
 * frames, the jobs and the frame-to-job links into their tables, and LoadImage supplies a PNG
 * thumbnail for each frame whose file is found. Frames must be added before the frame-job rows,
 * because those rows copy thumbnails by looking up frames by FrameID. Any exception is passed to
 * TraceException and not rethrown, so a caller can get back a partly filled dataset. The form's
 * constructor fills the message list and merges a prepared dataset into dsOrder, and Dispose goes
 * through the frame rows before it releases the components.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using fenvavik.OrderModel;
using fenvavik.iDesk.Common.Data;
using Fenvavik.Util.Imagenes;
using System.Windows.Forms;

namespace fenvavik.iDesk.Common
{
	public partial class OrderCheckerForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds and returns a new DataSetOrder from the order. Each table gets a detached row
        /// made by its New...Row method, filled from the model and then attached with Add...Row.
        /// The casts convert model values to the types of the table columns.
        /// </summary>
        private static DataSetOrder LoadDataSetOrder(fenvavik.OrderModel.Order order)
		{
			// Starts as null, so the method returns null if the DataSetOrder constructor itself
			// throws. A throw after that point returns the dataset holding whatever rows were
			// added so far.
			DataSetOrder ocdso = null;

			try
			{
				ocdso = new DataSetOrder();

				// The header row stays detached until AddODORDERDATARow further down, so a throw
				// while the fields are set leaves ODORDERDATA empty.
				DataSetOrder.ODORDERDATARow rodorder = ocdso.ODORDERDATA.NewODORDERDATARow();
                rodorder.OrderID = (int)order.OrderID;
                rodorder.RecipientID = (int)order.RecipientID; ;
                rodorder.PickPointID = (int)order.PickPointID;
                rodorder.PaymentMethodID = order.PaymentMethodID;
                rodorder.DeliveryID = (int)order.DeliveryID;
                rodorder.DealerID = (int)order.DealerID;
                rodorder.CustomerID = (int)order.CustomerID;
                rodorder.BillingID = (int)order.BillingID;
                rodorder.StatusID = order.StatusID;
				rodorder.IOFPath = order.IOFPath;
				rodorder.IOFVersion = order.IOFVersion;
				rodorder.DealerOrderNumber = order.DealerOrderNumber;
				rodorder.CreationDateAndTime = order.CreationDateAndTime;
				rodorder.OrderPriceAmount = order.OrderPriceAmount;
				rodorder.OrderTaxAmount = order.OrderTaxAmount;
				rodorder.OrderTaxDescription = order.OrderTaxDescription;
				rodorder.NumberOfJobs = order.NumberOfJobs;
				rodorder.NumberOfFrames = order.NumberOfFrames;
				rodorder.ReceptionDateAndTime = order.ReceptionDateAndTime;
				rodorder.ProductionOrderNumber = order.ProductionOrderNumber;
				rodorder.PickOrSend = order.PickOrSend;
				rodorder.StatusMessage = order.StatusMessage;
				rodorder.ProcessedDateAndTime = order.ProcessedDateAndTime;
				rodorder.Printed = order.Printed;
				rodorder.Paid = order.Paid;
				rodorder.KioskID = order.KioskID;
				rodorder.RetailID = order.RetailID;
				rodorder.SoftwareID = order.SoftwareID;
				rodorder.MailSended = order.MailSended;
				rodorder.PickPointKey = order.PickPointKey;
				rodorder.DealerOrderNumberCounter = order.DealerOrderNumberCounter;
				rodorder.MachineSessionID = order.MachineSessionID;
				rodorder.PromotionCode = order.PromotionCode;
				rodorder.PromotionDiscount = order.PromotionDiscount;
				rodorder.SoftwareVersion = order.SoftwareVersion;
				rodorder.EnvelopeName = order.EnvelopeName;
				rodorder.UserID = (int)order.UserID;
				rodorder.PaymentDataID = (int)order.PaymentDataID;

				// Exactly one header row is added for each call. The related tables below get at
				// most one row each.
				ocdso.ODORDERDATA.AddODORDERDATARow(rodorder);

				// Each optional related object is checked for null before use. A null reference
				// leaves its table with zero rows, and the order header still holds the matching
				// ID.
				if (order.Dealer != null)
				{
					DataSetOrder.ODDEALERDATARow rodealer = ocdso.ODDEALERDATA.NewODDEALERDATARow();
					rodealer.DealerInternalID = (int)order.Dealer.DealerInternalID;
					rodealer.IdLaboratory = order.Dealer.IdLaboratory;
					rodealer.MachineID = order.Dealer.MachineID;
					rodealer.DealerID = order.Dealer.DealerID;
					rodealer.DealerCompanyName = order.Dealer.DealerCompanyName;
					rodealer.DealerChain = order.Dealer.DealerChain;
					rodealer.DealerFirstName = order.Dealer.DealerFirstName;
					rodealer.DealerLastName = order.Dealer.DealerLastName;
					rodealer.DealerAddress = order.Dealer.DealerAddress;
					rodealer.DealerPostalCode = order.Dealer.DealerPostalCode;
					rodealer.DealerCity = order.Dealer.DealerCity;
					rodealer.DealerProvince = order.Dealer.DealerProvince;
					rodealer.DealerCountry = order.Dealer.DealerCountry;
					rodealer.DealerTelephoneNumber = order.Dealer.DealerTelephoneNumber;
					rodealer.DealerMobilNumber = order.Dealer.DealerMobilNumber;
					rodealer.DealerEmail = order.Dealer.DealerEmail;
					rodealer.DealerRoute = order.Dealer.DealerRoute;
					rodealer.DealerPromoURL = order.Dealer.DealerPromoURL;
					rodealer.CreationDate = order.Dealer.CreationDate;
					rodealer.LastModifyDate = order.Dealer.LastModifyDate;
					rodealer.CreationUser = order.Dealer.CreationUser;
					rodealer.LastModifyUser = order.Dealer.LastModifyUser;
					rodealer.ModifyLocked = order.Dealer.ModifyLocked;
					rodealer.DealerTermsOfUse = order.Dealer.DealerTermsOfUse;

					ocdso.ODDEALERDATA.AddODDEALERDATARow(rodealer);
				}

				if (order.Customer != null)
				{
					DataSetOrder.ODCUSTOMERDATARow rocustomer = ocdso.ODCUSTOMERDATA.NewODCUSTOMERDATARow();
					rocustomer.CustomerInternalID = (int)order.Customer.CustomerInternalID;
					rocustomer.DealerID = (int)order.Customer.DealerID;
					rocustomer.MachineID = order.Customer.MachineID;
					rocustomer.CustomerID = order.Customer.CustomerID;
					rocustomer.CustomerLogin = order.Customer.CustomerLogin;
					rocustomer.CustomerPassword = order.Customer.CustomerPassword;
					rocustomer.CustomerFirstName = order.Customer.CustomerFirstName;
					rocustomer.CustomerLastName = order.Customer.CustomerLastName;
					rocustomer.CustomerCompanyName = order.Customer.CustomerCompanyName;
					rocustomer.CustomerAddress = order.Customer.CustomerAddress;
					rocustomer.CustomerPostalCode = order.Customer.CustomerPostalCode;
					rocustomer.CustomerCity = order.Customer.CustomerCity;
					rocustomer.CustomerProvince = order.Customer.CustomerProvince;
					rocustomer.CustomerCountry = order.Customer.CustomerCountry;
					rocustomer.CustomerTelephoneNumber = order.Customer.CustomerTelephoneNumber;
					rocustomer.CustomerMobilNumber = order.Customer.CustomerMobilNumber;
					rocustomer.CustomerEmail = order.Customer.CustomerEmail;
					rocustomer.CustomerLocked = order.Customer.CustomerLocked;
					rocustomer.CustomerCredit = (int)order.Customer.CustomerCredit;
					rocustomer.CustomerBalance = (int)order.Customer.CustomerBalance;
					rocustomer.CreationDate = order.Customer.CreationDate;
					rocustomer.LastModifyDate = order.Customer.LastModifyDate;
					rocustomer.CreationUser = order.Customer.CreationUser;
					rocustomer.LastModifyUser = order.Customer.LastModifyUser;
					rocustomer.ModifyLocked = order.Customer.ModifyLocked;

					ocdso.ODCUSTOMERDATA.AddODCUSTOMERDATARow(rocustomer);
				}

				// Adds one ODFRAMES row for each frame. An empty list adds none. A null FrameList
				// throws, and the catch then stops every table after this point from being filled.
				foreach(Frame frame in order.FrameList)
				{
					DataSetOrder.ODFRAMESRow rframe = ocdso.ODFRAMES.NewODFRAMESRow();
					rframe.FrameID = (int)frame.FrameID;
					rframe.OrderID = (int)frame.OrderID;
					rframe.FrameNumber = frame.FrameNumber;
					rframe.ImageID = frame.ImageID;
					rframe.ImageName = frame.ImageName;
					rframe.ImageEncrypted = frame.ImageEncrypted;
					rframe.SrcPath = frame.SrcPath;

					// The image file is looked for in the order's IOF folder under the frame's
					// ImageID. Path.Combine throws if either part is null, which ends the whole
					// load through the catch.
					string pathfile = Path.Combine(order.IOFPath, frame.ImageID);
					// If the file is missing, the Image column is left null. Later code checks
					// IsImageNull before it reads the column, so a missing file only means no
					// thumbnail for that frame.
					if (File.Exists(pathfile))
					{
						// LoadImage returns null when the thumbnail cannot be made, so the column
						// can still end up empty even when the file exists.
						rframe.Image = LoadImage(pathfile);
					}

					ocdso.ODFRAMES.AddODFRAMESRow(rframe);
				}

				// Adds one ODJOBS row for each job. These rows carry print settings, quantities
				// and product codes exactly as the model holds them.
				foreach(Job job in order.JobList)
				{
					DataSetOrder.ODJOBSRow rjob = ocdso.ODJOBS.NewODJOBSRow();
					rjob.JobID = (int)job.JobID;
					rjob.OrderID = (int)job.OrderID;
					rjob.PaperSurfaceID = job.PaperSurfaceID;
					rjob.StatusID = job.StatusID;
					rjob.LocalProductCode = job.LocalProductCode;
					rjob.LocalProductCodeDescription = job.LocalProductCodeDescription;
					rjob.JobNumber = job.JobNumber;
					rjob.JobPriceAmount = job.JobPriceAmount;
					rjob.ListCount = job.ListCount;
					rjob.WorkType = job.WorkType;
					rjob.PrintsRequested = job.PrintsRequested;
					rjob.PrintWidth = job.PrintWidth;
					rjob.PrintHeight = job.PrintHeight;
					rjob.ProductGroup = job.ProductGroup;
					rjob.ProductAdjust = job.ProductAdjust;
					rjob.BorderWidth = job.BorderWidth;
					rjob.BorderColor = job.BorderColor;
					rjob.StatusMessage = job.StatusMessage;
					rjob.JobQuantity = job.JobQuantity;
					rjob.RenderMode = job.RenderMode;
					rjob.SpoolFile = job.SpoolFile;
					rjob.PrintedSheets = job.PrintedSheets;
					rjob.PrintedSheetSize = job.PrintedSheetSize;
					rjob.LocalVariantCode = job.LocalVariantCode;
					rjob.LocalVariantCodeDescription = job.LocalVariantCodeDescription;
					rjob.ProductInvoiceCode = job.ProductInvoiceCode;
					rjob.ProjectTitle = job.ProjectTitle;
					rjob.ProjectSubTitle = job.ProjectSubTitle;
					rjob.JobWeight = job.JobWeight;

					ocdso.ODJOBS.AddODJOBSRow(rjob);
				}

				// Runs as a separate pass after all frames are in ODFRAMES, so every frame-job row
				// can find its frame no matter where it appears in the job list.
				foreach(Job job in order.JobList)
				{
					foreach(FramesJob framesjob in job.FramesJobList)
					{
						DataSetOrder.ODFRAMESJOBRow rframesjob = ocdso.ODFRAMESJOB.NewODFRAMESJOBRow();
						rframesjob.JobInternalID = (int)framesjob.JobInternalID;
						rframesjob.FrameInternalID = (int)framesjob.FrameInternalID;
						rframesjob.PrintsRequested = framesjob.PrintsRequested;
						rframesjob.ProductAdjust = framesjob.ProductAdjust;

						// The generated FindByFrameID lookup means ODFRAMES is keyed by FrameID. A
						// duplicate FrameID in FrameList would make the earlier add throw. Here
						// FrameInternalID from the link is matched against that key, and the
						// lookup returns null when no frame matches.
						DataSetOrder.ODFRAMESRow framerow = ocdso.ODFRAMES.FindByFrameID((int)framesjob.FrameInternalID);
						// The thumbnail is copied only when the frame exists and has an image.
						// Reading a null column on a typed row throws StrongTypingException, so
						// IsImageNull has to come first.
						if (framerow != null && !framerow.IsImageNull())
						{
							// Uses the bytes already loaded for the frame instead of reading the
							// image file again for every job that uses it. A frame shared by three
							// jobs is loaded once and placed in three link rows.
							rframesjob.Image = framerow.Image;
						}

						ocdso.ODFRAMESJOB.AddODFRAMESJOBRow(rframesjob);
					}
				}

				// The delivery method row stores the delivery's own DeliveryID. The order header
				// keeps its own DeliveryID copied from the order.
				if (order.DeliveryMethod != null)
				{
					DataSetOrder.ODDELIVERYMETHODRow rodelivery = ocdso.ODDELIVERYMETHOD.NewODDELIVERYMETHODRow();
					rodelivery.DeliveryID = order.DeliveryMethod.DeliveryID;
					rodelivery.DealerID = (int)order.DeliveryMethod.DealerID;
					rodelivery.DeliveryDescription = order.DeliveryMethod.DeliveryDescription;
					rodelivery.DeliveryTime = order.DeliveryMethod.DeliveryTime;
					rodelivery.DeliveryCost = order.DeliveryMethod.DeliveryCost;
					rodelivery.DeliveryCurrency = order.DeliveryMethod.DeliveryCurrency;
					rodelivery.DeliveryTrackNumber = order.DeliveryMethod.DeliveryTrackNumber;
					rodelivery.CreationDate = order.DeliveryMethod.CreationDate;
					rodelivery.LastModifyDate = order.DeliveryMethod.LastModifyDate;
					rodelivery.CreationUser = order.DeliveryMethod.CreationUser;
					rodelivery.LastModifyUser = order.DeliveryMethod.LastModifyUser;
					rodelivery.ModifyLocked = order.DeliveryMethod.ModifyLocked;
					rodelivery.DeliveryName = order.DeliveryMethod.DeliveryName;

					ocdso.ODDELIVERYMETHOD.AddODDELIVERYMETHODRow(rodelivery);
				}

				// Billing data is copied field by field into a single ODBILLINGDATA row, including
				// the CIF and NIF values.
				if (order.Billing != null)
				{
					DataSetOrder.ODBILLINGDATARow robilling = ocdso.ODBILLINGDATA.NewODBILLINGDATARow();
					robilling.BillingInternalID = (int)order.Billing.BillingInternalID;
					robilling.BillingID = order.Billing.BillingID;
					robilling.BillingFirstName = order.Billing.BillingFirstName;
					robilling.BillingLastName = order.Billing.BillingLastName;
					robilling.BillingCompanyName = order.Billing.BillingCompanyName;
					robilling.BillingAddress = order.Billing.BillingAddress;
					robilling.BillingPostalCode = order.Billing.BillingPostalCode;
					robilling.BillingCity = order.Billing.BillingCity;
					robilling.BillingProvince = order.Billing.BillingProvince;
					robilling.BillingCountry = order.Billing.BillingCountry;
					robilling.BillingTelephoneNumber = order.Billing.BillingTelephoneNumber;
					robilling.BillingMobilNumber = order.Billing.BillingMobilNumber;
					robilling.BillingEmail = order.Billing.BillingEmail;
					robilling.BillingCIF = order.Billing.BillingCIF;
					robilling.BillingNIF = order.Billing.BillingNIF;

					ocdso.ODBILLINGDATA.AddODBILLINGDATARow(robilling);
				}

				// Adds the payment method together with its restrictions and credit limit as one
				// ODPAYMENTMETHOD row.
				if (order.PaymentMethod != null)
				{
					DataSetOrder.ODPAYMENTMETHODRow ropayment = ocdso.ODPAYMENTMETHOD.NewODPAYMENTMETHODRow();
					ropayment.PaymentInternalID = order.PaymentMethod.PaymentInternalID;
					ropayment.DealerID = (int)order.PaymentMethod.DealerID;
					ropayment.PaymentMethodDescription = order.PaymentMethod.PaymentMethodDescription;
					ropayment.PaymentInstructions = order.PaymentMethod.PaymentInstructions;
					ropayment.CreationDate = order.PaymentMethod.CreationDate;
					ropayment.LastModifyDate = order.PaymentMethod.LastModifyDate;
					ropayment.CreationUser = order.PaymentMethod.CreationUser;
					ropayment.LastModifyUser = order.PaymentMethod.LastModifyUser;
					ropayment.ModifyLocked = order.PaymentMethod.ModifyLocked;
					// PaymentType is stored in the int column PaymentTypeID as its integer value.
					ropayment.PaymentTypeID = (int)order.PaymentMethod.PaymentType;
					ropayment.PaymentCreditLimit = order.PaymentMethod.PaymentCreditLimit;
					ropayment.PaymentRestrictSend = order.PaymentMethod.PaymentRestrictSend;
					ropayment.PaymentRestrictPick = order.PaymentMethod.PaymentRestrictPick;
					ropayment.PaymentDefaultPickSend = order.PaymentMethod.PaymentDefaultPickSend;

					ocdso.ODPAYMENTMETHOD.AddODPAYMENTMETHODRow(ropayment);
				}

				// The pick point row includes PickPointKey. The header row also has a
				// PickPointKey, copied from the order itself rather than from this object.
				if (order.PickPoint != null)
				{
					DataSetOrder.ODPICKPOINTDATARow ropickpoint = ocdso.ODPICKPOINTDATA.NewODPICKPOINTDATARow();
					ropickpoint.PickPointInternalID = (int)order.PickPoint.PickPointInternalID;
					ropickpoint.DealerID = (int)order.PickPoint.DealerID;
					ropickpoint.PickPointID = order.PickPoint.PickPointID;
					ropickpoint.PickPointName = order.PickPoint.PickPointName;
					ropickpoint.PickPointAddress = order.PickPoint.PickPointAddress;
					ropickpoint.PickPointPostalCode = order.PickPoint.PickPointPostalCode;
					ropickpoint.PickPointCity = order.PickPoint.PickPointCity;
					ropickpoint.PickPointProvince = order.PickPoint.PickPointProvince;
					ropickpoint.PickPointCountry = order.PickPoint.PickPointCountry;
					ropickpoint.PickPointTelephoneNumber = order.PickPoint.PickPointTelephoneNumber;
					ropickpoint.PickPointMobilNumber = order.PickPoint.PickPointMobilNumber;
					ropickpoint.PickPointEmail = order.PickPoint.PickPointEmail;
					ropickpoint.PickPointKey = order.PickPoint.PickPointKey;
					ropickpoint.PickPointInstructions = order.PickPoint.PickPointInstructions;
					ropickpoint.CreationDate = order.PickPoint.CreationDate;
					ropickpoint.LastModifyDate = order.PickPoint.LastModifyDate;
					ropickpoint.CreationUser = order.PickPoint.CreationUser;
					ropickpoint.LastModifyUser = order.PickPoint.LastModifyUser;
					ropickpoint.ModifyLocked = order.PickPoint.ModifyLocked;
					ropickpoint.PickPointRoute = order.PickPoint.PickPointRoute;
					ropickpoint.PickPointCost = (int)order.PickPoint.PickPointCost;
					ropickpoint.PickPointCurrency = order.PickPoint.PickPointCurrency;

					ocdso.ODPICKPOINTDATA.AddODPICKPOINTDATARow(ropickpoint);
				}

				// Recipient data is added only when the order carries a Recipient object.
				if (order.Recipient != null)
				{
					DataSetOrder.ODRECIPIENTDATARow rorecipient = ocdso.ODRECIPIENTDATA.NewODRECIPIENTDATARow();
					rorecipient.RecipientInternalID = (int)order.Recipient.RecipientInternalID;
					rorecipient.RecipientID = order.Recipient.RecipientID;
					rorecipient.RecipientFirstName = order.Recipient.RecipientFirstName;
					rorecipient.RecipientLastName = order.Recipient.RecipientLastName;
					rorecipient.RecipientCompanyName = order.Recipient.RecipientCompanyName;
					rorecipient.RecipientAddress = order.Recipient.RecipientAddress;
					rorecipient.RecipientPostalCode = order.Recipient.RecipientPostalCode;
					rorecipient.RecipientCity = order.Recipient.RecipientCity;
					rorecipient.RecipientProvince = order.Recipient.RecipientProvince;
					rorecipient.RecipientCountry = order.Recipient.RecipientCountry;
					rorecipient.RecipientTelephoneNumber = order.Recipient.RecipientTelephoneNumber;
					rorecipient.RecipientMobilNumber = order.Recipient.RecipientMobilNumber;
					rorecipient.RecipientEmail = order.Recipient.RecipientEmail;

					ocdso.ODRECIPIENTDATA.AddODRECIPIENTDATARow(rorecipient);
				}

				// Retail data is copied into ODRETAILDATA, including both ModifyLocked and Locked.
				if (order.Retail != null)
				{
					DataSetOrder.ODRETAILDATARow roretail = ocdso.ODRETAILDATA.NewODRETAILDATARow();
					roretail.RetailInternalID = order.Retail.RetailInternalID;
					roretail.DealerID = (int)order.Retail.DealerID;
					roretail.RetailID = order.Retail.RetailID;
					roretail.RetailCompanyName = order.Retail.RetailCompanyName;
					roretail.RetailFirstName = order.Retail.RetailFirstName;
					roretail.RetailLastName = order.Retail.RetailLastName;
					roretail.RetailAddress = order.Retail.RetailAddress;
					roretail.RetailPostalCode = order.Retail.RetailPostalCode;
					roretail.RetailCity = order.Retail.RetailCity;
					roretail.RetailProvince = order.Retail.RetailProvince;
					roretail.RetailCountry = order.Retail.RetailCountry;
					roretail.RetailTelephoneNumber = order.Retail.RetailTelephoneNumber;
					roretail.RetailMobilNumber = order.Retail.RetailMobilNumber;
					roretail.RetailEmail = order.Retail.RetailEmail;
					roretail.CreationDate = order.Retail.CreationDate;
					roretail.LastModifyDate = order.Retail.LastModifyDate;
					roretail.CreationUser = order.Retail.CreationUser;
					roretail.LastModifyUser = order.Retail.LastModifyUser;
					roretail.ModifyLocked = order.Retail.ModifyLocked;
					roretail.Locked = order.Retail.Locked;

					ocdso.ODRETAILDATA.AddODRETAILDATARow(roretail);
				}

				// Copies the payment data as the model holds it, including the account and card
				// fields, into one ODPAYMENTDATA row.
				if (order.PaymentData != null)
				{
					DataSetOrder.ODPAYMENTDATARow ropaymentdata = ocdso.ODPAYMENTDATA.NewODPAYMENTDATARow();
					ropaymentdata.PaymentDataInternalID = order.PaymentData.PaymentDataInternalID;
					ropaymentdata.RefNumber = order.PaymentData.RefNumber;
					ropaymentdata.AccountNumber = order.PaymentData.AccountNumber;
					ropaymentdata.AccountHolder = order.PaymentData.AccountHolder;
					ropaymentdata.AccountBankName = order.PaymentData.AccountBankName;
					ropaymentdata.AccountBankCode = order.PaymentData.AccountBankCode;
					ropaymentdata.CreditCardNumber = order.PaymentData.CreditCardNumber;
					ropaymentdata.CreditCardHolder = order.PaymentData.CreditCardHolder;
					ropaymentdata.CreditCardExpDate = order.PaymentData.CreditCardExpDate;
					ropaymentdata.CreditCardCCV = order.PaymentData.CreditCardCCV;
					ropaymentdata.CreationDate = order.PaymentData.CreationDate;
					ropaymentdata.LastModifyDate = order.PaymentData.LastModifyDate;
					ropaymentdata.CreationUser = order.PaymentData.CreationUser;
					ropaymentdata.LastModifyUser = order.PaymentData.LastModifyUser;

					ocdso.ODPAYMENTDATA.AddODPAYMENTDATARow(ropaymentdata);
				}

				// Kiosk data fills ODKIOSKDATA. The kiosk object's Locked property goes into the
				// column named KioskLocked.
				if (order.Kiosk != null)
				{
					DataSetOrder.ODKIOSKDATARow rokiosk = ocdso.ODKIOSKDATA.NewODKIOSKDATARow();
					rokiosk.KioskInternalID = order.Kiosk.KioskInternalID;
					rokiosk.DealerID = (int)order.Kiosk.DealerID;
					rokiosk.KioskName = order.Kiosk.KioskName;
					rokiosk.KioskShopCode = order.Kiosk.KioskShopCode;
					rokiosk.KioskTerminalCode = order.Kiosk.KioskTerminalCode;
					rokiosk.KioskRoute = order.Kiosk.KioskRoute;
					rokiosk.KioskFirstName = order.Kiosk.KioskFirstName;
					rokiosk.KioskLastName = order.Kiosk.KioskLastName;
					rokiosk.KioskNif = order.Kiosk.KioskNif;
					rokiosk.KioskAddress = order.Kiosk.KioskAddress;
					rokiosk.KioskPostalCode = order.Kiosk.KioskPostalCode;
					rokiosk.KioskCity = order.Kiosk.KioskCity;
					rokiosk.KioskTelephoneNumber = order.Kiosk.KioskTelephoneNumber;
					rokiosk.KioskSoftVersion = order.Kiosk.KioskSoftVersion;
					rokiosk.KioskSoftLicense = order.Kiosk.KioskSoftLicense;
					rokiosk.KioskComputerName = order.Kiosk.KioskComputerName;
					rokiosk.KioskComputerMac = order.Kiosk.KioskComputerMac;
					rokiosk.CreationDate = order.Kiosk.CreationDate;
					rokiosk.LastModifyDate = order.Kiosk.LastModifyDate;
					rokiosk.CreationUser = order.Kiosk.CreationUser;
					rokiosk.LastModifyUser = order.Kiosk.LastModifyUser;
					rokiosk.ModifyLocked = order.Kiosk.ModifyLocked;
					rokiosk.KioskID = order.Kiosk.KioskID;
					rokiosk.KioskLogin = order.Kiosk.KioskLogin;
					rokiosk.KioskPassword = order.Kiosk.KioskPassword;
					rokiosk.KioskLocked = order.Kiosk.Locked;
					rokiosk.LastConnectDate = order.Kiosk.LastConnectDate;
					rokiosk.KioskFTPLogin = order.Kiosk.KioskFTPLogin;
					rokiosk.KioskFTPPassword = order.Kiosk.KioskFTPPassword;

					ocdso.ODKIOSKDATA.AddODKIOSKDATARow(rokiosk);
				}
			}
			catch (Exception exc)
			{
                // Every failure ends up here. Nothing is rethrown, so the caller cannot tell a
                // complete dataset from a partial one by the return value alone.
                TraceException(order, exc, "LoadDataSetOrder");
			}

			// Returns null only if the dataset could not be created. In every other case it
			// returns the dataset with every row added before any failure.
			return ocdso;
		}

        /// <summary>
        /// Turns an image file into PNG bytes for the Image column of a frame. Returns null when no
        /// bitmap is produced or when any step throws.
        /// </summary>
        private static byte[] LoadImage(string imagepath)
        {
            Bitmap bitmap = null;

            try
            {
                // Asks UtilesImagenes for a thumbnail bounded by 120 by 120, passing Color.White
                // as the colour argument. The cast to Bitmap throws if another Image type comes
                // back, and the catch below handles that.
                bitmap = (Bitmap)UtilesImagenes.CargarBitmapMiniatura(imagepath, new Size(120, 120), Color.White);
                // A null result is not treated as an error; it simply falls through to the null
                // return.
                if (bitmap != null)
                {
                    MemoryStream ms = new MemoryStream();
                    // Encoding as PNG gives bytes in a standard format that can be stored in a
                    // byte-array column and later turned back into an image from a stream.
                    bitmap.Save(ms, ImageFormat.Png);

                    // ToArray copies the whole stream content into a new array regardless of the
                    // stream's current position.
                    return ms.ToArray();
                }
            }
            catch (Exception exc)
            {
                // Uses the TraceException overload that takes no order. LoadImage receives only a
                // path, so there is no order to pass.
                TraceException(exc, "LoadImage");
            }

            // Reached when the bitmap is null or an exception was caught. The caller then leaves
            // the frame without a thumbnail.
            return null;
        }

		/// <summary>
		/// Holds the components created for the form. It is released in Dispose when the form is
		/// disposed explicitly.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the form with its controls only: no messages are listed and no order data is
		/// merged.
		/// </summary>
		public OrderCheckerForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows a list of messages next to an order dataset, for example one built by
		/// LoadDataSetOrder.
		/// </summary>
		public OrderCheckerForm(Order order, DataSetOrder ds, ArrayList messages)
		{
			// Must run first, because lvMessages and dsOrder are used below.
			InitializeComponent();

			// Each entry is cast to String by the foreach. A non-string entry throws
			// InvalidCastException, and a null list throws before any item is added.
			foreach(String output in messages)
			{
				lvMessages.Items.Add(output);
			}

			// Merge copies the rows of ds into the form's own dataset, so the form shows the
			// tables that were filled. A partial dataset from a failed load shows only its filled
			// tables.
			dsOrder.Merge(ds);
		}

		/// <summary>
		/// Standard form disposal: managed resources are released only when disposing is true, and
		/// the base form is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
                // Guards against the dataset or its ODFRAMES table being missing before the frame
                // rows are walked.
                if (dsOrder != null && dsOrder.ODFRAMES != null)
                {
                    byte[] bytes;
                    // Reads the Image of each frame row that has one. The IsImageNull check is
                    // needed because reading a null column on a typed row throws.
                    foreach (DataSetOrder.ODFRAMESRow row in dsOrder.ODFRAMES)
                    {
                        if (!row.IsImageNull())
                        {
                            bytes = row.Image;
                        }
                    }
                }

                // components may be null when no designer components were created, so it is
                // checked before disposal.
                if (components != null)
                    components.Dispose();
			}
			// Called for both disposing values, so the base form always releases its own
			// resources, including the window handle.
			base.Dispose( disposing );
		}
	}
}
