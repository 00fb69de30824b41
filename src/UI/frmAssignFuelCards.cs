/*
 * Builds a grid of every fuel card seen in the MC's expense records and lets the user assign,
 * transfer or remove each card's driver before saving. getCardInfo runs several MySQL queries for
 * frmELNEBEX._MC and merges drivers' card columns with active assignment rows into cardMatch. It
 * uses that list to fill the grid, one row per distinct card, with that card's expense totals
 * split by whether DriverID is blank. Editing the driver combo asks for confirmation and paints
 * confirmed rows light green. btnSaveAssignments_Click turns only the green rows into add,
 * transfer or remove requests, hands each to assignOrRemoveCard, then calls getCardInfo again.
 */
using SyneRex.BusinessLogic.messages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyneRex.BusinessLogic.Fuel;
using SyneRex.BusinessLogic.files;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;

namespace SyneRex.UI
{
    public partial class frmAssignFuelCards : Form
    {
        /// <summary>
        /// Replaced on each getCardInfo call; btnCardSearch_Click reads its spreadSheetDept and
        /// does nothing unless it is "Fuel Cards".
        /// </summary>
        private uploadSpreadsheetTemplates template = new uploadSpreadsheetTemplates();
        /// <summary>
        /// Every known pairing of driver, card and provider, deduplicated by cardDriverKey; it
        /// feeds both the "already assigned" column and the other-cards note shown after a driver
        /// is picked.
        /// </summary>
        private List<fuelCardAndDriver> cardMatch = new List<fuelCardAndDriver>();

        /// <summary>
        /// Doubles as the combo's "no driver chosen" item and as the save step's signal that a card
        /// should be removed from its current driver.
        /// </summary>
        private string matchVerbiage_Spreadsheet = "Click Here To Allocate Card";

        /// <summary>
        /// Row back colour is the only record of a pending change: CellEndEdit sets it and
        /// btnSaveAssignments_Click saves only rows that have exactly this colour.
        /// </summary>
        private Color cardAssignmentBackColor = Color.LightGreen;

        /// <summary>
        /// Prefixed to a driver number that has no match in tblDrivers; the prefix turns the row
        /// dark red and lets the save step strip it back off to recover the bare number.
        /// </summary>
        private string not_recognized_verbiage = "Not_Recognized_Not_Setup_";

        /// <summary>
        /// One driver-card-provider pairing, taken either from a tblDrivers card column or from a
        /// tblFuelCardsAssigned row.
        /// </summary>
        public class fuelCardAndDriver
        {
            public string driver_number { get; set; }
            public string card_number { get; set; }
            public string card_by { get; set; }
            /// <summary>
            /// Identity used for deduplication; string.Join treats null parts as empty, so driver
            /// 1042 with no second card yields "1042__".
            /// </summary>
            public string cardDriverKey
            {
                get
                {
                    return string.Join("_", new string[]
                {
                driver_number,card_number,card_by
                    });
                }
            }
        }

        /// <summary>
        /// A pending change handed to assignOrRemoveCard; addRemoveTransfer is "add", "remove" or
        /// "transfer".
        /// </summary>
        public class cardAssignments
        {
            public string addRemoveTransfer { get; set; }
            /// <summary>
            /// The card's current holder for remove and transfer, and the new holder for add.
            /// </summary>
            public string driverNumber { get; set; }
            public string cardNumber { get; set; }
            public string cardProvider { get; set; }
            /// <summary>
            /// Set only for "transfer"; it names the driver who receives the card.
            /// </summary>
            public string driverNumberReceivingTransfer { get; set; }
        }

        /// <summary>
        /// Blanks the info labels set up in the designer, then fixes the window size by setting the
        /// minimum and maximum to the current size.
        /// </summary>
        public frmAssignFuelCards()
        {
            InitializeComponent();

            BackColor = frmELNEBEX.lightNavy2;
            lblotherCardInfo.Text = "";
            lblAssignmentUnAssigned.Text = "";
            lblAssignmentUnSettled.Text = "";
            TopMost = true;
            MaximumSize = Size;
            MinimumSize = Size;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;

            labelCardSearch.ForeColor = frmELNEBEX.lightLightGrayText;
        }


        private void frmAssignFuelCards_Load(object sender, EventArgs e)
        {
            getCardInfo();
        }


