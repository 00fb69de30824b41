using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SyneRex.BusinessLogic.Assign;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The setup jobs: company, drivers, owners, staff, trucks, trailers, brokers, factoring, bank, users, assignments.</summary>
    public class SetupTests
    {
        const string MC = "SETUP1";

        static void Start()
        {
            TestSession.LogIn(MC, "Setup Carrier");
        }

        /// <summary>
        /// Runs the job on the UI thread with frmSetup open, typing the asked word into each typed
        /// confirmation and answering Yes to each other modal window.
        /// </summary>
        static void WithSetup(Action<frmSetup> job)
        {
            Ui.Run(() =>
            {
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is frmInputCommands input && input.Visible)
                        {
                            Ui.Get<TextBox>(input, "txtInputCommand").Text = Regex.Match(frmELNEBEX.msgPlaceHolder ?? "", "'([^']*)'").Groups[1].Value;
                            Ui.Click(input, "btnInputOk");
                        }
                        else if (f.Modal && !(f is frmInputCommands)) { f.DialogResult = DialogResult.Yes; f.Close(); }
                    }
                };
                var setup = new frmSetup();
                setup.Show();
                Ui.Pump(300);
                t.Start();
                try { job(setup); } finally { t.Stop(); setup.Close(); }
            });
        }

        static void Type(frmSetup f, string control, string text) => Ui.Get<Control>(f, control).Text = text;

        /// <summary>Types a number and leaves the box, as the user does.</summary>
        static void Leave(frmSetup f, string box, string value, string handler)
        {
            Type(f, box, value);
            Ui.Call(f, handler, Ui.Get<Control>(f, box), EventArgs.Empty);
        }

        static object Scalar(string sql) => TestDb.Scalar(sql, "@mc", MC);

        [Fact]
        public void Company_setup_saves_the_company_and_a_department_email()
        {
            Start();
            TestDb.Exec("DELETE FROM tblThisCoEmail WHERE MC_Number = @mc", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Click(f, "btnCompanySetup");
                foreach (var (c, v) in new[] { ("txtCompanyName", "SETUP HAUL LLC"), ("txtCompanyAddress1", "1 ELM ST"), ("txtCompanyCity1", "DALLAS"), ("txtCompanyState1", "TX"),
                    ("txtCompanyZip1", "75001"), ("txtCompanyEmail1", "office@setup1.test"), ("txtCompanyPhone1", "2145550100"), ("mtxtCompanyEIN", "12-3456789"), ("txtCompanyDOT", "1234567"),
                    ("txtCompanyContactName", "ANN LEE"), ("txtCompanyContactTitle", "OWNER"), ("txtCompanyContactPhone", "2145550101"), ("txtCompanyContactEmail", "ann@setup1.test") })
                    Type(f, c, v);
                Ui.Click(f, "btnCompanySaveData");
                Ui.Click(f, "btnAppSettings");
                Type(f, "cmbSelectAccount_Email", "accounts@setup1.test");
                Ui.Click(f, "btnSaveAccounts_Email");
            });
            Assert.Equal("SETUP HAUL LLC", Scalar("SELECT CoName FROM tblThisCo WHERE MC_Number = @mc"));
            Assert.Equal("Accounts", Scalar("SELECT emailDept FROM tblThisCoEmail WHERE MC_Number = @mc AND email = 'accounts@setup1.test'"));
        }

        static void DriverFields(frmSetup f, string city)
        {
            foreach (var (c, v) in new[] { ("txtDriverFirstName", "JOE"), ("txtDriverLastName", "DOE"), ("txtDriverAddress", "2 OAK ST"), ("txtDriverCity", city),
                ("txtDriverState", "TX"), ("txtDriverZip", "75002"), ("txtDriverEmail1", "joe@setup1.test"), ("txtDriverCellPhone1", "2145550111"), ("mtxtDriverSSN", "123-45-6789"),
                ("mtxtDriverDOB", "01/02/1980"), ("txtDriverLicenseNumber", "DL123"), ("txtDriverLicenseState", "TX"), ("mtxtDriverLicenseFirstIssuedDate", "03/04/2005"),
                ("mtxtDriverLicenseExpiryDate", "03/04/2030"), ("txtDriverPercent", "25%"), ("txtDriverDispatchPercent", "10%") })
                Type(f, c, v);
        }

        [Fact]
        public void New_driver_is_saved_edited_and_renumbered_across_its_tables()
        {
            Start();
            TestDb.Exec("DELETE FROM tblDrivers WHERE MC_Number = @mc; DELETE FROM tblLoads1 WHERE LoadThisCo = @mc; DELETE FROM tblExpenseForm WHERE MC_Number = @mc;" +
                "INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDriver1) VALUES ('S-1', @mc, CONCAT(@mc, 'S-1'), 'D100');" +
                "INSERT INTO tblExpenseForm (DriverID, MC_Number) VALUES ('D100', @mc)", "@mc", MC);
            WithSetup(f =>
            {
                Ui.Get<CheckBox>(f, "cbxDriverNewDriver").Checked = true;
                Leave(f, "txtDriverNumber", "D100", "txtDriverNumber_Leave");
                DriverFields(f, "DALLAS");
                Ui.Click(f, "btnDriverSaveData");
                Assert.Equal("DALLAS", Scalar("SELECT City FROM tblDrivers WHERE MC_Number = @mc AND DriverNumber = 'D100'"));

                Leave(f, "txtDriverNumber", "D100", "txtDriverNumber_Leave");
                Assert.Equal("JOE DOE", Ui.Get<Label>(f, "lblDriverFullName").Text);
                Type(f, "txtDriverCity", "AUSTIN");
                Ui.Click(f, "btnDriverSaveData");

                Leave(f, "txtDriverNumber", "D100", "txtDriverNumber_Leave");
                Leave(f, "txtDriverNumber", "D200", "txtDriverNumber_Leave");
            });
            var driver = TestDb.Table("SELECT * FROM tblDrivers WHERE MC_Number = @mc", "@mc", MC);
            Assert.Single(driver.Rows);
            Assert.Equal("D200", driver.Rows[0]["DriverNumber"]);
            Assert.Equal("AUSTIN", driver.Rows[0]["City"]);
            Assert.Equal(0.25, Convert.ToDouble(driver.Rows[0]["DriverPayPercent"]), 3);
            Assert.Equal("D200", Scalar("SELECT LoadDriver1 FROM tblLoads1 WHERE LoadThisCo = @mc"));
            Assert.Equal("D200", Scalar("SELECT DriverID FROM tblExpenseForm WHERE MC_Number = @mc"));
        }
    }
}
