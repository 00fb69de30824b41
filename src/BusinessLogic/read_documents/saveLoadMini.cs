/*
 * Writes an edited load back to its existing tblLoads1 row in one parameterized UPDATE. The
 * editor's stop list is reduced to its filled entries, which fill the twelve Stop columns in
 * order, while the first and last filled stops also set the load's start and last-stop fields.
 * When that update matches a row and more than twelve stops are filled, the load's tblStops rows
 * are deleted and re-inserted on the same connection. Any call that gets past the empty-stop check
 * sets frmELNEBEX.updateLoadsNow to "Yes", whatever the row count.
 */
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using SyneRex.DataAccess;

namespace SyneRex.BusinessLogic.read_documents
{
    /// <summary>
    /// The parts of a load the full load editor (frmEditLoad) changes: people, vehicles, broker,
    /// amounts and stops. getToUpdateLoadPartTwo writes them back to the load's tblLoads1 row.
    /// </summary>
    public class saveLoadMini
    {
        /// <summary>
        /// A slot counts as filled only when Stop_Address holds non-whitespace text; a date or time
        /// on its own does not keep the slot.
        /// </summary>
        public class StopMini
        {
            public string Stop_Address { get; set; }
            public string Stop_Date { get; set; }
            public string Stop_Time { get; set; }
        }

        public string LoadID { get; set; }
        public string LoadNumber { get; set; }
        public string BrName { get; set; }
        public string LoadDispatcher { get; set; }
        public string LoadDriver1 { get; set; }
        public string LoadDriver2 { get; set; }
        public string LoadTruck { get; set; }
        public string LoadTrailer { get; set; }
        public string LoadAmount { get; set; }
        public string LoadLumper { get; set; }
        public string LoadDetention { get; set; }
        public string LoadTONU { get; set; }
        /// <summary>
        /// Starts as an empty list so the Where call in getToUpdateLoadPartTwo has something to
        /// filter; setting it to null makes that call throw.
        /// </summary>
        public List<StopMini> LoadStops { get; set; } = new List<StopMini>();