        /// <summary>
        /// Escapes a value with MySqlHelper.EscapeString so it can sit inside a quoted MySQL string
        /// literal; null becomes the empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Doubles single quotes for DataTable.Select filter literals, so O'Neil becomes O''Neil
        /// inside the quoted filter value.
        /// </summary>
        private static string filterText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }


        /// <summary>
        /// Rebuilds the whole grid and the totals labels from the database for the current
        /// frmELNEBEX._MC. It runs on load, after saving and when the MC changes, so any row colours
        /// and unsaved edits are discarded each time.
        /// </summary>
        private void getCardInfo()
        {
            // Describes the department and its column layout; only spreadSheetDept and isMissing
            // are read back in this file.
            uploadSpreadsheetTemplates t = new uploadSpreadsheetTemplates()
            {
                spreadSheetDept = "Fuel Cards",
                spreadSheetBaseColumns = "FuelCardNumber,FuelCardBy,Card_NotAssigned,Card_NotSettled,DriverNumber,DriverName",
                spreadSheetBaseColumnsAKA = "Card Number,Card Provider,Not Assigned,Not Settled,Driver Number,Driver Name",
                spreadSheetBaseColumnsDataType = "string,string,string,string,string,string",
                spreadSheetBaseColumnsFillWeightWidth = "20,30,20,20,20,40"
            };

            template = t;

            // The Driver column is CONCAT_WS(' - ', number, name, status), giving "1042 - NAME -
            // (Active) ". Code elsewhere recovers the number with Split(' ')[0] or Split('-')[0],
            // so both assume driver numbers have no spaces or hyphens.
            DataTable driverInfo = getData.get_dt("SELECT CONCAT_WS(' - ',DriverNumber,FullName,IF(EndDate IS NULL OR LENGTH(EndDate) < 4, ' (Active) ', ' (InActive) ')) AS Driver,DriverNumber,FuelCard,FuelCard_By,FuelCard_2,FuelCard_2_By FROM tblDrivers WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "' ORDER BY FullName ASC");
            List<string> drivers = driverInfo.AsEnumerable().Select(dr => dr["Driver"].ToString()).ToList();
            // The placeholder must be among the combo's items, because every row starts with it as
            // its value and a combo cell rejects values that are not in its list.
            drivers.Add(matchVerbiage_Spreadsheet);

            // CONVERT(..., UNSIGNED) sorts card numbers numerically, so "9" comes before "10".
            // Within one card and provider, rows are newest first, and the dedupe step below
            // relies on that order.
            DataTable cardInfo = getData.get_dt("SELECT TRIM(Card_Number) AS Card_Number,TRIM(Card_By) AS Card_By,TRIM(Driver_Number) AS Driver_Number FROM tblExpensesMain WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "' ORDER BY CONVERT(Card_Number, UNSIGNED) ASC, Card_By ASC,Date DESC,Time DESC");
            // Only assignments not yet removed, meaning Removed_By is null or shorter than two
            // characters.
            DataTable cardAssigned = getData.get_dt("SELECT Card_By,DriverNumber,Card_Number FROM tblFuelCardsAssigned WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "' AND (Removed_By IS NULL OR LENGTH(Removed_By) < 2) ORDER BY CONVERT(Card_Number, UNSIGNED) ASC, Card_By ASC");
            // Only unsettled expense lines, those whose SettleDocNameString is null or shorter
            // than two characters. TruckNumber is matched against card numbers later.
            DataTable tblExpenseForm = getData.get_dt("SELECT DriverID,TruckNumber,dExpenseAmount FROM tblExpenseForm WHERE MC_Number = '" + sqlText(frmELNEBEX._MC) + "' AND (SettleDocNameString IS NULL OR LENGTH(SettleDocNameString) < 2) AND TruckNumber IS NOT NULL");



            cardMatch = new List<fuelCardAndDriver>();

            // tblDrivers pairings go in first, so when a card also appears in
            // tblFuelCardsAssigned, driverMatch[0] below picks the tblDrivers holder.
            foreach (DataRow dr in driverInfo.AsEnumerable())
            {
                // A driver with empty card columns still adds a pairing with an empty card number;
                // the other-cards note filters those out.
                fuelCardAndDriver card1 = new fuelCardAndDriver()
                {
                    driver_number = dr["DriverNumber"].ToString(),
                    card_number = dr["FuelCard"].ToString(),
                    card_by = dr["FuelCard_By"].ToString()
                };

                fuelCardAndDriver card2 = new fuelCardAndDriver()
                {
                    driver_number = dr["DriverNumber"].ToString(),
                    card_number = dr["FuelCard_2"].ToString(),
                    card_by = dr["FuelCard_2_By"].ToString()
                };

                if ((from a in cardMatch where a.cardDriverKey == card1.cardDriverKey select a).ToList().Count < 1)
                {
                    cardMatch.Add(card1);
                }

                if ((from a in cardMatch where a.cardDriverKey == card2.cardDriverKey select a).ToList().Count < 1)
                {
                    cardMatch.Add(card2);
                }
            }

            // Adds active assignment rows whose exact driver, card and provider triple is not
            // already in the list.
            foreach (DataRow dr in cardAssigned.AsEnumerable())
            {
                fuelCardAndDriver card1 = new fuelCardAndDriver()
                {
                    driver_number = dr["DriverNumber"].ToString(),
                    card_number = dr["Card_Number"].ToString(),
                    card_by = dr["Card_By"].ToString()
                };

                if ((from a in cardMatch where a.cardDriverKey == card1.cardDriverKey select a).ToList().Count < 1)
                {
                    cardMatch.Add(card1);
                }
            }

            // The only editable column. Its items are the display strings, so a cell value looks
            // like "1042 - NAME -  (Active) " and not a bare driver number.
            DataGridViewComboBoxColumn Driver_Number = new DataGridViewComboBoxColumn();
            Driver_Number.DataSource = drivers;
            Driver_Number.Name = "Driver_Number";
            Driver_Number.HeaderText = "Driver Number To Assign";

            DataGridViewTextBoxColumn Card_Number = new DataGridViewTextBoxColumn();
            Card_Number.Name = "Card_Number";
            Card_Number.HeaderText = "Card Number";
            Card_Number.ReadOnly = true;

            DataGridViewTextBoxColumn Card_Provider = new DataGridViewTextBoxColumn();
            Card_Provider.Name = "Card_Provider";
            Card_Provider.HeaderText = "Card Provider";
            Card_Provider.ReadOnly = true;

            DataGridViewTextBoxColumn Driver_Name = new DataGridViewTextBoxColumn();
            Driver_Name.Name = "Driver_Name";
            Driver_Name.HeaderText = "Driver Name (Already Assigned)";
            Driver_Name.ReadOnly = true;

            DataGridViewTextBoxColumn Card_UnAssigned = new DataGridViewTextBoxColumn();
            Card_UnAssigned.Name = "Card_UnAssigned";
            Card_UnAssigned.HeaderText = "Not Assigned";

            DataGridViewTextBoxColumn Card_NotSettled = new DataGridViewTextBoxColumn();
            Card_NotSettled.Name = "Card_NotSettled";
            Card_NotSettled.HeaderText = "Not Settled";

            // Clearing the columns of this unbound grid also drops its rows, so each rebuild
            // starts from an empty grid.
            dgvAssignFuelCards.Columns.Clear();
            dgvAssignFuelCards.Columns.Add(Card_Number);
            dgvAssignFuelCards.Columns.Add(Card_Provider);
            dgvAssignFuelCards.Columns.Add(Card_UnAssigned);
            dgvAssignFuelCards.Columns.Add(Card_NotSettled);
            dgvAssignFuelCards.Columns.Add(Driver_Name);
            dgvAssignFuelCards.Columns.Add(Driver_Number);

            dgvAssignFuelCards.EnableHeadersVisualStyles = false;
            dgvAssignFuelCards.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Regular);
            dgvAssignFuelCards.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            dgvAssignFuelCards.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(1, 61, 127);
            dgvAssignFuelCards.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(192, 192, 192);
            dgvAssignFuelCards.RowHeadersVisible = false;
            dgvAssignFuelCards.AllowUserToAddRows = false;
            // In Fill mode, widths are shared in proportion to the FillWeight values set below:
            // 25, 30, 18, 18, 50 and 50. Card Number therefore gets about 25/191, or 13 percent.
            dgvAssignFuelCards.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvAssignFuelCards.GridColor = frmELNEBEX.lightNavy2;
            dgvAssignFuelCards.DefaultCellStyle.BackColor = frmELNEBEX.lightLightGrayText;
            dgvAssignFuelCards.DefaultCellStyle.ForeColor = frmELNEBEX.lightNavy2;
            dgvAssignFuelCards.BackgroundColor = frmELNEBEX.lightNavy2;
            dgvAssignFuelCards.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;


            foreach (DataGridViewColumn dg in dgvAssignFuelCards.Columns)
            {
                if (dgvAssignFuelCards.Columns.Contains(dg.Name) && dg.Name == "Template_Headers_Name")
                {
                    dg.Visible = false;
                }

                // Columns not named in the branches below fall to the else branch; here that is
                // Driver_Name and Driver_Number, which both get weight 50.
                if (dgvAssignFuelCards.Columns.Contains(dg.Name))
                {
                    if (dg.Name == "Card_Number" || dg.Name == "Card_Provider")
                    {
                        if (dg.Name == "Card_Number")
                        {
                            dg.ReadOnly = true;
                            dg.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                            dg.DividerWidth = 3;
                            dg.FillWeight = 25;
                        }
                        if (dg.Name == "Card_Provider")
                        {
                            dg.ReadOnly = true;
                            dg.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 9, FontStyle.Regular);
                            dg.DividerWidth = 3;
                            dg.FillWeight = 30;
                        }
                    }
                    else if (dg.Name == "Card_UnAssigned" || dg.Name == "Card_NotSettled")
                    {
                        dg.ReadOnly = true;
                        dg.DefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Regular);
                        dg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dg.DividerWidth = 3;
                        dg.FillWeight = 18;
                    }
                    else
                    {
                        dg.FillWeight = 50;
                        dg.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Regular);

                    }

                }

            }


