-- SyneRex database: the tables the start, the login and the load window read and write.
-- Column names are the ones the code names. Loaded by db/start; every statement can run again.
-- Each section below creates its tables (CREATE TABLE IF NOT EXISTS) or adds new columns with
-- ALTER TABLE ... ADD COLUMN IF NOT EXISTS.
-- No licence row ships here: with no tblListItems 'ELNEBEX_New' row the login says expired.

CREATE TABLE IF NOT EXISTS tblThisCo (
  CompanyID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), CoName VARCHAR(255), CoDBA_Name VARCHAR(255),
  CoAddress VARCHAR(255), CoCity VARCHAR(255), CoState VARCHAR(64), CoZip VARCHAR(32),
  CoAddress2 VARCHAR(255), CoCity2 VARCHAR(255), CoState2 VARCHAR(64), CoZip2 VARCHAR(32),
  CoTelephone VARCHAR(64), CoTelephone2 VARCHAR(64), CoFax VARCHAR(64),
  CoEmail VARCHAR(255), CoEmail2 VARCHAR(255), CoEmail_POD VARCHAR(255), CoWebsite VARCHAR(255),
  CoNumber VARCHAR(64), CoFactorRate VARCHAR(64), ColorChoice VARCHAR(64),
  CoContactName VARCHAR(255), CoContactTitle VARCHAR(255), CoContactPhone VARCHAR(64), CoContactEmail VARCHAR(255),
  CoEIN VARCHAR(64), CoStateEIN VARCHAR(64), CoDOT VARCHAR(64), CoIRP VARCHAR(64),
  InvoiceNickName VARCHAR(255),
  thisCo1 VARCHAR(255), thisCo2 VARCHAR(255), thisCo3 VARCHAR(255), thisCo4 VARCHAR(255), thisCo5 VARCHAR(255),
  Company_Logo VARCHAR(255), IFTA_Tax_Payer_Number VARCHAR(64), IFTA_Number VARCHAR(64), CoIFTA_Jurisdiction VARCHAR(64),
  PromoCode VARCHAR(64), NumberOfTrucks VARCHAR(32),
  CoKentuckyNumber VARCHAR(64), CoNewMexicoNumber VARCHAR(64), CoNewYorkNumber VARCHAR(64), CoOregonNumber VARCHAR(64),
  invoiceBeforeSettle VARCHAR(16), factorBeforeSettle VARCHAR(16),
  submittedDateTime DATETIME DEFAULT CURRENT_TIMESTAMP, webDriverAppFormWebKey VARCHAR(255),
  KEY (MC_Number)
);

-- The start reads CURRENT_TIMESTAMP() FROM tblThisCo LIMIT 1, so one row must stand. It belongs
-- to no carrier (MC_Number NULL), so it passes no check.
INSERT IGNORE INTO tblThisCo (CompanyID) VALUES (1);

