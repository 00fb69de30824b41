using System;
using System.Linq;
using System.Windows.Forms;
using SyneRex.DataAccess;
using SyneRex.UI;
using Xunit;

namespace SyneRex.Tests
{
    /// <summary>The start, the login behind its expiry check, and switching carrier.</summary>
    public class FoundationTests
    {
        [Fact]
        public void Start_shows_the_login_with_the_expired_notice()
        {
            TestDb.Exec("DELETE FROM tblListItems WHERE Category = 'ELNEBEX_New'");
            Ui.Run(() =>
            {
                var shell = new frmELNEBEX();
                shell.Show();
                Ui.Pump(300);
                var login = Ui.Get<frmLogin>(shell, "loginWindow");
                Assert.True(login.Visible);
                Assert.Equal("This version of ELNEBEX has expired!", Ui.Get<Label>(login, "lblSettingUpPleaseWait").Text);
                Assert.False(Ui.Get<Button>(login, "btnLogin").Visible);
                Assert.False(Ui.Get<MenuStrip>(shell, "mainMenu").Visible);
                shell.Close();
            });
        }

        [Fact]
        public void LoginCheck_accepts_the_right_password_and_refuses_wrong_empty_and_locked()
        {
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC IN ('700001','700002')");
            TestDb.Exec("INSERT INTO tblPwaosrsd (UserName, Password, UserLevel, MC, Locked) VALUES ('ann','Secret1','Admin','700001','No'),('bob','Pw2','User','700001','Yes')");
            var check = new loginValidater();
            var ok = new loginValidater.loginLL { mc_number = "700001", username = "ann", password = "Secret1" };
            Assert.True(check.loginCheck(ok));
            Assert.Equal("Admin", ok.userLevel);
            Assert.NotEqual(DBNull.Value, TestDb.Scalar("SELECT LoggedIn FROM tblPwaosrsd WHERE UserName = 'ann' AND MC = '700001'"));
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700001", username = "ann", password = "secret1" }));
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700002", username = "ann", password = "Secret1" }));
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700001", username = "ann", password = "" }));
            Assert.False(check.loginCheck(new loginValidater.loginLL { mc_number = "700001", username = "bob", password = "Pw2" }));
        }

        [Fact]
        public void Login_with_an_empty_field_returns_before_any_check()
        {
            Ui.Run(() =>
            {
                // A load window left open by an earlier test sets showMainMenu from its timer.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                Form2.showMainMenu = false;
                frmLogin.isLoggedIn = false;
                var login = new frmLogin();
                Ui.Get<TextBox>(login, "txtLoginMCNumber").Text = "700001";
                Ui.Get<TextBox>(login, "txtLoginUserName").Text = "ann";
                Ui.Get<TextBox>(login, "txtLoginPassword").Text = "";
                Ui.Call(login, "btnLogin_Click", login, EventArgs.Empty);
                Ui.Pump(200);
                Assert.False(frmLogin.isLoggedIn);
                Assert.False(Form2.showMainMenu);
                login.Dispose();
            });
        }

        [Fact]
        public void Switch_carrier_between_two_carriers_of_this_computer()
        {
            TestSession.Carrier("700011", "Alpha Freight");
            TestSession.Carrier("700012", "Beta Haul");
            TestDb.Exec("DELETE FROM tblComputers WHERE ComputerName = @n", "@n", Environment.MachineName);
            foreach (var mc in new[] { "700011", "700012" })
                TestDb.Exec("INSERT INTO tblComputers (MC_Number, ComputerName, ComputerUserName, ComputerVersion) VALUES (@mc, @n, @u, @v)",
                    "@mc", mc, "@n", Environment.MachineName, "@u", Environment.UserName, "@v", Environment.Version.ToString());
            TestDb.Exec("DELETE FROM tblPwaosrsd WHERE MC IN ('700011','700012')");
            TestDb.Exec("INSERT INTO tblPwaosrsd (UserName, Password, UserLevel, MC, Locked) VALUES ('cy','pw','Admin','700011','No'),('cy','pw','Admin','700012','No')");
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo IN ('700011','700012')");
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDate) VALUES ('B-1','700012','700012B-1',CURDATE())");
            TestSession.LogIn("700011", "Alpha Freight");

            Ui.Run(() =>
            {
                var sw = new frmSwitchMC();
                sw.Show();
                Ui.Pump(200);
                var carriers = Ui.Get<ComboBox>(sw, "cmbNewCarrier");
                Assert.True(carriers.Visible);
                Assert.Equal(2, frmSwitchMC.availableMC.Rows.Count);
                carriers.SelectedValue = "700012";
                Ui.Get<TextBox>(sw, "txtLoginUserName").Text = "cy";
                Ui.Get<TextBox>(sw, "txtLoginPassword").Text = "pw";
                Ui.Click(sw, "btnLogin");
                Assert.True(Ui.PumpUntil(() => frmELNEBEX._MC == "700012" && frmLogin.mLoads != null && frmLogin.mLoads.Rows.Count == 1));
                Assert.Equal("B-1", frmLogin.mLoads.Rows[0]["LoadNumber"].ToString());
                Assert.EndsWith("700012", frmELNEBEX.doc_Destination);
                sw.Close();
            });
        }

        [Fact]
        public void After_the_login_the_shell_opens_Form2_with_the_carriers_loads_and_its_menu_opens_each_window()
        {
            TestDb.Exec("DELETE FROM tblLoads1 WHERE LoadThisCo = '700021'");
            TestDb.Exec("INSERT INTO tblLoads1 (LoadNumber, LoadThisCo, loadKey, LoadDate) VALUES ('S-7','700021','700021S-7',CURDATE())");
            Ui.Run(() =>
            {
                var shell = new frmELNEBEX();
                shell.Show();
                try
                {
                    // What the login sets when it succeeds.
                    TestSession.LogIn("700021", "Shell Carrier");
                    SyneRex.BusinessLogic.validate.protectFiles.mcSave("700021");
                    Form2.logOutMC = "700021";
                    Form2.showMainMenu = true;
                    Assert.True(Ui.PumpUntil(() => Ui.Get<Form2>(shell, "form2") != null));
                    var form2 = Ui.Get<Form2>(shell, "form2");
                    var grid = Ui.Get<DataGridView>(form2, "dgvLoadSelector");
                    Assert.True(Ui.PumpUntil(() => grid.Rows.Cast<DataGridViewRow>().Any(r => grid.Columns.Contains("LoadNumber") && r.Cells["LoadNumber"].Value?.ToString() == "S-7"), 10000),
                        "rows: " + string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => grid.Columns.Contains("LoadNumber") ? r.Cells["LoadNumber"].Value : "?")) + " mLoads: " + frmLogin.mLoads?.Rows.Count);
                    var menu = Ui.Get<MenuStrip>(shell, "mainMenu");
                    Assert.True(menu.Visible);

                    var windows = ((ToolStripMenuItem)menu.Items[0]).DropDownItems.Cast<ToolStripItem>().Skip(1).ToList();
                    Assert.True(windows.Count >= 2);
                    foreach (var item in windows)
                    {
                        var before = Application.OpenForms.Cast<Form>().ToList();
                        item.PerformClick();
                        Ui.Pump(200);
                        var opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
                        Assert.True(opened.Count > 0, item.Text + " opened no window");
                        opened.ForEach(f => f.Close());
                    }
                }
                finally
                {
                    Form2.showMainMenu = false;
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != shell).ToList()) f.Close();
                    shell.Close();
                }
            });
        }
    }
}
