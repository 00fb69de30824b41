/*
 * Plain data types nested in CheckWriter. checkToWrite carries every value the PDF constructors
 * read and save_check_data stores; writeThisCheckNow fills it, then sets checkDocument_FullPath
 * once the file exists. pdfTable_And_Location pairs a prebuilt table with the row range and point
 * position passed to WriteSelectedRows for the check stub, and check_print_Input carries a list of
 * those alongside string payment inputs. checkDataDisplay holds display strings only;
 * bankLast5ofAcc and companyID are the only members with logic.
 */
using System.Collections.Generic;

namespace SyneRex.BusinessLogic.writeChecks
{
    public partial class CheckWriter
    {
        #region public class checkDataDisplay

            /// <summary>
            /// Represents the controlled input that the database can handle upon saving to the database
            /// </summary>
            public class checkDataDisplay
            {

                public string Date { get;set; }

                public string Time{ get;set; }

                public string Payee_Name{ get;set; }

                public string Payee_Address{ get;set; }

                public string Driver_Number{ get;set; }

                public string Check_Number{ get;set; }

                public string Description{ get;set; }

                public string Memo{ get;set; }

                public string Pmt_Amount{ get;set; }

                public string Reconciled{ get;set; }

                public string Account_Number{ get;set; }

                public string Pmt_Method{ get;set; }

                public string Other_Ref_Number{ get;set; }

                public string Chart_of_Account { get; set; }

                public string Issued_By { get; set; }

            }

        #endregion

        #region public class checkToWrite

            /// <summary>
            /// Represents the input for the check writer package to generate checks
            /// </summary>
            public class checkToWrite
            {

                /// <summary>
                /// Printed as "VOID AFTER {value} DAYS"; writeThisCheckNow sets 120.
                /// </summary>
                public string voidAfter_Days { get; set; }


                #region company info per checks

                public string CoName { get; set; }

                /// <summary>
                /// Must split into at least three comma parts for the company block.
                /// </summary>
                public string CoAddress { get; set; }

                public string CoPhone { get; set; }

                public string CoLogo { get; set; }

                /// <summary>
                /// Integer changes as width:height:x:y to the company logo box; blank means
                /// 0:0:0:10.
                /// </summary>
                public string CoLogoSettings { get; set; }


                public string CoStatement { get; set; }

                #endregion

                #region Bank Info Per Checks

                public string bankName { get; set; }

                public string bankNameOfficial { get; set; }

                public string bankAddress { get; set; }

                public string bankPhone { get; set; }


                public string bankLineId { get; set; }

                public string bankRoutingNum { get; set; }

                public string bankAccountNum { get; set; }

                /// <summary>
                /// Last five characters of the account number, e.g. "ABCDEFG" gives "CDEFG"; a
                /// shorter or null value throws. Used in the PDF file name.
                /// </summary>
                public string bankLast5ofAcc { get { return bankAccountNum.Substring(bankAccountNum.Length - 5); } }

                public string bankLogo { get; set; }

                /// <summary>
                /// Four colon-separated integers like CoLogoSettings, but with no fallback.
                /// </summary>
                public string bankLogoSettings { get; set; }

                #endregion


                #region Location Calibration

                /// <summary>
                /// Point offsets. adjVertical is added to a 25-point base on nearly every y, and
                /// since PDF y grows upward a positive value raises those items.
                /// </summary>
                public int adjVertical { get; set; }
                /// <summary>
                /// Added to the x of most blocks, but not the coded line, signature, company logo
                /// or footer.
                /// </summary>
                public int adjHoriz { get; set; }
                /// <summary>
                /// Moves only the lower body, from the amount words down to the signature caption
                /// and labels.
                /// </summary>
                public int adjAllOther { get; set; }

                #endregion

                #region Per Check Amount and stuff

                public string memoLine { get; set; }

                /// <summary>
                /// Only the first 17 characters print; must not be null.
                /// </summary>
                public string referenceInfo { get; set; }

                public string orderNumber { get; set; }

                public string checkNumber { get; set; }

                /// <summary>
                /// Parsed with DateTime.Parse and printed as MM/dd/yyyy.
                /// </summary>
                public string checkDate { get; set; }

                public string checkLedgerAcc { get; set; }

                public string checkPayee { get; set; }

                public string checkPayeeAddress { get; set; }

                /// <summary>
                /// Formatted "$ #,##0.00" by writeThisCheckNow; the footer strips its spaces.
                /// </summary>
                public string checkAmount_Figures { get; set; }

                public string checkAmount_Words { get; set; }

                #endregion
                
                #region Signature Addon

                public string signature_1 { get; set; }
                public string signature_1Settings { get; set; }

                public string signature_2 { get; set; }
                public string signature_2Settings { get; set; }

                #endregion

                #region checkStub

                public string checkStub_String { get; set; }

                public List<iTextSharp.text.pdf.PdfPTable> checkStub_Tables { get; set; }

                public List<string> checkStub_Locations { get; set; }

                /// <summary>
                /// Only element 0 is drawn.
                /// </summary>
                public List<pdfTable_And_Location> checkStubTableData { get; set; }

                public string checkStubLogo_Location { get; set; }

                public string check_Design_Selected { get; set; }

                /// <summary>
                /// Joined straight to the file name, so it must end with a separator.
                /// </summary>
                public string checkDocument_FolderPath { get; set; }


                /// <summary>
                /// Set after the PDF is written; save_check_data stores its file name and uploads
                /// it.
                /// </summary>
                public string checkDocument_FullPath { get; set; }

                public string checkPasword { get; set; }

                public string validateCheckWrite_Status { get; set; }

                public string Driver_Or_IDNumber { get; set; }


                #endregion
                
                #region payment method and company

                public string pmtMethod { get; set; }

                /// <summary>
                /// Gets the company identifier.
                /// </summary>
                /// <value>
                /// The company identifier.
                /// </value>
                public string companyID { get {return frmELNEBEX._MC; } }

                #endregion
            }

        #endregion

        #region public class pdfTable_And_Location

            /// <summary>
            /// Represents a pdf table together with the rows to write and the position where they are placed
            /// </summary>
            public class pdfTable_And_Location
            {

                public iTextSharp.text.pdf.PdfPTable tableToPlace { get; set; }

                /// <summary>
                /// Row range handed to WriteSelectedRows; an end of -1 means through the last row.
                /// </summary>
                public int _rowStart { get; set; }

                public int _rowEnd { get; set; }

                /// <summary>
                /// Top-left corner of the table in points from the page's lower-left.
                /// </summary>
                public int _xPosition { get; set; }

                public int _yPosition { get; set; }

            }

        #endregion

        #region public class check_print_Input

        public class check_print_Input
            {


                public string driver_or_ID_number { get; set; }

                public string payee { get; set; }

                public string payeeAddress { get; set; }

                public string payAmount { get; set; }

                public string payLedger { get; set; }

                public string memo { get; set; }

                public string reference { get; set; }

                public string orderNumber { get; set; }

                public List<pdfTable_And_Location> checkStubTables { get; set; }

                public string other_Stub_Data { get; set; }

                public string check_Number { get; set; }
                public string check_Date { get; set; }

                public string bank_account_number { get; set; }

                public string chekPrint_OK_Yes { get; set; }

                public string paymentMethod { get; set; }

            }

        #endregion
    }
}