CREATE TABLE IF NOT EXISTS tblThisCoEmail (
  ThisCoEmailID INT AUTO_INCREMENT PRIMARY KEY,
  email VARCHAR(255), emailDomain VARCHAR(255), emailCredentials VARCHAR(255), emailDept VARCHAR(255),
  emailPOPorIMAP VARCHAR(64), MC_Number VARCHAR(64), submittedBy VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblListItems (
  ListItemsID INT AUTO_INCREMENT PRIMARY KEY,
  Category VARCHAR(255), Description VARCHAR(255), ListItem TEXT, Amount DOUBLE,
  MC_Number VARCHAR(64), Other1 VARCHAR(255),
  KEY (Category)
);

CREATE TABLE IF NOT EXISTS tblPwaosrsd (
  IP_ID INT AUTO_INCREMENT PRIMARY KEY,
  staffNum VARCHAR(64), UserName VARCHAR(255), Password VARCHAR(255), UserLevel VARCHAR(64),
  MC VARCHAR(64), Locked VARCHAR(64), LockingIP VARCHAR(255), SetupIP VARCHAR(255),
  DateSetup VARCHAR(64), LoggedIn VARCHAR(255), unik_User_ID VARCHAR(255),
  UNIQUE KEY (unik_User_ID)
);

CREATE TABLE IF NOT EXISTS tblComputers (
  ComputersID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), ComputerName VARCHAR(255), ComputerUserName VARCHAR(255), ComputerVersion VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS tblAPI (
  APIID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), API TEXT, Provider VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS tblRegCodes (
  RegCodesID INT AUTO_INCREMENT PRIMARY KEY,
  MC VARCHAR(64), AccountNumber VARCHAR(64), BillingEmail VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblAuthorizedMC (
  AuthorizedMCID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), MC_Status VARCHAR(64), MC_CompanyName VARCHAR(255),
  Monthly_Fee DOUBLE, Last_Pmt_Date VARCHAR(64), Start_Date DATETIME, Past_Due_Amount VARCHAR(64),
  Last_Pmt_Amount VARCHAR(64), Monthly_Fee_PerTruck DOUBLE, trialExpires DATETIME, TBYB VARCHAR(64),
  PromoCode VARCHAR(64), promotionExpires DATETIME, fixedMonthlyPmt VARCHAR(64),
  fixedMonthlyPmtAmount DOUBLE, fixedMonthlyPmtAmount_Base DOUBLE, fixedMonthlyPmtAmount_Safety DOUBLE,
  fixedMonthlyPmtAmount_Safety_PerTruckOrDriver DOUBLE,
  fee_By_Truck_Or_Driver_Invoicing VARCHAR(64), fee_By_Truck_Or_Driver_Safety VARCHAR(64),
  Pmt_Block VARCHAR(16), Pmt_Block_Date DATE, twilio_phones VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblCustomerTransactions (
  CustomerTransactionsID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Reference VARCHAR(255), Description VARCHAR(255), Amount DOUBLE, RunningBalance DOUBLE,
  MC_Number VARCHAR(64), Account_Number VARCHAR(64), Subscription_ID VARCHAR(64), ChartOfAccount VARCHAR(255),
  Month INT, Quarter INT, Year INT, submittedDateTime DATETIME DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS tblSubscriptionsDue (
  SubscriptionsDueID INT AUTO_INCREMENT PRIMARY KEY,
  AccountNumber VARCHAR(64), Amount DOUBLE, Date DATE, Month INT, Year INT
);

CREATE TABLE IF NOT EXISTS tblSubscriptionsPaid (
  SubscriptionsPaidID INT AUTO_INCREMENT PRIMARY KEY,
  AccountNumber VARCHAR(64), MC_Number VARCHAR(64), PmtAmount DOUBLE, PmtDate DATE
);

CREATE TABLE IF NOT EXISTS tblSubscriptionIDHolder (
  SubscriptionIDHolderID INT AUTO_INCREMENT PRIMARY KEY,
  SubscriptionID VARCHAR(64), AccountNumber VARCHAR(64), SubscriptionAmount DOUBLE,
  SubscriptionDate DATETIME, SubscriptionSubmittedBy VARCHAR(255), SubscriptionError TEXT
);

CREATE TABLE IF NOT EXISTS tblBankSettings (
  BankSettingsID INT AUTO_INCREMENT PRIMARY KEY,
  BankName VARCHAR(255), BankOfficialName VARCHAR(255), BankAddress_Full VARCHAR(500),
  BankRoutingNumber VARCHAR(64), BankAccountNumber VARCHAR(64), BankLineID VARCHAR(64),
  BankLogoSettings VARCHAR(255), MC_Number VARCHAR(64), BankAcc_Key VARCHAR(255), AccountType VARCHAR(64),
  UNIQUE KEY (BankAcc_Key)
);

CREATE TABLE IF NOT EXISTS tblLoads1 (
  LoadID INT AUTO_INCREMENT PRIMARY KEY,
  LoadNumber VARCHAR(64), LoadThisCo VARCHAR(64), loadKey VARCHAR(255),
  LoadBroker VARCHAR(255), LoadBrokerContact VARCHAR(255), LoadBrokerPhone VARCHAR(64),
  LoadBrokerEmail VARCHAR(255), LoadBrokerInvoiceEmail VARCHAR(255), LoadBrokerInvoiceAddress TEXT,
  LoadDispatcher VARCHAR(64), LoadDispatchFee DOUBLE DEFAULT 0, LoadDispatchPercent DOUBLE DEFAULT 0,
  LoadDriver1 VARCHAR(64), LoadDriver2 VARCHAR(64), LoadTruck VARCHAR(64), LoadTrailer VARCHAR(64),
  LoadAmount DOUBLE DEFAULT 0, LoadLumper DOUBLE DEFAULT 0, LoadDetention DOUBLE DEFAULT 0,
  LoadLabor DOUBLE DEFAULT 0, LoadTONU DOUBLE DEFAULT 0, LoadOtherTitle1 VARCHAR(255),
  LoadOther1 DOUBLE DEFAULT 0, LoadOther3 DOUBLE DEFAULT 0, LoadDriverPaidLumper DOUBLE DEFAULT 0,
  Stop1 VARCHAR(255), Stop1_Date DATE, Stop1_Time TIME, Stop1_TimeZone VARCHAR(64), Stop1_LatLon VARCHAR(64),
  Stop2 VARCHAR(255), Stop2_Date DATE, Stop2_Time TIME, Stop2_TimeZone VARCHAR(64), Stop2_LatLon VARCHAR(64),
  Stop3 VARCHAR(255), Stop3_Date DATE, Stop3_Time TIME, Stop3_TimeZone VARCHAR(64), Stop3_LatLon VARCHAR(64),
  Stop4 VARCHAR(255), Stop4_Date DATE, Stop4_Time TIME, Stop4_TimeZone VARCHAR(64), Stop4_LatLon VARCHAR(64),
  Stop5 VARCHAR(255), Stop5_Date DATE, Stop5_Time TIME, Stop5_TimeZone VARCHAR(64), Stop5_LatLon VARCHAR(64),
  Stop6 VARCHAR(255), Stop6_Date DATE, Stop6_Time TIME, Stop6_TimeZone VARCHAR(64), Stop6_LatLon VARCHAR(64),
  Stop7 VARCHAR(255), Stop7_Date DATE, Stop7_Time TIME, Stop7_TimeZone VARCHAR(64), Stop7_LatLon VARCHAR(64),
  Stop8 VARCHAR(255), Stop8_Date DATE, Stop8_Time TIME, Stop8_TimeZone VARCHAR(64), Stop8_LatLon VARCHAR(64),
  Stop9 VARCHAR(255), Stop9_Date DATE, Stop9_Time TIME, Stop9_TimeZone VARCHAR(64), Stop9_LatLon VARCHAR(64),
  Stop10 VARCHAR(255), Stop10_Date DATE, Stop10_Time TIME, Stop10_TimeZone VARCHAR(64), Stop10_LatLon VARCHAR(64),
  Stop11 VARCHAR(255), Stop11_Date DATE, Stop11_Time TIME, Stop11_TimeZone VARCHAR(64), Stop11_LatLon VARCHAR(64),
  Stop12 VARCHAR(255), Stop12_Date DATE, Stop12_Time TIME, Stop12_TimeZone VARCHAR(64), Stop12_LatLon VARCHAR(64),
  LoadDate DATE, LoadTime TIME, LoadLastStopDate DATE, LoadLastStopTime TIME, LoadLastDelivery VARCHAR(255),
  LoadMappedMileage DOUBLE DEFAULT 0, LoadMappedDeadHeadMileage DOUBLE DEFAULT 0, deadHeadStartStop VARCHAR(255),
  LoadShipper VARCHAR(255), LoadShipperContact VARCHAR(255), LoadShipperPhone VARCHAR(64),
  LoadFreight VARCHAR(255), LoadWeight VARCHAR(64), LoadPickUpNumber VARCHAR(255), LoadNotes TEXT,
  RateConfirmation VARCHAR(64), BOL VARCHAR(64), LumperDoc VARCHAR(64), ReadyToInvoice VARCHAR(64),
  Cancelled VARCHAR(255), doNotInvoice VARCHAR(16), doNotFactor VARCHAR(16), MarkedForFactoring VARCHAR(64),
  LoadInvoiceNumber VARCHAR(64), LoadInvoiceAddress TEXT, LoadInvoiceDate DATE,
  LoadInvoiceAmount DOUBLE DEFAULT 0, LoadInvoiceSettleAmounts TEXT,
  LoadFactoredDate DATE, LoadFactoredAmount DOUBLE DEFAULT 0, LoadFactoredAmountFee DOUBLE DEFAULT 0,
  LoadFactoringCompany VARCHAR(255), LoadFactoringStatementAddress VARCHAR(500),
  LoadFactoredAmountReceipt DOUBLE DEFAULT 0, LoadFactoredAmountReceiptDate DATE,
  LoadBrokerAmountReceipt DOUBLE DEFAULT 0, LoadBrokerAmountReceiptDate DATE,
  LoadReserveAmountReceipt DOUBLE DEFAULT 0, LoadReserveAmountReceiptDate DATE,
  DirectBillingAmount DOUBLE DEFAULT 0, DirectBillingDate DATE, DirectBillingStatementAddress VARCHAR(500),
  LoadDriver1SettleDate DATE, LoadDriver1SettleAddress VARCHAR(500), LoadDriver1SettleDateAddress VARCHAR(500), LoadDriver1SettleAmounts TEXT,
  LoadDriver2SettleDate DATE, LoadDriver2SettleAddress VARCHAR(500), LoadDriver2SettleDateAddress VARCHAR(500), LoadDriver2SettleAmounts TEXT,
  LoadDispatcherSettleDate DATE, LoadDispatcherSettleAddress VARCHAR(500), LoadDispatcherSettleAmounts TEXT,
  LoadOwnerSettleDate DATE, LoadOwnerSettleAddress VARCHAR(500), LoadOwnerSettleAmounts TEXT,
  LoadSaveAmountTracker TEXT, dispatcher_Capture TEXT, broker_emails_phones_from_rate_con TEXT,
  is_new VARCHAR(64), is_duplicate VARCHAR(255),
  System_Time DATETIME DEFAULT CURRENT_TIMESTAMP, loadSubmissionTimes DATETIME,
  UNIQUE KEY (loadKey),
  KEY (LoadThisCo, LoadNumber)
);

CREATE TABLE IF NOT EXISTS tblTestDocs (
  Doc_ID INT AUTO_INCREMENT PRIMARY KEY,
  Doc_Name VARCHAR(255), Doc_Size BIGINT, Doc_Date DATE, LoadNumber VARCHAR(64), OtherIDNumber VARCHAR(64),
  Doc_Dept VARCHAR(16), Doc_MC VARCHAR(64), Doc_Title VARCHAR(255),
  Other1 VARCHAR(255), Other2 VARCHAR(255), Other3 VARCHAR(255),
  submittedBy VARCHAR(255), dateSubmitted DATETIME DEFAULT CURRENT_TIMESTAMP, DocKey VARCHAR(700),
  UNIQUE KEY (DocKey),
  KEY (Doc_MC, LoadNumber)
);

CREATE TABLE IF NOT EXISTS tblDrivers (
  DriverID INT AUTO_INCREMENT PRIMARY KEY,
  DriverNumber VARCHAR(64), FirstName VARCHAR(255), LastName VARCHAR(255), FullName VARCHAR(255),
  DOB DATE, DriverLicense VARCHAR(64), DriverLicenseState VARCHAR(16), ExpDate DATE, CDL_Since DATE,
  MedicalCardExpDate DATE, MVR_ExpDate DATE, DrugClearingHouseDate DATE, CertificationOfViolationsDate DATE,
  CellPhone VARCHAR(64), CellPhoneProvider VARCHAR(64), EmailAddress VARCHAR(255),
  StartDate DATE, EndDate DATE, DriverPayPercent DOUBLE, AppPassword VARCHAR(255),
  ELD_DriverID_Number VARCHAR(64), ELD_UserName VARCHAR(255),
  FuelCard VARCHAR(64), FuelCard_By VARCHAR(64), FuelCard_2 VARCHAR(64), FuelCard_2_By VARCHAR(64),
  OwnerID VARCHAR(64), MC_Number VARCHAR(64), unik_Field_Added VARCHAR(255),
  UNIQUE KEY (unik_Field_Added)
);

CREATE TABLE IF NOT EXISTS tblStaff (
  StaffID INT AUTO_INCREMENT PRIMARY KEY,
  sFirstName VARCHAR(255), sLastName VARCHAR(255), sAddress VARCHAR(255), sCity VARCHAR(255),
  sState VARCHAR(64), sZip VARCHAR(32), sPhone VARCHAR(64), sStaffNumber VARCHAR(64), sEmailAddress VARCHAR(255),
  sStartDate DATE, sEndDate DATE, unik_Field_Added VARCHAR(255), DateOfBirth DATE, SSN VARCHAR(64), EIN VARCHAR(64),
  MC_Number VARCHAR(64), sAddressSingleLine VARCHAR(500), sStaffPayPercent DOUBLE, sStaffWorkEmail VARCHAR(255),
  sStaffPayPlan VARCHAR(64), sStaffSalary DOUBLE, sStaffHourlyRate DOUBLE, cellPhoneProvider VARCHAR(64),
  UNIQUE KEY (unik_Field_Added)
);

CREATE TABLE IF NOT EXISTS tblOwners (
  OwnerID INT AUTO_INCREMENT PRIMARY KEY,
  sFirstName VARCHAR(255), sLastName VARCHAR(255), sAddress VARCHAR(255), sCity VARCHAR(255),
  sState VARCHAR(64), sZip VARCHAR(32), sPhone VARCHAR(64), sStaffNumber VARCHAR(64), sEmailAddress VARCHAR(255),
  sStartDate DATE, sEndDate DATE, unik_Field_Added VARCHAR(255), DateOfBirth DATE, SSN VARCHAR(64), EIN VARCHAR(64),
  MC_Number VARCHAR(64), sAddressSingleLine VARCHAR(500), sStaffWorkEmail VARCHAR(255), cellPhoneProvider VARCHAR(64),
  UNIQUE KEY (unik_Field_Added)
);

CREATE TABLE IF NOT EXISTS tblTrucks (
  TruckID INT AUTO_INCREMENT PRIMARY KEY,
  TrVIN VARCHAR(64), TrMake VARCHAR(64), TrModel VARCHAR(64), TrRegistration VARCHAR(64), TrStateReg VARCHAR(16),
  TrExpDate DATE, TrYear VARCHAR(16), TrNumber VARCHAR(64), OwnerID VARCHAR(64), OwnerID2 VARCHAR(64),
  TrInsuredThru DATE, TrInsuredLiabilityThru DATE, TrMC VARCHAR(64), TrKey VARCHAR(255),
  TrStartDate DATE, TrEndDate DATE, TrInspectionDate DATE, TrInspectionStateDate DATE,
  TrTireSize VARCHAR(64), TrTireCount VARCHAR(16), TrServiceIntervals VARCHAR(64),
  ELD_ID VARCHAR(64), ELD_Provider VARCHAR(64), ELD_TruckID_Number VARCHAR(64),
  UNIQUE KEY (TrKey)
);

CREATE TABLE IF NOT EXISTS tblTrailers (
  TrailerID INT AUTO_INCREMENT PRIMARY KEY,
  TrailVIN VARCHAR(64), TrailMake VARCHAR(64), TrailModel VARCHAR(64), TrailType VARCHAR(64),
  TrailRegNumber VARCHAR(64), TrailStateReg VARCHAR(16), TrailRegExpDate DATE, TrailYear VARCHAR(16),
  TrailNumber VARCHAR(64), OwnerID VARCHAR(64), TrailInsuredThru DATE, TrailInsuredLiabilityThru DATE,
  TrailMC VARCHAR(64), TrailKey VARCHAR(255), TrailStartDate DATE, TrailEndDate DATE,
  TrailInspectionDate DATE, TrailInspectionStateDate DATE, TrailTireSize VARCHAR(64), TrailTireCount VARCHAR(16),
  TrailServiceIntervals VARCHAR(64),
  UNIQUE KEY (TrailKey)
);

CREATE TABLE IF NOT EXISTS tblBrokers (
  BrokerID INT AUTO_INCREMENT PRIMARY KEY,
  BrokerNumber VARCHAR(64), BrName VARCHAR(255), BrDBA_Name VARCHAR(255),
  BrAddress VARCHAR(255), BrCity VARCHAR(255), BrState VARCHAR(64), BrZip VARCHAR(32),
  BrInvoiceAddress VARCHAR(255), BrInvoiceCity VARCHAR(255), BrInvoiceState VARCHAR(64), BrInvoiceZip VARCHAR(32),
  BrEmailAddress VARCHAR(255), BrInvoiceEmailAddress VARCHAR(255), BrNameAlphaNumeric VARCHAR(255),
  BrokerLineAddress VARCHAR(500), BrokerLineAddressInvoice VARCHAR(500),
  BrTelephone VARCHAR(64), BrFax VARCHAR(64), submittedBy VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblFactoringCompany (
  FactoringCompanyID INT AUTO_INCREMENT PRIMARY KEY,
  FName VARCHAR(255), FAddress VARCHAR(255), FCity VARCHAR(255), FState VARCHAR(64), FZip VARCHAR(32),
  FTelephone VARCHAR(64), FFax VARCHAR(64), FEmail VARCHAR(255),
  FAddressCo VARCHAR(255), FCityCo VARCHAR(255), FStateCo VARCHAR(64), FZipCo VARCHAR(32),
  FTelephoneCo VARCHAR(64), FEmailCo VARCHAR(255),
  FContactName VARCHAR(255), FContactTitle VARCHAR(255), FContactPhone VARCHAR(64), FContactEmail VARCHAR(255),
  FStatement1 VARCHAR(255), FStatement2 VARCHAR(255), FStatement3 VARCHAR(255), FStatement4 VARCHAR(255), FStatement5 VARCHAR(255),
  FStatementDate VARCHAR(64), FStatementFirstInputCell VARCHAR(64), FStatementColumnsNumber VARCHAR(64),
  FStatementTemplateLocation VARCHAR(500), DDocNameString VARCHAR(255),
  FactorRate DOUBLE NOT NULL DEFAULT 0, FNumber VARCHAR(16), WireFee DOUBLE DEFAULT 0, OtherFee DOUBLE DEFAULT 0,
  MC VARCHAR(64), ftpUserName VARCHAR(255), ftpPassword VARCHAR(255), ftpWebPath VARCHAR(500),
  FactorReserve DOUBLE NOT NULL DEFAULT 0, CompanyIDCode VARCHAR(64), useIntergrationToSubmit VARCHAR(16)
);

CREATE TABLE IF NOT EXISTS tblConfiguredFactoringCo (
  ConfiguredFactoringCoID INT AUTO_INCREMENT PRIMARY KEY,
  FNumber VARCHAR(16), FName VARCHAR(255), FAddress VARCHAR(255), FCity VARCHAR(255), FState VARCHAR(64), FZip VARCHAR(32),
  FTelephone VARCHAR(64), FFax VARCHAR(64), FEmail VARCHAR(255), FContactName VARCHAR(255), FContactTitle VARCHAR(255),
  FStatement1 VARCHAR(255), FStatement2 VARCHAR(255), FStatement3 VARCHAR(255), FStatement4 VARCHAR(255), FStatement5 VARCHAR(255),
  FStatementDate VARCHAR(64), FStatementFirstInputCell VARCHAR(64), FStatementColumnsNumber VARCHAR(64),
  FStatementTemplateLocation VARCHAR(500), DDocNameString VARCHAR(255),
  FactorRate DOUBLE NOT NULL DEFAULT 0, FactorReserve DOUBLE NOT NULL DEFAULT 0, WireFee DOUBLE DEFAULT 0, OtherFee DOUBLE DEFAULT 0,
  ftpUserName VARCHAR(255), ftpPassword VARCHAR(255), ftpWebPath VARCHAR(500), ftp_API_Path VARCHAR(500),
  CompanyIDCode VARCHAR(64), useIntergrationToSubmit VARCHAR(16),
  PurchasePaymentReport TEXT, BrokerPaymentReport TEXT,
  MaxNoOfInvoicesPerSchedule DOUBLE NOT NULL DEFAULT 0
);

-- Loads: stops past 12, per-state miles, notes, stop check-ins, rate-confirmation text,
-- broker stop codes, and the tables a load-number change also renames.
CREATE TABLE IF NOT EXISTS tblStops (
  StopsID INT AUTO_INCREMENT PRIMARY KEY,
  Stop_Number INT, Stop_Address VARCHAR(255), Stop_Date DATE, Stop_Time TIME, Time_Zone VARCHAR(64), LatLon VARCHAR(64),
  Stop_DateTime DATETIME, Load_Number VARCHAR(64), MC_Number VARCHAR(64),
  KEY (MC_Number, Load_Number)
);

CREATE TABLE IF NOT EXISTS tblIFTA (
  IFTAID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), LoadNumber VARCHAR(64), State VARCHAR(16),
  Miles_NonToll DOUBLE DEFAULT 0, Miles_Toll DOUBLE DEFAULT 0, Miles_Total DOUBLE DEFAULT 0,
  AddressChange VARCHAR(255), submittedAt DATETIME, ifta_Key VARCHAR(255),
  UNIQUE KEY (ifta_Key)
);

CREATE TABLE IF NOT EXISTS tblNotes (
  NoteID INT AUTO_INCREMENT PRIMARY KEY,
  NoteText TEXT, LoadNumber VARCHAR(64), MC_Number VARCHAR(64), dateSubmitted DATETIME, Other_ID VARCHAR(64),
  Dept VARCHAR(64), submittedBy VARCHAR(255), forPrint VARCHAR(16), System_Time DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (MC_Number, LoadNumber)
);

CREATE TABLE IF NOT EXISTS tblAcceptPickUpDelivery (
  AcceptPickUpDeliveryID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), LoadNumber VARCHAR(64), StopNumber VARCHAR(16), StopAddress VARCHAR(255),
  Activity VARCHAR(64), ActivityDateTime DATETIME
);

CREATE TABLE IF NOT EXISTS tblRateConData (
  RateConDataID INT AUTO_INCREMENT PRIMARY KEY,
  LoadNumber VARCHAR(64), LoadMC VARCHAR(64), RawData MEDIUMTEXT, LoadBroker VARCHAR(255),
  dateTimeSubmitted DATETIME, submittedByUser VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblBrokerCodes (
  BrokerCodesID INT AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(64), BrokerName VARCHAR(255), City VARCHAR(255), State VARCHAR(16), Zip VARCHAR(16)
);

CREATE TABLE IF NOT EXISTS tblAutoSentEmailsTexts (
  AutoSentEmailsTextsID INT AUTO_INCREMENT PRIMARY KEY,
  staffID VARCHAR(64), LoadNumber VARCHAR(64), sentTo TEXT, sentFrom VARCHAR(255), deptName VARCHAR(64), deptNumber VARCHAR(16),
  emailOrText VARCHAR(16), subject TEXT, bodyMessage TEXT, attachments TEXT, MC_Number VARCHAR(64), sentBy VARCHAR(255),
  timeSent DATETIME DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS tblDataFromApp (
  DataFromAppID INT AUTO_INCREMENT PRIMARY KEY,
  LoadNumber VARCHAR(64), MC_Number VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS tblEmailAppDataLink (
  EmailAppDataLinkID INT AUTO_INCREMENT PRIMARY KEY,
  webKey VARCHAR(255), driverNumber VARCHAR(64), driverEmail VARCHAR(255), mc_number VARCHAR(64), companyEmail VARCHAR(255),
  load_number VARCHAR(64), emailSubject TEXT, loadURL TEXT, loadsLoadID VARCHAR(64)
);

-- Loads whose first two stops, amount, date and first driver repeat among the carrier's
-- loads that are not cancelled.
CREATE OR REPLACE VIEW viewLoadDuplicates AS
  SELECT CONCAT_WS('|', Stop1, Stop2, LoadAmount, LoadDate, LoadDriver1) AS LoadData, LoadThisCo
  FROM tblLoads1 WHERE Cancelled IS NULL
  GROUP BY CONCAT_WS('|', Stop1, Stop2, LoadAmount, LoadDate, LoadDriver1), LoadThisCo HAVING COUNT(*) > 1;

-- Setup: driver, owner and staff columns the setup screens read and write, the driver's
-- assigned truck and dispatcher, and the broker options.
ALTER TABLE tblDrivers
  ADD COLUMN IF NOT EXISTS Address VARCHAR(255), ADD COLUMN IF NOT EXISTS City VARCHAR(255),
  ADD COLUMN IF NOT EXISTS State VARCHAR(64), ADD COLUMN IF NOT EXISTS Zip VARCHAR(32),
  ADD COLUMN IF NOT EXISTS HomePhone VARCHAR(64), ADD COLUMN IF NOT EXISTS SSN VARCHAR(64),
  ADD COLUMN IF NOT EXISTS DBAName VARCHAR(255), ADD COLUMN IF NOT EXISTS EIN VARCHAR(64),
  ADD COLUMN IF NOT EXISTS AddressSingleLine VARCHAR(500),
  ADD COLUMN IF NOT EXISTS ACHRoutingNumber VARCHAR(64), ADD COLUMN IF NOT EXISTS WireRoutingNumber VARCHAR(64),
  ADD COLUMN IF NOT EXISTS AccountNumber VARCHAR(64),
  ADD COLUMN IF NOT EXISTS CurrentPayPlan VARCHAR(64), ADD COLUMN IF NOT EXISTS DispatchPercent DOUBLE,
  ADD COLUMN IF NOT EXISTS HiredMileageRate DOUBLE, ADD COLUMN IF NOT EXISTS DeadHeadMileageRate DOUBLE,
  ADD COLUMN IF NOT EXISTS FreeDeadHeadMiles DOUBLE,
  ADD COLUMN IF NOT EXISTS TruckID VARCHAR(64), ADD COLUMN IF NOT EXISTS DispatcherNumber VARCHAR(64);

ALTER TABLE tblStaff ADD COLUMN IF NOT EXISTS sPhone2 VARCHAR(64);

ALTER TABLE tblOwners ADD COLUMN IF NOT EXISTS sPhone2 VARCHAR(64);

CREATE TABLE IF NOT EXISTS tblBrokersOptions (
  BrokersOptionsID INT AUTO_INCREMENT PRIMARY KEY,
  BrokerName VARCHAR(255), CarrierMC VARCHAR(64), Option1 VARCHAR(255), Option2 VARCHAR(255), Option3 VARCHAR(255),
  unik_Key VARCHAR(500), dateSubmitted DATETIME, submittedBy VARCHAR(255),
  UNIQUE KEY (unik_Key)
);

-- Safety and log books (frmSafety, frmMaintenanceInput, AccidentCrashForm, audits).
-- Driver flags the expiration grid toggles (applyChanges).
ALTER TABLE tblDrivers ADD COLUMN IF NOT EXISTS MVR VARCHAR(64), ADD COLUMN IF NOT EXISTS DrugClearingHouse VARCHAR(64),
  ADD COLUMN IF NOT EXISTS ROAD_TEST_MADE VARCHAR(64), ADD COLUMN IF NOT EXISTS CertOfViolations VARCHAR(64),
  ADD COLUMN IF NOT EXISTS TeletrackDriverCode VARCHAR(64);

CREATE TABLE IF NOT EXISTS tblTruckMaintenance (
  MaintenanceID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, MC_Number VARCHAR(64), Truck_Number VARCHAR(64), Dept VARCHAR(16), Document VARCHAR(255),
  submissionDate DATETIME, submittedBy VARCHAR(255), ChartOfAccNumber VARCHAR(64), Amount_Paid DOUBLE,
  Odometer VARCHAR(64), Type_of_Service VARCHAR(255), Maintenance_Description TEXT, Service_Center VARCHAR(255),
  City_State VARCHAR(255), Next_Service_Date DATE,
  KEY (MC_Number, Truck_Number)
);

CREATE TABLE IF NOT EXISTS tblAccidentRegister (
  AccidentRegisterID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Time VARCHAR(32), DriverNumber VARCHAR(64), TruckNumber VARCHAR(64), TrailerNumber VARCHAR(64),
  StreetAddress VARCHAR(255), ZipCode VARCHAR(32), FMCSA_Crash_Report_Number VARCHAR(64), Police_Report_Number VARCHAR(64),
  Number_of_Deaths INT, Number_of_Non_Fatal_Injuries INT, Tow_Aways INT, HM VARCHAR(16), MC_Number VARCHAR(64),
  TypeOfIncident VARCHAR(64),
  KEY (MC_Number, Date)
);

CREATE TABLE IF NOT EXISTS tblExpensesMain (
  ExpensesMainID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Time VARCHAR(32), Card_Number VARCHAR(64), Card_By VARCHAR(64), Driver_Number VARCHAR(64),
  Vendor_Name VARCHAR(255), Vendor_City VARCHAR(255), Vendor_State VARCHAR(64), OtherExp1 VARCHAR(255), MC_Number VARCHAR(64),
  KEY (MC_Number, Date)
);

CREATE TABLE IF NOT EXISTS tblDocuSignTemplates (
  DocuSignTemplatesID INT AUTO_INCREMENT PRIMARY KEY,
  docNameForDropDownList VARCHAR(255), templateID VARCHAR(255), MC_Number VARCHAR(64)
);

-- The SMS violation tables (section, description, group, severity weight), one per BASIC.
CREATE TABLE IF NOT EXISTS tblSMS_VehicleMaintenanceBASIC (Section VARCHAR(64), Violation_Description_Shown_On_Examination_Report VARCHAR(500), Violation_Group_Description VARCHAR(255), Violation_Severity_Weight2 INT, UNIQUE KEY (Section));

CREATE TABLE IF NOT EXISTS tblSMS_UnsafeDrivingBASIC (Section VARCHAR(64), Violation_Description_Shown_On_Examination_Report VARCHAR(500), Violation_Group_Description VARCHAR(255), Violation_Severity_Weight INT, UNIQUE KEY (Section));

CREATE TABLE IF NOT EXISTS tblSMS_HoursOfServiceComplianceBASIC (Section VARCHAR(64), Violation_Description_Shown_On_Examination_Report VARCHAR(500), Violation_Group_Description VARCHAR(255), Violation_Severity_Weight2 INT, UNIQUE KEY (Section));

CREATE TABLE IF NOT EXISTS tblSMS_HazardousMaterialsComplianceBASIC (Section VARCHAR(64), Violation_Description_Shown_On_Examination_Report VARCHAR(500), Violation_Group_Description VARCHAR(255), Violation_Severity_Weight2 INT, UNIQUE KEY (Section));

CREATE TABLE IF NOT EXISTS tblSMS_DriverFitnessBASIC (Section VARCHAR(64), Violation_Description_Shown_On_Examination_Report VARCHAR(500), Violation_Group_Description VARCHAR(255), Violation_Severity_Weight2 INT, UNIQUE KEY (Section));

CREATE TABLE IF NOT EXISTS tblSMS_ControlledSubstancesAlcoholBASIC (Section VARCHAR(64), Violation_Description_Shown_On_Examination_Report VARCHAR(500), Violation_Group_Description VARCHAR(255), Violation_Severity_Weight INT, UNIQUE KEY (Section));

INSERT IGNORE INTO tblSMS_UnsafeDrivingBASIC VALUES ('392.2-SLLS2', 'State/Local Laws - Speeding 6-10 miles per hour over the speed limit', 'Speeding 2', 4);

INSERT IGNORE INTO tblSMS_UnsafeDrivingBASIC VALUES ('392.2C', 'Failure to obey traffic control device', 'Dangerous Driving', 5);

INSERT IGNORE INTO tblSMS_HoursOfServiceComplianceBASIC VALUES ('395.8(e)', 'False report of drivers record of duty status', 'False Log', 7);

INSERT IGNORE INTO tblSMS_HoursOfServiceComplianceBASIC VALUES ('395.3(a)(2)', 'Requiring or permitting driver to drive beyond 14 hour duty period (OOS)', 'Hours', 7);

INSERT IGNORE INTO tblSMS_HoursOfServiceComplianceBASIC VALUES ('395.8(f)(1)', 'Drivers record of duty status not current', 'Incomplete/Wrong Log', 5);

INSERT IGNORE INTO tblSMS_VehicleMaintenanceBASIC VALUES ('396.11', 'Driver vehicle inspection report not prepared', 'Inspection Reports', 1);

INSERT IGNORE INTO tblSMS_VehicleMaintenanceBASIC VALUES ('393.9', 'Inoperable required lamp', 'Lighting', 6);

INSERT IGNORE INTO tblSMS_DriverFitnessBASIC VALUES ('391.41(a)', 'Driver not in possession of medical certificate', 'Medical Certificate', 1);

INSERT IGNORE INTO tblSMS_ControlledSubstancesAlcoholBASIC VALUES ('392.4(a)', 'Driver uses or is in possession of drugs', 'Drugs', 10);

INSERT IGNORE INTO tblSMS_HazardousMaterialsComplianceBASIC VALUES ('177.817(a)', 'No shipping papers for hazardous materials', 'Documentation', 5);

-- Settlements and checks: the tables the settlement windows, frmAdjustments, frmDriverTruckDeposit,
-- the recurring expenses and CheckWriter read and write.

CREATE TABLE IF NOT EXISTS tblIncomeAdjustments (
  IncomeAdjustmentsID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, StaffID VARCHAR(64), LedgerAcc VARCHAR(255), LoadNumber VARCHAR(64), OtherNumber VARCHAR(64),
  Amount DOUBLE DEFAULT 0, DatePaid DATE, AmountPaid DOUBLE DEFAULT 0, submittedBy VARCHAR(255), submittedTime DATETIME,
  IPsubmitted VARCHAR(64), MC_Number VARCHAR(64), Staff_Dept VARCHAR(64), SettleAddress VARCHAR(500),
  elnebex_Notes TEXT, ChartOfAccNumber VARCHAR(16),
  KEY (MC_Number, StaffID)
);

CREATE TABLE IF NOT EXISTS tblExpenseForm (
  EntryID INT AUTO_INCREMENT PRIMARY KEY,
  DriverID VARCHAR(64), TruckNumber VARCHAR(64), LoadNumber VARCHAR(64), dExpenseDate DATE, dSelectExpenseType VARCHAR(255),
  dExpenseFor VARCHAR(255), dExpenseLocation VARCHAR(255), dExpenseAmount DOUBLE DEFAULT 0, dExpenseAmountRefundable DOUBLE DEFAULT 0,
  ChartOfAccNumber VARCHAR(16), expKey VARCHAR(255), MC_Number VARCHAR(64), SettleDocNameString VARCHAR(500), SettleDate DATE,
  dOther1 VARCHAR(255), dOther9 VARCHAR(255), dNotes TEXT, submittedBy VARCHAR(255), submittedDateTime DATETIME,
  UNIQUE KEY (expKey),
  KEY (MC_Number, DriverID)
);

CREATE TABLE IF NOT EXISTS tblRecurringExpenses (
  EntryID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), DriverID VARCHAR(64), AllDrivers VARCHAR(16), StartDate DATE, EndDate DATE, DueDate INT,
  ExpenseFrequency VARCHAR(32), ExpenseWeekDay VARCHAR(16), LastPostingUpdate DATE, NextPostingDate DATE,
  dSelectExpenseType VARCHAR(255), dExpenseFor VARCHAR(255), dExpenseLocation VARCHAR(255),
  dExpenseAmount DOUBLE DEFAULT 0, dExpenseAmountRefundable DOUBLE DEFAULT 0, ChartOfAccNumber VARCHAR(16),
  LoadNumber VARCHAR(64), submittedBy VARCHAR(255), submittedDateTime DATETIME
);

CREATE TABLE IF NOT EXISTS tblDispatcherAndOwnerSettle (
  DispatcherAndOwnerSettleID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, LoadNumber VARCHAR(64), Earned DOUBLE DEFAULT 0, Payable DOUBLE DEFAULT 0, Deduction DOUBLE DEFAULT 0,
  Paid DOUBLE DEFAULT 0, DatePaid DATE, SettleStatementAddress VARCHAR(500), MC_Number VARCHAR(64), LedgerAcc VARCHAR(255),
  IDNumber VARCHAR(64), Department VARCHAR(16), _Key VARCHAR(700), submissionTime DATETIME, ChartOfAccNumber VARCHAR(16),
  Vendor_Name VARCHAR(255), Vendor_Location VARCHAR(255),
  UNIQUE KEY (_Key),
  KEY (MC_Number, IDNumber)
);

CREATE TABLE IF NOT EXISTS tblDepositLoanAccounts (
  DepositLoanAccountsID INT AUTO_INCREMENT PRIMARY KEY,
  StaffNumber VARCHAR(64), Dept VARCHAR(16), Ledger VARCHAR(255), Date DATE, Debit DOUBLE DEFAULT 0, MC_Number VARCHAR(64),
  submittedBy VARCHAR(255), PmtReference VARCHAR(255), dateSubmitted DATETIME, Activity VARCHAR(64), TruckNumber VARCHAR(64),
  SettleDocName VARCHAR(500),
  KEY (MC_Number, StaffNumber)
);

CREATE TABLE IF NOT EXISTS tblChecksWritten (
  ChecksWrittenID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Time TIME, PayeeName VARCHAR(255), PayeeAddress VARCHAR(500), Driver_Number VARCHAR(64), Check_Number VARCHAR(64),
  ExpLedgerAcc VARCHAR(255), ExpMemo VARCHAR(500), CheckAmount DOUBLE DEFAULT 0, CheckReconciled VARCHAR(64),
  OtherExp1 VARCHAR(255), OtherExp2 VARCHAR(255), MC_Number VARCHAR(64), BankAcc VARCHAR(64), check_Entry_Time DATETIME,
  PmtMethod VARCHAR(64), PmtReferenceNumber VARCHAR(255), CheckUnik_ID VARCHAR(255), issuedBy VARCHAR(255), docNameString VARCHAR(500),
  UNIQUE KEY (CheckUnik_ID)
);

CREATE TABLE IF NOT EXISTS tblYTD (
  YTDID INT AUTO_INCREMENT PRIMARY KEY,
  staffID VARCHAR(64), Dept VARCHAR(16), Category VARCHAR(255), YTDAmount DOUBLE DEFAULT 0, YTDNetPayable DOUBLE DEFAULT 0,
  dateAdjusted DATE, MC_Number VARCHAR(64), SettleDocName VARCHAR(500),
  UNIQUE KEY (MC_Number, staffID, Dept, SettleDocName)
);

CREATE TABLE IF NOT EXISTS tblFuelCardsAssigned (
  FuelCardsAssignedID INT AUTO_INCREMENT PRIMARY KEY,
  MC_Number VARCHAR(64), DriverNumber VARCHAR(64), Card_Number VARCHAR(64), Card_By VARCHAR(64),
  DateAdded DATE, DateRemoved DATE, submittedDateTime DATETIME
);

-- The driver columns the settlement statement reads (the setup section adds the same ones).
ALTER TABLE tblDrivers
  ADD COLUMN IF NOT EXISTS DBAName VARCHAR(255), ADD COLUMN IF NOT EXISTS AddressSingleLine VARCHAR(500),
  ADD COLUMN IF NOT EXISTS CurrentPayPlan VARCHAR(64), ADD COLUMN IF NOT EXISTS DispatchPercent DOUBLE,
  ADD COLUMN IF NOT EXISTS HiredMileageRate DOUBLE, ADD COLUMN IF NOT EXISTS DeadHeadMileageRate DOUBLE,
  ADD COLUMN IF NOT EXISTS FreeDeadHeadMiles DOUBLE;

-- Settlement columns on tables the expenses section also uses.
ALTER TABLE tblExpenseForm ADD COLUMN IF NOT EXISTS TruckNumber VARCHAR(64), ADD COLUMN IF NOT EXISTS dOther1 VARCHAR(255),
  ADD COLUMN IF NOT EXISTS SettleDocNameString VARCHAR(500), ADD COLUMN IF NOT EXISTS SettleDate DATE;

ALTER TABLE tblDispatcherAndOwnerSettle ADD COLUMN IF NOT EXISTS Earned DOUBLE DEFAULT 0, ADD COLUMN IF NOT EXISTS Paid DOUBLE DEFAULT 0,
  ADD COLUMN IF NOT EXISTS DatePaid DATE, ADD COLUMN IF NOT EXISTS SettleStatementAddress VARCHAR(500), ADD COLUMN IF NOT EXISTS LoadNumber VARCHAR(64);

ALTER TABLE tblRecurringExpenses ADD COLUMN IF NOT EXISTS LoadNumber VARCHAR(64), ADD COLUMN IF NOT EXISTS NextPostingDate DATE;

-- Invoices, factoring and collections: the factor and broker payments uploaded from spreadsheets
-- (Triumph, RTS, Amazon), and the chart-of-accounts code on every ledger frmAccounts codes.
CREATE TABLE IF NOT EXISTS tblBrokerFactoringPmtsMain (
  BrokerFactoringPmtID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, brokerName VARCHAR(255), brokerNumber VARCHAR(64), pmtRefNumber VARCHAR(255), pmtAmount DOUBLE DEFAULT 0,
  Payer VARCHAR(64), LoadNumber VARCHAR(64), MC_Number VARCHAR(64), InvoiceNumber VARCHAR(64), InvoiceNumberFactoringCo VARCHAR(64),
  payingFor VARCHAR(255), pmtKey VARCHAR(255), submittedBy VARCHAR(255), submittedLocalTime DATETIME,
  FactoringRate DOUBLE DEFAULT 0, FactoringAmount DOUBLE DEFAULT 0, FactoringFeeAmount DOUBLE DEFAULT 0,
  ReserveRate DOUBLE DEFAULT 0, ReserveAmount DOUBLE DEFAULT 0, FactoringNetAmount DOUBLE DEFAULT 0,
  UNIQUE KEY (pmtKey),
  KEY (MC_Number, LoadNumber)
);

CREATE TABLE IF NOT EXISTS tblBanks (
  BankID INT AUTO_INCREMENT PRIMARY KEY,
  PostingDate DATE, TransactionDescription VARCHAR(500), TransactionAmount DOUBLE DEFAULT 0,
  ChartOfAccNumber VARCHAR(16), MC_Number VARCHAR(64),
  KEY (MC_Number, PostingDate)
);

CREATE TABLE IF NOT EXISTS tblOfficeExpenses (
  OfficeExpensesID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Vendor VARCHAR(255), Description VARCHAR(500), Amount DOUBLE DEFAULT 0,
  ChartOfAccNumber VARCHAR(16), MC_Number VARCHAR(64),
  KEY (MC_Number, Date)
);

ALTER TABLE tblChecksWritten ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);

-- Ledgers made in other sections: each gets the chart code.
ALTER TABLE IF EXISTS tblChecksWritten ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);

ALTER TABLE IF EXISTS tblExpenseForm ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);

ALTER TABLE IF EXISTS tblIncomeAdjustments ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);

