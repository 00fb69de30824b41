/*
 * Holds one load and everything recorded against it as plain data, with no behaviour of its own.
 * The outer object carries a found flag and seven lists: the load row, and the stop, document,
 * note, adjustment, IFTA and acceptance rows. Every list starts empty rather than null, so a
 * reader can enumerate any of them even when nothing was filled in. Nearly every value is a
 * string, so whoever uses a number, flag or date must parse it and be ready for an empty or
 * unparsable string.
 */
using System;
using System.Collections.Generic;

namespace SyneRex.BusinessLogic
{
    /// <summary>
    /// One load as read by getData.load_Data: the tblLoads1 row (Load_All holds it, empty when
    /// the load was not found) with the rows tied to it in the other tables. Values are kept as
    /// the database text, dates as "yyyy-MM-dd".
    /// </summary>
    public class Load_Data
    {
        /// <summary>
        /// Nothing in this class ties this flag to Load_All, so whoever fills the object must set
        /// both.
        /// </summary>
        public bool loadFound { get; set; }
        /// <summary>
        /// Kept as a list, so take its first item only after checking loadFound or Count.
        /// </summary>
        public List<Load> Load_All { get; set; } = new List<Load>();
        /// <summary>
        /// Like the other lists it starts empty, but the public setter can still replace it with
        /// null.
        /// </summary>
        public List<Stop> Stop_All { get; set; } = new List<Stop>();
        public List<Documents> Documents_All { get; set; } = new List<Documents>();
        public List<Notes> Notes_All { get; set; } = new List<Notes>();
        public List<Adjustments> Adjustments_All { get; set; } = new List<Adjustments>();
        /// <summary>
        /// One entry per state row of mileage for the load.
        /// </summary>
        public List<IFTA> IFTA_All { get; set; } = new List<IFTA>();
        /// <summary>
        /// Arrival and departure records, so one stop can appear more than once.
        /// </summary>
        public List<Accepts> Accepts_All { get; set; } = new List<Accepts>();

