/*
 * Builds a Load record from what is currently typed in this form's controls, converting money,
 * percent, date and time text through formatMy into stored form. It also takes the load date from
 * stop 1 and the last-stop date from the highest-numbered stop with an address, and flags
 * documents found in current_load.Documents_All. It looks up the broker's invoice address in the
 * Brokers table. Along the way it writes otherAmount1, otherAmount1Title and
 * selectedBrokerBrokerID onto frmELNEBEX, so callers see those values change. current_load must be
 * set first, or an empty Load comes back.
 */
using SyneRex.BusinessLogic;
using SyneRex.BusinessLogic.formats;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static SyneRex.BusinessLogic.Load_Data;

namespace SyneRex
{
    public partial class Form2: MaterialForm
    {
        /// <summary>
        /// Returns a fresh Load each call and never changes current_load itself; its only side
        /// effects are the control and frmELNEBEX assignments below.
        /// </summary>
        Load getUserInput()
        {
            Load result = new Load(); 
            // With no current load, the empty Load is returned before any control is read or any
            // frmELNEBEX value is written. Documents_All is not checked here.
            if (current_load == null || current_load.Load_All == null)
            {
                return result; 
            }
            _ = current_load.Load_All[0].LoadNumber; 
            // Title matching is exact and case-sensitive, so a document titled "confirmation" is
            // not counted. Only whether each list is empty is used later.
            List<string> ConfirmationDocCount = (from a in current_load.Documents_All
                                        where a.Doc_Title == "Confirmation"
                                        select a.Doc_Title).ToList();
            List<string> BOLDocCount = (from a in current_load.Documents_All
                                                 where a.Doc_Title == "BOL"
                                                 select a.Doc_Title).ToList();
            List<string> LumperDocCount = (from a in current_load.Documents_All
                                                 where a.Doc_Title == "Lumper"
                                                 select a.Doc_Title).ToList();

            // Sets both the visible MC field and LoadThisCo from the same frmELNEBEX value so the two
            // stay in step.
            materialMC.Text = frmELNEBEX._MC;
            // Only the load number is trimmed; the other text fields are stored exactly as typed.
            result.LoadNumber = materialtxtLoadNumber.Text.Trim();
            result.LoadThisCo = frmELNEBEX._MC;
            result.LoadDispatcher = materialDispatcher.Text;
            // A blank dispatcher percent becomes "0.00%" before conversion. The money fields below
            // get no such default and pass their text straight to formatMy.
            result.LoadDispatchFee = (new formatMy(materialDispatcherPercent.Text == "" ? "0.00%" : materialDispatcherPercent.Text, 2, 2)).PercentToDB;
            result.LoadBroker = materialtxtBroker.Text;
            result.LoadDriver1 = materialDriver1.Text;
            result.LoadDriver2 = materialDriver2.Text;
            result.LoadTruck = materialTruck.Text;
            result.LoadTrailer = materialTrailer.Text;
            result.LoadAmount = (new formatMy(materialLoadAmount.Text, 2, 2)).MoneyToDB;
            result.LoadLumper = (new formatMy(materialLoadLumper.Text, 2, 2)).MoneyToDB;
            result.LoadDetention = (new formatMy(materialLoadDetention.Text, 2, 2)).MoneyToDB;
            result.LoadTONU = (new formatMy(materialLoadTONU.Text, 2, 2)).MoneyToDB;
            result.LoadOther1 = (new formatMy(materialOtherAmount.Text, 2, 2)).MoneyToDB;
            result.LoadOtherTitle1 = materialOtherTitle.Text;
            // double.Parse uses the current culture and throws if MoneyToDB returns text it cannot
            // read as a number, so MoneyToDB's output format must stay parseable here.
            frmELNEBEX.otherAmount1 = double.Parse(result.LoadOther1);
            frmELNEBEX.otherAmount1Title = result.LoadOtherTitle1;


            // LoadDispatchPercent is read from the carrier percent control, while LoadDispatchFee
            // above comes from the dispatcher percent control.
            result.LoadDispatchPercent = (new formatMy(materialCarrierPercent.Text, 2, 2)).PercentToDB;
            // Stops 1 and 2 are always converted, even when blank; only stops 3 to 12 depend on
            // their address.
            result.Stop1 = materialtxtStop1Address.Text;
            result.Stop1_Date = (new formatMy(materialtxtStop1Date.Text, 1, 2)).DateToDB;
            result.Stop1_Time = (new formatMy(materialtxtStop1Time.Text, 1,2)).TimeToDB;
            result.Stop2 = materialtxtStop2Address.Text;
            result.Stop2_Date = (new formatMy(materialtxtStop2Date.Text, 1, 2)).DateToDB;
            result.Stop2_Time = (new formatMy(materialtxtStop2Time.Text, 1, 2)).TimeToDB;
            // For stops 3 to 12, a blank or whitespace address makes the stop, its date and its
            // time all null, even if the date and time boxes hold text. The date and time are
            // converted only when an address is present.
            result.Stop3 = String.IsNullOrWhiteSpace(materialtxtStop3Address.Text) ? null : materialtxtStop3Address.Text;
            result.Stop3_Date = String.IsNullOrWhiteSpace(materialtxtStop3Address.Text) ? null : (new formatMy(materialtxtStop3Date.Text, 1, 2)).DateToDB;
            result.Stop3_Time = String.IsNullOrWhiteSpace(materialtxtStop3Address.Text) ? null : (new formatMy(materialtxtStop3Time.Text, 1, 2)).TimeToDB;
            result.Stop4 = String.IsNullOrWhiteSpace(materialtxtStop4Address.Text) ? null : materialtxtStop4Address.Text;
            result.Stop4_Date = String.IsNullOrWhiteSpace(materialtxtStop4Address.Text) ? null : (new formatMy(materialtxtStop4Date.Text, 1, 2)).DateToDB;
            result.Stop4_Time = String.IsNullOrWhiteSpace(materialtxtStop4Address.Text) ? null : (new formatMy(materialtxtStop4Time.Text, 1, 2)).TimeToDB;
            result.Stop5 = String.IsNullOrWhiteSpace(materialtxtStop5Address.Text) ? null : materialtxtStop5Address.Text;
            result.Stop5_Date = String.IsNullOrWhiteSpace(materialtxtStop5Address.Text) ? null : (new formatMy(materialtxtStop5Date.Text, 1, 2)).DateToDB;
            result.Stop5_Time = String.IsNullOrWhiteSpace(materialtxtStop5Address.Text) ? null : (new formatMy(materialtxtStop5Time.Text, 1, 2)).TimeToDB;
            result.Stop6 = String.IsNullOrWhiteSpace(materialtxtStop6Address.Text) ? null : materialtxtStop6Address.Text;
            result.Stop6_Date = String.IsNullOrWhiteSpace(materialtxtStop6Address.Text) ? null : (new formatMy(materialtxtStop6Date.Text, 1, 2)).DateToDB;
            result.Stop6_Time = String.IsNullOrWhiteSpace(materialtxtStop6Address.Text) ? null : (new formatMy(materialtxtStop6Time.Text, 1, 2)).TimeToDB;
            result.Stop7 = String.IsNullOrWhiteSpace(materialtxtStop7Address.Text) ? null : materialtxtStop7Address.Text;
            result.Stop7_Date = String.IsNullOrWhiteSpace(materialtxtStop7Address.Text) ? null : (new formatMy(materialtxtStop7Date.Text, 1, 2)).DateToDB;
            result.Stop7_Time = String.IsNullOrWhiteSpace(materialtxtStop7Address.Text) ? null : (new formatMy(materialtxtStop7Time.Text, 1, 2)).TimeToDB;
            result.Stop8 = String.IsNullOrWhiteSpace(materialtxtStop8Address.Text) ? null : materialtxtStop8Address.Text;
            result.Stop8_Date = String.IsNullOrWhiteSpace(materialtxtStop8Address.Text) ? null : (new formatMy(materialtxtStop8Date.Text, 1, 2)).DateToDB;
            result.Stop8_Time = String.IsNullOrWhiteSpace(materialtxtStop8Address.Text) ? null : (new formatMy(materialtxtStop8Time.Text, 1, 2)).TimeToDB;
            result.Stop9 = String.IsNullOrWhiteSpace(materialtxtStop9Address.Text) ? null : materialtxtStop9Address.Text;
            result.Stop9_Date = String.IsNullOrWhiteSpace(materialtxtStop9Address.Text) ? null : (new formatMy(materialtxtStop9Date.Text, 1, 2)).DateToDB;
            result.Stop9_Time = String.IsNullOrWhiteSpace(materialtxtStop9Address.Text) ? null : (new formatMy(materialtxtStop9Time.Text, 1, 2)).TimeToDB;
            result.Stop10 = String.IsNullOrWhiteSpace(materialtxtStop10Address.Text) ? null : materialtxtStop10Address.Text;
            result.Stop10_Date = String.IsNullOrWhiteSpace(materialtxtStop10Address.Text) ? null : (new formatMy(materialtxtStop10Date.Text, 1, 2)).DateToDB;
            result.Stop10_Time = String.IsNullOrWhiteSpace(materialtxtStop10Address.Text) ? null : (new formatMy(materialtxtStop10Time.Text, 1, 2)).TimeToDB;
            result.Stop11 = String.IsNullOrWhiteSpace(materialtxtStop11Address.Text) ? null : materialtxtStop11Address.Text;
            result.Stop11_Date = String.IsNullOrWhiteSpace(materialtxtStop11Address.Text) ? null : (new formatMy(materialtxtStop11Date.Text, 1, 2)).DateToDB;
            result.Stop11_Time = String.IsNullOrWhiteSpace(materialtxtStop11Address.Text) ? null : (new formatMy(materialtxtStop11Time.Text, 1, 2)).TimeToDB;
            result.Stop12 = String.IsNullOrWhiteSpace(materialtxtStop12Address.Text) ? null : materialtxtStop12Address.Text;
            result.Stop12_Date = String.IsNullOrWhiteSpace(materialtxtStop12Address.Text) ? null : (new formatMy(materialtxtStop12Date.Text, 1, 2)).DateToDB;
            result.Stop12_Time = String.IsNullOrWhiteSpace(materialtxtStop12Address.Text) ? null : (new formatMy(materialtxtStop12Time.Text, 1, 2)).TimeToDB;
           
            
            // The load's own date and time are copied from stop 1, not from the earliest date
            // entered.
            result.LoadDate = result.Stop1_Date;
            result.LoadTime = result.Stop1_Time;
            // The last stop's date and time are taken from the last stop that has an address.
            int lastStop = Enumerable.Range(1, 12).Where(n => !String.IsNullOrWhiteSpace((string)typeof(Load).GetProperty("Stop" + n).GetValue(result))).DefaultIfEmpty(1).Last();
            // This must run after all stop assignments above, because it reads the values just
            // stored on result.
            result.LoadLastStopDate = (string)typeof(Load).GetProperty("Stop" + lastStop + "_Date").GetValue(result);
            result.LoadLastStopTime = (string)typeof(Load).GetProperty("Stop" + lastStop + "_Time").GetValue(result);
            // Each document flag holds the title string when at least one such document exists,
            // and null otherwise.
            result.RateConfirmation = ConfirmationDocCount.Count > 0 ? "Confirmation" : null;
            result.BOL = BOLDocCount.Count > 0 ? "BOL" : null;
            result.LumperDoc = LumperDocCount.Count > 0 ? "Lumper" : null;
            // "Yes" needs both a confirmation and a BOL document; a lumper document is not
            // required. Otherwise the value is null, not "No".
            result.ReadyToInvoice = result.RateConfirmation != null && result.BOL != null? "Yes" : null;

            // The selected broker number is stored on frmELNEBEX before the lookup, including when it
            // is blank.
            frmELNEBEX.selectedBrokerBrokerID = materialLabelBrokerNumber.Text; 
            // With a blank broker number, the lookup is skipped and LoadBrokerInvoiceAddress is
            // left unset.
            if(!String.IsNullOrWhiteSpace(frmELNEBEX.selectedBrokerBrokerID))
                {
                string address = "";
                // DataTable.Select takes a filter expression, so single quotes are doubled to stay
                // inside the quoted value. For example, O'Neil becomes 'O''Neil'.
                var brokerList = DataAccess.getData.getTableData("Brokers").Select("BrokerNumber = '" + frmELNEBEX.selectedBrokerBrokerID.Replace("'", "''") + "'");
                // When no row matches, the invoice address is left unset. When several rows match,
                // only the first is used.
                if (brokerList.Count() > 0)
                {
                    address = brokerList[0]["BrokerLineAddressInvoice"].ToString(); 
                    // An empty invoice address falls back to the general line address. DBNull
                    // values read here turn into empty strings through ToString.
                    if(String.IsNullOrWhiteSpace(address))
                    {
                        address = brokerList[0]["BrokerLineAddress"].ToString();
                    }
                    // The address is assigned even when both columns were empty, so an existing
                    // broker can yield an empty invoice address.
                    result.LoadBrokerInvoiceAddress = address; 
                }
            }
            var testingo = result.LoadLastStopAddress; 

            return result;
        }
    }
}
