/*
 * Loads the current carrier's bank account rows once, in the constructor, and keeps them for the
 * life of the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using MySql.Data.MySqlClient;
using SyneRex.DataAccess;

namespace SyneRex.BusinessLogic.companyCarrier
{
    /// <summary>
    /// The current carrier's bank accounts, read from tblBankSettings when constructed.
    /// </summary>
    public class bankDetails
    {
        public class bankDetail : SyneRex.BusinessLogic.classes.BankSettings
        {
        }

        /// <summary>
        /// Read-only from outside, but the constructor replaces it; if the query fails it keeps its
        /// initial empty list.
        /// </summary>
        public List<bankDetail> BankDetailList { get; } = new List<bankDetail>();

        public bankDetails()
        {
            using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
            {
                try
                {
                    // Filtered by the carrier number held in frmELNEBEX._MC, with null sent as "".
                    BankDetailList = conn.Query<bankDetail>("SELECT * FROM tblBankSettings WHERE MC_Number = @MC", new { MC = frmELNEBEX._MC ?? "" }).ToList();
                }
                catch (Exception ex)
                {
                    // The error is reported and swallowed, so the caller gets an object with an
                    // empty list rather than an exception.
                    getData.reportError("SELECT * FROM tblBankSettings", ex.Message);
                }
            }
        }
    }
}
