/*
 * Sends safety and compliance documents to drivers by building prefilled DocuSign PowerForm links.
 * sendDocuSignComms reads the Drivers, Trucks, Trailers and Owners tables once and asks for
 * confirmation. Then, for each selected driver number, it looks up the name and email and builds
 * the link for the chosen template. It either hands an HTML email carrying that link and any
 * training PDFs to emailDataFunction, or opens the link in a browser. Drivers whose handling
 * throws are listed in emailsNotSent, and a summary is appended to a text log that is then opened.
 * docuSignDocs builds and opens the same kind of link from a role list and a field dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SyneRex.BusinessLogic.emails;

namespace SyneRex.BusinessLogic.signatures
{
    public class docuSign
    {
        /// <summary>
        /// emailsToSend holds driver numbers, matched against DriverNumber, not email addresses.
        /// emailsNotSent is the caller's list and is appended to here. violationText and actionText
        /// fill the violation notice, and violationText is also the body of a General Email, the
        /// only template that uses generalAttach. thisDrivAddr is read for every driver, so if it
        /// is null each driver throws at that read and lands in emailsNotSent.
        /// </summary>
        public static void sendDocuSignComms(List<string> emailsToSend,
            List<string> emailsNotSent, List<string> generalAttach, string emailStatus, string whichOne, string safetyName,
            string safetyEmail, string templateSelected, string TruckNumber, string TrailerNumber, driverAddresses thisDrivAddr,
            string violationText, string actionText)
        {
            // theBcc stays empty throughout, so every emailDataFunction call below gets "Outlook"
            // as its provider argument and an empty bcc.
            string theBcc = "";
            string toEmail = "";
            string fName = "";
            string lName = "";
            string thisName = "";
            string thisEmail = "";

            // The four tables are read once, before the loop, and each driver is then found in
            // memory with DataTable.Select.
            var Data1 = DataAccess.getData.getTableData("Drivers");
            var dataTruck = DataAccess.getData.getTableData("Trucks");
            var dataTrailer = DataAccess.getData.getTableData("Trailers");
            var dataOwner = DataAccess.getData.getTableData("Owners");

            // Maps the displayed template name to the branch code tested inside the loop. A name
            // matching none of these keeps the caller's whichOne; if that is not "1" to "7"
            // either, each driver goes through the lookups without any branch running.
            if (templateSelected == "Certification of Violations") whichOne = "1";
            else if (templateSelected == "Violation Warning Letter") whichOne = "2";
            else if (templateSelected == "Accident Procedure Quiz") whichOne = "3";
            else if (templateSelected == "Defensive Driving Quiz") whichOne = "4";
            else if (templateSelected == "Hours Of Service Quiz") whichOne = "5";
            else if (templateSelected == "General Email") whichOne = "6";
            else if (templateSelected == "Driver Lease Contract") whichOne = "7";

            // The violation letter uses a single violationText and actionText, so it is refused
            // when more than one driver is selected. Returning here skips the confirmation and the
            // log.
            if (emailsToSend.Count > 1 && templateSelected == "Violation Warning Letter")
            {
                messages.showAlert.msg_Info("Please select one driver for the " + templateSelected,
                    "ONLY ONE EMAIL PER VIOLATION");
                return;
            }

            // The answer must be exactly "Yes"; anything else ends the method before any driver is
            // handled or logged. For three drivers and the HOS template the prompt reads "Confirm
            // that you are sending the Hours Of Service Quiz to 3 drivers?".
            var ask = messages.showAlert.msg_Question(String.Format("Confirm that you are sending the {0} to {1} driver{2}?",
                templateSelected, emailsToSend.Count, emailsToSend.Count == 1 ? "" : "s"), templateSelected.ToUpper());
            if (ask != "Yes") return;

            // Each driver is handled inside its own try, so a failure is recorded in emailsNotSent
            // and the loop moves on to the next driver number.
            foreach(var driv in emailsToSend)
            {
                try
                {
                    toEmail = driv;
                    // Single quotes are doubled so that a driver number containing one stays
                    // inside the filter's string literal. If no row matches, indexing [0] throws
                    // and the outer catch records the driver as not sent.
                    thisName = Data1.Select("DriverNumber = '" + toEmail.Replace("'", "''") + "'", "",
                        DataViewRowState.CurrentRows)[0]["FullName"].ToString();
                    thisEmail = Data1.Select("DriverNumber = '" + toEmail.Replace("'", "''") + "'", "",
                        DataViewRowState.CurrentRows)[0]["EmailAddress"].ToString();

                    // determine first and last name
                    try
                    {
                        // fName is the text before the first space, for example "John" from "John
                        // A Smith". It becomes first_Name and driv_FirstName below.
                        fName = thisName.Split(' ')[0];
                    }
                    catch { }
                    try
                    {
                        lName = thisName.Split(' ')[1];
                    }
                    catch { }

                    // Company details come from the shared frmELNEBEX.c object and are the same
                    // for every driver in the loop.
                    var thisComAddr_cityState = frmELNEBEX.c.compCity + ", " + frmELNEBEX.c.compState;
                    var thisComAddr_name = frmELNEBEX.c.compThisName;
                    // A "#" marker is spelled out as "STE ", and a single pass then collapses the
                    // doubled space this can leave: "A # 5" becomes "A STE  5" and then "A STE 5".
                    var thisComAddr_addrFull = frmELNEBEX.c.compAddressFull.Replace("#", "STE ").Replace("  ", " ");
                    var thisComAddr_addr = frmELNEBEX.c.compAddress.Replace("#", "STE ").Replace("  ", " ");
                    var thisComAddr_addrCityStateZip = frmELNEBEX.c.compCityStateZip;
                    // theDate is today's date as zero-padded month/day/year, used as the notice
                    // date.
                    var theDate = DateTime.Now.ToString("MM/dd/yyyy");

                    var phone = formats.format.phoneFormat.Invoke(frmELNEBEX.c.compPhone);
                    var safetyEmail_ = frmELNEBEX.c.compSafetyEmail;

                    var first_Name = fName;

                    var full_name = thisName;
                    var clean_name = full_name;
                    var email_add = thisEmail;
                    // Uri.EscapeUriString leaves "&" unescaped, and a raw "&" inside a value would
                    // start a new query parameter and cut the value short. Both free-text inputs
                    // therefore swap it for "and" before they reach any link, so "Speeding & logs"
                    // becomes "Speeding and logs".
                    var theViolation = violationText.Replace("&", "and");
                    var disciplinaryAction = actionText.Replace("&", "and");
                    var addr = thisDrivAddr.addressFull;
                    var addrOnly = thisDrivAddr.addressOnly;
                    var addrCityStateZip = thisDrivAddr.addressCityStateZip;

                    var driv_FirstName = first_Name;
                    var driv_MiddleName = "";
                    // The last space-separated token is taken as the last name, so "John A Smith"
                    // gives "Smith". A one-word name gives that same word as both first and last
                    // name, and no middle name is derived.
                    var driv_LastName = clean_name.Split(' ')[clean_name.Split(' ').Length - 1].ToString();
                    // The driver's terminal is the company's city and state in upper case, not a
                    // value stored for the driver.
                    var driv_Terminal = thisComAddr_cityState.ToUpper();
                    var compName = thisComAddr_name.ToUpper();
                    var compAddr = thisComAddr_addrFull.ToUpper();
                    var DriversName = clean_name;
                    var DriversEmail = email_add;
                    var Safety_UserName = safetyName;
                    var Safety_Email = safetyEmail;

                    // A driver without an email address is skipped before any link is built, and
                    // the skip is not added to emailsNotSent.
                    if (String.IsNullOrWhiteSpace(DriversEmail))
                    {
                        continue;
                    }

                    // In the violation notice link the role name and email pairs are appended as
                    // they are, while each form field goes through Uri.EscapeUriString. Any space
                    // still left in the URL is turned into %20 when branch 2 opens it.
                    var driver_violation = "https://na3.docusign.net/Member/PowerFormSigning.aspx?PowerFormId=YOUR_VIOLATION_NOTICE_POWERFORM_ID&env=na3-eu1&acct=YOUR_DOCUSIGN_ACCOUNT_ID";

                    driver_violation = driver_violation + "&" + "Driver_UserName=" + DriversName;
                    driver_violation = driver_violation + "&" + "Driver_Email=" + DriversEmail;
                    driver_violation = driver_violation + "&" + "Safety_UserName=" + Safety_UserName;
                    driver_violation = driver_violation + "&" + "Safety_Email=" + Safety_Email;
                    // CompanyName uses the upper-cased company name, while CompanyAddress and
                    // CompanyCityStateZip keep their original case.
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("CompanyName=" + compName).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("CompanyAddress=" + thisComAddr_addr).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("CompanyCityStateZip=" + thisComAddr_addrCityStateZip).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("CompanyPhone=" + phone).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("NoticeDate=" + theDate).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("DriverFirstName=" + driv_FirstName).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("DriverViolation=" + theViolation).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("DriverDisciplinaryAction=" + disciplinaryAction).Replace(" ", "%20");
                    driver_violation = driver_violation + "&" + Uri.EscapeUriString("DriverFullName=" + DriversName).Replace(" ", "%20");

                    string driver_violationHTML = "<a href='" + driver_violation + "'><b>" + 
                        "Click Here For Violation Notice For Signature" + "</b></a>";


                    // The annual review form receives the safety contact under two role prefixes,
                    // Safety_Dept_ and Safety_, each with the same name and email.
                    var annual_review = "https://na3.docusign.net/Member/PowerFormSigning.aspx?PowerFormId=YOUR_ANNUAL_REVIEW_POWERFORM_ID&env=na3-eu1&acct=YOUR_DOCUSIGN_ACCOUNT_ID";

                    annual_review = annual_review + "&" + "Driver_UserName=" + DriversName;
                    annual_review = annual_review + "&" + "Driver_Email=" + DriversEmail;
                    annual_review = annual_review + "&" + "Safety_Dept_UserName=" + Safety_UserName;
                    annual_review = annual_review + "&" + "Safety_Dept_Email=" + Safety_Email;
                    annual_review = annual_review + "&" + "Safety_UserName=" + Safety_UserName;
                    annual_review = annual_review + "&" + "Safety_Email=" + Safety_Email;
                    // DriverName is written last name first. "John A Smith" becomes "Smith, John "
                    // with a trailing space from the empty middle name, and is sent as
                    // "Smith,%20John%20".
                    annual_review = annual_review + "&" + Uri.EscapeUriString("DriverName=" + driv_LastName + ", " + driv_FirstName + " " + driv_MiddleName).Replace(" ", "%20");
                    annual_review = annual_review + "&" + Uri.EscapeUriString("DriverTerminal=" + driv_Terminal).Replace(" ", "%20");
                    annual_review = annual_review + "&" + Uri.EscapeUriString("CarrierName=" + compName).Replace(" ", "%20");
                    annual_review = annual_review + "&" + Uri.EscapeUriString("CarrierAddress=" + compAddr).Replace(" ", "%20");

                    // Only branch 1 places this anchor in an email body.
                    string annual_reviewHTML = "<a href='" + annual_review + "'><b>" +
                        "Click Here For Annual Driver Certification of Violations"
                        + "</b></a>";


                    // WHICH ONE OF THE AFOREMENTIONED EMAIL DOCUMENTS ARE WE SEEKING TO SEND???
                    if (whichOne == "1")
                    {
                        // certification of violations
                        emailDataFunction gf = new emailDataFunction(Safety_Email, 
                            new List<string>() { email_add }, 
                            new List<string>(), 
                            new List<string>(), 
                            "Annual Driver Certification of Violations", 
                            "Please follow the web link below and complete the Annual review, as discussed.\n\n" 
                            + annual_reviewHTML + "\n\nThank you\n\nSafety Department\n" + compName, 
                            true, //htmlMessageOrNot, 
                            new List<string>(),  
                            "display", 
                            theBcc != "" ? "Gmail" : "Outlook", 
                            theBcc
                            );

                        // In branch 1 the message goes from the safety email to the driver's
                        // address, with the annual review anchor and no attachments. emailStatus
                        // then takes the status reported by the email object.
                        emailStatus = gf.Email_Status;
                    }
                    else if (whichOne == "2")
                    {
                        // Missing violation or action text ends the whole method, not just this
                        // driver, so any later drivers and the summary log are skipped.
                        if (theViolation == "" || disciplinaryAction == "")
                        {
                            messages.showAlert.msg_Info("Please make sure to enter both, the Violation and the Disciplinary action associated with it", "VIOLATION & DISCIPLINARY ACTION INFO REQUIRED");
                            return;
                        }
                        // The check above has passed and the earlier skip guarantees an email, so
                        // this only falls to the else branch when the driver's first or full name
                        // is empty. That case shows the same violation message and also ends the
                        // method.
                        if (first_Name != "" && full_name != "" && DriversEmail != "" && theViolation != "" && disciplinaryAction != "")
                        {
                            // violation notice
                            try
                            {
                                // The violation notice is not emailed. The link is opened with the
                                // chrome executable, or through the shell's default handler if
                                // that fails. A failure of both is swallowed, so the driver is not
                                // listed in emailsNotSent.
                                Process.Start("chrome", driver_violation.Replace(" ", "%20"));
                            }
                            catch
                            {
                                try
                                {
                                    SyneRex.DataAccess.Helper.openWithShell(driver_violation.Replace(" ", "%20"));
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            messages.showAlert.msg_Info("Please make sure to enter both, the Violation and the Disciplinary action associated with it", "VIOLATION & DISCIPLINARY ACTION INFO REQUIRED");
                            return;
                        }
                    }
                    else if (whichOne == "3")
                    {
                        // The training PDF is read from the 1029 folder under doc_Destination, the
                        // same folder used for the defensive driving and hours of service files.
                        string accidentPath = "1029";
                        List<string> files = new List<string>()
                        {
                            frmELNEBEX.doc_Destination + @"\"+accidentPath+@"\Accident Procedure Training1.pdf",
                        };

                        // accident procedure quiz
                        string accident_training = "https://na3.docusign.net/Member/PowerFormSigning.aspx?PowerFormId=YOUR_ACCIDENT_QUIZ_POWERFORM_ID&env=na3-eu1&acct=YOUR_DOCUSIGN_ACCOUNT_ID";

                        // In the quiz links every parameter, including the role pairs, goes
                        // through Uri.EscapeUriString.
                        accident_training = accident_training + "&" + Uri.EscapeUriString("Driver_UserName="
                            + DriversName).Replace(" ", "%20");
                        accident_training = accident_training + "&" + Uri.EscapeUriString("Driver_Email="
                            + DriversEmail).Replace(" ", "%20");
                        accident_training = accident_training + "&" + Uri.EscapeUriString("Safety_UserName="
                            + Safety_UserName).Replace(" ", "%20");
                        accident_training = accident_training + "&" + Uri.EscapeUriString("Safety_Email="
                            + Safety_Email).Replace(" ", "%20");

                        // CompanyName1 and CompanyName2 carry the same string: the upper-cased
                        // name, street line, city-state-zip and phone, each followed by " : ". The
                        // value therefore ends with a trailing separator.
                        accident_training = accident_training + "&" + Uri.EscapeUriString("CompanyName1="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");
                        accident_training = accident_training + "&" + Uri.EscapeUriString("CompanyName2="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");

                        string accident_TrainingHTML = "<a href='" + accident_training + "'><b>" +
                        "Click Here For The Accident Procedure Quiz"
                        + "</b></a>";


                        // The email is built with the HTML flag set, the training PDF attached and
                        // mode "display". Its reported status is copied into emailStatus.
                        emailDataFunction gf = new emailDataFunction(Safety_Email,
                            new List<string>() { email_add },
                            new List<string>(),
                            new List<string>(),
                            "Accident Procedure Training Material & Quiz",
                            "Please find attached, some training material for you to read thru and then take" +
                            " the quiz on the following link;" +
                            "\n\n " + " " + accident_TrainingHTML + " " +
                            "\n\n Note that the training credit is only granted when you have completed and signed off, " +
                            "on the quiz.\n\nThank you\n\nSafety Department\n" + compName,
                            true, //htmlMessageOrNot, 
                            files,
                            "display",
                            theBcc != "" ? "Gmail" : "Outlook",
                            theBcc
                            );

                        emailStatus = gf.Email_Status;
                    }
                    else if (whichOne == "4")
                    {

                        // defensive driving quiz
                        string defensiveDriving_training = "https://na3.docusign.net/Member/PowerFormSigning.aspx?PowerFormId=YOUR_DEFENSIVE_DRIVING_QUIZ_POWERFORM_ID&env=na3-eu1&acct=YOUR_DOCUSIGN_ACCOUNT_ID";

                        // The defensive driving quiz link is built the same way as the accident
                        // quiz link, with two identical company fields.
                        defensiveDriving_training = defensiveDriving_training + "&" + Uri.EscapeUriString("Driver_UserName="
                            + DriversName).Replace(" ", "%20");
                        defensiveDriving_training = defensiveDriving_training + "&" + Uri.EscapeUriString("Driver_Email="
                            + DriversEmail).Replace(" ", "%20");
                        defensiveDriving_training = defensiveDriving_training + "&" + Uri.EscapeUriString("Safety_UserName="
                            + Safety_UserName).Replace(" ", "%20");
                        defensiveDriving_training = defensiveDriving_training + "&" + Uri.EscapeUriString("Safety_Email="
                            + Safety_Email).Replace(" ", "%20");

                        defensiveDriving_training = defensiveDriving_training + "&" + Uri.EscapeUriString("CompanyName1="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");
                        defensiveDriving_training = defensiveDriving_training + "&" + Uri.EscapeUriString("CompanyName2="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");

                        string defensiveDriving_TrainingHTML = "<a href='" + defensiveDriving_training + "'><b>" +
                        "Click Here For The Defensive Driving Quiz"
                        + "</b></a>";


                        // This template has one attachment from the 1029 folder. The @ before
                        // frmELNEBEX only marks a verbatim identifier and does not change the
                        // value.
                        string defPath = "1029";
                        var defFile = @frmELNEBEX.doc_Destination + @"\"+defPath+@"\Defensive Driving Training1.pdf";

                        // Same email layout as the accident quiz; only the subject, anchor and
                        // attachment differ.
                        emailDataFunction gf = new emailDataFunction(Safety_Email,
                            new List<string>() { email_add },
                            new List<string>(),
                            new List<string>(),
                            "Defensive Driving Training Material & Quiz",
                            "Please find attached, some training material for you to read thru and then take" +
                            " the quiz on the following link;" +
                            "\n\n " + " " + defensiveDriving_TrainingHTML + " " +
                            "\n\n Note that the training credit is only granted when you have completed and signed off, " +
                            "on the quiz.\n\nThank you\n\nSafety Department\n" + compName,
                            true, //htmlMessageOrNot, 
                            new List<string>() { defFile },
                            "display",
                            theBcc != "" ? "Gmail" : "Outlook",
                            theBcc
                            );

                        emailStatus = gf.Email_Status;

                    }
                    else if (whichOne == "5")
                    {

                        // hos quiz
                        string hos_training = "https://na3.docusign.net/Member/PowerFormSigning.aspx?PowerFormId=YOUR_HOURS_OF_SERVICE_QUIZ_POWERFORM_ID&env=na3-eu1&acct=YOUR_DOCUSIGN_ACCOUNT_ID";

                        // The hours of service form takes the combined company string four times,
                        // as CompanyName1 through CompanyName4.
                        hos_training = hos_training + "&" + Uri.EscapeUriString("Driver_UserName="
                            + DriversName).Replace(" ", "%20");
                        hos_training = hos_training + "&" + Uri.EscapeUriString("Driver_Email="
                            + DriversEmail).Replace(" ", "%20");
                        hos_training = hos_training + "&" + Uri.EscapeUriString("Safety_UserName="
                            + Safety_UserName).Replace(" ", "%20");
                        hos_training = hos_training + "&" + Uri.EscapeUriString("Safety_Email="
                            + Safety_Email).Replace(" ", "%20");

                        hos_training = hos_training + "&" + Uri.EscapeUriString("CompanyName1="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");
                        hos_training = hos_training + "&" + Uri.EscapeUriString("CompanyName2="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");
                        hos_training = hos_training + "&" + Uri.EscapeUriString("CompanyName3="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");
                        hos_training = hos_training + "&" + Uri.EscapeUriString("CompanyName4="
                            + compName + " : " + thisComAddr_addr + " : " +
                            thisComAddr_addrCityStateZip + " : " + phone + " : ").Replace(" ", "%20");

                        string hos_TrainingHTML = "<a href='" + hos_training + "'><b>" +
                        "Click Here For The Hours Of Service Quiz"
                        + "</b></a>";


                        // Two training PDFs are attached, Training1 first and then Training2.
                        string hosPath = "1029";
                        var hosFile_1 = @frmELNEBEX.doc_Destination + @"\" + hosPath+@"\Hours Of Service Training1.pdf";
                        var hosFile_2 = @frmELNEBEX.doc_Destination + @"\" + hosPath+@"\Hours Of Service Training2.pdf";

                        emailDataFunction gf = new emailDataFunction(Safety_Email,
                            new List<string>() { email_add },
                            new List<string>(),
                            new List<string>(),
                            "Hours Of Service Training Material & Quiz",
                            "Please find attached, some training material for you to read thru and then take" +
                            " the quiz on the following link;" +
                            "\n\n " + " " + hos_TrainingHTML + " " +
                            "\n\n Note that the training credit is only granted when you have completed and signed off, " +
                            "on the quiz.\n\nThank you\n\nSafety Department\n" + compName,
                            true, //htmlMessageOrNot, 
                            new List<string>() { hosFile_1, hosFile_2 },
                            "display",
                            theBcc != "" ? "Gmail" : "Outlook",
                            theBcc
                            );

                        emailStatus = gf.Email_Status;

                    }
                    else if (whichOne == "6")
                    {
                        // General Email
                        emailDataFunction gf = new emailDataFunction(Safety_Email, 
                            new List<string>() { email_add }, 
                            new List<string>(), 
                            new List<string>(), 
                            "From " + compName, 
                            violationText + "\n\nThank you\n\n" 
                            + compName, 
                            true, //htmlMessageOrNot, 
                            generalAttach, 
                            "display", 
                            theBcc != "" ? "Gmail" : "Outlook", 
                            theBcc
                            );
                        // For a General Email, violationText is the body, the subject is "From "
                        // plus the upper-cased company name, and generalAttach supplies the
                        // attachments.
                        emailStatus = gf.Email_Status;
                    }
                    else if (whichOne == "7")
                    {
                        // truckOwner starts empty, so with no truck row the owner lookup below
                        // runs on an empty staff number. CarrierMCMx and ComplianceX are fixed
                        // literals written into the form unchanged.
                        var truckOwner = "";
                        var CarrierMCMx = "MC 123456, DOT 1234567";
                        var ComplianceX = "88%";

                        // thisMonthYear is the full month name with the four-digit year, and
                        // thisMonth is the month name alone, both formatted in the current
                        // culture.
                        var thisMonthYear = DateTime.Now.ToString("MMMM yyyy");
                        var thisMonth = DateTime.Now.ToString("MMMM");
                        var DayOth = "";
                        // The day of the month, 1 to 31, parsed back from its two-digit string.
                        var thisDayOf = int.Parse(DateTime.Now.ToString("dd"));

                        // Builds the ordinal day. 1, 21 and 31 get "st", 2 and 22 get "nd", 3 and
                        // 23 get "rd", and every other day falls to "th", including 11, 12 and 13.
                        // For example, 22 gives "22nd" and 12 gives "12th".
                        switch (thisDayOf)
                        {
                            case 1:
                            case 21:
                            case 31:
                                DayOth = thisDayOf.ToString() + "st";
                                break;
                            case 2:
                            case 22:
                                DayOth = thisDayOf.ToString() + "nd";
                                break;
                            case 3:
                            case 23:
                                DayOth = thisDayOf.ToString() + "rd";
                                break;
                            default:
                                DayOth = thisDayOf.ToString() + "th";
                                break;
                        }

                        // Truck and trailer rows are looked up by number with quotes doubled, and
                        // a null number is treated as empty. No match gives an empty array rather
                        // than an error.
                        var truckInfo = dataTruck.Select("TrNumber = '" + (TruckNumber ?? "").Replace("'", "''") + "'");
                        var trailerInfo = dataTrailer.Select("TrailNumber = '" + (TrailerNumber ?? "").Replace("'", "''") + "'");

                        // determine truck owner
                        try
                        {
                            // OwnerID comes from the first matching truck row. With no row the
                            // index throws, the catch swallows it, and truckOwner stays empty.
                            truckOwner = truckInfo[0]["OwnerID"].ToString();
                        }
                        catch { }
                        // The owner is matched by sStaffNumber against the truck's OwnerID.
                        var ownerInfo = dataOwner.Select("sStaffNumber = '" + truckOwner.Replace("'", "''") + "'");


                        // SEEK TO FILL DRIVER ADDRESS FIELDS

                        thisDrivAddr.Email = DriversEmail;
                        // The driver's name and email are written into thisDrivAddr before the
                        // owner check. While it still refers to the object passed in, the caller
                        // sees these values.
                        thisDrivAddr.Name = DriversName;

                        
                        // if we find truck owner particulars, use them
                        if (ownerInfo.Count() > 0)
                        {
                            // When the truck has an owner row, thisDrivAddr is replaced by a new
                            // object holding the owner's name, email and address. The full address
                            // takes the form "sAddress, sCity, sState sZip", so the lease form
                            // below is filled for the owner rather than the driver.
                            var owner = ownerInfo[0];
                            var driv_Name = owner["sFirstName"].ToString() + " " + owner["sLastName"].ToString();
                            var driv_Email = owner["sEmailAddress"].ToString();
                            var driv_Addr = owner["sAddress"].ToString() + ", " +
                                owner["sCity"].ToString() + ", " + owner["sState"].ToString() + 
                                " " + owner["sZip"].ToString();
                            var driv_AddrOnly = owner["sAddress"].ToString();
                            var driv_CityStateZip = owner["sCity"].ToString() + ", " +
                                owner["sState"].ToString() + " " + owner["sZip"].ToString();

                            thisDrivAddr = new driverAddresses()
                            {
                                addressOnly = driv_AddrOnly,
                                addressFull = driv_Addr,
                                addressCityStateZip = driv_CityStateZip,
                                Name = driv_Name,
                                Email = driv_Email
                            };
                        }

                        // driver lease contract
                        string driverLeaForm = "https://na3.docusign.net/Member/PowerFormSigning.aspx?PowerFormId=YOUR_LEASE_CONTRACT_POWERFORM_ID&env=na3&acct=YOUR_DOCUSIGN_ACCOUNT_ID";

                        // The lease form's party pairs use the Driver_ and HR_ role prefixes and
                        // are appended unescaped. The HR role receives the safety contact's name
                        // and email.
                        driverLeaForm = driverLeaForm + "&" + "Driver_UserName=" + thisDrivAddr.Name;
                        driverLeaForm = driverLeaForm + "&" + "Driver_Email=" + thisDrivAddr.Email;
                        driverLeaForm = driverLeaForm + "&" + "HR_UserName=" + Safety_UserName;
                        driverLeaForm = driverLeaForm + "&" + "HR_Email=" + Safety_Email;

                        // Field keys with a suffix after a space are sent verbatim, and the space
                        // becomes %20 in the key. The first two carry the company name and full
                        // company address; the next two carry the name and full address from
                        // thisDrivAddr.
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("Day_Only ff5039fe-9976-4931-831f-af4a7fc4ac73=" + compName).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("Day_Only 71df26e5-0bc1-4474-8278-cdcabaac2cdd=" + thisComAddr_addrFull).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("Text fa0b1c76-80b1-4416-97e9-f9d7e05cb8bf=" + thisDrivAddr.Name).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("Text a9e9043d-b115-480b-9dc8-4cd02cacde0d=" + thisDrivAddr.addressFull).Replace(" ", "%20");

                        // DayOth is sent under two keys, while the month-year text and the month
                        // name go under one key each.
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("Day_Only=" + DayOth).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel 0283bde8-9133-4178-aaa6-739d3634fea7=" + DayOth).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("Day_Only 7dfa57cd-40bc-40a9-a29b-e1ee8ef4661d=" + thisMonthYear).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel 6ebf5fb1-997c-44ef-a6d8-e697e014074c=" + thisMonth).Replace(" ", "%20");

                        // The street line and the city-state-zip from thisDrivAddr are each sent
                        // twice, under different keys.
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel 36c9da4f-c591-4226-8c47-e5046d34d389=" + ComplianceX).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel 0cbd0cee-bb43-4f0e-82de-5fa99f1e30ea=" + thisDrivAddr.addressOnly).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel 39944303-11ec-40d3-8b54-44d4caef7140=" + thisDrivAddr.addressCityStateZip).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel d09ae634-4fca-43f2-ad24-2396d17dc48d=" + thisDrivAddr.addressOnly).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel 6eff9d30-3fda-4bf9-93dd-0d9ff0e11362=" + thisDrivAddr.addressCityStateZip).Replace(" ", "%20");
                        driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel c9d652e8-25b1-4218-a7f7-7afa76fe10b6=" + CarrierMCMx).Replace(" ", "%20");

                        // if we find truck information, show
                        if (truckInfo.Count() > 0)
                        {
                            // Truck fields are appended only when the truck lookup found a row,
                            // and only the first row is used.
                            var tru = truckInfo[0];
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TruckNumber=" + tru["TrNumber"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TruckYear=" + tru["TrYear"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TruckMake=" + tru["TrMake"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TruckModel=" + tru["TrModel"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TruckVIN=" + tru["TrVIN"].ToString()).Replace(" ", "%20");
                        }

                        // if we find trailer information, show
                        if (trailerInfo.Count() > 0)
                        {
                            // Trailer fields follow the same rule: they come from the first
                            // matching trailer row and are left out when none matched.
                            var trailer = trailerInfo[0];
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerNumber=" + trailer["TrailNumber"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerYear=" + trailer["TrailYear"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerMake=" + trailer["TrailMake"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerModel=" + trailer["TrailModel"].ToString()).Replace(" ", "%20");
                            driverLeaForm = driverLeaForm + "&" + Uri.EscapeUriString("TrailerVIN=" + trailer["TrailVIN"].ToString()).Replace(" ", "%20");
                        }

                        // The lease contract, like the violation notice, is opened in the browser
                        // rather than emailed. It uses the same chrome-then-shell fallback, and a
                        // failure of both is swallowed.
                        try
                        {
                            Process.Start("chrome", driverLeaForm.Replace(" ", "%20"));
                        }
                        catch
                        {
                            try
                            {
                                SyneRex.DataAccess.Helper.openWithShell(driverLeaForm.Replace(" ", "%20"));
                            }
                            catch { }
                        }
                    }
                }
                catch
                {
                    // Any exception in this driver's handling lands here. It adds a line with the
                    // template and with whatever name and email were last set, and the loop then
                    // continues.
                    emailsNotSent.Add(templateSelected + " for " + thisName + " to emali: " + thisEmail);
                }

            }
            // The summary is appended to safetyEmails.txt in the 1030 folder under
            // doc_Destination. File.AppendText creates the file when it does not exist.
            var path = frmELNEBEX.doc_Destination + @"\1030\safetyEmails.txt";
            using (StreamWriter sw = File.AppendText(path))
            {
                sw.WriteLine(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt"));
                // The sent count is the selection size minus the size of the not-sent list, so 5
                // selected with 1 failure writes "4 of 5 emails sent". Entries the caller put in
                // emailsNotSent beforehand are subtracted too.
                sw.WriteLine(String.Format("{0} of {1} emails sent", emailsToSend.Count - emailsNotSent.Count, emailsToSend.Count));
                if (emailsNotSent.Count > 0)
                {
                    sw.WriteLine(" ");
                    // The header is singular for one unsent entry and plural otherwise, followed
                    // by one line per entry.
                    sw.WriteLine("UNSENT EMAIL" + (emailsNotSent.Count == 1 ? "" : "S"));
                    foreach (var I in emailsNotSent)
                        sw.WriteLine(I);
                }
            }

            try
            {
                // Opens the log through the shell's default handler so the user sees the outcome;
                // a failure to open it is ignored.
                SyneRex.DataAccess.Helper.openWithShell(path);
            }
            catch { }

        }

        /// <summary>
        /// Holds the address text and contact fields that the lease contract writes into its form.
        /// </summary>
        public class driverAddresses
        {
            public string addressOnly { get; set; }
            public string addressFull { get; set; }
            public string addressCityStateZip { get; set; }
            public string Name { get; set; }
            public string Email { get; set; }
        }

        /// <summary>
        /// All of docuSignDocs's work happens in its constructor. It builds a link from the base
        /// form address, a list of role holders and a field dictionary, then opens that link in the
        /// browser.
        /// </summary>
        public class docuSignDocs
        {
            public string docFormWebLink { get; set; }
            public List<signerOrViewer> signersAndViewersList { get; set; }
            public Dictionary<string, string> fieldAndValue { get; set; }


            public docuSignDocs(string docFormWebLink, List<signerOrViewer> signersAndViewersList, 
                Dictionary<string,string> fieldAndValue)
            {
                // Docusign Field Mapping Start
                var formWebDoc = docFormWebLink;

                // Docusign Roles Mapping
                foreach (var ch in signersAndViewersList)
                {
                    // Each role adds an unescaped name and email pair prefixed with its docRole.
                    // For example, docRole "Driver" gives "&Driver_UserName=...&Driver_Email=...",
                    // the same shape as the pairs built by hand in sendDocuSignComms.
                    formWebDoc = formWebDoc + "&" + ch.docRole + "_UserName=" + ch.Name;
                    formWebDoc = formWebDoc + "&" + ch.docRole + "_Email=" + ch.Email;
                }
                
                // Docusign Field Values Mapping
                foreach(var data in fieldAndValue)
                {
                    // Each field is appended as an escaped key=value pair, in the dictionary's
                    // enumeration order.
                    formWebDoc = formWebDoc + "&" + Uri.EscapeUriString(data.Key + "=" + 
                        data.Value).Replace(" ", "%20");
                }

                var docWebForm = formWebDoc;
                // Docusign Field Mapping End

                try
                {
                    // Opens the link the same way as sendDocuSignComms: chrome first, then the
                    // shell. Both failures are swallowed, so the caller gets no signal when
                    // nothing opened.
                    Process.Start("chrome", docWebForm.Replace(" ", "%20"));
                }
                catch
                {
                    try
                    {
                        SyneRex.DataAccess.Helper.openWithShell(docWebForm.Replace(" ", "%20"));
                    }
                    catch { }
                }
            }


            /// <summary>
            /// One signer or viewer of the form. docRole supplies the parameter prefix, and Name
            /// and Email supply its values.
            /// </summary>
            public class signerOrViewer
            {
                public string Name { get; set; }
                public string Email { get; set; }
                public string docSignerOrViewer { get; set; }
                /// <summary>
                /// (e.g. Driver)
                /// </summary>
                public string docRole { get; set; }
            }
        }
    }

    public class helloSign
    {

    }


}
