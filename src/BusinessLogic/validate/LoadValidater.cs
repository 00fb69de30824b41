/*
 * Defines the FluentValidation rules for a Load: the load number, the broker, twelve stop
 * addresses, the dispatcher, two drivers, the truck, the trailer and the other-amount and title
 * pair. Character checks strip the extra characters listed in static fields of frmELNEBEX and then
 * require letters or digits. The broker, dispatcher, driver, truck and trailer checks look the
 * value up in cached DataTables from DataAccess.getData, reloading a table from the database when
 * it is null or empty. Each lookup except the broker's also sets a private flag saying whether the
 * matched record counts as active, and the paired BeAnActive method reads that flag as the next
 * step of the same rule chain.
 */
using FluentValidation;
using static SyneRex.BusinessLogic.Load_Data;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace SyneRex.BusinessLogic.validate
{
    public class LoadValidater : AbstractValidator<Load>
    {
        /// <summary>
        /// These flags hold the outcome of the most recent lookup for each entity type. They start
        /// false, are written only by the matching BeAValid method and keep their value across
        /// validations on the same instance.
        /// </summary>
        private bool isActiveTrailer;
        private bool isActiveTruck;
        private bool isActiveDriver;
        private bool isActiveDispatcher;

        protected bool BeAValidLoadOrIDNumber(string loadNumber)
        {
            // Each extra allowed character is removed before the check. If '-' were in the list,
            // "A-125" would become "A125" and pass, while "A#125" would fail. A value made only of
            // allowed extra characters becomes empty, and All returns true for an empty string.
            foreach (string allowedCharacter in frmELNEBEX.load_and_other_number_allowed_additional_characters) loadNumber = loadNumber.Replace(allowedCharacter, "");

            return loadNumber.All(char.IsLetterOrDigit);
        }

        protected bool BeAValidName(string nameEntry)
        {
            // A run of two spaces is rejected before single spaces and hyphens are removed, so
            // "Ann  Lee" fails while "Ann Lee-Ray" reduces to "AnnLeeRay" and passes the
            // letters-only test.
            if (nameEntry.Contains("  ")) return false;
            nameEntry = nameEntry.Replace(" ", "");
            nameEntry = nameEntry.Replace("-", "");

            return nameEntry.All(char.IsLetter);
        }

        protected bool BeAValidBrokerName(string nameEntry)
        {
            // The same double-space rejection applies here. Parentheses are removed on top of the
            // configured broker characters, so "AB(1)" reduces to "AB1" for the character test.
            if (nameEntry.Contains("  ")) return false;

            string s = nameEntry;

            foreach (string allowedCharacter in frmELNEBEX.broker_name_allowed_additional_characters)
            {
                s = s.Replace(allowedCharacter, "");
            }

            s = s.Replace(")", "");
            s = s.Replace("(", "");

            if (s.All(char.IsLetterOrDigit))
            {
                DataTable dt = DataAccess.getData.getTableData("Brokers");

                if (dt == null || dt.Rows.Count < 1)
                {
                    DataAccess.getData.getTablesFromDB("Brokers");
                    dt = DataAccess.getData.getTableData("Brokers");
                }

                // The table is searched with the original entry, not the stripped copy, so the
                // broker must match a BrName exactly. Single quotes are doubled because a lone
                // quote would end the string literal in the DataTable.Select filter.
                if (dt.Select("BrName = '" + nameEntry.Replace("'", "''") + "'").Count() > 0) { return true; }
                else { return false; }
            }

            return false;
        }

        protected bool BeAValidFullAddress(string addressEntry)
        {
            // A blank address passes, which is what lets Stop3 to Stop12 be left empty. For Stop1
            // and Stop2, NotEmpty runs first and stops the chain before this method is reached.
            if (string.IsNullOrWhiteSpace(addressEntry)) return true;

            // Only the comma count is checked: "120 MAIN ST STE 200, DALLAS, TX 75242, USA" splits
            // into 4 parts and passes, while an address with a fifth comma-separated part, or with
            // only three, fails.
            if (addressEntry.Split(',').Length != 4) return false;

            return true;
        }

        protected bool BeAValidDispatcher(string nameEntry)
        {
            if (nameEntry.Contains("  ")) return false;

            string s = nameEntry;

            // Dispatcher numbers use the same extra-character list as load numbers, not the broker
            // list.
            foreach (string allowedCharacter in frmELNEBEX.load_and_other_number_allowed_additional_characters)
            {
                s = s.Replace(allowedCharacter, "");
            }

            if (s.All(char.IsLetterOrDigit))
            {
                DataTable dt = DataAccess.getData.getTableData("Dispatchers");

                if (dt == null || dt.Rows.Count < 1)
                {
                    DataAccess.getData.getTablesFromDB("Dispatchers");
                    dt = DataAccess.getData.getTableData("Dispatchers");
                }

                // Only the first matching row is used to decide whether the dispatcher is active.
                DataRow[] dr = dt.Select("sStaffNumber = '" + nameEntry.Replace("'", "''") + "'");
                if (dr.Count() > 0)
                {
                    DateTime dtEndDate;
                    // When the end date is blank or cannot be parsed, TryParse leaves dtEndDate at
                    // DateTime.MinValue. That value is earlier than the fixed cutoff, so the
                    // dispatcher counts as active. Only a parsed end date on or after the cutoff
                    // marks the dispatcher inactive.
                    DateTime.TryParse(dr[0]["sEndDate"].ToString(), out dtEndDate);

                    if (string.IsNullOrWhiteSpace(dr[0]["sEndDate"].ToString()) || dtEndDate < new DateTime(2000, 1, 1)) isActiveDispatcher = true;
                    else isActiveDispatcher = false;

                    return true;
                }
                else
                {
                    // A dispatcher number that is not in the table is still accepted when it
                    // equals "unassigned" in any letter case, for example "Unassigned", and is
                    // treated as active.
                    if (nameEntry.ToLower() == "unassigned")
                    {
                        isActiveDispatcher = true;
                        return true;
                    }

                    return false;
                }
            }
            return false;
        }

        protected bool BeAValidDriver(string nameEntry)
        {
            if (nameEntry.Contains("  ")) return false;

            string s = nameEntry;

            foreach (string allowedCharacter in frmELNEBEX.load_and_other_number_allowed_additional_characters)
            {
                s = s.Replace(allowedCharacter, "");
            }

            if (s.All(char.IsLetterOrDigit))
            {
                DataTable dt = DataAccess.getData.getTableData("Drivers");

                if (dt == null || dt.Rows.Count < 1)
                {
                    DataAccess.getData.getTablesFromDB("Drivers");
                    dt = DataAccess.getData.getTableData("Drivers");
                }

                // Driver rows are matched on DriverNumber. The active decision below follows the
                // same end-date rule as the dispatcher lookup, using the EndDate column.
                DataRow[] dr = dt.Select("DriverNumber = '" + nameEntry.Replace("'", "''") + "'");
                if (dr.Count() > 0)
                {
                    DateTime dtEndDate;
                    DateTime.TryParse(dr[0]["EndDate"].ToString(), out dtEndDate);

                    if (string.IsNullOrWhiteSpace(dr[0]["EndDate"].ToString()) || dtEndDate < new DateTime(2000, 1, 1)) isActiveDriver = true;
                    else isActiveDriver = false;

                    return true;
                }
                else
                {
                    // A driver number that is not in the table is still accepted when it equals
                    // "unassigned" in any letter case, and is treated as active.
                    if (nameEntry.ToLower() == "unassigned")
                    {
                        isActiveDriver = true;
                        return true;
                    }

                    return false;
                }
            }
            return false;
        }

        protected bool BeAValidTruck(string nameEntry)
        {
            if (nameEntry.Contains("  ")) return false;

            string s = nameEntry;

            foreach (string allowedCharacter in frmELNEBEX.load_and_other_number_allowed_additional_characters)
            {
                s = s.Replace(allowedCharacter, "");
            }

            if (s.All(char.IsLetterOrDigit))
            {
                DataTable dt = DataAccess.getData.getTableData("Trucks");

                if (dt == null || dt.Rows.Count < 1)
                {
                    DataAccess.getData.getTablesFromDB("Trucks");
                    dt = DataAccess.getData.getTableData("Trucks");
                }

                // Truck rows are matched on TrNumber, and TrEndDate decides whether the truck is
                // active.
                DataRow[] dr = dt.Select("TrNumber = '" + nameEntry.Replace("'", "''") + "'");
                if (dr.Count() > 0)
                {
                    DateTime dtEndDate;
                    DateTime.TryParse(dr[0]["TrEndDate"].ToString(), out dtEndDate);

                    if (string.IsNullOrWhiteSpace(dr[0]["TrEndDate"].ToString()) || dtEndDate < new DateTime(2000, 1, 1)) isActiveTruck = true;
                    else isActiveTruck = false;

                    return true;
                }
                else
                {
                    if (nameEntry.ToLower() == "unassigned")
                    {
                        isActiveTruck = true;
                        return true;
                    }

                    return false;
                }
            }
            return false;
        }

        protected bool BeAValidTrailer(string nameEntry)
        {
            if (nameEntry.Contains("  ")) return false;

            string s = nameEntry;

            foreach (string allowedCharacter in frmELNEBEX.load_and_other_number_allowed_additional_characters)
            {
                s = s.Replace(allowedCharacter, "");
            }

            if (s.All(char.IsLetterOrDigit))
            {
                DataTable dt = DataAccess.getData.getTableData("Trailers");

                if (dt == null || dt.Rows.Count < 1)
                {
                    DataAccess.getData.getTablesFromDB("Trailers");
                    dt = DataAccess.getData.getTableData("Trailers");
                }

                // Trailer rows are matched on TrailNumber, and TrailEndDate decides whether the
                // trailer is active.
                DataRow[] dr = dt.Select("TrailNumber = '" + nameEntry.Replace("'", "''") + "'");
                if (dr.Count() > 0)
                {
                    DateTime dtEndDate;
                    DateTime.TryParse(dr[0]["TrailEndDate"].ToString(), out dtEndDate);

                    if (string.IsNullOrWhiteSpace(dr[0]["TrailEndDate"].ToString()) || dtEndDate < new DateTime(2000, 1, 1)) isActiveTrailer = true;
                    else isActiveTrailer = false;

                    return true;
                }
                else
                {
                    // A trailer that is not in the table is also accepted when it contains "hook"
                    // anywhere, in any letter case, provided it passed the character test above.
                    // "HOOK-123" is one example. Such a trailer is treated as active.
                    if (nameEntry.ToLower().Contains("hook") || nameEntry.ToLower() == "unassigned")
                    {
                        isActiveTrailer = true;
                        return true;
                    }

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The argument is ignored. The result is the flag left by the last BeAValidDispatcher
        /// call, so this check must come right after that lookup in the same chain.
        /// </summary>
        protected bool BeAnActiveDispatcher(string nameEntry)
        {
            return isActiveDispatcher;
        }

        /// <summary>
        /// Returns the flag left by the most recent BeAValidDriver call, which is shared by the
        /// Driver 1 and Driver 2 rules.
        /// </summary>
        protected bool BeAnActiveDriver(string nameEntry)
        {
            return isActiveDriver;
        }

        protected bool BeAnActiveTruck(string nameEntry)
        {
            return isActiveTruck;
        }

        protected bool BeAnActiveTrailer(string nameEntry)
        {
            return isActiveTrailer;
        }

        /// <summary>
        /// For example, title "Lumper" with amount 0 fails, while an empty title with amount 0
        /// passes, whatever value the rule passes in.
        /// </summary>
        protected bool BeNotZeroOtherAmountAndTitle(string title)
        {
            if (!string.IsNullOrWhiteSpace(frmELNEBEX.otherAmount1Title) && frmELNEBEX.otherAmount1 == 0) return false;

            return true;
        }

        protected bool BeSameDriverAsSettled(string driverSettlementStatement)
        {
            // Passes only when the argument is null, empty or whitespace. Any text makes it fail.
            if (!string.IsNullOrWhiteSpace(driverSettlementStatement)) return false;

            return true;
        }

        /// <summary>
        /// Every rule uses CascadeMode.Stop, so the first failing validator ends that property's
        /// chain. This is what guarantees that each BeAnActive check runs only after its BeAValid
        /// lookup has succeeded and set the flag.
        /// </summary>
        public LoadValidater()
        {
            // FluentValidation fills in {PropertyName} and {PropertyValue} when a message is
            // produced. The format described in this text is stricter than the comma count that
            // BeAValidFullAddress actually enforces.
            var fullAddressErrorMessage = "\n*********** {PropertyName} ***********\n\n" +
                    "Address of {PropertyValue} is not a recognized address or is not formatted as required.\n\n" +
                    " The address should be in the format of: \n\n " +
                    "120 MAIN ST STE 200, DALLAS, TX 75242, USA\n" +
                    "    or \n *, DALLAS, TX 75242, USA\n\n";

            // The checks run in order: empty, then a length of 3 to 50 characters, then the
            // character test. A two-character number reports a length error and never reaches the
            // character test.
            RuleFor(l => l.LoadNumber).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("{PropertyName} is empty")
                .Length(3, 50).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidLoadOrIDNumber).WithMessage("{PropertyName} contains invalid characters.\n Allowed characters are letters, numbers and [.-]\n\n");

            // The broker must be 3 to 75 characters long and must already exist in the Brokers
            // table. Failing either the character test or the lookup produces the same "not setup"
            // message.
            RuleFor(l => l.LoadBroker).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("{PropertyName} is empty")
                .Length(3, 75).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidBrokerName).WithName("Broker")
                .WithMessage("{PropertyName}  {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one\n\n")
                ;

            // Stop1 and Stop2 are required. An empty Stop2 reports that a load needs at least two
            // stops.
            RuleFor(l => l.Stop1).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("{PropertyName} is empty.\n A load should have at least 2 stops")
                .Length(3, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop2).Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage("{PropertyName} is empty.\n A load should have at least 2 stops")
                .Length(3, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            // Stop3 to Stop12 are optional. Length(0, 100) accepts an empty value, and
            // BeAValidFullAddress passes blanks.
            RuleFor(l => l.Stop3).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop4).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop5).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop6).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop7).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop8).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop9).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop10).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop11).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            RuleFor(l => l.Stop12).Cascade(CascadeMode.Stop)
                .Length(0, 100).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidFullAddress).WithMessage(fullAddressErrorMessage);

            // The dispatcher chain runs empty check, length of 2 to 75, table lookup and then the
            // active flag. The lookup has to come before the active check because that check only
            // reads what the lookup stored.
            RuleFor(l => l.LoadDispatcher).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Dispatcher Number").WithMessage("{PropertyName} is empty")
                .Length(2, 75).WithName("Dispatcher Number").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid.\n The number is either too short or too long")
                .Must(BeAValidDispatcher).WithName("Dispatcher Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one.")
                .Must(BeAnActiveDispatcher).WithName("Dispatcher Number").WithMessage("{PropertyName} {PropertyValue} is not Active and therefore will not be saved.\nOnly Active dispatchers can be saved.\n\n")
                ;

            RuleFor(l => l.LoadDriver1).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Driver 1 Number").WithMessage("{PropertyName} is empty")
                .Length(2, 75).WithName("Driver 1 Number").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidDriver).WithName("Driver 1 Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one.")
                .Must(BeAnActiveDriver).WithName("Driver 1 Number").WithMessage("{PropertyName} {PropertyValue} is not Active and therefore will not be saved.\nOnly Active drivers can be saved.\n\n")
                ;

            // Driver 2 is optional. The When conditions use ApplyConditionTo.AllValidators, which
            // applies each condition to every validator before it in the chain, so an empty
            // LoadDriver2 skips the length check and the lookup.
            RuleFor(l => l.LoadDriver2).Cascade(CascadeMode.Stop)
                .Length(2, 75).When(a => a.LoadDriver2 != "", ApplyConditionTo.AllValidators).WithName("Driver 2 Number").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidDriver).When(a => a.LoadDriver2 != "", ApplyConditionTo.AllValidators).WithName("Driver 2 Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one.")
                .Must(BeAnActiveDriver).WithName("Driver 2 Number").WithMessage("{PropertyName} {PropertyValue} is not Active and therefore will not be saved.\nOnly Active drivers can be saved.\n\n")
                ;

            // The truck is required and follows the same chain as the dispatcher: empty, length,
            // lookup in Trucks, then the active flag.
            RuleFor(l => l.LoadTruck).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Truck Number").WithMessage("{PropertyName} is empty")
                .Length(2, 75).WithName("Truck Number").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidTruck).WithName("Truck Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a {PropertyName} that has already been setup or setup a new one.")
                .Must(BeAnActiveTruck).WithName("Truck Number").WithMessage("{PropertyName} {PropertyValue} is not Active and therefore will not be saved.\nOnly Active trucks can be saved.\n\n")
                ;

            // The trailer is required. Its "not setup" message tells the user about the HOOK
            // naming that BeAValidTrailer accepts for trailers that are not in the table.
            RuleFor(l => l.LoadTrailer).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Trailer Number").WithMessage("{PropertyName} is empty")
                .Length(2, 75).WithName("Trailer Number").WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                .Must(BeAValidTrailer).WithName("Trailer Number").WithMessage("{PropertyName} {PropertyValue} is not setup.\n Please make sure to use a " +
                "{PropertyName} that has already been setup or setup a new one.\n If you are using different trailers e.g. for Power only, you can " +
                "enter the trailer number {PropertyValue} as HOOK-{PropertyValue} or {PropertyValue}-HOOK i.e. include the word HOOK for the trailer number.")
                .Must(BeAnActiveTrailer).WithName("Trailer Number").WithMessage("{PropertyName} {PropertyValue} is not Active and therefore will not be saved.\nOnly Active trailers can be saved.\n\n")
                ;

            // This check reads frmELNEBEX.otherAmount1Title and frmELNEBEX.otherAmount1 directly instead
            // of the property value being validated. A zero amount fails only when a title is
            // present.
            RuleFor(l => l.LoadOther1).Cascade(CascadeMode.Stop)
                .Must(BeNotZeroOtherAmountAndTitle).WithName("Other Amount").WithMessage("{PropertyName} should not be $ 0.00 when Other Title is '" +
                frmELNEBEX.otherAmount1Title + "'.\n Please enter an amount, greater or smaller than $ 0.00, or remove the Other Title info (" +
                frmELNEBEX.otherAmount1Title + ").\n\n")
                ;

            // LoadOther1 is converted with moneyFormat_to_db and parsed as a double, so a title is
            // required only when the amount is non-zero. The amount in the message is formatted
            // from frmELNEBEX.otherAmount1 when the constructor runs, not when validation runs, as
            // is the title inside the Other Amount message.
            RuleFor(l => l.LoadOtherTitle1).Cascade(CascadeMode.Stop)
                .NotEmpty()
                .When(a => double.Parse(formats.format.moneyFormat_to_db(a.LoadOther1)) != 0, ApplyConditionTo.AllValidators)
                .WithName("Other Title")
                .WithMessage("{PropertyName} is not valid or is empty - it needs to have a description of the 'Other Amount' of '" +
                    formats.format.moneyFormat_to_display(frmELNEBEX.otherAmount1.ToString()) + "'\n\n")
                ;
        }
    }
}
