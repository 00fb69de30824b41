/*
 * Carries a driver's credential values (driver number, MC, email, password and a returned HTML
 * result) together with three web app addresses read live from static fields on the main form.
 */
using System;
using System.Linq;

namespace SyneRex.BusinessLogic.Setups
{
    class getAndSetDriverCredentialsUser
    {
        /// <summary>
        /// All three addresses are read from the form's static fields on every access, so a change
        /// there shows up at once.
        /// </summary>
        public string url_GetCreds { get => frmELNEBEX.webAppGetCreds; }
        public string url_CreateCreds { get => frmELNEBEX.webAppCreateCreds; }
        public string url_TestCreds { get => frmELNEBEX.webAppDriver; }
        public string driver_Number { get; set; }
        public string MC_Number { get; set; }
        public string email_Address { get; set; }
        public string pass_word { get; set; }
        public string htmlResult { get; set; }
        /// <summary>
        /// Returns pass_word as it stands, null included; the htmlResult check leaves the result
        /// unchanged.
        /// </summary>
        public string pass_wordExt { get
            {
                string returnMe = pass_word;

                if (returnMe == "" && !string.IsNullOrEmpty(htmlResult))
                    if (htmlResult.Contains("@"))
                    { }

                return returnMe;
            } }
    }
}
