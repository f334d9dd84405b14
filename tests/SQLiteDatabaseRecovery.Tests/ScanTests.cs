using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine;
using Xunit;

namespace SQLiteDatabaseRecovery.Tests
{
    public class ScanTests
    {
        private static SqliteEngine Scan(string p_strFile)
        {
            SqliteEngine l_objEngine = new SqliteEngine();
            l_objEngine.ScanDatabaseFile(p_strFile);
            return l_objEngine;
        }

        private static SQLiteTable Table(SqliteEngine p_objEngine, string p_strName)
        {
            // Single throws if the table is missing or listed twice.
            return p_objEngine.SQLiteTableList.Cast<SQLiteTable>().Single(t => t.TableName == p_strName);
        }

        private static List<string> Column(DataTable p_objTable, int p_intColumn)
        {
            // Every cell is read back as a string; SQL NULL comes back as the text "NULL".
            return p_objTable.Rows.Cast<DataRow>().Select(r => (string)r[p_intColumn]).ToList();
        }

        [Fact]
        public void OpenedFileIsScannedListedAndItsRecordsShown()
        {
            string l_strFile = Db.Make(Db.People);
            Dictionary<string, string> l_objCounts = new Dictionary<string, string>();
            Ui l_objUi = Ui.Run(() =>
            {
                Program.Initialize();
                using (Form l_objForm = new Form())
                {
                    SQLiteObjectView l_objView = new SQLiteObjectView();
                    l_objForm.Controls.Add(l_objView);
                    l_objForm.Show();
                    l_objView.ScanDatabase(l_strFile);

                    TreeNode l_objRoot = Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Nodes[0];
                    // The root shows the file name only, not its folder.
                    Assert.Equal("test.db", l_objRoot.Text);
                    // Under a table, Nodes[0] holds its columns and Nodes[1] its indexes.
                    TreeNode l_objPeople = l_objRoot.Nodes[0].Nodes[0];
                    Assert.Equal("people", l_objPeople.Text);
                    Assert.Equal(new[] { "id(INTEGER)", "name(TEXT)", "age(REAL)", "note(TEXT)" }, l_objPeople.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("people_name", l_objPeople.Nodes[1].Nodes[0].Text);

                    Panel l_objRight = Ui.Find<Panel>(l_objView, "pnlRight");
                    l_objPeople.TreeView.SelectedNode = l_objPeople;
                    // Records appear only after the selection is handled, so the queue is pumped
                    // until the paging grid is there.
                    Ui.PumpUntil(() => l_objRight.Controls.Count > 0 && l_objRight.Controls[0] is PagingControl);
                    DataTable l_objRows = (DataTable)((PagingControl)l_objRight.Controls[0]).DataGrid.DataSource;
                    Assert.Equal(new[] { "1", "2", "3" }, Column(l_objRows, 0));
                    Assert.Equal(new[] { "first", "NULL", "third" }, Column(l_objRows, 3));

                    // Waits for the tree to be enabled again before changing the selection.
                    Ui.PumpUntil(() => Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Enabled);
                    l_objPeople.TreeView.SelectedNode = l_objRoot.Nodes[1].Nodes[0];
                    Ui.PumpUntil(() => l_objRight.Controls.Count > 0 && l_objRight.Controls[0] is RichTextBox);
                    Assert.Equal("CREATE VIEW adults AS SELECT * FROM people WHERE age >= 18", l_objRight.Controls[0].Text);

                    Ui.PumpUntil(() => Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Enabled);
                    l_objPeople.TreeView.SelectedNode = l_objRoot.Nodes[2].Nodes[0];
                    Ui.PumpUntil(() => l_objRight.Controls.Count > 0 && l_objRight.Controls[0].Text.StartsWith("CREATE TRIGGER people_note"));
                }
            }, ui => ui.OnForm = f =>
            {
                // The stop button reads "OK" once the scan has finished; the counts are taken
                // then, before the dialog is closed.
                if (f is ScanProgress && Ui.Find<Button>(f, "btnStop").Text == "OK")
                {
                    foreach (string l_strLabel in new[] { "lblTablecnt", "lblViewcnt", "lblTriggersCnt" })
                    {
                        l_objCounts[l_strLabel] = Ui.Find<Label>(f, l_strLabel).Text;
                    }
                    f.Close();
                }
            });
            Assert.Equal(new[] { "SQLite Database Recovery: Scanning completed successfully." }, l_objUi.Alerts);
            // One table, one view and one trigger. The index is not among these counts.
            Assert.Equal(new[] { "1", "1", "1" }, l_objCounts.Values);
        }

        [Fact]
        public void InteriorPagesAreFollowedAndEveryRowReadOnce()
        {
            SqliteEngine l_objEngine = Scan(Db.Make(Db.Big));
            SQLiteTable l_objBig = Table(l_objEngine, "big");
            // 3000 rows do not fit on one leaf page, so the table must be reached through an
            // interior page.
            Assert.True(l_objBig.DataPageNumberList.Count > 1);
            DataTable l_objRows = l_objEngine.readTblRecords(l_objBig, false);

            List<string> l_objSeen = new List<string>();
            Ui.Run(() =>
            {
                // 50 rows per grid page gives 3000 / 50 = 60 pages.
                PagingControl l_objPaging = new PagingControl(l_objRows, 50);
                Button l_objNext = Ui.Find<Button>(l_objPaging, "btnNext");
                while (true)
                {
                    l_objSeen.AddRange(Column((DataTable)l_objPaging.DataGrid.DataSource, 0));
                    if (!l_objNext.Enabled)
                    {
                        break;
                    }
                    l_objNext.PerformClick();
                }
                Assert.Equal("Page 60 of 60", Ui.Find<Label>(l_objPaging, "lblPage").Text);
            });
            // Ids 1 to 3000 in order, so no row is skipped or read twice across leaf pages.
            Assert.Equal(Enumerable.Range(1, 3000).Select(i => i.ToString()), l_objSeen);

            // With 65536-byte pages the cells of an interior page lie above offset 32767.
            l_objEngine = Scan(Db.Make("PRAGMA page_size = 65536;" + Db.Big.Replace("'row' || x", "printf('%.100c', 'r') || x")));
            // Passes only if cell offsets above 32767 are read as unsigned.
            Assert.Equal(3000, l_objEngine.readTblRecords(Table(l_objEngine, "big"), false).Rows.Count);
        }

        /// <summary>
        /// The file is held open by another reader that lets nobody write to it.
        /// </summary>
        [Fact]
        public void OverflowPagesGiveTheWholeValue()
        {
            // 10001 characters do not fit on one page, so the value runs onto overflow pages. The
            // trailing 'z' shows the last overflow page was read; NULL and 'tail' show the columns
            // after it were found.
            string l_strFile = Db.Make("CREATE TABLE longt (id INTEGER PRIMARY KEY, t TEXT, n TEXT, u TEXT); INSERT INTO longt VALUES (1, printf('%.*c', 10000, 'a') || 'z', NULL, 'tail');");
            SqliteEngine l_objEngine = Scan(l_strFile);
            SQLiteTable l_objTable = Table(l_objEngine, "longt");
            ArrayList l_objExported = null;
            // With export on, rows go to this event rather than to the returned table. There is
            // only one row, so the last call is the one kept.
            l_objEngine.InsertRecordEvent += (t, data) => l_objExported = data;
            // Reading must succeed while another handle allows only shared reading.
            using (new FileStream(l_strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                l_objEngine.readTblRecords(l_objTable, true);
            }
            // Exported text is quoted; NULL is written bare.
            Assert.Equal("\"" + new string('a', 10000) + "z\"", l_objExported[1]);
            Assert.Equal(new object[] { "NULL", "\"tail\"" }, new[] { l_objExported[2], l_objExported[3] });
            // For display the same value is cut to its first 4096 characters.
            Assert.Equal(new string('a', 4096), l_objEngine.readTblRecords(l_objTable, false).Rows[0][1]);
        }

        [Fact]
        public void NegativeIntegersKeepTheirSign()
        {
            // One-byte, three-byte and six-byte integers.
            SqliteEngine l_objEngine = Scan(Db.Make("CREATE TABLE nums (a INTEGER, b INTEGER, c INTEGER); INSERT INTO nums VALUES (-5, -100000, -10000000000), (5, 100000, 10000000000);"));
            DataTable l_objRows = l_objEngine.readTblRecords(Table(l_objEngine, "nums"), false);
            // Negative values must be sign-extended from each stored width.
            Assert.Equal(new object[] { "-5", "-100000", "-10000000000" }, l_objRows.Rows[0].ItemArray);
            Assert.Equal(new object[] { "5", "100000", "10000000000" }, l_objRows.Rows[1].ItemArray);
        }

        [Fact]
        public void QuotedSchemaAndUtf16TextAreRead()
        {
            SqliteEngine l_objEngine = Scan(Db.Make("CREATE TABLE \"orders\" (\"id\" INTEGER, \"item\" VARCHAR(20), \"qty\" INT); INSERT INTO orders VALUES (7, 'pen', 2), (8, 'ink', 5);"));
            SQLiteTable l_objOrders = Table(l_objEngine, "orders");
            // Quotes are removed, VARCHAR(20) is shown without its length, and INT is listed as
            // INTEGER.
            Assert.Equal(new[] { "id(INTEGER)", "item(VARCHAR)", "qty(INTEGER)" }, l_objOrders.ClmnAndDatatypeList.Cast<string>());
            DataTable l_objRows = l_objEngine.readTblRecords(l_objOrders, false);
            Assert.Equal(new[] { "pen", "ink" }, Column(l_objRows, 1));
            Assert.Equal(new[] { "2", "5" }, Column(l_objRows, 2));

            // Text is decoded with the file's UTF-16LE encoding, including characters outside
            // Latin-1.
            l_objEngine = Scan(Db.Make("PRAGMA encoding = 'UTF-16le'; CREATE TABLE w (id INTEGER PRIMARY KEY, word TEXT); INSERT INTO w VALUES (1, 'héllo wörld'), (2, '日本語');"));
            Assert.Equal(new[] { "héllo wörld", "日本語" }, Column(l_objEngine.readTblRecords(Table(l_objEngine, "w"), false), 1));
        }

        [Fact]
        public void SchemaParserFindsKeysAndSkipsConstraints()
        {
            // A single INTEGER column named in a table-level PRIMARY KEY is a rowid alias, so the
            // NULL inserted into "a" is stored as rowid 1.
            SqliteEngine l_objEngine = Scan(Db.Make(
                "CREATE TABLE \"k\" (\"a\" INTEGER, \"b\" TEXT, CONSTRAINT pk PRIMARY KEY (\"a\")); INSERT INTO k VALUES (NULL, 'x');" +
                "CREATE TABLE u (code INTEGER PRIMARY KEY, born DATE, seen DATETIME, UNIQUE (born), CHECK (code > 0)); INSERT INTO u VALUES (42, '2000-01-01', '2000-01-01 10:00');"));
            SQLiteTable l_objQuoted = Table(l_objEngine, "k");
            Assert.Equal("a", l_objQuoted.PrimaryKey_Clmn_name);
            // The value must come from the rowid, not from the record's NULL.
            Assert.Equal("1", l_objEngine.readTblRecords(l_objQuoted, false).Rows[0][0]);

            SQLiteTable l_objPlain = Table(l_objEngine, "u");
            // UNIQUE and CHECK clauses are not columns.
            Assert.Equal(new[] { "code(INTEGER)", "born(DATE)", "seen(DATETIME)" }, l_objPlain.ClmnAndDatatypeList.Cast<string>());
            Assert.Equal("code", l_objPlain.PrimaryKey_Clmn_name);
            Assert.Equal("42", l_objEngine.readTblRecords(l_objPlain, false).Rows[0][0]);
        }

        [Fact]
        public void FileThatIsNotSQLiteIsRefused()
        {
            string l_strFile = Path.Combine(Db.Folder(), "x.db");
            // No SQLite header, so the scan must refuse the file.
            File.WriteAllText(l_strFile, "this is just a text file");
            string l_strRoot = null;
            Ui l_objUi = Ui.Run(() =>
            {
                Program.Initialize();
                SQLiteObjectView l_objView = new SQLiteObjectView();
                l_objView.ScanDatabase(l_strFile);
                l_strRoot = Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Nodes[0].Text;
                // A refused file leaves no engine and an "Error" root.
                Assert.Null(l_objView.m_objSQLiteEngine);
            });
            Assert.Equal("Error", l_strRoot);
            Assert.Equal(new[] { "SQLite Database Recovery: Choose a valid SQLite database." }, l_objUi.Alerts);
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void CancelAsksBeforeTheScanStops(DialogResult p_objAnswer)
        {
            // 400 tables keep the scan running while Close is called.
            string l_strFile = Db.Make(string.Concat(Enumerable.Range(1, 400).Select(i => "CREATE TABLE t" + i + " (a INTEGER, b TEXT);")));
            bool l_blnClosed = false, l_blnStopFlag = false;
            Ui l_objUi = Ui.Run(() =>
            {
                Program.Initialize();
                ScanProgress l_objScan = new ScanProgress(l_strFile);
                l_objScan.FormClosed += (s, e) => l_blnClosed = true;
                l_objScan.Show();
                // Closing during a scan asks STOP_SCANING_CONFIRM. Yes closes the form and sets
                // the stop flag; No keeps both unchanged.
                l_objScan.Close();
                l_blnStopFlag = l_objScan.m_objSQLiteEngine.m_objStopScanFlag;
                // With No the form is still open; Dispose removes it before later tests.
                l_objScan.Dispose();
            }, ui => ui.Answer = p_objAnswer);
            Assert.Equal("SQLite Database Recovery: " + Messages.STOP_SCANING_CONFIRM, l_objUi.Alerts[0]);
            Assert.Equal(p_objAnswer == DialogResult.Yes, l_blnClosed);
            Assert.Equal(p_objAnswer == DialogResult.Yes, l_blnStopFlag);
        }
    }
}
