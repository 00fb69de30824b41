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

CREATE TABLE IF NOT EXISTS tblEmailAppDataLink (
  EmailAppDataLinkID INT AUTO_INCREMENT PRIMARY KEY,
  webKey VARCHAR(255), driverNumber VARCHAR(64), driverEmail VARCHAR(255), mc_number VARCHAR(64),
  companyEmail VARCHAR(255), load_number VARCHAR(64), emailSubject VARCHAR(500), loadURL VARCHAR(1000),
  loadsLoadID VARCHAR(64), dateCreated DATETIME DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY (webKey),
  KEY (mc_number, load_number)
);

CREATE TABLE IF NOT EXISTS tblAutoSentEmailsTexts (
  AutoSentEmailsTextsID INT AUTO_INCREMENT PRIMARY KEY,
  staffID VARCHAR(64), LoadNumber VARCHAR(64), sentTo VARCHAR(255), sentFrom VARCHAR(255), deptName VARCHAR(64),
  deptNumber VARCHAR(16), emailOrText VARCHAR(16), subject VARCHAR(500), bodyMessage TEXT, attachments TEXT,
  MC_Number VARCHAR(64), sentBy VARCHAR(255), timeSent DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (MC_Number, timeSent)
);

CREATE TABLE IF NOT EXISTS tblFMCSA_Training (
  FMCSA_TrainingID INT AUTO_INCREMENT PRIMARY KEY,
  Regulation VARCHAR(255), Question TEXT, Guidance TEXT
);