-- Email, texts and notices: the mail account settings, cell provider gateways, the driver load
-- links and the log of notices sent.
ALTER TABLE tblThisCoEmail
  ADD COLUMN IF NOT EXISTS emailIncomingSMTP VARCHAR(255), ADD COLUMN IF NOT EXISTS emailOutgoingSMTP VARCHAR(255),
  ADD COLUMN IF NOT EXISTS emailIncomingPort VARCHAR(16), ADD COLUMN IF NOT EXISTS emailOutgoingPort VARCHAR(16),
  ADD COLUMN IF NOT EXISTS emailSSL_Security VARCHAR(32);

-- cellDomain is the gateway pattern: the word "number" stands for the phone's ten digits.
CREATE TABLE IF NOT EXISTS tblCellProviders (
  CellProvidersID INT AUTO_INCREMENT PRIMARY KEY,
  cellCompany VARCHAR(255), cellDomain VARCHAR(255),
  UNIQUE KEY (cellCompany)
);

ALTER TABLE tblEmailAppDataLink ADD COLUMN IF NOT EXISTS dateCreated DATETIME DEFAULT CURRENT_TIMESTAMP, ADD UNIQUE KEY IF NOT EXISTS webKey (webKey);

CREATE TABLE IF NOT EXISTS tblFMCSA_Training (
  FMCSA_TrainingID INT AUTO_INCREMENT PRIMARY KEY,
  Regulation VARCHAR(255), Question TEXT, Guidance TEXT
);

