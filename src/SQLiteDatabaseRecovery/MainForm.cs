using System;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using PrinoVex.UIFramework;

namespace SQLiteDatabaseRecovery
{
    /// <summary>
    /// The main window: the object view, the quick links beside it and a menu.
    /// </summary>
    public class MainForm : Form
    {
        private SQLiteObjectView sqliteObjectView;
        private QuickLinks quickLinks;

        public MainForm()
        {
            MenuStrip l_objMenu = new MenuStrip();
            ToolStripMenuItem l_objFile = new ToolStripMenuItem("&File");
            l_objFile.DropDownItems.Add("&Open Database...", null, new EventHandler(OpenDatabase_Click));
            l_objFile.DropDownItems.Add("&Export...", null, new EventHandler(Export_Click));
            l_objFile.DropDownItems.Add("&Close Database", null, new EventHandler(CloseDatabase_Click));
            l_objFile.DropDownItems.Add(new ToolStripSeparator());
            l_objFile.DropDownItems.Add("E&xit", null, new EventHandler(Exit_Click));
            ToolStripMenuItem l_objHelp = new ToolStripMenuItem("&Help");
            l_objHelp.DropDownItems.Add("&Help", null, new EventHandler(Help_Click));
            l_objMenu.Items.Add(l_objFile);
            l_objMenu.Items.Add(l_objHelp);

            sqliteObjectView = new SQLiteObjectView();
            sqliteObjectView.Dock = DockStyle.Fill;

            quickLinks = new QuickLinks();
            quickLinks.Dock = DockStyle.Right;
            quickLinks.HeaderText = "Quick Links";
            quickLinks.FirstLink = Messages.FIRST_LINK_NAME;
            quickLinks.FirstLinkText = Messages.FIRST_LINK_TEXT;
            quickLinks.SecondLink = "Help";
            quickLinks.SecondLinkText = "Read how to recover and export a database.";
            quickLinks.ThirdLink = "Knowledge Base";
            quickLinks.ThirdLinkText = "Answers to common questions.";
            quickLinks.ForthLink = "Report an Issue";
            quickLinks.ForthLinkText = "Tell us about a problem.";
            quickLinks.FifthLink = "Online Support";
            quickLinks.FifthLinkText = "Get help from our support team.";
            quickLinks.RaiseProductLink += new QuickLinks.CallBackHandler(quickLinks_RaiseProductLink);
            quickLinks.RaiseHelp += new QuickLinks.CallBackHandler(quickLinks_RaiseHelp);

            Controls.Add(sqliteObjectView);
            Controls.Add(quickLinks);
            Controls.Add(l_objMenu);
            MainMenuStrip = l_objMenu;
            ClientSize = new System.Drawing.Size(1200, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ConfigurationManager.Title + " " + (Util.IsFullVersion() ? Messages.FULL_VERSION : Messages.DEMO_VERSION);
            ActiveControl = quickLinks;
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        }

        private void OpenDatabase()
        {
            using (OpenFileDialog l_objDialog = new OpenFileDialog())
            {
                if (l_objDialog.ShowDialog(this) == DialogResult.OK)
                {
                    sqliteObjectView.ScanDatabase(l_objDialog.FileName);
                }
            }
        }

        private bool IsDatabaseOpen()
        {
            return sqliteObjectView.m_objSQLiteEngine != null && sqliteObjectView.m_objSQLiteEngine.m_strDBFileName != null;
        }

        private void OpenDatabase_Click(object sender, EventArgs e)
        {
            OpenDatabase();
        }

        private void Export_Click(object sender, EventArgs e)
        {
            if (!IsDatabaseOpen())
            {
                Util.ShowAlert(ConfigurationManager.Title, Messages.NO_OPEN_FILE);
                return;
            }
            bool l_blnChecked = false;
            sqliteObjectView.checkSelctedNode(ref l_blnChecked);
            if (!l_blnChecked)
            {
                Util.ShowAlert(ConfigurationManager.Title, Messages.SELECT_NODE_MSG);
                return;
            }
            ExportOption l_objOption = new ExportOption();
            l_objOption.ShowDialog(this);
            if (l_objOption.m_objCancel)
            {
                return;
            }
            ExportProgress l_objProgress = new ExportProgress(sqliteObjectView, l_objOption);
            sqliteObjectView.UpdateExportProgressEvent += l_objProgress.updateProgressStatus;
            l_objProgress.ShowDialog(this);
            sqliteObjectView.UpdateExportProgressEvent -= l_objProgress.updateProgressStatus;
        }

        private void CloseDatabase_Click(object sender, EventArgs e)
        {
            if (!IsDatabaseOpen())
            {
                Util.ShowAlert(ConfigurationManager.Title, Messages.FILE_NOT_OPEN);
            }
            else if (Util.ShowAlert(ConfigurationManager.Title, Messages.CLOSE_FILE_CONFIRM, Choice.YESNO) == DialogResult.Yes)
            {
                sqliteObjectView.clearView();
            }
        }

        private void Help_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void quickLinks_RaiseProductLink(object sender, LinkEventArgs e)
        {
            OpenDatabase();
        }

        private void quickLinks_RaiseHelp(object sender, LinkEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Shows the help panes built from the Help contents that ship beside the program.
        /// </summary>
        private void ShowHelp()
        {
            Form l_objHelpForm = new Form();
            l_objHelpForm.Text = ConfigurationManager.Title;
            l_objHelpForm.ClientSize = new System.Drawing.Size(300, 520);
            CheatSheetHelp l_objHelp = new CheatSheetHelp();
            l_objHelpForm.Controls.Add(l_objHelp);
            l_objHelp.ContentsXMLPath = Path.Combine(Application.StartupPath, ConfigurationManager.HelpFile);
            l_objHelpForm.Show(this);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = Util.ShowAlert(ConfigurationManager.Title, Messages.CLOSE_CONFIRM, Choice.YESNO) != DialogResult.Yes;
        }
    }
}
