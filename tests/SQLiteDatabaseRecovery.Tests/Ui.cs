using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLiteDatabaseRecovery.Tests
{
    /// <summary>
    /// Runs window code on a thread of its own and answers the dialogs it opens, the way a
    /// user would: every alert is recorded ("caption: text") and answered, other windows are
    /// handed to the test's own handler.
    /// </summary>
    internal class Ui
    {
        public readonly List<string> Alerts = new List<string>();
        /// <summary>
        /// The answer to a Yes/No alert.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Called for every other open window on each tick.
        /// </summary>
        public Action<Form> OnForm = f => { };
        private Exception m_objHandlerError;

        /// <summary>
        /// All window code runs on this one thread, as in the program.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> l_objWork = new BlockingCollection<Action>();
            Thread l_objThread = new Thread(() =>
            {
                foreach (Action l_objAction in l_objWork.GetConsumingEnumerable())
                {
                    l_objAction();
                }
            });
            l_objThread.IsBackground = true;
            l_objThread.SetApartmentState(ApartmentState.STA);
            l_objThread.Start();
            return l_objWork;
        }

        public static Ui Run(Action p_objAction, Action<Ui> p_objSetup = null)
        {
            Ui l_objUi = new Ui();
            if (p_objSetup != null)
            {
                p_objSetup(l_objUi);
            }
            Exception l_objError = null;
            ManualResetEvent l_objDone = new ManualResetEvent(false);
            Work.Add(() =>
            {
                System.Windows.Forms.Timer l_objTimer = new System.Windows.Forms.Timer();
                l_objTimer.Interval = 100;
                l_objTimer.Tick += (s, e) => l_objUi.Tick();
                l_objTimer.Start();
                try
                {
                    p_objAction();
                }
                catch (Exception ex)
                {
                    l_objError = ex;
                }
                l_objTimer.Stop();
                l_objDone.Set();
            });
            Assert.True(l_objDone.WaitOne(TimeSpan.FromMinutes(2)), "the window code did not finish; " + l_objUi.m_objHandlerError + "; open: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + " " + f.Text)) + "; alerts: " + string.Join(", ", l_objUi.Alerts));
            if (l_objError != null || l_objUi.m_objHandlerError != null)
            {
                throw new Exception("window code failed", l_objError ?? l_objUi.m_objHandlerError);
            }
            return l_objUi;
        }

        /// <summary>
        /// Answers the open alerts first; other windows are handled only when no alert is open,
        /// since the alert holds them until it is answered.
        /// </summary>
        private void Tick()
        {
            List<Form> l_objForms = new List<Form>(OpenForms());
            List<Form> l_objAlerts = l_objForms.Where(f => f.GetType().Name == "MessageBoxForm").ToList();
            foreach (Form l_objForm in l_objAlerts)
            {
                string l_strText = (string)l_objForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_objForm);
                Alerts.Add(l_objForm.Text + ": " + l_strText);
                MessageBoxButtons l_objButtons = (MessageBoxButtons)l_objForm.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_objForm);
                l_objForm.DialogResult = l_objButtons == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
            }
            if (l_objAlerts.Count > 0)
            {
                return;
            }
            foreach (Form l_objForm in l_objForms)
            {
                try
                {
                    OnForm(l_objForm);
                }
                catch (Exception ex)
                {
                    m_objHandlerError = m_objHandlerError ?? ex;
                }
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form l_objForm in Application.OpenForms)
            {
                yield return l_objForm;
            }
        }

        /// <summary>
        /// Lets the window code's queued work run, until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> p_objCondition, string p_strWhat = "the window")
        {
            Stopwatch l_objWatch = Stopwatch.StartNew();
            while (!p_objCondition())
            {
                Assert.True(l_objWatch.Elapsed < TimeSpan.FromMinutes(1), "timed out waiting for " + p_strWhat);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs a click that opens a dialog after the current tick, so the dialog is answered.
        /// </summary>
        public static void Later(Control p_objControl, Action p_objAction)
        {
            p_objControl.BeginInvoke(p_objAction);
        }

        /// <summary>
        /// Closes the scan dialog once its scan is complete, as the user presses its OK.
        /// </summary>
        public static void CloseFinishedScan(Form p_objForm)
        {
            if (p_objForm is ScanProgress && Find<Button>(p_objForm, "btnStop").Text == "OK")
            {
                p_objForm.Close();
            }
        }

        public static T Find<T>(Control p_objParent, string p_strName) where T : Control
        {
            return (T)p_objParent.Controls.Find(p_strName, true)[0];
        }

        public static object Field(object p_objOwner, string p_strName)
        {
            return p_objOwner.GetType().GetField(p_strName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(p_objOwner);
        }

        public static void Click(object p_objOwner, string p_strHandler)
        {
            p_objOwner.GetType().GetMethod(p_strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_objOwner, new object[] { p_objOwner, EventArgs.Empty });
        }
    }

    /// <summary>
    /// Makes SQLite files with the sqlite3 command in a temporary folder.
    /// </summary>
    internal static class Db
    {
        public static string Folder()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "sqlrec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            return l_strFolder;
        }

        public static string Make(string p_strSql, string p_strName = "test.db")
        {
            string l_strFile = Path.Combine(Folder(), p_strName);
            Sqlite3(l_strFile, p_strSql);
            return l_strFile;
        }

        public static string Sqlite3(string p_strFile, string p_strSql)
        {
            ProcessStartInfo l_objStart = new ProcessStartInfo("sqlite3", "\"" + p_strFile + "\"");
            l_objStart.UseShellExecute = false;
            l_objStart.RedirectStandardInput = true;
            l_objStart.RedirectStandardOutput = true;
            using (Process l_objProcess = Process.Start(l_objStart))
            {
                l_objProcess.StandardInput.Write(p_strSql);
                l_objProcess.StandardInput.Close();
                string l_strOutput = l_objProcess.StandardOutput.ReadToEnd();
                l_objProcess.WaitForExit();
                return l_strOutput.Trim();
            }
        }

        public const string People =
            "CREATE TABLE people (id INTEGER PRIMARY KEY, name TEXT, age REAL, note TEXT);" +
            "INSERT INTO people VALUES (1, 'Ann', 34.5, 'first'), (2, 'Bob', 17, NULL), (3, 'Cy', 40.25, 'third');" +
            "CREATE INDEX people_name ON people(name);" +
            "CREATE VIEW adults AS SELECT * FROM people WHERE age >= 18;" +
            "CREATE TRIGGER people_note AFTER INSERT ON people BEGIN UPDATE people SET note = 'new' WHERE id = NEW.id; END;";

        public const string Big =
            "CREATE TABLE big (id INTEGER PRIMARY KEY, v TEXT);" +
            "WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x + 1 FROM c WHERE x < 3000) INSERT INTO big SELECT x, 'row' || x FROM c;";
    }
}
