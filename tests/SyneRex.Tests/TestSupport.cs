/*
 * Gives tests three helpers: parameterized SQL against the configured MySQL connection, one STA
 * thread that runs all window code, and the static state a finished login leaves behind. Ui.Run
 * queues each action to that thread in order, waits for it and rethrows its exception on the
 * caller. Answer and AnswerYes start WinForms timers, which tick only while the creating thread
 * pumps messages, so they are called inside a Run action before the step that opens a dialog.
 * TestSession.LogIn adds the carrier row if absent, then sets the login fields and loads the
 * tables the forms read.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SyneRex.Tests
{
    /// <summary>Plain SQL against the test database (db/schema.sql on the local MariaDB).</summary>
    public static class TestDb
    {
        static string cs => ConfigurationManager.ConnectionStrings["cnAMZ"].ConnectionString;

        public static int Exec(string sql, params object[] nameValues)
        {
            using (var conn = new MySqlConnection(cs))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                conn.Open();
                // Returns the affected row count; the connection and command are disposed when the
                // using blocks end.
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Table(string sql, params object[] nameValues)
        {
            var dt = new DataTable();
            using (var adapt = new MySqlDataAdapter(sql, cs))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    adapt.SelectCommand.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                // Fill opens and closes the connection itself, so no explicit Open is needed here.
                adapt.Fill(dt);
            }
            return dt;
        }

        public static object Scalar(string sql, params object[] nameValues)
        {
            var dt = Table(sql, nameValues);
            // Returns null only when no row comes back; a SQL NULL in the first cell arrives as
            // DBNull.Value.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }
    }

    /// <summary>
    /// Runs window code on one STA thread (Xvfb display from DISPLAY) and reaches the designer's
    /// private controls.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Shared by every test; the single consumer runs actions one at a time in arrival order.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // Background, so the process can exit while this loop waits on the queue forever.
            var t = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            // The wrapper stores the exception for the caller and always sets done, so a throwing
            // action never leaves Run waiting out the timeout.
            work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromSeconds(90)))
            {
                // A window left waiting (a modal message) would hold every later test: close them.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    try { f.BeginInvoke(new Action(f.Close)); } catch { }
                // Closing the windows may let the stuck action finish; after 10 more seconds the
                // timeout is thrown either way.
                done.Wait(TimeSpan.FromSeconds(10));
                throw new TimeoutException("UI work did not finish");
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// DoEvents pumps only the calling thread's messages, so this is useful inside a Run
        /// action.
        /// </summary>
        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Pumps until the condition holds or the time is up; returns the condition.</summary>
        public static bool PumpUntil(Func<bool> condition, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
            // The condition is checked once more after the loop, so a state reached right at the
            // deadline still returns true.
            return condition();
        }

        const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, all).GetValue(owner);

        public static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, all).Invoke(owner, args);

        /// <summary>Types the word into the next typed-command dialog and presses OK.</summary>
        public static void Answer(string word)
        {
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            // Polls every 100 ms until the dialog is visible, then stops first so the word is
            // entered only once.
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<SyneRex.UI.frmInputCommands>().FirstOrDefault();
                if (f == null || !f.Visible) return;
                t.Stop();
                Get<TextBox>(f, "txtInputCommand").Text = word;
                Click(f, "btnInputOk");
            };
            t.Start();
        }

        /// <summary>Answers the next confirmation box Yes, as the user would.</summary>
        public static void AnswerYes()
        {
            var yes = new System.Windows.Forms.Timer { Interval = 100 };
            // The access-key ampersand is removed, so "&Yes" matches; every matching button across
            // open forms is clicked in that tick.
            yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<Button>())
                .Where(b => b.Text.Replace("&", "") == "Yes").ToList().ForEach(b => { yes.Stop(); b.PerformClick(); });
            yes.Start();
        }

        /// <summary>Raises a button's Click as a user's click does.</summary>
        public static void Click(object owner, string button) => Get<Button>(owner, button).PerformClick();
    }
}

namespace SyneRex.Tests
{
    using SyneRex.BusinessLogic.companyCarrier;
    using SyneRex.DataAccess;
    using SyneRex.UI;

    /// <summary>
    /// The logged-in state a test starts from. The login's expiry and account checks stay in
    /// force in the program; a test begins behind them by setting what a finished login sets.
    /// </summary>
    public static class TestSession
    {
        public static void Carrier(string mc, string name)
        {
            // The NOT EXISTS guard makes repeated calls harmless: a second call for the same MC
            // adds nothing and keeps the first name.
            TestDb.Exec("INSERT INTO tblThisCo (MC_Number, CoName, CoEmail) SELECT @mc, @n, @e FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblThisCo WHERE MC_Number = @mc)",
                "@mc", mc, "@n", name, "@e", "office@" + mc + ".test");
        }

        public static void LogIn(string mc, string name = "Test Carrier")
        {
            Carrier(mc, name);
            frmLogin.isLoggedIn = true;
            frmLogin.mc_Number = mc;
            frmLogin.user_Level = "Admin";
            frmLogin.user_Name = "tester";
            frmELNEBEX._MC = mc;
            // The document path is the prefix with the MC number appended.
            frmELNEBEX.doc_Destination = frmELNEBEX.pre_doc_Destination + mc;
            // Folders and the company objects are set up only after the MC number and document
            // path are in place.
            company.setupFolders();
            frmELNEBEX.c = new company();
            frmELNEBEX.f = new factoringCompany();
            // Each listed table is fetched; Loads and Load_Documents are then read into frmLogin's
            // fields.
            foreach (var t in new[] { "Loads", "Load_Documents", "Factor", "Dispatchers", "Brokers", "Drivers", "Trucks", "Trailers", "Owners", "TruckMaintenance" })
                getData.getTablesFromDB(t);
            frmLogin.mLoads = getData.getTableData("Loads");
            frmLogin.mDocs = getData.getTableData("Load_Documents");
        }
    }
}
