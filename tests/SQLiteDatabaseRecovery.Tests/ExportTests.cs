using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SQLiteDatabaseRecovery.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Scans the file in a view as the main window does, then checks every object as a user
        /// does by checking the root (Mono's tree raises no AfterCheck when the scan checks the
        /// already checked root again).
        /// </summary>
        private static SQLiteObjectView ScannedView(string p_strFile)
        {
            Program.Initialize();
            SQLiteObjectView l_objView = new SQLiteObjectView();
            // Showing the form creates the view's window handles before the scan runs.
            Form l_objForm = new Form();
            l_objForm.Controls.Add(l_objView);
            l_objForm.Show();
            l_objView.ScanDatabase(p_strFile);
            TreeNode l_objRoot = Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Nodes[0];
            // Unchecking first makes the next line a real change, so AfterCheck is raised and
            // reaches every child.
            l_objRoot.Checked = false;
            l_objRoot.Checked = true;
            return l_objView;
        }

        /// <summary>
        /// Exports to a SQLite file (or an MS Access file) in the folder through the progress
        /// dialog, as the main window does once the export options are accepted. Before the dialog
        /// shows, the export runs on for a second, and the threads that add report rows are kept.
        /// </summary>
        private static void ExportThroughProgress(SQLiteObjectView p_objView, string p_strDest, bool p_blnAccess = false, List<int> p_objThreads = null)
        {
            ExportOption l_objOption = new ExportOption();
            l_objOption.m_objSqliteChecked = !p_blnAccess;
            l_objOption.m_objAccessChecked = p_blnAccess;
            l_objOption.m_strDestinationPath = p_strDest;
            // An empty mapping keeps the declared column types; the last export in
            // MappedTypesReplaceTheDeclaredOnesAndLaterExportsGetNewNames shows the declared SQL
            // surviving.
            l_objOption.m_objDictionary = NoMapping();
            ExportProgress l_objProgress = new ExportProgress(p_objView, l_objOption);
            // Unsubscribed again after the dialog closes, so a later export on the same view does
            // not update a closed dialog.
            p_objView.UpdateExportProgressEvent += l_objProgress.updateProgressStatus;
            if (p_objThreads != null)
            {
                // Records which thread adds each report row; the first test compares these with
                // the UI thread.
                Ui.Find<DataGridView>(l_objProgress, "dataGridViewExportReport").RowsAdded += (s, e) => p_objThreads.Add(Thread.CurrentThread.ManagedThreadId);
                // The second lets rows be added before ShowDialog creates the dialog's window.
                Thread.Sleep(1000);
            }
            // ShowDialog blocks until the OnForm handler closes the dialog.
            l_objProgress.ShowDialog();
            p_objView.UpdateExportProgressEvent -= l_objProgress.updateProgressStatus;
        }

        /// <summary>
        /// A new user DSN (driver SQLite3) on a new SQLite file, registered as the README's stand-in
        /// does, and where the export dialog lists it.
        /// </summary>
        private static string Dsn(string p_strTarget)
        {
            // Eight hex digits of a new GUID give each test its own DSN name.
            string l_strDsn = "RecoveryTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Five levels up from the test output folder is the repository root.
            string l_strRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            // Waiting for the script makes sure the DSN exists before the export looks for it.
            Process.Start("bash", Path.Combine(l_strRoot, "stubs", "register-dsn.sh") + " " + l_strDsn + " " + p_strTarget).WaitForExit();
            // Mono reads its registry files once per process, so the key is written here too.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources").SetValue(l_strDsn, "SQLite3");
            return l_strDsn;
        }

        private static string Query(string p_strFile, string p_strSql)
        {
            using (SQLiteConnection l_objCon = new SQLiteConnection("Data Source=" + p_strFile))
            {
                l_objCon.Open();
                using (SQLiteCommand l_objCmd = new SQLiteCommand(p_strSql, l_objCon))
                {
                    // Convert.ToString turns a null or DBNull scalar into an empty string.
                    return Convert.ToString(l_objCmd.ExecuteScalar());
                }
            }
        }

        private static Dictionary<string, string> NoMapping()
        {
            return new Dictionary<string, string>();
        }

        [Fact]
        public void ExportToSQLiteWritesTheCheckedObjectsWithTheirRecords()
        {
            string l_strSource = Db.Make(Db.People + Db.Big);
            string l_strDest = Db.Folder();
            List<string> l_objReport = new List<string>();
            List<int> l_objThreads = new List<int>();
            int l_intUiThread = 0;
            Ui l_objUi = Ui.Run(() =>
            {
                l_intUiThread = Thread.CurrentThread.ManagedThreadId;
                ExportThroughProgress(ScannedView(l_strSource), l_strDest, false, l_objThreads);
            }, ui => ui.OnForm = f =>
            {
                Ui.CloseFinishedScan(f);
                // The empty-report check reads the dialog only once, and the button reads Close
                // only when the export has ended.
                if (f is ExportProgress && l_objReport.Count == 0 && Ui.Find<Button>(f, "btnStop").Text == "Close")
                {
                    foreach (DataGridViewRow l_objRow in Ui.Find<DataGridView>(f, "dataGridViewExportReport").Rows)
                    {
                        l_objReport.Add(string.Join(" ", l_objRow.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                    }
                    // Counts of exported tables, views and triggers, joined as "2/1/1".
                    l_objReport.Add(string.Join("/", new[] { "lblTableCnt", "lblViewCnt", "lblTriggerCnt" }.Select(n => Ui.Find<Label>(f, n).Text)));
                    f.Close();
                }
            });
            Assert.Contains("SQLite Database Recovery: Database backup completed", l_objUi.Alerts);
            // Each report row gives name, kind and record count; views and triggers export no
            // records.
            Assert.Equal(new[] { "people [ export_sqlite_table ] 3", "big [ export_sqlite_table ] 3000", "adults [ export_sqlite_view ] 0", "people_note [ export_sqlite_trigger ] 0", "2/1/1" }, l_objReport);
            // The dialog is updated on its own thread only, also before it shows.
            Assert.Equal(new[] { l_intUiThread }, l_objThreads.Distinct());

            string l_strExported = Path.Combine(l_strDest, "test.db");
            // Bob's note is null, so ifnull shows it as empty between the separators.
            Assert.Equal("1|Ann|34.0|first,2|Bob|17.0|,3|Cy|40.0|third", Query(l_strExported, "SELECT group_concat(id || '|' || name || '|' || age || '|' || ifnull(note, ''), ',') FROM people"));
            // 3000 distinct values, and the ids sum to 3000 * 3001 / 2 = 4501500, so no row was
            // lost or duplicated.
            Assert.Equal("3000|3000|4501500", Query(l_strExported, "SELECT count(*) || '|' || count(DISTINCT v) || '|' || sum(id) FROM big"));
            Assert.Equal("adults,people_note", Query(l_strExported, "SELECT group_concat(name) FROM (SELECT name FROM sqlite_master WHERE type IN ('view', 'trigger') ORDER BY name)"));
        }

        [Fact]
        public void ExportToDsnCreatesMappedTablesWithTheirRecords()
        {
            string l_strSource = Db.Make(Db.People + Db.Big);
            string l_strTarget = Path.Combine(Db.Folder(), "odbc.db");
            string l_strDsn = Dsn(l_strTarget);

            Dictionary<string, string> l_objMapping = null;
            string[] l_objListed = null;
            Ui.Run(() =>
            {
                SQLiteObjectView l_objView = ScannedView(l_strSource);
                using (ExportOption l_objOption = new ExportOption())
                {
                    // The option dialog's DSN list is read from the registry, so the new DSN must
                    // appear there.
                    l_objListed = Ui.Find<ComboBox>(l_objOption, "comboBxDsn").Items.Cast<string>().ToArray();
                }
                using (DataTypeMapping l_objTypes = new DataTypeMapping("SQLite3", false))
                {
                    // Accepting without changes gives the defaults for a SQLite3 target that is
                    // not Access.
                    Ui.Click(l_objTypes, "BtnOk_Click");
                    l_objMapping = l_objTypes.m_objDictionary;
                }
                // Third argument false: only the DSN is written here, no SQLite file.
                l_objView.ExportDatabase(l_strDsn, false, false, ref l_objMapping, string.Empty);
            }, ui => ui.OnForm = Ui.CloseFinishedScan);

            Assert.Contains(l_strDsn, l_objListed);
            Assert.Equal("int", l_objMapping["integer"]);
            Assert.Equal("text", l_objMapping["text"]);
            Assert.Equal("float", l_objMapping["real"]);
            // The created SQL carries the mapped types in brackets, spacing and all.
            Assert.Equal("CREATE TABLE [people] ( [id] int,   [name] text,   [age] float,   [note] text)", Query(l_strTarget, "SELECT sql FROM sqlite_master WHERE name = 'people'"));
            Assert.Equal("Ann,Bob,Cy", Query(l_strTarget, "SELECT group_concat(name) FROM people"));
            Assert.Equal("3000", Query(l_strTarget, "SELECT count(DISTINCT id) FROM big"));
        }

        [Fact]
        public void ExportToSQLiteAndDsnTogetherWritesEachRowOnceToEach()
        {
            string l_strSource = Db.Make("CREATE TABLE notes (t TEXT); INSERT INTO notes VALUES ('a'), ('b'), ('c');");
            string l_strTarget = Path.Combine(Db.Folder(), "odbc.db");
            string l_strDsn = Dsn(l_strTarget);
            string l_strDest = Db.Folder();
            Ui.Run(() =>
            {
                Dictionary<string, string> l_objMapping = NoMapping();
                // With a DSN and the third argument true, both targets are written in one export.
                ScannedView(l_strSource).ExportDatabase(l_strDsn, false, true, ref l_objMapping, l_strDest);
            }, ui => ui.OnForm = Ui.CloseFinishedScan);
            Assert.Equal("a,b,c", Query(Path.Combine(l_strDest, "test.db"), "SELECT group_concat(t) FROM notes"));
            // Three rows in each target shows no row went twice to either.
            Assert.Equal("a,b,c", Query(l_strTarget, "SELECT group_concat(t) FROM notes"));
        }

        /// <summary>
        /// Only the Access export runs: its exporter is the view's last one.
        /// </summary>
        [Fact]
        public void ExportToAccessEndsWithoutAFileWhereJetIsMissing()
        {
            string l_strSource = Db.Make(Db.People);
            string l_strDest = Db.Folder();
            string l_strAccessFile = null;
            Ui.Run(() =>
            {
                SQLiteObjectView l_objView = ScannedView(l_strSource);
                ExportThroughProgress(l_objView, l_strDest, true);
                // The private field holds the Access file path the export chose.
                l_strAccessFile = (string)Ui.Field(l_objView.m_objExportData, "m_strDSN_Name");
            }, ui => ui.OnForm = f =>
            {
                Ui.CloseFinishedScan(f);
                if (f is ExportProgress && Ui.Find<Button>(f, "btnStop").Text == "Close")
                {
                    f.Close();
                }
            });
            // The path is built with backslashes, so they are turned into slashes before
            // comparing.
            Assert.Equal(Path.Combine(l_strDest, "test.mdb"), l_strAccessFile.Replace('\\', '/'));
            // CatalogClass.Create throws, so no Access file, nor any other, is left in the folder.
            Assert.Empty(Directory.GetFiles(l_strDest));
        }

        [Fact]
        public void ExportWithoutAScannedDatabaseIsReportedAsFailed()
        {
            string l_strStatus = null;
            Ui l_objUi = Ui.Run(() =>
            {
                SQLiteObjectView l_objView = ScannedView(Db.Make(Db.People));
                // Clearing the view leaves nothing to export, which the dialog reports as a
                // failure.
                l_objView.clearView();
                ExportThroughProgress(l_objView, Db.Folder());
            }, ui => ui.OnForm = f =>
            {
                Ui.CloseFinishedScan(f);
                if (f is ExportProgress && Ui.Find<Button>(f, "btnStop").Text == "Close")
                {
                    l_strStatus = Ui.Find<Label>(f, "lblExportingObj").Text;
                    f.Close();
                }
            });
            Assert.StartsWith("Export failed: ", l_strStatus);
            Assert.DoesNotContain("SQLite Database Recovery: Database backup completed", l_objUi.Alerts);
        }

        [Fact]
        public void ExportToSQLiteKeepsDefaultsQuotedNamesAndLiterals()
        {
            string l_strSource = Db.Make(
                "CREATE TABLE 'quoted' (id INTEGER, born DATE DEFAULT '2000-01-01', n INTEGER DEFAULT -1, t TEXT DEFAULT (lower('X')));" +
                "INSERT INTO quoted (id) VALUES (1);" +
                "CREATE VIEW greeting AS SELECT 'it''s' AS t;" +
                "CREATE TRIGGER stamp AFTER INSERT ON quoted BEGIN UPDATE quoted SET t = 'new' WHERE id = NEW.id; END;");
            string l_strDest = Db.Folder();
            Ui.Run(() =>
            {
                Dictionary<string, string> l_objMapping = NoMapping();
                ScannedView(l_strSource).ExportDatabase(string.Empty, false, true, ref l_objMapping, l_strDest);
            }, ui => ui.OnForm = Ui.CloseFinishedScan);
            string l_strExported = Path.Combine(l_strDest, "test.db");
            // The defaults apply to the row that set only id; lower('X') gives x.
            Assert.Equal("1|2000-01-01|-1|x", Query(l_strExported, "SELECT id || '|' || born || '|' || n || '|' || t FROM quoted"));
            // The doubled quote in the view's literal must come through as one quote.
            Assert.Equal("it's", Query(l_strExported, "SELECT t FROM greeting"));
            // Inserting into the exported file fires the exported trigger, which sets t to new.
            Db.Sqlite3(l_strExported, "INSERT INTO quoted (id) VALUES (2);");
            Assert.Equal("new", Query(l_strExported, "SELECT t FROM quoted WHERE id = 2"));
        }

        [Fact]
        public void MappedTypesReplaceTheDeclaredOnesAndLaterExportsGetNewNames()
        {
            string l_strSource = Db.Make(Db.People + "CREATE TABLE stamps (born DATE, at TIME); INSERT INTO stamps VALUES ('2000-01-02', '10:30:00'), ('2000-01-02 10:30:00', '10:30');");
            string l_strDest = Db.Folder();
            Ui.Run(() =>
            {
                SQLiteObjectView l_objView = ScannedView(l_strSource);
                // Keys are the declared types in lower case; each value replaces that type in the
                // created SQL.
                Dictionary<string, string> l_objMapping = new Dictionary<string, string> { { "integer", "bigint" }, { "text", "varchar(255)" }, { "real", "double" }, { "date", "date" }, { "time", "time" } };
                l_objView.ExportDatabase(string.Empty, false, true, ref l_objMapping, l_strDest);
                l_objMapping = NoMapping();
                // Later exports into the same folder get numbered names instead of replacing
                // test.db.
                l_objView.ExportDatabase(string.Empty, false, true, ref l_objMapping, l_strDest);
                l_objView.ExportDatabase(string.Empty, false, true, ref l_objMapping, l_strDest);
            }, ui => ui.OnForm = Ui.CloseFinishedScan);
            string l_strExported = Path.Combine(l_strDest, "test.db");
            // The mapped CREATE TABLE has no PRIMARY KEY clause; the unmapped export below keeps
            // the declared SQL.
            Assert.Equal("CREATE TABLE [people] ( [id] bigint,   [name] varchar(255),   [age] double,   [note] varchar(255))", Query(l_strExported, "SELECT sql FROM sqlite_master WHERE name = 'people'"));
            Assert.Equal("3", Query(l_strExported, "SELECT count(*) FROM people"));
            // DATE and TIME values come through as stored text: row two gives "2000-01-02
            // 10:30:00" then "10:30".
            Assert.Equal("2000-01-02 10:30:00,2000-01-02 10:30:00 10:30", Query(l_strExported, "SELECT group_concat(born || ' ' || at) FROM stamps"));
            Assert.Equal(new[] { "test.db", "test__RECO1__.db", "test__RECO2__.db" }, Directory.GetFiles(l_strDest).Select(Path.GetFileName).OrderBy(n => n));
            Assert.StartsWith("CREATE TABLE people (id INTEGER PRIMARY KEY", Query(Path.Combine(l_strDest, "test__RECO2__.db"), "SELECT sql FROM sqlite_master WHERE name = 'people'"));
        }

        [Fact]
        public void StopAsksAndCancelsTheExport()
        {
            string l_strSource = Db.Make(Db.Big);
            string l_strDest = Db.Folder();
            string l_strStatus = null;
            bool l_blnStopped = false;
            Ui l_objUi = Ui.Run(() =>
            {
                ExportThroughProgress(ScannedView(l_strSource), l_strDest);
            }, ui => ui.OnForm = f =>
            {
                Ui.CloseFinishedScan(f);
                if (f is ExportProgress)
                {
                    Button l_objStop = Ui.Find<Button>(f, "btnStop");
                    if (l_objStop.Text == "Close")
                    {
                        l_strStatus = Ui.Find<Label>(f, "lblExportingObj").Text;
                        Ui.Click(f, "btnStop_Click");
                    }
                    else if (!l_blnStopped && Ui.Find<DataGridView>(f, "dataGridViewExportReport").Rows.Count > 0)
                    {
                        l_blnStopped = true;
                        // The flag keeps this to a single stop; the click is deferred out of this
                        // handler.
                        Ui.Later(f, () => Ui.Click(f, "btnStop_Click"));
                    }
                }
            });
            // Stop asks for confirmation before it cancels.
            Assert.Equal("SQLite Database Recovery: " + Messages.STOP_EXPORT_CONFIRM, l_objUi.Alerts.Last());
            Assert.Equal("Export Cancelled Manually !!!", l_strStatus);
            // Big has 3000 rows, so fewer shows the export ended early.
            Assert.True(int.Parse(Query(Path.Combine(l_strDest, "test.db"), "SELECT count(*) FROM big")) < 3000);
        }

        [Theory]
        [InlineData("SQLite3", true, "memo")]
        [InlineData("PostgreSQL Unicode", false, "memo")]
        [InlineData("SQL Server", false, "text")]
        public void TypeMappingDefaultsFollowTheTarget(string p_strDriver, bool p_blnAccess, string p_strTextType)
        {
            Dictionary<string, string> l_objMapping = null;
            Ui.Run(() =>
            {
                using (DataTypeMapping l_objTypes = new DataTypeMapping(p_strDriver, p_blnAccess))
                {
                    Ui.Click(l_objTypes, "BtnOk_Click");
                    l_objMapping = l_objTypes.m_objDictionary;
                }
            });
            // The keys are the SQLite type list in the same order.
            Assert.Equal(ConfigurationManager.SQLiteDataType.Cast<string>(), l_objMapping.Keys);
            // Text maps to memo for SQLite3 with Access and for PostgreSQL too, but to text for
            // SQL Server.
            Assert.Equal(p_strTextType, l_objMapping["text"]);
        }
    }
}
