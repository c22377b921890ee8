using System.Xml.Serialization;
using fenvavik.OrderModel;

namespace fenvavik.iDesk
{
	/// <summary>
	/// The client's main settings (config.xml in the Data folder), read and written through
	/// iDeskConfigManager. Values missing from the file keep the defaults below.
	/// </summary>
	[XmlRoot("Config", Namespace = "", IsNullable = true)]
	public class Config
	{
		public int Version { get; set; }
		public string Application { get; set; } = "";
		public string RegAppName { get; set; } = "";
		public string Language { get; set; } = "";
		public ProgramMode ProgramMode { get; set; }
		public bool UseWebService { get; set; } = true;
		public ulong DealerId { get; set; }

		/// <summary>
		/// The activation and retail keys are kept as the dealer or the server gave them.
		/// </summary>
		public bool UseActivationKey { get; set; }
		public string ActivationKey { get; set; } = "";
		public bool UseRetailKey { get; set; }
		public string RetailKey { get; set; } = "";

		public string DataBaseFile { get; set; } = "iDesk.mdb";
		public string DataBasePassword { get; set; } = "";
		public bool UseCryptWord { get; set; }
		public double MinMB { get; set; }
		public string InitialPath { get; set; } = "";
		public string DefaultSaveCDFolderPath { get; set; } = "";

		public string FtpAddress { get; set; } = "";
		public string FtpUser { get; set; } = "";
		public string FtpPsw { get; set; } = "";
		public int FtpPort { get; set; } = 21;
		public enumFTPType FTPType { get; set; } = enumFTPType.Passive;
		public string CatalogFtpAddress { get; set; } = "";
		public string CatalogFtpUser { get; set; } = "";
		public string CatalogFtpPsw { get; set; } = "";
		public int CatalogFTPPort { get; set; } = 21;
		public bool DownloadThumbnailOnBackground { get; set; }

		public enumSendMethods SendMethod { get; set; }
		public Country[] Countries { get; set; }
		public string CurrencyFormat { get; set; } = "{0:F}€";
		public string DefaultFont { get; set; } = "";
		public string TermsOfUse { get; set; }
		public bool AdvancedAdjust { get; set; }
		public bool AllowViesusMode { get; set; }
		public bool AllowUserManualAdjust { get; set; }
		public string DefaultPrintAdjustMode { get; set; } = "";
		public int PrintsNumberOfCopies { get; set; } = 1;
		public bool RestrictedCollectionByFirstJob { get; set; }
		public bool ShowDeliveryMethod { get; set; }
		public ulong FavouritePickPointID { get; set; }
		public bool UsePromoCode { get; set; }
		public bool SendAutomaticOrderMail { get; set; }
		public bool SendAutomaticErrorMail { get; set; }

		public string VirtualTpvUrl { get; set; } = "";
		public string VirtualTpvUrlOk { get; set; } = "";
		public string VirtualTpvUrlKo { get; set; } = "";

		/// <summary>
		/// The software settings as the remote manager sends them (the XML text of an
		/// IDeskSoftwareConfig); LoadSoftwareSettings writes them over the local settings file.
		/// </summary>
		public string IDeskSoftwareConfig { get; set; }
	}
}
