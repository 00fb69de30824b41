/*
 * Holds one income adjustment as string properties and derives three values from them.
 * _OtherNumber_Number reads the amount and the notes or other number, returns a driver ID taken
 * from after a '#', and as a side effect records a direction of "from" or "to" in _fromOrTo, which
 * _OtherNumber_FromOrTo returns. _selectInsertUpdate chooses between insert and update depending
 * on whether an ID is present.
 */
using SyneRex.DataAccess;
using System;
using System.Linq;

namespace SyneRex.BusinessLogic.classes
{
    public class IncomeAdjustments
    {
        /// <summary>
        /// Only the _OtherNumber_Number getter sets this, so _OtherNumber_FromOrTo returns null, or
        /// the result of an earlier read, until that getter has run.
        /// </summary>
        private string _fromOrTo;

        public string _IncomeAdjustmentsID { get; set; }
        public string _Date { get; set; }
        public string _StaffID { get; set; }
        public string _StaffID_2 { get; set; }
        public string _LedgerAcc { get; set; }
        public string _LoadNumber { get; set; }
        public string _OtherNumber { get; set; }
        public string _elnebex_Notes { get; set; }
        public string _OtherNumber_Number
        {
            get
            {
                string driverID = "";
                string fromOtherNo = "";
                double amt;
                // An empty or non-numeric amount leaves amt at 0, which gives "to"; only negative
                // amounts start as "from".
                double.TryParse(this._Amount, out amt);
                if(amt < 0)
                {
                    this._fromOrTo = "from";
                }
                else
                {
                    this._fromOrTo = "to";
                }
                // When the notes are blank, _OtherNumber must be non-null, since ToLower is called
                // on it next.
                if(string.IsNullOrWhiteSpace(this._elnebex_Notes))
                {
                    fromOtherNo = this._OtherNumber;
                }
                else
                {
                    fromOtherNo = this._elnebex_Notes;
                }
                // Text that mentions a driver overrides the sign. For "Transfer to driver # 12",
                // splitting on '#' gives " 12", trimmed to "12", and "to " sets the direction to
                // "to" even for a negative amount. Because "to " is checked before "from ", text
                // containing both gives "to", and text without "driver" returns an empty ID.
                if(fromOtherNo.ToLower().Contains("driver"))
                {
                    var splitMe = fromOtherNo.Split('#');
                    if(splitMe.Length > 1)
                    {
                        driverID = splitMe[1].Trim();
                    }
                    if(fromOtherNo.ToLower().Contains("to "))
                    {
                        this._fromOrTo = "to";
                    }
                    else if(fromOtherNo.ToLower().Contains("from "))
                    {
                        this._fromOrTo = "from";
                    }
                }
                return driverID;
            }
        }

        public string _OtherNumber_FromOrTo
        {
            get
            {
                return this._fromOrTo;
            }
        }
        public string _Amount { get; set; }
        public string _DatePaid { get; set; }
        public string _AmountPaid { get; set; }
        public string _submittedBy { get; set; }
        public string _submittedTime { get; set; }
        public string _IPsubmitted { get; set; }

        public string _selectInsertUpdate
        {
            get
            {
                string success = "Update";
                if(string.IsNullOrWhiteSpace(this._IncomeAdjustmentsID))
                {
                    success = "Insert";
                }
                return success;
            }
        }

        /// <summary>
        /// Defaults to 309 unless a caller assigns another value.
        /// </summary>
        public string _ChartOfAccNumber { get; set; } = "309";

        public string _MC_Number { get; set; }
        public string _Staff_Dept { get; set; }
        public string _SettleAddress { get; set; }
    }
}