            // Returns before any rows are added, so the grid keeps its new columns but shows no
            // cards.
            if (t.isMissing)
            {
                MessageBox.Show("Column count mismatch", "MISSING COLUMNS DATA - COLUMN NUMBER MISMATCH");
                return;
            }

            // Clone copies the three-column schema and no rows, so Rows.Add below fills
            // Card_Number, Card_By and Driver_Number in that order.
            DataTable cardInfoClean = cardInfo.Clone();

            // Keeps the first row for each card number and provider. Because the query sorts
            // newest first, the Driver_Number kept is the one on that card's most recent expense.
            foreach (DataRow dr in cardInfo.AsEnumerable())
            {
                if (cardInfoClean.Select("Card_By = '" + filterText(dr["Card_By"].ToString()) + "' AND Card_Number = '" + filterText(dr["Card_Number"].ToString()) + "'").Count() < 1)
                {
                    cardInfoClean.Rows.Add(new object[]
                    {
                        dr["Card_Number"].ToString(),dr["Card_By"].ToString(),dr["Driver_Number"].ToString()
                    });
                }
            }

            foreach (DataRow dr in cardInfoClean.AsEnumerable())
            {
                string card_numberStr = dr["Card_Number"].ToString();
                string card_byStr = dr["Card_By"].ToString();

                string driver_number = "";
                string drivr_name_ = null;

                // Driver number from the latest expense line; it is used only when no known
                // pairing exists for the card.
                string driver_numberExpFrm = dr["Driver_Number"].ToString();


                // Matches on card number and provider together; the same number from two providers
                // is a separate row.
                List<string> driverMatch = (from a in cardMatch where a.card_number == card_numberStr && a.card_by == card_byStr select a.driver_number).ToList();

                if (driverMatch.Count > 0)
                {

                    // Takes the first match, so a card paired with several drivers shows only the
                    // earliest one in cardMatch order.
                    driver_number = driverMatch[0].Trim();

                    DataRow[] drSelect = driverInfo.Select("DriverNumber = '" + filterText(driver_number) + "'");

                    if (drSelect.Count() > 0)
                    {
                        drivr_name_ = drSelect[0]["Driver"].ToString();
                    }
                    else
                    {
                        // A pairing points at a driver number that is absent from this MC's
                        // tblDrivers rows.
                        drivr_name_ = not_recognized_verbiage + driver_number;
                    }

                }
                else if (!string.IsNullOrWhiteSpace(driver_numberExpFrm))
                {
                    drivr_name_ = not_recognized_verbiage + driver_numberExpFrm;
                }

                // Expense lines are tied to the card through TruckNumber. Lines with a blank
                // DriverID go to the "Not Assigned" total and the rest to "Not Settled". A
                // dExpenseAmount that does not parse as a double throws out of getCardInfo.
                var costUnsell = (from drr in tblExpenseForm.AsEnumerable()
                                  where drr["TruckNumber"].ToString() == card_numberStr && string.IsNullOrWhiteSpace(drr["DriverID"].ToString())
                                  select Convert.ToDouble(drr["dExpenseAmount"].ToString())).ToList();
                var costSell = (from drr in tblExpenseForm.AsEnumerable()
                                    where drr["TruckNumber"].ToString() == card_numberStr && !string.IsNullOrWhiteSpace(drr["DriverID"].ToString())
                                    select Convert.ToDouble(drr["dExpenseAmount"].ToString())).ToList();


                // Values follow the column order added above: card, provider, not assigned, not
                // settled, current driver, combo. Every row starts with the placeholder, so a
                // saved assignment shows in Driver_Name and not in the combo.
                dgvAssignFuelCards.Rows.Add(new object[]
                    {
                            card_numberStr,
                            card_byStr,
                            costUnsell.Sum().ToString("$ #,##0.00"),
                            costSell.Sum().ToString("$ #,##0.00"),
                            drivr_name_,
                            matchVerbiage_Spreadsheet

                    });


            }


