/*
 * A small always-on-top window records a lumper fee against the load held in Form2.current_load,
 * starting from the amount that frmELNEBEX.new_Lumper_Amount carries in. On load it fills in the
 * amount, the load number and a default date, and colors the controls from frmELNEBEX values. A
 * timer polls the payer choice and the refund boxes on every tick, showing the field that fits the
 * payer and showing Save only when a positive amount and a payer are both set. Leave handlers
 * reformat typed money and keep totalLumperAmount in step with the amount box. On save, only a
 * driver-paid choice with a positive refund writes to the database, inserting the expense row
 * first and then the load updates and note, before the window closes.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.Expenses;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.time_settings;
using SyneRex.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace SyneRex.UI
{
    public partial class frmLumper : Form
    {
        double totalLumperAmount;
        /// <summary>
        /// Statements are appended in the save handler and sent as one call joined by semicolons,
        /// so all of them share the single name and value list built there.
        /// </summary>
        List<string> postLumper = new List<string>();

        string loadID = "";


        public frmLumper()
        {
            InitializeComponent();
            // The designer sets no Interval, so the WinForms default of 100 ms applies; the tick
            // handler runs for the life of the form.
            timerLumper.Start();
            this.TopMost = true;
        }

        private void frmLumper_Load(object sender, EventArgs e)
        {
            // The format literal puts "$ " before the number, e.g. 1234.5 shows as "$ 1,234.50".
            txtLumperAmount.Text = frmELNEBEX.new_Lumper_Amount.ToString("$ #,##0.00");
            // Every read of the current load uses the first element of Load_All, so that list must
            // not be empty when the form opens.
            lblLoadInfo.Text = "Load# " + Form2.current_load.Load_All[0].LoadNumber;
            // This is the stored lumper plus the amount passed in from frmELNEBEX. Example: stored 150
            // plus new 50 gives 200, which is later saved as LoadLumper.
            totalLumperAmount = double.Parse(Form2.current_load.Load_All[0].LoadLumper) + frmELNEBEX.new_Lumper_Amount;
            loadID = Form2.current_load.Load_All[0].LoadID;

            this.BackColor =  groupBox1.BackColor = frmELNEBEX.lightNavy2;
            btnSaveLumper.BackColor = frmELNEBEX.lightLightGray;

            // Setting size, minimum and maximum to the same value stops the window from being
            // resized.
            this.Size = new Size(269, 483);
            this.MaximumSize = new Size(269, 483);
            this.MinimumSize = new Size(269, 483);

            // Centering uses the form width, so it must follow the size change above.
            lblLoadInfo.Left = (this.Width / 2) - (lblLoadInfo.Width / 2);

            // Only direct children of the form are reached here, so the radio buttons inside
            // groupBox1 need the separate loop below.
            foreach (Label control in this.Controls.OfType<Label>())
            {
                control.ForeColor = frmELNEBEX.lightLightGrayText;
            }
            foreach (RadioButton control in groupBox1.Controls.OfType<RadioButton>())
            {
                control.ForeColor = frmELNEBEX.lightLightGrayText;
            }
            groupBox1.ForeColor = frmELNEBEX.lightLightGrayText;

            

            // The date defaults to yesterday and is read back at save through DateTime.Parse of
            // its text.
            dtpLumperDate.Value = DateTime.Today.AddDays(-1);
        }


        /// <summary>
        /// An edited amount updates the shared new amount and the total, e.g. stored 150 with 75
        /// typed gives 225. Blank text leaves both unchanged.
        /// </summary>
        private void txtLumperAmount_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLumperAmount.Text))
            {
                txtLumperAmount.Text = format.moneyFormat_to_display(txtLumperAmount.Text);
                frmELNEBEX.new_Lumper_Amount = double.Parse(format.moneyFormat_to_db(txtLumperAmount.Text));
                totalLumperAmount = double.Parse(Form2.current_load.Load_All[0].LoadLumper) + frmELNEBEX.new_Lumper_Amount;
            }
        }

        /// <summary>
        /// Only the display is reformatted; the value is parsed again at save and on each tick.
        /// </summary>
        private void txtLumperRefund_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLumperRefund.Text))
            {
                txtLumperRefund.Text = format.moneyFormat_to_display(txtLumperRefund.Text);
            }
        }

        private void txtLumperBrokerInAndOut_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLumperBrokerInAndOut.Text))
            {
                txtLumperBrokerInAndOut.Text = format.moneyFormat_to_display(txtLumperBrokerInAndOut.Text);
            }
        }


        private void btnSaveLumper_Click(object sender, EventArgs e)
        {
            string loadNumber = Form2.current_load.Load_All[0].LoadNumber;
            string driverID = Form2.current_load.Load_All[0].LoadDriver1;
            // Fixed department and chart code for the expense record; the note insert writes the
            // same department as a literal.
            string deptID = "1007";
            string expense_code = "266";

            // Broker-paid and carrier-paid choices write nothing and fall through to close the
            // form.
            if (radioButtonDriverPaid.Checked == true)
            {
                // A failed parse leaves the value at 0, so an unreadable refund skips every write
                // below.
                double.TryParse(format.moneyFormat_to_db(txtLumperRefund.Text), out var refund);
                double.TryParse(format.moneyFormat_to_db(txtLumperAmount.Text), out var lumper);


                if(refund > 0)
                {
                    postLumper.Add("UPDATE tblLoads1 SET LoadLumper = @LoadLumper,LoadDriverPaidLumper = LoadDriverPaidLumper + @LumperRefund WHERE LoadID = @LoadID");
                    // Runs after the add above in the same batch and caps the driver-paid lumper
                    // at the lumper total. Example: LoadLumper 200, already 180, refund 50 gives
                    // 230, which is capped to 200.
                    postLumper.Add("UPDATE tblLoads1 SET LoadDriverPaidLumper = CASE WHEN LoadDriverPaidLumper > LoadLumper THEN LoadLumper ELSE LoadDriverPaidLumper END WHERE LoadID = @LoadID");


                    string notetext = "Driver paid a Lumper Fee of " + format.moneyFormat_to_display(lumper.ToString()) + " of which " + format.moneyFormat_to_display(refund.ToString()) + " is refundable for Load # " + loadNumber;
                    string sql = "INSERT IGNORE INTO tblNotes (NoteID,NoteText,LoadNumber,MC_Number,dateSubmitted,Other_ID,Dept,submittedBy) VALUES(NULL,@NoteText,@LoadNumber,@MC_Number,@dateSubmitted,@Other_ID,'1007',@submittedBy)";
                    postLumper.Add(sql);

                    // Names and values are paired by position, so any change to one list must keep
                    // the same order in the other.
                    List<string> lumperNames = "@LoadLumper,@LumperRefund,@LoadID,@NoteText,@LoadNumber,@MC_Number,@dateSubmitted,@Other_ID,@submittedBy".Split(',').ToList();
                    // Other_ID takes the driver ID, and the date is written as text in a sortable
                    // 24-hour form.
                    List<object> lumperValues = new List<object> { totalLumperAmount.ToString(), format.moneyFormat_to_db(refund.ToString()), loadID, notetext, loadNumber, frmELNEBEX._MC, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), driverID, time.getUserName() };

                    // The record carries no direct cost, only the refundable amount, with the
                    // company's own name and address as vendor.
                    expensesDriver expRefund = new expensesDriver
                    {
                        ExpTitle = "Lumper Refund Load " + loadNumber,
                        ExpCode = expense_code,
                        ExpAmount = 0.0,
                        ExpRefundableAmount = refund,
                        ExpVendor = frmELNEBEX.c.compThisName, //vendor
                        ExpVendorAddress = frmELNEBEX.c.compAddressFull, //vendor address
                        ExpOwner = driverID, //Paid by
                        ExpOwnerDepartment = deptID, //department
                        expStartDate = DateTime.Parse(dtpLumperDate.Text),
                        isExpenseForAllDrivers = false
                    };

                    string insExpenseSQL = "INSERT IGNORE INTO tblExpenseForm (EntryID, DriverID,dExpenseDate,dSelectExpenseType,dExpenseAmount,dExpenseAmountRefundable,dExpenseFor,dExpenseLocation,MC_Number,expKey,SettleDocNameString,ChartOfAccNumber) VALUES(@EntryID, @DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@ChartOfAccNumber)";

                    string[] nm = "@EntryID,@DriverID,@dExpenseDate,@dSelectExpenseType,@dExpenseAmount,@dExpenseAmountRefundable,@dExpenseFor,@dExpenseLocation,@MC_Number,@expKey,@SettleDocNameString,@ChartOfAccNumber".Split(',');

                    // The order must match nm; SettleDocNameString is sent as null.
                    object[] vl = new object[]  {expRefund.expID_toDB, expRefund.ExpOwner, expRefund.expStartDate_toDB,expRefund.ExpTitle, expRefund.ExpAmount,/*dExpenseAmount*/
                                                expRefund.ExpRefundableAmount,expRefund.ExpVendor,expRefund.ExpVendorAddress,frmELNEBEX._MC,expRefund.expKey_toDB,null,expRefund.ExpCode_toDB};

                    List<string> p = nm.ToList();

                    List<object> vs = vl.ToList();
                    // The expense row is inserted before the load updates and note, in a separate
                    // call.
                    updateData.update_with_Parameters(insExpenseSQL, p, vs);
                    updateData.update_with_Parameters(String.Join(";", postLumper.ToArray()), lumperNames, lumperValues);

                    lblLoadInfo.Text = "Driver Refund Processed";
                    lblLoadInfo.Left = 2;
                    // The worker only sleeps for four seconds, so the confirmation text stays on
                    // screen before the form closes; its completion handler does nothing.
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler(
                    delegate (object o, DoWorkEventArgs ee)
                    {
                        Thread.Sleep(4000);
                    });

                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate (object o, RunWorkerCompletedEventArgs ee)
                    {

                    });

                    bw.RunWorkerAsync();

                    // Events, including the timer and clicks, are pumped inside this handler
                    // during the wait. Save is disabled first so a second click cannot re-enter
                    // before the first call returns.
                    btnSaveLumper.Enabled = false;
                    while (bw.IsBusy)
                    {
                        Application.DoEvents();
                    }
                    
                }

            }

            // Reached on every path, so Save always closes the form whether or not anything was
            // written.
            lblLoadInfo.Text = "";
            this.Close();
        }

        private void timerLumper_Tick(object sender, EventArgs e)
        {

            // Both boxes are parsed on every tick, including a hidden one, and Save appears only
            // when one of them is above zero and a payer is checked.
            if ((double.Parse(format.moneyFormat_to_db(txtLumperRefund.Text)) > 0 || double.Parse(format.moneyFormat_to_db(txtLumperBrokerInAndOut.Text)) > 0)
                && (radioButtonDriverPaid.Checked == true || radioButtonBrokerPaid.Checked == true || radioButtonCarrierPaid.Checked == true))
            {
                btnSaveLumper.Visible = true;
            }
            else
            {
                btnSaveLumper.Visible = false;
            }

            // Clearing the hidden box on every tick means switching payer discards whatever was
            // typed in the box that gets hidden.
            if (radioButtonBrokerPaid.Checked == true)
            {
                label3.Visible = txtLumperBrokerInAndOut.Visible = true;
                label2.Visible = txtLumperRefund.Visible = false;
                txtLumperRefund.Text = "";
            }
            else if (radioButtonDriverPaid.Checked == true)
            {
                label3.Visible = txtLumperBrokerInAndOut.Visible = false;
                label2.Visible = txtLumperRefund.Visible = true;
                txtLumperBrokerInAndOut.Text = "";

            }
            else
            {
                // With no payer checked, both amount fields are hidden and emptied, so Save stays
                // hidden.
                txtLumperRefund.Text = "";
                txtLumperBrokerInAndOut.Text = "";
                label3.Visible = txtLumperBrokerInAndOut.Visible = false;
                label2.Visible = txtLumperRefund.Visible = false;
            }



        }
    }
}