        /// <summary>
        /// Updates the load's row (same LoadID, number and carrier). Blank stop slots are cleared;
        /// the load date/time come from the first stop and the last-stop fields from the last
        /// filled stop. Loads with more than 12 stops get their tblStops rows rewritten. The
        /// broker name arrives with its apostrophes doubled by the editor and is stored undoubled.
        /// </summary>
        public static int getToUpdateLoadPartTwo(saveLoadMini ld)
        {
            // Order is kept while blank slots are dropped, so later stops move up: slots A, blank,
            // B are written as Stop1 = A and Stop2 = B.
            var filled = ld.LoadStops.Where(s => !string.IsNullOrWhiteSpace(s.Stop_Address)).ToList();
            if (filled.Count < 1)
            {
                // Nothing is written and updateLoadsNow is left alone; this 0 is the same value an
                // update that matched no row returns.
                return 0;
            }
            string sql = "UPDATE tblLoads1 SET LoadBroker = @LoadBroker, LoadDispatcher = @LoadDispatcher, LoadDriver1 = @LoadDriver1, LoadDriver2 = @LoadDriver2, " +
                "LoadTruck = @LoadTruck, LoadTrailer = @LoadTrailer, LoadAmount = @LoadAmount, LoadLumper = @LoadLumper, LoadDetention = @LoadDetention, LoadTONU = @LoadTONU, " +
                "LoadDate = @LoadDate, LoadTime = @LoadTime, LoadLastStopDate = @LastDate, LoadLastStopTime = @LastTime, LoadLastDelivery = @LastAddress";
            // Builds the twelve Stop column triplets; the parameter loop further down uses the
            // same 1 to 12 range, and the two must stay in step.
            for (int i = 1; i < 13; i++)
            {
                sql += $", Stop{i} = @Stop{i}, Stop{i}_Date = @Stop{i}_Date, Stop{i}_Time = @Stop{i}_Time";
            }
            // All three keys must match; otherwise no row changes, rows is 0 and the tblStops
            // branch is skipped.
            sql += " WHERE LoadID = @LoadID AND LoadNumber = @LoadNumber AND LoadThisCo = @MC";
            int rows;
            using (var con = new MySqlConnection(Helper.ConnectionString))
            {
                con.Open();
                using (var cmd = new MySqlCommand(sql, con))
                {
                    // A null BrName is written as an empty string.
                    cmd.Parameters.AddWithValue("@LoadBroker", (ld.BrName ?? "").Replace("''", "'"));
                    cmd.Parameters.AddWithValue("@LoadDispatcher", ld.LoadDispatcher);
                    cmd.Parameters.AddWithValue("@LoadDriver1", ld.LoadDriver1);
                    // A blank or whitespace second driver is bound as null; the other names and
                    // vehicles go in exactly as given.
                    cmd.Parameters.AddWithValue("@LoadDriver2", string.IsNullOrWhiteSpace(ld.LoadDriver2) ? null : ld.LoadDriver2);
                    cmd.Parameters.AddWithValue("@LoadTruck", ld.LoadTruck);
                    cmd.Parameters.AddWithValue("@LoadTrailer", ld.LoadTrailer);
                    cmd.Parameters.AddWithValue("@LoadAmount", ld.LoadAmount);
                    cmd.Parameters.AddWithValue("@LoadLumper", ld.LoadLumper);
                    cmd.Parameters.AddWithValue("@LoadDetention", ld.LoadDetention);
                    cmd.Parameters.AddWithValue("@LoadTONU", ld.LoadTONU);
                    // With filled stops A, B and C, LoadDate and LoadTime come from A and the
                    // three last-stop fields from C; with one filled stop both sets come from that
                    // stop.
                    cmd.Parameters.AddWithValue("@LoadDate", filled[0].Stop_Date);
                    cmd.Parameters.AddWithValue("@LoadTime", filled[0].Stop_Time);
                    cmd.Parameters.AddWithValue("@LastDate", filled[filled.Count - 1].Stop_Date);
                    cmd.Parameters.AddWithValue("@LastTime", filled[filled.Count - 1].Stop_Time);
                    cmd.Parameters.AddWithValue("@LastAddress", filled[filled.Count - 1].Stop_Address);
                    for (int i = 1; i < 13; i++)
                    {
                        // Slots past the filled count are bound from a fresh StopMini whose
                        // members are all null, replacing any stop stored there before; with 14
                        // filled stops the first 12 go into these columns and all 14 reach
                        // tblStops below.
                        StopMini s = i <= filled.Count ? filled[i - 1] : new StopMini();
                        cmd.Parameters.AddWithValue($"@Stop{i}", s.Stop_Address);
                        cmd.Parameters.AddWithValue($"@Stop{i}_Date", s.Stop_Date);
                        cmd.Parameters.AddWithValue($"@Stop{i}_Time", s.Stop_Time);
                    }
                    cmd.Parameters.AddWithValue("@LoadID", ld.LoadID);
                    cmd.Parameters.AddWithValue("@LoadNumber", ld.LoadNumber);
                    cmd.Parameters.AddWithValue("@MC", frmELNEBEX._MC);
                    rows = cmd.ExecuteNonQuery();
                }
                // With twelve or fewer stops, any tblStops rows already saved for this load are
                // left as they are.
                if (rows > 0 && filled.Count > 12)
                {
                    // This delete matches on Load_Number and the frmELNEBEX._MC value, not on
                    // LoadID, and runs before the inserts so each filled stop ends up in exactly
                    // one row.
                    using (var cmd = new MySqlCommand("DELETE FROM tblStops WHERE Load_Number = @LoadNumber AND MC_Number = @MC", con))
                    {
                        cmd.Parameters.AddWithValue("@LoadNumber", ld.LoadNumber);
                        cmd.Parameters.AddWithValue("@MC", frmELNEBEX._MC);
                        cmd.ExecuteNonQuery();
                    }
                    for (int i = 0; i < filled.Count; i++)
                    {
                        using (var cmd = new MySqlCommand("INSERT INTO tblStops (Stop_Number,Stop_Address,Stop_Date,Stop_Time,Stop_DateTime,Load_Number,MC_Number) VALUES (@No,@Address,@Date,@Time,@DateTime,@LoadNumber,@MC)", con))
                        {
                            // Stop_Number is the position in the filtered list, 1 for the first
                            // filled stop, so blank editor slots leave no gap in the numbering.
                            cmd.Parameters.AddWithValue("@No", i + 1);
                            cmd.Parameters.AddWithValue("@Address", filled[i].Stop_Address);
                            cmd.Parameters.AddWithValue("@Date", filled[i].Stop_Date);
                            cmd.Parameters.AddWithValue("@Time", filled[i].Stop_Time);
                            cmd.Parameters.AddWithValue("@DateTime", filled[i].Stop_Date + " " + filled[i].Stop_Time);
                            cmd.Parameters.AddWithValue("@LoadNumber", ld.LoadNumber);
                            cmd.Parameters.AddWithValue("@MC", frmELNEBEX._MC);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            frmELNEBEX.updateLoadsNow = "Yes";
            // Only the UPDATE's affected-row count is returned; the tblStops writes do not change
            // it.
            return rows;
        }
    }
}
