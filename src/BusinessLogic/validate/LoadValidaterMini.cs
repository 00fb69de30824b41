/*
 * Checks a saveLoadMini load entry with FluentValidation. The constructor registers one rule chain
 * per field, each in stop-on-first-failure mode, so the NotEmpty and Length checks run first and
 * the custom Must predicates only see values that passed them. Most predicates strip the extra
 * characters listed on frmELNEBEX and require what remains to be letters or digits. For broker,
 * dispatcher, driver, truck and trailer they then look the raw value up in a DataTable from
 * getData, calling getTablesFromDB and re-reading when the table comes back null or with no rows.
 */
using SyneRex.BusinessLogic.read_documents;
using System.Linq;
using FluentValidation;
using SyneRex.DataAccess;
using System.Data;
using System;

namespace SyneRex.BusinessLogic.validate
{
    /// <summary>
    /// Rule set for one saveLoadMini. Each Must predicate below returns true to pass. The error
    /// text comes from the WithMessage placeholders filled in by FluentValidation.
    /// </summary>
    public class LoadValidaterMini : AbstractValidator<saveLoadMini>
    {
        /// <summary>
        /// Passes when the number has nothing but letters, digits and the listed extra characters.
        /// For example, if the list holds "-" and ".", then "AB-12.3" becomes "AB123" and passes. A
        /// value made only of allowed extras becomes empty, and All returns true for an empty
        /// string.
        /// </summary>
        protected bool BeAValidLoadOrIDNumber(string loadNumber)
        {
            // strip out *All* allowed characters from this load number

            foreach (string ch in frmELNEBEX.load_and_other_number_allowed_additional_characters)
            {
                // Replace returns a new string, so loadNumber is reassigned each pass. This
                // removes every occurrence of each listed character before the final check.
                loadNumber = loadNumber.Replace(ch, "");
            }

            // then check if all characters remaining in this load string are actually numbers and letters
            return loadNumber.All(char.IsLetterOrDigit);
        }