        /// <summary>
        /// A tblLoads1 row; Stop_All holds its stops beyond the twelve columns (tblStops).
        /// </summary>
        public class Load
        {
            public string LoadID { get; set; }
            public string LoadNumber { get; set; }
            public string LoadThisCo { get; set; }
            public string LoadDate { get; set; }
            public string LoadTime { get; set; }
            public string LoadBroker { get; set; }
            public string LoadBrokerContact { get; set; }
            public string LoadBrokerPhone { get; set; }
            public string LoadBrokerEmail { get; set; }
            public string LoadBrokerInvoiceEmail { get; set; }
            public string LoadBrokerInvoiceAddress { get; set; }
            public string LoadPickUpNumber { get; set; }
            public string LoadDispatcher { get; set; }
            public string LoadDispatchFee { get; set; }
            public string LoadDispatchPercent { get; set; }
            public string LoadDriver1 { get; set; }
            public string LoadDriver2 { get; set; }
            public string LoadTruck { get; set; }
            public string LoadTrailer { get; set; }
            /// <summary>
            /// Money values such as this one and the lumper, detention and other charges are text,
            /// so each may be empty and must be parsed before any arithmetic.
            /// </summary>
            public string LoadAmount { get; set; }
            public string LoadLumper { get; set; }
            public string LoadDetention { get; set; }
            public string LoadTONU { get; set; }
            public string LoadOther1 { get; set; }
            public string LoadOtherTitle1 { get; set; }
            public string LoadMappedMileage { get; set; }
            public string LoadMappedDeadHeadMileage { get; set; }
            /// <summary>
            /// Stops 1 to 12 each take three parallel strings (address, date, time), so any change
            /// to the stop layout has to touch all three in every slot.
            /// </summary>
            public string Stop1 { get; set; }
            public string Stop1_Date { get; set; }
            public string Stop1_Time { get; set; }
            public string Stop2 { get; set; }
            public string Stop2_Date { get; set; }
            public string Stop2_Time { get; set; }
            public string Stop3 { get; set; }
            public string Stop3_Date { get; set; }
            public string Stop3_Time { get; set; }
            public string Stop4 { get; set; }
            public string Stop4_Date { get; set; }
            public string Stop4_Time { get; set; }
            public string Stop5 { get; set; }
            public string Stop5_Date { get; set; }
            public string Stop5_Time { get; set; }
            public string Stop6 { get; set; }
            public string Stop6_Date { get; set; }
            public string Stop6_Time { get; set; }
            public string Stop7 { get; set; }
            public string Stop7_Date { get; set; }
            public string Stop7_Time { get; set; }
            public string Stop8 { get; set; }
            public string Stop8_Date { get; set; }
            public string Stop8_Time { get; set; }
            public string Stop9 { get; set; }
            public string Stop9_Date { get; set; }
            public string Stop9_Time { get; set; }
            public string Stop10 { get; set; }
            public string Stop10_Date { get; set; }
            public string Stop10_Time { get; set; }
            public string Stop11 { get; set; }
            public string Stop11_Date { get; set; }
            public string Stop11_Time { get; set; }
            public string Stop12 { get; set; }
            public string Stop12_Date { get; set; }
            public string Stop12_Time { get; set; }
            /// <summary>
            /// Kept apart from the numbered slots; this class does not keep it in step with
            /// whichever slot was filled last.
            /// </summary>
            public string LoadLastStopAddress { get; set; }
            public string LoadLastStopDate { get; set; }
            public string LoadLastStopTime { get; set; }
            public string RateConfirmation { get; set; }
            public string BOL { get; set; }
            public string LumperDoc { get; set; }
            /// <summary>
            /// Flags such as this one, Cancelled and is_new are text rather than bool, so test
            /// their string value, not truthiness.
            /// </summary>
            public string ReadyToInvoice { get; set; }
            public string Cancelled { get; set; }
            public string is_new { get; set; }
            /// <summary>
            /// Invoice, billing, factoring and receipt amounts each pair with a date string named
            /// the same plus Date.
            /// </summary>
            public string LoadInvoiceNumber { get; set; }
            public string LoadInvoiceDate { get; set; }
            public string LoadInvoiceAmount { get; set; }
            public string DirectBillingAmount { get; set; }
            public string DirectBillingDate { get; set; }
            public string LoadFactoredAmount { get; set; }
            public string LoadFactoredDate { get; set; }
            public string LoadFactoredAmountReceipt { get; set; }
            public string LoadFactoredAmountReceiptDate { get; set; }
            public string LoadBrokerAmountReceipt { get; set; }
            public string LoadBrokerAmountReceiptDate { get; set; }
            public string LoadReserveAmountReceipt { get; set; }
            public string LoadReserveAmountReceiptDate { get; set; }
            /// <summary>
            /// Settlement date, address and amounts are kept per party; driver 2 and the owner have
            /// a date and an address here but no amounts field.
            /// </summary>
            public string LoadDriver1SettleDate { get; set; }
            public string LoadDriver1SettleAddress { get; set; }
            public string LoadDriver1SettleAmounts { get; set; }
            public string LoadDriver2SettleDate { get; set; }
            public string LoadDispatcherSettleDate { get; set; }
            public string LoadDispatcherSettleAddress { get; set; }
            public string LoadDispatcherSettleAmounts { get; set; }
            public string LoadOwnerSettleDate { get; set; }
            public string LoadSaveAmountTracker { get; set; }
            public string LoadDriver2SettleAddress { get; set; }
            public string LoadOwnerSettleAddress { get; set; }
            public string deadHeadStartStop { get; set; }
            public string loadKey { get; set; }
            /// <summary>
            /// The only value on the load typed as DateTime; it stays DateTime.MinValue when
            /// nothing sets it.
            /// </summary>
            public DateTime LoadDateTime { get; set; }
            public string broker_emails_phones_from_rate_con { get; set; }
            /// <summary>
            /// A stop list on the load itself, separate from the outer Load_Data.Stop_All; filling
            /// one does not fill the other.
            /// </summary>
            public List<Stop> Stop_All { get; set; } = new List<Stop>();
        }

