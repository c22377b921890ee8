-- iDesk local database: the empty schema the program builds its database file from at first start.
-- Column types follow the Access originals (INT, DOUBLE, BIT, DATETIME, TEXT); ids are autonumbers.

CREATE TABLE ODDEALERDATA (
	DealerInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	IdLaboratory INT, MachineID INT, DealerID TEXT, DealerCompanyName TEXT, DealerChain TEXT,
	DealerFirstName TEXT, DealerLastName TEXT, DealerAddress TEXT, DealerPostalCode TEXT, DealerCity TEXT,
	DealerProvince TEXT, DealerCountry TEXT, DealerTelephoneNumber TEXT, DealerMobilNumber TEXT,
	DealerEmail TEXT, DealerRoute TEXT, DealerPromoURL TEXT, DealerTermsOfUse TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODDEALERBANKDATA (
	IdBankData INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INT, BankDataFuc TEXT, BankDataTerminalCode TEXT, BankDataPassword TEXT,
	BankDataType INT, BankDataAcquireBin TEXT
);

CREATE TABLE ODLABORATORYDATA (
	IdLaboratory INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INT, LaboratoryName TEXT, LaboratoryAddress TEXT, LaboratoryEmail TEXT,
	LaboratoryTelephoneNumber TEXT, LaboratoryFtpAddress TEXT, LaboratoryFtpUser TEXT,
	LaboratoryFtpPassword TEXT, LaboratoryFtpPort INT
);

CREATE TABLE ODCUSTOMERDATA (
	CustomerInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INT, MachineID INT, CustomerID TEXT, CustomerLogin TEXT, CustomerPassword TEXT,
	CustomerFirstName TEXT, CustomerLastName TEXT, CustomerCompanyName TEXT, CustomerAddress TEXT,
	CustomerPostalCode TEXT, CustomerCity TEXT, CustomerProvince TEXT, CustomerCountry TEXT,
	CustomerTelephoneNumber TEXT, CustomerMobilNumber TEXT, CustomerEmail TEXT, CustomerLocked BIT,
	CustomerCredit DOUBLE, CustomerBalance DOUBLE,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODDELIVERYMETHOD (
	DeliveryID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INT, DeliveryName TEXT, DeliveryDescription TEXT, DeliveryTime TEXT, DeliveryCost DOUBLE,
	DeliveryCurrency TEXT, DeliveryTrackNumber TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODPAYMENTMETHOD (
	PaymentInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INT, PaymentTypeID INT, PaymentMethodDescription TEXT, PaymentInstructions TEXT,
	PaymentCreditLimit DOUBLE, PaymentRestrictSend BIT, PaymentRestrictPick BIT, PaymentDefaultPickSend TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODPICKPOINTDATA (
	PickPointInternalID INTEGER PRIMARY KEY AUTOINCREMENT,
	DealerID INT, PickPointID TEXT, PickPointName TEXT, PickPointAddress TEXT, PickPointPostalCode TEXT,
	PickPointCity TEXT, PickPointProvince TEXT, PickPointCountry TEXT, PickPointTelephoneNumber TEXT,
	PickPointMobilNumber TEXT, PickPointEmail TEXT, PickPointKey TEXT, PickPointInstructions TEXT,
	PickPointRoute TEXT, PickPointCost DOUBLE, PickPointCurrency TEXT,
	CreationDate DATETIME, LastModifyDate DATETIME, CreationUser TEXT, LastModifyUser TEXT, ModifyLocked BIT
);

CREATE TABLE ODORDERDATA (
	OrderID INTEGER PRIMARY KEY AUTOINCREMENT,
	RecipientID INT, PickPointID INT, PaymentMethodID INT, DeliveryID INT, DealerID INT, CustomerID INT,
	BillingID INT, StatusID INT, IOFPath TEXT, IOFVersion TEXT, DealerOrderNumber TEXT,
	CreationDateAndTime DATETIME, OrderPriceAmount DOUBLE, OrderTaxAmount DOUBLE, OrderTaxDescription TEXT,
	NumberOfJobs INT, NumberOfFrames INT, ReceptionDateAndTime DATETIME, ProductionOrderNumber TEXT,
	PickOrSend TEXT, StatusMessage TEXT, ProcessedDateAndTime DATETIME, Printed BIT, Paid BIT, KioskID INT,
	RetailID INT, SoftwareID INT, MailSended BIT, PickPointKey TEXT, DealerOrderNumberCounter TEXT,
	DealerOrderNumberWeb TEXT, MachineSessionID INT, PromotionCode TEXT, PromotionDiscount DOUBLE,
	SoftwareVersion TEXT, EnvelopeName TEXT, UserID INT, PaymentDataID INT
);

CREATE TABLE ODSTATUS (
	StatusID INTEGER PRIMARY KEY,
	StatusInternalDescription TEXT
);