        /// <summary>
        /// Rejects any doubled space. Otherwise it passes only when, after single spaces and
        /// hyphens are removed, all characters are letters. For example, "Mary-Ann Lee" becomes
        /// "MaryAnnLee" and passes, while "O'Neil" or "Unit 5" fails.
        /// </summary>
        protected bool BeAValidName(string nameEntry)
        {

            // Contains would throw on a null argument. The caller must supply a non-null string.
            if (nameEntry.Contains("  "))
            {
                //"Two back to back spaces"
                return false;
            }
            else
            {
                // remove all '-' and ' ' characters
                nameEntry = nameEntry.Replace(" ", "");
                nameEntry = nameEntry.Replace("-", "");

                // Digits fail here, unlike the number checks, which use IsLetterOrDigit.
                return nameEntry.All(char.IsLetter);
            }
        }
        #region broker name check
        /// <summary>
        /// Two stages: a character check on a stripped copy, then an exact-name lookup in the
        /// Brokers table. Both must pass.
        /// </summary>
        protected bool BeAValidBrokerName(string nameEntry)
        {

            if (nameEntry.Contains("  "))
            {
                //"Two back to back spaces"
                return false;
            }
            else
            {

                // remove the allowed characters before checking
                string nameEntry2 = nameEntry;
                // The broker list of extra characters is separate from the list used for load,
                // dispatcher, driver, truck and trailer numbers.
                foreach (string ch in frmELNEBEX.broker_name_allowed_additional_characters)
                {
                    // Only the copy nameEntry2 is stripped. The table lookup below uses the
                    // unaltered nameEntry, so punctuation must match the stored BrName exactly.
                    nameEntry2 = nameEntry2.Replace(ch, "");
                }

                // remove brackets
                nameEntry2 = nameEntry2.Replace(")", "");
                // Brackets are always allowed in broker names, whatever the configured list
                // contains.
                nameEntry2 = nameEntry2.Replace("(", "");

                // The table is read only when the characters pass, so a badly formed name fails
                // without a data lookup.
                if (nameEntry2.All(char.IsLetterOrDigit))
                {
                    // first check if this broker belongs to the company
                    DataTable dispatcheroDT = getData.getTableData("Brokers");
                    // A null or empty cached table triggers one load attempt and a second read of
                    // the same table.
                    if (dispatcheroDT == null || dispatcheroDT.Rows.Count < 1)
                    {
                        getData.getTablesFromDB("Brokers");
                        dispatcheroDT = getData.getTableData("Brokers");
                    }

                    // DataTable.Select filter syntax quotes string literals with single quotes.
                    // Doubling any apostrophe keeps a name like "O'Brien" inside the literal.
                    if (dispatcheroDT.Select("BrName = '" + nameEntry.Replace("\'", "''") + "'").Count() > 0)
                        return true;

                    else
                        return false;
                }
                else
                    return false;
            }
        }
        #endregion
        #region Full Address
        /// <summary>
        /// Blank or whitespace input passes, which makes the optional stops valid when empty.
        /// Otherwise only the comma count is tested: "120 MAIN ST STE 200, DALLAS, TX 75242, USA"
        /// splits into 4 parts and passes. "*, DALLAS, TX 75242, USA" and even ",,," pass too,
        /// since part contents are not checked.
        /// </summary>
        protected bool BeAValidFullAddress(string addressEntry)
        {
            if (string.IsNullOrWhiteSpace(addressEntry))
                return true;
                    
            var split = addressEntry.Split(',');

            // Three commas give exactly 4 parts. Two or four commas give 3 or 5 parts and fail.
            if (split.Length != 4) // check if there are 4 fields of address i.e. street address, city, state, country
                return false;
        
            return true;
        }
        #endregion
        #region Dispatcher check
        /// <summary>
        /// Same shape as the driver, truck and trailer checks: doubled space, then characters, then
        /// lookup. The number must exist in sStaffNumber of the Dispatchers table, or be the word
        /// "unassigned" in any letter case.
        /// </summary>
        protected bool BeAValidDispatcher(string nameEntry)
        {

            if (nameEntry.Contains("  "))
            {
                //"Two back to back spaces"
                return false;
            }
            else
            {
                // The copy is stripped for the character test only. The lookup and the
                // "unassigned" test use the original value.
                string nameEntry2 = nameEntry;

                // remove the allowed characters before checking
                foreach (string ch in frmELNEBEX.load_and_other_number_allowed_additional_characters)
                {
                    nameEntry2 = nameEntry2.Replace(ch, "");
                }

                if (nameEntry2.All(char.IsLetterOrDigit))
                {
                    // first check if this dispatcher belongs to the company
                    DataTable dispatcheroDT = getData.getTableData("Dispatchers");
                    // A null or empty table triggers a load attempt and a second read of
                    // Dispatchers.
                    if (dispatcheroDT == null || dispatcheroDT.Rows.Count < 1)
                    {
                        getData.getTablesFromDB("Dispatchers");
                        dispatcheroDT = getData.getTableData("Dispatchers");
                    }

                    // The match is exact on the full value, so spacing and case must equal the
                    // stored sStaffNumber.
                    if (dispatcheroDT.Select("sStaffNumber = '" + nameEntry + "'").Count() > 0)
                        return true;

                    // This is reached only after the table lookup, so the table is loaded even for
                    // "Unassigned". Any casing, such as "UNASSIGNED", passes through ToLower.
                    if (nameEntry.ToLower() == "unassigned")
                        return true;

                    return false;
                }
                else
                    return false;
            }
        }
        #endregion
        #region driver check
        /// <summary>
        /// Passes when the value, after the character check, is found in DriverNumber of the
        /// Drivers table or equals "unassigned" ignoring case.
        /// </summary>
        protected bool BeAValidDriver(string nameEntry)
        {
            if (nameEntry.Contains("  "))
            {
                //"Two back to back spaces"
                return false;
            }
            else
            {
                // Only this copy loses the allowed extra characters. nameEntry stays as typed for
                // the lookup.
                string nameEntry2 = nameEntry;

                // remove the allowed characters before checking
                foreach (string ch in frmELNEBEX.load_and_other_number_allowed_additional_characters)
                {
                    nameEntry2 = nameEntry2.Replace(ch, "");
                }

                if (nameEntry2.All(char.IsLetterOrDigit))
                {
                    // first check if this dDriver really belongs to the company
                    DataTable dispatcheroDT = getData.getTableData("Drivers");
                    // Reloads Drivers when the cached table is null or has no rows, then reads it
                    // again.
                    if (dispatcheroDT == null || dispatcheroDT.Rows.Count < 1)
                    {
                        getData.getTablesFromDB("Drivers");
                        dispatcheroDT = getData.getTableData("Drivers");
                    }

                    // Exact, whole-value match against DriverNumber.
                    if (dispatcheroDT.Select("DriverNumber = '" + nameEntry + "'").Count() > 0)
                        return true;

                    // "Unassigned" is accepted even when no driver row matches.
                    if (nameEntry.ToLower() == "unassigned")
                        return true;

                    return false;
                }
                else
                    return false;
            }
        }
        #endregion
        #region truck check
        /// <summary>
        /// Passes when the value, after the character check, is found in TrNumber of the Trucks
        /// table or equals "unassigned" ignoring case.
        /// </summary>
        protected bool BeAValidTruck(string nameEntry)
        {
            if (nameEntry.Contains("  "))
            {
                //"Two back to back spaces"
                return false;
            }
            else
            {
                // The stripped copy is used only for the letters-and-digits test.
                string nameEntry2 = nameEntry;

                // remove the allowed characters before checking
                foreach (string ch in frmELNEBEX.load_and_other_number_allowed_additional_characters)
                {
                    nameEntry2 = nameEntry2.Replace(ch, "");
                }

                if (nameEntry2.All(char.IsLetterOrDigit))
                {
                    // first check if this truck really belongs to the company
                    DataTable dispatcheroDT = getData.getTableData("Trucks");
                    // A null or empty Trucks table triggers a load attempt and a second read.
                    if (dispatcheroDT == null || dispatcheroDT.Rows.Count < 1)
                    {
                        getData.getTablesFromDB("Trucks");
                        dispatcheroDT = getData.getTableData("Trucks");
                    }

                    // Exact, whole-value match against TrNumber.
                    if (dispatcheroDT.Select("TrNumber = '" + nameEntry + "'").Count() > 0)
                        return true;

                    // "Unassigned" in any case passes without a matching truck row.
                    if (nameEntry.ToLower() == "unassigned")
                        return true;

                    return false;
                }
                else
                    return false;
            }
        }
        #endregion
        #region trailer check
        /// <summary>
        /// Like the truck check against TrailNumber in Trailers, with one extra: any value
        /// containing "hook" in any case also passes.
        /// </summary>
        protected bool BeAValidTrailer(string nameEntry)
        {
            if (nameEntry.Contains("  "))
            {
                //"Two back to back spaces"
                return false;
            }
            else
            {
                // The stripped copy is used only for the character test.
                string nameEntry2 = nameEntry;

                // remove the allowed characters before checking
                foreach (string ch in frmELNEBEX.load_and_other_number_allowed_additional_characters)
                {
                    nameEntry2 = nameEntry2.Replace(ch, "");
                }

                if (nameEntry2.All(char.IsLetterOrDigit))
                {
                    // first check if this trailer really belongs to the company
                    DataTable dispatcheroDT = getData.getTableData("Trailers");
                    // A null or empty Trailers table triggers a load attempt and a second read.
                    if (dispatcheroDT == null || dispatcheroDT.Rows.Count < 1)
                    {
                        getData.getTablesFromDB("Trailers");
                        dispatcheroDT = getData.getTableData("Trailers");
                    }

                    // Exact, whole-value match against TrailNumber.
                    if (dispatcheroDT.Select("TrailNumber = '" + nameEntry + "'").Count() > 0)
                        return true;

                    // A value such as "HOOK-5312" passes without a trailer row, provided "-" is in
                    // the allowed list so it survived the character check. The word may appear
                    // anywhere in the value.
                    if (nameEntry.ToLower().Contains("hook") || nameEntry.ToLower() == "unassigned")
                        return true;

                    return false;
                }
                else
                    return false;
            }
        }
        #endregion

