using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using PrinoVex.UIFramework;
using Xunit;

namespace SQLiteDatabaseRecovery.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Accepts the one SMTP connection the config's mail settings point at, then drops it.
        /// </summary>
        private static Task<bool> MailServer()
        {
            // The listener starts before the task is returned, so no connection can arrive before
            // it listens.
            TcpListener l_objListener = new TcpListener(IPAddress.Loopback, 2525);
            l_objListener.Start();
            return Task.Run(() =>
            {
                try
                {
                    Task<TcpClient> l_objAccept = l_objListener.AcceptTcpClientAsync();
                    // The wait is bounded at 30 seconds, so a form that never connects fails the
                    // test instead of hanging it.
                    if (!l_objAccept.Wait(TimeSpan.FromSeconds(30)))
                    {
                        return false;
                    }
                    l_objAccept.Result.Close();
                    return true;
                }
                finally
                {
                    // Stopping in finally frees the port on both paths for the next test.
                    l_objListener.Stop();
                }
            });
        }

        private static string BesideProgram(string p_strName)
        {
            // The folder of the assembly that holds Util.
            return Path.Combine(Path.GetDirectoryName(typeof(Util).Assembly.Location), p_strName);
        }

        private static void Fill(Control p_objForm, string p_strName, string p_strText)
        {
            Ui.Find<TextBox>(p_objForm, p_strName).Text = p_strText;
        }

        [Fact]
        public void SynomexActivationChecksItsFieldsAndIsRefused()
        {
            Task<bool> l_objMail = MailServer();
            Ui l_objUi = Ui.Run(() =>
            {
                SYNOMEX_FrmActivation l_objForm = new SYNOMEX_FrmActivation();
                l_objForm.ProductName.Text = "Example Product";
                l_objForm.Show();
                // Each click finds the next empty field: first the email, then the product key,
                // and the third is refused.
                Ui.Click(l_objForm, "btnActivate_Click");
                Fill(l_objForm, "txtEmailAddress", "user@example.com");
                Ui.Click(l_objForm, "btnActivate_Click");
                Fill(l_objForm, "txtProductKey", "AAAA-BBBB");
                Ui.Click(l_objForm, "btnActivate_Click");
            });
            Assert.Equal(new[]
            {
                "Product Activation: Please enter Email Address ",
                "Product Activation: Please enter Product Key ",
                "Product Activation: Product activation failed since Email Address and Product Key can not be matched "
            }, l_objUi.Alerts);
            // A refused activation writes no license.key.
            Assert.False(File.Exists(BesideProgram("license.key")));
            Assert.True(l_objMail.Result);
            Assert.False(Util.IsFullVersion());
        }

        [Fact]
        public void QuarenorActivationShowsThePolicyAndIsRefused()
        {
            Task<bool> l_objMail = MailServer();
            string l_strMachine = null, l_strPolicy = null;
            Ui l_objUi = Ui.Run(() =>
            {
                QUARENOR_UserActivation l_objForm = new QUARENOR_UserActivation();
                // Both fields are filled by the constructor, before the form shows.
                l_strMachine = Ui.Find<TextBox>(l_objForm, "txtMachineName").Text;
                l_strPolicy = Ui.Find<TextBox>(l_objForm, "txtDomainName").Text;
                l_objForm.Show();
                Fill(l_objForm, "txtEmailAddress", "user@example.com");
                Fill(l_objForm, "txtProductKey", "AAAA-BBBB");
                Fill(l_objForm, "txtUserCnt", "5");
                // The other three fields are set, so the first alert comes from the empty product
                // name alone.
                Ui.Click(l_objForm, "btnActivate_Click");
                l_objForm.ProductName.Text = "Example Product";
                Ui.Click(l_objForm, "btnActivate_Click");
            });
            Assert.Equal(Environment.MachineName, l_strMachine);
            Assert.Equal("POL-2026-0001", l_strPolicy);
            Assert.Equal(new[] { "Fill the Required Informations!: ", "Incorrect Activation Data!: " }, l_objUi.Alerts);
            // The Users setting stays empty after a refused activation.
            Assert.Equal("", System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["Users"].Value);
            Assert.True(l_objMail.Result);
        }

        [Fact]
        public void SettingsCipherRoundTrips()
        {
            // The Policy setting is stored encrypted and must decrypt to the value the activation
            // form shows.
            Assert.Equal("POL-2026-0001", Util.Decrypt(System.Configuration.ConfigurationManager.AppSettings["Policy"], true));
            Assert.Equal("12 users", Util.Decrypt(Util.EncodePasswordWithKey("12 users", true), true));
        }

        [Fact]
        public void QuickLinksWrapLongCaptionsAndRaiseTheirLinks()
        {
            string l_strLong = "Open a damaged SQLite database file and recover all tables, views and triggers.";
            int l_intProduct = 0, l_intHelp = 0;
            string l_strFirst = null, l_strShort = null;
            Ui.Run(() =>
            {
                QuickLinks l_objLinks = new QuickLinks();
                l_objLinks.RaiseProductLink += (s, e) => l_intProduct++;
                l_objLinks.RaiseHelp += (s, e) => l_intHelp++;
                l_objLinks.FirstLinkText = l_strLong;
                l_strFirst = Label(l_objLinks, "firstLinkText");
                l_objLinks.FirstLinkText = "Open a file.";
                l_strShort = Label(l_objLinks, "firstLinkText");
                // Private handlers are called through reflection with an event argument that has
                // no link.
                foreach (string l_strHandler in new[] { "firstLink_LinkClicked", "helpLink_LinkClicked", "reportIssue_LinkClicked", "onlineSupport_LinkClicked", "linkLabel1_LinkClicked" })
                {
                    typeof(QuickLinks).GetMethod(l_strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_objLinks, new object[] { l_objLinks, new LinkLabelLinkClickedEventArgs(null) });
                }
            });
            // The wrap falls at the first space from index 50: here index 51, just after "all".
            int l_intSpace = l_strLong.IndexOf(' ', 50);
            Assert.Equal(l_strLong.Substring(0, l_intSpace) + Environment.NewLine + l_strLong.Substring(l_intSpace + 1), l_strFirst);
            Assert.Equal("Open a file.", l_strShort);
            // Of the five handlers exactly one raises RaiseProductLink and exactly one raises
            // RaiseHelp.
            Assert.Equal(1, l_intProduct);
            Assert.Equal(1, l_intHelp);
        }

        private static string Label(QuickLinks p_objLinks, string p_strField)
        {
            return ((Control)typeof(QuickLinks).GetField(p_strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_objLinks)).Text;
        }

        [Fact]
        public void HelpPanesAreBuiltFromTheContents()
        {
            string[] l_objTitles = null, l_objSupport = null, l_objThree = null;
            string l_strThree = Path.Combine(Db.Folder(), "three.xml");
            // Three collapsable elements, ten high each.
            File.WriteAllText(l_strThree, "<contents>" + string.Concat(new[] { "A", "B", "C" }.Select(t => "<element><title>" + t + "</title><body>\\Help\\open.html</body><collapsable>Yes</collapsable><height>10</height></element>")) + "</contents>");
            int l_intOpenTop = 0, l_intClosedTop = 0, l_intOpenedTop = 0;
            bool l_blnApart = false;
            Ui l_objUi = Ui.Run(() =>
            {
                CheatSheetHelp l_objHelp = new CheatSheetHelp();
                // Setting ContentsXMLPath rebuilds the panes from that file.
                l_objHelp.ContentsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "contents.xml");
                CollapsablePanel[] l_objPanes = Ui.Find<Panel>(l_objHelp, "pnl_Help").Controls.Cast<CollapsablePanel>().OrderBy(p => p.Top).ToArray();
                l_objTitles = l_objPanes.Select(p => p.HeaderLabel).ToArray();
                // The first pane must end at or above the top of the second.
                l_blnApart = l_objPanes[0].Bottom <= l_objPanes[1].Top;
                l_intOpenTop = l_objPanes[1].Top;
                Ui.Click(l_objPanes[0], "pictureBox_plusMinusImage_Click");
                l_intClosedTop = l_objPanes[1].Top;
                Ui.Click(l_objPanes[0], "pictureBox_plusMinusImage_Click");
                l_intOpenedTop = l_objPanes[1].Top;
                l_objSupport = Ui.Find<Panel>(l_objHelp, "pnl_support").Controls.Cast<CollapsablePanel>().Select(p => p.HeaderLabel).ToArray();
                l_objHelp.UpdateHelpPanel("<contents><element><title>One</title><body>\\Help\\open.html</body><collapsable>No</collapsable><height>20</height></element></contents>");
                l_objHelp.ContentsXMLPath = l_strThree;
                l_objThree = Ui.Find<Panel>(l_objHelp, "pnl_Help").Controls.Cast<CollapsablePanel>().OrderBy(p => p.Top).Select(p => p.HeaderLabel).ToArray();
                // A missing file gives the single Error alert, with the file name in it.
                l_objHelp.ContentsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "missing.xml");
            });
            Assert.Equal(new[] { "Open a database", "Export the recovered objects" }, l_objTitles);
            Assert.True(l_blnApart);
            // The first pane closes to its header and opens again.
            Assert.Equal(24, l_intClosedTop);
            Assert.Equal(l_intOpenTop, l_intOpenedTop);
            Assert.Equal(new[] { "Support" }, l_objSupport);
            Assert.Equal(new[] { "A", "B", "C" }, l_objThree);
            Assert.Single(l_objUi.Alerts);
            Assert.StartsWith("Error!: ", l_objUi.Alerts[0]);
            Assert.Contains("missing.xml", l_objUi.Alerts[0]);
        }

        [Fact]
        public void AlertsReturnTheChoice()
        {
            DialogResult[] l_objResults = null;
            Ui l_objUi = Ui.Run(() =>
            {
                l_objResults = new[]
                {
                    Util.ShowAlert("Title", "Plain"),
                    Util.ShowAlert("Title", "Question", Choice.YESNO),
                    Util.ShowAlert("Failed", "Caption", "System.Windows.Forms.MessageBox.Show", Choice.OK, IconType.ERROR)
                };
            }, ui => ui.Answer = DialogResult.No);
            Assert.Equal(new[] { DialogResult.OK, DialogResult.No, DialogResult.OK }, l_objResults);
            // The third call takes its text first, so it shows as "Caption: Failed".
            Assert.Equal(new[] { "Title: Plain", "Title: Question", "Caption: Failed" }, l_objUi.Alerts);
        }

        /// <summary>
        /// The separators and replacements are hidden strings, empty here, so only empty cells
        /// can be written (a replacement of an empty text throws).
        /// </summary>
        [Fact]
        public void CsvReportWritesTheHeaderAndOneLinePerRow()
        {
            DataTable l_objTable = new DataTable();
            l_objTable.Columns.Add("a");
            l_objTable.Columns.Add("b");
            l_objTable.Rows.Add(DBNull.Value, DBNull.Value);
            l_objTable.Rows.Add(DBNull.Value, DBNull.Value);
            string l_strFile = Path.Combine(Db.Folder(), "report.csv");
            new CSVReport().CreateCSVfile(l_objTable, l_strFile, false);
            // The second call, with true, adds to the file: header plus two empty lines each time,
            // six lines in all.
            new CSVReport().CreateCSVfile(l_objTable, l_strFile, true);
            Assert.Equal(new[] { "ab", "", "", "ab", "", "" }, File.ReadAllLines(l_strFile));
        }
    }
}
