/*
 * Checks a carrier user's sign-in by reading candidate rows from tblPwaosrsd and comparing the
 * stored password in code with an ordinal, case-sensitive test. The caller fills a loginLL and
 * passes it to loginCheck, which writes the user level back into that same object on success. The
 * lookup and the LoggedIn update run in that order on one connection. Any exception is reported
 * and becomes false.
 */
using System;
using MySql.Data.MySqlClient;

namespace SyneRex.DataAccess
{
    /// <summary>
    /// Checks a login against the users table tblPwaosrsd.
    /// </summary>
    public class loginValidater
    {
        /// <summary>
        /// loginCheck reads the first three properties and sets only userLevel.
        /// </summary>
        public class loginLL
        {
            public string mc_number { get; set; }
            public string username { get; set; }
            public string password { get; set; }
            public string userLevel { get; set; }
        }

        /// <summary>
        /// True when the carrier has a user of that name whose password matches exactly and who
        /// is not locked (Locked = 'Yes'). On success the user's level is set on lg and the
        /// login time is stored in LoggedIn.
        /// </summary>
        public bool loginCheck(loginLL lg)
        {
            // An MC or username made only of spaces is rejected, but a password of spaces still
            // passes this guard.
            if (lg == null || string.IsNullOrWhiteSpace(lg.mc_number) || string.IsNullOrWhiteSpace(lg.username) || string.IsNullOrEmpty(lg.password))
                return false;

            try
            {
                using (MySqlConnection conn = new MySqlConnection(Helper.ConnectionString))
                {
                    conn.Open();
                    string userID = null;
                    string userLevel = null;
                    using (MySqlCommand cmd = new MySqlCommand("SELECT IP_ID, Password, UserLevel FROM tblPwaosrsd WHERE MC = @MC AND UserName = @UserName AND (Locked IS NULL OR Locked <> 'Yes')", conn))
                    {
                        cmd.Parameters.AddWithValue("@MC", lg.mc_number);
                        cmd.Parameters.AddWithValue("@UserName", lg.username);
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            // Several rows may share MC and UserName. The first row read whose
                            // password matches sets userID and userLevel, and later rows are
                            // ignored.
                            while (rd.Read())
                            {
                                if (string.Equals(rd["Password"].ToString(), lg.password, StringComparison.Ordinal))
                                {
                                    userID = rd["IP_ID"].ToString();
                                    userLevel = rd["UserLevel"].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    // Null means no row matched, including when the query returned no rows, so the
                    // LoggedIn update is skipped.
                    if (userID == null)
                        return false;

                    lg.userLevel = userLevel;
                    using (MySqlCommand cmd = new MySqlCommand("UPDATE tblPwaosrsd SET LoggedIn = @LoggedIn WHERE IP_ID = @IP_ID", conn))
                    {
                        // The local clock is sent as text in 24-hour form.
                        cmd.Parameters.AddWithValue("@LoggedIn", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        cmd.Parameters.AddWithValue("@IP_ID", userID);
                        cmd.ExecuteNonQuery();
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only the message is passed on, and the caller gets the same false as for a wrong
                // password.
                getData.reportError("loginCheck", ex.Message);
                return false;
            }
        }
    }
}
