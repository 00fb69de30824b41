/*
 * Holds a carrier company's setup data: two addresses, contacts, phones and regulatory numbers.
 * Validates state codes when they are set, and builds formatted phone numbers and full addresses
 * when they are read. isMissing then reports the required fields still blank. The state setters
 * and the phone formatter both read the instance's own states list and phoneFormat delegate, which
 * field initializers create for each object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyneRex.BusinessLogic.Setups
{
    public class Company
    {
        //===============================================
        // Note that this class is NOT inherited from Person Class
        //===============================================
        private string _state;
        /// <summary>
        /// Like _state, holds either an upper-cased valid code or the prompt text stored by the
        /// setter for an invalid value.
        /// </summary>
        private string _state2;

        /// <summary>
        /// Pipe-separated two-letter codes for US states and Canadian provinces, in one static
        /// string that is split per instance below.
        /// </summary>
        public static string _states_US_CA_List = "AB|AL|AR|AZ|BC|CA|CO|CT|DE|FL|GA|IA|ID|IL|IN|KS|KY|LA|MA|MB|MD|"
                                                + "ME|MI|MN|MO|MS|MT|NB|NC|ND|NE|NH|NJ|NL|NM|NS|NV|NY|OH|OK|ON|OR|PA|"
                                                + "PE|QC|RI|SC|SD|SK|TN|TX|UT|VA|VT|WA|WI|WV|WY";
        /// <summary>
        /// Built from the static string when the object is constructed, so a later change to
        /// _states_US_CA_List does not reach existing objects.
        /// </summary>
        List<string> states = _states_US_CA_List.Split('|').ToList();
        /// <summary>
        /// Keeps only digits and drops any leading 1s. It takes up to ten digits and puts a dash
        /// after the third and sixth. Anything short of ten digits gives "Not Valid", and extra
        /// digits are ignored. Example: "+1 (555) 123-4567" skips the 1 and yields "555-123-4567".
        /// A null input throws on ToCharArray.
        /// </summary>
        public Func<string, string> phoneFormat = z => {
            string f = "";
            int _dg_iSpot = 0, _dg_iSpot2 = 0;
            foreach (Char c in z.ToCharArray())
            {
                if (Char.IsDigit(c))
                {
                    string nxt = c.ToString();
                    _dg_iSpot++;
                    // Resetting the position to 0 drops a 1 seen as the first digit; a second
                    // leading 1 is then also first and is dropped too.
                    if (nxt == "1" && _dg_iSpot == 1)
                        _dg_iSpot = 0;
                    else if (_dg_iSpot <= 10)
                    {
                        // _dg_iSpot2 counts completed groups of three, so dashes follow digits 3
                        // and 6 but not digit 9.
                        if (_dg_iSpot % 3 == 0)
                            _dg_iSpot2++;
                        f = f + nxt + (_dg_iSpot % 3 == 0 && _dg_iSpot2 < 3 ? "-" : "");
                    }
                }
            }
            // Only "ddd-ddd-dddd" has 12 characters, which needs all ten digits.
            if (f.Length != 12)
                return "Not Valid";
            return f;
        };

        //  1. Carrier Company Info on Company Setups Tab - Enhancements
        public string ID_CompanyAssigned { get; set; }
        public string ID_DatabaseAssigned { get; set; }
        public string CoName { get; set; } // Carrier Company Name
        public string CoDBA_Name { get; set; } // Doing Business As
        public string CoCity { get; set; } // City
        public string CoState { get => _state;
            // Upper-cases before checking, so "tx" is stored as "TX". A code not in the list
            // stores the prompt message itself, and a null value throws on ToUpper.
            set => _state = states.Contains(value.ToUpper()) == false ? "Please enter a valid 2-Letter State/Province" : value.ToUpper();
        }

        public string CoZip { get; set; } // ZIP
        public string CoAddress { get; set; } // Street Address
        /// <summary>
        /// Any capital letter in the ZIP marks the country as CAN, otherwise USA; a lowercase
        /// Canadian postal code shows as USA. A null CoZip counts as USA.
        /// </summary>
        public string CoFullAddress { get => CoAddress + ", " + CoCity + ", " + CoState + " " + CoZip + ", " + ( Regex.IsMatch(CoZip ?? "", "[A-Z]{1}") ? "CAN" : "USA" ); }
        public string CoCity2 { get; set; } // City
        public string CoState2 { get => _state2;
            set => _state2 = states.Contains(value.ToUpper()) == false ? "Please enter a valid 2-Letter State/Province" : value.ToUpper();
        }
        public string CoZip2 { get; set; } // ZIP
        public string CoAddress2 { get; set; } // Street Address
        /// <summary>
        /// Same rule as CoFullAddress, applied to the second address fields.
        /// </summary>
        public string CoFullAddress2 { get => CoAddress2 + ", " + CoCity2 + ", " + CoState2 + " " + CoZip2 + ", " + ( Regex.IsMatch(CoZip2 ?? "", "[A-Z]{1}") ? "CAN" : "USA" ); }
        public string CoEmail { get; set; } // Company Email
        public string CoEmail2 { get; set; } // Company Email
        public string CoEmail_POD { get; set; }
        public string CoPhone { get; set; } // Company Phone
        /// <summary>
        /// Formats on every read; a null CoPhone throws inside phoneFormat.
        /// </summary>
        public string CoPhoneFormatted { get => phoneFormat(CoPhone); }
        public string CoPhone2 { get; set; } // Company Phone
        public string CoPhone2Formatted { get => phoneFormat(CoPhone2); }
        public string CoEIN { get; set; } // Company Tax Number
        public string CoDOTNumber { get; set; } // Company DOT Number
        public string CoIRPNumber { get; set; } // Company IRP Number
        public string CoIFTANumber { get; set; } // Company IFTA Number
        public string CoIFTA_Durisdiction { get; set; }

        public string CoStateNumber { get; set; } // Company State Number
        public string CoWebsite { get; set; }

        public string CoKentuckyNumber { get; set; } 
        public string CoNewMexicoNumber { get; set; } 
        public string CoNewYorkNumber { get; set; }
        public string CoOregonNumber { get; set; } 

        public string MC_Number { get; set; } // Motor Carrier 

        //  2. Contact Person Info on Company Setups Tab - Enhancements
        public string Contact_Person_Name { get; set; } // Contact Person Name
        public string Contact_Person_Title { get; set; } // Contact Person Title
        public string Contact_Person_Phone { get; set; } // Contact Person Phone
        public string Contact_Person_PhoneFormatted { get => phoneFormat(Contact_Person_Phone); } // Contact Person Phone
        public string Contact_Person_Email { get; set; } // Contact Person Email

        /// <summary>
        /// Not stored; reads the current user name from the time settings on every access.
        /// </summary>
        public string submittedBy { get => BusinessLogic.time_settings.time.getUserName(); }
        /// <summary>
        /// Returns one label per blank required field, each ending in a newline, or an empty string
        /// when nothing is missing.
        /// </summary>
        public string isMissing
        {
            get
            {
                string missMe = "";

                // Company Info
                if (string.IsNullOrWhiteSpace(CoName)) missMe += "Carrier Name\n";
                // The DBA name is optional, so a blank one appends nothing.
                if (string.IsNullOrWhiteSpace(CoDBA_Name)) missMe += ""; // Optional
                if (string.IsNullOrWhiteSpace(CoAddress)) missMe += "Address\n";
                if (string.IsNullOrWhiteSpace(CoCity)) missMe += "City\n";
                // A rejected state holds the prompt text, which is not blank, so State is only
                // listed when the state was never set.
                if (string.IsNullOrWhiteSpace(CoState)) missMe += "State\n";
                if (string.IsNullOrWhiteSpace(CoZip)) missMe += "Zip\n";
                if (string.IsNullOrWhiteSpace(CoEmail)) missMe += "Company Email\n";
                if (string.IsNullOrWhiteSpace(CoPhone)) missMe += "Company Phone\n";
                if (string.IsNullOrWhiteSpace(CoEIN)) missMe += "EIN Number\n";
                if (string.IsNullOrWhiteSpace(CoDOTNumber)) missMe += "DOT Number\n";

                // Contact Person Info
                if (string.IsNullOrWhiteSpace(Contact_Person_Name)) missMe += "Contact Person\n";
                if (string.IsNullOrWhiteSpace(Contact_Person_Title)) missMe += "Contact Title\n";
                if (string.IsNullOrWhiteSpace(Contact_Person_Phone)) missMe += "Contact Phone\n";
                if (string.IsNullOrWhiteSpace(Contact_Person_Email)) missMe += "Contact Email\n";

                return missMe;
            }
        }
    }
}