        #region otherAmountTitle
        /// <summary>
        /// The argument is not used. The result depends only on frmELNEBEX: it fails when the first
        /// other-amount title is filled in but its amount is 0.
        /// </summary>
        protected bool BeNotZeroOtherAmountAndTitle(string title)
        {
            // otherAmount1 is compared to 0, so a title with any nonzero amount, negative
            // included, passes.
            if (!String.IsNullOrWhiteSpace(frmELNEBEX.otherAmount1Title) && frmELNEBEX.otherAmount1 == 0)
                return false;

            return true;
        }
        #endregion

        /// <summary>
        /// Each chain uses CascadeMode.Stop, so only the first failing check of a field is
        /// reported. WithName after each validator sets the display name used for {PropertyName} in
        /// that check's message.
        /// </summary>
        public LoadValidaterMini()
        {
            // Shared message for all twelve stop rules. {PropertyName} resolves to the "Stop n"
            // name and {PropertyValue} to the typed address.
            string c1 = "\n*********** {PropertyName} ***********\n\nAddress of {PropertyValue} is not a recognized address or is not formatted as required.\n\n The address should be in the format of: \n\n 120 MAIN ST STE 200, DALLAS, TX 75242, USA\n    or \n *, DALLAS, TX 75242, USA\n\n";

            // For example, "AB" fails Length with TotalLength 2 and the Must check is skipped. "AB
            // 12" has the right length but fails the character test because of the space, unless a
            // space is in the allowed list.
            RuleFor(l => l.LoadNumber).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty").Length(3, 50).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").Must(BeAValidLoadOrIDNumber).WithMessage("{PropertyName} contains invalid characters.\n Allowed characters are letters, numbers and [.-]\n\n");