            // Grand totals over all unsettled lines for the MC, including lines whose TruckNumber
            // matches no card row in the grid.
            var unAssigned = (from drr in tblExpenseForm.AsEnumerable()
                              where string.IsNullOrWhiteSpace(drr["DriverID"].ToString())
                              select Convert.ToDouble(drr["dExpenseAmount"].ToString())).ToList();
            var unSettled = (from drr in tblExpenseForm.AsEnumerable()
                             where !string.IsNullOrWhiteSpace(drr["DriverID"].ToString())
                             select Convert.ToDouble(drr["dExpenseAmount"].ToString())).ToList();



            groupBoxAssignCards.Text = "";
            lblAssignmentUnAssigned.ForeColor = lblAssignmentUnSettled.ForeColor = lblAssignmentHeader.ForeColor = frmELNEBEX.lightLightGrayText;
            lblAssignmentUnAssigned.Text = "Not Assigned: " + unAssigned.Sum().ToString("$ #,##0.00");
            lblAssignmentUnSettled.Text = "Not Settled: " + unSettled.Sum().ToString("$ #,##0.00");
            lblAssignmentHeader.Text = "Assign Fuel Cards To Drivers";

            List<Button> buts = new List<Button>();
            buts.Add(btnSaveAssignments);
            buts.Add(btnClose);

