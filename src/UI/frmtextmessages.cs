/*
 * Composes a text message or a voice call to one recipient picked from a combined list of
 * dispatchers and drivers. The body can come from a named template whose <<Placeholder>> tokens
 * are filled from the chosen load. On load the form refreshes the master tables on frmELNEBEX and
 * seeds its fields from the static textMsg. openTextMessageDialogue then builds the template
 * dictionary and the To list. Picking a load or a template, or leaving the load box, runs
 * getText_Data, which reloads the template text, substitutes load values through
 * get_Load_Text_Message and selects the load's driver in To. Send passes the text to twilio_use,
 * and Call builds TwiML speech and places the call through CallResource; both read the To entry's
 * "phone  role  number  name" layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Twilio.Clients;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

using Dapper;
using Twilio.TwiML;
using Twilio.TwiML.Voice;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;

namespace SyneRex.UI
{
    public partial class frmTextMessages : Form
    {
        /// <summary>
        /// Hard cap on the body length, enforced in richTextBoxTextMessagesMessage_TextChanged: a
        /// longer body is cut to this many characters and then trimmed.
        /// </summary>
        private int max_text_characters = 1000;

        public frmTextMessages()
        {
            InitializeComponent();

            this.TopMost = true;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.BackColor = frmELNEBEX.lightLightGray;

            // Of the four radio buttons only radioButton4 stays visible; the designer already
            // checks it.
            radioButton1.Visible = radioButton2.Visible = radioButton3.Visible = false;

            // The form's window handle is published on frmELNEBEX for use elsewhere.
            frmELNEBEX.displayHandleTextAndCall = this.Handle;

            // The carrier-name checkbox is shown only for the "support" user function (compared
            // case-insensitively) or for two _MC values. Its state decides whether Call speaks
            // compThisName at the end.
            if (frmELNEBEX.user_function.ToLower() == "support" || frmELNEBEX._MC == "010104" || frmELNEBEX._MC == "010101")
            {
                checkBoxIncludeCarrierName.Visible = true;
            }
            else
            {
                checkBoxIncludeCarrierName.Visible = false;
            }
        }

        /// <summary>
        /// Static and shared by every instance of this form. frmTextMessages_Load copies its body,
        /// from, to, subject and load number into the controls, so a caller can prefill the form by
        /// setting these fields before showing it.
        /// </summary>
        public static SyneRex.BusinessLogic.emails.emailsSent textMsg = new BusinessLogic.emails.emailsSent();
        public static List<SyneRex.BusinessLogic.emails.emailsSent> textMsgs = new List<BusinessLogic.emails.emailsSent>();




        /// <summary>
        /// Order matters here: the master tables and the template table must be loaded before
        /// openTextMessageDialogue builds the template dictionary and the To list from them.
        /// </summary>
        private void frmTextMessages_Load(object sender, EventArgs e)
        {
            // variables
            List<Button> buttonColorList = new List<Button>();
            buttonColorList.Add(btnTextMessagesSend);
            buttonColorList.Add(btnTextMessagesClose);

            foreach (Button b in buttonColorList)
            {
                b.BackColor = frmELNEBEX.lightNavy2;
                b.ForeColor = frmELNEBEX.lightLightGrayText;
            }

            // All five master tables on frmELNEBEX are reloaded each time the form opens.
            // get_Load_Text_Message and the load handlers read these copies later.
            frmELNEBEX.master_Dispatchers = SyneRex.DataAccess.getData.getTableData("Dispatchers");
            frmELNEBEX.master_Drivers = SyneRex.DataAccess.getData.getTableData("Drivers");
            frmELNEBEX.master_Loads = SyneRex.DataAccess.getData.getTableData("Loads");
            frmELNEBEX.master_Trucks = SyneRex.DataAccess.getData.getTableData("Trucks");
            frmELNEBEX.master_Trailers = SyneRex.DataAccess.getData.getTableData("Trailers");

            //set Send from combobox
            cmbTextMessagesFrom.Items.Clear();
            // The From list is exactly phones_twilio. Both send paths fall back to
            // phones_twilio[0] when the typed sender is not in that list.
            cmbTextMessagesFrom.Items.AddRange(frmELNEBEX.phones_twilio.ToArray());


            cmbSendTextLoadNumber.Items.Clear();
            // The load choices are every LoadNumber in master_Loads, in table order.
            cmbSendTextLoadNumber.Items.AddRange(frmELNEBEX.master_Loads.AsEnumerable().Select(dr => dr["LoadNumber"].ToString()).ToList().ToArray());

            // Assigning the body raises TextChanged, so the letter counter and the length cap
            // already apply to prefilled text.
            richTextBoxTextMessagesMessage.Text = textMsg.bodyMessage;
            cmbTextMessagesFrom.Text = textMsg.sentFrom;
            cmbTextMessagesTo.Text = textMsg.sentTo;

            txtTextMessagesSubject.Text = textMsg.subject;

            cmbSendTextLoadNumber.Text = textMsg.LoadNumber;

            // Clears the designer's placeholder notice text, so the notice area stays empty until
            // a send or call succeeds.
            lblTextMessagesNotice.Text = "";


            // Controls.OfType only looks at direct children. Every input is added straight to the
            // form, so the three loops cover all of them.
            foreach (TextBox textBox in this.Controls.OfType<TextBox>())
            {
                textBox.BackColor = frmELNEBEX.inputs_BackColor;
            }

            foreach (RichTextBox textBox in this.Controls.OfType<RichTextBox>())
            {
                textBox.BackColor = frmELNEBEX.inputs_BackColor;
            }

            foreach (ComboBox comboBox in this.Controls.OfType<ComboBox>())
            {
                comboBox.BackColor = frmELNEBEX.inputs_BackColor;
            }


            //get truck maintenance for messaging
            frmELNEBEX.master_TruckMaintenance = SyneRex.DataAccess.getData.get_dt(SyneRex.DataAccess.getData.getTablesFromDB("TruckMaintenance", null, "Yes"));

            // text messages
            this.master_TemplatesTexts = SyneRex.DataAccess.getData.get_dt("SELECT ListItem,Description FROM tblListItems WHERE Category = 'TextMessageTemplate'");

            // Runs last because it needs master_TemplatesTexts and the dispatcher and driver
            // tables filled above.
            this.openTextMessageDialogue();
        }


        // variables
        DataTable master_TemplatesTexts = new DataTable();




        Dictionary<string, string> cellProviders = new Dictionary<string, string>();
        /// <summary>
        /// Maps a template name (ListItem) to its text (Description). It is rebuilt in
        /// openTextMessageDialogue and read by both template paths.
        /// </summary>
        Dictionary<string, string> textMsgTemplates = new Dictionary<string, string>();

        string prior_message = "";

        string phoneTextRegEx = @"\d{10}@[A-Za-z0-9_\-\.]+.\w+";


        private void openTextMessageDialogue()
        {
            // ListItem values must be unique, because ToDictionary throws on a duplicate key.
            textMsgTemplates = master_TemplatesTexts.AsEnumerable().Select(drr => new BusinessLogic.quickTextTemplate<string, string>(drr["ListItem"].ToString(), drr["Description"].ToString())).ToDictionary(a => a.tName, b => b.tText);


            cmbTextMessagesTemplates.Items.Clear();
            cmbTextMessagesTemplates.Items.AddRange(textMsgTemplates.Keys.ToArray());

            // Each entry is the formatted phone, "Dispatcher", the staff number and the full name,
            // joined by two spaces and sorted by first name. Driver matching and phone extraction
            // both depend on this exact layout.
            var dispatchers = frmELNEBEX.master_Dispatchers.Rows.Cast<DataRow>().OrderBy(dr => dr["sFirstName"].ToString()).ToList().Select(dr => string.Join("  ", format.phoneFormat.Invoke(dr["sPhone"].ToString()), "Dispatcher", dr["sStaffNumber"].ToString(), dr["sFirstName"].ToString() + " " + dr["sLastName"].ToString())).ToList();

            // Driver entries follow the same layout with "Driver", the driver number and FullName,
            // sorted by FullName.
            var drivers = frmELNEBEX.master_Drivers.Rows.Cast<DataRow>().OrderBy(dr => dr["FullName"].ToString()).ToList().Select(dr => string.Join("  ", format.phoneFormat.Invoke(dr["CellPhone"].ToString()), "Driver", dr["DriverNumber"].ToString(), dr["FullName"].ToString() ?? "")).ToList();

            // whatDataToUse is the same list object as dispatchers, so AddRange puts the drivers
            // after all the dispatchers.
            var whatDataToUse = dispatchers;
            whatDataToUse.AddRange(drivers.ToArray());

            cmbTextMessagesTo.Items.Clear();
            cmbTextMessagesTo.Items.AddRange(whatDataToUse.ToArray()); //fill combo box to
        }


        /// <summary>
        /// Finds the load row by LoadNumber and replaces each known &lt;&lt;Token&gt;&gt; in the
        /// template with values from that load, its truck, trailer and first driver, and the
        /// truck's maintenance rows. If no row matches, the template comes back untouched.
        /// </summary>
        public string get_Load_Text_Message(string LoadNumber_for_Data, string input_template_message)
        {

            var t1 = frmELNEBEX.master_Loads.Select("LoadNumber = '" + LoadNumber_for_Data + "'");
            if (t1.Count() > 0)
            {
                //load row info 
                string Pickup_ZipCode = Regex.Match(t1[0]["Stop1"].ToString(), @"\d{5}").Value.ToString();
                string Delivery_ZipCode = Regex.Match(t1[0]["LoadLastStopAddress"].ToString(), @"\d{5}").Value.ToString();
                string Pickup_date = "";
                string Pickup_time = "";
                string Deliver_date = "";
                string Deliver_time = "";
                string LoadNumber = LoadNumber_for_Data;
                string Driver1 = t1[0]["LoadDriver1"].ToString();
                string TruckNumber = t1[0]["LoadTruck"].ToString();
                string TrailerNumber = t1[0]["LoadTrailer"].ToString();

                // A date or time that fails to format leaves its placeholder value empty instead
                // of aborting the message.
                try { Pickup_date = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(t1[0]["LoadDate"].ToString()); } catch { }
                try { Pickup_time = SyneRex.BusinessLogic.formats.format.timeFormat_to_display(t1[0]["LoadTime"].ToString()); } catch { }
                try { Deliver_date = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(t1[0]["LoadLastStopDate"].ToString()); } catch { }
                try { Deliver_time = SyneRex.BusinessLogic.formats.format.timeFormat_to_display(t1[0]["LoadLastStopTime"].ToString()); } catch { }

                //asset row info
                var r1 = frmELNEBEX.master_Trucks.Select("TrNumber = '" + TruckNumber + "'");
                var r2 = frmELNEBEX.master_Trailers.Select("TrailNumber = '" + TrailerNumber + "'");
                var r3 = frmELNEBEX.master_Drivers.Select("DriverNumber = '" + Driver1 + "'");

                // r4, r5 and r6 all hold the truck's maintenance rows, sorted three ways. Only
                // their first rows are used: the earliest Next_Service_Date, the highest Odometer
                // and the latest Date.
                var r4 = frmELNEBEX.master_TruckMaintenance.Select($"Truck_Number = '{TruckNumber}'", "Next_Service_Date ASC");
                var r5 = frmELNEBEX.master_TruckMaintenance.Select($"Truck_Number = '{TruckNumber}'", "Odometer DESC");
                var r6 = frmELNEBEX.master_TruckMaintenance.Select($"Truck_Number = '{TruckNumber}'", "Date DESC");

                //setup defaults
                string Driver1_ExpDate = "NO DATE SETUP";
                string Driver1_MedCardExpDate = "NO DATE SETUP";
                string Truck_ExpDate = "NO DATE SETUP";
                string Trailer_ExpDate = "NO DATE SETUP";
                string Next_Service_Date = "NO SCHEDULED DATE";
                string Next_Odometer_Threshold = "0";
                string Last_Recorded_Maintenance = "NOT RECORDED";

                
                if (r3.Count() > 0)
                {
                    Driver1_ExpDate = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(r3[0]["ExpDate"].ToString());
                    Driver1_MedCardExpDate = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(r3[0]["MedicalCardExpDate"].ToString());
                }

                if (r1.Count() > 0)
                {
                    Truck_ExpDate = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(r1[0]["TrExpDate"].ToString());
                }
                if (r2.Count() > 0)
                {
                    Trailer_ExpDate = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(r2[0]["TrailRegExpDate"].ToString());
                }

                if (r4.Count() > 0)
                {
                    Next_Service_Date = SyneRex.BusinessLogic.formats.format.dateFormat_to_display(r4[0]["Next_Service_Date"].ToString());
                }
                if (r5.Count() > 0)
                {
                    Next_Odometer_Threshold = r5[0]["Odometer"].ToString();
                }
                if (r6.Count() > 0)
                {
                    // The latest maintenance date is converted with dateFormat_to_db so that it
                    // can be compared inside the LoadDate filter below.
                    Last_Recorded_Maintenance = SyneRex.BusinessLogic.formats.format.dateFormat_to_db(r6[0]["Date"].ToString());
                }

                // Selects this truck's loads dated on or after the last recorded maintenance. When
                // no maintenance is recorded, the filter becomes "LoadDate IS NULL" and only
                // undated loads count.
                var loadMileageCheck = frmELNEBEX.master_Loads.Select($"LoadTruck = '{TruckNumber}' AND LoadDate {(Last_Recorded_Maintenance == "NOT RECORDED" ? "IS NULL" : " >= '" + Last_Recorded_Maintenance + "'")}", "LoadDate ASC");

                // The mileage starts from the highest recorded odometer and then adds mapped and
                // deadhead miles for each selected load.
                double total_miles = new SyneRex.BusinessLogic.formats.formatMy(Next_Odometer_Threshold, 2, 2).DoubleDouble;

                foreach (DataRow loadRow in loadMileageCheck)
                {
                    total_miles += new SyneRex.BusinessLogic.formats.formatMy(loadRow["LoadMappedMileage"].ToString(), 2, 2).DoubleDouble;
                    total_miles += new SyneRex.BusinessLogic.formats.formatMy(loadRow["LoadMappedDeadHeadMileage"].ToString(), 2, 2).DoubleDouble;
                }



                //output variable calculations
                double Driver1_DLDaysToExpiry = 0;
                double Driver1_MEDDaysToExpiry = 0;
                double Truck_DaysToExpiry = 0;
                double Trailer_DaysToExpiry = 0;
                double Truck_MilesToNextService = 0;

                // DateTime.Parse of a date-only string gives midnight, the same as Today, so these
                // come out as whole days. An expiry ten days ahead gives 10, a past date gives a
                // negative number, and a parse failure leaves 0.
                try { Driver1_DLDaysToExpiry = (DateTime.Parse(Driver1_ExpDate) - DateTime.Today).TotalDays; } catch { }
                try { Driver1_MEDDaysToExpiry = (DateTime.Parse(Driver1_MedCardExpDate) - DateTime.Today).TotalDays; } catch { }
                try { Truck_DaysToExpiry = (DateTime.Parse(Truck_ExpDate) - DateTime.Today).TotalDays; } catch { }
                try { Trailer_DaysToExpiry = (DateTime.Parse(Trailer_ExpDate) - DateTime.Today).TotalDays; } catch { }

                double next_odometer_threshold_count = 0;
                // The next service threshold is the highest recorded odometer plus 12000. For
                // example, 150000 gives 162000. If the odometer text does not parse, the threshold
                // stays 0.
                try { next_odometer_threshold_count = double.Parse(Next_Odometer_Threshold) + 12000; } catch { }

                double mtrs_next_service = 0;
                // Remaining miles equal the threshold minus the running total. With an odometer of
                // 150000 and 2000 mapped plus 300 deadhead miles since the last maintenance, the
                // total is 152300 and the result is 162000 − 152300 = 9700.
                try { mtrs_next_service = next_odometer_threshold_count - total_miles; } catch { }

                //load variables lists
                List<string> variableList1 = new List<string>();
                List<object> valueList1 = new List<object>();


                // Tokens and values are paired by index, so any new token must be added to both
                // lists at the same position.
                variableList1.Add("<<PickUpZipCode>>"); valueList1.Add(Pickup_ZipCode);
                variableList1.Add("<<ZipCode>>"); valueList1.Add(Delivery_ZipCode);
                variableList1.Add("<<LoadNumber>>"); valueList1.Add(LoadNumber);
                variableList1.Add("<<PickUpDate>>"); valueList1.Add(Pickup_date);
                variableList1.Add("<<PickUpTime>>"); valueList1.Add(Pickup_time);
                variableList1.Add("<<DeliveryDate>>"); valueList1.Add(Deliver_date);
                variableList1.Add("<<DeliveryTime>>"); valueList1.Add(Deliver_time);
                variableList1.Add("<<DLDaysToExpiry>>"); valueList1.Add(Driver1_DLDaysToExpiry.ToString());
                variableList1.Add("<<DLExpiryDate>>"); valueList1.Add(Driver1_ExpDate);
                variableList1.Add("<<MEDDaysToExpiry>>"); valueList1.Add(Driver1_MEDDaysToExpiry);
                variableList1.Add("<<MEDExpiryDate>>"); valueList1.Add(Driver1_MedCardExpDate);
                variableList1.Add("<<TruckDaysToExpiry>>"); valueList1.Add(Truck_DaysToExpiry);
                variableList1.Add("<<TruckExpiryDate>>"); valueList1.Add(Truck_ExpDate);
                variableList1.Add("<<TrailerDaysToExpiry>>"); valueList1.Add(Trailer_DaysToExpiry);
                variableList1.Add("<<TrailerExpiryDate>>"); valueList1.Add(Trailer_ExpDate);
                variableList1.Add("<<TruckServiceTitle>>"); valueList1.Add("Truck Service");
                variableList1.Add("<<TrailerServiceTitle>>"); valueList1.Add("Trailer Service");
                variableList1.Add("<<TruckMilesToNextService>>"); valueList1.Add(mtrs_next_service);
                variableList1.Add("<<TruckDateForNextService>>"); valueList1.Add(Next_Service_Date);
                variableList1.Add("<<TruckOdometerNextService>>"); valueList1.Add(next_odometer_threshold_count);

                //populate new string "revision_to_send"
                string revision_to_send = input_template_message;
                // Plain string Replace swaps every occurrence of each token, case-sensitively. A
                // token that is not in the list stays in the text literally, and numbers appear in
                // their default ToString form.
                for (int i = 0; i < variableList1.Count; i++)
                {
                    revision_to_send = revision_to_send.Replace(variableList1[i].ToString(), valueList1[i].ToString());
                }

                //return string value
                return revision_to_send;
            } //end if (t.Count() > 0)
            // For an unknown load the text comes back unchanged, so the body the caller writes
            // back into the message box is kept.
            return input_template_message;
        }

        /// <summary>
        /// Rebuilds the body and subject for the load typed or picked in the load box, and selects
        /// that load's first driver in To. It does nothing when the load box is empty.
        /// </summary>
        private void getText_Data()
        {


            string LoadNumber = cmbSendTextLoadNumber.Text;

            if (LoadNumber == "")
            {
                return;
            }


            // The template text is reloaded from the dictionary first, so repeat calls substitute
            // into fresh tokens. With no template chosen, whatever is in the body is substituted
            // as-is.
            if (cmbTextMessagesTemplates.Text != "")
            {
                string message_template = "";
                textMsgTemplates.TryGetValue(cmbTextMessagesTemplates.Text, out message_template);
                richTextBoxTextMessagesMessage.Text = message_template;
                txtTextMessagesSubject.Text = cmbTextMessagesTemplates.Text;
            }

            //get load variables
            try
            { //try to parse text message for load variables
                // Any failure during substitution is swallowed, which leaves the unsubstituted
                // text in the body.
                richTextBoxTextMessagesMessage.Text = get_Load_Text_Message(LoadNumber, (richTextBoxTextMessagesMessage.Text));
            }
            catch { }

            // Reloads the Loads table if it is missing or has fewer than two columns, before the
            // driver lookup below uses it.
            if (frmELNEBEX.master_Loads == null || frmELNEBEX.master_Loads.Columns.Count < 2)
            {
                frmELNEBEX.master_Loads = SyneRex.DataAccess.getData.getTableData("Loads");
            }



            var current_load = frmELNEBEX.master_Loads.Select("LoadNumber = '" + LoadNumber + "'");

            string driverToMatch = "";

            try
            {
                driverToMatch = current_load[0]["LoadDriver1"].ToString();
            }
            catch { }

            // The match includes the double spaces on both sides of the number, so driver "D1"
            // does not match "D12". If several entries match, the last one wins.
            foreach (string toLoader in cmbTextMessagesTo.Items)
            {
                if (toLoader.Contains("  Driver  " + driverToMatch + "  "))
                {
                    cmbTextMessagesTo.Text = toLoader;
                }
            }

            // Replaces any template name set above with "Load# " and the load number. LoadNumber
            // cannot be empty at this point, so the else branch never applies.
            txtTextMessagesSubject.Text = "";
            txtTextMessagesSubject.Text = (LoadNumber != "") ? "Load# " + LoadNumber : "";
        }




        private void CmbSendTextFrom_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When a recipient is picked while the load box is empty or names no known load, the box
        /// is set to "Current". That value matches no load, so a later getText_Data run leaves the
        /// body unsubstituted.
        /// </summary>
        private void cmbTextMessagesTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (frmELNEBEX.master_Loads.Select("LoadNumber = '" + cmbSendTextLoadNumber.Text + "'").Count() < 1 || cmbSendTextLoadNumber.Text == "")
                {
                    cmbSendTextLoadNumber.Text = "Current";
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Picking a template fills the body and subject. If a load is set, it then reruns
        /// getText_Data, which substitutes the load's values and overwrites the subject with the
        /// load number.
        /// </summary>
        private void cmbTextMessagesTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string message_template = "";
                textMsgTemplates.TryGetValue(cmbTextMessagesTemplates.Text, out message_template);
                richTextBoxTextMessagesMessage.Text = message_template;
                txtTextMessagesSubject.Text = cmbTextMessagesTemplates.Text;

                
                    
                if (cmbSendTextLoadNumber.Text != "")
                {
                    // The handler ignores both of its arguments, so passing null for the event
                    // args is harmless.
                    cmbSendTextLoadNumber_Leave(this.cmbSendTextLoadNumber, null);
                }
            }
            catch { }



        }

        /// <summary>
        /// Selects the load's driver in To and then runs getText_Data, which repeats the match with
        /// stricter spacing and also fills the body.
        /// </summary>
        private void cmbSendTextLoadNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            string driver = "";

            var current_load = frmELNEBEX.master_Loads.Select("LoadNumber = '" + cmbSendTextLoadNumber.Text + "'");
            if (current_load.Count() > 0)
            {
                driver = current_load[0]["LoadDriver1"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(driver))
            {
                foreach (string toLoader in cmbTextMessagesTo.Items)
                {
                    if (toLoader.Contains("Driver  " + driver + "  "))
                    {
                        cmbTextMessagesTo.Text = toLoader;
                    }
                }
            }




            getText_Data();
        }

        private void cmbSendTextLoadNumber_Leave(object sender, EventArgs e)
        {
            getText_Data();
        }

        private void cmbTextMessagesTemplates_Leave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Assigning Text inside this handler raises TextChanged again. The nested pass sees a
        /// length within the cap and only refreshes the counter, so there is no loop.
        /// </summary>
        private void richTextBoxTextMessagesMessage_TextChanged(object sender, EventArgs e)
        {
            // update count label
            this.lblTextMessagesLetterCounter.Text = string.Format(
                "Letter Count:  {0}", this.richTextBoxTextMessagesMessage.Text.Length);

            // enforce the maximum length at run-time
            if (this.richTextBoxTextMessagesMessage.Text.Length > this.max_text_characters)
            {
                // Trim can shorten the text below the cap. For example, a 1005-character body
                // whose 1000th character is a space ends up as 999 characters.
                this.richTextBoxTextMessagesMessage.Text =
                    this.richTextBoxTextMessagesMessage.Text.Substring(0, this.max_text_characters).Trim();

                this.lblTextMessagesLetterCounter.Text = string.Format(
                    "Letter Count:  {0}", this.richTextBoxTextMessagesMessage.Text.Length);
            }
        }


        /// <summary>
        /// Speaks the subject and message to the selected recipient as a call. The button is
        /// disabled during the call and re-enabled in finally whatever happens.
        /// </summary>
        private void btnTextMessagesCall_Click(object sender, EventArgs e)
        {
            btnTextMessagesCall.Enabled = false;
            bool saysCarrierName = checkBoxIncludeCarrierName.Checked;

            try
            {
                string fromNumber = "";
                string toNumber = "";
                string emailBody = "";
                string phone_to = "";



                if (!string.IsNullOrWhiteSpace(cmbTextMessagesTo.Text))
                {
                    // Takes the first ddd-ddd-dddd run from the To entry, so a hand-typed number
                    // must use that dashed shape.
                    phone_to = Regex.Match(cmbTextMessagesTo.Text, @"[0-9]{3}\-[0-9]{3}\-[0-9]{4}").Value.ToString();

                    try
                    {
                        fromNumber = frmELNEBEX.phones_twilio.Contains(cmbTextMessagesFrom.Text) ? cmbTextMessagesFrom.Text : frmELNEBEX.phones_twilio[0];
                        // The destination is "+1" plus the formatted phone with its dashes
                        // removed. For example, 555-123-4567 becomes +15551234567.
                        toNumber = ("+1" + format.phoneFormat.Invoke(phone_to)).Replace("-", "").Trim();
                    }
                    catch { }




                    // The body is the subject, three spaces, the message, a blank line and
                    // compThisName.
                    emailBody = txtTextMessagesSubject.Text + "   " + richTextBoxTextMessagesMessage.Text + "\n\n" + frmELNEBEX.c.compThisName;

                    // Both numbers must contain a '+' followed by 11 digits. If either does not,
                    // nothing is sent and the method just falls through to finally.
                    if (Regex.IsMatch(fromNumber, @"(\+)+[0-9]{11}") && Regex.IsMatch(toNumber, @"(\+)+[0-9]{11}"))
                    {

                        // BOL, DVIR, PTI and ELD are matched as whole words and spaced out so that
                        // the speech engine reads them letter by letter.
                        emailBody = Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(emailBody, @"\b(BOL)+\b", "B O L"), @"\b(DVIR)+\b", "D V I R"), @"\b(PTI)+\b", "P T I"), @"\b(ELD)+\b", "E L D");

                        DateTime currentTime = DateTime.Now;

                        // The greeting uses the hour: 18 or later gives "evening", 12 to 17 gives
                        // "afternoon" and 0 to 11 gives "morning". At 14:00 the caller hears "Good
                        // afternoon."
                        string timeOfDay = currentTime.Hour > 17 ? "evening" : currentTime.Hour > 11 ? "afternoon" : "morning";

                        
                        var response = new VoiceResponse();

                        var say = new Say("Good " + timeOfDay + ".", Say.VoiceEnum.PollyKendraNeural);
                        say.Break("x-weak", "100ms");


                        // compThisName, which was appended to the body above, is stripped here, so
                        // the carrier name is spoken only when the checkbox below is checked.
                        say.W(emailBody.Replace(" BOL"," B O L").Replace("ELD","E L D").Replace(frmELNEBEX.c.compThisName,""));

                        

                        if (saysCarrierName)
                        {
                            say.Break("x-weak", "250ms");
                            say.W(frmELNEBEX.c.compThisName);
                        }

                        response.Append(say);

                        var twiml = response.ToString();

                        

                        // start_twilio runs before any Twilio request in both send paths.
                        SyneRex.BusinessLogic.emails.twilio_use.start_twilio();

                        var to = new PhoneNumber(toNumber);
                        var from = new PhoneNumber(fromNumber);

                        // The call carries its TwiML inline and posts status callbacks only for
                        // the initiated and answered events.
                        var call = CallResource.Create(
                            to,
                            from,
                            method: Twilio.Http.HttpMethod.Get,
                            statusCallback: new Uri(
                                "http://www.voice-callbacks.example/Setup"),
                            statusCallbackEvent: new List<string> { 
                                "initiated", 
                                "answered" 
                            },
                            statusCallbackMethod: Twilio.Http.HttpMethod.Post,
                            twiml: new Twilio.Types.Twiml(twiml));

                        lblTextMessagesNotice.Text = "Message Sent.";

                        // Wait blocks the calling thread for three seconds before the notice is
                        // cleared again.
                        System.Threading.Tasks.Task.Factory.StartNew(() => Thread.Sleep(3000)).Wait();

                        lblTextMessagesNotice.Text = "";
                        btnTextMessagesSend.Enabled = true;
                    }
                }
            }
            catch (Exception exx)
            {
                // Any failure ends here: the message is only stored in a local and nothing is
                // shown to the user.
                var exs = exx.Message;
            }
            finally
            {
                btnTextMessagesCall.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the body the same way as Call, sends it as a text through twilio_use when both
        /// numbers pass the pattern, then shows the notice for three seconds.
        /// </summary>
        private void btnTextMessagesSend_Click(object sender, EventArgs e)
        {
            btnTextMessagesSend.Enabled = false;

            try
            {
                string fromNumber = "";
                string toNumber = "";
                string emailBody = "";
                string phone_to = "";



                if (!string.IsNullOrWhiteSpace(cmbTextMessagesTo.Text))
                {
                    phone_to = Regex.Match(cmbTextMessagesTo.Text, @"[0-9]{3}\-[0-9]{3}\-[0-9]{4}").Value.ToString();

                    try
                    {
                        fromNumber = frmELNEBEX.phones_twilio.Contains(cmbTextMessagesFrom.Text) ? cmbTextMessagesFrom.Text : frmELNEBEX.phones_twilio[0];
                        toNumber = ("+1" + format.phoneFormat.Invoke(phone_to)).Replace("-", "").Trim();
                    }
                    catch { }


                    emailBody = txtTextMessagesSubject.Text + "   " + richTextBoxTextMessagesMessage.Text + "\n\n" + frmELNEBEX.c.compThisName;

                    if (Regex.IsMatch(fromNumber, @"(\+)+[0-9]{11}") && Regex.IsMatch(toNumber, @"(\+)+[0-9]{11}"))
                    {
                        SyneRex.BusinessLogic.emails.twilio_use.start_twilio();

                        // Constructing twilio_use performs the send, and its MessageResponse is
                        // kept only in a local.
                        var responseText = new SyneRex.BusinessLogic.emails.twilio_use(fromNumber, toNumber, emailBody).MessageResponse;

                        lblTextMessagesNotice.Text = "Message Sent.";

                        // The worker sleeps off the UI thread while DoEvents keeps the form
                        // responsive. Its completion handler clears the notice and re-enables
                        // Send, the same as finally does below.
                        BackgroundWorker worker = new BackgroundWorker();
                        worker.DoWork += (s, ee) =>
                        {
                            Thread.Sleep(3000);
                        };

                        worker.RunWorkerCompleted += (s, ee) =>
                        {
                            lblTextMessagesNotice.Text = "";
                            btnTextMessagesSend.Enabled = true;
                        };

                        worker.RunWorkerAsync();
                        while (worker.IsBusy)
                            System.Windows.Forms.Application.DoEvents();
                    }

                }
            }
            finally
            {
                lblTextMessagesNotice.Text = "";
                btnTextMessagesSend.Enabled = true;
            }
        }

        void acm(object s, RunWorkerCompletedEventArgs ee)
        {
            lblTextMessagesNotice.Text = "";
            lblTextMessagesNotice.BackColor = System.Drawing.Color.Transparent;
            btnTextMessagesSend.Enabled = true;
        }

        private void btnTextMessagesClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Copies sender, recipient, subject and body from frmELNEBEX.currentMessage when one is
        /// set. Setting the body runs the counter and the length cap.
        /// </summary>
        private void btnImportMessage_Click(object sender, EventArgs e)
        {
            if (frmELNEBEX.currentMessage != null)
            {
                var messageToImport = frmELNEBEX.currentMessage;

                this.cmbTextMessagesFrom.Text = messageToImport.textFrom;
                this.cmbTextMessagesTo.Text = messageToImport.textTo;

                this.txtTextMessagesSubject.Text = messageToImport.textSubject;
                richTextBoxTextMessagesMessage.Text = messageToImport.textMessage;


            }
        }
    }
}
