-- iDesk local database: the empty schema the program builds its database file from at first start.
-- Column types follow the Access originals (INT, DOUBLE, BIT, DATETIME, TEXT); ids are autonumbers.

CREATE TABLE ODDEALERDATA (
	DealerInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	IdLaboratory INTEGER, MachineID INTEGER, DealerID TEXT, DealerCompanyName TEXT, DealerChain TEXT,
	DealerFirstName TEXT, DealerLastName TEXT, DealerAddress TEXT, DealerPostalCode TEXT, DealerCity TEXT,
	DealerProvince TEXT, DealerCountry TEXT, DealerTelephoneNumber TEXT, DealerMobilNumber TEXT,
	DealerEmail TEXT, DealerRoute TEXT, DealerPromoURL TEXT, DealerTermsOfUse TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODDEALERBANKDATA (
	IdBankData INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INTEGER, BankDataFuc TEXT, BankDataTerminalCode TEXT, BankDataPassword TEXT,
	BankDataType INTEGER, BankDataAcquireBin TEXT
);

CREATE TABLE ODLABORATORYDATA (
	LaboratoryInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INTEGER, LaboratoryName TEXT, LaboratoryCryptWord TEXT, LaboratoryFtpAddress TEXT,
	LaboratoryFtpUser TEXT, LaboratoryFtpPassword TEXT, LaboratoryPort INTEGER, LaboratoryFtpTransferType INTEGER
);

CREATE TABLE ODCUSTOMERDATA (
	CustomerInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INTEGER, MachineID INTEGER, CustomerID TEXT, CustomerLogin TEXT, CustomerPassword TEXT,
	CustomerFirstName TEXT, CustomerLastName TEXT, CustomerCompanyName TEXT, CustomerAddress TEXT,
	CustomerPostalCode TEXT, CustomerCity TEXT, CustomerProvince TEXT, CustomerCountry TEXT,
	CustomerTelephoneNumber TEXT, CustomerMobilNumber TEXT, CustomerEmail TEXT, CustomerNif TEXT, CustomerLocked BIT,
	CustomerCredit DOUBLE, CustomerBalance DOUBLE,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODDELIVERYMETHOD (
	DeliveryID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INTEGER, DeliveryName TEXT, DeliveryDescription TEXT, DeliveryTime DOUBLE, DeliveryCost DOUBLE,
	DeliveryExtraCost DOUBLE, DeliveryCurrency TEXT, DeliveryTrackNumber TEXT, LangCode TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODPAYMENTMETHOD (
	PaymentInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INTEGER, PaymentType INTEGER, PaymentMethodDescription TEXT, PaymentInstructions TEXT,
	PaymentCreditLimit DOUBLE, PaymentRestrictSend BIT, PaymentRestrictPick BIT, PaymentDefaultPickSend TEXT, LangCode TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODPICKPOINTDATA (
	PickPointInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INTEGER, PickPointID TEXT, PickPointName TEXT, PickPointAddress TEXT, PickPointPostalCode TEXT,
	PickPointCity TEXT, PickPointProvince TEXT, PickPointCountry TEXT, PickPointTelephoneNumber TEXT,
	PickPointMobilNumber TEXT, PickPointEmail TEXT, PickPointKey TEXT, PickPointInstructions TEXT,
	PickPointRoute TEXT, PickPointCost DOUBLE, PickPointCurrency TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODORDERDATA (
	OrderID INTEGER PRIMARY KEY AUTOINCREMENT,
	RecipientID INTEGER, PickPointID INTEGER, PaymentMethodID INTEGER, DeliveryID INTEGER, DealerID INTEGER, CustomerID INTEGER,
	BillingID INTEGER, StatusID INTEGER, IOFPath TEXT, IOFVersion TEXT, DealerOrderNumber TEXT,
	CreationDateAndTime DATETIME, OrderPriceAmount DOUBLE, OrderTaxAmount DOUBLE, OrderTaxDescription TEXT,
	NumberOfJobs INTEGER, NumberOfFrames INTEGER, ReceptionDateAndTime DATETIME, ProductionOrderNumber TEXT,
	PickOrSend TEXT, StatusMessage TEXT, ProcessedDateAndTime DATETIME, Printed BIT, Paid BIT, KioskID INTEGER,
	RetailID INTEGER, SoftwareID INTEGER, MailSended BIT, PickPointKey TEXT, DealerOrderNumberCounter TEXT,
	DealerOrderNumberWeb TEXT, MachineSessionID INTEGER, PromotionCode TEXT, PromotionDiscount DOUBLE,
	SoftwareVersion TEXT, EnvelopeName TEXT, UserID INTEGER, PaymentDataID INTEGER, CryptMask TEXT, DeliveryExtraCost DOUBLE
);

-- the jobs and frames of each order; JobInternalID/FrameInternalID of ODFRAMESJOB are the
-- order's own JobID/FrameID
CREATE TABLE ODJOBS (
	JobInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	OrderID INTEGER, JobID INTEGER, JobNumber INTEGER, StatusID INTEGER, StatusMessage TEXT, WorkType TEXT,
	LocalProductCode TEXT, LocalProductCodeDescription TEXT, LocalVariantCode TEXT, LocalVariantCodeDescription TEXT,
	ProductInvoiceCode TEXT, ProductGroup TEXT, ProductAdjust TEXT, PaperSurfaceID INTEGER, PrintWidth INTEGER,
	PrintHeight INTEGER, BorderWidth INTEGER, BorderColor INTEGER, PrintsRequested INTEGER, JobQuantity INTEGER, JobPriceAmount DOUBLE,
	JobWeight DOUBLE, ListCount INTEGER, PrintedSheets INTEGER, PrintedSheetSize TEXT, RenderMode TEXT, SpoolFile TEXT,
	WorkPath TEXT, ProjectTitle TEXT, ProjectSubTitle TEXT
);

CREATE TABLE ODFRAMES (
	FrameInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	OrderID INTEGER, FrameID INTEGER, FrameNumber INTEGER, ImageID TEXT, ImageName TEXT, ImageEncrypted BIT, SrcPath TEXT,
	CRC32 TEXT, FileSize INTEGER
);

CREATE TABLE ODFRAMESJOB (
	FramesJobInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	OrderID INTEGER, JobInternalID INTEGER, FrameInternalID INTEGER, PrintsRequested INTEGER, ProductAdjust TEXT, BackPrintText TEXT
);

-- the catalog: products of every work type (iWorkType 1 print, 2 album, 3 gift, 4 composition),
-- their prices, folders, the product list header and the downloaded materials
CREATE TABLE PRPRODUCTS (
	IDProducto INTEGER PRIMARY KEY AUTOINCREMENT,
	LabID INTEGER, Manufacturer BIT, iWorkType INTEGER, WorkType TEXT, iMetodoProduccion INTEGER,
	NivelOptimizacion INTEGER, CodigoFacturacion TEXT, CodigoProducto TEXT, Nombre TEXT, Descripcion TEXT,
	Orden INTEGER, Remoto TEXT, ErrDPI INTEGER, MinDPI INTEGER, Blocked BIT, IdCarpeta INTEGER, IdPapel INTEGER,
	Width INTEGER, Height INTEGER, Border INTEGER, ProductWeight DOUBLE, Path TEXT, PathMiniatura TEXT,
	DateCreated TEXT, DateModified TEXT, LastModifyDate DATETIME, TemplateDownload BIT, RenderMode INTEGER,
	RenderModeType INTEGER, LangCode TEXT,
	MinHojas INTEGER, MaxHojas INTEGER, MinimoFotosPorHoja INTEGER, MaximoFotosPorHoja INTEGER,
	MediaFotosPorHoja INTEGER, EsMultiplantilla BIT, TemplateEditMode INTEGER, TapaWidth DOUBLE,
	TapaHeight DOUBLE, ContraTapaWidth DOUBLE, ContraTapaHeight DOUBLE, ForroWidth DOUBLE, ForroHeight DOUBLE,
	EsTapaVariable BIT, EsContratapaVariable BIT, EsForroVariable BIT, AnchuraMinimaTapa DOUBLE,
	AnchuraMinimaContratapa DOUBLE, AnchuraMinimaForro DOUBLE, ParametroLomoA DOUBLE, ParametroLomoB DOUBLE,
	AlbumCode TEXT, AlbumMinImagesUpsell INTEGER, AlbumMaxImagesUpsell INTEGER
);

CREATE TABLE PRPRICES (
	PriceID INTEGER PRIMARY KEY AUTOINCREMENT,
	IDProducto INTEGER, ListProductID INTEGER, PriceFrom INTEGER, PriceTo INTEGER, PriceValue TEXT,
	PriceNumericalValue DOUBLE, BillingMode INTEGER
);

CREATE TABLE PRFOLDERSTRUCT (
	IdFolder INTEGER PRIMARY KEY AUTOINCREMENT,
	IdParentFolder INTEGER, IdWorkType INTEGER, FolderName TEXT, FolderDescription TEXT, FolderComments TEXT,
	FolderIcon TEXT, FolderPath TEXT, FolderOrder INTEGER, LangCode TEXT, LastModifyDate DATETIME
);

CREATE TABLE PRLISTPRODUCTS (
	IDLista INTEGER PRIMARY KEY,
	IDContador INTEGER, FechaModificacion TEXT
);

CREATE TABLE PRMATERIALS (
	MaterialID INTEGER PRIMARY KEY,
	Downloaded BIT,
	MaterialName TEXT, MaterialFolderPath TEXT, MaterialZipPath TEXT, MaterialIconPath TEXT,
	MaterialForceDownload BIT, MaterialMode INTEGER, MaterialLanguageVariable TEXT
);