-- Expenses, fuel cards and spreadsheet uploads: the tables frmAddExpenseNew, frmAllLoadsAllExpenses,
-- frmAssignFuelCards, frmUploadSpreadsheet and the fuel imports read and write. Tables that other
-- sections also create get the columns used here added if they are missing.

ALTER TABLE tblExpensesMain ADD COLUMN IF NOT EXISTS Authorization_Number VARCHAR(64), ADD COLUMN IF NOT EXISTS TruckOrTrailer_Number VARCHAR(64), ADD COLUMN IF NOT EXISTS Vendor_Number VARCHAR(64);

ALTER TABLE tblExpensesMain CHANGE COLUMN IF EXISTS ExpensesMainID ExpenseMainID INT AUTO_INCREMENT;

ALTER TABLE tblExpensesMain
  ADD COLUMN IF NOT EXISTS Authorization_Number VARCHAR(64), ADD COLUMN IF NOT EXISTS TruckOrTrailer_Number VARCHAR(64),
  ADD COLUMN IF NOT EXISTS Vendor_Number VARCHAR(64),
  ADD COLUMN IF NOT EXISTS Truck_Diesel_Galons DOUBLE DEFAULT 0, ADD COLUMN IF NOT EXISTS Truck_Diesel_Dollars DOUBLE DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Trailer_Diesel_Galons DOUBLE DEFAULT 0, ADD COLUMN IF NOT EXISTS Trailer_Diesel_Dollars DOUBLE DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Cash_Advance DOUBLE DEFAULT 0, ADD COLUMN IF NOT EXISTS Other_Expense DOUBLE DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Transaction_Fee DOUBLE DEFAULT 0, ADD COLUMN IF NOT EXISTS Total DOUBLE DEFAULT 0,
  ADD COLUMN IF NOT EXISTS UniqueID VARCHAR(700), ADD COLUMN IF NOT EXISTS OtherExp1 VARCHAR(255), ADD COLUMN IF NOT EXISTS OtherExp2 VARCHAR(255),
  ADD COLUMN IF NOT EXISTS OtherExp3 VARCHAR(255), ADD COLUMN IF NOT EXISTS OtherExp4 VARCHAR(255),
  ADD COLUMN IF NOT EXISTS expKey VARCHAR(700), ADD COLUMN IF NOT EXISTS Card_By VARCHAR(64),
  ADD COLUMN IF NOT EXISTS submittedDateTime DATETIME, ADD COLUMN IF NOT EXISTS submittedBy VARCHAR(255), ADD COLUMN IF NOT EXISTS ChartOfAcc VARCHAR(16),
  ADD UNIQUE KEY IF NOT EXISTS UniqueID (UniqueID);