        /// <summary>
        /// A tblStops row.
        /// </summary>
        public class Stop
        {
            public string StopsID { get; set; }
            /// <summary>
            /// The only numeric field of a stop, so stops sort by it without parsing; it is 0 when
            /// never set.
            /// </summary>
            public int Stop_Number { get; set; }
            public string Stop_Address { get; set; }
            public string Stop_Date { get; set; }
            public string Stop_Time { get; set; }
            public string Time_Zone { get; set; }
            public string LatLon { get; set; }
            /// <summary>
            /// Text, held apart from Stop_Date and Stop_Time, with the zone kept separately in
            /// Time_Zone.
            /// </summary>
            public string Stop_DateTime { get; set; }
            public string Load_Number { get; set; }
            public string MC_Number { get; set; }
        }

        /// <summary>
        /// A tblTestDocs row.
        /// </summary>
        public class Documents
        {
            /// <summary>
            /// Linked to its load by LoadNumber and to the carrier by Doc_MC, both as text.
            /// </summary>
            public string Doc_ID { get; set; }
            public string Doc_Name { get; set; }
            public string Doc_Size { get; set; }
            public string Doc_Date { get; set; }
            public string LoadNumber { get; set; }
            public string OtherIDNumber { get; set; }
            public string Doc_Dept { get; set; }
            public string Doc_MC { get; set; }
            public string Doc_Title { get; set; }
            public string Other1 { get; set; }
            public string Other2 { get; set; }
            public string Other3 { get; set; }
            public string submittedBy { get; set; }
            public string dateSubmitted { get; set; }
            public string DocKey { get; set; }
        }

        /// <summary>
        /// A tblNotes row.
        /// </summary>
        public class Notes : SyneRex.BusinessLogic.classes.Notes
        {
        }

        /// <summary>
        /// A tblIncomeAdjustments row.
        /// </summary>
        public class Adjustments
        {
            /// <summary>
            /// Two staff fields allow a second staff member on one adjustment.
            /// </summary>
            public string IncomeAdjustmentsID { get; set; }
            public string Date { get; set; }
            public string StaffID { get; set; }
            public string StaffID_2 { get; set; }
            public string LedgerAcc { get; set; }
            public string LoadNumber { get; set; }
            public string OtherNumber { get; set; }
            public string elnebex_Notes { get; set; }
            /// <summary>
            /// Amount, AmountPaid and DatePaid are separate, so what is owed and what was paid are
            /// read apart.
            /// </summary>
            public string Amount { get; set; }
            public string DatePaid { get; set; }
            public string AmountPaid { get; set; }
            public string submittedBy { get; set; }
            public string submittedTime { get; set; }
            public string ChartOfAccNumber { get; set; }
            public string MC_Number { get; set; }
            public string Staff_Dept { get; set; }
            public string SettleAddress { get; set; }
        }

        /// <summary>
        /// A tblIFTA row: miles by state for the load.
        /// </summary>
        public class IFTA
        {
            public string IFTAID { get; set; }
            public string MC_Number { get; set; }
            public string LoadNumber { get; set; }
            public string State { get; set; }
            /// <summary>
            /// The three mile figures are stored separately; Miles_Total is not worked out from the
            /// other two here.
            /// </summary>
            public string Miles_NonToll { get; set; }
            public string Miles_Toll { get; set; }
            public string Miles_Total { get; set; }
            public string AddressChange { get; set; }
            public string submittedAt { get; set; }
            public string ifta_Key { get; set; }
        }

        /// <summary>
        /// A tblAcceptPickUpDelivery row: the driver's arrival or departure at a stop.
        /// </summary>
        public class Accepts
        {
            public string AcceptPickUpDeliveryID { get; set; }
            public string LoadNumber { get; set; }
            public string MC_Number { get; set; }
            /// <summary>
            /// Text here, while Stop.Stop_Number is an int, so matching an acceptance to its stop
            /// needs a conversion.
            /// </summary>
            public string StopNumber { get; set; }
            public string StopAddress { get; set; }
            public string Activity { get; set; }
            public string ActivityDateTime { get; set; }
        }
    }
}
