-- Settlements and checks: the tables the settlement windows, frmAdjustments, frmDriverTruckDeposit,
-- the recurring expenses and CheckWriter read and write. Appended to db/schema.sql.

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
