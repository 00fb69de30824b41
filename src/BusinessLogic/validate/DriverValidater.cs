using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using FluentValidation;
using SyneRex.DataAccess;
using static SyneRex.BusinessLogic.Setups.Driver;
using SyneRex.BusinessLogic.Setups;

namespace SyneRex.BusinessLogic.validate
{
    /// <summary>
    /// Rules for a driver record; each rule stops at its first failing check, so the custom checks
    /// below never get an empty string.
    /// </summary>
    class DriverValidater : AbstractValidator<Driver>
    {
        
        protected bool BeAValidLoadOrIDNumber(String loadNumber)
        {
            // Dashes and dots are stripped first, so "AB-12.3" passes as letters and digits while
            // "AB 12" fails.
            loadNumber = loadNumber.Replace("-", "");
            loadNumber = loadNumber.Replace(".", "");
            return (loadNumber.All(Char.IsLetterOrDigit));
        }

        protected bool BeAValidName(String nameEntry)
        {
            // The double-space test runs before spaces are stripped; after stripping, "Ann  Lee"
            // would look like "AnnLee" and pass.
            if(nameEntry.Contains("  "))
            {
                //Two spaces would be ammatuer as double space does not occour
                return false;
            }
            nameEntry = nameEntry.Replace(" ", ""); //Ignore spaces for the letters check
            nameEntry = nameEntry.Replace("-", ""); //Ignore dashes for the letters check
            // Char.IsLetter accepts letters from any alphabet, so accented names pass.
            return (nameEntry.All(Char.IsLetter));  //Only names can have letters for input
        }

        protected bool BeAValidFullAddress(String addressEntry)
        {
            //If blank, leave it be...
            if (String.IsNullOrWhiteSpace(addressEntry))
            {
                return true;
            }

            // A filled address must split into exactly four comma parts, e.g. "1 Main
            // St,Town,ST,12345".
            if(addressEntry.Split(',').Length != 4)
            {
                return false;
            }
            return true;

        }


        /// <summary>
        /// Passes only for a driver number found in the cached Drivers table, or for "unassigned"
        /// in any letter case.
        /// </summary>
        protected bool BeAValidDriver(String nameEntry)
        {

            if (nameEntry.Contains("  "))
            {
                //Two spaces would be ammatuer as double space does not occour
                return false;
            }
            String driverNumberTmp = nameEntry.Replace(" ", "");           //Ignore spaces for the letters check
            driverNumberTmp = driverNumberTmp.Replace("-", "");             //Ignore dashes for the digit check
            if (driverNumberTmp.All(Char.IsLetterOrDigit))              //Both letters and digits allowed
            {
                    DataTable driversTable = getData.getTableData("Drivers");
                    // An empty cached table is treated the same as a missing one and reloaded from
                    // the database.
                    if (driversTable == null || driversTable.Rows.Count < 1)
                    {
                        //The table is not yet cached, cache it now...
                        getData.getTablesFromDB("Drivers", null);
                        driversTable = getData.getTableData("Drivers");
                    }
                    // The match uses the entry as typed, spaces and dashes included; only the
                    // character check uses the stripped copy.
                    if (driversTable.Select("DriverNumber = '" + nameEntry + "'").Count() > 0)
                    {
                        return true;
                    }
                    //Even if driver is not found, then see if we are actually trying to :unassign"
                    if (nameEntry.ToLower() == "unassigned")
                    {
                        return true;
                    }
                    return false;                                       //NOT a driver, so it fails validation
            }
            return false;
        }



        protected bool BeAValidDriverPayPlan(String payPlan)
        {
            // Only these three spellings of each plan pass; mixed case such as "PerCent" fails.
            var payPlans = new List<string> { "Percent", "Mileage", "percent", "mileage", "PERCENT", "MILEAGE" };
            if (payPlans.Contains(payPlan))
            {
                return true;
            }
            return false;
        }


        protected bool BeAValidEmail(String email)
        {
            // Only checks that both characters appear somewhere, so "a.b@c" passes.
            if (email.Contains("@") && email.Contains("."))
            {
                return true;
            }
            return false;
        }

        public DriverValidater()
        {
            //Driver Number is valid
            RuleFor(l => l.DriverNumber).Cascade(CascadeMode.Stop).NotEmpty()
                    .WithMessage("{PropertyName} is empty")
                         .Length(2, 50).WithMessage("Length ({TotalLength}) of {PropertyName} is not valid")
                             .Must(BeAValidLoadOrIDNumber).WithName("Driver Number")
                                .WithMessage("{PropertyName} contains invalid characters.\n " +
                                "Allowed characters are letters, numbers and [.-]\n\n");


            //Pay Plan is Valid
            RuleFor(l => l.PayPlanInfo.PayPlanType).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Driver Pay Plan").WithMessage("{PropertyName} is empty")
                    .Must(BeAValidDriverPayPlan).WithName("Driver Pay Plan")
                      .WithMessage("{PropertyName} should either be 'Percent' or 'Mileage'.\n\n");


            //Email is Valid
            RuleFor(l => l.Email).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Driver Email").WithMessage("{PropertyName} is empty")
                    .Must(BeAValidEmail).WithName("Driver Email")
                      .WithMessage("{PropertyName} should either be a valid email.\n\n");

            //First Name is Available
            RuleFor(l => l.FirstName).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Driver First Name").WithMessage("{PropertyName} is empty")
                    .Must(BeAValidName).WithName("Driver First Name")
                      .WithMessage("{PropertyName} should be letters only.\n\n");

            //Last is Available
            RuleFor(l => l.LastName).Cascade(CascadeMode.Stop)
                .NotEmpty().WithName("Driver Last Name").WithMessage("{PropertyName} is empty")
                    .Must(BeAValidName).WithName("Driver Last Name")
                      .WithMessage("{PropertyName} should be letters only.\n\n");

        }

    }

}