ALTER TABLE tblExpenseForm ADD COLUMN IF NOT EXISTS dReconciled VARCHAR(64);

ALTER TABLE tblExpenseForm ADD COLUMN IF NOT EXISTS dOther9 VARCHAR(700), ADD COLUMN IF NOT EXISTS dNotes TEXT,
  ADD COLUMN IF NOT EXISTS dReconciled VARCHAR(64), ADD COLUMN IF NOT EXISTS SettleDate DATE, ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);

ALTER TABLE tblRecurringExpenses ADD COLUMN IF NOT EXISTS dExpenseDate DATE;

ALTER TABLE tblRecurringExpenses ADD COLUMN IF NOT EXISTS dExpenseDate DATE;

ALTER TABLE tblFuelCardsAssigned ADD COLUMN IF NOT EXISTS Assigned_By VARCHAR(255), ADD COLUMN IF NOT EXISTS Card_Key VARCHAR(255), ADD COLUMN IF NOT EXISTS removedDateTime DATETIME, ADD COLUMN IF NOT EXISTS Removed_By VARCHAR(255);

ALTER TABLE tblFuelCardsAssigned ADD COLUMN IF NOT EXISTS Assigned_By VARCHAR(255), ADD COLUMN IF NOT EXISTS Card_Key VARCHAR(255),
  ADD COLUMN IF NOT EXISTS removedDateTime DATETIME, ADD COLUMN IF NOT EXISTS Removed_By VARCHAR(255);

