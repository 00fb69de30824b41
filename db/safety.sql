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

CREATE TABLE IF NOT EXISTS tblAutoSentEmailsTexts (
  AutoSentEmailsTextsID INT AUTO_INCREMENT PRIMARY KEY,
  staffID VARCHAR(64), LoadNumber VARCHAR(64), sentTo VARCHAR(255), sentFrom VARCHAR(255), deptName VARCHAR(64),
  deptNumber VARCHAR(16), emailOrText VARCHAR(16), subject VARCHAR(500), bodyMessage TEXT, attachments TEXT,
  MC_Number VARCHAR(64), sentBy VARCHAR(255), timeSent DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (MC_Number, timeSent)
);

CREATE TABLE IF NOT EXISTS tblExpensesMain (
  ExpensesMainID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE, Time VARCHAR(32), Card_Number VARCHAR(64), Card_By VARCHAR(64), Driver_Number VARCHAR(64),
  Vendor_Name VARCHAR(255), Vendor_City VARCHAR(255), Vendor_State VARCHAR(64), OtherExp1 VARCHAR(255), MC_Number VARCHAR(64),
  KEY (MC_Number, Date)
);

CREATE TABLE IF NOT EXISTS tblNotes (
  NoteID INT AUTO_INCREMENT PRIMARY KEY,
  NoteText TEXT, LoadNumber VARCHAR(64), MC_Number VARCHAR(64), dateSubmitted DATETIME, Other_ID VARCHAR(64),
  Dept VARCHAR(16), submittedBy VARCHAR(255), forPrint VARCHAR(16),
  KEY (MC_Number, Other_ID)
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
