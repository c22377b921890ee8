using fenvavik.OrderModel;

namespace fenvavik.ManagementWebServices.ManagementService
{
	/// <summary>
	/// Settings of an iDesk set by the dealer on the management server.
	/// </summary>
	public class IDeskConfig
	{
		public string TermsOfUse { get; set; }
		public string PromoURL { get; set; }
		public string Language { get; set; }
		public string CatalogFtpAddress { get; set; }
		public string CatalogFtpUser { get; set; }
		public string CatalogFtpPassword { get; set; }
		public enumFTPTransferType FtpTransferType { get; set; }
		public string FtpAddress { get; set; }
		public int FtpPort { get; set; }
		public string FtpUser { get; set; }
		public string FtpPsw { get; set; }
		public enumSendMethods SendMethod { get; set; }
		public string VirtualTpvUrl { get; set; }
		public string VirtualTpvUrlOk { get; set; }
		public string VirtualTpvUrlKo { get; set; }
		public int PrintsNumberOfCopies { get; set; }
		public bool AllowUserManualAdjust { get; set; }
		public string DefaultManualAdjust { get; set; }
		public string CurrencyFormat { get; set; }
		public bool ShowPromotions { get; set; }
		public bool SendAutomaticOrderEmail { get; set; }
		public string DefaultFont { get; set; }
		public string SoftwareSettings { get; set; }
		public Country[] Countries { get; set; }
	}

	/// <summary>
	/// FTP mode of the order uploads.
	/// </summary>
	public enum enumFTPTransferType
	{
		Active,
		Passive
	}

	/// <summary>
	/// How the iDesk sends its orders to the laboratory.
	/// </summary>
	public enum enumSendMethods
	{
		EasyId,
		EasyId2,
		HTTP,
		Station
	}
}