CREATE TABLE IF NOT EXISTS tblCardSettings (
  CardSettingID INT AUTO_INCREMENT PRIMARY KEY,
  settings_Key TEXT, dateSubmitted DATETIME, submittedBy VARCHAR(255), Card_By VARCHAR(64), CardSettings TEXT,
  MC_Number VARCHAR(64), CardSettings_Basics TEXT, sheetName VARCHAR(255),
  Card_Number VARCHAR(255), Transact_Date VARCHAR(255), Transact_Time VARCHAR(255), Transact_Vendor VARCHAR(255),
  Transact_City VARCHAR(255), Transact_State VARCHAR(255), Transact_Galons VARCHAR(255), Transact_Amount VARCHAR(255),
  LedgerAccColumn VARCHAR(255), DEFGalons VARCHAR(255), DEFAmount VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblFuelCardParameters (
  FuelCardParametersID INT AUTO_INCREMENT PRIMARY KEY,
  ExpenseCode VARCHAR(255), ExpenseLedger VARCHAR(255), ChartOfAccountCode VARCHAR(16)
);

ALTER TABLE tblLoads1 ADD COLUMN IF NOT EXISTS driver1_Capture TEXT;

-- The default column matches of the blank templates (files.templates): template column|sheet header.
INSERT INTO tblCardSettings (settings_Key, dateSubmitted, submittedBy, Card_By, CardSettings, Card_Number, Transact_Date, Transact_Time,
  Transact_Vendor, Transact_City, Transact_State, Transact_Galons, Transact_Amount, LedgerAccColumn)
SELECT 'SOFTWARE TEMPLATE Date Time', NOW(), 'SyneRex', 'SOFTWARE TEMPLATE',
  'Date|Date|||Time|Time|||Card_Number|Card#|||Vendor_Name|Vendor_Name|||Vendor_City|Vendor_City|||Vendor_State|Vendor_State|||Truck_Diesel_Galons|Galons|||Truck_Diesel_Dollars|Dollars',
  'Card#', 'Date', 'Time', 'Vendor_Name', 'Vendor_City', 'Vendor_State', 'Galons', 'Dollars', 'LedgerAcc'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblCardSettings WHERE Card_By = 'SOFTWARE TEMPLATE');

INSERT INTO tblConfiguredFactoringCo (FNumber, FName, PurchasePaymentReport, BrokerPaymentReport)
SELECT '0001', 'SOFTWARE TEMPLATE',
  'Date|Date|||pmtRefNumber|pmtRefNumber|||LoadNumber|LoadNumber|||InvoiceNumber|InvoiceNumber|||BrokerName|BrokerName|||FactoringCompanyName|FactoringCompanyName|||FactoringRate|FactoringRate|||FactoringAmount|FactoringAmount|||FactoringFeeAmount|FactoringFeeAmount|||ReserveRate|ReserveRate|||ReserveAmount|ReserveAmount|||FactoringNetAmount|FactoringNetAmount',
  'Date|Date|||InvoiceDays|InvoiceDays|||BrokerName|BrokerName|||pmtRefNumber|pmtRefNumber|||pmtAmount|pmtAmount|||LoadNumber|LoadNumber|||InvoiceNumber|InvoiceNumber'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblConfiguredFactoringCo WHERE FNumber = '0001');


