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

CREATE TABLE IF NOT EXISTS tblChecksWritten (
  ChecksWrittenID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Time TIME, PayeeName VARCHAR(255), PayeeAddress VARCHAR(500), Driver_Number VARCHAR(64), Check_Number VARCHAR(64),
  ExpLedgerAcc VARCHAR(255), ExpMemo VARCHAR(500), CheckAmount DOUBLE DEFAULT 0, CheckReconciled VARCHAR(64),
  OtherExp1 VARCHAR(255), OtherExp2 VARCHAR(255), MC_Number VARCHAR(64), BankAcc VARCHAR(64), check_Entry_Time DATETIME,
  PmtMethod VARCHAR(64), PmtReferenceNumber VARCHAR(255), CheckUnik_ID VARCHAR(255), issuedBy VARCHAR(255), docNameString VARCHAR(500),
  ChartOfAccNumber VARCHAR(16),
  UNIQUE KEY (CheckUnik_ID)
);

-- Ledgers other parts create: each gets the chart code, whichever file made it first.
ALTER TABLE IF EXISTS tblChecksWritten ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);
ALTER TABLE IF EXISTS tblExpenseForm ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);
ALTER TABLE IF EXISTS tblIncomeAdjustments ADD COLUMN IF NOT EXISTS ChartOfAccNumber VARCHAR(16);
