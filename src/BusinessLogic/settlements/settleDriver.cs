/*
 * Builds a driver settlement in stages. getRecurringExpense first posts any recurring expenses
 * that have come due. getDGV_set or createSettlePdf then read the driver's unsettled loads, income
 * adjustments and expenses, and set a Choose flag on the rows dated inside the period.
 * clickCalculate turns those tables into a fixed-order 21-row summary of available and selected
 * amounts, and createSettlePdf reads it back by row index into PayStub items alongside LoadInfo
 * and ExpenseInfo lists. The settleDriver constructor writes the PDF and, for a finalized
 * statement, records the payment and marks everything as settled.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.companyCarrier;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.DataAccess;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.settlements
{
    /// <summary>
    /// An instance exists only to run the constructor, which writes one statement PDF. The instance
    /// fields hold section tables while it runs, and StatementAddress exposes the file it wrote.
    /// The static members do the data gathering and the arithmetic.
    /// </summary>
    public class settleDriver
    {
        /// <summary>
        /// Section tables that the constructor builds before placing them. Each is reset to null at
        /// the start and at the end of the constructor, so they hold values only during one run.
        /// The company info, driver info, pay stub and loads tables are also handed to the check
        /// writer.
        /// </summary>
        private PdfPTable companyInfo_ttable;
        private PdfPTable driverInfo_ttable;
        private PdfPTable loads_ttable;
        private PdfPTable gross_ttable;
        private PdfPTable expHeder_ttable;
        private PdfPTable expenseItems_ttable;
        private PdfPTable summarySettlement_ttable;
        private PdfPTable payStubDetails_ttable;
        private PdfPTable expensesByCategory_ttable;
        /// <summary>
        /// Chooses which summary rows become pay stub items in createSettlePdf, either "secondOne"
        /// or "firstOne". Any other value leaves both row lists empty, so the pay stub gets no
        /// items. Because the field is static, a change affects every later statement in the
        /// process.
        /// </summary>
        public static string driverSettlementTemplate = "secondOne";
        /// <summary>
        /// Set by the constructor to the temp PDF path right after the folder is taken from that
        /// path. It stays empty if the constructor fails before that point.
        /// </summary>
        private string statementAddress = "";
        public string StatementAddress {
            get {
                return statementAddress;
            }
        }
        /// <summary>
        /// Creates a table locked at 580 points wide with relative column widths. Width arrays
        /// exist here only for 10 columns and for 8 columns, and SetWidths expects one width per
        /// column. In the 10-column case the widths add up to 46, so the first column gets 4/46 of
        /// 580, about 50.4 points.
        /// </summary>
        public static PdfPTable driverSettleTable (int colCount)
        {
            PdfPTable ttable = new PdfPTable(colCount);
            ttable.TotalWidth = 580;
            ttable.LockedWidth = true;
            float[] widths = new float[] { 4f, 5f, 8f, 2f, 8f, 3f, 4f, 4f, 4f, 4f };
            // Percent pay plans use 8 columns. This array adds up to 43, so each of the two
            // address columns gets 10/43 of the width, about 134.9 points.
            if (colCount == 8) { widths = new float[] { 6f, 5f, 10f, 10f, 3f, 3f, 3f, 3f }; }
            ttable.SetWidths(widths);
            ttable.SpacingBefore = 5f;
            ttable.SpacingAfter = 5f;

            return ttable;
        }
        /// <summary>
        /// Same layout as above, but the caller supplies the relative widths, and their count must
        /// match colCount. The constructor uses this overload for the loads table.
        /// </summary>
        public static PdfPTable driverSettleTable(int colCount, float[] columnWidths)
        {
            PdfPTable ttable = new PdfPTable(colCount) { TotalWidth = 580, LockedWidth = true };
            ttable.SetWidths(columnWidths);
            ttable.SpacingBefore = 5f;
            ttable.SpacingAfter = 5f;
            return ttable;
        }
        /// <summary>
        /// Builds a one-cell footer table. The constructor writes it at a fixed spot near the
        /// bottom of the page with WriteSelectedRows, so it sits outside the flowing content.
        /// </summary>
        private PdfPTable bottomCaption ()
        {
            string caption = string.Format("Powered by TalneVik");

            PdfPTable captionTable = new PdfPTable(1);
            captionTable.TotalWidth = 540;
            captionTable.LockedWidth = true;

            PdfPCell captionCell = new PdfPCell(new Phrase(caption, new Font(Font.HELVETICA, 7, Font.ITALIC, iTextSharp.text.BaseColor.Black)));
            captionCell.BackgroundColor = iTextSharp.text.BaseColor.White;
            captionCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            // A white border on a white background keeps the cell outline from showing.
            captionCell.BorderColor = new BaseColor(255, 255, 255);
            captionTable.AddCell(captionCell);

            return captionTable;
        }

        /// <summary>
        /// Per-driver result returned by createSettlePdf and collected by settleDriverMulti. In
        /// this file only driver_number, statementPath and the two period dates are filled, and the
        /// money fields keep their default of zero.
        /// </summary>
        public class settlementList
        {
            public string driver_number { get; set; }
            public string statementPath { get; set; }
            public DateTime statementDate { get; set; }
            public DateTime statementStartDate { get; set; }
            public DateTime statementEndDate { get; set; }
            public double Gross { get; set; }
            public double CarrierPortion { get; set; }
            public double fuel { get; set; }
            public double def { get; set; }
            public double insurance { get; set; }
            public double eld { get; set; }
            public double advances { get; set; }
            public double refunds { get; set; }
            public double other { get; set; }
            public double net_payable { get; set; }
        }
        /// <summary>
        /// Carries company details and statement settings from createSettlePdf into the
        /// constructor. Every field is text. The two period dates are later run through
        /// DateTime.Parse and statementNumber through double.Parse, so each must parse or the
        /// constructor fails.
        /// </summary>
        public class companyAndStatementInfo
        {
            public string companyName { get; set; }
            public string companyAddress { get; set; }
            public string companyCity { get; set; }
            public string companyState { get; set; }
            public string companyZip { get; set; }
            public string companyPhone { get; set; }
            public string companyEmail { get; set; }
            public string companyLogo { get; set; }
            public string reviewStamp { get; set; }
            public string approvedStamp { get; set; }
            public string statementStartDate { get; set; }
            public string statementEndDate { get; set; }
            /// <summary>
            /// The constructor records the payment when this text contains "finalize" in any case.
            /// Only the exact value "Finalized" stamps the statement as approved, files it, and
            /// marks loads and expenses as settled.
            /// </summary>
            public string statePreviewOrEmailOrFinalize { get; set; }
            public string statementNumber { get; set; }
            public string statementAddress { get; set; }
            public string statementTempAddress { get; set; }
        }
        /// <summary>
        /// Driver details printed on the statement and used for the payment. payPercent is a
        /// fraction used as a multiplier, so 1 means the driver keeps the whole share. Whether
        /// driverPayPlan contains "percent" or "mile" decides the layout of the loads table.
        /// </summary>
        public class driverInfo
        {
            public string dNumber { get; set; }
            public string dName { get; set; }
            public string dEmailAddress { get; set; }
            public string truckNumber { get; set; }
            public string trailerNumber { get; set; }
            public List<string> notes { get; set; }
            public string driverPayPlan { get; set; }
            public double payPercent { get; set; }
            public double milesEmpty { get; set; }
            public double milesLoaded { get; set; }
            public double milesEmptyRate { get; set; }
            public double milesLoadedRate { get; set; }
            public double milesEmptyFree { get; set; }
            public string dHomeAddress { get; set; }
            public string DBA_Name { get; set; }

        }
        /// <summary>
        /// One selected load or income adjustment as shown on the statement. For adjustments,
        /// createSettlePdf sets Load_ID to the tblIncomeAdjustments row ID and loadDescription to
        /// its ledger account. The finalize step relies on both to update the right table.
        /// </summary>
        public class LoadInfo
        {
            public string Load_ID { get; set; }
            public string LoadNumber { get; set; }
            public string datePickUp { get; set; }
            public string dateDelivery { get; set; }
            public string addressPickUp { get; set; }
            public string addressDelivery { get; set; }
            public string brokerName { get; set; }
            public string loadDescription { get; set; }
            public double amountLoad { get; set; }
            public double amountDetention { get; set; }
            public double amountTONU { get; set; }
            public double amountOther { get; set; }
            public string amountOtherTitle { get; set; }
            /// <summary>
            /// Only the load amount and TONU count toward percent pay; detention and other are
            /// carried but left out. Example: a 1500 load plus 250 TONU, with 100 detention, gives
            /// 1750.
            /// </summary>
            public double amountLoadTotal
            {
                get
                {
                    return amountLoad + amountTONU;
                }
            }
            public string driverPayPlan { get; set; }
            public double dispatchPercent { get; set; }
            public double driverPayPercent { get; set; }
            /// <summary>
            /// Uses the load's dispatch percent, not driverPayPercent: the driver gets what the
            /// dispatch cut leaves, rounded to cents. Example: 1750 × (1 − 0.15) = 1487.50.
            /// </summary>
            public double driverPayableByPercent { get { return Math.Round(amountLoadTotal * (1 - dispatchPercent), 2); } }
            public double milesEmpty { get; set; }
            public double milesLoaded { get; set; }
            public double milesEmptyRate { get; set; }
            public double milesLoadedRate { get; set; }
            public double milesEmptyFree { get; set; }
            public double driverPayableByMiles
            {
                get
                {
                    // Empty miles beyond the free allowance are paid at the empty rate, and a
                    // negative difference is clamped to zero. All loaded miles are paid. Example:
                    // 80 empty miles with 50 free at 0.50 gives 15, plus 500 loaded miles at 1.20
                    // gives 600, for a total of 615.00.
                    double driverPayableByMiles_empty = (milesEmpty - milesEmptyFree < 0 ? 0 : milesEmpty - milesEmptyFree) * milesEmptyRate;
                    double driverPayableByMiles_loaded = milesLoaded * milesLoadedRate;
                    return Math.Round(driverPayableByMiles_empty + driverPayableByMiles_loaded, 2);
                }
            }
            /// <summary>
            /// Both formatted values use a "$ " prefix, thousands separators and two decimals, so
            /// 1487.5 becomes "$ 1,487.50".
            /// </summary>
            public string driverPayableByMilesFormatted { get { return driverPayableByMiles.ToString("$ #,##0.00"); } }

            public string driverPayableByPercentFormatted { get { return driverPayableByPercent.ToString("$ #,##0.00"); } }
        }
        /// <summary>
        /// One selected expense as printed. The two defaults matter. fuelCardNum starts empty so
        /// fuelCardNumDisplay always has text to work on. driverAndOwnerShareThisExpense starts
        /// true, so every expense goes into the detail table unless it is set otherwise.
        /// </summary>
        public class ExpenseInfo
        {
            public string expense_ID { get; set; }
            public string dateExpense { get; set; }
            public string fuelCardNum { get; set; } = "";
            public string fuelCardNumDisplay
            {
                get
                {
                    string rtKrt = fuelCardNum;
                    // Null or blank card numbers become empty. Longer numbers are cut to their
                    // last five characters, so "1234567890" shows as "67890" while "1234" is kept
                    // as it is.
                    if (string.IsNullOrWhiteSpace(rtKrt)) { rtKrt = ""; }
                    if (rtKrt.Length > 5) { rtKrt = rtKrt.Substring(rtKrt.Length - 5, 5); }
                    return rtKrt;
                }
            }
            public double amountExpense { get; set; }
            public double amountExpenseRefundable { get; set; }
            public string ledgerExpense { get; set; }
            public string locationExpense { get; set; }
            public string vendorExpense { get; set; }
            public bool driverAndOwnerShareThisExpense { get; set; } = true;
            public string descriptionExpense
            {
                get
                {
                    // Joins ledger, vendor and location, adding vendor and location only when each
                    // differs from the empty string. Example: "Fuel", "V1", "L1" gives "Fuel: V1,
                    // L1", and an empty vendor gives "Fuel: L1". A null vendor is not equal to the
                    // empty string, so it still adds its separator. The constructor matches fuel
                    // and advance phrases against this text.
                    return ledgerExpense + ":" + (vendorExpense != "" ? " " + vendorExpense + "," : "") + (locationExpense != "" ? " " + locationExpense : "");
                }
            }
            public string amountExpenseFormatted { get { return amountExpense.ToString("$ #,##0.00"); } }
            public string amountExpenseRefundableFormatted { get { return amountExpenseRefundable.ToString("$ #,##0.00"); } }

            /// <summary>
            /// Lets the constructor color rows by chart of account code before it falls back to
            /// matching the description text.
            /// </summary>
            public string chart_of_acc_code { get; set; }
        }
        /// <summary>
        /// Category definitions rebuilt on every clickCalculate call and passed on to
        /// getExpenseData. Because the list is static, all callers share it and it holds whatever
        /// the last calculation set. It is empty until the first call.
        /// </summary>
        public  static List<settlementCategoryData> _selectCategoryFromThisList = new List<settlementCategoryData>();
        /// <summary>
        /// A summary category. An expense belongs to it when its chart of account code is in
        /// searchCode, or, when the code is blank, when its type text contains searchPhrase.
        /// </summary>
        public class settlementCategoryData
        {
            public string categoryName { get; set; }
            public string searchPhrase { get; set; }
            public List<string> searchCode { get; set; }
        }
        /// <summary>
        /// One line of the printed pay stub. The constructor finds totals by searching titles for
        /// phrases such as "GROSS PAYABLE", "INCOME OVER EXPENSES" and "NET SETTLEMENT", so the
        /// title text decides which totals an item feeds.
        /// </summary>
        public class PayStub
        {
            public string itemTitle { get; set; }
            public double itemValue { get; set; }
        }
        /// <summary>
        /// One column of the optional by-category table in the constructor; the title is printed
        /// after "Total ".
        /// </summary>
        public class expensesByCategory
        {
            public string itemTitle { get; set; }
            public double itemValue { get; set; }
        }

        /// <summary>
        /// Posts recurring expenses that came due since their last posting into tblExpenseForm and
        /// returns all of the driver's recurring expense rows. A date is skipped when a matching
        /// expense already exists from lastSettlementDateSrc on. An expense's LastPostingUpdate
        /// moves forward only when something was queued for it. Both settlement paths call this
        /// before reading expenses, so new rows appear in the same run.
        /// </summary>
        public static DataTable getRecurringExpense (string driverNum, string lastSettlementDateSrc)
        {
            List<string> arrayOfExpenses = new List<string>();
            // INSERT IGNORE turns a duplicate-key error into a skipped row instead of a failure.
            // The values list built later must follow this parameter order exactly.
            string insertRecurringExpense = "INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID,dExpenseDate,dSelectExpenseType,dExpenseAmount,dExpenseAmountRefundable,dExpenseFor,dExpenseLocation,MC_Number,expKey,SettleDocNameString,ChartOfAccNumber) VALUES(@EntryID,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@ChartOfAccNumber)";
            // The names come from one string split on commas, so their order matches the VALUES
            // clause above.
            List<string> recurringParameterNames = "@EntryID,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@ChartOfAccNumber".Split(',').ToList();
            List<List<object>> recurringParameterValues = new List<List<object>>();
            // A shared "today" string cached on frmELNEBEX. When it is empty it is filled below
            // and then reused by later calls in the process.
            string nowTime = frmELNEBEX._now_CST_fromDB;
            //update the expenses that the end date is not set but drier hase or set an end date for
            string updateThatHasEnd = "UPDATE tblRecurringExpenses SET tblRecurringExpenses.EndDate = (SELECT tblDrivers.EndDate FROM tblDrivers WHERE tblDrivers.MC_Number = '"+frmELNEBEX._MC+"' AND DriverNumber = '"+driverNum+"' AND LENGTH(tblDrivers.EndDate) > 5) WHERE tblRecurringExpenses.MC_Number = '"+frmELNEBEX._MC+"' AND tblRecurringExpenses.DriverID = '"+driverNum+"'";
            //update the expenses that end date is set and that is to longer than the ownsers end date
            string updateThatEndSoonerThatExpEndDate = "UPDATE tblRecurringExpenses SET tblRecurringExpenses.EndDate = (SELECT tblDrivers.EndDate FROM tblDrivers WHERE tblDrivers.MC_Number = '"+frmELNEBEX._MC+"' AND tblDrivers.DriverNumber = tblRecurringExpenses.DriverID AND LENGTH(tblDrivers.EndDate) > 5 LIMIT 1) WHERE tblRecurringExpenses.MC_Number = '"+frmELNEBEX._MC+"' AND tblRecurringExpenses.DriverID IN(SELECT tblDrivers.DriverNumber FROM tblDrivers WHERE tblDrivers.MC_Number = '"+frmELNEBEX._MC+"' AND LENGTH(tblDrivers.EndDate) > 5) AND tblRecurringExpenses.EndDate >= (SELECT tblDrivers.EndDate FROM tblDrivers WHERE tblDrivers.MC_Number = '"+frmELNEBEX._MC+"' AND tblDrivers.DriverNumber = tblRecurringExpenses.DriverID AND LENGTH(tblDrivers.EndDate) > 5 LIMIT 1)";
            //process as expense
            string lastSettlementDate = DateTime.Parse(lastSettlementDateSrc).ToString("yyyy-MM-dd");
            //get recuring epsanses from DB
            string dataSource = "SELECT * FROM tblRecurringExpenses WHERE MC_Number = '"+frmELNEBEX._MC+"'  AND DriverID = '"+driverNum+"'  AND StartDate <= CURDATE() AND EndDate >= CURDATE()";
            string expenseAlreadyTaken = "SELECT *, CURDATE() AS this_day FROM tblExpenseForm WHERE MC_Number = '" + frmELNEBEX._MC + "' AND DriverID = '" + driverNum + "' AND dExpenseDate >= '" + lastSettlementDate+"'";
            // Runs before the recurring rows are read. For drivers whose EndDate text is longer
            // than five characters, any expense ending on or after that date is cut back to it, so
            // nothing posts past the driver's last day.
            updateData.updateQRY(updateThatEndSoonerThatExpEndDate);
            // All of the driver's recurring rows, active or not, sorted by type; this is what the
            // method returns.
            DataTable expensesSourse = SyneRex.DataAccess.getData.get_dt("SELECT * FROM tblRecurringExpenses WHERE MC_Number = '" + frmELNEBEX._MC + "'  AND DriverID = '" + driverNum + "' ORDER BY dSelectExpenseType ASC");
            // Expenses already on file from the period start on. They are used below to avoid
            // posting the same item twice, and their this_day column carries the database's
            // current date.
            DataTable expenseAlreadyTakenSourse = SyneRex.DataAccess.getData.get_dt(expenseAlreadyTaken);
            // When no date is cached yet, takes the database date from the first already-posted
            // row, or the UTC date when there are none, and stores it for later calls.
            if (string.IsNullOrWhiteSpace(nowTime))
            {
                if (expenseAlreadyTakenSourse.Rows.Count > 0)
                {
                    frmELNEBEX._now_CST_fromDB = DateTime.Parse(expenseAlreadyTakenSourse.Rows[0]["this_day"].ToString()).ToString("yyyy-MM-dd");
                }
                else
                {
                    frmELNEBEX._now_CST_fromDB = DateTime.UtcNow.ToString("yyyy-MM-dd");
                }
            }
            nowTime = frmELNEBEX._now_CST_fromDB;
            // Keeps only recurring rows whose start and end dates enclose today's date, in
            // expense-type order.
            DataTable dtExpenses2 = new DataView(expensesSourse, "StartDate <= '" + nowTime + "' AND EndDate >= '" + nowTime + "'", "dSelectExpenseType ASC", DataViewRowState.CurrentRows).ToTable();
            DateTime lastSettlementDate2 = DateTime.Parse(lastSettlementDate);
            DateTime nowTime2 = DateTime.UtcNow;
            double numOfDays = nowTime2.Subtract(lastSettlementDate2).TotalDays;
            foreach (DataRow exp in dtExpenses2.AsEnumerable())
            {
                var expDueDate = exp["DueDate"].ToString();
                var expSelectExpenseType = exp["dSelectExpenseType"].ToString();
                var expdExpenseFor = exp["dExpenseFor"].ToString();
                var expdExpenseLocation = exp["dExpenseLocation"].ToString();
                var expdExpenseAmount = exp["dExpenseAmount"].ToString();
                var expdExpenseAmountRefundable = exp["dExpenseAmountRefundable"].ToString();
                var expFrequency = exp["ExpenseFrequency"].ToString();
                var expChartOfAccNumber = exp["ChartOfAccNumber"].ToString();
                var expEntryID = exp["EntryID"].ToString();
                // StartDate, EndDate and later LastPostingUpdate must parse as dates. A bad value
                // throws and stops the whole posting, including rows already queued.
                DateTime expEndDate = DateTime.Parse(exp["EndDate"].ToString());
                DateTime expStartDate = DateTime.Parse(exp["StartDate"].ToString());
                var expWeeklyExpenseDay = exp["ExpenseWeekDay"].ToString();
                // Blank amounts and a blank due day become 0. Vendor and location are uppercased,
                // which is also the form used in the duplicate check below.
                SyneRex.BusinessLogic.Expenses.expensesDriver expense = new SyneRex.BusinessLogic.Expenses.expensesDriver()
                {
                    expStartDate = expStartDate,
                    expEndDate = expEndDate,
                    ExpTitle = expSelectExpenseType,
                    ExpCode = expChartOfAccNumber,
                    ExpAmount = double.Parse(string.IsNullOrWhiteSpace(expdExpenseAmount) ? "0" : expdExpenseAmount),
                    ExpRefundableAmount = double.Parse(string.IsNullOrWhiteSpace(expdExpenseAmountRefundable) ? "0" : expdExpenseAmountRefundable),
                    ExpVendor = expdExpenseFor.ToUpper(),
                    ExpVendorAddress = expdExpenseLocation.ToUpper(),
                    ExpOwner = driverNum,
                    ExpOwnerDepartment = "Driver Expense",
                    expFrequency = expFrequency,
                    expDueDate = int.Parse(string.IsNullOrWhiteSpace(expDueDate) ? "0" : expDueDate),
                    expWeeklyExpenseDay = expWeeklyExpenseDay
                };
                List<string> dateListtToPost = new List<string>();
                // today is the cached date, while LastPostingUpdate is the moment of the last
                // posting. Both are parsed as DateTime, so a stored time of day carries into each
                // candidate date. Nothing posts when the last posting is later than today.
                DateTime today = DateTime.Parse(nowTime);
                DateTime lastPostedDate = DateTime.Parse(exp["LastPostingUpdate"].ToString());
                int todayDue = int.Parse(string.IsNullOrWhiteSpace(expDueDate) ? "0" : expDueDate);
                //if todays date is equal or greater than the last posting date
                if (today >= lastPostedDate)
                {
                    //too much back date and takes along time to account for businesses that do not truck daily
                    DateTime getThisEndDate = today > expense.expEndDate ? expense.expEndDate : today;
                    //subtracting today from the last posted gets how many times to loop
                    int loopThroughThis = (getThisEndDate - lastPostedDate).Days;
                    //if this value is negative, it slipped through the above code
                    //skip this expense and proceed
                    if (loopThroughThis < 0) { continue; }
                    //otherwise add the date to the list of expense to add to the driver's list of expenses
                    for (int l = 0; l <= loopThroughThis; l++)
                    {
                        //get the day of that this recurring item is scheduled for. It may not necessarily be today as we are checking
                        //if one was missed to back date them at settlement or everytime the form loads
                        DateTime thisDate = lastPostedDate.AddDays(l);
                        //weekly moves by day of week
                        //if it is not today, it can not pass so skip to next day
                        if (thisDate.DayOfWeek.ToString() == expense.expWeeklyExpenseDay && expense.expFrequency == "Weekly")
                        {
                            // Weekly matching compares the day's enum name, such as "Monday", with
                            // ExpenseWeekDay exactly. Example: last posted on a Monday with today
                            // the next Monday gives 7 days, so the loop checks 8 days and both
                            // Mondays match. The first Monday is dropped below if it is already on
                            // file.
                            dateListtToPost.Add(thisDate.ToString("yyyy-MM-dd"));
                        }
                        //monthly moves by day of the month
                        //if it is not today, it can not pass so skip to next day
                        else if (thisDate.Day == expense.expDueDate && expense.expFrequency == "Monthly")
                        {
                            // Monthly matching needs the day of the month to equal DueDate. A
                            // DueDate of 0, or of 31 in a shorter month, never matches, and that
                            // month posts nothing.
                            dateListtToPost.Add(thisDate.ToString("yyyy-MM-dd"));
                        }
                    }
                }
                if (dateListtToPost.Count > 0)
                {
                    //date list is generated on load of loads or settlement loads
                    //add the dates found to the list that the item will be posted as an expense on that day
                    foreach (string tosDate in dateListtToPost)
                    {
                        // Each matched date is rechecked against expenses already on file before
                        // it is queued.
                        DateTime driversExpenseDate = DateTime.Parse(tosDate);
                        string dateString = driversExpenseDate.ToString("yyyy-MM-dd");
                        //check if what i am going to add might have already been added
                        int alreadyAdded = expenseAlreadyTakenSourse.Select("dExpenseDate = '" + dateString + "' AND dSelectExpenseType = '" + expense.ExpTitle.Replace("'","''") + "' AND dExpenseFor = '" + expense.ExpVendor.Replace("'","''") + "' AND dExpenseAmount = '" + SyneRex.BusinessLogic.formats.format.moneyFormat_to_db(expense.ExpAmount.ToString()) + "'").Count();
                        if (alreadyAdded < 1)
                        {
                            expense.expStartDate = driversExpenseDate;//use new dateString for any adjusted expense date
                            // Values follow recurringParameterNames in order. SettleDocNameString
                            // is null, so the row counts as unsettled and shows up in the expense
                            // queries that look for SettleDocNameString IS NULL.
                            List<object> nValues = new List<object>() { null, Convert.ToString(expense.ExpOwner), Convert.ToString(expense.expStartDate_toDB), Convert.ToString(expense.ExpTitle), expense.ExpAmount.ToString(), expense.ExpRefundableAmount.ToString(), Convert.ToString(expense.ExpVendor), Convert.ToString(expense.ExpVendorAddress), Convert.ToString(frmELNEBEX._MC), Convert.ToString(expense.expKey_toDB), null, Convert.ToString(expense.ExpCode_toDB) };
                            //to update time of last post
                            string updateLastPostingUpdate = "UPDATE tblRecurringExpenses SET LastPostingUpdate = '" + nowTime2.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE EntryID = '" + expEntryID + "' AND MC_Number = '" + frmELNEBEX._MC + "'";
                            recurringParameterValues.Add(nValues);
                            // The posting-time update is the same text for every date of one
                            // expense, so it is added only once. It records the UTC time of this
                            // run, not the dates that were posted.
                            if (!arrayOfExpenses.Contains(updateLastPostingUpdate)) { arrayOfExpenses.Add(updateLastPostingUpdate); }
                        }
                    }
                }
            }
            //flush records to database
            foreach (List<object> nValues in recurringParameterValues)
            {
                // Each queued row is inserted through its own parameterized call.
                updateData.update_with_Parameters(insertRecurringExpense, recurringParameterNames, nValues, null, null);
            }
            if (arrayOfExpenses.Count > 0)
            {
                // All posting-time updates run as one semicolon-joined batch after the inserts. An
                // expense that matched no date keeps its old LastPostingUpdate, so the same range
                // is checked again next time.
                updateData.updateQRY(string.Join(";", arrayOfExpenses.ToArray()));
            }
            // Returns every recurring row of the driver, not only the active or posted ones.
            return expensesSourse;
        }
        /// <summary>
        /// Prepares the driver's unsettled loads and expenses for a settlement. It finds the
        /// period, posts due recurring expenses, reads the rows, adds the Choose, Driver_Only and
        /// Owner_Only columns, checks rows dated inside the period and runs clickCalculate on the
        /// result.
        /// </summary>
        public static void getDGV_set (string MC, string driverNumber)
        {
            DataTable outputTable = new DataTable();
            outputTable.Columns.Add("Headers", typeof(string));
            outputTable.Columns.Add("Values", typeof(double));
            outputTable.Columns.Add("ValuesSelected", typeof(double));
            //get driver's document table
            DataTable docFromDb = SyneRex.DataAccess.getData.get_dt("SELECT Doc_Date,Doc_Title,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + MC + "' AND OtherIDNumber = '" + driverNumber + "' AND Doc_Dept = '1007' ORDER BY Doc_Date DESC");
            DataTable docFromDb2 = docFromDb;
            // The period starts on the first day of the previous month unless a statement document
            // exists. Example: a run on the 15th gives the 1st of the month before. The end is
            // always yesterday.
            string firstDayOfLastMonthCST = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01");
            string yesterdayCST = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            DateTime tryDate;
            // The newest document date in department 1007 becomes the start when it parses and
            // falls within the last ten years. Rows are sorted newest first, so row 0 is the
            // newest.
            if (docFromDb2.Rows.Count > 0 && DateTime.TryParse(docFromDb2.Rows[0]["Doc_Date"].ToString(), out tryDate) && tryDate > DateTime.Today.AddYears(-10))
            {
                firstDayOfLastMonthCST = tryDate.ToString("yyyy-MM-dd");
            }
            // Runs before the expense query below so that recurring items posted now are read with
            // the rest.
            getRecurringExpense(driverNumber, firstDayOfLastMonthCST);
            //Loads
            string loadsQryAdjustment = "SELECT CONCAT_WS(' - ',LoadDate,LoadLastStopDate) AS LoadDate,LoadNumber,LoadBroker,Stop1,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles,(SELECT LedgerAcc FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS Type,LoadDriver1,(SELECT Amount FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS Load_Amount,LoadDispatchPercent,((SELECT Amount FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) * (1 - LoadDispatchPercent)) AS Payable FROM tblLoads1 WHERE LoadThisCo = '" + MC + "' AND LoadDriver1 = '" + driverNumber + "' AND LoadNumber IN(SELECT LoadNumber FROM tblIncomeAdjustments WHERE MC_Number = tblLoads1.LoadThisCo AND StaffID = '" + driverNumber + "' AND NOT(Amount) = 0 AND AmountPaid = 0)";
            // A delivered load must carry the BOL and rate confirmation flags, must not be
            // cancelled, and must not yet have a driver-1 settlement address. Each such load gets
            // the Type "Delivered".
            string loadsQry = "SELECT CONCAT_WS(' - ',LoadDate,LoadLastStopDate) AS LoadDate,LoadNumber,LoadBroker,Stop1,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles,'Delivered' AS Type,LoadDriver1,LoadAmount,LoadDispatchPercent,(LoadAmount * (1 - LoadDispatchPercent)) AS Payable FROM tblLoads1 WHERE LoadThisCo = '" + MC + "' AND LoadDriver1 = '" + driverNumber + "' AND LoadDriver1SettleAddress IS NULL AND BOL = 'BOL' AND RateConfirmation = 'Confirmation' AND Cancelled IS NULL";
            // UNION takes its column names from the first SELECT, so adjustment amounts land under
            // LoadAmount and their ledger account appears as Type. Both selects must keep the same
            // column count and order. The ORDER BY applies to the combined rows.
            loadsQry = loadsQry + " UNION " + loadsQryAdjustment + " ORDER BY LoadDate ASC";
            DataTable loads = SyneRex.DataAccess.getData.get_dt(loadsQry);
            // Reads only expenses not yet tied to a settlement document and dated up to today. The
            // finalize step sets SettleDocNameString, which drops them from this query afterwards.
            string expensesQry = "SELECT EntryID,dExpenseDate,TruckNumber AS Card_Number,dSelectExpenseType,dExpenseFor,dExpenseAmount,IFNULL(dExpenseAmountRefundable,0) AS dExpenseAmountRefundable,dExpenseLocation,ChartOfAccNumber,expKey FROM tblExpenseForm WHERE MC_Number = '" + MC + "' AND DriverID = '" + driverNumber + "' AND SettleDocNameString IS NULL AND dExpenseDate <= CURDATE() ORDER BY dExpenseDate ASC";
            DataTable expenses = SyneRex.DataAccess.getData.get_dt(expensesQry);
            //FUEL CARDS
            string qryFCard = "SELECT Card_Number,Card_By FROM tblFuelCardsAssigned WHERE MC_Number = '" + MC + "' AND DriverNumber = '" + driverNumber + "' AND DateRemoved IS NULL ORDER BY FuelCardsAssignedID ASC";
            DataTable dtFCards = SyneRex.DataAccess.getData.get_dt(qryFCard);
            // A failed read stops here, before any column is added or anything is calculated.
            if (loads == null || expenses == null || docFromDb == null || dtFCards == null) { return; }
            // Choose is moved to position 0 in both tables, and clickCalculate selects rows by it.
            loads.Columns.Add("Choose", typeof(bool));
            expenses.Columns.Add("Choose", typeof(bool));
            loads.Columns["Choose"].SetOrdinal(0);
            expenses.Columns["Choose"].SetOrdinal(0);
            //add refundable and payable 
            expenses.Columns.Add("Driver_Only", typeof(bool));
            // Driver_Only and Owner_Only start as DBNull. clickCalculate treats DBNull as false,
            // so by default every expense is shared between driver and owner.
            expenses.Columns.Add("Owner_Only", typeof(bool));
            expenses.Columns["Driver_Only"].SetOrdinal(1);
            expenses.Columns["Owner_Only"].SetOrdinal(2);
            DateTime lastSettlementDate = DateTime.Parse(firstDayOfLastMonthCST);
            DateTime todayIs = DateTime.Parse(yesterdayCST);
            foreach (DataRow r in loads.Rows)
            {
                // LoadDate reads "pickup - last stop". The text before the first space is the
                // pickup date, and it decides whether the row is included.
                DateTime date = DateTime.Parse(r["LoadDate"].ToString().Split(' ')[0].Trim());
                // Rows dated from the period start through yesterday, both ends included, start
                // checked; all other rows start unchecked.
                if (date >= lastSettlementDate && date <= todayIs)
                {
                    r["Choose"] = "True";
                }
                else
                {
                    r["Choose"] = "False";
                }
            }
            foreach (DataRow r in expenses.Rows)
            {
                DateTime date = DateTime.Parse(r["dExpenseDate"].ToString().Split(' ')[0].Trim());
                if (date >= lastSettlementDate && date <= todayIs)
                {
                    r["Choose"] = "True";
                }
                else
                {
                    r["Choose"] = "False";
                }
            }
            clickCalculate(driverNumber, loads, expenses);
        }
        /// <summary>
        /// Builds the summary for one driver from loads and expenses tables that already carry
        /// Choose, Driver_Only and Owner_Only. Each row holds an available amount over all given
        /// rows and a selected amount over the checked rows. createSettlePdf reads the rows back by
        /// index, from 0 (gross amount) to 20 (driver net settlement), so adding or reordering rows
        /// changes what the pay stub shows.
        /// </summary>
        public static DataTable clickCalculate (string driverSelectedForSettlement, DataTable dtLoadsSource, DataTable dtExpensesSource)
        {
            List<string> advanceDept = "310,311".Split(',').ToList();
            // Each category pairs a lowercase search phrase with chart of account codes.
            // getExpenseData uses the codes when a row has one and the phrase otherwise.
            settleDriver.settlementCategoryData _Fuel = new settleDriver.settlementCategoryData()
            {
                categoryName = "Fuel",
                searchPhrase = "fuel",
                searchCode = "401,501".Split(',').ToList()
            };
            // The trailing space in "def " keeps words that only start with those letters from
            // matching. Example: "DEF - Truck" matches, while "default" does not.
            settleDriver.settlementCategoryData _DEF = new settleDriver.settlementCategoryData()
            {
                categoryName = "DEF",
                searchPhrase = "def ",
                searchCode = "414".Split(',').ToList()
            };
            settleDriver.settlementCategoryData _Insurance = new settleDriver.settlementCategoryData()
            {
                categoryName = "Insurance",
                searchPhrase = "insurance",
                searchCode = "303,406,407,415,416,506,507,514,515".Split(',').ToList()
            };
            settleDriver.settlementCategoryData _ELD = new settleDriver.settlementCategoryData()
            {
                categoryName = "ELD",
                searchPhrase = "eld",
                searchCode = "305".Split(',').ToList()
            };
            settleDriver.settlementCategoryData _Transaction_Fee = new settleDriver.settlementCategoryData()
            {
                categoryName = "Transaction Fee",
                searchPhrase = "transaction fee",
                searchCode = "211,212,213,214".Split(',').ToList()
            };
            settleDriver.settlementCategoryData _Advance = new settleDriver.settlementCategoryData()
            {
                categoryName = "Advance",
                searchPhrase = "advance",
                searchCode = "310,311".Split(',').ToList()
            };
            // Replaces the shared static list on every call.
            _selectCategoryFromThisList = new List<settlementCategoryData>() { _Fuel, _DEF, _Insurance, _ELD, _Transaction_Fee, _Advance };
            DataTable outputTable = new DataTable();
            outputTable.Columns.Add("Headers", typeof(string));
            outputTable.Columns.Add("Values", typeof(double));
            outputTable.Columns.Add("ValuesSelected", typeof(double));
            settlementSummary settlementSummaryOutput = new settlementSummary();
            // Stays 1 when the driver row is missing, so the driver keeps the full share. When the
            // row exists but DriverPayPercent is blank or not a number, TryParse writes 0 and the
            // owner gets the full share.
            double driver1_percent = 1;
            //for splits
            string driver1 = driverSelectedForSettlement;

            //get owner driver
            DataTable dtDrivers = DataAccess.getData.get_dt("SELECT DriverPayPercent FROM tblDrivers WHERE MC_Number = '" + frmELNEBEX._MC + "' AND DriverNumber = '" + driver1 + "' LIMIT 1");
            if (dtDrivers.Rows.Count > 0)
            {
                double.TryParse(dtDrivers.Rows[0]["DriverPayPercent"].ToString(), out driver1_percent);
            }
            settlementSummaryOutput.driver1_share = driver1_percent;
            // The owner share is the remainder. Example: a driver share of 0.7 gives owner1_share
            // 0.3.
            settlementSummaryOutput.owner1_share = (1 - driver1_percent);
            DataTable dtLoads = dtLoadsSource;
            // Shared expenses are those flagged neither driver-only nor owner-only, and a DBNull
            // flag counts as not set. All category totals below work on these shared rows.
            DataTable dtExpenses = new DataView(dtExpensesSource, "(Driver_Only IS NULL OR Driver_Only = False) AND (Owner_Only IS NULL OR Owner_Only = False)", "", DataViewRowState.CurrentRows).ToTable();
            // Checked loads only, including both delivered rows and adjustments.
            DataTable dtLoadsSelected = new DataView(dtLoads, "Choose = 'True'", "", DataViewRowState.CurrentRows).ToTable();
            DataTable dtExpensesSelected = new DataView(dtExpenses, "Choose = True AND (Driver_Only IS NULL OR Driver_Only = False) AND (Owner_Only IS NULL OR Owner_Only = False)", "", DataViewRowState.CurrentRows).ToTable();
            // Driver-only and owner-only expenses are summed separately, over all rows and over
            // checked rows. They are applied to one party's net below instead of to the shared
            // pool.
            DataTable dtExpensesSelectedDriverOnly = new DataView(dtExpensesSource, "Driver_Only = 'True'", "", DataViewRowState.CurrentRows).ToTable();
            DataTable dtExpensesSelectedOwnerOnly = new DataView(dtExpensesSource, "Owner_Only = 'True'", "", DataViewRowState.CurrentRows).ToTable();
            DataTable dtExpensesSelectedDriverOnly_Choose = new DataView(dtExpensesSource, "Choose = 'True' AND Driver_Only = 'True'", "", DataViewRowState.CurrentRows).ToTable();
            DataTable dtExpensesSelectedOwnerOnly_Choose = new DataView(dtExpensesSource, "Choose = 'True' AND Owner_Only = 'True'", "", DataViewRowState.CurrentRows).ToTable();
            //advance dept
            settleDriver.settlementCategoryData advance_dept = _selectCategoryFromThisList.Where(a =>a.categoryName == "Advance").Select(a => a).ToList()[0];
            string deptString = "Fuel";
            settleDriver.settlementCategoryData which_dept = _selectCategoryFromThisList.Where(a => a.categoryName == deptString).Select(a => a).ToList()[0];
            var less_category_expenses = dtExpenses.AsEnumerable().Cast<DataRow>().Where(drr => drr["dSelectExpenseType"].ToString().ToLower().Contains(which_dept.searchPhrase.ToLower()) || which_dept.searchCode.Contains(drr["ChartOfAccNumber"].ToString())).Where(drr => !advance_dept.searchCode.Contains(drr["ChartOfAccNumber"].ToString())).Select(drr => Convert.ToDouble(drr["dExpenseAmount"].ToString())).ToList().Count;
            var less_category_expenses_selected = dtExpensesSelected.AsEnumerable().Cast<DataRow>().Where(drr => drr["dSelectExpenseType"].ToString().ToLower().Contains(which_dept.searchPhrase.ToLower()) || which_dept.searchCode.Contains(drr["ChartOfAccNumber"].ToString())).Where(drr => !advance_dept.searchCode.Contains(drr["ChartOfAccNumber"].ToString())).Select(drr => Convert.ToDouble(drr["dExpenseAmount"].ToString())).ToList().Count;
            var owner_only_expenses_output_amount = dtExpensesSelectedOwnerOnly.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var owner_only_expenses_output_amount_refundable = dtExpensesSelectedOwnerOnly.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmountRefundable"].ToString()));
            var owner_only_expenses_output_amount_selected = dtExpensesSelectedOwnerOnly_Choose.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var owner_only_expenses_output_amount_refundable_selected = dtExpensesSelectedOwnerOnly_Choose.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmountRefundable"].ToString()));
            var driver_only_expenses_output_amount = dtExpensesSelectedDriverOnly.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var driver_only_expenses_output_amount_refundable = dtExpensesSelectedDriverOnly.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmountRefundable"].ToString()));
            var driver_only_expenses_output_amount_selected = dtExpensesSelectedDriverOnly_Choose.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var driver_only_expenses_output_amount_refundable_selected = dtExpensesSelectedDriverOnly_Choose.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmountRefundable"].ToString()));
            //default
            var loadsWhere = dtLoads.Select("Type = 'Delivered'");
            var loadsWhereSelected = dtLoadsSelected.Select("Type = 'Delivered'");
            // The gross amount covers delivered loads only. The title counts all delivered rows,
            // including unchecked ones.
            settlementSummaryOutput.Gross_Amount = new settlementSummary.settlementSummaryItem() { Title = $"Gross Amount: ({loadsWhere.Count()} Loads)", AvailableAmount = loadsWhere.Sum(a => Convert.ToDouble(a["LoadAmount"].ToString())), SelectedAmount = loadsWhereSelected.Sum(a => Convert.ToDouble(a["LoadAmount"].ToString())) };
            // Any row whose Type is not "Delivered" is an income adjustment. Its count is the
            // total row count minus the delivered rows.
            settlementSummaryOutput.Income_Adjustment = new settlementSummary.settlementSummaryItem() { Title = $"Income Adjustments: ({dtLoads.Rows.Count - loadsWhere.Count()})", AvailableAmount = dtLoads.AsEnumerable().Where(a => a["Type"].ToString() != "Delivered").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString())), SelectedAmount = dtLoadsSelected.AsEnumerable().Where(a => a["Type"].ToString() != "Delivered").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString())) };
            // The adjusted gross sums every row with a non-empty Type, so delivered loads and
            // adjustments together. A row whose Type is empty or DBNull is left out of this and of
            // the next two rows.
            settlementSummaryOutput.Adjusted_Gross = new settlementSummary.settlementSummaryItem() { Title = "ADJUSTED GROSS AMOUNT: ", AvailableAmount = dtLoads.AsEnumerable().Where(a => a["Type"].ToString() != "").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString())), SelectedAmount = dtLoadsSelected.AsEnumerable().Where(a => a["Type"].ToString() != "").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString())) };
            settlementSummaryOutput.Carrier_Fee = new settlementSummary.settlementSummaryItem() { Title = "Carrier Fee: ", AvailableAmount = dtLoads.AsEnumerable().Where(a => a["Type"].ToString() != "").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString()) * Convert.ToDouble(a["LoadDispatchPercent"].ToString())), SelectedAmount = dtLoadsSelected.AsEnumerable().Where(a => a["Type"].ToString() != "").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString()) * Convert.ToDouble(a["LoadDispatchPercent"].ToString())) };
            // The carrier fee is amount times dispatch percent, and the gross payable is the rest.
            // Example: a 2000 load and a 100 adjustment, both at 0.10, give an adjusted gross of
            // 2100, a carrier fee of 210 and a gross payable of 1890.
            settlementSummaryOutput.Gross_Payable = new settlementSummary.settlementSummaryItem() { Title = "GROSS PAYABLE: ", AvailableAmount = dtLoads.AsEnumerable().Where(a => a["Type"].ToString() != "").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString()) - (Convert.ToDouble(a["LoadAmount"].ToString()) * Convert.ToDouble(a["LoadDispatchPercent"].ToString()))), SelectedAmount = dtLoadsSelected.AsEnumerable().Where(a => a["Type"].ToString() != "").Sum(a => Convert.ToDouble(a["LoadAmount"].ToString()) - (Convert.ToDouble(a["LoadAmount"].ToString()) * Convert.ToDouble(a["LoadDispatchPercent"].ToString()))) };
            //drivers specific
            settlementSummaryOutput.less_Fuel = getExpenseData(dtExpenses, dtExpensesSelected, advance_dept, "Fuel", _selectCategoryFromThisList);
            settlementSummaryOutput.less_DEF = getExpenseData(dtExpenses, dtExpensesSelected, advance_dept, "DEF", _selectCategoryFromThisList);
            settlementSummaryOutput.less_Insurance = getExpenseData(dtExpenses, dtExpensesSelected, advance_dept, "Insurance", _selectCategoryFromThisList);
            settlementSummaryOutput.less_ELD = getExpenseData(dtExpenses, dtExpensesSelected, advance_dept, "ELD", _selectCategoryFromThisList);
            settlementSummaryOutput.less_Transaction_Fee = getExpenseData(dtExpenses, dtExpensesSelected, advance_dept, "Transaction Fee", _selectCategoryFromThisList);

            // Advances match by phrase or by code in every case, unlike getExpenseData, which
            // ignores the phrase when a row has a code.
            var less_advances = dtExpenses.AsEnumerable().Where(a => a["dSelectExpenseType"].ToString().ToLower().Contains(advance_dept.searchPhrase.ToLower()) || advance_dept.searchCode.Contains(a["ChartOfAccNumber"].ToString())).Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var less_advances_selected = dtExpensesSelected.AsEnumerable().Where(a => a["dSelectExpenseType"].ToString().ToLower().Contains(advance_dept.searchPhrase.ToLower()) || advance_dept.searchCode.Contains(a["ChartOfAccNumber"].ToString())).Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            // The refundable (claim) amounts of all shared expenses are added back to the driver,
            // and blank values count as zero.
            var add_driver_refunds = dtExpenses.AsEnumerable().Sum(a => Convert.ToDouble(string.IsNullOrWhiteSpace(a["dExpenseAmountRefundable"].ToString()) ? "0" : a["dExpenseAmountRefundable"].ToString()));
            var add_driver_refunds_selected = dtExpensesSelected.AsEnumerable().Sum(a => Convert.ToDouble(string.IsNullOrWhiteSpace(a["dExpenseAmountRefundable"].ToString()) ? "0" : a["dExpenseAmountRefundable"].ToString()));
            var total_other = dtExpenses.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var total_other_selected = dtExpensesSelected.AsEnumerable().Sum(a => Convert.ToDouble(a["dExpenseAmount"].ToString()));
            var tot_to_be_subtracted = 0.0;
            var tot_to_be_subtracted_selected = 0.0;
            tot_to_be_subtracted = settlementSummaryOutput.less_Fuel.AvailableAmount + settlementSummaryOutput.less_DEF.AvailableAmount + settlementSummaryOutput.less_ELD.AvailableAmount + settlementSummaryOutput.less_Insurance.AvailableAmount + settlementSummaryOutput.less_Transaction_Fee.AvailableAmount + less_advances;
            tot_to_be_subtracted_selected = settlementSummaryOutput.less_Fuel.SelectedAmount + settlementSummaryOutput.less_DEF.SelectedAmount + settlementSummaryOutput.less_ELD.SelectedAmount + settlementSummaryOutput.less_Insurance.SelectedAmount + settlementSummaryOutput.less_Transaction_Fee.SelectedAmount + less_advances_selected;
            // Other is whatever shared spending falls outside the named categories and advances.
            // Example: a shared total of 900, with fuel 400, insurance 200 and advances 100, gives
            // other 200.
            settlementSummaryOutput.less_Other = new settlementSummary.settlementSummaryItem() { Title = "less Other: ", AvailableAmount = total_other - tot_to_be_subtracted, SelectedAmount = total_other_selected - tot_to_be_subtracted_selected };
            // Advances are not subtracted here; they come off the driver's net later. Continuing
            // the example: 1890 − (400 + 200 + 200) = 1090.
            settlementSummaryOutput.Income_Over_Expense = new settlementSummary.settlementSummaryItem() { Title = "INCOME OVER EXPENSES", AvailableAmount = settlementSummaryOutput.Gross_Payable.AvailableAmount - settlementSummaryOutput.less_Fuel.AvailableAmount - settlementSummaryOutput.less_DEF.AvailableAmount - settlementSummaryOutput.less_Insurance.AvailableAmount - settlementSummaryOutput.less_ELD.AvailableAmount - settlementSummaryOutput.less_Transaction_Fee.AvailableAmount - settlementSummaryOutput.less_Other.AvailableAmount, SelectedAmount = settlementSummaryOutput.Gross_Payable.SelectedAmount - settlementSummaryOutput.less_Fuel.SelectedAmount - settlementSummaryOutput.less_DEF.SelectedAmount - settlementSummaryOutput.less_Insurance.SelectedAmount - settlementSummaryOutput.less_ELD.SelectedAmount - settlementSummaryOutput.less_Transaction_Fee.SelectedAmount - settlementSummaryOutput.less_Other.SelectedAmount };
            // Shows the owner's part when the driver share is below 1, and otherwise the driver's
            // full share. Example: a driver share of 0.7 titles the row with the owner's 30
            // percent in P2 form and gives 1090 × 0.3 = 327.
            settlementSummaryOutput.Owners_Share = new settlementSummary.settlementSummaryItem() { Title = (settlementSummaryOutput.driver1_share < 1 ? "Owner's Share (" + (settlementSummaryOutput.owner1_share).ToString("P2") + ")" : "Driver's Share ("+(settlementSummaryOutput.driver1_share).ToString("P2")+")"), AvailableAmount = (settlementSummaryOutput.driver1_share < 1 ? settlementSummaryOutput.Income_Over_Expense.AvailableAmount * settlementSummaryOutput.owner1_share : settlementSummaryOutput.Income_Over_Expense.AvailableAmount * settlementSummaryOutput.driver1_share), SelectedAmount = (settlementSummaryOutput.driver1_share < 1 ? settlementSummaryOutput.Income_Over_Expense.SelectedAmount * settlementSummaryOutput.owner1_share : settlementSummaryOutput.Income_Over_Expense.SelectedAmount * settlementSummaryOutput.driver1_share) };
            settlementSummaryOutput.less_Driver_Only_Expenses = new settlementSummary.settlementSummaryItem() { Title = "Driver Only", AvailableAmount = driver_only_expenses_output_amount, SelectedAmount = driver_only_expenses_output_amount_selected };
            settlementSummaryOutput.less_Owner_Only_Expenses = new settlementSummary.settlementSummaryItem() { Title = "Owner Only", AvailableAmount = owner_only_expenses_output_amount, SelectedAmount = owner_only_expenses_output_amount_selected };
            settlementSummaryOutput.add_Driver_Only_Expenses_Refunds = new settlementSummary.settlementSummaryItem() { Title = "Driver Only_Refund", AvailableAmount = driver_only_expenses_output_amount_refundable, SelectedAmount = driver_only_expenses_output_amount_refundable_selected };
            settlementSummaryOutput.add_Owner_Only_Expenses_Refunds = new settlementSummary.settlementSummaryItem() { Title = "Owner Only_Refund", AvailableAmount = owner_only_expenses_output_amount_refundable, SelectedAmount = owner_only_expenses_output_amount_refundable_selected};
            settlementSummaryOutput.less_Driver_Advances = new settlementSummary.settlementSummaryItem() { Title = "less Driver Advances: ", AvailableAmount = less_advances, SelectedAmount = less_advances_selected };
            settlementSummaryOutput.add_Driver_Refunds = new settlementSummary.settlementSummaryItem() { Title = "add Driver Refunds: ", AvailableAmount = add_driver_refunds, SelectedAmount = add_driver_refunds_selected };
            double availableAmount_less_expenses = 0;
            double selectedAmount_less_expenses = 0;
            double netpayable_owner = 0;
            double netpayable_owner_selected = 0;
            // These defaults apply to a driver taking the full share: the whole income over
            // expenses, adjusted by that party's only-expenses and their refundable parts.
            availableAmount_less_expenses = settlementSummaryOutput.Income_Over_Expense.AvailableAmount - settlementSummaryOutput.less_Driver_Only_Expenses.AvailableAmount + settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.AvailableAmount;
            selectedAmount_less_expenses = settlementSummaryOutput.Income_Over_Expense.SelectedAmount - settlementSummaryOutput.less_Driver_Only_Expenses.SelectedAmount + settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.SelectedAmount;
            netpayable_owner = settlementSummaryOutput.Income_Over_Expense.AvailableAmount - settlementSummaryOutput.less_Owner_Only_Expenses.AvailableAmount + settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.AvailableAmount;
            netpayable_owner_selected = settlementSummaryOutput.Income_Over_Expense.SelectedAmount - settlementSummaryOutput.less_Owner_Only_Expenses.SelectedAmount + settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.SelectedAmount;
            // With a split, each party gets its fraction of income over expenses, then its own
            // only-expenses are subtracted and their refundable parts are added. Example: 1090 ×
            // 0.7 = 763 for the driver, less 50 in driver-only expenses, gives 713.
            if (settlementSummaryOutput.driver1_share < 1)
            {
                availableAmount_less_expenses = (settlementSummaryOutput.Income_Over_Expense.AvailableAmount * settlementSummaryOutput.driver1_share) - settlementSummaryOutput.less_Driver_Only_Expenses.AvailableAmount + settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.AvailableAmount;
                selectedAmount_less_expenses = (settlementSummaryOutput.Income_Over_Expense.SelectedAmount * settlementSummaryOutput.driver1_share) - settlementSummaryOutput.less_Driver_Only_Expenses.SelectedAmount + settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.SelectedAmount;
                netpayable_owner = (settlementSummaryOutput.Income_Over_Expense.AvailableAmount * settlementSummaryOutput.owner1_share) - settlementSummaryOutput.less_Owner_Only_Expenses.AvailableAmount + settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.AvailableAmount;
                netpayable_owner_selected = (settlementSummaryOutput.Income_Over_Expense.SelectedAmount * settlementSummaryOutput.owner1_share) - settlementSummaryOutput.less_Owner_Only_Expenses.SelectedAmount + settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.SelectedAmount;
            }
            else
            {
                // Without a split the owner net is zero.
                netpayable_owner = 0.00;
                netpayable_owner_selected = 0.00;
            }
            
            settlementSummaryOutput.Net_Settlement_Owner = new settlementSummary.settlementSummaryItem() { Title = "OWNER NET SETTLEMENT", AvailableAmount = netpayable_owner, SelectedAmount = netpayable_owner_selected };
            // The driver net adds shared refunds and takes off advances. Continuing the example:
            // 713 + 20 in refunds − 100 in advances = 633.
            settlementSummaryOutput.Net_Settlement_Driver = new settlementSummary.settlementSummaryItem() { Title = "DRIVER NET SETTLEMENT", AvailableAmount = (availableAmount_less_expenses + settlementSummaryOutput.add_Driver_Refunds.AvailableAmount - settlementSummaryOutput.less_Driver_Advances.AvailableAmount), SelectedAmount = (selectedAmount_less_expenses + settlementSummaryOutput.add_Driver_Refunds.SelectedAmount - settlementSummaryOutput.less_Driver_Advances.SelectedAmount) };
            // Rows are added in index order 0 to 20, and createSettlePdf addresses them by these
            // positions.
            outputTable.Rows.Add(settlementSummaryOutput.Gross_Amount.Title, settlementSummaryOutput.Gross_Amount.AvailableAmount, settlementSummaryOutput.Gross_Amount.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Income_Adjustment.Title, settlementSummaryOutput.Income_Adjustment.AvailableAmount, settlementSummaryOutput.Income_Adjustment.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Adjusted_Gross.Title, settlementSummaryOutput.Adjusted_Gross.AvailableAmount, settlementSummaryOutput.Adjusted_Gross.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Carrier_Fee.Title, settlementSummaryOutput.Carrier_Fee.AvailableAmount, settlementSummaryOutput.Carrier_Fee.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Gross_Payable.Title, settlementSummaryOutput.Gross_Payable.AvailableAmount, settlementSummaryOutput.Gross_Payable.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Fuel.Title, settlementSummaryOutput.less_Fuel.AvailableAmount, settlementSummaryOutput.less_Fuel.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_DEF.Title, settlementSummaryOutput.less_DEF.AvailableAmount, settlementSummaryOutput.less_DEF.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Insurance.Title, settlementSummaryOutput.less_Insurance.AvailableAmount, settlementSummaryOutput.less_Insurance.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_ELD.Title, settlementSummaryOutput.less_ELD.AvailableAmount, settlementSummaryOutput.less_ELD.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Transaction_Fee.Title, settlementSummaryOutput.less_Transaction_Fee.AvailableAmount, settlementSummaryOutput.less_Transaction_Fee.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Other.Title, settlementSummaryOutput.less_Other.AvailableAmount, settlementSummaryOutput.less_Other.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Income_Over_Expense.Title, settlementSummaryOutput.Income_Over_Expense.AvailableAmount, settlementSummaryOutput.Income_Over_Expense.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Owners_Share.Title, settlementSummaryOutput.Owners_Share.AvailableAmount, settlementSummaryOutput.Owners_Share.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Owner_Only_Expenses.Title, settlementSummaryOutput.less_Owner_Only_Expenses.AvailableAmount, settlementSummaryOutput.less_Owner_Only_Expenses.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.Title, settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.AvailableAmount, settlementSummaryOutput.add_Owner_Only_Expenses_Refunds.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Driver_Only_Expenses.Title, settlementSummaryOutput.less_Driver_Only_Expenses.AvailableAmount, settlementSummaryOutput.less_Driver_Only_Expenses.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.Title, settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.AvailableAmount, settlementSummaryOutput.add_Driver_Only_Expenses_Refunds.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.less_Driver_Advances.Title, settlementSummaryOutput.less_Driver_Advances.AvailableAmount, settlementSummaryOutput.less_Driver_Advances.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.add_Driver_Refunds.Title, settlementSummaryOutput.add_Driver_Refunds.AvailableAmount, settlementSummaryOutput.add_Driver_Refunds.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Net_Settlement_Owner.Title, settlementSummaryOutput.Net_Settlement_Owner.AvailableAmount, settlementSummaryOutput.Net_Settlement_Owner.SelectedAmount);
            outputTable.Rows.Add(settlementSummaryOutput.Net_Settlement_Driver.Title, settlementSummaryOutput.Net_Settlement_Driver.AvailableAmount, settlementSummaryOutput.Net_Settlement_Driver.SelectedAmount);

            return outputTable;
        }
        /// <summary>
        /// Sums one category over all shared expenses and over the checked ones. A row with a code
        /// counts only when the code is in the category's list. A row without a code counts when
        /// its type contains the phrase (case-insensitive substring), so "eld" also matches inside
        /// longer words. The title carries the checked count, as in "less Fuel (3): ". deptString
        /// must be a name from the list.
        /// </summary>
        static settlementSummary.settlementSummaryItem getExpenseData(DataTable dtExpenses, DataTable dtExpensesSelected, settleDriver.settlementCategoryData advance_dept, string deptString, List<settlementCategoryData> _selectCategoryFromThisList)
        {
            settleDriver.settlementCategoryData which_dept = _selectCategoryFromThisList.Where(a => a.categoryName == deptString).Select(a => a).ToList()[0];
            List<double> forAvailable = new List<double>();
            List<double> forSelected = new List<double>();
            foreach (DataRow row in dtExpenses.AsEnumerable().ToList())
            {
                var chartOfAccountNumber = row["ChartOfAccNumber"].ToString();
                var dSelectExpenseType = row["dSelectExpenseType"].ToString();
                var dExpenseAmount = Convert.ToDouble(row["dExpenseAmount"].ToString());
                //does the chart of account code exists for this transaction
                if (!string.IsNullOrWhiteSpace(chartOfAccountNumber))
                {
                    //is this chart of account number part of what we are going to sum
                    if (which_dept.searchCode.Contains(chartOfAccountNumber))
                    {
                        forAvailable.Add(dExpenseAmount);
                    }
                }
                //otherwise, check to see if the keywords in search phrase is a subset of this transaction name of dSelectExpenseType column
                else if (string.IsNullOrWhiteSpace(chartOfAccountNumber) && !string.IsNullOrWhiteSpace(dSelectExpenseType) && dSelectExpenseType.ToLower().Contains(which_dept.searchPhrase.ToLower()))
                {
                    //if yes, the size of the array is maintained because this record does not have the advance code in the coA number.
                    if (!advance_dept.searchCode.Contains(chartOfAccountNumber))
                    {
                        forAvailable.Add(dExpenseAmount);
                    }
                }
            }
            // The same rules applied to the checked rows give the selected total and the count
            // shown in the title.
            foreach (DataRow row in dtExpensesSelected.AsEnumerable().ToList())
            {
                var chartOfAccountNumber = row["ChartOfAccNumber"].ToString();
                var dSelectExpenseType = row["dSelectExpenseType"].ToString();
                var dExpenseAmount = Convert.ToDouble(row["dExpenseAmount"].ToString());
                //does the chart of account code exists for this transaction
                if (!string.IsNullOrWhiteSpace(chartOfAccountNumber))
                {
                    //is this chart of account number part of what we are going to sum
                    if (which_dept.searchCode.Contains(chartOfAccountNumber))
                    {
                        forSelected.Add(dExpenseAmount);
                    }
                }
                //otherwise, check to see if it is a subset of this transaction name
                else if (string.IsNullOrWhiteSpace(chartOfAccountNumber) && !string.IsNullOrWhiteSpace(dSelectExpenseType) && dSelectExpenseType.ToLower().Contains(which_dept.searchPhrase.ToLower()))
                {
                    forSelected.Add(dExpenseAmount);
                }
            }
            //output
            var less_fuel_count = forSelected.Count;
            var output = new
            {
                title = string.Format("less {0} ({1}): ", which_dept.categoryName, forSelected.Count),
                amountAvailable = forAvailable.Sum(),
                amountSelected = forSelected.Sum()
            };
            return new settlementSummary.settlementSummaryItem() { Title = output.title, AvailableAmount = output.amountAvailable, SelectedAmount = output.amountSelected };
        }
        /// <summary>
        /// Runs a preview statement for every active driver of the current carrier, meaning those
        /// with no EndDate or one shorter than three characters. Each preview writes a temp PDF and
        /// posts due recurring expenses along the way; nothing is finalized.
        /// </summary>
        public static List<settlementList> settleDriverMulti ()
        {
            List<settlementList> output = new List<settlementList>();
            var sss = DataAccess.getData.get_dt($@"SELECT * FROM tblDrivers WHERE MC_Number = '{frmELNEBEX._MC}' AND (EndDate IS NULL OR LENGTH(EndDate) < 3)");
            foreach (var drr in sss.AsEnumerable()) {
                string driverNum = drr["DriverNumber"].ToString();
                output.Add(createSettlePdf(driverNum, "Preview", null, null, "", ""));
            }
            return output;
        }
        /// <summary>
        /// Gathers one driver's data and builds the statement through the constructor. When no
        /// tables are passed, it reads the unsettled rows itself and checks those dated within the
        /// period. Tables passed in are used as they are, with their own Choose values. It returns
        /// the driver number, the period dates and the path of the temp PDF.
        /// </summary>
        public static settleDriver.settlementList createSettlePdf(string driver_Number, string previewOrPreviewEmailOrFinalize = "Preview", DataTable dtLoadsSelected = null, DataTable dtExpensesSelected = null, string statementStartsOn = "", string statementEndsOn = "")
        {
            /*
                optional, previewOrPreviewEmailOrFinalize =  
            Preview
            PreviewAndEmail
            Finalized
                optional, dtLoadsSelected = null, 
            optional, dtExpensesSelected = null, 
            optional, statementStartsOn = "", 
            optional, statementEndsOn = ""
            */
            settleDriver.settlementList outputOfMeat = new settleDriver.settlementList();
            outputOfMeat.driver_number = driver_Number;
            string deptTypeAdvances = "1007";
            // The whole loads table. It is used later to look up full details by load number and
            // to find the latest truck and trailer.
            DataTable loads = DataAccess.getData.getTableData("Loads");
            string MC = frmELNEBEX._MC;
            DataTable outputTable = new DataTable();
            outputTable.Columns.Add("Headers", typeof(string));
            outputTable.Columns.Add("Values", typeof(double));
            outputTable.Columns.Add("ValuesSelected", typeof(double));
            //get driver's document table
            DataTable docFromDb = SyneRex.DataAccess.getData.get_dt("SELECT Doc_Date,Doc_Title,Doc_Name FROM tblTestDocs WHERE Doc_MC = '" + MC + "' AND OtherIDNumber = '" + driver_Number + "' AND Doc_Dept = '" + deptTypeAdvances + "' ORDER BY Doc_Date DESC");
            DataTable docFromDb2 = docFromDb;
            // Collects statement documents dated in the current calendar year. Blank dates are
            // skipped, and any other unparseable date throws. The count feeds the statement
            // number.
            List<DateTime> statementDate = docFromDb2.AsEnumerable().Cast<DataRow>().Where(drdr => !string.IsNullOrWhiteSpace(drdr["Doc_Date"].ToString())).Select(drdr => new { drdr, statementDate = DateTime.Parse(drdr["Doc_Date"].ToString()) }).Where(a => a.statementDate.Year == DateTime.Today.Year).Select(a => a.statementDate).ToList();
            DataTable dt_statementDates = docFromDb2;
            string firstDayOfLastMonthCST = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01");
            string yesterdayCST = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            DateTime tryDate;
            // Same period rule as getDGV_set: the newest statement document's date when it falls
            // within ten years, otherwise the first of last month. The end is yesterday.
            if (dt_statementDates.Rows.Count > 0 && DateTime.TryParse(dt_statementDates.Rows[0]["Doc_Date"].ToString(), out tryDate) && tryDate > DateTime.Today.AddYears(-10))
            {
                firstDayOfLastMonthCST = tryDate.ToString("yyyy-MM-dd");
            }
            getRecurringExpense(driver_Number, firstDayOfLastMonthCST);
            //Loads
            string loadsQryAdjustment = "select IncomeAdjustmentsID AS LoadID, CONCAT_WS(' - ',LoadDate,LoadLastStopDate), tblIncomeAdjustments.LoadNumber,LoadBroker,Stop1,IFNULL(LoadLastDelivery,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles, LedgerAcc AS Type, '" + driver_Number + "', Amount, LoadDispatchPercent, Amount  * (1 - LoadDispatchPercent) from tblIncomeAdjustments LEFT JOIN tblLoads1 ON tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo WHERE MC_Number = '" + MC + "' AND StaffID IN('" + driver_Number + "') AND SettleAddress IS NULL AND NOT(Amount) = 0 AND AmountPaid = 0";
            string loadsQry = "SELECT CONCAT_WS(' - ',LoadDate,LoadLastStopDate) AS LoadDate,LoadNumber,LoadBroker,Stop1,IFNULL(LoadLastDelivery,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles,(SELECT LedgerAcc FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS Type,LoadDriver1,(SELECT Amount FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) AS Load_Amount,LoadDispatchPercent,((SELECT Amount FROM tblIncomeAdjustments WHERE tblIncomeAdjustments.MC_Number = tblLoads1.LoadThisCo AND tblIncomeAdjustments.LoadNumber = tblLoads1.LoadNumber AND tblIncomeAdjustments.StaffID = tblLoads1.LoadDriver1 LIMIT 1) * (1 - LoadDispatchPercent)) AS Payable FROM tblLoads1 WHERE LoadThisCo = '" + MC + "' AND LoadDriver1 = '" + driver_Number + "' AND LoadNumber IN(SELECT LoadNumber FROM tblIncomeAdjustments WHERE MC_Number = tblLoads1.LoadThisCo AND StaffID = '" + driver_Number + "' AND NOT(Amount) = 0 AND AmountPaid = 0)";
            // This adjustment query is the one joined to the delivered-loads query below.
            loadsQry = loadsQryAdjustment;
            DataTable dtLoads = new DataTable();
            DataTable dtExpenses = new DataTable();
            DataTable dtFCards = SyneRex.DataAccess.getData.get_dt("SELECT Card_Number,Card_By FROM tblFuelCardsAssigned WHERE MC_Number = '" + MC + "' AND DriverNumber = '" + driver_Number + "' AND DateRemoved IS NULL ORDER BY FuelCardsAssignedID ASC");
            // Passed-in loads are used directly. Otherwise delivered loads, with LoadID first, are
            // unioned with the adjustments. UNION pairs columns by position, so the LoadID of
            // delivered rows and the adjustment ID share one column.
            if(dtLoadsSelected == null) { dtLoads = SyneRex.DataAccess.getData.get_dt("SELECT LoadID,CONCAT_WS(' - ',LoadDate,LoadLastStopDate) AS LoadDate,LoadNumber,LoadBroker,Stop1,IFNULL(LoadLastDelivery,COALESCE(Stop12,Stop11,Stop10,Stop9,Stop8,Stop7,Stop6,Stop5,Stop4,Stop3,Stop2,Stop1)) AS LoadLastStop,ROUND(LoadMappedDeadHeadMileage,1) AS Empty_Miles,'Delivered' AS Type,LoadDriver1,LoadAmount,LoadDispatchPercent,(LoadAmount * (1 - LoadDispatchPercent)) AS Payable FROM tblLoads1 WHERE LoadThisCo = '" + MC + "' AND LoadDriver1 = '" + driver_Number + "' AND LoadDriver1SettleAddress IS NULL AND BOL = 'BOL' AND RateConfirmation = 'Confirmation' AND Cancelled IS NULL UNION " + loadsQry + " ORDER BY LoadDate ASC"); } else { dtLoads = dtLoadsSelected; }
            // Same unsettled-expense query as in getDGV_set.
            if (dtExpensesSelected == null) { dtExpenses = SyneRex.DataAccess.getData.get_dt("SELECT EntryID,dExpenseDate,TruckNumber AS Card_Number,dSelectExpenseType,dExpenseFor,dExpenseAmount,IFNULL(dExpenseAmountRefundable,0) AS dExpenseAmountRefundable,dExpenseLocation,ChartOfAccNumber,expKey FROM tblExpenseForm WHERE MC_Number = '" + MC + "' AND DriverID = '" + driver_Number + "' AND SettleDocNameString IS NULL AND dExpenseDate <= CURDATE() ORDER BY dExpenseDate ASC"); } else { dtExpenses = dtExpensesSelected; }
            if (dtLoads == null || dtExpenses == null || docFromDb == null || dtFCards == null) { return outputOfMeat; }
            DateTime lastSettlementDate = DateTime.Parse(firstDayOfLastMonthCST);
            DateTime thisSettlementDate = DateTime.Parse(yesterdayCST);
            // Choose is computed only for tables read here; for passed-in tables the caller's
            // marks decide what is printed and settled.
            if (dtLoadsSelected == null) {

                dtLoads.Columns.Add("Choose", typeof(bool));
                dtExpenses.Columns.Add("Choose", typeof(bool));
                dtLoads.Columns["Choose"].SetOrdinal(0);
                dtExpenses.Columns["Choose"].SetOrdinal(0);
                foreach (DataRow r in dtLoads.Rows)
                {
                    DateTime date = DateTime.Parse(r["LoadDate"].ToString().Split(' ')[0].Trim());
                    if (date >= lastSettlementDate && date <= thisSettlementDate)
                    {
                        r["Choose"] = "True";
                    }
                    else
                    {
                        r["Choose"] = "False";
                    }
                }
                foreach (DataRow r in dtExpenses.Rows)
                {
                    DateTime date = DateTime.Parse(r["dExpenseDate"].ToString().Split(' ')[0].Trim());
                    if (date >= lastSettlementDate && date <= thisSettlementDate)
                    {
                        r["Choose"] = "True";

                    }
                    else
                    {
                        r["Choose"] = "False";
                    }
                }
            }
            // The flag columns must exist before clickCalculate filters on them. Fresh tables get
            // empty flag columns, which means every expense is shared.
            if (!dtExpenses.Columns.Contains("Driver_Only")) { dtExpenses.Columns.Add("Driver_Only", typeof(bool)); }
            if (!dtExpenses.Columns.Contains("Owner_Only")) { dtExpenses.Columns.Add("Owner_Only", typeof(bool)); }
            dtExpenses.Columns["Driver_Only"].SetOrdinal(1);
            dtExpenses.Columns["Owner_Only"].SetOrdinal(2);
            // The summary rows are read below by index.
            DataTable clickedCalculate = clickCalculate(driver_Number, dtLoads, dtExpenses);
            var statementStartDate = DateTime.Parse(firstDayOfLastMonthCST);
            var statementEndDate = DateTime.Parse(yesterdayCST);

            //bring it all together
            company c = frmELNEBEX.c;

            //company info
            settleDriver.companyAndStatementInfo companyAndStatementInfoOutput = new settleDriver.companyAndStatementInfo();
            settleDriver.driverInfo driverInfoOutput = new settleDriver.driverInfo();

            List<settleDriver.LoadInfo> loadInfoListOutput = new List<settleDriver.LoadInfo>();
            settleDriver.LoadInfo oneLoadInfoOutput = new settleDriver.LoadInfo();

            List<settleDriver.ExpenseInfo> expenseInfoListOutput = new List<settleDriver.ExpenseInfo>();
            settleDriver.ExpenseInfo oneExpenseInfoOutput = new settleDriver.ExpenseInfo();

            string logoToUse = DataAccess.Helper.get_logo();
            // Stamp images are expected in folder 1029 under doc_Destination. The constructor
            // draws a stamp only when its file exists.
            string approvedStampToUse = frmELNEBEX.doc_Destination + "\\1029\\ApprovedStamp.jpg";
            string reviewStampToUse = frmELNEBEX.doc_Destination + "\\1029\\ReviewStamp.jpg";
            // The next number is one more than the count of this year's statement documents, so
            // four documents found gives "5".
            string statementNum = (1 + statementDate.Count).ToString();
            string statementNumForDB = previewOrPreviewEmailOrFinalize;
            string statementAddressForDB = "";
            // The temp path includes the driver number and the time to the second, so two
            // statements for the same driver in one second share a file.
            string statementAddress = frmELNEBEX.doc_Destination + "\\1030\\Temp\\Invoices\\SettlementStatement " + driver_Number + " " + DateTime.Now.ToString("MMddyyyy hhmmsstt") + ".pdf";
            // A one-row table carries the statement settings. Explicit start and end strings
            // override the computed period when they are not empty.
            DataTable insertThis = new DataTable();
            foreach (var sh in "CoLogo,ApprovedStamp,ReviewStamp,StatementStartDate,StatementEndDate,StatementNumber,PreviewOrEmailOrFinalize,StatementAddress,StatementTempAddress".Split(',').ToList())
            {
                insertThis.Columns.Add(sh, typeof(string));
            }
            insertThis.Rows.Add(logoToUse, approvedStampToUse, reviewStampToUse, (statementStartsOn != "" ? statementStartsOn : firstDayOfLastMonthCST), (statementEndsOn != "" ? statementEndsOn : yesterdayCST), statementNum, statementNumForDB, statementAddressForDB, statementAddress);
            DataTable dtDrivers = null;
            // Reads the whole drivers table and picks the row for this driver. The code after it
            // reads driverRow directly, so the driver must exist in that table.
            if (dtDrivers == null) { dtDrivers = DataAccess.getData.getTableData("Drivers"); }
            var driverLoadValues = dtDrivers.Select("DriverNumber = '" + driver_Number + "'");
            DataRow driverRow = null;
            if (loads == null) { loads = DataAccess.getData.getTableData("Loads"); }
            if (driverLoadValues.Count() > 0) { driverRow = driverLoadValues[0]; }
            //Driver's notes
            DataTable driversNotes = DataAccess.getData.get_dt("SELECT * FROM tblNotes WHERE MC_Number = '" + frmELNEBEX._MC + "' AND Other_ID = '" + driver_Number + "' AND Dept = '" + deptTypeAdvances + "' AND forPrint IS NOT NULL ORDER BY dateSubmitted DESC");

            //driver's pay plan
            string currentPayPlan = driverRow["CurrentPayPlan"].ToString();
            double percentToPayDriver;
            double hiredMileageRate;
            double deadheadMileageRate;
            double deadheadMilesFree;
            double dispatchPercent;

            // TryParse leaves 0 for blank or non-numeric pay settings, so a missing rate pays
            // nothing for that part.
            double.TryParse(driverRow["DriverPayPercent"].ToString(), out percentToPayDriver);
            double.TryParse(driverRow["HiredMileageRate"].ToString(), out hiredMileageRate);
            double.TryParse(driverRow["DeadHeadMileageRate"].ToString(), out deadheadMileageRate);
            double.TryParse(driverRow["FreeDeadHeadMiles"].ToString(), out deadheadMilesFree);
            double.TryParse(driverRow["DispatchPercent"].ToString(), out dispatchPercent);
            //company variables
            companyAndStatementInfoOutput.companyName = c.compThisName;
            // The address becomes two lines: the street, then "city, state zip".
            companyAndStatementInfoOutput.companyAddress = (c.compAddress + "\n" + c.compCity + ", " + c.compState + " " + c.compZip);
            companyAndStatementInfoOutput.companyEmail = c.compEmail;
            companyAndStatementInfoOutput.companyPhone = c.compPhone;
            companyAndStatementInfoOutput.companyLogo = insertThis.Rows[0]["CoLogo"].ToString();
            companyAndStatementInfoOutput.approvedStamp = insertThis.Rows[0]["ApprovedStamp"].ToString();
            companyAndStatementInfoOutput.reviewStamp = insertThis.Rows[0]["ReviewStamp"].ToString();
            companyAndStatementInfoOutput.statementStartDate = insertThis.Rows[0]["StatementStartDate"].ToString();
            companyAndStatementInfoOutput.statementEndDate = insertThis.Rows[0]["StatementEndDate"].ToString();
            companyAndStatementInfoOutput.statementNumber = insertThis.Rows[0]["StatementNumber"].ToString();
            companyAndStatementInfoOutput.statePreviewOrEmailOrFinalize = insertThis.Rows[0]["PreviewOrEmailOrFinalize"].ToString();
            companyAndStatementInfoOutput.statementAddress = insertThis.Rows[0]["StatementAddress"].ToString();
            companyAndStatementInfoOutput.statementTempAddress = insertThis.Rows[0]["StatementTempAddress"].ToString();

            // Parsing here means any override passed as statementStartsOn or statementEndsOn must
            // be text that DateTime.Parse accepts.
            outputOfMeat.statementEndDate = DateTime.Parse(companyAndStatementInfoOutput.statementEndDate);
            outputOfMeat.statementStartDate = DateTime.Parse(companyAndStatementInfoOutput.statementStartDate);
            //driver variables
            driverInfoOutput.dName = driverRow["FullName"].ToString();
            driverInfoOutput.dNumber = driverRow["DriverNumber"].ToString();
            // Truck and trailer come from the driver's most recent non-cancelled load by LoadDate;
            // with no loads, both are empty.
            var trucksNumsList = loads.Select("LoadDriver1 = '" + driver_Number + "' AND Cancelled IS NULL", "LoadDate DESC");
            driverInfoOutput.truckNumber = trucksNumsList.Count() > 0 ? trucksNumsList[0]["LoadTruck"].ToString() : "";
            driverInfoOutput.trailerNumber = trucksNumsList.Count() > 0 ? trucksNumsList[0]["LoadTrailer"].ToString() : "";
            driverInfoOutput.notes = driversNotes.AsEnumerable().Cast<DataRow>().Select(drr => drr["NoteText"].ToString()).ToList();
            driverInfoOutput.payPercent = percentToPayDriver;
            driverInfoOutput.dEmailAddress = driverRow["EmailAddress"].ToString();
            driverInfoOutput.DBA_Name = driverRow["DBAName"].ToString();
            driverInfoOutput.driverPayPlan = currentPayPlan;
            driverInfoOutput.dHomeAddress = driverRow["AddressSingleLine"].ToString();
            //loads
            foreach (var drw in dtLoads.AsEnumerable().ToList())
            {
                // Unchecked rows are left off the statement, and the finalize step does not settle
                // them.
                if (!(drw["Choose"].ToString() == "True"))
                {
                    continue;
                }

                double loadAmount;
                double.TryParse(drw["LoadAmount"].ToString(), out loadAmount);
                string invoiceNoReference = drw["LoadNumber"].ToString();
                string lastStopOfLoad = drw["LoadLastStop"].ToString();
                string Type1 = drw["Type"].ToString();
                // Full details come from the loads table by load number. A row whose number is not
                // found there is dropped from the statement.
                var thatLoad = loads.Select("LoadNumber = '" + invoiceNoReference + "'");
                DataRow getThisRow = null;
                if (thatLoad.Count() > 0)
                {
                    getThisRow = thatLoad[0];
                    string Load_ID = getThisRow["LoadID"].ToString();
                    double amountLoad;
                    double.TryParse(getThisRow["LoadAmount"].ToString(), out amountLoad);
                    double amountDetention;
                    double.TryParse(getThisRow["LoadDetention"].ToString(), out amountDetention);
                    double amountTONU;
                    double.TryParse(getThisRow["LoadTONU"].ToString(), out amountTONU);
                    double amountOther;
                    double.TryParse(getThisRow["LoadOther1"].ToString(), out amountOther);
                    double dispatchPercentML;
                    double.TryParse(getThisRow["LoadDispatchPercent"].ToString(), out dispatchPercentML);
                    double milesLoaded;
                    double.TryParse(getThisRow["LoadMappedMileage"].ToString(), out milesLoaded);
                    double milesEmpty;
                    double.TryParse(getThisRow["LoadMappedDeadHeadMileage"].ToString(), out milesEmpty);
                    // For adjustments, the amount is the adjustment's own amount from the row, and
                    // the extras are zeroed so only that amount counts. Load_ID becomes the
                    // adjustment ID that the finalize step updates. The catch covers a row without
                    // a LoadID column.
                    if (Type1 != "Delivered")
                    {
                        try
                        {
                            amountLoad = loadAmount;
                            amountDetention = 0;
                            amountTONU = 0;
                            amountOther = 0;
                            Load_ID = drw["LoadID"].ToString();
                        }
                        catch
                        {
                        }
                    }
                    // Rates and free miles come from the driver row, not from the load; the
                    // dispatch percent comes from the load.
                    oneLoadInfoOutput = new settleDriver.LoadInfo()
                    {
                        Load_ID = Load_ID,
                        LoadNumber = getThisRow["LoadNumber"].ToString(),
                        datePickUp = getThisRow["LoadDate"].ToString(),
                        dateDelivery = getThisRow["LoadLastStopDate"].ToString(),
                        addressPickUp = getThisRow["Stop1"].ToString().Replace("*,", "").Replace(", USA", "").Trim(),
                        addressDelivery = lastStopOfLoad.Replace("*,", "").Replace(", USA", "").Trim(),
                        driverPayPlan = currentPayPlan,
                        dispatchPercent = dispatchPercentML,
                        amountLoad = amountLoad,
                        milesEmptyFree = deadheadMilesFree,
                        milesEmptyRate = deadheadMileageRate,
                        milesLoadedRate = hiredMileageRate,
                        amountDetention = amountDetention,
                        amountTONU = amountTONU,
                        amountOther = amountOther,
                        milesEmpty = milesEmpty,
                        milesLoaded = milesLoaded,
                        amountOtherTitle = getThisRow["LoadOtherTitle1"].ToString(),
                        brokerName = getThisRow["LoadBroker"].ToString(),
                        driverPayPercent = percentToPayDriver,
                        loadDescription = Type1
                    };
                    loadInfoListOutput.Add(oneLoadInfoOutput);
                }
            }
            foreach (var drw in dtExpenses.AsEnumerable().ToList())
            {
                // The same rule applies to expenses: only checked ones are printed and settled.
                if (!(drw["Choose"].ToString() == "True"))
                {
                    continue;
                }

                double dExpenseAmount;
                // Blank amounts become 0.
                double.TryParse(drw["dExpenseAmount"].ToString(), out dExpenseAmount);
                double dExpenseAmountRefundable;
                double.TryParse(drw["dExpenseAmountRefundable"].ToString(), out dExpenseAmountRefundable);
                oneExpenseInfoOutput = new settleDriver.ExpenseInfo()
                {
                    expense_ID = drw["EntryID"].ToString(),
                    dateExpense = drw["dExpenseDate"].ToString(),
                    fuelCardNum = drw["Card_Number"].ToString(),
                    ledgerExpense = drw["dSelectExpenseType"].ToString(),
                    locationExpense = drw["dExpenseLocation"].ToString(),
                    vendorExpense = drw["dExpenseFor"].ToString(),
                    amountExpense = dExpenseAmount,
                    amountExpenseRefundable = dExpenseAmountRefundable,
                    //to display on the settlement statement
                    chart_of_acc_code = drw["ChartOfAccNumber"].ToString()
                };
                expenseInfoListOutput.Add(oneExpenseInfoOutput);
            }

            List<PayStub> _PayStubToList = new List<PayStub>();

            //summary rows shown on the pay stub and the rows that are combined into one value
            List<int> secondOneRows = new List<int>() { 0, 1, 2, 4, 5, 6, 7, 9, 10, 11, 12, 18, 17, 20 };
            // A shown row that is in the combine list takes the sum of every listed row. Row 10
            // ("less Other") therefore shows Other plus ELD from row 8. Example: other 200 and ELD
            // 45 print as 245.
            List<int> secondOneCombined = new List<int>() { 10, 8 };
            // "firstOne" shows only gross payable, one expense line, income over expenses, the
            // share, refunds, advances and the driver net. The "less Fuel" row (5) prints the sum
            // of rows 5 to 10, which covers all shared expense categories.
            List<int> firstOneRows = new List<int>() { 4, 5, 11, 12, 18, 17, 20 };
            List<int> firstOneCombined = new List<int>() { 5, 6, 7, 8, 9, 10 };
            List<int> rowsToShow = new List<int>();
            List<int> rowsToCombine = new List<int>();
            if (driverSettlementTemplate == "secondOne")
            {
                rowsToShow = secondOneRows;
                rowsToCombine = secondOneCombined;
            }
            else if (driverSettlementTemplate == "firstOne")
            {
                rowsToShow = firstOneRows;
                rowsToCombine = firstOneCombined;
            }
            // Counts the printed loads, meaning those checked and found in the loads table. The
            // rewritten title can therefore differ from the count clickCalculate put in row 0,
            // which counted all delivered rows.
            int deliveredCount = loadInfoListOutput.Where(a => a.loadDescription.ToLower() == "delivered").Select(a => a.LoadNumber).ToList().Count;
            int adjustmentCount = loadInfoListOutput.Where(a => a.loadDescription.ToLower() != "delivered").Select(a => a.LoadNumber).ToList().Count;
            foreach (int rowIndex in rowsToShow)
            {
                DataRow summaryRow = clickedCalculate.Rows[rowIndex];
                string itemTitle = summaryRow["Headers"].ToString();
                if (rowIndex == 0 && driverSettlementTemplate == "secondOne")
                {
                    // Example: one load reads "Gross Amount: (1 Load)", and three read "(3
                    // Loads)".
                    itemTitle = string.Format("Gross Amount: ({0} Load{1})", deliveredCount, deliveredCount == 1 ? "" : "s");
                }
                if (rowIndex == 1 && driverSettlementTemplate == "secondOne")
                {
                    itemTitle = string.Format("Income Adjustment{0}: ({1})", adjustmentCount == 1 ? "" : "s", adjustmentCount);
                }
                // The pay stub shows only the selected (checked) amounts.
                double itemValue = double.Parse(summaryRow["ValuesSelected"].ToString());
                if (rowsToCombine.Contains(rowIndex))
                {
                    double combinedValue = 0;
                    foreach (int combineIndex in rowsToCombine)
                    {
                        combinedValue += double.Parse(clickedCalculate.Rows[combineIndex]["ValuesSelected"].ToString());
                    }
                    itemValue = combinedValue;
                }
                _PayStubToList.Add(new PayStub()
                {
                    itemTitle = itemTitle,
                    itemValue = itemValue
                });
            }

            //expenses by category
            List<expensesByCategory> _expensesPayStubs = new List<expensesByCategory>();
            // Loads are printed in pickup-date order, so each datePickUp must parse as a date.
            var lLoadInfoListOutput = loadInfoListOutput.OrderBy(tt => DateTime.Parse(tt.datePickUp)).ToList();
            var carrierFee = loadInfoListOutput.Sum(a => a.driverPayableByPercent);
            var totalExpenseAmount = expenseInfoListOutput.Sum(b => b.amountExpense);


            // The constructor writes the PDF and, when finalizing, updates the database.
            // StatementAddress returns the temp file even when a finalized copy is also filed.
            settleDriver srr = new settleDriver(lLoadInfoListOutput, expenseInfoListOutput, driverInfoOutput, companyAndStatementInfoOutput, _PayStubToList, _expensesPayStubs, true);

            //save the settlement document
            var driverSettlePath = "";
            driverSettlePath = srr.StatementAddress;
            outputOfMeat.statementPath = driverSettlePath;
            return outputOfMeat;
        }
        /// <summary>
        /// Writes the statement PDF from the prepared lists. For a finalized statement it also
        /// records the payment, files the document, marks loads, adjustments and expenses as
        /// settled, and stores YTD and owner share rows. Totals are read from settle_PayStub by
        /// title text. Any failure inside the main block is shown in a message box, and steps
        /// already done are not undone.
        /// </summary>
        public settleDriver(List<LoadInfo> loads_, List<ExpenseInfo> expenses_, driverInfo driver_, companyAndStatementInfo company_, List<PayStub> settle_PayStub, List<expensesByCategory> settle_ExpCat, bool expensesToShareWithDriver = true)
        {
            // Chart of account codes used to color expense rows; they are separate from the
            // category codes in clickCalculate.
            List<string> fuelDept = "209,401,501,414".Split(',').ToList();
            List<string> advanceDept = "310,311".Split(',').ToList();
            List<ExpenseInfo> expensesNotShared = new List<ExpenseInfo>();
            // Totals are found by title. With the "secondOne" template, "GROSS PAYABLE" is row 4,
            // "INCOME OVER EXPENSES" is row 11, " SHARE (" is the share row, and "NET SETTLEMENT"
            // is the driver net. Sum gives 0 when no title matches.
            double grossPayable = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains("GROSS PAYABLE")).Sum(a => a.itemValue);
            double driverGrossShare = 0;
            double ownerGrossShare = 0;
            double ownerIncomeShare = 0;
            double netSettlement = 0;
            double incomeOverExpenses = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains("INCOME OVER EXPENSES")).Sum(a => a.itemValue);
            double shareAmount = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains(" SHARE (")).Sum(a => a.itemValue);
            double netSettlementBeforeFee = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains("NET SETTLEMENT")).Sum(a => a.itemValue);
            netSettlement = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains("NET SETTLEMENT")).Sum(a => a.itemValue);
            // Split amounts use the driver's pay percent. Example: a gross payable of 1890 and
            // income over expenses of 1090 at 0.7 give a driver gross of 1323, an owner gross of
            // 567 and an owner income of 327.
            driverGrossShare = driver_.payPercent * grossPayable;
            ownerGrossShare = (1 - driver_.payPercent) * grossPayable;
            ownerIncomeShare = (1 - driver_.payPercent) * incomeOverExpenses;
            BaseColor expenseRowColor = BaseColor.LightGray;
            BaseColor fuelRowColor = BaseColor.Yellow;
            BaseColor advanceRowColor = BaseColor.Orange;
            string[] percentLoadHeaders = new string[] { "Load Date", "Load\nNumber", "Originating City", " ", "Destination City", "Status", "Load\nAmount", "Dispatch\nPercent", "Dispatch\nDollars", "Net to\nDriver" };
            string[] mileageLoadHeaders = new string[] { "Load Date", "Load\nNumber", "Originating City", " ", "Destination City", "Status", "Loaded\nMiles", "Empty\nMiles", "Loaded\n/Empty", "Net to\nDriver" };
            string[] expenseHeaders = new string[] { "Date", "Fuel Card\nNumber", "Expense Or Deduction", "Expense\nAmount", "Claim\nAmount", "Entry ID", "Document", "Vendor", "Location" };
            string[] expenseHeadersWithLocation = new string[] { "Date", "Card\nNumber", "Expense Or Deduction", "Location", "Expense\nAmount", "Claim\nAmount", "Entry ID", "Document", "Vendor" };
            string dbaName = driver_.DBA_Name;
            string approvedStamp = company_.approvedStamp;
            string reviewStamp = company_.reviewStamp;
            // Today's date, formatted MM/dd/yyyy through a round trip from the long date form.
            string statementDate = DateTime.Parse(DateTime.Now.ToString("MMMM d, yyyy")).ToString("MM/dd/yyyy");
            string statementEnd = DateTime.Parse(company_.statementEndDate).ToString("MM/dd/yyyy");
            string statementStart = DateTime.Parse(company_.statementStartDate).ToString("MM/dd/yyyy");
            string statementState = company_.statePreviewOrEmailOrFinalize;
            string payPlan = driver_.driverPayPlan.ToLower();
            string statementNumber = company_.statementNumber;
            int colCount = 10;
            // Percent plans use 8 columns and all others use 10; this count drives the column
            // split of every section table.
            if (driver_.driverPayPlan.ToLower().Contains("percent")) { colCount = 8; }
            // Stays an empty expense unless the payment step below fills it.
            ExpenseInfo feeExpense = new ExpenseInfo();
            // Records the payment before the PDF is written, so the fee it returns can appear on
            // the statement. pmtData is kept on frmELNEBEX and read again by the check-writing
            // step at the end.
            if (company_.statePreviewOrEmailOrFinalize.ToLower().Contains("finalize"))
            {
                SyneRex.BusinessLogic.writeChecks.payment_Input paymentInput = new SyneRex.BusinessLogic.writeChecks.payment_Input() { driver_or_ID_number = driver_.dNumber };
                // The DBA name, when present, is the payee instead of the driver's name.
                paymentInput.payee = string.IsNullOrWhiteSpace(driver_.DBA_Name) ? driver_.dName : driver_.DBA_Name;
                paymentInput.payeeAddress = driver_.dHomeAddress;
                paymentInput.payLedger = "Settlement Statement";
                paymentInput.reference = "";
                paymentInput.memo = "Ref: Statement Thru: " + statementEnd + " Dated: " + statementDate;
                // The pay amount starts as the net before any fee.
                paymentInput.payAmount = netSettlement.ToString();
                paymentInput.check_Date = DateTime.Now.ToString("MM/dd/yyyy");
                paymentInput.master_BankList = frmELNEBEX.settlements_master_BankList;
                paymentInput.master_FeeOptions = frmELNEBEX.settlements_master_FeeOptions;
                paymentInput.master_PaymentMethods = frmELNEBEX.settlements_master_PaymentMethods;
                frmELNEBEX.pmtData = paymentInput;
                // recordPaymentOtherThanCheck receives the same object stored in
                // frmELNEBEX.pmtData, and the fee fields read just after come from it.
                SyneRex.BusinessLogic.writeChecks.CheckWriter.recordPaymentOtherThanCheck(frmELNEBEX.pmtData);
                feeExpense = new ExpenseInfo() { dateExpense = statementEnd, amountExpense = frmELNEBEX.pmtData.processingFeeAmount, ledgerExpense = frmELNEBEX.pmtData.processingFeeName, locationExpense = "THIS COMPANY" };
                // A fee above zero is printed as an expense and taken off every "net settlement"
                // stub line, and the payment amount is updated to the reduced net. Example: a net
                // of 633 with a fee of 3 becomes 630, and the title gains "(less <fee> Fee)".
                if (frmELNEBEX.pmtData.processingFeeAmount > 0)
                {
                    expenses_.Add(feeExpense);
                    foreach (PayStub stubItem in settle_PayStub)
                    {
                        if (stubItem.itemTitle.ToLower().Contains("net settlement"))
                        {
                            stubItem.itemTitle = stubItem.itemTitle + "(less " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(frmELNEBEX.pmtData.processingFeeAmount.ToString()) + " Fee)";
                            stubItem.itemValue = stubItem.itemValue - frmELNEBEX.pmtData.processingFeeAmount;
                        }
                    }
                    frmELNEBEX.pmtData.payAmount = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains("NET SETTLEMENT")).Sum(a => a.itemValue).ToString();
                }
            }
            // Recomputed so the YTD row below uses the net after any fee.
            netSettlement = settle_PayStub.Where(a => a.itemTitle.ToUpper().Contains("NET SETTLEMENT")).Sum(a => a.itemValue);
            try
            {
                // Section fields are cleared first so nothing from an earlier run is reused.
                companyInfo_ttable = null;
                driverInfo_ttable = null;
                loads_ttable = null;
                gross_ttable = null;
                expHeder_ttable = null;
                expenseItems_ttable = null;
                summarySettlement_ttable = null;
                payStubDetails_ttable = null;
                expensesByCategory_ttable = null;
                string tempAddress = company_.statementTempAddress;
                string tempFolder = new FileInfo(tempAddress).DirectoryName;
                statementAddress = tempAddress;
                // The temp folder is created when it is missing.
                if (!Directory.Exists(tempFolder)) { Directory.CreateDirectory(tempFolder); }
                // A Letter page with 10-point margins, except 30 points at the top.
                Document document = new Document(PageSize.Letter, 10f, 10f, 30f, 10f);
                // FileMode.Create overwrites an existing file with the same name.
                FileStream statementStream = new FileStream(tempAddress, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, statementStream);
                BaseColor headingColor = new BaseColor(150, 150, 150);
                document.Open();

                //title and statement number
                PdfPTable ttable = driverSettleTable(colCount);
                // The title spans all but the last column, which holds the statement number.
                PdfPCell cell = new PdfPCell(new Phrase("SETTLEMENT STATEMENT - " + (statementState == "Finalized" ? "(Finalized)" : "(Draft)"), new Font(Font.HELVETICA, 10f, Font.BOLD, headingColor)));
                cell.Colspan = colCount - 1;
                cell.Border = Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                ttable.AddCell(cell);
                document.Add(ttable);
                // The number is printed with at least two digits: "5" becomes "05" and "12" stays
                // "12". statementNumber must parse as a number.
                cell = new PdfPCell(new Phrase("# " + string.Format("{0:0#}", double.Parse(statementNumber)), new Font(Font.HELVETICA, 14f, Font.BOLD, BaseColor.Black)));
                cell.Colspan = 1;
                cell.Border = Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                ttable.AddCell(cell);
                document.Add(ttable);

                //statement period
                ttable = driverSettleTable(colCount);
                cell = new PdfPCell(new Phrase("Statement Date: " + statementDate + "             Period From: " + statementStart + " Thru: " + statementEnd, new Font(Font.HELVETICA, 10f, Font.BOLD, headingColor)));
                cell.Colspan = colCount;
                cell.Border = Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                ttable.AddCell(cell);
                document.Add(ttable);

                //company info
                ttable = driverSettleTable(colCount);
                List<string> companyLines = new List<string>() { company_.companyName, company_.companyAddress, company_.companyPhone, company_.companyEmail };
                for (int i = 0; i < companyLines.Count; i++)
                {
                    // The company name is set in 12 point and the other lines in 9.
                    cell = new PdfPCell(new Phrase(companyLines[i], new Font(Font.HELVETICA, i == 0 ? 12f : 9f, Font.BOLD, headingColor)));
                    cell.BackgroundColor = BaseColor.White;
                    cell.Colspan = colCount;
                    cell.Border = Rectangle.NO_BORDER;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    ttable.AddCell(cell);
                }
                document.Add(ttable);
                companyInfo_ttable = ttable;

                //driver info
                string[] driverLines = new string[5];
                ttable = driverSettleTable(colCount);
                driverLines[0] = "Driver Number: ";
                driverLines[1] = "Driver Name: ";
                driverLines[2] = "Truck Number:            Trailer Number: ";
                driverLines[0] = "Driver Number: " + driver_.dNumber;
                driverLines[1] = "Driver Name: " + driver_.dName;
                driverLines[2] = "Truck Number: " + driver_.truckNumber + "      Trailer Number: " + driver_.trailerNumber;
                for (int i = 0; i < 3; i++)
                {
                    cell = new PdfPCell(new Phrase(driverLines[i], new Font(Font.HELVETICA, 10f, Font.BOLD, headingColor)));
                    cell.Colspan = colCount;
                    cell.Border = Rectangle.NO_BORDER;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    ttable.AddCell(cell);
                }
                // This table is not added yet. It goes into the flow later, after the logo and
                // stamp are placed, with 65 points of space before it.
                driverInfo_ttable = ttable;
                driverInfo_ttable.SpacingBefore = 65f;

                //loads
                string[] percentHeaders = new string[] { "Load Dates", "Load\nNumber", "Originating City", "Destination City", "Status", "Load\nAmount", "Driver\n%age", "Net to\nDriver" };
                // Mileage plans get the 10 mileage headers, and all other plans get the 8 percent
                // headers.
                string[] loadHeaders = payPlan.Contains("mile") ? mileageLoadHeaders : percentHeaders;
                double grossPayableShown = 0;
                double grossGenerated = 0;
                float[] loadWidths = new float[] { 4f, 5f, 8f, 2f, 8f, 3f, 4f, 4f, 4f, 4f };
                if (driver_.driverPayPlan.ToLower().Contains("percent")) { loadWidths = new float[] { 8f, 5f, 10f, 10f, 4f, 4f, 3f, 4f }; }
                ttable = driverSettleTable(colCount, loadWidths);
                // Alignment values follow iTextSharp's Element constants: 0 is left, 1 is center
                // and 2 is right.
                List<int> loadAlignments = new List<int>() { 0, 0, 0, 0, 1, 2, 2, 2 };
                for (int i = 0; i < colCount; i++)
                {
                    // An index past the end of the chosen header array throws, and the catch
                    // leaves that header cell out.
                    try
                    {
                        cell = new PdfPCell(new Phrase(loadHeaders[i], new Font(Font.HELVETICA, 9f, Font.BOLD, BaseColor.Yellow)));
                        cell.BackgroundColor = BaseColor.DarkGray;
                        if (driver_.driverPayPlan.ToLower().Contains("percent")) { cell.HorizontalAlignment = loadAlignments[i]; }
                        ttable.AddCell(cell);
                    }
                    catch
                    {
                    }
                }
                // The header row repeats when the loads table breaks across pages.
                ttable.HeaderRows = 1;
                string cellText = string.Empty;
                PdfPCell dataCell = new PdfPCell();
                // Rows are written only for plans whose text contains "percent" or "mil", with
                // "percent" tested first; any other plan gets the header alone.
                foreach (LoadInfo drr in loads_)
                {
                    if (payPlan.ToLower().Contains("percent"))
                    {
                        List<object> rowValues = new List<object>();
                        // The dates column shows the pickup and delivery dates, and both must
                        // parse.
                        rowValues.Add(DateTime.Parse(drr.datePickUp).ToString("MM/dd/yyyy") + " - " + DateTime.Parse(drr.dateDelivery).ToString("MM/dd/yyyy"));
                        rowValues.Add(drr.LoadNumber);
                        rowValues.Add(drr.addressPickUp.Replace("*,", "").Replace(", USA", "").Trim());
                        rowValues.Add(drr.addressDelivery.Replace("*,", "").Replace(", USA", "").Trim());
                        // An empty description prints as "Delivered".
                        rowValues.Add(drr.loadDescription == null || drr.loadDescription.ToString() == "" ? "Delivered" : drr.loadDescription.ToString());
                        rowValues.Add(drr.amountLoadTotal);
                        // The driver percentage shown is one minus the dispatch percent, so 0.12
                        // prints as 88 percent in P2 form.
                        rowValues.Add(1 - drr.dispatchPercent);
                        // Net to driver is (load + TONU) × (1 − dispatch). Example: 2500 × 0.88 =
                        // 2200.00.
                        rowValues.Add(drr.driverPayableByPercent);
                        List<string> columnTypes = new List<string>() { "text", "text", "text", "text", "text", "money", "percent", "money" };
                        BaseColor deliveredColor = BaseColor.White;
                        BaseColor adjustmentColor = BaseColor.Yellow;
                        for (int i = 0; i < colCount; i++)
                        {
                            switch (columnTypes[i])
                            {
                                case "date":
                                    break;
                                case "money":
                                    cellText = double.Parse(rowValues[i].ToString()).ToString("$ #,##0.00");
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = loadAlignments[i];
                                    ttable.AddCell(dataCell);
                                    break;
                                case "percent":
                                    cellText = double.Parse(rowValues[i].ToString()).ToString("P2");
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = loadAlignments[i];
                                    ttable.AddCell(dataCell);
                                    break;
                                default:
                                    cellText = rowValues[i].ToString();
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = loadAlignments[i];
                                    //status column is highlighted when it is not a delivered load
                                    if (i == 4)
                                    {
                                        dataCell.BackgroundColor = cellText.ToLower() == "delivered" ? deliveredColor : adjustmentColor;
                                    }
                                    ttable.AddCell(dataCell);
                                    break;
                            }
                        }
                    }
                    else if (payPlan.ToLower().Contains("mil"))
                    {
                        // In the mileage row, column 3 prints " TO ", column 8 holds the loaded
                        // plus empty total, and column 9 holds the pay from driverPayableByMiles.
                        List<object> rowValues = new List<object>() { drr.datePickUp, drr.LoadNumber, drr.addressPickUp.Replace("*,", "").Replace(", USA", "").Trim(), " ", drr.addressDelivery.Replace("*,", "").Replace(", USA", "").Trim(), (drr.loadDescription == null || drr.loadDescription.ToString() == "" ? "Delivered" : drr.loadDescription.ToString()), drr.milesLoaded, drr.milesEmpty, (drr.milesLoaded + drr.milesEmpty), drr.driverPayableByMiles };
                        for (int i = 0; i < colCount; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    cellText = string.Format("{0:MM/dd/yyyy}", DateTime.Parse(rowValues[i].ToString()));
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                    ttable.AddCell(dataCell);
                                    break;
                                // Columns 6, 7 and 9 share the "$ #,##0.00" format and right
                                // alignment.
                                case 6:
                                case 7:
                                case 9:
                                    cellText = double.Parse(rowValues[i].ToString()).ToString("$ #,##0.00");
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    ttable.AddCell(dataCell);
                                    break;
                                case 2:
                                case 4:
                                    cellText = rowValues[i].ToString();
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = Element.ALIGN_LEFT;
                                    ttable.AddCell(dataCell);
                                    break;
                                case 3:
                                    cellText = " TO ";
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                    ttable.AddCell(dataCell);
                                    break;
                                case 5:
                                    cellText = rowValues[i].ToString();
                                    // The status text is printed smaller, at 6 points.
                                    dataCell = new PdfPCell(new Phrase(cellText, new Font(Font.HELVETICA, 6f, Font.BOLD, BaseColor.DarkGray)));
                                    dataCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                    ttable.AddCell(dataCell);
                                    break;
                                default:
                                    ttable.AddCell(new Phrase(rowValues[i].ToString(), new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.DarkGray)));
                                    break;
                            }
                        }
                    }
                }
                // Kept for the document flow below and for the check writer.
                loads_ttable = ttable;

                //expenses header
                ttable = driverSettleTable(colCount);
                cell = new PdfPCell(new Phrase("Expenses/Deductions", new Font(Font.HELVETICA, 10f, Font.BOLD, headingColor)));
                cell.Colspan = colCount;
                cell.Border = Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                ttable.AddCell(cell);
                expHeder_ttable = ttable;

                //expense items
                PdfPTable detailTable = new PdfPTable(5);
                detailTable.TotalWidth = 540f;
                detailTable.LockedWidth = true;
                float[] detailWidths = new float[] { 5f, 5f, 28f, 5f, 5f };
                detailTable.SetWidths(detailWidths);
                detailTable.SpacingBefore = 5f;
                detailTable.SpacingAfter = 5f;
                int[] expenseColspans = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
                int[] expenseAlignments = new int[] { 1, 1, 0, 2, 2, 1, 1, 1, 1, 1 };
                for (int i = 0; i < 5; i++)
                {
                    // "Deduction" becomes "Deduction Detail" in the header.
                    cell = new PdfPCell(new Phrase(expenseHeaders[i].Replace("Deduction", "Deduction Detail"), new Font(Font.HELVETICA, 9f, Font.BOLD, BaseColor.Yellow)));
                    cell.BackgroundColor = BaseColor.DarkGray;
                    cell.HorizontalAlignment = expenseAlignments[i];
                    detailTable.AddCell(cell);
                }
                foreach (ExpenseInfo exp in expenses_)
                {
                    // A row is printed only when the expense is marked as shared and the caller
                    // asked to show shared expenses; the others are set aside in
                    // expensesNotShared.
                    if (exp.driverAndOwnerShareThisExpense && expensesToShareWithDriver)
                    {
                        List<object> rowValues = new List<object>() { exp.dateExpense, exp.fuelCardNumDisplay, exp.descriptionExpense, exp.amountExpenseFormatted, exp.amountExpenseRefundableFormatted };
                        BaseColor highlightColor = expenseRowColor;
                        // Rows are colored by chart of account code first: fuel codes yellow,
                        // advance codes orange, other codes light gray. Without a code, the
                        // description text decides.
                        if (!string.IsNullOrWhiteSpace(exp.chart_of_acc_code))
                        {
                            if (fuelDept.Contains(exp.chart_of_acc_code)) { highlightColor = fuelRowColor; }
                            else if (advanceDept.Contains(exp.chart_of_acc_code)) { highlightColor = advanceRowColor; }
                        }
                        else if (exp.descriptionExpense.ToString().ToLower().Replace("fuel - truck", "").Replace("fuel - trailer", "").Replace("fuel", "").Replace("def - truck", "").Length != exp.descriptionExpense.ToString().Length)
                        {
                            // Removing the fuel phrases from the lowercased description changes
                            // its length only when one of them occurs. Example: "Fuel: V1, L1"
                            // becomes ": v1, l1", which is shorter, so the row is yellow.
                            highlightColor = fuelRowColor;
                        }
                        else if (exp.descriptionExpense.ToString().ToLower().Replace("advance - ", "").Replace("cash advance", "").Length != exp.descriptionExpense.ToString().Length)
                        {
                            // The same length test on the advance phrases gives orange.
                            highlightColor = advanceRowColor;
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            string valueText = rowValues[i].ToString();
                            // The date column must parse as a date.
                            if (i == 0) { valueText = DateTime.Parse(rowValues[i].ToString()).ToString("MM/dd/yyyy"); }
                            cell = new PdfPCell(new Phrase(valueText, new Font(Font.HELVETICA, 8f, Font.BOLD, BaseColor.Black)));
                            cell.Colspan = expenseColspans[i];
                            // Only the description and amount cells get the highlight color; the
                            // other cells stay light gray.
                            cell.BackgroundColor = i == 2 || i == 3 ? highlightColor : expenseRowColor;
                            cell.Border = Rectangle.BOTTOM_BORDER;
                            cell.HorizontalAlignment = expenseAlignments[i];
                            detailTable.AddCell(cell);
                        }
                    }
                    else
                    {
                        expensesNotShared.Add(exp);
                    }
                }
                expenseItems_ttable = detailTable;

                BaseColor grayColor = BaseColor.Gray;
                BaseColor whiteColor = BaseColor.White;
                BaseColor lightGrayColor = BaseColor.LightGray;
                BaseColor whiteColor2 = BaseColor.White;
                BaseColor blackColor = BaseColor.Black;
                BaseColor darkGrayColor = BaseColor.DarkGray;
                BaseColor blueColor = BaseColor.Blue;
                BaseColor backColor = whiteColor;
                BaseColor foreColor = grayColor;

                //logo
                iTextSharp.text.Image picture = null;
                // When a client logo fails to load, the file is deleted, so File.Exists is false
                // for it in later statements. Failures during deletion are ignored.
                if (File.Exists(frmELNEBEX.manageTrucksClientLogo))
                {
                    try
                    {
                        picture = iTextSharp.text.Image.GetInstance(frmELNEBEX.manageTrucksClientLogo);
                        picture.ScaleToFit(120f, 65f);
                        // Absolute placement 20 points from the left and 720 from the bottom,
                        // scaled to fit within 120 by 65.
                        picture.SetAbsolutePosition(20f, 720f);
                        document.Add(picture);
                    }
                    catch
                    {
                        try
                        {
                            File.Delete(frmELNEBEX.manageTrucksClientLogo);
                        }
                        catch
                        {
                        }
                    }
                }
                //stamp
                string stampToUse = reviewStamp;
                // Finalized statements get the approved stamp at (230, 575), and drafts get the
                // review stamp at (220, 600). A missing stamp file is skipped.
                if (statementState == "Finalized") { stampToUse = approvedStamp; }
                if (File.Exists(stampToUse))
                {
                    picture = iTextSharp.text.Image.GetInstance(stampToUse);
                    picture.ScaleToFit(96f, 80f);
                    if (statementState == "Finalized")
                    {
                        picture.SetAbsolutePosition(230f, 575f);
                    }
                    else
                    {
                        picture.SetAbsolutePosition(220f, 600f);
                    }
                    document.Add(picture);
                }

                //pay stub
                detailTable = new PdfPTable(2);
                detailTable.TotalWidth = 280f;
                detailTable.LockedWidth = true;
                detailWidths = new float[] { 5f, 2f };
                detailTable.SetWidths(detailWidths);
                detailTable.SpacingBefore = 5f;
                detailTable.SpacingAfter = 5f;
                for (int i = 0; i < settle_PayStub.Count; i++)
                {
                    // Titles containing "Dispatch Fee" are left off.
                    if (settle_PayStub[i].itemTitle.Contains("Dispatch Fee")) { continue; }
                    // Key totals (adjusted gross, gross payable, income over expenses and any
                    // "settlement" line) get a blue title cell and a black value. All other lines
                    // are white on gray with a gray value on white.
                    bool highlighted = settle_PayStub[i].itemTitle.ToLower().Contains("adjusted gross") || settle_PayStub[i].itemTitle.ToLower().Contains("gross payable") || settle_PayStub[i].itemTitle.ToLower().Contains("income over expense") || settle_PayStub[i].itemTitle.ToLower().Contains("settlement");
                    foreColor = whiteColor;
                    backColor = grayColor;
                    if (highlighted) { backColor = blueColor; }
                    cell = new PdfPCell(new Phrase(settle_PayStub[i].itemTitle, new Font(Font.HELVETICA, 11f, Font.BOLD, foreColor)));
                    cell.BackgroundColor = backColor;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    detailTable.AddCell(cell);
                    foreColor = grayColor;
                    backColor = whiteColor;
                    if (highlighted) { foreColor = blackColor; }
                    cell = new PdfPCell(new Phrase(settle_PayStub[i].itemValue.ToString("$ #,##0.00"), new Font(Font.HELVETICA, 11f, Font.BOLD, foreColor)));
                    cell.BackgroundColor = backColor;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    detailTable.AddCell(cell);
                }
                payStubDetails_ttable = detailTable;

                //gross line
                List<double> adjustedGrossValues = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("adjusted gross")).Select(a => a.itemValue).ToList();
                List<double> grossPayableValues = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("gross payable")).Select(a => a.itemValue).ToList();
                // Mileage plans show zero for both gross figures. Other plans sum the "adjusted
                // gross" and "gross payable" stub items; the "firstOne" template has only the
                // gross payable item.
                grossGenerated = payPlan.Contains("mile") ? 0 : (adjustedGrossValues.Count > 0 ? adjustedGrossValues.Sum() : 0);
                grossPayableShown = payPlan.Contains("mile") ? 0 : (grossPayableValues.Count > 0 ? grossPayableValues.Sum() : 0);
                double emptyAmount = 0;
                ttable = driverSettleTable(colCount);
                // The "Empty:" part appears only when the plan is exactly "mileage".
                string[] grossLines = new string[] { " Gross Generated:" + (payPlan.Contains("mile") ? " Loaded:" : "") + " " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(grossGenerated.ToString()) + (payPlan == "mileage" ? "  Empty: " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(emptyAmount.ToString()) : ""), "Gross Payable: " + SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(grossPayableShown.ToString()) };
                List<int> grossColspans = new List<int>() { 4, 4 };
                // The colspans must add up to the column count: 4 + 4 for 8 columns and 7 + 3 for
                // 10.
                if (colCount == 10) { grossColspans = new List<int>() { 7, 3 }; }
                int[] grossAlignments = new int[] { 2, 2 };
                for (int i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase(grossLines[i], new Font(Font.HELVETICA, 10f, Font.BOLD, headingColor)));
                    cell.Colspan = grossColspans[i];
                    cell.Border = Rectangle.NO_BORDER;
                    cell.HorizontalAlignment = grossAlignments[i];
                    ttable.AddCell(cell);
                }
                gross_ttable = ttable;

                //totals
                double totalExpenses = 0;
                double totalFuel = 0;
                double totalInsurance = 0;
                double totalAdvances = 0;
                double totalRefunds = 0;
                // Each lookup takes the first stub item whose lowercased title contains the
                // phrase. An empty match throws, which ends the run in the outer catch. Total
                // expenses equal gross payable minus income over expenses. Example: 1890 − 1090 =
                // 800.
                totalExpenses = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("gross payable")).Select(a => a.itemValue).ToList()[0] - settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("income over expense")).Select(a => a.itemValue).ToList()[0];
                totalFuel = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("fuel")).Select(a => a.itemValue).ToList()[0];
                totalInsurance = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("insurance")).Select(a => a.itemValue).ToList()[0];
                totalAdvances = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("advance")).Select(a => a.itemValue).ToList()[0];
                totalRefunds = settle_PayStub.Where(a => a.itemTitle.ToLower().Contains("driver refund")).Select(a => a.itemValue).ToList()[0];
                // Other expenses are total expenses minus fuel and insurance. Example: 800 − 400 −
                // 200 = 200.
                string[] totalsCells = new string[] { "Total Insurance", "Total Advances", "Total Refunds", "Total Fuel", "Other Expenses Total", SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totalInsurance.ToString()), SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totalAdvances.ToString()), SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totalRefunds.ToString()), SyneRex.BusinessLogic.formats.format.moneyFormat_to_display(totalFuel.ToString()), SyneRex.BusinessLogic.formats.format.moneyFormat_to_display((totalExpenses - totalFuel - totalInsurance).ToString()) };
                detailTable = new PdfPTable(5);
                detailTable.TotalWidth = 460f;
                detailTable.LockedWidth = true;
                detailWidths = new float[] { 5f, 5f, 5f, 5f, 5f };
                detailTable.SetWidths(detailWidths);
                detailTable.SpacingBefore = 5f;
                detailTable.SpacingAfter = 5f;
                for (int i = 0; i < 5; i++)
                {
                    cell = new PdfPCell(new Phrase(totalsCells[i], new Font(Font.HELVETICA, 11f, Font.BOLD, BaseColor.White)));
                    cell.BackgroundColor = BaseColor.Black;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    detailTable.AddCell(cell);
                }
                for (int i = 5; i < 10; i++)
                {
                    cell = new PdfPCell(new Phrase(totalsCells[i], new Font(Font.HELVETICA, 12f, Font.BOLD, BaseColor.Black)));
                    cell.BackgroundColor = BaseColor.White;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    detailTable.AddCell(cell);
                }

                //expenses by category
                if (settle_ExpCat != null && settle_ExpCat.Count > 0)
                {
                    // This table is drawn only when categories are supplied; createSettlePdf
                    // passes an empty list, so it is skipped on that path. Each column prints
                    // "Total <title>" above its value.
                    int categoryCount = settle_ExpCat.Count;
                    detailTable = new PdfPTable(categoryCount);
                    detailTable.TotalWidth = 420f;
                    detailTable.LockedWidth = true;
                    detailWidths = new float[] { 2f, 2f, 2f, 2f, 3f };
                    detailTable.SetWidths(detailWidths);
                    detailTable.SpacingBefore = 5f;
                    detailTable.SpacingAfter = 5f;
                    for (int i = 0; i < categoryCount; i++)
                    {
                        cell = new PdfPCell(new Phrase("Total " + settle_ExpCat[i].itemTitle, new Font(Font.HELVETICA, 9f, Font.BOLD, BaseColor.White)));
                        cell.BackgroundColor = BaseColor.Black;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        detailTable.AddCell(cell);
                    }
                    for (int i = 0; i < categoryCount; i++)
                    {
                        foreColor = grayColor;
                        backColor = whiteColor;
                        cell = new PdfPCell(new Phrase(settle_ExpCat[i].itemValue.ToString("$ #,##0.00"), new Font(Font.HELVETICA, 11f, Font.BOLD, BaseColor.White)));
                        cell.BackgroundColor = BaseColor.Gray;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        detailTable.AddCell(cell);
                    }
                    expensesByCategory_ttable = detailTable;
                }

                // Tables with their page positions, passed to writeThisCheckNow when a check is
                // written.
                List<SyneRex.BusinessLogic.writeChecks.CheckWriter.pdfTable_And_Location> tablesForCheck = new List<SyneRex.BusinessLogic.writeChecks.CheckWriter.pdfTable_And_Location>();
                tablesForCheck.Add(new SyneRex.BusinessLogic.writeChecks.CheckWriter.pdfTable_And_Location() { tableToPlace = companyInfo_ttable, _rowStart = 0, _rowEnd = -1, _xPosition = 25, _yPosition = 530 });
                tablesForCheck.Add(new SyneRex.BusinessLogic.writeChecks.CheckWriter.pdfTable_And_Location() { tableToPlace = driverInfo_ttable, _rowStart = 0, _rowEnd = -1, _xPosition = 25, _yPosition = 450 });
                tablesForCheck.Add(new SyneRex.BusinessLogic.writeChecks.CheckWriter.pdfTable_And_Location() { tableToPlace = payStubDetails_ttable, _rowStart = 0, _rowEnd = -1, _xPosition = 315, _yPosition = 530 });
                tablesForCheck.Add(new SyneRex.BusinessLogic.writeChecks.CheckWriter.pdfTable_And_Location() { tableToPlace = loads_ttable, _rowStart = 0, _rowEnd = -1, _xPosition = 17, _yPosition = 390 });

                document.Add(driverInfo_ttable);
                // The pay stub is drawn directly at (315, 710) beside the flowing driver info, so
                // its position does not depend on the content above it.
                payStubDetails_ttable.WriteSelectedRows(0, -1, 315f, 710f, writer.DirectContent);
                // The loads table starts 45 points below the driver info.
                loads_ttable.SpacingBefore = 45f;
                // A failure while adding a section is ignored, and the remaining sections still
                // print.
                try
                {
                    document.Add(loads_ttable);
                }
                catch
                {
                }
                // When there are no loads, the expenses header takes the 45-point gap instead.
                if (loads_.Count < 1) { expHeder_ttable.SpacingBefore = 45f; }
                try
                {
                    document.Add(expHeder_ttable);
                }
                catch
                {
                }
                try
                {
                    document.Add(expenseItems_ttable);
                }
                catch
                {
                }

                //notes and notices
                DataTable notesToPrint = SyneRex.DataAccess.getData.getDriverSettlementNotesToPrint(driver_.dNumber);
                string additionalNotes = "ADDITIONAL NOTES:";
                string importantNotice = "*** IMPORTANT NOTICE:";
                // A DBA name adds a payable-to line. The notice table prints only when something
                // was appended, which the comparison with the starting text detects.
                if (dbaName != "")
                {
                    importantNotice = importantNotice + "*** SETTLEMENT AMOUNT IS PAYABLE TO: " + dbaName.ToUpper() + " ***";
                }
                // Each note becomes its own line starting with "** ".
                if (notesToPrint.Rows.Count > 0)
                {
                    additionalNotes = additionalNotes + "\n" + string.Join("\n", notesToPrint.AsEnumerable().Select(dtd => "** " + dtd["NoteText"].ToString()).ToArray());
                }
                if (importantNotice != "*** IMPORTANT NOTICE:")
                {
                    ttable = driverSettleTable(colCount);
                    ttable.SpacingAfter = 5f;
                    cell = new PdfPCell(new Phrase(importantNotice, new Font(Font.HELVETICA, 11f, Font.BOLD, BaseColor.Black)));
                    cell.Colspan = 10;
                    cell.Border = Rectangle.NO_BORDER;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    cell.BackgroundColor = BaseColor.Orange;
                    ttable.AddCell(cell);
                    document.Add(ttable);
                }
                if (additionalNotes != "ADDITIONAL NOTES:")
                {
                    ttable = driverSettleTable(colCount);
                    ttable.SpacingAfter = 5f;
                    cell = new PdfPCell(new Phrase(additionalNotes, new Font(Font.HELVETICA, 9f, Font.BOLD, BaseColor.Black)));
                    cell.Colspan = 10;
                    cell.Border = Rectangle.NO_BORDER;
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    cell.BackgroundColor = BaseColor.Yellow;
                    ttable.AddCell(cell);
                    document.Add(ttable);
                }
                ttable = driverSettleTable(colCount);
                cell = new PdfPCell(new Phrase("Thank you for driving safely!", new Font(Font.HELVETICA, 7f, Font.BOLD, headingColor)));
                cell.Colspan = 10;
                cell.Border = Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                ttable.AddCell(cell);
                document.Add(ttable);
                // The footer is drawn 15 points from the left and bottom edges.
                bottomCaption().WriteSelectedRows(0, -1, 15f, 15f, writer.DirectContent);
                document.Close();
                // The PDF library flushes the stream it is given but leaves it open; a preview and a
                // statement made in the same second share this file name.
                statementStream.Close();

                // Only the exact state "Finalized" files the statement and settles the records; a
                // preview ends here.
                if (statementState == "Finalized")
                {
                    System.Threading.Thread.Sleep(500);
                    string settleDate = company_.statementEndDate;
                    DateTime settledAt = DateTime.Now;
                    // The document name is the current tick count plus the driver number. The same
                    // name is stored on every settled row and in the YTD and owner records.
                    string settleDocName = string.Format("{0}-{1}-Settlement Statement.pdf", settledAt.Ticks, driver_.dNumber);
                    System.Threading.Thread.Sleep(150);
                    string finalAddress = frmELNEBEX.doc_Destination + "\\1007\\" + settleDocName;
                    try
                    {
                        // Copies the temp PDF into folder 1007 under doc_Destination. A failed
                        // copy is ignored, and the database updates still run.
                        File.Copy(statementAddress, finalAddress);
                    }
                    catch
                    {
                    }
                    // Uploads from the temp path, with the period end as the document date, filed
                    // under department 1007 with the settlement name.
                    new uploadFiles(StatementAddress, "", driver_.dNumber, DateTime.Parse(company_.statementEndDate).ToString("yyyy-MM-dd HH:mm:ss"), settleDocName, "Settlement Statement", "1007", "", null, null, null);
                    // Adjustments and delivered loads are told apart by loadDescription. For
                    // adjustments, Load_ID holds the tblIncomeAdjustments ID set in
                    // createSettlePdf.
                    List<string> adjustmentIDs = loads_.Cast<LoadInfo>().Where(t => t.loadDescription != "Delivered").Select(t => t.Load_ID).ToList();
                    List<string> deliveredIDs = loads_.Cast<LoadInfo>().Where(t => t.loadDescription == "Delivered").Select(t => t.Load_ID).ToList();
                    List<string> expenseIDs = expenses_.Cast<ExpenseInfo>().Select(exp => exp.expense_ID).ToList();
                    // Marks adjustments as paid in full and attaches the document. The AmountPaid
                    // guard leaves rows already paid unchanged, and updated rows then drop out of
                    // later adjustment queries.
                    string updateAdjustments = "UPDATE tblIncomeAdjustments SET DatePaid = '" + settledAt.ToString("yyyy-MM-dd") + "', AmountPaid = Amount,SettleAddress = '" + settleDocName + "' WHERE  StaffID = '" + driver_.dNumber + "' AND Staff_Dept = '1001' AND IncomeAdjustmentsID IN('" + string.Join("','", adjustmentIDs.ToArray()) + "') AND (AmountPaid = 0 OR AmountPaid IS NULL) AND MC_Number = '" + frmELNEBEX._MC + "'";
                    if (adjustmentIDs.Count > 0)
                    {
                        updateData.updateQRY(updateAdjustments);
                    }
                    string deliveredIDsList = "'" + string.Join("','", deliveredIDs) + "'";
                    string expenseIDsList = "'" + string.Join("','", expenseIDs) + "'";
                    string driver1Amounts = DataAccess.Helper.LoadAmountAndDataRecorder;
                    string driver2Amounts = "";
                    string ownerAmounts = "";
                    ownerAmounts = driver2Amounts = driver1Amounts;
                    // For each delivered load, sets the settle date and document on whichever
                    // driver slot matches this driver, and appends the recorded amounts with "|"
                    // separators. Owner amounts are appended only when the owner income share is
                    // nonzero. Later delivered-load queries look for a NULL settle address, so
                    // these loads are not offered again.
                    updateData.updateQRY("UPDATE tblLoads1 SET LoadDriver1SettleDate = IF(LoadDriver1 = '" + driver_.dNumber + "','" + settleDate + "',LoadDriver1SettleDate),LoadDriver2SettleDate = IF(LoadDriver2 = '" + driver_.dNumber + "','" + settleDate + "',LoadDriver2SettleDate),LoadDriver1SettleAddress = IF(LoadDriver1 = '" + driver_.dNumber + "','" + settleDocName + "',LoadDriver1SettleAddress),LoadDriver2SettleAddress = IF(LoadDriver2 = '" + driver_.dNumber + "','" + settleDocName + "',LoadDriver2SettleAddress)  ,LoadDriver1SettleAmounts = IF(LoadDriver1 = '" + driver_.dNumber + "', CONCAT_WS('|', LoadDriver1SettleAmounts," + driver1Amounts + "),LoadDriver1SettleAmounts) ,LoadDriver2SettleAmounts = IF(LoadDriver2 = '" + driver_.dNumber + "', CONCAT_WS('|', LoadDriver2SettleAmounts," + driver2Amounts + "),LoadDriver2SettleAmounts) " + (ownerIncomeShare != 0 ? ",LoadOwnerSettleAmounts = CONCAT_WS('|',LoadOwnerSettleAmounts," + ownerAmounts + ")" : "") + " , is_new = NULL WHERE LoadThisCo = '" + frmELNEBEX._MC + "' AND LoadID IN(" + deliveredIDsList + ")");
                    // Ties the expenses to the document, so the unsettled-expense queries skip
                    // them from now on.
                    updateData.updateQRY("UPDATE tblExpenseForm SET SettleDate = '" + settleDate + "',SettleDocNameString = '" + settleDocName + "' WHERE EntryID IN(" + expenseIDsList + ")");
                    //record the payment processing fee as a settled expense
                    string insertFee = "INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID,dExpenseDate,dSelectExpenseType,dExpenseAmount,dExpenseAmountRefundable,dExpenseFor,dExpenseLocation,MC_Number,expKey,SettleDocNameString,SettleDate,ChartOfAccNumber) VALUES(@EntryID,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@SettleDate,@ChartOfAccNumber)";
                    List<string> feeParameterNames = "@EntryID,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@SettleDate,@ChartOfAccNumber".Split(',').ToList();
                    List<object> feeParameterValues = new List<object>();
                    feeParameterValues.Add(null);
                    feeParameterValues.Add(driver_.dNumber);
                    feeParameterValues.Add(settleDate);
                    feeParameterValues.Add(feeExpense.ledgerExpense);
                    feeParameterValues.Add(feeExpense.amountExpense);
                    feeParameterValues.Add(feeExpense.amountExpenseRefundable);
                    feeParameterValues.Add("HOME OFFICE");
                    feeParameterValues.Add("");
                    feeParameterValues.Add(frmELNEBEX._MC);
                    // The key joins carrier, end-date ticks, amount, driver and ledger name. This
                    // insert runs even when the fee is zero.
                    feeParameterValues.Add(string.Format("{0}_{1}_{2}_{3}_{4}", frmELNEBEX._MC, DateTime.Parse(settleDate).Ticks, feeExpense.amountExpense, driver_.dNumber, feeExpense.ledgerExpense));
                    feeParameterValues.Add(settleDocName);
                    feeParameterValues.Add(settleDate);
                    feeParameterValues.Add(DataAccess.Helper.getChartOfAccountNumber("", "", "107"));
                    updateData.update_with_Parameters(insertFee, feeParameterNames, feeParameterValues, null, null);
                    // Deposit IDs come from expenses whose dOther1 starts with "DepositsTable",
                    // with that prefix removed, so "DepositsTable42" gives 42. Failures are
                    // ignored.
                    string updateDeposits = "UPDATE tblDepositLoanAccounts SET SettleDocName = '" + settleDocName + "' WHERE DepositLoanAccountsID IN((SELECT REPLACE(dOther1,'DepositsTable','') FROM tblExpenseForm WHERE DriverID = '" + driver_.dNumber + "' AND MC_Number = '" + frmELNEBEX._MC + "' AND EntryID IN(" + expenseIDsList + ") AND dOther1 LIKE 'DepositsTable%'))";
                    try
                    {
                        updateData.updateQRY(updateDeposits);
                    }
                    catch
                    {
                    }
                    string insertYTD = "INSERT IGNORE INTO tblYTD (YTDID,staffID,Dept,Category,YTDAmount,YTDNetPayable,dateAdjusted,MC_Number,SettleDocName) VALUES(NULL,@staffID,'1007','Driver Settlement',@YTDAmount,@YTDNetPayable,@dateAdjusted,@MC_Number,@SettleDocName)";
                    List<string> ytdParameterNames = "@staffID,@YTDAmount,@YTDNetPayable,@dateAdjusted,@MC_Number,@SettleDocName".Split(',').ToList();
                    // The YTD row stores the driver's gross share and the net after any fee.
                    List<object> ytdParameterValues = new List<object>() { driver_.dNumber, driverGrossShare, netSettlement, settleDate, frmELNEBEX._MC, settleDocName };
                    updateData.update_with_Parameters(insertYTD, ytdParameterNames, ytdParameterValues, null, null);
                    //owner's share of the settlement
                    if (ownerIncomeShare != 0 || driver_.payPercent < 1)
                    {
                        // Runs when the owner has an income share or the driver's percent is below
                        // 1. With two distinct truck owners each gets half; with one owner, the
                        // first owner gets everything.
                        double firstOwnerPortion = 1;
                        double secondOwnerPortion = 0.5;
                        string firstOwnerID = "";
                        string secondOwnerID = "";
                        try
                        {
                            // Owners come from the truck printed on the statement, with quotes in
                            // the truck number doubled for the SQL literal. A failed lookup leaves
                            // both IDs empty, and the first row is then written with an empty
                            // owner ID.
                            DataTable truckOwners = DataAccess.getData.get_dt("SELECT OwnerID,OwnerID2 FROM tblTrucks WHERE TrNumber = '" + (driver_.truckNumber ?? "").Replace("'", "''") + "' AND TrMC = '" + frmELNEBEX._MC + "'");
                            if (truckOwners.Rows.Count > 0)
                            {
                                firstOwnerID = truckOwners.Rows[0]["OwnerID"].ToString();
                                secondOwnerID = truckOwners.Rows[0]["OwnerID2"].ToString();
                            }
                        }
                        catch
                        {
                        }
                        if (!string.IsNullOrWhiteSpace(firstOwnerID) && !string.IsNullOrWhiteSpace(secondOwnerID) && firstOwnerID != secondOwnerID)
                        {
                            firstOwnerPortion = 0.5;
                        }
                        string ownerSettleDate = settleDate;
                        // Example: an owner income of 327 split between two owners gives 163.50
                        // each. Earned is the owner gross share times the same portion.
                        double firstOwnerPayable = Math.Round(ownerIncomeShare * firstOwnerPortion, 2);
                        string ownerSettleDoc = settleDocName;
                        string ownerLedger = "Settlement";
                        string ownerID = firstOwnerID;
                        string ownerDept = "1009";
                        // The key combines carrier, owner, payable amount, document and
                        // department.
                        string firstOwnerKey = string.Format("{0}_{1}_{2}_{3}_{4}", frmELNEBEX._MC, firstOwnerID, firstOwnerPayable, ownerSettleDoc, ownerDept);
                        string submissionTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        string insertOwnerShare = "INSERT IGNORE INTO tblDispatcherAndOwnerSettle (DispatcherAndOwnerSettleID,Date,Earned,Payable,SettleStatementAddress,MC_Number,LedgerAcc,IDNumber,Department,_Key,submissionTime,ChartOfAccNumber) VALUES(NULL,@Date,@Earned,@Payable,@SettleStatementAddress,@MC_Number,@LedgerAcc,@IDNumber,@Department,@_Key,@submissionTime,@ChartOfAccNumber)";
                        List<string> ownerParameterNames = "@Date,@Earned,@Payable,@SettleStatementAddress,@MC_Number,@LedgerAcc,@IDNumber,@Department,@_Key,@submissionTime,@ChartOfAccNumber".Split(',').ToList();
                        List<object> firstOwnerValues = new List<object>() { ownerSettleDate, (ownerGrossShare * firstOwnerPortion).ToString(), firstOwnerPayable, ownerSettleDoc, frmELNEBEX._MC, ownerLedger, ownerID, ownerDept, firstOwnerKey, submissionTime, DataAccess.Helper.getChartOfAccountNumber("", "", "305") };
                        updateData.update_with_Parameters(insertOwnerShare, ownerParameterNames, firstOwnerValues, null, null);
                        // The second owner always takes half.
                        if (!string.IsNullOrWhiteSpace(secondOwnerID) && secondOwnerID != firstOwnerID)
                        {
                            double secondOwnerPayable = Math.Round(ownerIncomeShare * secondOwnerPortion, 2);
                            string secondOwner = secondOwnerID;
                            string secondOwnerKey = string.Format("{0}_{1}_{2}_{3}_{4}", frmELNEBEX._MC, secondOwnerID, secondOwnerPayable, ownerSettleDoc, ownerDept);
                            List<object> secondOwnerValues = new List<object>() { ownerSettleDate, (ownerGrossShare * secondOwnerPortion).ToString(), secondOwnerPayable, ownerSettleDoc, frmELNEBEX._MC, ownerLedger, secondOwner, ownerDept, secondOwnerKey, submissionTime, DataAccess.Helper.getChartOfAccountNumber("", "", "305") };
                            updateData.update_with_Parameters(insertOwnerShare, ownerParameterNames, secondOwnerValues, null, null);
                        }
                    }
                    //write the check when a check number was given
                    if (frmELNEBEX.pmtData != null && !string.IsNullOrWhiteSpace(frmELNEBEX.pmtData.check_Number))
                    {
                        // A check is written only when the payment data carries a check number.
                        // The check file opens in the document viewer under folder 1021 if it was
                        // created.
                        SyneRex.BusinessLogic.writeChecks.CheckWriter.checkToWrite writtenCheck = SyneRex.BusinessLogic.writeChecks.CheckWriter.writeThisCheckNow(frmELNEBEX.pmtData.payee, frmELNEBEX.pmtData.payeeAddress, frmELNEBEX.pmtData.payAmount, frmELNEBEX.pmtData.payLedger, frmELNEBEX.pmtData.memo, frmELNEBEX.pmtData.reference, "", frmELNEBEX.pmtData.check_Date, frmELNEBEX.pmtData.check_Number, frmELNEBEX.pmtData.paymentMethod, frmELNEBEX.pmtData.bank_account_number, frmELNEBEX.pmtData.driver_or_ID_number, frmELNEBEX.b, frmELNEBEX.c, tablesForCheck);
                        System.Threading.Thread.Sleep(500);
                        if (File.Exists(writtenCheck.checkDocument_FullPath))
                        {
                            frmELNEBEX.docViewerNewDoc(writtenCheck.checkDocument_FullPath, "1021", frmELNEBEX._MC, frmELNEBEX.doc_Destination + "\\1021\\", "No", "No", "No");
                        }
                    }
                }
                // Fields are cleared again so the instance keeps no tables after the run.
                companyInfo_ttable = null;
                driverInfo_ttable = null;
                loads_ttable = null;
                gross_ttable = null;
                expHeder_ttable = null;
                expenseItems_ttable = null;
                summarySettlement_ttable = null;
                payStubDetails_ttable = null;
                expensesByCategory_ttable = null;
            }
            catch (Exception ex)
            {
                // Any exception in writing or settling is shown as a message and then swallowed.
                // Database updates made before it stay in place, and StatementAddress keeps the
                // temp path.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
