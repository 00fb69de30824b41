-- Expenses, fuel cards and spreadsheet uploads: the tables frmAddExpenseNew, frmAllLoadsAllExpenses,
-- frmAssignFuelCards, frmUploadSpreadsheet and the fuel imports read and write. Tables that other
-- parts also create get the columns used here added if they are missing.

CREATE TABLE IF NOT EXISTS tblExpensesMain (
  ExpenseMainID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Time VARCHAR(32), Authorization_Number VARCHAR(64), Card_Number VARCHAR(64), Driver_Number VARCHAR(64),
  TruckOrTrailer_Number VARCHAR(64), Vendor_Number VARCHAR(64), Vendor_Name VARCHAR(255), Vendor_City VARCHAR(255), Vendor_State VARCHAR(64),
  MC_Number VARCHAR(64),
  KEY (MC_Number, Date)
);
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

CREATE TABLE IF NOT EXISTS tblExpenseForm (
  EntryID INT AUTO_INCREMENT PRIMARY KEY,
  DriverID VARCHAR(64), TruckNumber VARCHAR(64), dExpenseDate DATE, dSelectExpenseType VARCHAR(255),
  dExpenseFor VARCHAR(255), dExpenseLocation VARCHAR(255), dExpenseAmount DOUBLE DEFAULT 0, dExpenseAmountRefundable DOUBLE DEFAULT 0,
  ChartOfAccNumber VARCHAR(16), expKey VARCHAR(255), MC_Number VARCHAR(64), SettleDocNameString VARCHAR(500), SettleDate DATE,
  dOther9 VARCHAR(700), dNotes TEXT, dReconciled VARCHAR(64), submittedBy VARCHAR(255), submittedDateTime DATETIME,
  UNIQUE KEY (expKey),
  KEY (MC_Number, DriverID)
);
ALTER TABLE tblExpenseForm ADD COLUMN IF NOT EXISTS dOther9 VARCHAR(700), ADD COLUMN IF NOT EXISTS dNotes TEXT,
  ADD COLUMN IF NOT EXISTS dReconciled VARCHAR(64), ADD COLUMN IF NOT EXISTS SettleDate DATE, ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);

CREATE TABLE IF NOT EXISTS tblRecurringExpenses (
  EntryID INT AUTO_INCREMENT PRIMARY KEY,
  DriverID VARCHAR(64), dExpenseDate DATE, dSelectExpenseType VARCHAR(255), dExpenseAmount DOUBLE DEFAULT 0,
  dExpenseAmountRefundable DOUBLE DEFAULT 0, dExpenseFor VARCHAR(255), dExpenseLocation VARCHAR(255), MC_Number VARCHAR(64),
  submittedDateTime DATETIME, submittedBy VARCHAR(255), ChartOfAccNumber VARCHAR(16), DueDate INT, StartDate DATE, EndDate DATE,
  AllDrivers VARCHAR(16), ExpenseFrequency VARCHAR(32), ExpenseWeekDay VARCHAR(16), LastPostingUpdate DATE, NextPostingDate DATE
);
ALTER TABLE tblRecurringExpenses ADD COLUMN IF NOT EXISTS dExpenseDate DATE;

CREATE TABLE IF NOT EXISTS tblDispatcherAndOwnerSettle (
  DispatcherAndOwnerSettleID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Payable DOUBLE DEFAULT 0, Deduction DOUBLE DEFAULT 0, MC_Number VARCHAR(64), LedgerAcc VARCHAR(255),
  IDNumber VARCHAR(64), Department VARCHAR(16), _Key VARCHAR(700), submissionTime DATETIME, ChartOfAccNumber VARCHAR(16),
  Vendor_Name VARCHAR(255), Vendor_Location VARCHAR(255),
  UNIQUE KEY (_Key),
  KEY (MC_Number, IDNumber)
);

CREATE TABLE IF NOT EXISTS tblOfficeExpenses (
  OfficeExpensesID INT AUTO_INCREMENT PRIMARY KEY,
  Vendor VARCHAR(255), Description VARCHAR(255), MC_Number VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS tblFuelCardsAssigned (
  FuelCardsAssignedID INT AUTO_INCREMENT PRIMARY KEY,
  Card_Number VARCHAR(64), Card_By VARCHAR(64), DriverNumber VARCHAR(64), MC_Number VARCHAR(64),
  DateAdded DATETIME, DateRemoved DATETIME, Assigned_By VARCHAR(255), submittedDateTime DATETIME,
  Card_Key VARCHAR(255), removedDateTime DATETIME, Removed_By VARCHAR(255),
  KEY (MC_Number, Card_Key)
);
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
