/*
 * Records a carrier's per-broker "Do Not Factor" and "Blocked" flags in tblBrokersOptions by
 * comparing the requested flags with the rows already stored. The method loads the existing rows
 * for the carrier MC and broker name once. For each flag it then either queues a new brokerOptions
 * record (flag requested, no row yet) or queues an UPDATE that clears Option1 and writes a
 * reversal note to Option3 (flag withdrawn, row present). Inserts go one at a time through
 * insertUpdateSQL, and all reversal updates are joined and sent in a single updateQRY call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SyneRex.UI
{
    public partial class frmSetup : System.Windows.Forms.Form
    {

        /// <summary>
        /// Takes the desired end state of both flags, so a flag that already matches storage
        /// produces no write and repeating a call with the same arguments changes nothing after the
        /// first. A reversed flag that is requested again gets a fresh row rather than reusing the
        /// old one.
        /// </summary>
        internal static void saveBrokerFactoringOptions(string mc_number,
                           string broker_name,
                           string user_info,
                           bool is_doNotFactor, bool is_Blocked)
        {
            List<brokerOptions> save = new List<brokerOptions>();
            List<string> updateQries = new List<string>();
            // Single quotes are doubled in both values before they go into the literals. These
            // loaded rows feed both flag checks below, so this is the only read.
            var loadData = DataAccess.getData.get_dt("SELECT * FROM tblBrokersOptions WHERE CarrierMC = '" + mc_number.Replace("'", "''") + "' AND BrokerName = '" + broker_name.Replace("'", "''") + "'");

            // Matching ignores case on the stored text. Rows whose Option1 was set to NULL by an
            // earlier reversal become empty strings through ToString and never match, which is why
            // a reversed flag counts as absent.
            var doNotFactor_row_existing = loadData.AsEnumerable().Where(a => a["Option1"].ToString().ToLower() == "do not factor").Select(a => a).ToList();
            var Blocked_row_existing = loadData.AsEnumerable().Where(a => a["Option1"].ToString().ToLower() == "blocked").Select(a => a).ToList();

            // Each flag has four cases: requested and absent inserts a row, present and not
            // requested reverses it, and the two states that already match fall through with no
            // write.
            if (is_doNotFactor && doNotFactor_row_existing.Count() < 1)
            {
                var option1 = "Do Not Factor";
                var option2 = "";
                // Example: MC 123456 and broker O'Neil Freight give the key 123456_O''Neil
                // Freight_Do Not Factor, with the quote already doubled in the key value.
                var unik_Key = mc_number + "_" + broker_name.Replace("'", "''") + "_" + option1;
                save.Add(new brokerOptions
                {
                    BrokerName = broker_name,
                    CarrierMC = mc_number,
                    Option1 = option1,
                    Option2 = option2,
                    Option3 = null,
                    unik_Key = unik_Key,
                    dateSubmitted = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss"),
                    submittedBy = user_info
                });
            }
            else if (doNotFactor_row_existing.Count > 0 && !is_doNotFactor)
            {
                // The row is kept rather than deleted. Option1 goes to NULL so later reads see the
                // flag as absent, and Option3 records who reversed it. Every matching row for this
                // carrier and broker is updated, not just the first one found.
                updateQries.Add("UPDATE tblBrokersOptions SET Option1 = NULL,Option3 = 'Reversed - " + user_info.Replace("'", "''") + "' WHERE CarrierMC = '" + mc_number.Replace("'", "''") + "' AND BrokerName = '" + broker_name.Replace("'", "''") + "' AND Option1 = 'Do Not Factor'");
            }

            if (is_Blocked && Blocked_row_existing.Count() < 1)
            {
                var option1 = "Blocked";
                var option2 = "";
                var unik_Key = mc_number + "_" + broker_name.Replace("'", "''") + "_" + option1;
                save.Add(new brokerOptions
                {
                    BrokerName = broker_name,
                    CarrierMC = mc_number,
                    Option1 = option1,
                    Option2 = option2,
                    Option3 = null,
                    unik_Key = unik_Key,
                    dateSubmitted = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss"),
                    submittedBy = user_info
                });
            }
            else if (Blocked_row_existing.Count > 0 && !is_Blocked)
            {
                updateQries.Add("UPDATE tblBrokersOptions SET Option1 = NULL,Option3 = 'Reversed - " + user_info.Replace("'", "''") + "' WHERE CarrierMC = '" + mc_number.Replace("'", "''") + "' AND BrokerName = '" + broker_name.Replace("'", "''") + "' AND Option1 = 'Blocked'");
            }

            if (save.Count() > 0)
            {
                foreach (var brokerOption in save)
                {
                    // Values are listed in the same order as the column string passed below.
                    // BrokersOptionsID is never set on these records, so it is passed as null.
                    List<object> listOfBits = new List<object>
                            {
                                brokerOption.BrokersOptionsID,
                                brokerOption.BrokerName,
                                brokerOption.CarrierMC,
                                brokerOption.Option1,
                                brokerOption.Option2,
                                brokerOption.Option3,
                                brokerOption.unik_Key,
                                brokerOption.dateSubmitted,
                                brokerOption.submittedBy
                            };

                    DataAccess.updateData.insertUpdateSQL("BrokersOptionsID,BrokerName,CarrierMC,Option1,Option2,Option3,unik_Key,dateSubmitted,submittedBy",
                                                            "tblBrokersOptions",
                                                            "BrokersOptionsID",
                                                            listOfBits);
                }
            }

            if (updateQries.Count() > 0)
            {
                // Runs only when at least one flag was reversed. If both were reversed, the two
                // UPDATE statements go in one call separated by a semicolon.
                DataAccess.updateData.updateQRY(string.Join(";", updateQries.ToArray()));
            }
        }

        /// <summary>
        /// String-typed record for one tblBrokersOptions row. Its property names match the column
        /// list passed to insertUpdateSQL.
        /// </summary>
        public class brokerOptions
        {
            public string BrokersOptionsID { get; set; }
            public string BrokerName { get; set; }
            public string CarrierMC { get; set; }
            public string Option1 { get; set; }
            public string Option2 { get; set; }
            public string Option3 { get; set; }
            public string unik_Key { get; set; }
            public string dateSubmitted { get; set; }
            public string submittedBy { get; set; }
        }
    }
}
