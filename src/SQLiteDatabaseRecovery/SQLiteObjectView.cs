/*
 * Shows a SQLite database file as a checkbox tree of tables, views and triggers, with a right-hand
 * panel for the selected object's rows or SQL. ScanDatabase records the path, and ScanFile
 * validates the file and runs a modal ScanProgress dialog. That dialog's SqliteEngine becomes
 * m_objSQLiteEngine, whose lists DisplayScanedObject turns into child nodes under three group
 * nodes. The group nodes are created once in the constructor. Selecting a node starts
 * backgroundWorkerProgress, whose OnClickMethod marshals back to the UI thread to fill the panel.
 * ExportDatabase collects the checked names and hands them, with the same engine, to a new
 * ExportDatabase object, relaying its progress through UpdateExportProgressEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine;
using PrinoVex.Gadgets;
using System.Configuration;
using log4net;

namespace SQLiteDatabaseRecovery
{
    /// <summary>
    /// user control to display the objects in sqlite
    /// </summary>
    public class SQLiteObjectView : System.Windows.Forms.UserControl
    {
       /// <summary>
        /// Delegate definition for update progress bar status.
        /// </summary>
        /// <param name="p_objStatus">True to show progress bar, False to hide progress bar</param>
        public delegate void UpdateProgressBarStatus(bool p_objStatus);
        /// <summary>
        /// Create a new event of type UpdateProgressBarStatus
        /// </summary>
        public event UpdateProgressBarStatus UpdateProgressStatusEvnt;

        /// <summary>
        /// OnClickMethod builds a ProgressDelegate of itself to re-invoke on the UI thread. The
        /// event declared next is not raised within this class.
        /// </summary>
        public delegate void ProgressDelegate(TreeNode p_objTreenode);
        public event ProgressDelegate ProgressDelegateEvent;

        /// <summary>
        /// ProgressStatusEvent is wired to setStatusMethod in the constructor, so raising it from
        /// any thread shows or hides the progress panel.
        /// </summary>
        public delegate void ProgressStatus(bool p_objStatus);
        public event ProgressStatus ProgressStatusEvent;

        /// <summary>
        /// setStatusMethod uses this signature to re-invoke itself through Control.Invoke.
        /// </summary>
        public delegate void StatusDelegate(bool p_objStatus);

        /// <summary>
        /// This has the same parameter list as the exporter's progress callback, so
        /// UpdateExportProgress can pass the five values through unchanged.
        /// </summary>
        public delegate void UpdateExportProgressDelegate(int p_intPercent, string p_strType, string p_strName, bool p_objIsRecord, int p_intRecordCnt);
        public event UpdateExportProgressDelegate UpdateExportProgressEvent;

        /// <summary>
        /// Holds components that need disposing with the control; imageListSQLite is created with
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker backgroundWorker_SQLiteScan;
        private System.Windows.Forms.SplitContainer splitContainerSQLite;
        private System.Windows.Forms.TreeView treeviewSQLiteObject;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.ImageList imageListSQLite;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Public, so a host can read or toggle the loading panel directly as well as through
        /// setStatusMethod.
        /// </summary>
        public System.Windows.Forms.Panel pnlProgress;
        /// <summary>
        /// Its DoWork calls OnClickMethod for the selected node, and its RunWorkerCompleted
        /// re-enables the tree and hides the loading panel.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerProgress;

        /// <summary>
        /// m_CLogFile object of ILog for log4net
        /// </summary>
        public ILog m_CLogFile;

        /// <summary>
        /// Holds the privious paginatin cntrl valie
        /// </summary>
        PagingControl f_objPageCntrl;

        /// <summary>
        /// Both combinations are compared against keyData in ProcessCmdKey, so modifier keys must
        /// match exactly; for example, Ctrl+Shift+C does not match.
        /// </summary>
        private const Keys CopyKeys = Keys.C | Keys.Control;
        private const Keys PasteKeys = Keys.V | Keys.Control;

        /// <summary>
        /// ScanDatabase sets this before calling ScanFile, which reads it; calling ScanFile alone
        /// uses whatever path was stored last.
        /// </summary>
        private string m_strFileName = null;
        /// <summary>
        /// Set to the engine produced by the scan dialog, and to null after an invalid file or
        /// clearView. Every display and export path reads its table, view, trigger and index lists.
        /// </summary>
        public SqliteEngine m_objSQLiteEngine = null;

        /// <summary>
        /// Replaced with a new exporter on every ExportDatabase call, so only the latest export's
        /// progress is relayed.
        /// </summary>
        public ExportDatabase m_objExportData = null;

        private static int count = 0;
        /// <summary>
        /// The root and group nodes are built once in treeviewDefaultNodes and never replaced;
        /// later scans only change the root's text and clear the group nodes' children.
        /// </summary>
        TreeNode m_objRootNode, m_objTableNode, m_objTriggerNode, m_objViewNode, m_objIndexNode;


        /// <summary>
        /// Used to dispose the contorl.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when called from Dispose rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the tree and panels added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLiteObjectView));
            this.backgroundWorker_SQLiteScan = new System.ComponentModel.BackgroundWorker();
            this.splitContainerSQLite = new System.Windows.Forms.SplitContainer();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.treeviewSQLiteObject = new System.Windows.Forms.TreeView();
            this.imageListSQLite = new System.Windows.Forms.ImageList(this.components);
            this.pnlRight = new System.Windows.Forms.Panel();
            this.backgroundWorkerProgress = new System.ComponentModel.BackgroundWorker();
            this.splitContainerSQLite.Panel1.SuspendLayout();
            this.splitContainerSQLite.Panel2.SuspendLayout();
            this.splitContainerSQLite.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerSQLite
            // 
            this.splitContainerSQLite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSQLite.IsSplitterFixed = true;
            this.splitContainerSQLite.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSQLite.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerSQLite.Name = "splitContainerSQLite";
            // 
            // splitContainerSQLite.Panel1
            // 
            this.splitContainerSQLite.Panel1.Controls.Add(this.pnlProgress);
            this.splitContainerSQLite.Panel1.Controls.Add(this.treeviewSQLiteObject);
            // 
            // splitContainerSQLite.Panel2
            // 
            this.splitContainerSQLite.Panel2.Controls.Add(this.pnlRight);
            this.splitContainerSQLite.Size = new System.Drawing.Size(782, 378);
            this.splitContainerSQLite.SplitterDistance = 260;
            this.splitContainerSQLite.SplitterWidth = 1;
            this.splitContainerSQLite.TabIndex = 0;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lblStatus);
            this.pnlProgress.Controls.Add(this.pictureBoxProgress);
            this.pnlProgress.Location = new System.Drawing.Point(3, 328);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(254, 47);
            this.pnlProgress.TabIndex = 0;
            this.pnlProgress.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(10, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Loading...";
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Image = global::SQLiteDatabaseRecovery.Properties.Resources.ajax_loader_141;
            this.pictureBoxProgress.Location = new System.Drawing.Point(13, 11);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(132, 16);
            this.pictureBoxProgress.TabIndex = 1;
            this.pictureBoxProgress.TabStop = false;
            // 
            // treeviewSQLiteObject
            // 
            this.treeviewSQLiteObject.AllowDrop = true;
            this.treeviewSQLiteObject.CheckBoxes = true;
            this.treeviewSQLiteObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewSQLiteObject.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeviewSQLiteObject.ImageIndex = 1;
            this.treeviewSQLiteObject.ImageList = this.imageListSQLite;
            this.treeviewSQLiteObject.Location = new System.Drawing.Point(0, 0);
            this.treeviewSQLiteObject.Margin = new System.Windows.Forms.Padding(0);
            this.treeviewSQLiteObject.Name = "treeviewSQLiteObject";
            this.treeviewSQLiteObject.SelectedImageIndex = 12;
            this.treeviewSQLiteObject.ShowNodeToolTips = true;
            this.treeviewSQLiteObject.Size = new System.Drawing.Size(260, 378);
            this.treeviewSQLiteObject.TabIndex = 3;
            this.treeviewSQLiteObject.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeviewSQLiteObject_AfterCheck);
            this.treeviewSQLiteObject.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeviewSQLiteObject_AfterSelect);
            this.treeviewSQLiteObject.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeviewSQLiteObject_BeforeSelect);
            // 
            // imageListSQLite
            // 
            this.imageListSQLite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSQLite.ImageStream")));
            this.imageListSQLite.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSQLite.Images.SetKeyName(0, "image0");
            this.imageListSQLite.Images.SetKeyName(1, "image1");
            this.imageListSQLite.Images.SetKeyName(2, "image2");
            this.imageListSQLite.Images.SetKeyName(3, "image3");
            this.imageListSQLite.Images.SetKeyName(4, "image4");
            this.imageListSQLite.Images.SetKeyName(5, "image5");
            this.imageListSQLite.Images.SetKeyName(6, "image6");
            this.imageListSQLite.Images.SetKeyName(7, "image7");
            this.imageListSQLite.Images.SetKeyName(8, "image8");
            this.imageListSQLite.Images.SetKeyName(9, "image9");
            this.imageListSQLite.Images.SetKeyName(10, "image10");
            this.imageListSQLite.Images.SetKeyName(11, "image11");
            this.imageListSQLite.Images.SetKeyName(12, "image12");
            this.imageListSQLite.Images.SetKeyName(13, "image13");
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.White;
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(0, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(521, 378);
            this.pnlRight.TabIndex = 0;
            // 
            // backgroundWorkerProgress
            // 
            this.backgroundWorkerProgress.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProgress_DoWork);
            this.backgroundWorkerProgress.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerProgress_RunWorkerCompleted);
            // 
            // SQLiteObjectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainerSQLite);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SQLiteObjectView";
            this.Size = new System.Drawing.Size(782, 378);
            this.splitContainerSQLite.Panel1.ResumeLayout(false);
            this.splitContainerSQLite.Panel2.ResumeLayout(false);
            this.splitContainerSQLite.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Constructor for SQLiteObjectView.
        /// </summary>
        public SQLiteObjectView()
        {
            // The controls must exist before anything below touches treeviewSQLiteObject or
            // pnlRight.
            InitializeComponent();
            // The logger is fetched before treeviewDefaultNodes runs, because that method writes
            // debug lines and logs errors through it.
            m_CLogFile = LogManager.GetLogger("Logger");
            // Loads log4net settings from the application configuration each time a view is
            // constructed.
            log4net.Config.XmlConfigurator.Configure();
            // This engine starts empty; a successful ScanFile replaces it with the scan dialog's
            // engine.
            m_objSQLiteEngine = new SqliteEngine();
            // Subscribing here lets any code that raises ProgressStatusEvent drive the loading
            // panel without calling setStatusMethod directly.
            ProgressStatusEvent += new ProgressStatus(setStatusMethod);

            pnlRight.Controls.Clear();
            // Builds the root and the three group nodes. Every later method dereferences these
            // fields, so they must exist before any scan or display call.
            treeviewDefaultNodes();
            // Checking the root raises AfterCheck, which copies the checked state down to the
            // group nodes.
            m_objRootNode.Checked = true;
        }

        /// <summary>
        /// Scans the given file to read objects in it.
        /// </summary>
        /// <param name="p_strFileName">FileName with fullpath</param>
        public void ScanDatabase(string p_strFileName)
        {
            // DirectoryInfo is used here only to take the last path segment; for example, a path
            // ending in "\backup\app.db" gives Name "app.db".
            DirectoryInfo objDirInfo = null;
            string strDirectoryName = null;

            try
            {
                objDirInfo = new DirectoryInfo(p_strFileName);
                strDirectoryName = objDirInfo.Name;

                // The path must be stored before ScanFile, which validates and scans m_strFileName
                // rather than taking a parameter.
                m_strFileName = p_strFileName;
                m_objRootNode.Text = strDirectoryName;

                // Empties the detail panel so a grid or SQL text from the previous file is not
                // left beside the new tree.
                pnlRight.Controls.Clear();
                
                // ScanFile leaves m_objSQLiteEngine null when the file is not valid SQLite, or
                // when clearView runs after an exception.
                ScanFile();

                // When the engine is null, the tree is left as ScanFile set it, with the group
                // nodes emptied and the root reading "Error" or "Database structure".
                if (m_objSQLiteEngine != null)
                {
                    DisplayScanedObject();
                    RemoveCheckBox();
                    m_objRootNode.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an invalid path string, is logged and the view keeps its
                // current state.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Chekc whether any node is selected for recover in the treeview
        /// </summary>
        /// <param name="p_objChecked"></param>
        public void checkSelctedNode(ref bool p_objChecked)
        {
            // Records whether a checked table was found, so the view and trigger loops are skipped
            // once one is.
            bool bcheck = false;
            try
            {
                foreach (TreeNode item in m_objTableNode.Nodes)
                {
                    if (item.Checked)
                    {
                        // The ref flag is only ever set to true, never reset, so the caller must
                        // pass false to learn whether anything is checked.
                        p_objChecked = true;
                        bcheck = true;
                        break;
                    }
                }
                if (!bcheck)
                {
                    // Only direct children of the group nodes count; columns and indexes below a
                    // table are not inspected.
                    foreach (TreeNode item in m_objViewNode.Nodes)
                    {
                        if (item.Checked)
                        {
                            p_objChecked = true;
                            break;
                        }
                    }

                    // The break in the views loop leaves only that loop, so triggers are still
                    // scanned after a checked view; the flag result is the same either way.
                    foreach (TreeNode item in m_objTriggerNode.Nodes)
                    {
                        if (item.Checked)
                        {
                            p_objChecked = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {

                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
        }
        /// <summary>
        /// Looks for the row_id node among the table nodes in the treeview
        /// </summary>
        private void RemoveCheckBox()
        {
            try
            {
                foreach (TreeNode item in m_objTableNode.Nodes)
                {
                    if (item.Text.Equals("__delreco"))
                    {
                    }
                }
            }
            catch (Exception Ex)
            {

                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
        }
        /// <summary>
        /// sets the default nodes in the tree
        /// </summary>
        private void treeviewDefaultNodes()
        {
            try
            {
                m_CLogFile.Debug("treeviewDefaultNodes - Enter");

                // The placeholder text is overwritten with the file name by ScanDatabase.
                m_objRootNode = new TreeNode("DatabaseFileName");
                m_objRootNode.NodeFont = new System.Drawing.Font("Times New Roman", 8f);
                m_objRootNode.Checked = true;
                // The root is attached to the tree before its children are added;
                // TreeNode.Nodes.Add attaches the group nodes to it afterwards.
                treeviewSQLiteObject.Nodes.Add(m_objRootNode);

                treeviewSQLiteObject.BeginUpdate();
                treeviewSQLiteObject.ExpandAll();
                treeviewSQLiteObject.EndUpdate();


                // Group nodes are matched by their text elsewhere: AfterSelect and OnClickMethod
                // compare a node's parent text against "Tables", "Views" and "Triggers", so these
                // strings must stay in step.
                m_objTableNode = new TreeNode("Tables");
                m_objTableNode.NodeFont = new System.Drawing.Font("Times New Roman", 8f);
                m_objViewNode = new TreeNode("Views");
                m_objViewNode.NodeFont = new System.Drawing.Font("Times New Roman", 8f);
                m_objTriggerNode = new TreeNode("Triggers");
                m_objTriggerNode.NodeFont = new System.Drawing.Font("Times New Roman", 8f);



                m_objTableNode.ImageIndex = 9;
                m_objViewNode.ImageIndex = 2;
                m_objTriggerNode.ImageIndex = 3;

                // Group nodes are added in a fixed order: Tables, Views, Triggers.
                m_objRootNode.Nodes.Add(m_objTableNode);
                m_objRootNode.Nodes.Add(m_objViewNode);
                m_objRootNode.Nodes.Add(m_objTriggerNode);
            }
            catch (Exception Ex)
            {

                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            m_CLogFile.Debug("treeviewDefaultNodes - Exit");
        }

        /// <summary>
        /// Scans the file and displays the total table,view and trigger in the tree
        /// </summary>
        public void ScanFile()
        {
            // The engine used for display comes from the scan dialog, not from objsqliteEngine,
            // which serves only for the validity check.
            ScanProgress objscancls = null;
            SqliteEngine objsqliteEngine = null;
            bool bsqlitedb = false;
            bool bEncrypted = false;

            try
            {
                m_CLogFile.Debug("ScanFile - Enter");

                objsqliteEngine = new SqliteEngine();
                // bEncrypted is filled through ref and is only consulted when the file is reported
                // as not valid.
                bsqlitedb = objsqliteEngine.checkForValidSQLiteDBFile(m_strFileName,ref bEncrypted);

                if (bsqlitedb)
                {
                    // ShowDialog blocks until the dialog closes. Its engine is taken before
                    // Dispose, so the scan result outlives the dialog.
                    objscancls = new ScanProgress(m_strFileName);
                    objscancls.ShowDialog();
                    m_objSQLiteEngine = objscancls.m_objSQLiteEngine;
                    objscancls.Dispose();
                }
                else
                {
                    // An invalid file leaves no objects from the previous database under the root,
                    // and the null engine makes ScanDatabase skip DisplayScanedObject.
                    m_objRootNode.Text = "Error";
                    m_objTableNode.Nodes.Clear();
                    m_objViewNode.Nodes.Clear();
                    m_objTriggerNode.Nodes.Clear();
                    m_objSQLiteEngine = null;
                    // The encrypted flag only chooses the alert text; in both cases the view stays
                    // empty.
                    if (bEncrypted)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, "This SQLite database is password protected. Kindly enter the appropriate password for authentication.");
                    }
                    else
                    {
                        Util.ShowAlert(ConfigurationManager.Title, "Choose a valid SQLite database.");
                    }
                }
            }
            catch (Exception Ex)
            {
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
                // The previous database is not shown under the new file name.
                clearView();
            }
            // Logged on both the success and the failure paths, since it sits outside the try.
            m_CLogFile.Debug("ScanFile - Exit");
        }
        /// <summary>
        /// Clear the loaded sqlite database
        /// </summary>
        public void clearView()
        {
            try
            {
                // The root gets a neutral caption rather than a file name, since no database is
                // loaded.
                m_objRootNode.Text = "Database structure";
                m_objTableNode.Nodes.Clear();
                m_objTriggerNode.Nodes.Clear();
                m_objViewNode.Nodes.Clear();
                // Controls.Clear detaches the grid or text box from the panel.
                pnlRight.Controls.Clear();
                // With the engine null, display and export calls have nothing to read until a new
                // scan succeeds.
                m_objSQLiteEngine = null;
            }
            catch (Exception Ex)
            {

                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
        }
        /// <summary>
        /// Sets the sqlite engine object and displays its objects.
        /// </summary>
        /// <param name="p_objSQLiteEngine"></param>
        private void GetSQLiteEngineObject(SqliteEngine p_objSQLiteEngine)
        {
            try
            {
                // The engine is replaced before DisplayScanedObject, which reads the field rather
                // than a parameter.
                m_objSQLiteEngine = p_objSQLiteEngine;
                DisplayScanedObject();
            }
            catch (Exception Ex)
            {

                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
        }

        /// <summary>
        /// Displays the obejct in treeview, which was scanned earlier.
        /// </summary>
        public void DisplayScanedObject()
        {
            try
            {
                // Children are cleared first, so displaying the same engine twice does not
                // duplicate nodes.
                m_objTableNode.Nodes.Clear();
                m_objViewNode.Nodes.Clear();
                m_objTriggerNode.Nodes.Clear();

                // BeginUpdate holds off repainting while many nodes are added; EndUpdate below
                // repaints once.
                treeviewSQLiteObject.BeginUpdate();

                // Each group is filled only when its list has entries; an empty list leaves that
                // group with no children.
                if (m_objSQLiteEngine.SQLiteTableList.Count > 0)
                {
                    //Tables
                    DisplayAllTables(m_objTableNode);
                }

                if (m_objSQLiteEngine.SQLiteViewList.Count > 0)
                {
                    //Views
                    DisplayAllViews(m_objViewNode);
                }

                if (m_objSQLiteEngine.SQLiteTriggerList.Count > 0)
                {
                    //Triggers
                    DisplayAllTriggers(m_objTriggerNode);
                }

                //Indexes
                if (m_objSQLiteEngine.SQLiteIndexList.Count > 0)
                {
                    // Indexes are attached under table nodes, so this must run after
                    // DisplayAllTables; with no tables shown, every index is dropped.
                    distributeIndex(m_objTableNode);
                }

                // Reached only when no exception escapes the display calls above.
                treeviewSQLiteObject.EndUpdate();
                        
                
            }
            catch (Exception Ex)
            {

                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            m_CLogFile.Debug("DisplayScanedObject - Exit");
        }
        /// <summary>
        /// Distribress the loaded indices under appropriate tables.
        /// </summary>
        /// <param name="m_objTableNode"></param>
        private void distributeIndex(TreeNode m_objTableNode)
        {
            // The parameter has the same name as the field, so the loops below walk whatever node
            // is passed in.
            m_CLogFile.Debug("distributeIndex - Enter");
            TreeNode objIndexNode = null;
            try
            {
                // Each index is placed independently; an index whose table has no node in the tree
                // is not shown anywhere.
                foreach (SQLiteIndex item in m_objSQLiteEngine.SQLiteIndexList)
                {
                    // A failure for one index, such as a null TableName throwing on Equals, is
                    // logged and the remaining indexes are still placed.
                    try
                    {
                        foreach (TreeNode ItemTreeNode in m_objTableNode.Nodes)
                        {
                            // Matching is an exact, case-sensitive comparison of the index's table
                            // name with the table node's text.
                            if (item.TableName.Equals(ItemTreeNode.Text))
                            {
                                objIndexNode = new TreeNode(item.IndexName);
                                objIndexNode.ImageIndex = 0;

                                // DisplayAllTables gives each table exactly one child named
                                // "Indexes", so the new node is added once.
                                foreach (TreeNode IndexTreeNode in ItemTreeNode.Nodes)
                                {
                                    if (IndexTreeNode.Text.Equals("Indexes"))
                                    {
                                        IndexTreeNode.Nodes.Add(objIndexNode);
                                    }
                                }
                                // Stops at the first table node with a matching name; a second
                                // table of the same name gets no copy of the index.
                                break;
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        m_CLogFile.Error(Ex.Message);
                        m_CLogFile.Error(Ex.Source);
                        m_CLogFile.Error(Ex.StackTrace);
                    }
                }

                

            }
            catch (Exception Ex)
            {
                // The outer handler catches failures in reading the index list itself, for example
                // a null engine.
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            m_CLogFile.Debug("distributeIndex - Exit");
        }

        /// <summary>
        /// Displays all the loaded Tables in the tree.
        /// </summary>
        /// <param name="p_objTableNode"></param>
        private void DisplayAllTables(TreeNode p_objTableNode)
        {
            m_CLogFile.Debug("DisplayAllTables - Enter");
            try
            {
                // Each iteration rebuilds these three nodes; objTableNode is first the "Columns"
                // group and is then reused for each column node.
                TreeNode objClmTableNode = null, objTableNode = null, objIndexesNode = null;
                foreach (SQLiteTable item in m_objSQLiteEngine.SQLiteTableList)
                {
                    objClmTableNode = new TreeNode(item.TableName);
                    objClmTableNode.ImageIndex = 10;
                    
                    objTableNode = new TreeNode("Columns");
                    objTableNode.ImageIndex = 7;
                    objTableNode.NodeFont = new System.Drawing.Font("Times New Roman", 8f);

                    objIndexesNode = new TreeNode("Indexes");
                    objIndexesNode.ImageIndex = 0;
                    objIndexesNode.NodeFont = new System.Drawing.Font("Times New Roman", 8f);

                    // Every table node gets the same two children in this order, so Nodes[0] is
                    // always "Columns" and Nodes[1] is always "Indexes".
                    p_objTableNode.Nodes.Add(objClmTableNode);
                    objClmTableNode.Nodes.Add(objTableNode);
                    objClmTableNode.Nodes.Add(objIndexesNode);

                    // A failure while reading one table's columns is logged, and that table keeps
                    // an empty Columns group while later tables are still added.
                    try
                    {
                        foreach (string Clmname in item.ClmnAndDatatypeList)
                        {

                            objTableNode = new TreeNode(Clmname);
                            objTableNode.ImageIndex = 5;
                            // Relies on the Columns group having been added first; each column
                            // string becomes node text as it is, including any datatype it
                            // carries.
                            objClmTableNode.Nodes[0].Nodes.Add(objTableNode);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.Source);
                        m_CLogFile.Error(ex.StackTrace);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Catches failures outside a single table's columns, such as a null engine; tables
                // already added stay in the tree.
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            m_CLogFile.Debug("DisplayAllTables - Exit");
        }
        /// <summary>
        /// Displays all the loaded Views in the tree.
        /// </summary>
        /// <param name="p_objViewNode"></param>
        private void DisplayAllViews(TreeNode p_objViewNode)
        {
            m_CLogFile.Debug("DisplayAllViews - Enter");
            TreeNode objViewsNode = null;
            try
            {
                foreach (SQLiteViews item in m_objSQLiteEngine.SQLiteViewList)
                {
                    // The view name is the node text that OnClickMethod later matches to find the
                    // view's schema.
                    objViewsNode = new TreeNode(item.viewName);
                    objViewsNode.ImageIndex = 2;
                    p_objViewNode.Nodes.Add(objViewsNode);
                }
            }
            catch (Exception Ex)
            {
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            m_CLogFile.Debug("DisplayAllViews - Exit");
        }

        /// <summary>
        /// Displays all the loaded Triggers in the tree.
        /// </summary>
        /// <param name="p_objTriggerNode"></param>
        private void DisplayAllTriggers(TreeNode p_objTriggerNode)
        {
            TreeNode objTriggerNode = null;
            try
            {
                foreach (SQLiteTrigger item in m_objSQLiteEngine.SQLiteTriggerList)
                {
                    // The trigger name is the node text that OnClickMethod later matches to find
                    // the trigger's SQL.
                    objTriggerNode = new TreeNode(item.triggerName);
                    objTriggerNode.ImageIndex = 3;
                    p_objTriggerNode.Nodes.Add(objTriggerNode);
                }
            }
            catch (Exception Ex)
            {
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
        }

        /// <summary>
        /// Event fires when a node is clicked in the tree.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeviewSQLiteObject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_CLogFile.Debug("treeviewSQLiteObject_AfterSelect - Enter");
            
            // Colours the newly selected node, and the same handler resets it to black after
            // starting the worker; BeforeSelect also resets the node about to be selected.
            treeviewSQLiteObject.SelectedNode.ForeColor= Color.DarkBlue;
            try
            {
                // The root node has no parent, so selecting it throws here; the exception is
                // caught and logged, and no worker is started.
                if (e.Node.Parent.Text.Equals("Tables"))
                {
                    // Only table selections show the loading panel and lock the tree, because
                    // reading records can take time; RunWorkerCompleted undoes both for every
                    // selection.
                    pnlProgress.Visible = true;
                    treeviewSQLiteObject.Enabled = false; 
                }
                // The node travels as the worker argument; DoWork hands it to OnClickMethod, which
                // marshals back to the UI thread.
                backgroundWorkerProgress.RunWorkerAsync(e.Node);

                treeviewSQLiteObject.SelectedNode.ForeColor = Color.Black;
            }
            catch (Exception Ex)
            {
                // RunWorkerAsync throws while a previous run is still busy; that is caught here,
                // and the selection shows nothing new.
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            m_CLogFile.Debug("treeviewSQLiteObject_AfterSelect - Exit");
        }
        /// <summary>
        /// Shows and hides the progress bar and its status.
        /// This is a thread save method.
        /// </summary>
        public void setStatusMethod(bool p_objStatus)
        {
            //For thread safety
            StatusDelegate SD = new StatusDelegate(setStatusMethod);
            Progress objProgress = new Progress();

            try
            {
                // When called off the UI thread, Invoke runs this same method synchronously on the
                // UI thread, where InvokeRequired is false and the else branch applies.
                if (this.InvokeRequired)
                {
                    this.Invoke(SD, new object[] { p_objStatus });
                }
                else
                {
                    // The panel and the tree move in opposite directions: while the panel shows,
                    // the tree is disabled so no other node can be picked.
                    pnlProgress.Visible = p_objStatus;
                    if (p_objStatus)
                    {
                        treeviewSQLiteObject.Enabled = false;
                    }
                    else
                    {
                        treeviewSQLiteObject.Enabled = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
        }

        /// <summary>
        /// Proceess the cliked object to displayt in the right window.
        /// </summary>
        /// <param name="p_objTreeNode">Clicked node onject.</param>
        public void OnClickMethod(TreeNode p_objTreeNode)
        {
            ProgressDelegate PD = new ProgressDelegate(OnClickMethod);
            RichTextBox objSqlTxtbox = null;
            try
            {
                // OnClickMethod is normally entered from backgroundWorkerProgress's DoWork on a
                // worker thread. Invoke then runs the whole body on the UI thread while the worker
                // waits, and RunWorkerCompleted follows only after it returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(PD, new object[] { p_objTreeNode });
                }
                else
                {
                    // Only direct children of the three group nodes match a case. Columns, indexes
                    // and the Columns and Indexes groups fall through and change nothing.
                    switch (p_objTreeNode.Parent.Text)
                    {
                        case "Tables":
                            try
                            {
                                // Errors from reading or showing a table are logged here, so the
                                // view and trigger cases are unaffected.
                                DispalyTblRecords(p_objTreeNode.Text);
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.Source);
                                m_CLogFile.Error(ex.StackTrace);
                            }
                            break;

                        case "Views":
                            try
                            {
                                // The view is looked up by exact name match with the node text,
                                // and the first match is shown.
                                foreach (SQLiteViews item in m_objSQLiteEngine.SQLiteViewList)
                                {
                                    if (p_objTreeNode.Text.Equals(item.viewName))
                                    {
                                        while (pnlRight.Controls.Count > 0) pnlRight.Controls[0].Dispose();
                                        // Disposing a child removes it from the panel, so the loop
                                        // above empties the collection before this Clear runs.
                                        pnlRight.Controls.Clear();
                                        objSqlTxtbox = new RichTextBox();
                                        // Because the parameter is ref, the caller's variable now
                                        // refers to the box created inside setTextbxProperties,
                                        // and the text and Add below use that box.
                                        setTextbxProperties(ref objSqlTxtbox);
                                        objSqlTxtbox.Text = item.ViewSchema;
                                        pnlRight.Controls.Add(objSqlTxtbox);
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.Source);
                                m_CLogFile.Error(ex.StackTrace);
                            }
                            break;

                        case "Triggers":
                            try
                            {
                                // Triggers follow the same lookup and display steps as views,
                                // using triggerName and triggerSchema.
                                foreach (SQLiteTrigger item in m_objSQLiteEngine.SQLiteTriggerList)
                                {
                                    if (p_objTreeNode.Text.Equals(item.triggerName))
                                    {
                                        while (pnlRight.Controls.Count > 0) pnlRight.Controls[0].Dispose();
                                        pnlRight.Controls.Clear();
                                        objSqlTxtbox = new RichTextBox();
                                        setTextbxProperties(ref objSqlTxtbox);
                                        objSqlTxtbox.Text = item.triggerSchema;
                                        pnlRight.Controls.Add(objSqlTxtbox);
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.Source);
                                m_CLogFile.Error(ex.StackTrace);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Sets the properties for the richtextbox for display.
        /// </summary>
        /// <param name="p_objtbx">Pass the old object of richtextbox.</param>
        private void setTextbxProperties(ref RichTextBox p_objtbx)
        {
            try
            {
                // The box passed in is replaced by a new one, so any settings on the caller's box
                // are not kept.
                p_objtbx = new RichTextBox();
                p_objtbx.ReadOnly = true;
                // Clears any selection length on the fresh box.
                p_objtbx.SelectionLength = 0;
                p_objtbx.Dock = DockStyle.Fill;
                p_objtbx.BackColor = Color.White;
                p_objtbx.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Displays all records in the clicked table.
        /// </summary>
        /// <param name="p_strTblName">Table Name</param>
        private void DispalyTblRecords(string p_strTblName)
        {
            m_CLogFile.Debug("DispalyTblRecords - Enter");
            DataTable objTemp = null;
            try
            {
                // Records are only read on the UI thread. On any other thread nothing is shown,
                // but the false notification at the end is still raised.
                if (!this.InvokeRequired)
                {
                    // Listeners hear true before the read and false after it, letting a host show
                    // its own busy indicator.
                    if (UpdateProgressStatusEvnt != null)
                    {
                        UpdateProgressStatusEvnt(true);
                    }

                    // Tables are found by exact, case-sensitive name match against the clicked
                    // node's text.
                    foreach (SQLiteTable item in m_objSQLiteEngine.SQLiteTableList)
                    {
                        if (item.TableName.Equals(p_strTblName))
                        {
                            while (pnlRight.Controls.Count > 0) pnlRight.Controls[0].Dispose();
                            pnlRight.Controls.Clear();
                            objTemp = new DataTable();
                            DataGridView objdgrdvw = new DataGridView();


                            try
                            {
                                //This method is used to read the record in the cliked table.
                                //mode set to false here, in order to include delted records.
                                objTemp = m_objSQLiteEngine.readTblRecords(item, false);

                                // A grid is added only when the result has at least one column. A
                                // null or column-less table leaves the right panel empty, since
                                // the old content was already disposed.
                                if (objTemp != null && objTemp.Columns != null && objTemp.Columns.Count > 0)
                                {
                                    // The paging control is kept in a field because
                                    // DataGrid_DataBindingComplete reads the grid through it.
                                    f_objPageCntrl = new PagingControl(objTemp, 50);
                                    f_objPageCntrl.DataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                                    f_objPageCntrl.DataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                                    f_objPageCntrl.DataGrid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                                    f_objPageCntrl.Dock = DockStyle.Fill;
                                    f_objPageCntrl.DataGrid.Dock = DockStyle.Fill;
                                    // Both handlers are attached to each new grid; the previous
                                    // grid was disposed with its paging control.
                                    f_objPageCntrl.DataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(DataGrid_ColumnHeaderMouseClick);
                                    f_objPageCntrl.DataGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGrid_DataBindingComplete);
                                    pnlRight.Controls.Add(f_objPageCntrl);
                                }
                                // Leaves the search once the first table with this name has been
                                // read. If the read throws, the error is logged and the loop tries
                                // a later table of the same name.
                                break;
                            }
                            catch (Exception ex)
                            {
                                // A failed read is logged and the search moves on to any later
                                // table with the same name.
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.Source);
                                m_CLogFile.Error(ex.StackTrace);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                m_CLogFile.Error(Ex.Message);
                m_CLogFile.Error(Ex.Source);
                m_CLogFile.Error(Ex.StackTrace);
            }
            // Placed after the try so the busy state is cleared on success, on a skipped call and
            // on failure alike.
            if (UpdateProgressStatusEvnt != null)
            {
                UpdateProgressStatusEvnt(false);
            }
            m_CLogFile.Debug("DispalyTblRecords - Exit");
        }

        /// <summary>
        /// Resetting the sort mode after data load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Uses the field, meaning the most recently created paging control. Every
                // completed binding sets all columns to NotSortable, so header clicks do not
                // reorder rows.
                foreach (DataGridViewColumn item in f_objPageCntrl.DataGrid.Columns)
                {
                    // Sort mode is reset after each binding because binding can regenerate columns
                    // with their default sort mode.
                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception)
            {
                //nothing to do
            }
        }
        /// <summary>
        /// Handles a click on a column header; no action is taken.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Attached to each grid's header click; the body does nothing.
            try
            {


            }
            catch (Exception)
            {
                //nothing to do
            }
        }
        /// <summary>
        /// update the selected node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeviewSQLiteObject_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Resets the colour of the node about to become selected before AfterSelect runs.
            e.Node.ForeColor = Color.Black;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
                // Ctrl+C and Ctrl+V are reported as handled here, so they never reach the tree,
                // the grid or the text boxes. Other keys go on to the base, which passes them up
                // to the form's shortcuts.
                if (keyData == CopyKeys || keyData == PasteKeys)
                {
                    return true;
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Used to set the progress status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerProgress_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. OnClickMethod marshals the UI work back with Invoke,
            // so this thread only waits for it.
            OnClickMethod((TreeNode)e.Argument);
        }

        /// <summary>
        /// Hide progress bar once thread completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerProgress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, the UI thread, so the
            // controls can be changed directly here.
            treeviewSQLiteObject.Enabled = true;
            pnlProgress.Visible = false;
        }

        /// <summary>
        /// Export the loaded database either into Access database or other SQLite database
        /// </summary>
        /// <param name="p_strDSNName">Destination Database NSN Name</param>
        /// <param name="p_objIsAccessDb">If destination database is MSAccess</param>
        /// <param name="p_objIsSqliteDb">If destination database is sqlite</param>
        /// <param name="p_objDictionary">Dictionary to store all the tables columns and its datatype</param>
        public void ExportDatabase(string p_strDSNName, bool p_objIsAccessDb, bool p_objIsSqliteDb, ref Dictionary<string, string> p_objDictionary, string p_strDestPath_AccessDb)
        {
            // Plain ArrayLists of node texts are what ExpoertDatabase receives for the selected
            // tables, views and triggers.
            ArrayList objTableList = null, objViewList = null, objTriggerList = null;
            try
            {
                // A new exporter is made per export and only its progress event is hooked, so the
                // events of an earlier exporter no longer reach UpdateExportProgress.
                m_objExportData = new ExportDatabase();
                m_objExportData.UpdateProgerssEvent += new ExportDatabase.UpdateExportProgerssDelegate(UpdateExportProgress);

                objTableList = new ArrayList();
                objViewList = new ArrayList();
                objTriggerList = new ArrayList();

                // Must run before the export call, which receives only the names collected here
                // rather than reading the tree.
                GetSelectedNode(ref objTableList, ref objViewList, ref objTriggerList);
                // The scanned engine, the destination settings and the column dictionary are
                // passed through; p_objDictionary is passed by ref, so the exporter can replace
                // the caller's dictionary.
                m_objExportData.ExpoertDatabase(m_objSQLiteEngine, p_strDSNName, p_objIsAccessDb, p_objIsSqliteDb, ref p_objDictionary, objTableList, objViewList, objTriggerList, p_strDestPath_AccessDb);
            }
            catch (Exception ex)
            {
                // Logged and passed on, so the caller does not take a failed export for a
                // finished one.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// Get the checked node from the tree to export
        /// </summary>
        /// <param name="p_objTableList">All selected Table list</param>
        /// <param name="p_objViewList">All selected Views list</param>
        /// <param name="p_objTriggerList">All selected Trigger List</param>
        private void GetSelectedNode(ref ArrayList p_objTableList, ref ArrayList p_objViewList, ref ArrayList p_objTriggerList)
        {
            // Each group is read in its own try, so a failure in one list still lets the other two
            // be collected.
            try
            {
                // Only direct children of each group are read; the checked state of columns and
                // indexes does not affect the export.
                foreach (TreeNode item in m_objTableNode.Nodes)
                {
                    if (item.Checked)
                    {
                        // Node text is the object name as listed by the engine, so the exporter
                        // receives names exactly as shown in the tree.
                        p_objTableList.Add(item.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            try
            {
                foreach (TreeNode item in m_objViewNode.Nodes)
                {
                    if (item.Checked)
                    {
                        p_objViewList.Add(item.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            try
            {
                foreach (TreeNode item in m_objTriggerNode.Nodes)
                {
                    if (item.Checked)
                    {
                        p_objTriggerList.Add(item.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Relays the exporter's progress to this control's subscribers on the same thread that
        /// raised it; no Invoke is done here.
        /// </summary>
        private void UpdateExportProgress(int p_intPercent, string p_strType, string p_strName, bool p_objIsRecord, int p_intRecordCnt)
        {
            try
            {
                // The null check skips the call when no host has subscribed; the event is passed
                // the exporter's values unchanged.
                if (UpdateExportProgressEvent != null)
                {
                    UpdateExportProgressEvent(p_intPercent, p_strType, p_strName, p_objIsRecord, p_intRecordCnt);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by a subscriber is logged here, so it does not propagate
                // back into the exporter.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Requests that an export stop by setting a flag on SqliteEngine.
        /// </summary>
        public void SetStopExport()
        {
            // The flag is static, so it is set on the SqliteEngine type rather than on
            // m_objSQLiteEngine or any one instance.
            SqliteEngine.m_objStopExport = true;
            while (!SqliteEngine.m_objStopExport)
            {
                System.Threading.Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Keeps a checked node's subtree in step with it; parents are not updated when a child
        /// changes.
        /// </summary>
        private void treeviewSQLiteObject_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Setting a child's Checked raises AfterCheck for that child, so the state
                // cascades through every descendant; for example, checking the root checks every
                // group, table, column and index node below it.
                foreach (TreeNode node in e.Node.Nodes)
                {
                    // The branch is chosen by the parent's new state; checking and unchecking are
                    // both copied down.
                    if (e.Node.Checked)
                    {
                        node.Checked = true;
                    }
                    else
                    {
                        node.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the remaining children with their old checked
                // state.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }
    }
}
