/*
 * Builds the email that sends a load's first driver a link to that load. The constructor checks
 * that the driver exists and has an app password, derives a unique web key from the company
 * number, and fills a send_this_message with recipient, subject, link text and key. The nested
 * class then forms the link, HTML anchor and body from those values on each read. On a failed
 * check Error_Reporting holds the reason and Send_This_Message stays null. A null row leaves both
 * null.
 */
using SyneRex.DataAccess;
using System;
using System.Data;
using System.Linq;

namespace SyneRex.BusinessLogic.emails
{
    class sendLoadInfo
    {
        /// <summary>
        /// A static initializer reads the base URL once, when the class is first used, so later
        /// changes to frmELNEBEX.webAppDriverAuto are not seen.
        /// </summary>
        private static string appBaseUrl = frmELNEBEX.webAppDriverAuto;

        private string _error_reporting;
        public string Error_Reporting { get => _error_reporting; }
        private send_this_message _send_This_Message;
        public send_this_message Send_This_Message { get => _send_This_Message; }
        public sendLoadInfo(DataRow loadInfoRow, DataTable dtDrivers)
        {
            var stm = new send_this_message();

            DataRow dRow = loadInfoRow;
            if (dRow != null)
            {
                var LoadDriver1 = dRow["LoadDriver1"].ToString();

                var drvrs = dtDrivers.Select("DriverNumber = '" + LoadDriver1 + "'");

                if (drvrs.Count() < 1)
                {
                    _error_reporting = "Driver " + LoadDriver1 + " was not found";
                    return;
                }

                if (drvrs.Count() > 0 && string.IsNullOrWhiteSpace(drvrs[0]["AppPassword"].ToString()))
                {
                    _error_reporting = "Driver " + LoadDriver1 + " is not setup to use this function, please ask the system administrator to set this driver up, before you proceed";
                    return;
                }

                var LoadThisCo = dRow["LoadThisCo"].ToString();

                // The company number is padded to at least eight digits and cut into three pieces.
                // For example, 123456 becomes 00123456, giving mc1 001, mc2 234 and mc3 56. A
                // value that is not a number throws out of the constructor.
                var comp = double.Parse(LoadThisCo).ToString("00######");

                var mc1 = comp.Substring(0, 3);
                var mc2 = comp.Substring(3, 3);
                var mc3 = comp.Substring(6, 2);

                
                // The current tick count makes each key differ from earlier ones built for the
                // same company.
                var load_web_key = "elnebex" + DateTime.Now.Ticks.ToString()+"_" + mc3 + "bg" + mc1 + "OnO" + mc2;


                var emailAddress = drvrs[0]["EmailAddress"].ToString();

                var load_number = dRow["LoadNumber"].ToString();
                var load_ID = dRow["LoadID"].ToString();

                var LoadBroker = dRow["LoadBroker"].ToString();
                // A leading *, marker is removed so the subject starts with the place itself.
                var Stop1 = dRow["Stop1"].ToString().Replace("*,", "").Trim();
                var LastStop = dRow["LoadLastStop"].ToString().Replace("*,", "").Trim();
                var LoadDate = DateTime.Parse(dRow["LoadDate"].ToString()).ToString("MM/dd/yyyy");
                // Apostrophes are dropped from the broker name. The subject is this link text
                // without its Click here for prefix.
                var url_description = "Click here for " + LoadDate + " " + LoadBroker.Replace("'", "") + " Load Number " + load_number + " from " + Stop1 + " to " + LastStop;
                var emailSubject = url_description.Replace("Click here for ", "");

                stm.emailAddress = emailAddress;
                stm.emailSubject = emailSubject;
                stm.email_URL_HyperLink_Text = url_description;
                stm.load_web_key = load_web_key;
                stm.load_number = load_number;
                stm.load_ID = load_ID;
                // The company comes from the active company on frmELNEBEX, not from the row's
                // LoadThisCo.
                stm.load_MC = frmELNEBEX._MC;
                stm.driver_number = LoadDriver1;

                _send_This_Message = stm;
            }
        }


        public class send_this_message
        {
            public string load_number { get; set; }
            public string load_ID { get; set; }
            public string load_web_key { get; set; }
            public string load_MC { get; set; }
            public string driver_number { get; set; }
            public string emailAddress { get; set; }
            public string emailSubject { get; set; }
            /// <summary>
            /// The link is the base URL with the web key appended, rebuilt on every read.
            /// </summary>
            public string email_URL_Link { get { return appBaseUrl + load_web_key; } }
            public string email_URL_HyperLink_Text { get; set; }
            public string email_URL_Link_Hyperlink { get { return "<a href='" + email_URL_Link + "'><b>" + email_URL_HyperLink_Text + "</b></a>"; } }
            public string emailFromCompany { get { return frmELNEBEX.thisCompName; } }
            public string emailFromCompanyEmail { get { return frmELNEBEX.thisCompNameEmail; } }
            /// <summary>
            /// The company name is read at each access, so the body reflects frmELNEBEX at the time
            /// it is read.
            /// </summary>
            public string emailBody { get { return email_URL_Link_Hyperlink + "\n\nDrive safely\n\nDispatch\n" + emailFromCompany; } }
        }
    }
}
