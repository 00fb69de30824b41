/*
 * Turns a rate confirmation file into a new load through a fixed-size dialog. When the dialog
 * loads, it reads the file named by frmELNEBEX.theRateCon and fills the fields, the pick lists and
 * an editable stops grid. Save copies every field back into that read result, then calls
 * saveNewLoad. saveNewLoad checks the load, saves it, confirms that the row exists, uploads the
 * files found and records the raw text. The public statics are written only after a save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SyneRex.BusinessLogic.files_ftp;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.read_documents;
using SyneRex.DataAccess;

namespace SyneRex.UI
{
    /// <summary>
    /// Shows what was read from a new rate confirmation (frmELNEBEX.theRateCon): load number,
    /// broker, amounts and stops, with driver, truck, trailer and dispatcher to choose. Save
    /// validates the load, enters it (tblLoads1, tblStops past 12 stops, tblIFTA) and stores the
    /// confirmation with it. driverNum/truckNum/trailerNum hold the driver, truck and trailer of
    /// the load being worked on (the signature stamp prints them).
    /// </summary>
    public class frmRateConReadMessage : Form
    {
        /// <summary>
        /// This window writes these only after saveNewLoad returns "", so a failed save or a cancel
        /// leaves the earlier values in place.
        /// </summary>
        public static string driverNum = "";
        public static string truckNum = "";
        public static string trailerNum = "";
        public static string driverFirstName = "";
        public static string driverNumCellPhone = "";
        /// <summary>
        /// This window only ever clears this flag, and it does so on FormClosed, whichever way the
        /// window was closed.
        /// </summary>
        public static bool isNewRateConBeingProcessed = false;

        /// <summary>
        /// Stays null until showRead runs, and while it is null btnSave_Click does nothing.
        /// </summary>
        rate_con_read read;
        readonly TextBox txtLoadNumber = new TextBox(), txtAmount = new TextBox(), txtLumper = new TextBox(), txtDetention = new TextBox();
        readonly ComboBox cmbBroker = new ComboBox(), cmbDriver = new ComboBox(), cmbTruck = new ComboBox(), cmbTrailer = new ComboBox(), cmbDispatcher = new ComboBox();
        readonly DataGridView dgvStops = new DataGridView();
        readonly Label lblMessage = new Label();
        readonly Button btnSave = new Button(), btnCancel = new Button();

        public frmRateConReadMessage()
        {
            Text = "New Load From Rate Confirmation";
            Font = new Font("Segoe UI", 9.5F);
            BackColor = frmELNEBEX.lightLightGray;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(760, 560);
            // Each caption and field pair sits 30 pixels below the last. After the nine pairs top
            // is 12 + 9 × 30 = 282, so the grid starts at 287 and is 540 − 282 − 55 = 203 high,
            // which ends it at 490, above the buttons at 515.
            int top = 12;
            foreach (var (caption, box) in new (string, Control)[] { ("Load Number", txtLoadNumber), ("Broker", cmbBroker), ("Load Amount", txtAmount), ("Lumper", txtLumper),
                ("Detention", txtDetention), ("Driver", cmbDriver), ("Truck", cmbTruck), ("Trailer", cmbTrailer), ("Dispatcher", cmbDispatcher) })
            {
                Controls.Add(new Label { Text = caption + ":", Location = new Point(12, top + 3), AutoSize = true });
                box.Location = new Point(110, top);
                box.Size = new Size(260, 25);
                // Names are built from the caption, so "Load Number" gives "txtLoadNumber" and
                // "Broker" gives "cmbBroker".
                box.Name = (box is ComboBox ? "cmb" : "txt") + caption.Replace(" ", "");
                Controls.Add(box);
                top += 30;
            }
            lblMessage.Location = new Point(390, 12);
            lblMessage.Size = new Size(358, 264);
            lblMessage.ForeColor = Color.DarkRed;
            Controls.Add(lblMessage);
            dgvStops.Location = new Point(12, top + 5);
            dgvStops.Size = new Size(736, 540 - top - 55);
            dgvStops.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(dgvStops);
            btnSave.Text = "Save Load";
            btnSave.Location = new Point(548, 515);
            btnSave.Size = new Size(200, 34);
            btnSave.Click += btnSave_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(380, 515);
            btnCancel.Size = new Size(160, 34);
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            foreach (var b in new[] { btnSave, btnCancel })
            {
                format.controlBackColorAndForeColor(b, frmELNEBEX.lightNavy2, frmELNEBEX.lightLightGrayText);
            }
            // theRateCon is read when the window is shown, not when it is constructed, so the
            // caller must set it before Show.
            Load += (s, e) => showRead(frmELNEBEX.theRateCon);
            FormClosed += (s, e) => isNewRateConBeingProcessed = false;
        }

        /// <summary>
        /// Each list starts with "UNASSIGNED", followed by the column's distinct non-empty values
        /// in sorted order. When the table is null or lacks the column, only "UNASSIGNED" is
        /// offered. The default DropDown style lets current show even when it is not in the list.
        /// </summary>
        static void fill(ComboBox box, string table, string column, string current)
        {
            box.Items.Clear();
            box.Items.Add("UNASSIGNED");
            DataTable dt = getData.getTableData(table);
            if (dt != null && dt.Columns.Contains(column))
            {
                // For example, DriverNumber values "D2", "", "D1", "D2" give the items UNASSIGNED,
                // D1, D2.
                box.Items.AddRange(dt.AsEnumerable().Select(r => r[column].ToString()).Where(v => v != "").Distinct().OrderBy(v => v).ToArray<object>());
            }
            box.Text = current;
        }

        /// <summary>Reads the rate confirmation and shows what was found.</summary>
        public void showRead(string path)
        {
            // Every call replaces the previous read, so Save always works on the file shown last.
            read = newRateCon.read(path);
            txtLoadNumber.Text = read.load.load_number;
            fill(cmbBroker, "Brokers", "BrName", read.load.load_broker ?? "");
            // Amounts are shown with invariant culture and two decimals, so 1250.5 appears as
            // "1250.50". number() reads them back with the same culture.
            txtAmount.Text = read.load.load_amount.ToString("0.00", CultureInfo.InvariantCulture);
            txtLumper.Text = read.load.load_lumper.ToString("0.00", CultureInfo.InvariantCulture);
            txtDetention.Text = read.load.load_detention.ToString("0.00", CultureInfo.InvariantCulture);
            fill(cmbDriver, "Drivers", "DriverNumber", read.driver_number);
            fill(cmbTruck, "Trucks", "TrNumber", read.truck_number);
            fill(cmbTrailer, "Trailers", "TrailNumber", read.trailer_number);
            fill(cmbDispatcher, "Dispatchers", "sStaffNumber", read.dispatcher_number);
            DataTable stops = new DataTable();
            stops.Columns.Add("Address");
            stops.Columns.Add("Date");
            stops.Columns.Add("Time");
            foreach (var s in read.stops)
            {
                stops.Rows.Add(s.Address, s.Date, s.Time);
            }
            dgvStops.DataSource = stops;
            // Date and Time keep the default weight of 100, so Address gets 300/500, or three
            // fifths, of the grid width.
            dgvStops.Columns["Address"].FillWeight = 300;
            // Only a null load number is flagged here. An empty one shows no message.
            lblMessage.Text = read.load.load_number == null ? "No load number was found in " + Path.GetFileName(path) : "";
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            if (read == null)
            {
                return;
            }
            // The edited fields replace what was read, so saveNewLoad validates and saves what the
            // user sees, trimmed and in upper case.
            read.load.load_number = txtLoadNumber.Text.Trim().ToUpper();
            read.load.load_broker = cmbBroker.Text.Trim();
            read.load.load_amount = number(txtAmount.Text);
            read.load.load_lumper = number(txtLumper.Text);
            read.load.load_detention = number(txtDetention.Text);
            read.driver_number = cmbDriver.Text.Trim().ToUpper();
            read.truck_number = cmbTruck.Text.Trim().ToUpper();
            read.trailer_number = cmbTrailer.Text.Trim().ToUpper();
            read.dispatcher_number = cmbDispatcher.Text.Trim().ToUpper();
            // Commits a cell that is still being edited, so its text is in the DataTable before
            // the rows are read.
            dgvStops.EndEdit();
            // Rows with a blank address are dropped. A Date and Time that cannot be parsed
            // together leave DateTime at DateTime.MinValue, and that value is what the stop is
            // saved with.
            read.stops = ((DataTable)dgvStops.DataSource).AsEnumerable().Where(r => r["Address"].ToString().Trim() != "").Select(r =>
            {
                DateTime.TryParse(r["Date"] + " " + r["Time"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime when);
                return new newRateCon.load_stop { Address = r["Address"].ToString().Trim().ToUpper(), Date = r["Date"].ToString(), Time = r["Time"].ToString(), DateTime = when };
            }).ToList();
            // On failure the message is shown and the window stays open, so the user can correct
            // the fields and save again.
            string result = saveNewLoad(read);
            if (result != "")
            {
                lblMessage.Text = result;
                return;
            }
            driverNum = read.driver_number;
            truckNum = read.truck_number;
            trailerNum = read.trailer_number;
            frmELNEBEX.loadNumberKeeper = read.load.load_number;
            Close();
        }

        /// <summary>Rows of a query on the current carrier (@MC) and one value (@Value).</summary>
        static DataTable table(string sql, string value)
        {
            // Both values are bound as parameters. A null carrier is sent as "", which matches no
            // rows.
            DataTable dt = new DataTable();
            using (var adapt = new MySqlDataAdapter(sql, Helper.ConnectionString))
            {
                adapt.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                adapt.SelectCommand.Parameters.AddWithValue("@Value", value);
                adapt.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Text whose converted form cannot be parsed becomes 0, because TryParse sets d to 0 on
        /// failure. A blank amount therefore saves as 0.
        /// </summary>
        static double number(string text)
        {
            double.TryParse(format.moneyFormat_to_db(text), NumberStyles.Any, CultureInfo.InvariantCulture, out double d);
            return d;
        }

        /// <summary>
        /// Validates and enters the load read from a rate confirmation, then stores its
        /// confirmation (and BOL/lumper receipt when given) and the text read. Returns "" when
        /// saved, else what is wrong.
        /// </summary>
        public static string saveNewLoad(rate_con_read rc)
        {
            // The checks run in this order: stops present, broker details filled, validity, and
            // then duplicate load number. The first one that fails supplies the returned message.
            if (rc.load == null || rc.stops == null || rc.stops.Count < 1)
            {
                return "No stops were read from the rate confirmation.";
            }
            // The broker is matched by exact name. With no match, broker_address and
            // broker_invoice_email keep whatever they held.
            DataTable broker = table("SELECT * FROM tblBrokers WHERE BrName = @Value", rc.load.load_broker ?? "");
            if (broker.Rows.Count > 0)
            {
                rc.broker_address = broker.Rows[0]["BrokerLineAddressInvoice"].ToString();
                rc.broker_invoice_email = broker.Rows[0]["BrInvoiceEmailAddress"].ToString();
            }
            // Takes the first email and phone read from the confirmation, or "" when none were
            // found.
            rc.broker_contact_email = rc.load.load_emails.FirstOrDefault() ?? "";
            rc.broker_contact_phone = rc.load.load_phones.FirstOrDefault() ?? "";
            bool valid = rc.is_valid;
            string missing = rc.isMissing;
            if (!valid || missing != "")
            {
                // When is_valid is false and isMissing is empty, a general message is returned.
                return missing == "" ? "The load is not valid." : missing;
            }
            if (rc.is_duplicate_load)
            {
                return "Load number " + rc.load.load_number + " is already entered.";
            }
            BusinessLogic.Load_Data.Load l = rc.Load_To_Save;
            // LoadDriver2 is stored as null when it is blank. Stops are numbered from 1, StopDate
            // keeps only the date part and StopTime keeps the full DateTime. The last stop's
            // address becomes LoadLastDelivery.
            one_Load ld = new one_Load
            {
                MC_Number = frmELNEBEX._MC,
                LoadNumber = l.LoadNumber,
                BrokerName = l.LoadBroker,
                Dispatcher = l.LoadDispatcher,
                DispatchPercent = double.Parse(l.LoadDispatchPercent, CultureInfo.InvariantCulture),
                DispatcherPay = double.Parse(l.LoadDispatchFee, CultureInfo.InvariantCulture),
                LoadDriver1 = l.LoadDriver1,
                LoadDriver2 = string.IsNullOrWhiteSpace(l.LoadDriver2) ? null : l.LoadDriver2,
                LoadTruck = l.LoadTruck,
                LoadTrailer = l.LoadTrailer,
                LoadAmount = rc.load.load_amount,
                LoadLumper = rc.load.load_lumper,
                LoadDetention = rc.load.load_detention,
                LoadBrokerInvoiceAddress = l.LoadBrokerInvoiceAddress,
                BrokerInvoiceEmail = l.LoadBrokerInvoiceEmail,
                Broker_Contact_Name = l.LoadBrokerContact,
                Broker_Contact_Phone = l.LoadBrokerPhone,
                Broker_Contact_Email = l.LoadBrokerEmail,
                broker_emails_phones_from_rate_con = l.broker_emails_phones_from_rate_con,
                LoadLastDelivery = rc.stops[rc.stops.Count - 1].Address,
                stops = rc.stops.Select((s, i) => new one_Load.load_stop { StopNumber = i + 1, StopAddress = s.Address, StopDate = s.DateTime.Date, StopTime = s.DateTime }).ToList()
            };
            // With more than 12 stops, all of them, not only the extra ones, also go into
            // stops_unlimited as text dates and times. For example, 13 stops give entries numbered
            // 1 to 13.
            if (rc.stops.Count > 12)
            {
                ld.stops_unlimited = rc.stops.Select((s, i) => new BusinessLogic.classes.Stops
                {
                    Stop_Number = i + 1, Stop_Address = s.Address, Stop_Date = s.DateTime.ToString("yyyy-MM-dd"), Stop_Time = s.DateTime.ToString("HH:mm:ss"),
                    Load_Number = l.LoadNumber, MC_Number = frmELNEBEX._MC
                }).ToList();
            }
            string saveError = new saveLoad(ld).SaveError;
            // A save counts as failed when SaveError is non-empty, and also when no tblLoads1 row
            // for this carrier and load number exists afterwards.
            if (saveError != "" || table("SELECT LoadID FROM tblLoads1 WHERE LoadThisCo = @MC AND LoadNumber = @Value", l.LoadNumber).Rows.Count < 1)
            {
                return "Load " + l.LoadNumber + " could not be saved." + (saveError == "" ? "" : " " + saveError);
            }
            // One timestamp is shared by every upload and by the raw-data row, so they carry the
            // same submission time.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (var (file, name, title) in new[] { (rc.rate_con_path, rc.rate_con_db_name, "Confirmation"), (rc.bol_path, rc.bol_db_name, "BOL"), (rc.lumper_path, rc.lumper_db_name, "Lumper") })
            {
                // File.Exists returns false for a null or empty path, so a BOL or lumper receipt
                // that was not given is skipped without error.
                if (File.Exists(file))
                {
                    new uploadFiles(file, l.LoadNumber, "", now, name, title, "1001");
                }
            }
            // Stores the raw text read from the confirmation together with the user who submitted
            // it.
            updateData.update_with_Parameters("INSERT INTO tblRateConData (LoadNumber, LoadMC, RawData, LoadBroker, dateTimeSubmitted, submittedByUser) VALUES (@LoadNumber, @LoadMC, @RawData, @LoadBroker, @dateTimeSubmitted, @submittedByUser)",
                new List<string> { "@LoadNumber", "@LoadMC", "@RawData", "@LoadBroker", "@dateTimeSubmitted", "@submittedByUser" },
                new List<object> { l.LoadNumber, frmELNEBEX._MC, rc.source_data_read, l.LoadBroker, now, frmLogin.user_Name });
            // Reloads the cached Loads table and sets updateLoadsNow to "Yes" once the load and
            // its files are stored.
            getData.getTablesFromDB("Loads");
            frmELNEBEX.updateLoadsNow = "Yes";
            return "";
        }
    }
}
