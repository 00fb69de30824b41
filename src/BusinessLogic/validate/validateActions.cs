/*
 * Runs a typed-keyword confirmation dialog and checks a list of stop date-times. The dialog
 * exchange goes through static message fields on frmELNEBEX, which are set before ShowDialog and
 * read back afterwards. The stop check takes today from the local clock, or from the database date
 * when the two disagree, and returns all problems as one newline-separated string, which is empty
 * when every stop passes.
 */
using SyneRex;
using System;
using System.Collections.Generic;
using SyneRex.DataAccess;
using SyneRex.BusinessLogic.formats;
using SyneRex.UI;

namespace SyneRex.BusinessLogic.validate
{
    public class validateActions
    {
        /// <summary>
        /// Returns "Yes" only if the placeholder or new-value field holds exactly ok_keyword after
        /// the dialog closes with OK. Ordinal comparison is case-sensitive, so "delete" does not
        /// confirm "DELETE". Any other result clears both fields first, so cancelling always gives
        /// "No".
        /// </summary>
        public static string confirmAction(string ok_keyword, string msgTitleSrc, string msgInstructionSrc, 
            string msgPlaceHolderSrc, string msgPlaceHolderNewTitleSrc="", string msgPlaceHolderNewValueSrc="", bool mask_characters=false)
        {
            string to_delete_or_not = "No";
            SyneRex.UI.frmInputCommands theinput = new SyneRex.UI.frmInputCommands();
            frmELNEBEX.msgHeader = msgTitleSrc;
            frmELNEBEX.msgInstruction = msgInstructionSrc;
            frmELNEBEX.msgPlaceHolder = msgPlaceHolderSrc;
            frmELNEBEX.msgMaskCharacters = mask_characters;
            frmELNEBEX.msgPlaceHolderNewHeader = msgPlaceHolderNewTitleSrc;
            frmELNEBEX.msgPlaceHolderNewValue = msgPlaceHolderNewValueSrc;
            theinput.TopMost = true;
            if (theinput.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                frmELNEBEX.msgPlaceHolder = "";
                frmELNEBEX.msgPlaceHolderNewValue = "";
            }

            if (frmELNEBEX.msgPlaceHolder != "" && frmELNEBEX.msgPlaceHolder.Equals(ok_keyword, StringComparison.Ordinal))
            {
                to_delete_or_not = "Yes";
            }
            if (frmELNEBEX.msgPlaceHolderNewValue != "" && frmELNEBEX.msgPlaceHolderNewValue.Equals(ok_keyword, StringComparison.Ordinal))
            {
                to_delete_or_not = "Yes";
            }
            return to_delete_or_not;
        }

        /// <summary>
        /// Stops are numbered from 1 in the messages. An empty list returns an empty string.
        /// </summary>
        public static string validDateRangeAndCurrent(List<string> stopDateTimes)
        {
            string ms_result_stop_errors = "";
            DateTime today = DateTime.Now;
            DateTime db_today_date;
            DateTime.TryParse(string.IsNullOrWhiteSpace(frmELNEBEX._now_CST_fromDB) ? "2010-01-01" : frmELNEBEX._now_CST_fromDB, out db_today_date);
            double days_apart = today.Subtract(db_today_date).TotalDays;
            // If the local clock is more than a day away from the cached database date, or no date
            // is cached, the database date is refreshed and used as today at midnight. If that
            // refresh still leaves the cache blank, DateTime.Parse throws.
            if (days_apart > 1 || days_apart < -1 || string.IsNullOrWhiteSpace(frmELNEBEX._now_CST_fromDB))
            {
                SyneRex.BusinessLogic.time_settings.time.todaysDateFromUTC();
                db_today_date = DateTime.Parse(frmELNEBEX._now_CST_fromDB);
                today = db_today_date;
            }

            int i = 0;
            foreach (string stopDateTime in stopDateTimes)
            {
                i++;
                // Anything shorter than 12 characters cannot hold both a date and a time, so it is
                // rejected without parsing.
                if (stopDateTime.Length < 12)
                {
                    ms_result_stop_errors += string.Format("Stop {0} does not have a valid Date and Time\n", i);
                }
                else
                {
                    DateTime db_this_time;
                    if (DateTime.TryParse(stopDateTime, out db_this_time))
                    {
                        double days_away = today.Subtract(db_this_time).TotalDays;
                        if (db_this_time.ToString("yyyy-MM-dd") == "0001-01-01")
                        {
                            ms_result_stop_errors += string.Format("Stop {0} does not have a valid Date and Time\n", i);
                        }
                        else if (db_this_time < new DateTime(2020, 1, 1))
                        {
                            ms_result_stop_errors += string.Format("Stop {0} does not have a valid Date and Time\n", i);
                        }
                        else if (days_away > frmELNEBEX.daysBeforeToday)
                        {
                            ms_result_stop_errors += string.Format("Stop {0} Date is more than {1} day{2} ago\n",
                                i, frmELNEBEX.daysBeforeToday,
                                frmELNEBEX.daysBeforeToday == 1 ? "" : "s");
                        }
                        else if (days_away < -1 * (frmELNEBEX.daysAfterToday))
                        {
                            ms_result_stop_errors += string.Format("Stop {0} Date is more than {1} day{2} in the future\n", i, frmELNEBEX.daysAfterToday,
                                frmELNEBEX.daysAfterToday == 1 ? "" : "s");
                        }
                        // Each stop is compared with the one before it at index i - 2. An earlier
                        // time is an ordering error, and a gap larger than
                        // max_days_between_pick_and_delivery is reported with the days rounded. If
                        // the previous entry does not parse, it counts as DateTime.MinValue and
                        // produces a very large gap.
                        if (i > 1)
                        {
                            DateTime db_this_time2;
                            DateTime.TryParse(stopDateTimes[i - 2], out db_this_time2);
                            double days_different = db_this_time.Subtract(db_this_time2).TotalDays;
                            if (days_different < 0)
                            {
                                ms_result_stop_errors += string.Format("Stop {0} Date and Time ({1}) is before Stop {2} Date and Time ({3})\n  Please correct these stops info.\n",
                                    i, new formats.formatMy(db_this_time.ToString(), 1, 2).DateTimeToDisplay,
                                    i - 1, new formats.formatMy(db_this_time2.ToString(), 1, 2).DateTimeToDisplay);
                            }
                            if (days_different > frmELNEBEX.max_days_between_pick_and_delivery)
                            {
                                ms_result_stop_errors += string.Format("Stop {0} Date and Time ({1}) is {2} day{3} after Stop {4} Date and Time ({5})\n  Please correct these stops info.\n",
                                            i, new formats.formatMy(db_this_time.ToString(), 1, 2).DateTimeToDisplay,
                                            Math.Round(days_different, 0), Math.Round(days_different, 0)==1 ? "" : "s",
                                            i - 1, new formats.formatMy(db_this_time2.ToString(), 1, 2).DateTimeToDisplay);
                            }
                        }
                    }
                    else
                    {
                        ms_result_stop_errors += string.Format("Stop {0} does not have a valid Date and Time\n", i);
                    }
                }
            }
            
            return ms_result_stop_errors;
        }
    }
}
