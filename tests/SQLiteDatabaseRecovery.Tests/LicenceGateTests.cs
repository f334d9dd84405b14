using System.Windows.Forms;
using Xunit;

namespace SQLiteDatabaseRecovery.Tests
{
    public class LicenceGateTests
    {
        private const string NO_LICENCE = "SQLite Database Recovery: No License Key found. Please obtain at vendor.example for 30 USD only";

        /// <summary>
        /// Clicks Export three times: with no file open, then after a scan with nothing checked,
        /// then with a table checked. Each click must add exactly one alert, in the asserted order,
        /// and the export progress window must never open.
        /// </summary>
        [Fact]
        public void ExportFromTheMainWindowStopsAtTheLicenceCheck()
        {
            string l_strFile = Db.Make(Db.People);
            bool l_blnProgressShown = false;
            int l_intOptionClicks = 0;
            Ui l_objUi = Ui.Run(() =>
            {
                Program.Initialize();
                using (MainForm l_objMain = new MainForm())
                {
                    l_objMain.Show();
                    Ui.Click(l_objMain, "Export_Click");
                    SQLiteObjectView l_objView = (SQLiteObjectView)l_objMain.Controls.Find("SQLiteObjectView", true)[0];
                    l_objView.ScanDatabase(l_strFile);
                    Ui.Click(l_objMain, "Export_Click");
                    // Root, then the Tables group, then its first table.
                    TreeNode l_objTable = Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Nodes[0].Nodes[0].Nodes[0];
                    l_objTable.Checked = true;
                    Ui.Click(l_objMain, "Export_Click");
                }
            }, ui => ui.OnForm = f =>
            {
                l_blnProgressShown |= f is ExportProgress;
                Ui.CloseFinishedScan(f);
                // Ticks come every 100 ms, so the counter makes each branch act only once. The
                // first visit picks SQLite and presses OK through Later, so the licence alert it
                // raises is answered by a following tick.
                if (f is ExportOption && l_intOptionClicks == 0)
                {
                    l_intOptionClicks++;
                    Ui.Find<RadioButton>(f, "rb_Sqllite").Checked = true;
                    Ui.Later(f, () => Ui.Find<Button>(f, "BtnOk").PerformClick());
                }
                else if (f is ExportOption && ui.Alerts.Contains(NO_LICENCE) && l_intOptionClicks == 1)
                {
                    l_intOptionClicks++;
                    Ui.Find<Button>(f, "BtnCancel").PerformClick();
                }
            });
            Assert.Equal(new[]
            {
                "SQLite Database Recovery: " + Messages.NO_OPEN_FILE,
                "SQLite Database Recovery: Scanning completed successfully.",
                "SQLite Database Recovery: " + Messages.SELECT_NODE_MSG,
                NO_LICENCE
            }, l_objUi.Alerts);
            Assert.False(l_blnProgressShown);
        }

        [Fact]
        public void ExportOptionReportsCancelledWithoutALicence()
        {
            bool l_blnCancelled = false;
            Ui.Run(() =>
            {
                using (ExportOption l_objOption = new ExportOption())
                {
                    l_objOption.Show();
                    Ui.Find<RadioButton>(l_objOption, "rb_Sqllite").Checked = true;
                    Ui.Find<Button>(l_objOption, "BtnOk").PerformClick();
                    l_objOption.Close();
                    // Read after Close, so it shows the state the dialog reports once dismissed.
                    l_blnCancelled = l_objOption.m_objCancel;
                }
            });
            Assert.True(l_blnCancelled);
        }

        [Fact]
        public void DestinationPathNeedsAFolder()
        {
            bool l_blnCancelled = false;
            Ui l_objUi = Ui.Run(() =>
            {
                Program.Initialize();
                using (DestinationPath l_objDestination = new DestinationPath())
                {
                    l_objDestination.Show();
                    // No folder was entered, so OK must raise DEST_PATH_EMPTY and leave the dialog
                    // cancelled.
                    Ui.Find<Button>(l_objDestination, "btnOk").PerformClick();
                    l_blnCancelled = l_objDestination.m_bCancel;
                }
            });
            Assert.Equal(new[] { "SQLite Database Recovery: " + Messages.DEST_PATH_EMPTY }, l_objUi.Alerts);
            Assert.True(l_blnCancelled);
        }
    }
}