            foreach (Button b in buts)
            {
                b.BackColor = frmELNEBEX.lightLightGrayText;
                b.ForeColor = frmELNEBEX.lightNavy2;
            }


            foreach (DataGridViewRow row in dgvAssignFuelCards.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Only rows whose current driver is unrecognized turn dark red; all other rows
                    // have their text colour reset, since the grid was rebuilt.
                    if (row.Cells["Driver_Name"].Value != null && row.Cells["Driver_Name"].Value.ToString().Contains(not_recognized_verbiage))
                    {
                        row.DefaultCellStyle.ForeColor = Color.DarkRed;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = dgvAssignFuelCards.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }


        /// <summary>
        /// Collects a change only from rows painted cardAssignmentBackColor. Each row is classified
        /// by the parsed new driver (driverNumber) and the parsed current driver
        /// (driverNumberPrevious).
        /// </summary>
        private void btnSaveAssignments_Click(object sender, EventArgs e)
        {
            var cardAssignmentsList = new List<cardAssignments>();

            foreach (DataGridViewRow row in dgvAssignFuelCards.Rows)
            {
                // Rows that were edited and then reverted, or cancelled at the confirmation, have
                // the default colour and are skipped.
                if (
                            !row.IsNewRow
                            && row.DefaultCellStyle.BackColor == cardAssignmentBackColor
                  )
                {
                    string driverNumber = "";
                    string driverNumberPrevious = "";

                    string cardNumber = "";
                    string cardProvider = "";

                    string cardDriver = "";

                    // The combo cell always holds a value after a rebuild, because each row is
                    // added with the placeholder.
                    string driver_number = row.Cells["Driver_Number"].Value.ToString();

                    if (row.Cells["Card_Number"].Value != null)
                    {
                        cardNumber = row.Cells["Card_Number"].Value.ToString().Trim();
                    }

                    if (row.Cells["Card_Provider"].Value != null)
                    {
                        cardProvider = row.Cells["Card_Provider"].Value.ToString().Trim();
                    }


                    if (!string.IsNullOrWhiteSpace(driver_number) && driver_number != matchVerbiage_Spreadsheet)
                    {
                        // Keeps only the first space-separated token, so "1042 - NAME -  (Active)
                        // " becomes "1042".
                        string[] driverArr = driver_number.Split(' ');

                        if (driverArr.Length > 0)
                        {
                            driverNumber = driverArr[0].Trim();
                        }
                    }

                    if (row.Cells["Driver_Name"].Value != null && !string.IsNullOrWhiteSpace(row.Cells["Driver_Name"].Value.ToString()))
                    {

                        cardDriver = row.Cells["Driver_Name"].Value.ToString();

                        string[] driverArr = cardDriver.Split(' ');

                        // An unrecognized name is the prefix plus a bare number, so removing the
                        // prefix gives the number. For a recognized name, the first token is the
                        // number.
                        if (cardDriver.Contains(not_recognized_verbiage))
                        {
                            driverNumberPrevious = cardDriver.Replace(not_recognized_verbiage, "").Trim();
                        }
                        else if (driverArr.Length > 0)
                        {
                            driverNumberPrevious = driverArr[0].Trim();
                        }


                    }

                    // A real driver was chosen. With no current holder this is an add; otherwise
                    // it is a transfer from the current holder to the chosen driver.
                    if (!string.IsNullOrWhiteSpace(driverNumber)
                        && !string.IsNullOrWhiteSpace(cardNumber)
                        && !string.IsNullOrWhiteSpace(cardProvider))
                    {

                        if (string.IsNullOrWhiteSpace(driverNumberPrevious))
                        {
                            cardAssignmentsList.Add(new cardAssignments()
                            {
                                addRemoveTransfer = "add",
                                driverNumber = driverNumber,
                                cardNumber = cardNumber,
                                cardProvider = cardProvider

                            });
                        }
                        else
                        {
                            cardAssignmentsList.Add(new cardAssignments()
                            {
                                addRemoveTransfer = "transfer",
                                driverNumber = driverNumberPrevious,
                                cardNumber = cardNumber,
                                cardProvider = cardProvider,
                                driverNumberReceivingTransfer = driverNumber
                            });
                        }
                    }
                    else if (driver_number == matchVerbiage_Spreadsheet
                            && !string.IsNullOrWhiteSpace(driverNumberPrevious)
                            && row.DefaultCellStyle.BackColor == cardAssignmentBackColor
                            && !string.IsNullOrWhiteSpace(cardNumber)
                            && !string.IsNullOrWhiteSpace(cardProvider)
                        )
                    {

                        cardAssignmentsList.Add(new cardAssignments()
                        {
                            addRemoveTransfer = "remove",
                            driverNumber = driverNumberPrevious,
                            cardNumber = cardNumber,
                            cardProvider = cardProvider

                        });
                    }
                    else if (driver_number == matchVerbiage_Spreadsheet)
                    {
                        if (string.IsNullOrWhiteSpace(driverNumberPrevious) || cardDriver.Contains(not_recognized_verbiage))
                        {
                            if (row.DefaultCellStyle.BackColor == cardAssignmentBackColor
                            && !string.IsNullOrWhiteSpace(cardNumber)
                            && !string.IsNullOrWhiteSpace(cardProvider))
                            {
                                cardAssignmentsList.Add(new cardAssignments()
                                {
                                    addRemoveTransfer = "remove",
                                    driverNumber = driverNumberPrevious,
                                    cardNumber = cardNumber,
                                    cardProvider = cardProvider

                                });
                            }

                        }
                    }
                }

            }

            // assignOrRemoveCard performs each change as it is constructed. A failure is counted
            // and the loop moves on to the next change, so a partial save is possible. The reload
            // that follows shows what was actually stored.
            int failedCount = 0;
            // Each change is attempted on its own, in grid order, and exceptions are only counted.
            foreach (cardAssignments ca in cardAssignmentsList)
            {
                try
                {
                    assignOrRemoveCard cards = new assignOrRemoveCard(ca.addRemoveTransfer,
                        ca.driverNumber,
                        ca.cardNumber,
                        ca.cardProvider,
                        false,
                        ca.driverNumberReceivingTransfer);


                }
                catch
                {
                    failedCount++;
                }
            }

            // Reloading clears the green rows and the yellow highlight and shows the stored
            // result. The note label is emptied because its row context is gone.
            getCardInfo();
            lblotherCardInfo.Text = "";

            if (failedCount > 0)
            {
                MessageBox.Show(failedCount + " card change(s) could not be saved.", "SAVE INCOMPLETE");
            }
        }


        /// <summary>
        /// Highlights the first row whose card number contains the typed text for 1.5 seconds, then
        /// restores its colour. Empty text matches the first row.
        /// </summary>
        private void btnCardSearch_Click(object sender, EventArgs e)
        {
            if (template.spreadSheetDept != "Fuel Cards") { return; }

            // The matched row's own colour is captured below, so a green pending row stays green
            // after the highlight.
            Color dgvBack = dgvAssignFuelCards.DefaultCellStyle.BackColor;

            try
            {
                string card_number = textBox1.Text.Trim();

                foreach (DataGridViewRow drw in dgvAssignFuelCards.Rows)
                {
                    if (!drw.IsNewRow)
                    {
                        // A null card cell throws here; the empty catch ends the search and
                        // finally re-enables the button.
                        if (drw.Cells["Card_Number"].Value.ToString().Contains(card_number))
                        {
                            btnCardSearch.Enabled = false;
                            dgvBack = drw.DefaultCellStyle.BackColor;

                            dgvAssignFuelCards.CurrentCell = drw.Cells["Card_Number"];

                            drw.DefaultCellStyle.BackColor = Color.Yellow;

                            // The worker just sleeps off the thread. The DoEvents loop keeps the
                            // form painting and responding while the highlight shows, and
                            // RunWorkerCompleted puts the colour back.
                            BackgroundWorker backgroundWorker_cards_search = new BackgroundWorker();
                            backgroundWorker_cards_search.DoWork += (s, ee) =>
                            {
                                Thread.Sleep(1500);
                            };
                            backgroundWorker_cards_search.RunWorkerCompleted += (s, ee) =>
                            {
                                drw.DefaultCellStyle.BackColor = dgvBack;
                                dgvAssignFuelCards.CurrentCell = drw.Cells["Card_Number"];
                            };
                            backgroundWorker_cards_search.RunWorkerAsync();
                            while (backgroundWorker_cards_search.IsBusy)
                            {
                                Application.DoEvents();
                            }

                            break;
                        }

                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on every exit path, so a failed or unmatched search never leaves the button
                // disabled.
                btnCardSearch.Enabled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvAssignFuelCards_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Reacts only to edits of the Driver_Number combo. It decides whether the row becomes a
        /// pending change (green) or is reverted, and fills the other-cards note.
        /// </summary>
        private void dgvAssignFuelCards_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && !dgvAssignFuelCards.Rows[e.RowIndex].IsNewRow)
            {

                string getExtraInfo = "";

                lblotherCardInfo.Text = "";

                if (dgvAssignFuelCards.Columns["Driver_Number"].Index == e.ColumnIndex)
                {
                    string driver_number = "";
                    string card_number = "";
                    string card_provider = "";

                    // Each cell is read only when non-null, so an empty row still reaches the
                    // branches below with empty strings.
                    if (dgvAssignFuelCards["Driver_Number", e.RowIndex].Value != null)
                    {
                        driver_number = dgvAssignFuelCards["Driver_Number", e.RowIndex].Value.ToString();
                    }
                    if (dgvAssignFuelCards["Card_Number", e.RowIndex].Value != null)
                    {
                        card_number = dgvAssignFuelCards["Card_Number", e.RowIndex].Value.ToString();
                    }
                    if (dgvAssignFuelCards["Card_Provider", e.RowIndex].Value != null)
                    {
                        card_provider = dgvAssignFuelCards["Card_Provider", e.RowIndex].Value.ToString();
                    }

                    // The card already has a holder. Any choice now means a transfer (a real
                    // driver) or a removal (the placeholder), and each needs a typed confirmation.
                    if (dgvAssignFuelCards["Driver_Name", e.RowIndex].Value != null && !string.IsNullOrWhiteSpace(dgvAssignFuelCards["Driver_Name", e.RowIndex].Value.ToString()))
                    {
                        // First token of the current holder text: "1042" for a recognized name, or
                        // the whole prefixed string for an unrecognized one, since that has no
                        // spaces.
                        string prevoiusDriver = dgvAssignFuelCards["Driver_Name", e.RowIndex].Value.ToString().Split(' ')[0].Trim();

                        string curDriver = driver_number.Split('-')[0].Trim();

                        if (driver_number != matchVerbiage_Spreadsheet)
                        {

                            showAlert.confirmActionResponse assignTransactionQ = showAlert.confirmActionWithResponseData("TRANSFER",
                                    "TRANSFER CARD " + card_number + " FROM DRIVER " + prevoiusDriver + " TO DRIVER " + curDriver,
                                    "Transferring transactions that have not yet been settled",
                                    "Type 'TRANSFER' here",
                                    "",
                                    "");


                            // Any answer other than "Yes" restores the default colour and the
                            // placeholder, so the save step ignores this row.
                            if (assignTransactionQ.answer_ != "Yes")
                            {
                                dgvAssignFuelCards.Rows[e.RowIndex].DefaultCellStyle.BackColor = dgvAssignFuelCards.DefaultCellStyle.BackColor;
                                dgvAssignFuelCards.Rows[e.RowIndex].Cells["Driver_Number"].Value = matchVerbiage_Spreadsheet;
                                return;
                            }
                        }
                        else
                        {
                            showAlert.confirmActionResponse assignTransactionQ = showAlert.confirmActionWithResponseData("REMOVE",
                                    "REMOVE CARD " + card_number + " FROM DRIVER " + prevoiusDriver,
                                    "Removing transactions that have not yet been settled",
                                    "Type 'REMOVE' here",
                                    "",
                                    "");


                            if (assignTransactionQ.answer_ != "Yes")
                            {
                                dgvAssignFuelCards.Rows[e.RowIndex].DefaultCellStyle.BackColor = dgvAssignFuelCards.DefaultCellStyle.BackColor;
                                dgvAssignFuelCards.Rows[e.RowIndex].Cells["Driver_Number"].Value = matchVerbiage_Spreadsheet;
                                return;
                            }


                        }

                        // Confirmed: the row is marked for saving. It returns early, so the
                        // other-cards note stays empty for rows that had a holder.
                        dgvAssignFuelCards.Rows[e.RowIndex].DefaultCellStyle.BackColor = cardAssignmentBackColor;
                        return;
                    }

                    // Reached only when the card has no current holder, so choosing a driver here
                    // becomes an "add" at save time.
                    string selectedDriverExtra = "";

                    if (driver_number != "")
                    {
                        selectedDriverExtra = driver_number.Split('-')[0].Trim();

                        // Lists every non-empty card already paired with the chosen driver, from
                        // both the tblDrivers columns and the active assignments.
                        List<fuelCardAndDriver> matchOtherCards = (from a in cardMatch where a.driver_number == selectedDriverExtra && !string.IsNullOrWhiteSpace(a.card_number) select a).ToList();

                        getExtraInfo = "";

                        foreach (fuelCardAndDriver v in matchOtherCards)
                        {
                            getExtraInfo += "Card: " + v.card_number + " by " + v.card_by + "\n";
                        }

                        if (getExtraInfo != "")
                        {
                            // With one match the heading reads "Other Card Assigned To Driver";
                            // with two or more it reads "Other Cards".
                            getExtraInfo = "Other Card" + (matchOtherCards.Count == 1 ? "" : "s") + " Assigned To Driver\n" + driver_number + "\n\n" + getExtraInfo + "\n\n  Click here to close this message";
                        }
                    }

                    // Choosing the placeholder on an unheld card is no change, so the row is reset
                    // rather than marked.
                    if (driver_number != matchVerbiage_Spreadsheet)
                    {
                        dgvAssignFuelCards.Rows[e.RowIndex].DefaultCellStyle.BackColor = cardAssignmentBackColor;
                    }
                    else
                    {
                        dgvAssignFuelCards.Rows[e.RowIndex].DefaultCellStyle.BackColor = dgvAssignFuelCards.DefaultCellStyle.BackColor;
                        dgvAssignFuelCards.Rows[e.RowIndex].Cells["Driver_Number"].Value = matchVerbiage_Spreadsheet;
                    }
                    // The orange label is set even when the note is empty; clicking it clears the
                    // text.
                    lblotherCardInfo.Text = getExtraInfo;
                    lblotherCardInfo.BackColor = Color.Orange;
                    lblotherCardInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                }
            }
        }

        private void lblotherCardInfo_Click(object sender, EventArgs e)
        {
            lblotherCardInfo.Text = "";
        }


        /// <summary>
        /// Writes the typed MC into the shared frmELNEBEX._MC before rebuilding, so the new value
        /// also reaches code outside this form. Any failure is swallowed.
        /// </summary>
        private void cmbMC_Leave(object sender, EventArgs e)
        {
            if (cmbMC.Text != "")
            {
                try
                {
                    frmELNEBEX._MC = cmbMC.Text;
                    getCardInfo();
                }
                catch
                {

                }
            }
        }
    }
}
