/*
 * Handles clicks on the safety expiration grid by choosing a row, mapping the department in the
 * combo box to a document library name, a fixed identifier and the row's unit number, and passing
 * all three to getClickInfoDisplay. The handler also accepts a null event argument, and then
 * reuses the row index stored by an earlier click. The static fields hold form-wide settings and
 * defaults shared across the partial class.
 */
using SyneRex.BusinessLogic.emails;
using SyneRex.BusinessLogic.LogBooks.KeepTruckin;
using static SyneRex.BusinessLogic.LogBooks.KeepTruckin.KeepTruckingAPI;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public partial class frmSafety : Form
    {
        public static string tpgToOpen = "";
        public static string departmentSelected = "Drivers"; //Initialized to Driver by the Safety Department by default;
        public static bool renamedDocumentJustCompleted = false;
        public static bool safetyIsStartingUp = true;
        public static string safetyDisconnectPerMileFine = "$ 0.25";
        public static string safetyDisconnectBaseFine = "$ 25.00";

        /// <summary>
        /// Groups a driver's number, name, email, phone and text-formatted phone as string
        /// properties.
        /// </summary>
        public class selectedSafetyDriverInfo
        {
            public string driverNumber { get; set; }
            public string driverPhone { get; set; }
            public string driverPhoneTextFormatted { get; set; }
            public string driverEmail { get; set; }
            public string driverName { get; set; }
        }

        /// <summary>
        /// Returns without displaying anything for header clicks, for the new-row placeholder, or
        /// when no stored row index lies within the grid's rows.
        /// </summary>
        private async void dgvSafetyExpirationDates_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    // Negative indices come from header cells, and the new row holds no data to
                    // look up, so both are ignored.
                    if (e.ColumnIndex < 0 || e.RowIndex < 0 || dgvSafetyExpirationDates.Rows[e.RowIndex].IsNewRow)
                    {
                        return;
                    }
                    else
                    {
                        // Kept so that a later call with a null argument shows this same row
                        // again.
                        dgvSafetyExpirationDatesRowSelected = e.RowIndex;
                    }
                }
                else
                {
                    // This is the case where the event handler is called without a valid event parameter.
                    // We need to ensure we have a valid row selected from a previous manual selection.
                    if (dgvSafetyExpirationDatesRowSelected <= -1 || dgvSafetyExpirationDatesRowSelected >= dgvSafetyExpirationDates.Rows.Count)
                    {
                        return;
                    }
                }
            }
            catch
            {
                // If the checks above throw, for example when Rows is indexed past its end, the
                // stored index is used instead, and the handler stops only when that index is also
                // out of range.
                if (dgvSafetyExpirationDatesRowSelected <= -1 || dgvSafetyExpirationDatesRowSelected >= dgvSafetyExpirationDates.Rows.Count)
                {
                    return;
                }
            }

            string MSG_Headline = "";
            string RMSG_UniqueID = "";
            string MSG_Name = "";

            //Load the correct Document Library based on the selected item and department
            switch (cmbSafetyExpirationDates.Text)
            {
                // Each case reads that department's unit number column; only Drivers also records
                // the value as the selected driver.
                case "Drivers":
                    MSG_Headline = "DriverDocs";
                    RMSG_UniqueID = "1002";
                    MSG_Name = dgvSafetyExpirationDates["DriverNumber", dgvSafetyExpirationDatesRowSelected].Value.ToString();
                    selected_driver = MSG_Name;
                    break;
                case "Trucks":
                    MSG_Headline = "TruckDocs";
                    RMSG_UniqueID = "1003";
                    MSG_Name = dgvSafetyExpirationDates["TrNumber", dgvSafetyExpirationDatesRowSelected].Value.ToString();
                    break;
                case "Trailers":
                    MSG_Headline = "TrailerDocs";
                    RMSG_UniqueID = "1004";
                    MSG_Name = dgvSafetyExpirationDates["TrailNumber", dgvSafetyExpirationDatesRowSelected].Value.ToString();
                    break;
            }
            // When the combo text matches none of the cases, all three arguments are empty
            // strings.
            getClickInfoDisplay(MSG_Headline, RMSG_UniqueID, MSG_Name);
        }

    }
}
