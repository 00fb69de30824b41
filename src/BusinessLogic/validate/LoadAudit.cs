/*
 * Compares a stored load with its edited copy and turns the differences into confirmation prompts,
 * ready-made SQL text and warning messages, which the caller reads back through the read-only
 * properties. The constructor does all of this in one pass. First it asks, for each changed
 * detention, TONU or other charge, whether the difference is payable to the driver, and stores an
 * INSERT statement for each confirmed one. Then it checks any stored driver and dispatcher
 * settlement against the new amounts, and finally it builds an invoice-difference table when an
 * invoiced load's total no longer matches. Settlement strings are pipe-separated key/value text,
 * which the two calcSettleAmounts overloads parse into settleAmounts records; this class never
 * executes the SQL it builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using SyneRex.BusinessLogic.messages;
using SyneRex.BusinessLogic.time_settings;

namespace SyneRex.BusinessLogic.validate
{
/// <summary>
/// Every result property is assigned only in the constructor and has no setter, so each instance is
/// a fixed snapshot of one comparison; build a new instance for each edit.
/// </summary>
public class LoadAudit
{
   /// <summary>
   /// One settlement record parsed from a key/value string. Numeric fields start at 0 and most
   /// string fields start at "", so a record whose keys are missing can still be compared and have
   /// string methods called on it.
   /// </summary>
   public class settleAmounts
   {
   public double loadAmount { get; set; }
   public double loadLumper { get; set; }
   public double loadDetention { get; set; }
   public double loadTONU { get; set; }
   public double loadOther { get; set; }
   /// <summary>
   /// Holds the letters part of the segment that the Helper pattern does not claim, so it is
   /// whatever free-text charge name was stored, not a fixed key.
   /// </summary>
   public string loadOtherTitle { get; set; } = "";
   public double loadEmptyMiles { get; set; }
   public double loadLoadedMiles { get; set; }
   public string loadDriver { get; set; } = "";
   public string loadDispatcher { get; set; } = "";
   public string loadTruck { get; set; } = "";
   public string loadTrailer { get; set; } = "";
   public string utcTime { get; set; } = "";
   public string userDetails { get; set; } = "";
   public string loadNumber { get; set; } = "";
   public string loadDispatchPercent { get; set; } = "";
   public string loadBroker { get; set; } = "";
   public string loadDate { get; set; } = "";
   public string loadStop1Address { get; set; } = "";
   public string loadLastStopDate { get; set; } = "";
   public string loadLastStopAddress { get; set; } = "";
   /// <summary>
   /// Unlike the other string fields, this one and loadDoNotFactor are set to null when their key
   /// is missing.
   /// </summary>
   public string loadDoNotInvoice { get; set; } = "";
   public string loadDoNotFactor { get; set; } = "";
   }

   /// <summary>
   /// Splits a string that may hold several settlement records into one settleAmounts per record,
   /// in the order they appear. Empty or whitespace input returns an empty list rather than null.
   /// </summary>
   public static List<settleAmounts> calcSettleAmounts(string amoutDetails,string listActivities)
   {
       List<settleAmounts> listAmounts = new List<settleAmounts>();

       if (string.IsNullOrWhiteSpace(amoutDetails))
       {
           return listAmounts;
       }
       // Putting '>' before every "LoadAmount=" makes each record begin a new '>'-separated entry,
       // because a record is taken to start at its LoadAmount key:
       // "LoadAmount=10|…|LoadAmount=20|…" becomes ">LoadAmount=10|…|>LoadAmount=20|…".
       amoutDetails = amoutDetails.Replace("LoadAmount=", ">LoadAmount=");
       if (!string.IsNullOrWhiteSpace(amoutDetails))
       {
           // Removing every '=' fuses each key with its value, for example "LoadAmount1500", so a
           // value is later recovered by deleting the key text from the segment; an '=' inside a
           // value is lost as well.
           amoutDetails = amoutDetails.Replace("=", "");
       }

       // The entry before the first '>' is empty when the string starts with LoadAmount; the
       // length check below drops it.
       var lstEntry = amoutDetails.Split('>');
    
       string excludeFieldsFor_OtherTitle_Finder = Helper.fieldsOtherThan_LoadOtherTitle1;
       
       foreach (string activity in lstEntry)
       {
           string[] parts2 = activity.Split('|');

           // Entries with fewer than three '|' segments are not treated as records and add nothing
           // to the list.
           if (parts2.Length > 2)
           {

               settleAmounts listSpecific = new settleAmounts();
               listSpecific.loadAmount = Convert.ToDouble(parts2.Where(a => a.Contains("LoadAmount")).Select(a => a.Replace("LoadAmount", "")).Last());
               listSpecific.loadLumper = Convert.ToDouble(parts2.Where(a => a.Contains("LoadLumper")).Select(a => a.Replace("LoadLumper", "")).Last());
               listSpecific.loadDetention = Convert.ToDouble(parts2.Where(a => a.Contains("LoadDetention")).Select(a => a.Replace("LoadDetention", "")).Last());
               listSpecific.loadTONU = Convert.ToDouble(parts2.Where(a => a.Contains("LoadTONU")).Select(a => a.Replace("LoadTONU", "")).Last());

               try
               {
                   listSpecific.loadOther = Convert.ToDouble(parts2.Where(a => !Regex.Match(a, excludeFieldsFor_OtherTitle_Finder).Success).Select(a => Regex.Match(a, "[0-9]{1,}").Value.ToString()).Last().Trim());
               }
               catch
               {
                   listSpecific.loadOther = 0;
               }
               try
               {
                   // Takes the first run of letters, whitespace, periods and commas from that same
                   // last segment and trims it, so "Fuel40" gives "Fuel". No such segment gives
                   // "".
                   listSpecific.loadOtherTitle = parts2.Where(a => !Regex.Match(a, excludeFieldsFor_OtherTitle_Finder).Success).Select(a => Regex.Match(a, "[A-Za-z\\s\\.\\,]{1,}").Value.ToString()).Last().Trim();
               }
               catch
               {
                   listSpecific.loadOtherTitle = "";
               }
               
               try
               {
                   // From here on, each field has its own try so that a missing or bad key
                   // defaults only that field and the record is still added.
                   listSpecific.loadEmptyMiles = Convert.ToDouble(parts2.Where(a => a.Contains("LoadEmptyMiles")).Select(a => a.Replace("LoadEmptyMiles", "")).Last());
               }
               catch
               {
                   listSpecific.loadEmptyMiles = 0;
               }

               try
               {
                   listSpecific.loadLoadedMiles = Convert.ToDouble(parts2.Where(a => a.Contains("LoadLoadedMiles")).Select(a => a.Replace("LoadLoadedMiles", "")).Last());
               }
               catch
               {
                   listSpecific.loadLoadedMiles = 0;
               }

               try
               {
                   // Text fields keep everything left after deleting the key, including any
                   // surrounding spaces.
                   listSpecific.loadDriver = parts2.Where(a => a.Contains("LoadDriver")).Select(a => a.Replace("LoadDriver", "")).Last();
               }
               catch
               {
                   listSpecific.loadDriver = "";
               }
               try
               {
                   listSpecific.loadDispatcher = parts2.Where(a => a.Contains("LoadDispatcher")).Select(a => a.Replace("LoadDispatcher", "")).Last();
               }
               catch
               {
                   listSpecific.loadDispatchPercent = "";
               }

               try
               {
                   listSpecific.loadTruck = parts2.Where(a => a.Contains("LoadTruck")).Select(a => a.Replace("LoadTruck", "")).Last();
               }
               catch
               {
                   listSpecific.loadTruck = "";
               }

               try
               {
                   listSpecific.loadTrailer = parts2.Where(a => a.Contains("LoadTrailer")).Select(a => a.Replace("LoadTrailer", "")).Last();
               }
               catch
               {
                   listSpecific.loadTrailer = "";
               }

               try
               {
                   listSpecific.utcTime = parts2.Where(a => a.Contains("UTCTime")).Select(a => a.Replace("UTCTime", "")).Last();
               }
               catch
               {
                   listSpecific.utcTime = "";
               }

               try
               {
                   listSpecific.userDetails = parts2.Where(a => a.Contains("UserDetails")).Select(a => a.Replace("UserDetails", "")).Last();
               }
               catch
               {
                   listSpecific.userDetails = "";
               }

               try
               {
                   listSpecific.loadNumber = parts2.Where(a => a.Contains("LoadNumber")).Select(a => a.Replace("LoadNumber", "")).Last();
               }
               catch
               {
                   listSpecific.loadNumber = "";
               }
               try
               {
                   listSpecific.loadDispatchPercent = parts2.Where(a => a.Contains("LoadDispatchPercent")).Select(a => a.Replace("LoadDispatchPercent", "")).Last();
               }
               catch
               {
                   listSpecific.loadDispatchPercent = "";
               }
               try
               {
                   listSpecific.loadBroker = parts2.Where(a => a.Contains("LoadBroker")).Select(a => a.Replace("LoadBroker", "")).Last();
               }
               catch
               {
                   listSpecific.loadBroker = "";
               }
               try
               {
                   listSpecific.loadDate = parts2.Where(a => a.Contains("LoadDate")).Select(a => a.Replace("LoadDate", "")).Last();
               }
               catch
               {
                   listSpecific.loadDate = "";
               }

               try
               {
                   listSpecific.loadStop1Address = parts2.Where(a => a.Contains("LoadStop1")).Select(a => a.Replace("LoadStop1", "")).Last();
               }
               catch
               {
                   listSpecific.loadStop1Address = "";
               }

               try
               {
                   listSpecific.loadLastStopDate = parts2.Where(a => a.Contains("LoadLastStopDate")).Select(a => a.Replace("LoadLastStopDate", "")).Last();
               }
               catch
               {
                   listSpecific.loadLastStopDate = "";
               }

               try
               {
                   listSpecific.loadLastStopAddress = parts2.Where(a => a.Contains("LoadLastStopAddress")).Select(a => a.Replace("LoadLastStopAddress", "")).Last();
               }
               catch
               {
                   listSpecific.loadLastStopAddress = "";
               }

               try
               {
                   // The key is matched case-sensitively with a lower-case 'd', so a segment
                   // spelled "DoNotInvoice" would not be found and the field would become null.
                   listSpecific.loadDoNotInvoice = parts2.Where(a => a.Contains("doNotInvoice")).Select(a => a.Replace("doNotInvoice", "")).Last();
               }
               catch
               {
                   listSpecific.loadDoNotInvoice = null;
               }
               try
               {
                   listSpecific.loadDoNotFactor = parts2.Where(a => a.Contains("doNotFactor")).Select(a => a.Replace("doNotFactor", "")).Last();
               }
               catch
               {
                   listSpecific.loadDoNotFactor = null;
               }
               // A record is added only after every field has been read; a throw in the four core
               // amounts leaves the list unreturned.
               listAmounts.Add(listSpecific);
           }
       }
      
       return listAmounts;
   }

    /// <summary>
    /// Reads the whole string as a single record. With several records concatenated, each Last()
    /// call picks the value from the latest occurrence of that key.
    /// </summary>
    private settleAmounts calcSettleAmounts(string amoutDetails)
   {
       string amoutE = "";
       if (!string.IsNullOrWhiteSpace(amoutDetails))
       {
           // Null or blank input leaves amoutE as "", which splits into one segment; the method
           // then returns a default record (zeros and "") and never null.
           amoutE = amoutDetails.Replace("=", "");
       }
       // '>' is removed too, so a string already marked by the static overload parses the same as
       // a raw stored one.
       amoutE = amoutE.Replace(">", "");
       string[] parts = amoutE.Split('|');
       settleAmounts settled = new settleAmounts();
       // Fewer than three segments returns the default record untouched.
       if (parts.Length > 2)
       {
           string excludeFieldsFor_OtherTitle_Finder = Helper.fieldsOtherThan_LoadOtherTitle1;

           // As in the static overload, a missing core key or non-numeric core value throws out of
           // this method and so out of the constructor that calls it.
           settled.loadAmount = Convert.ToDouble(parts.Where(a => a.Contains("LoadAmount")).Select(a => a.Replace("LoadAmount", "")).Last());
           settled.loadLumper = Convert.ToDouble(parts.Where(a => a.Contains("LoadLumper")).Select(a => a.Replace("LoadLumper", "")).Last());
           settled.loadDetention = Convert.ToDouble(parts.Where(a => a.Contains("LoadDetention")).Select(a => a.Replace("LoadDetention", "")).Last());
           settled.loadTONU = Convert.ToDouble(parts.Where(a => a.Contains("LoadTONU")).Select(a => a.Replace("LoadTONU", "")).Last());
          
           try
           {
               settled.loadOther = Convert.ToDouble( parts.Where(a => !Regex.Match(a,excludeFieldsFor_OtherTitle_Finder).Success ).Select(a => Regex.Match(a, "[0-9]{1,}(\\.[0-9]{1,})?").Value.ToString()).Last().Trim());
           }
           catch {
               settled.loadOther = 0;    
           }
           try
           {
               // Same title rule as the static overload: first run of letters, whitespace, periods
               // and commas, trimmed.
               settled.loadOtherTitle = parts.Where(a => !Regex.Match(a, excludeFieldsFor_OtherTitle_Finder).Success).Select(a => Regex.Match(a, "[A-Za-z\\s\\.\\,]{1,}").Value.ToString()).Last().Trim();
           }
           catch {
               settled.loadOtherTitle = "";
           }

           try {
               // Miles and the text fields below default to 0 or "" when their key is absent, so
               // only the four core amounts can make this method throw.
               settled.loadEmptyMiles = Convert.ToDouble(parts.Where(a => a.Contains("LoadEmptyMiles")).Select(a => a.Replace("LoadEmptyMiles", "")).Last());
           }
           catch
           {
               settled.loadEmptyMiles = 0;
           }
           try
           {
               settled.loadLoadedMiles = Convert.ToDouble(parts.Where(a => a.Contains("LoadLoadedMiles")).Select(a => a.Replace("LoadLoadedMiles", "")).Last());
           }
           catch
           {
               settled.loadLoadedMiles = 0;
           }
            try
            {
               settled.loadDriver = parts.Where(a => a.Contains("LoadDriver")).Select(a => a.Replace("LoadDriver", "")).Last();
            }
            catch
            {
              settled.loadDriver = "";
            }
            try
            {
                settled.loadDispatcher = parts.Where(a => a.Contains("LoadDispatcher")).Select(a => a.Replace("LoadDispatcher", "")).Last();
            }
            catch
            {
                settled.loadDispatchPercent = ""; 
            }

            try
            {
                settled.loadTruck = parts.Where(a => a.Contains("LoadTruck")).Select(a => a.Replace("LoadTruck", "")).Last();
            }
            catch
            {
                settled.loadTruck = "";
            }

            try
            {
               settled.loadTrailer = parts.Where(a => a.Contains("LoadTrailer")).Select(a => a.Replace("LoadTrailer", "")).Last();
            }
            catch
            {
                settled.loadTrailer = "";
            }

            try
            {
               settled.utcTime = parts.Where(a => a.Contains("UTCTime")).Select(a => a.Replace("UTCTime", "")).Last();
            }
            catch
            {
                settled.utcTime = "";
            }

            try
            {
               settled.userDetails = parts.Where(a => a.Contains("UserDetails")).Select(a => a.Replace("UserDetails", "")).Last();
            }
            catch
            {
                settled.userDetails = "";
            }

            try
            {
               settled.loadNumber = parts.Where(a => a.Contains("LoadNumber")).Select(a => a.Replace("LoadNumber", "")).Last();
            }
            catch
            {
                settled.loadNumber = "";
            }
            try
            {
                settled.loadDispatchPercent = parts.Where(a => a.Contains("LoadDispatchPercent")).Select(a => a.Replace("LoadDispatchPercent", "")).Last();
            }
            catch
            {
                settled.loadDispatchPercent = "";
            }
            try
            {
                settled.loadBroker = parts.Where(a => a.Contains("LoadBroker")).Select(a => a.Replace("LoadBroker", "")).Last();
            }
            catch
            {
                settled.loadBroker = "";
            }
            try
            {
                settled.loadDate = parts.Where(a => a.Contains("LoadDate")).Select(a => a.Replace("LoadDate", "")).Last();
            }
            catch
            {
                settled.loadDate = "";
            }

            try
            {
                settled.loadStop1Address = parts.Where(a => a.Contains("LoadStop1")).Select(a => a.Replace("LoadStop1", "")).Last();
            }
            catch
            {
                settled.loadStop1Address = "";
            }

            try
            {
                settled.loadLastStopDate = parts.Where(a => a.Contains("LoadLastStopDate")).Select(a => a.Replace("LoadLastStopDate", "")).Last();
            }
            catch
            {
                settled.loadLastStopDate = "";
            }

            try
            {
                settled.loadLastStopAddress = parts.Where(a => a.Contains("LoadLastStopAddress")).Select(a => a.Replace("LoadLastStopAddress", "")).Last();
            }
            catch
            {
                settled.loadLastStopAddress = "";
            }

            try
            {
                settled.loadDoNotInvoice = parts.Where(a => a.Contains("doNotInvoice")).Select(a => a.Replace("doNotInvoice", "")).Last();
            }
            catch
            {
                settled.loadDoNotInvoice = null;
            }
            try
            {
                settled.loadDoNotFactor = parts.Where(a => a.Contains("doNotFactor")).Select(a => a.Replace("doNotFactor", "")).Last();
            }
            catch
            {
                settled.loadDoNotFactor = null;
            }
           
       }
       // Returns the filled record, or the default one when the input had too few segments.
       return settled;
   }
   /// <summary>
   /// Converts the value with Convert.ToString, where a null object gives "". It then doubles every
   /// backslash before putting a backslash in front of each single quote; in the reverse order the
   /// added backslashes would be doubled too. Example: it's → it\'s.
   /// </summary>
   private static string sqlLiteral(object value)
   {
       return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "\\'");
   }

   /// <summary>
   /// "Yes" once the user confirms the detention difference as payable, otherwise "". The SQL field
   /// holds the INSERT statement only in that case.
   /// </summary>
   string loadDetentionToDriver;
   public string LoadDetentionToDriver { get { return loadDetentionToDriver; } }
   private string loadDetentionToDriverSQL;
   public string LoadDetentionToDriverSQL { get { return loadDetentionToDriverSQL; } }

   /// <summary>
   /// Same contract for TONU: the flag and statement stay "" unless the change was confirmed.
   /// </summary>
   string loadTONUToDriver;
   public string LoadTONUToDriver { get { return loadTONUToDriver; } }
   private string loadTONUToDriverSQL;
   public string LoadTONUToDriverSQL { get { return loadTONUToDriverSQL; } }

   /// <summary>
   /// Same contract for the other charge, whose ledger text is the adjusted other-charge title.
   /// </summary>
   string loadOtherToDriver;
   public string LoadOtherToDriver { get { return loadOtherToDriver; } }
   private string loadOtherToDriverSQL;
   public string LoadOtherToDriverSQL { get { return loadOtherToDriverSQL; } }

   /// <summary>
   /// Assigned "" and never set to anything else in this constructor; lumper changes build their
   /// values locally instead.
   /// </summary>
   string loadLumperToDriver;
   public string LoadLumperToDriver { get { return loadLumperToDriver; } }
   private string loadLumperToDriverSQL;
   public string LoadLumperToDriverSQL { get { return loadLumperToDriverSQL; } }

   /// <summary>
   /// Lines listing each amount that differs from what the driver was settled on, under a heading;
   /// "" when nothing differs or the load has no driver settlement.
   /// </summary>
   private string driverSettlementInfo;
   public string DriverSettlementInfo { get { return driverSettlementInfo; } }
   private string dispatcherSettlementInfo;
   public string DispatcherSettlementInfo { get { return dispatcherSettlementInfo; } }

   /// <summary>
   /// Aligned text table explaining a changed invoice total; "" when the load has no invoice number
   /// or the total is unchanged.
   /// </summary>
   private string invoiceDifferenceInfo;
   public string InvoiceDifferenceInfo {get{return invoiceDifferenceInfo;}}
   
   /// <summary>
   /// Warning text when the settled dispatcher is not the dispatcher on the edited load; ""
   /// otherwise.
   /// </summary>
   private string dispatcherHasBeenSettled;
   public string DispatcherHasBeenSettled {get{return dispatcherHasBeenSettled;}}

   /// <summary>
   /// Warning text when the settled driver is not the driver on the edited load; "" otherwise.
   /// </summary>
   private string driverHasBeenSettled;
   public string DriverHasBeenSettled { get { return driverHasBeenSettled; } }
   
   /// <summary>
   /// current_load is the load as stored and adjusted is the edited version. The confirmation
   /// prompts are raised during construction through showAlert.confirmActionWithResponseData.
   /// double.Parse on stored amounts can throw and end construction early.
   /// </summary>
   public LoadAudit(Load_Data.Load current_load, Load_Data.Load adjusted)
   {
        // One timestamp, already wrapped in single quotes, is reused as submittedTime in every
        // statement so they all share it; the Date column reads DateTime.Now separately.
        string ss = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"'";

        // All eight outputs start as "" so that an unchanged or unconfirmed charge leaves its
        // properties empty rather than null.
        loadDetentionToDriver = "";
        loadDetentionToDriverSQL = "";
        loadTONUToDriver = "";
        loadTONUToDriverSQL = "";
        loadOtherToDriver = "";
        loadOtherToDriverSQL = "";
        loadLumperToDriver = "";
        loadLumperToDriverSQL = "";

        // Both values pass through formatMy(…, 2, 2).DoubleDouble, so the old and new sides go
        // through the same conversion before they are compared.
        double loadDetention_old = (new formatMy(current_load.LoadDetention, 2, 2)).DoubleDouble;
        double loadDetention_adj = (new formatMy(adjusted.LoadDetention, 2, 2)).DoubleDouble;

        string showMsgText = "Type the word 'YES' (in capitals) to continue";
        string item = "Detention";
        string acctCode = "300";
        string otherNumber = "";
        // A prompt appears only when at least one side is non-zero and the two differ. Old 100 and
        // new 150 offers 50; old 150 and new 100 offers -50.
        if (loadDetention_adj != 0 || loadDetention_old != 0)
        { 
            if (loadDetention_old != loadDetention_adj)
            {
                // The caller supplies "YES" as the word the user must type. Only an answer_ of
                // "Yes" records the payment; any other answer leaves the flag and SQL as "".
                if (showAlert.confirmActionWithResponseData("YES", "DETENTION PAYMENT TO DRIVER", 
                                              "Is Detention of " + format.moneyFormat_to_display((loadDetention_adj - loadDetention_old).ToString()) + " payable to the Driver?", showMsgText,
                                              "Payable Detention", format.moneyFormat_to_display((loadDetention_adj - loadDetention_old).ToString())).answer_ == "Yes")
                {
                    loadDetentionToDriver = "Yes";

                    // Inserts the difference, not the new total, as Amount against
                    // adjusted.LoadDriver1, with AmountPaid '0' and DatePaid NULL. Text values go
                    // through sqlLiteral, while the amount, account code and otherNumber are
                    // placed as given. INSERT IGNORE skips a row that would break a unique key
                    // instead of failing.
                    loadDetentionToDriverSQL = "INSERT IGNORE INTO tblIncomeAdjustments (IncomeAdjustmentsID,Date,StaffID,LedgerAcc,LoadNumber,OtherNumber,Amount,DatePaid,AmountPaid,submittedBy,submittedTime,IPsubmitted,MC_Number,SettleAddress,Staff_Dept,ChartOfAccNumber,elnebex_Notes) " +
                                                 "VALUES(NULL,'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + sqlLiteral(adjusted.LoadDriver1) + "','" + sqlLiteral(item) + "','" + sqlLiteral(adjusted.LoadNumber) + "',NULL,'" + format.moneyFormat_to_db((loadDetention_adj - loadDetention_old).ToString()) + "'," +
                                                         "NULL,'0','" + sqlLiteral(time.getUserName()) + "'," + ss + ",'" + sqlLiteral(frmELNEBEX.ip_address) + "','" + sqlLiteral(frmELNEBEX._MC) + "',NULL,'1001','" + acctCode + "','" + otherNumber + "')";
                }
            }
        }

        // TONU repeats the detention steps with its own values and writes only to the TONU flag
        // and SQL.
        double loadTONU_old = (new formatMy(current_load.LoadTONU, 2, 2)).DoubleDouble;
        double loadTONU_adj = (new formatMy(adjusted.LoadTONU, 2, 2)).DoubleDouble;

        showMsgText = "Type the word 'YES' (in capitals) to continue";
        item = "TONU";
        acctCode = "300";
        otherNumber = "";
        if (loadTONU_adj != 0 || loadTONU_old != 0)
        {
            if (loadTONU_old != loadTONU_adj)
            {
                if (showAlert.confirmActionWithResponseData("YES", "TONU PAYMENT TO DRIVER", "Is TONU of " + format.moneyFormat_to_display((loadTONU_adj - loadTONU_old).ToString()) + " payable to the Driver?", showMsgText,
                                              "Payable TONU", format.moneyFormat_to_display((loadTONU_adj - loadTONU_old).ToString())).answer_ == "Yes")
                {
                    loadTONUToDriver = "Yes";

                    loadTONUToDriverSQL = "INSERT IGNORE INTO tblIncomeAdjustments (IncomeAdjustmentsID,Date,StaffID,LedgerAcc,LoadNumber,OtherNumber,Amount,DatePaid,AmountPaid,submittedBy,submittedTime,IPsubmitted,MC_Number,SettleAddress,Staff_Dept,ChartOfAccNumber,elnebex_Notes) " +
                                                     "VALUES(NULL,'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + sqlLiteral(adjusted.LoadDriver1) + "','" + sqlLiteral(item) + "','" + sqlLiteral(adjusted.LoadNumber) + "',NULL,'" + format.moneyFormat_to_db((loadTONU_adj - loadTONU_old).ToString()) + "'," +
                                                     "NULL,'0','" + sqlLiteral(time.getUserName()) + "'," + ss + ",'" + sqlLiteral(frmELNEBEX.ip_address) + "','" + sqlLiteral(frmELNEBEX._MC) + "',NULL,'1001','" + acctCode + "','" + otherNumber + "')";
                }
            }
        }

        // The other charge compares LoadOther1 values in the same way as detention and TONU.
        double loadOther_old = (new formatMy(current_load.LoadOther1, 2, 2)).DoubleDouble;
        double loadOther_adj = (new formatMy(adjusted.LoadOther1, 2, 2)).DoubleDouble;
        showMsgText = "Type the word 'YES' (in capitals) to continue";
        // Uses the adjusted title rather than the stored one, both in the prompt text and in the
        // LedgerAcc column.
        item = adjusted.LoadOtherTitle1;
        acctCode = "300";
        otherNumber = "";
        if (loadOther_adj != 0 || loadOther_old != 0)
        {
            if (loadOther_old != loadOther_adj)
            {
                // The short label adds the upper-cased title only when it has 15 characters or
                // fewer: "Fuel Advance" gives "Payable FUEL ADVANCE", while a 16-character title
                // gives just "Payable".
                if (showAlert.confirmActionWithResponseData("YES", item.ToUpper()+" PAYMENT TO DRIVER", "Is " + item.ToUpper() + " of " + format.moneyFormat_to_display((loadOther_adj - loadOther_old).ToString()) + " payable to the Driver?", showMsgText,
                                             "Payable"+(item.Length>15 ? "" : " "+item.ToUpper()) , format.moneyFormat_to_display((loadOther_adj - loadOther_old).ToString())).answer_ == "Yes")
                {
                    loadOtherToDriver = "Yes";
                    loadOtherToDriverSQL = "INSERT IGNORE INTO tblIncomeAdjustments (IncomeAdjustmentsID,Date,StaffID,LedgerAcc,LoadNumber,OtherNumber,Amount,DatePaid,AmountPaid,submittedBy,submittedTime,IPsubmitted,MC_Number,SettleAddress,Staff_Dept,ChartOfAccNumber,elnebex_Notes) " +
                                                    "VALUES(NULL,'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + sqlLiteral(adjusted.LoadDriver1) + "','" + sqlLiteral(item) + "','" + sqlLiteral(adjusted.LoadNumber) + "',NULL,'" + format.moneyFormat_to_db((loadOther_adj - loadOther_old).ToString()) + "'," +
                                                            "NULL,'0','" + sqlLiteral(time.getUserName()) + "'," + ss + ",'" + sqlLiteral(frmELNEBEX.ip_address) + "','" + sqlLiteral(frmELNEBEX._MC) + "',NULL,'1001','" + acctCode + "','" + otherNumber + "')";
                }
            }
        }
        // Lumper changes use the same non-zero and difference test but show no confirmation
        // prompt.
        double loadLumper_old = (new formatMy(current_load.LoadLumper, 2, 2)).DoubleDouble;
        double loadLumper_adj = (new formatMy(adjusted.LoadLumper, 2, 2)).DoubleDouble;

        showMsgText = "Type the word 'YES' (in capitals) to continue";
        item = "Lumper";
        acctCode = "266";
        otherNumber = "";
        if (loadLumper_adj != 0 || loadLumper_old != 0)
        {
            if (loadLumper_old != loadLumper_adj)
            {
                {
                    string lastStopCity = "";
                    string lustStopCityDate = "";
                    // Despite its name, lastStopTransDate holds the display-formatted difference,
                    // and lastStopAmtPaid holds the same difference formatted for the database.
                    string lastStopTransDate = format.moneyFormat_to_display((loadLumper_adj - loadLumper_old).ToString());
                    string lastStopAmtPaid = format.moneyFormat_to_db((loadLumper_adj - loadLumper_old).ToString());
                    // If LoadLastStopDate cannot be parsed, the exception is swallowed;
                    // lastStopCity has already been copied from the address and lustStopCityDate
                    // stays "".
                    try {
                        lastStopCity = adjusted.LoadLastStopAddress;
                        lustStopCityDate = DateTime.Parse(adjusted.LoadLastStopDate).ToString("yyyy-MM-dd");
                    }
                    catch {
                    }
                    try
                    {
                        // Keeps the second and third comma-separated pieces, so "a,b,c,d" becomes
                        // "b,c". With fewer than three pieces the index throws, the exception is
                        // swallowed and the full address is kept.
                        lastStopCity = lastStopCity.Split(',')[1] + "," + lastStopCity.Split(',')[2];
                    }
                    catch { }
                    //In LoadNumber noting we will let it be followed by '_LoadNumber' in case someone orders load with similar load number patter.
                    DateTime lastStopParsed;
                    // An empty or unparseable date leaves lastStopParsed at DateTime.MinValue,
                    // whose Ticks is 0; otherwise it is midnight of the last-stop date.
                    DateTime.TryParse(lustStopCityDate.Replace("'",""), out lastStopParsed);
                    // Builds a composite key from the MC number, the fixed "_1007_" part, the date
                    // ticks, the database-formatted amount, the driver and "_Lumper", with '#' and
                    // single quotes stripped.
                    string loadNumber = (frmELNEBEX._MC + "_1007_" + lastStopParsed.Ticks.ToString() + "_" + lastStopAmtPaid + "_" + adjusted.LoadDriver1 + "_Lumper").Replace("#","").Replace("'","");
                    string loadNoteQuery = "INSERT IGNORE INTO tblNotes (NoteID,NoteText,LoadNumber,MC_Number,dateSubmitted,Other_ID,Dept,submittedBy) " +
                                             "VALUES(NULL,@NoteText,@LoadNumber,'" + frmELNEBEX._MC + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',@Other_ID,@Dept,@submittedBy)";
                }
            }
        }

        double loadAmount, loadLumper, loadDetention, loadTONU, loadOther;
        // Adjusted amounts use TryParse, so blank or invalid text becomes 0. These are the values
        // compared with settlements and summed into the new invoice total.
        double.TryParse(adjusted.LoadAmount, out loadAmount);
        double.TryParse(adjusted.LoadLumper, out loadLumper);
        double.TryParse(adjusted.LoadDetention, out loadDetention);
        double.TryParse(adjusted.LoadTONU, out loadTONU);
        double.TryParse(adjusted.LoadOther1, out loadOther);

        // double.Parse throws FormatException on non-numeric text and ArgumentNullException on
        // null, which ends construction before any settlement or invoice message is built.
        double old_loadAmount = double.Parse(current_load.LoadAmount);
        double new_loadAmount = double.Parse(adjusted.LoadAmount);

        double old_loadInvoiceAmount = double.Parse(current_load.LoadInvoiceAmount);
        // The new invoice total is the sum of the five adjusted charges: 1500 + 25 + 50 + 0 + 0 =
        // 1575.
        double new_loadInvoiceAmount = loadAmount + loadLumper + loadDetention + loadOther + loadTONU;

        double ssw = 0;
        double.TryParse(current_load.LoadMappedDeadHeadMileage, out ssw);

        driverSettlementInfo = "";
        driverHasBeenSettled = "";
        // Settlement checks run only when the stored load has a driver settle address.
        if (!string.IsNullOrWhiteSpace(current_load.LoadDriver1SettleAddress))
        {
            string driverSettleDetails = current_load.LoadDriver1SettleAmounts;
            string validateThis = ""; 

            // The driver counts as matching when the address contains the adjusted driver value
            // wrapped in hyphens or in underscores: "D12" matches "-D12-" or "_D12_". The check is
            // a case-sensitive substring test.
            if (!current_load.LoadDriver1SettleAddress.Contains("-" + adjusted.LoadDriver1 + "-") && !current_load.LoadDriver1SettleAddress.Contains("_" + adjusted.LoadDriver1 + "_"))
            {
                driverHasBeenSettled = "Driver on this load does not match the driver who was settled for this load - driver change will not be saved";
            }

            // With no stored settle amounts there is nothing to compare, and driverSettlementInfo
            // stays "".
            if (!string.IsNullOrWhiteSpace(driverSettleDetails))
            {
                // The whole stored string is read as one record, so repeated keys resolve to their
                // last values.
                settleAmounts settleAmts = calcSettleAmounts(driverSettleDetails);
                // Comparisons use exact double equality; each amount that differs appends one line
                // showing the settled and current values.
                if (settleAmts.loadAmount != loadAmount )
                {
                    validateThis = validateThis + " the Load Amount was " + format.moneyFormat_to_display(settleAmts.loadAmount.ToString()) + " but now it is " + format.moneyFormat_to_display(loadAmount.ToString()) + "\n";
                }
                if (settleAmts.loadLumper != loadLumper)
                {
                    validateThis = validateThis + " the Load Lumper was " + format.moneyFormat_to_display(settleAmts.loadLumper.ToString()) + " but now it is " + format.moneyFormat_to_display(loadLumper.ToString()) + "\n";
                }
                if (settleAmts.loadDetention != loadDetention)
                {
                    validateThis = validateThis + " the Load Detention was " + format.moneyFormat_to_display(settleAmts.loadDetention.ToString()) + " but now it is " + format.moneyFormat_to_display(loadDetention.ToString()) + "\n";
                }
                if (settleAmts.loadTONU != loadTONU)
                {
                    validateThis = validateThis + " the Load TONU was " + format.moneyFormat_to_display(settleAmts.loadTONU.ToString()) + " but now it is " + format.moneyFormat_to_display(loadTONU.ToString()) + "\n";
                }

                // The other-charge check is skipped when the settled title is "other" in any
                // casing. Otherwise a line is added when the amount or title differs and at least
                // one side has a title.
                if (settleAmts.loadOtherTitle.ToLower() != "other")
                {
                    if (settleAmts.loadOther != loadOther || settleAmts.loadOtherTitle != adjusted.LoadOtherTitle1)
                    {
                        if (!string.IsNullOrWhiteSpace(settleAmts.loadOtherTitle) || !string.IsNullOrWhiteSpace(adjusted.LoadOtherTitle1))
                        {
                            string formM_1 = settleAmts.loadOtherTitle + " was " + format.moneyFormat_to_display(settleAmts.loadOther.ToString());
                            // When the adjusted load has no other title, the second half reads
                            // "there is no such entry": a settled "Fuel" of 25 with no current
                            // entry gives " the Fuel was … but now there is no such entry".
                            string formM_2 = string.IsNullOrWhiteSpace(adjusted.LoadOtherTitle1) ? "there is no such entry" : adjusted.LoadOtherTitle1 + " is " + format.moneyFormat_to_display(loadOther.ToString());
                            validateThis = validateThis + " the " + formM_1 + " but now " + formM_2 + "\n";
                        }
                    }
                }

                // The heading is added only when at least one line exists, so an unchanged
                // settlement leaves the info as "".
                if (validateThis != "")
                {
                    validateThis = "DRIVER SETTLEMENT:  When this load was settled\n" + validateThis;
                }
            }
            driverSettlementInfo = validateThis;
        }

        dispatcherSettlementInfo = "";
        dispatcherHasBeenSettled = "";
        // The dispatcher check mirrors the driver check, using the dispatcher settle address and
        // amounts and adjusted.LoadDispatcher.
        if (!string.IsNullOrWhiteSpace(current_load.LoadDispatcherSettleAddress))
        {
            string dispatcherSettleDetails = current_load.LoadDispatcherSettleAmounts;
            string validateThis = "";

            if (!current_load.LoadDispatcherSettleAddress.Contains("-" + adjusted.LoadDispatcher + "-") && !current_load.LoadDispatcherSettleAddress.Contains("_" + adjusted.LoadDispatcher + "_"))
            {
                dispatcherHasBeenSettled = "Dispatcher on this load does not match the dispatcher who was settled for this load - dispatcher change will not be saved";
            }

            if (!string.IsNullOrWhiteSpace(dispatcherSettleDetails))
            {
                settleAmounts settleAmts = calcSettleAmounts(dispatcherSettleDetails);
                if (settleAmts.loadAmount != loadAmount )
                {
                    validateThis = validateThis + " the Load Amount was " + format.moneyFormat_to_display(settleAmts.loadAmount.ToString()) + " but now it is " + format.moneyFormat_to_display(loadAmount.ToString()) + "\n";
                }
                if (settleAmts.loadLumper != loadLumper)
                {
                    validateThis = validateThis + " the Load Lumper was " + format.moneyFormat_to_display(settleAmts.loadLumper.ToString()) + " but now it is " + format.moneyFormat_to_display(loadLumper.ToString()) + "\n";
                }
                if (settleAmts.loadDetention != loadDetention)
                {
                    validateThis = validateThis + " the Load Detention was " + format.moneyFormat_to_display(settleAmts.loadDetention.ToString()) + " but now it is " + format.moneyFormat_to_display(loadDetention.ToString()) + "\n";
                }
                if (settleAmts.loadTONU != loadTONU)
                {
                    validateThis = validateThis + " the Load TONU was " + format.moneyFormat_to_display(settleAmts.loadTONU.ToString()) + " but now it is " + format.moneyFormat_to_display(loadTONU.ToString()) + "\n";
                }
                // The same "other" title rule applies here as for the driver.
                if (settleAmts.loadOtherTitle.ToLower() != "other") 
                {
                    if (settleAmts.loadOther != loadOther || settleAmts.loadOtherTitle != adjusted.LoadOtherTitle1)
                    {
                        if (!string.IsNullOrWhiteSpace(settleAmts.loadOtherTitle) || !string.IsNullOrWhiteSpace(adjusted.LoadOtherTitle1))
                        {
                            string formM_1 = settleAmts.loadOtherTitle + " was " + format.moneyFormat_to_display(settleAmts.loadOther.ToString());
                            string formM_2 = string.IsNullOrWhiteSpace(adjusted.LoadOtherTitle1) ? "there is no such entry" : adjusted.LoadOtherTitle1 + " is " + format.moneyFormat_to_display(loadOther.ToString());
                            validateThis = validateThis + " the " + formM_1 + " but now " + formM_2 + "\n";
                        }
                    }
                }

                if (validateThis != "")
                {
                    validateThis = "DISPATCHER SETTLEMENT:  When this load was settled\n" + validateThis;
                }
            }
            dispatcherSettlementInfo = validateThis;
        }

        // The current save-amount tracker is parsed both ways: as one record holding the latest
        // value per key, and as a list with one record per LoadAmount entry.
        string saveAmtTrack = current_load.LoadSaveAmountTracker;
        List<settleAmounts> lst_saveAmtTrack = new List<settleAmounts>();
        lst_saveAmtTrack.Add(calcSettleAmounts(saveAmtTrack));

        List<settleAmounts> lstAmounts = calcSettleAmounts(saveAmtTrack, "Yes");

        getData.CreateDataTable<settleAmounts>(lst_saveAmtTrack);

        getData.CreateDataTable<settleAmounts>(lstAmounts);


        DataTable dtSaveAmtTrack = new DataTable();
        
        // Only a non-empty adjusted tracker is turned into a table; otherwise dtSaveAmtTrack stays
        // an empty DataTable. A null tracker passes this check, and the static overload then
        // returns an empty list.
        if (adjusted.LoadSaveAmountTracker != "")
        {
          dtSaveAmtTrack =  getData.CreateDataTable<settleAmounts>(calcSettleAmounts(adjusted.LoadSaveAmountTracker, "Yes"));
        }


        {
            invoiceDifferenceInfo = "";
            // The invoice summary is built only for a load that has an invoice number and whose
            // stored invoice amount differs from the recomputed total.
            if (!string.IsNullOrWhiteSpace(current_load.LoadInvoiceNumber) && old_loadInvoiceAmount != new_loadInvoiceAmount)
            {
                // The first column's width is the longer of the other title and "Load Detention"
                // (14 characters), plus 5: "Fuel" gives 19 and a 20-character title gives 25. The
                // amount column is fixed at 18.
                int firstColLen = Math.Max(adjusted.LoadOtherTitle1.Length, "Load Detention".Length);

                firstColLen = firstColLen + 5;
                int secondColLen = 18;

                string firstCol;
                // The heading uses "$ #,##0.00", so 1500 shows as "$ 1,500.00" and a difference of
                // 1575 − 1500 shows as "$ 75.00". The rows list the five charges, a rule line, the
                // total and a closing double rule.
                string msg = "The current invoice amount of " + old_loadInvoiceAmount.ToString("$ #,##0.00")
                             + " is not equal to " + new_loadInvoiceAmount.ToString("$ #,##0.00") + " (Difference: " + (new_loadInvoiceAmount - old_loadInvoiceAmount).ToString("$ #,##0.00") + ")\n"
                            + (firstCol = (new spaceFormat("Load Amount:", firstColLen)).RetStringWithSpaces_PostStr) + " " + (new spaceFormat(format.moneyFormat_to_display(loadAmount.ToString()), secondColLen)).RetStringWithSpaces + "\n"
                            + (new spaceFormat("Load Lumper:", firstColLen)).RetStringWithSpaces_PostStr + " " + (new spaceFormat(format.moneyFormat_to_display(loadLumper.ToString()), secondColLen)).RetStringWithSpaces + "\n"
                            + (new spaceFormat("Load Detention:", firstColLen)).RetStringWithSpaces_PostStr + " " + (new spaceFormat(format.moneyFormat_to_display(loadDetention.ToString()), secondColLen)).RetStringWithSpaces + "\n"
                            + (new spaceFormat("Load TONU:", firstColLen)).RetStringWithSpaces_PostStr + " " + (new spaceFormat(format.moneyFormat_to_display(loadTONU.ToString()), secondColLen)).RetStringWithSpaces + "\n"
                            + (new spaceFormat(adjusted.LoadOtherTitle1 + ":", firstColLen)).RetStringWithSpaces_PostStr + " " + (new spaceFormat(format.moneyFormat_to_display(loadOther.ToString()), secondColLen)).RetStringWithSpaces + "\n"
                            + (new spaceFormat("      ", firstColLen)).RetStringWithSpaces_PostStr + " ------------\n"
                            + (new spaceFormat("TOTAL:", firstColLen)).RetStringWithSpaces_PostStr + " " + (new spaceFormat(format.moneyFormat_to_display(new_loadInvoiceAmount.ToString()), secondColLen)).RetStringWithSpaces + "\n"
                            + (new spaceFormat("      ", firstColLen)).RetStringWithSpaces_PostStr + " ============\n";

                // This is the only place the message is stored; when no summary is built it stays
                // "".
                invoiceDifferenceInfo = msg;
            }
        }
   }

}
}