            // The Length bounds are 3 to 75 characters. The Must message reports the name as not
            // set up, though it also fires when the name has disallowed characters.
            RuleFor(l => l.BrName).Cascade(CascadeMode.Stop).NotEmpty().WithName("Broker").WithMessage("{PropertyName} is empty").Length(3, 75).WithName("Broker").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").Must(BeAValidBrokerName).WithName("Broker").WithMessage("{PropertyName}  {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one\n\n");

            // Stops 1 and 2 are required, with 3 to 100 characters. LoadStops is indexed directly,
            // from 0 up to 11 in the rules that follow.
            RuleFor(l => l.LoadStops[0].Stop_Address).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty.\n A load should have at least 2 stops").WithName("Stop 1").Length(3, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 1").Must(BeAValidFullAddress).WithName("Stop 1").WithMessage(c1);

            RuleFor(l => l.LoadStops[1].Stop_Address).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty.\n A load should have at least 2 stops").WithName("Stop 2").Length(3, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 2").Must(BeAValidFullAddress).WithName("Stop 2").WithMessage(c1);

            // Stops 3 to 12 are optional. Length(0, 100) accepts an empty string, and
            // BeAValidFullAddress returns true for blank input, so an empty stop passes both
            // checks.
            RuleFor(l => l.LoadStops[2].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 3").Must(BeAValidFullAddress).WithName("Stop 3").WithMessage(c1);

            RuleFor(l => l.LoadStops[3].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 4").Must(BeAValidFullAddress).WithName("Stop 4").WithMessage(c1);

            RuleFor(l => l.LoadStops[4].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 5").Must(BeAValidFullAddress).WithName("Stop 5").WithMessage(c1);

            RuleFor(l => l.LoadStops[5].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 6").Must(BeAValidFullAddress).WithName("Stop 6").WithMessage(c1);

            RuleFor(l => l.LoadStops[6].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 7").Must(BeAValidFullAddress).WithName("Stop 7").WithMessage(c1);

            RuleFor(l => l.LoadStops[7].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 8").Must(BeAValidFullAddress).WithName("Stop 8").WithMessage(c1);

            RuleFor(l => l.LoadStops[8].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 9").Must(BeAValidFullAddress).WithName("Stop 9").WithMessage(c1);

            RuleFor(l => l.LoadStops[9].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 10").Must(BeAValidFullAddress).WithName("Stop 10").WithMessage(c1);

            RuleFor(l => l.LoadStops[10].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 11").Must(BeAValidFullAddress).WithName("Stop 11").WithMessage(c1);

            RuleFor(l => l.LoadStops[11].Stop_Address).Cascade(CascadeMode.Stop).Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Stop 12").Must(BeAValidFullAddress).WithName("Stop 12").WithMessage(c1);

            // Dispatcher, driver, truck and trailer numbers need 2 to 75 characters before the
            // table lookup runs.
            RuleFor(l => l.LoadDispatcher).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty").WithName("Dispatcher Number").Length(2, 75).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid.\n The number is either too short or too long").WithName("Dispatcher Number").Must(BeAValidDispatcher).WithName("Dispatcher Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one\n\n");

            RuleFor(l => l.LoadDriver1).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty").WithName("Driver 1 Number").Length(2, 75).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Driver 1 Number").Must(BeAValidDriver).WithName("Driver 1 Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one\n\n");

            // Driver 2 is optional. Both When conditions skip their validator when the value is
            // the empty string, and a non-empty value is checked like Driver 1.
            RuleFor(l => l.LoadDriver2).Cascade(CascadeMode.Stop).Length(2, 75).When(a => a.LoadDriver2 != "").WithName("Driver 2 Number").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").Must(BeAValidDriver).When(a => a.LoadDriver2 != "").WithName("Driver 2 Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one\n\n");

            RuleFor(l => l.LoadTruck).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty").WithName("Truck Number").Length(2, 75).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Truck Number").Must(BeAValidTruck).WithName("Truck Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one\n\n");

            // The message explains the HOOK rule that BeAValidTrailer applies to trailers not
            // found in the table.
            RuleFor(l => l.LoadTrailer).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("{PropertyName} is empty").WithName("Trailer Number").Length(2, 75).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid").WithName("Trailer Number").Must(BeAValidTrailer).WithName("Trailer Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one.\n If you are using different trailers e.g. for Power only, you can enter the trailer number {PropertyValue} as HOOK-{PropertyValue} or {PropertyValue}-HOOK i.e. include the word HOOK for the trailer number\n\n");
        }
        
    }

}
