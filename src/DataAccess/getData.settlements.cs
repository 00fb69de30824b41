/*
 * Builds the DataSets behind the settlement screens from MySQL, with every query scoped to the
 * current carrier through @MC. The public builders only assemble SQL text: one parent query plus a
 * (table name, SQL, key column) triple per child. settlementData runs these queries with the
 * parent first. It then links each child to the parent through a DataRelation named after the
 * child table. A separate helper reads full load rows for a list of load numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace SyneRex.DataAccess
{
    /// <summary>
    /// What the settlements window reads: for a driver, dispatcher or owner (or all of them when
    /// no number is given), the person and, bound to it by relation, the statements filed, the
    /// open loads or shares, the open expenses, the notes (and a driver's unpaid income
    /// adjustments).
    /// </summary>
    public partial class getData
    {
        public static DataSet getDriverSettlementData(string driverNumber = "")
        {
            // A blank number leaves the filter empty, so every person of the carrier is read.
            // Otherwise each query gets " AND column = @ID" on its own column, such as DriverID
            // for expenses or LoadDriver1 for loads.
            string one = string.IsNullOrWhiteSpace(driverNumber) ? "" : " AND {0} = @ID";
            // The third element of each child array names the child column that holds DriverNumber
            // values; the relation joins on it.
            return settlementData(driverNumber, "Drivers", "SELECT * FROM tblDrivers WHERE MC_Number = @MC" + string.Format(one, "DriverNumber"), "DriverNumber",
                new[] { "DriverDocs", "SELECT Doc_Date,Doc_Title,Doc_Name,OtherIDNumber FROM tblTestDocs WHERE Doc_MC = @MC AND Doc_Dept = '1007'" + string.Format(one, "OtherIDNumber") + " ORDER BY Doc_Date DESC", "OtherIDNumber" },
                new[] { "DriverExpenses", "SELECT EntryID,DriverID,dExpenseDate,TruckNumber,dSelectExpenseType,dExpenseFor,dExpenseLocation,dExpenseAmount,IFNULL(dExpenseAmountRefundable,0) AS dExpenseAmountRefundable,IFNULL(ChartOfAccNumber,'') AS ChartOfAccNumber,expKey FROM tblExpenseForm WHERE MC_Number = @MC AND SettleDocNameString IS NULL" + string.Format(one, "DriverID") + " ORDER BY dExpenseDate ASC", "DriverID" },
                new[] { "DriverLoads", "SELECT LoadID,LoadDate,LoadNumber,LoadDriver1,LoadBroker,Stop1,Stop2,Stop3,Stop4,Stop5,Stop6,Stop7,Stop8,Stop9,Stop10,Stop11,Stop12,LoadAmount,LoadDispatchPercent FROM tblLoads1 WHERE LoadThisCo = @MC AND LoadDriver1SettleAddress IS NULL AND BOL = 'BOL' AND RateConfirmation = 'Confirmation' AND Cancelled IS NULL" + string.Format(one, "LoadDriver1") + " ORDER BY LoadDate ASC", "LoadDriver1" },
                new[] { "DriverNotes", "SELECT * FROM tblNotes WHERE MC_Number = @MC AND Other_ID IS NOT NULL" + string.Format(one, "Other_ID"), "Other_ID" },
                new[] { "DriverAdjustments", "SELECT IncomeAdjustmentsID,StaffID,LoadNumber,LedgerAcc,Amount FROM tblIncomeAdjustments WHERE MC_Number = @MC AND NOT(Amount) = 0 AND AmountPaid = 0" + string.Format(one, "StaffID"), "StaffID" });
        }

        public static DataSet getDispatcherSettlementData(string dispatcherNumber = "")
        {
            // This uses the same blank-or-filter rule as drivers, with sStaffNumber as the parent
            // key.
            string one = string.IsNullOrWhiteSpace(dispatcherNumber) ? "" : " AND {0} = @ID";
            return settlementData(dispatcherNumber, "Dispatchers", "SELECT * FROM tblStaff WHERE MC_Number = @MC" + string.Format(one, "sStaffNumber"), "sStaffNumber",
                new[] { "DispatchDocs", "SELECT Doc_Date,Doc_Title,Doc_Name,OtherIDNumber FROM tblTestDocs WHERE Doc_MC = @MC AND Doc_Dept = '1015'" + string.Format(one, "OtherIDNumber") + " ORDER BY Doc_Date DESC", "OtherIDNumber" },
                new[] { "DispatchExpenses", "SELECT DispatcherAndOwnerSettleID,IDNumber,Date,LedgerAcc,IFNULL(Deduction,0) AS Deduction,IFNULL(Payable,0) AS Payable FROM tblDispatcherAndOwnerSettle WHERE MC_Number = @MC AND Department = '1015' AND DatePaid IS NULL" + string.Format(one, "IDNumber") + " ORDER BY Date ASC", "IDNumber" },
                new[] { "DispatchLoads", "SELECT LoadID,LoadDate,LoadNumber,LoadDispatcher,LoadBroker,Stop1,Stop2,Stop3,Stop4,Stop5,Stop6,Stop7,Stop8,Stop9,Stop10,Stop11,Stop12,LoadAmount,LoadDetention,LoadTONU,LoadDispatchFee FROM tblLoads1 WHERE LoadThisCo = @MC AND LoadDispatcherSettleAddress IS NULL AND Cancelled IS NULL" + string.Format(one, "LoadDispatcher") + " ORDER BY LoadDate ASC", "LoadDispatcher" },
                new[] { "DispatchNotes", "SELECT * FROM tblNotes WHERE MC_Number = @MC AND Other_ID IS NOT NULL" + string.Format(one, "Other_ID"), "Other_ID" });
        }

        /// <summary>
        /// An owner's open lines are the 1009 rows of tblDispatcherAndOwnerSettle not yet paid: the
        /// shares a finalized driver statement recorded (LedgerAcc 'Settlement', with that driver
        /// statement's name) and the expenses charged to the owner.
        /// </summary>
        public static DataSet getOwnerSettlementData(string ownerNumber)
        {
            // {0} becomes "=" or "<>", which splits the same unpaid 1009 rows into two disjoint
            // tables: 'Settlement' rows and everything else. The subquery takes the driver number
            // from the first 1007 document whose Doc_Name equals SettleStatementAddress, and
            // yields NULL when none matches.
            string lines = "SELECT DispatcherAndOwnerSettleID,IDNumber,Date,LedgerAcc,IFNULL(Earned,0) AS Earned,IFNULL(Deduction,0) AS Deduction,IFNULL(Payable,0) AS Payable,SettleStatementAddress,"
                + "(SELECT OtherIDNumber FROM tblTestDocs WHERE Doc_MC = s.MC_Number AND Doc_Dept = '1007' AND Doc_Name = s.SettleStatementAddress LIMIT 1) AS DriverNumber "
                + "FROM tblDispatcherAndOwnerSettle s WHERE MC_Number = @MC AND Department = '1009' AND DatePaid IS NULL AND IDNumber = @ID AND LedgerAcc {0} 'Settlement' ORDER BY Date ASC";
            // Every owner query compares with @ID unconditionally, so an empty or null number
            // matches only rows with an empty id instead of reading all owners.
            return settlementData(ownerNumber, "Owners", "SELECT * FROM tblOwners WHERE MC_Number = @MC AND sStaffNumber = @ID", "sStaffNumber",
                new[] { "OwnerDocs", "SELECT Doc_Date,Doc_Title,Doc_Name,OtherIDNumber FROM tblTestDocs WHERE Doc_MC = @MC AND Doc_Dept = '1009' AND OtherIDNumber = @ID ORDER BY Doc_Date DESC", "OtherIDNumber" },
                new[] { "OwnerLoads", string.Format(lines, "="), "IDNumber" },
                new[] { "OwnerExpenses", string.Format(lines, "<>"), "IDNumber" },
                new[] { "OwnerNotes", "SELECT * FROM tblNotes WHERE MC_Number = @MC AND Other_ID = @ID", "Other_ID" });
        }

        // Reads the parent table and each child (name, sql, key column), and relates each child to
        // the parent by its key, without constraints.
        private static DataSet settlementData(string id, string parentName, string parentSql, string parentKey, params string[][] children)
        {
            var ds = new DataSet();
            using (var conn = new MySqlConnection(Helper.ConnectionString))
            {
                // Putting the parent triple first ensures the parent table is already in the set
                // when the relations look it up by name.
                foreach (var t in new[] { new[] { parentName, parentSql, parentKey } }.Concat(children))
                {
                    var dt = new DataTable(t[0]);
                    using (var adapt = new MySqlDataAdapter(t[1], conn))
                    {
                        // Both parameters are bound on every command, even where the SQL has no
                        // @ID, and nulls are sent as empty strings.
                        adapt.SelectCommand.Parameters.AddWithValue("@MC", frmELNEBEX._MC ?? "");
                        adapt.SelectCommand.Parameters.AddWithValue("@ID", id ?? "");
                        // Fill opens and closes the connection itself. A failing query is reported
                        // and leaves its table empty, while the remaining queries still run.
                        try { adapt.Fill(dt); }
                        catch (Exception e) { reportError(t[1], e.Message); }
                    }
                    // If the key column is absent, for example after a failed query, it is added
                    // as a string column so the relation can still reference it.
                    if (!dt.Columns.Contains(t[2])) { dt.Columns.Add(t[2], typeof(string)); }
                    ds.Tables.Add(dt);
                    if (t[0] != parentName)
                    {
                        // Passing false creates no constraints, so duplicate parent keys and child
                        // rows without a matching person are accepted.
                        ds.Relations.Add(new DataRelation(t[0], ds.Tables[parentName].Columns[parentKey], dt.Columns[t[2]], false));
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// The rows of the given loads of this carrier, read once the settlement lists are shown so
        /// the loads can be opened from them.
        /// </summary>
        public static DataTable get_loads_to_view_setup(List<string> loadNumbers)
        {
            // An empty IN() list is invalid SQL, so no query runs and an empty table is returned.
            if (loadNumbers == null || loadNumbers.Count == 0) { return new DataTable(); }
            // Each number gets its own placeholder. For three numbers the clause is
            // IN(@L0,@L1,@L2), with each placeholder bound to the number at the same index.
            var names = loadNumbers.Select((n, i) => "@L" + i).ToList();
            return get_dt("SELECT * FROM tblLoads1 WHERE LoadThisCo = @MC AND LoadNumber IN(" + string.Join(",", names) + ")",
                names.Select((n, i) => new MySqlParameter(n, loadNumbers[i])).Concat(new[] { new MySqlParameter("@MC", frmELNEBEX._MC ?? "") }).ToArray());
        }
    }
}
