using System.Collections.Generic;
using System.Data;

namespace SyneRex.UI
{
    /// <summary>
    /// What the older fuel-card import (fuelDataEntryNew, fuelDataSingleTransaction) shares with
    /// the window around it and with frmFuelSetup: the counter flag, the last transaction read,
    /// how many trailing digits of a card number are kept, the file read, and its headers.
    /// frmUploadSpreadsheet is the live fuel upload window.
    /// </summary>
    public class frmFuelUploads
    {
        public static string fuelTransactionCounterActive = "";
        public static string lastProcessedFuelTransaction = "";
        public static int formatCardLengthInnumberOfDigits = 5;
        public static DataTable fuelTransactionsTable = new DataTable();
        /// <summary>The file's headers (Header) with their first-row values (Value).</summary>
        public static DataTable listOfHeaders = new DataTable();
        public static Dictionary<string, string> listOfFuelCardHeaders = new Dictionary<string, string>();
    }
}
