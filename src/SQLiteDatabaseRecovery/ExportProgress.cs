/*
 * Shows the progress of a database export that runs on a BackgroundWorker, started by the
 * two-argument constructor. The worker asks the SQLiteObjectView to export. Progress reports come
 * back through updateProgressStatus, which moves itself to the UI thread, advances the bar, counts
 * tables, views and triggers, and fills the report grid. The Stop button's text doubles as the run
 * state: any text other than "Close" means the export is still running, so the form refuses to
 * close and the button offers to stop. RunWorkerCompleted switches the text to "Close". The stop
 * flag is shared between the button handler and the completion handler.
 */
namespace SQLiteDatabaseRecovery
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ExportProgress : Form
    {
        /// <summary>
        /// Value of the Win32 CS_NOCLOSE class style, which disables the window's close command.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        private IContainer components;
        /// <summary>
        /// Set when the user confirms a stop. RunWorkerCompleted reads it to choose the final
        /// message and then clears it.
        /// </summary>
        private bool m_objStopExport;
        public log4net.ILog m_CLogFile;
        /// <summary>
        /// Running counts shown in the count labels. Only non-record progress reports increment
        /// them, and nothing resets them while this form exists.
        /// </summary>
        private int m_intTblCnt;
        private int m_intTriggerCnt;
        private int m_intViewCnt;
        /// <summary>
        /// Read by DoWork: which targets are checked, the destination path, the DSN name, and the
        /// dictionary passed by ref.
        /// </summary>
        private SQLiteDatabaseRecovery.ExportOption m_objExportOption;
        private SQLiteDatabaseRecovery.SQLiteObjectView m_objSQLiteViewControl;
        private BackgroundWorker backgroundWorkerExport;
        private Button btnStop;
        private DataGridView dataGridViewExportReport;
        private DataGridViewTextBoxColumn ClmnTblName;
        private DataGridViewTextBoxColumn ClmnType;
        private DataGridViewTextBoxColumn ClmnRecordCnt;
        private GroupBox groupBoxExporting;
        private GroupBox groupBoxExportCount;
        private Label lblExportingObj;
        private Label lblExportPercent;
        private Label lblTable;
        private Label lblTableCnt;
        private Label lblTblName;
        private Label lblTrigger;
        private Label lblTriggerCnt;
        private Label lblView;
        private Label lblViewCnt;
        private Panel panel1;
        private ProgressBar progressBarExport;

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the worker and form events. The button starts with the text
        /// "Continue", which counts as the running state because only "Close" lets the form close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ExportProgress));
            this.progressBarExport = new ProgressBar();
            this.btnStop = new Button();
            this.lblExportPercent = new Label();
            this.groupBoxExporting = new GroupBox();
            this.panel1 = new Panel();
            this.dataGridViewExportReport = new DataGridView();
            this.ClmnTblName = new DataGridViewTextBoxColumn();
            this.ClmnType = new DataGridViewTextBoxColumn();
            this.ClmnRecordCnt = new DataGridViewTextBoxColumn();
            this.lblTblName = new Label();
            this.backgroundWorkerExport = new BackgroundWorker();
            this.groupBoxExportCount = new GroupBox();
            this.lblTriggerCnt = new Label();
            this.lblViewCnt = new Label();
            this.lblTableCnt = new Label();
            this.lblTrigger = new Label();
            this.lblView = new Label();
            this.lblTable = new Label();
            this.lblExportingObj = new Label();
            this.groupBoxExporting.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.dataGridViewExportReport).BeginInit();
            this.groupBoxExportCount.SuspendLayout();
            base.SuspendLayout();
            this.progressBarExport.Location = new System.Drawing.Point(13, 12);
            this.progressBarExport.Margin = new Padding(0);
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(270, 0x10);
            this.progressBarExport.TabIndex = 0;
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnStop.Location = new System.Drawing.Point(0x158, 7);
            this.btnStop.Margin = new Padding(0);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(0x53, 0x19);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Continue";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.lblExportPercent.AutoSize = true;
            this.lblExportPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblExportPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblExportPercent.Location = new System.Drawing.Point(0x12b, 13);
            this.lblExportPercent.Margin = new Padding(0);
            this.lblExportPercent.Name = "lblExportPercent";
            this.lblExportPercent.Size = new System.Drawing.Size(0x1b, 0x0d);
            this.lblExportPercent.TabIndex = 4;
            this.lblExportPercent.Text = "0.0%";
            this.groupBoxExporting.Controls.Add(this.panel1);
            this.groupBoxExporting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBoxExporting.Location = new System.Drawing.Point(9, 0x75);
            this.groupBoxExporting.Margin = new Padding(0);
            this.groupBoxExporting.Name = "groupBoxExporting";
            this.groupBoxExporting.Size = new System.Drawing.Size(0x1a2, 0xbc);
            this.groupBoxExporting.TabIndex = 5;
            this.groupBoxExporting.TabStop = false;
            this.panel1.Controls.Add(this.dataGridViewExportReport);
            this.panel1.Location = new System.Drawing.Point(6, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x193, 0x9c);
            this.panel1.TabIndex = 0;
            this.dataGridViewExportReport.AllowUserToAddRows = false;
            this.dataGridViewExportReport.AllowUserToDeleteRows = false;
            this.dataGridViewExportReport.AllowUserToResizeColumns = false;
            this.dataGridViewExportReport.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dataGridViewExportReport.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGridViewExportReport.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewExportReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExportReport.Columns.AddRange(new DataGridViewColumn[] { this.ClmnTblName, this.ClmnType, this.ClmnRecordCnt });
            this.dataGridViewExportReport.Dock = DockStyle.Fill;
            this.dataGridViewExportReport.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewExportReport.Margin = new Padding(0);
            this.dataGridViewExportReport.Name = "dataGridViewExportReport";
            this.dataGridViewExportReport.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewExportReport.RowHeadersVisible = false;
            this.dataGridViewExportReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewExportReport.Size = new System.Drawing.Size(0x193, 0x9c);
            this.dataGridViewExportReport.TabIndex = 0;
            this.ClmnTblName.HeaderText = "Name";
            this.ClmnTblName.Name = "ClmnTblName";
            this.ClmnTblName.ReadOnly = true;
            this.ClmnTblName.ToolTipText = "Name";
            this.ClmnTblName.Width = 0xc3;
            this.ClmnType.HeaderText = "Type";
            this.ClmnType.Name = "ClmnType";
            this.ClmnType.ReadOnly = true;
            this.ClmnType.Width = 80;
            this.ClmnRecordCnt.HeaderText = "Records Exported";
            this.ClmnRecordCnt.Name = "ClmnRecordCnt";
            this.ClmnRecordCnt.ReadOnly = true;
            this.ClmnRecordCnt.ToolTipText = "Records Exported";
            this.ClmnRecordCnt.Width = 0x7f;
            this.lblTblName.AutoSize = true;
            this.lblTblName.BackColor = System.Drawing.Color.Transparent;
            this.lblTblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTblName.Location = new System.Drawing.Point(8, 0x25);
            this.lblTblName.Margin = new Padding(0);
            this.lblTblName.Name = "lblTblName";
            this.lblTblName.Size = new System.Drawing.Size(0, 13);
            this.lblTblName.TabIndex = 6;
            this.backgroundWorkerExport.DoWork += new DoWorkEventHandler(this.backgroundWorkerExport_DoWork);
            this.backgroundWorkerExport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerExport_RunWorkerCompleted);
            this.groupBoxExportCount.Controls.Add(this.lblTriggerCnt);
            this.groupBoxExportCount.Controls.Add(this.lblViewCnt);
            this.groupBoxExportCount.Controls.Add(this.lblTableCnt);
            this.groupBoxExportCount.Controls.Add(this.lblTrigger);
            this.groupBoxExportCount.Controls.Add(this.lblView);
            this.groupBoxExportCount.Controls.Add(this.lblTable);
            this.groupBoxExportCount.Location = new System.Drawing.Point(9, 0x2e);
            this.groupBoxExportCount.Margin = new Padding(0);
            this.groupBoxExportCount.Name = "groupBoxExportCount";
            this.groupBoxExportCount.Padding = new Padding(0);
            this.groupBoxExportCount.Size = new System.Drawing.Size(0x1a2, 0x47);
            this.groupBoxExportCount.TabIndex = 7;
            this.groupBoxExportCount.TabStop = false;
            this.lblTriggerCnt.AutoSize = true;
            this.lblTriggerCnt.BackColor = System.Drawing.Color.Transparent;
            this.lblTriggerCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTriggerCnt.Location = new System.Drawing.Point(100, 0x2e);
            this.lblTriggerCnt.Margin = new Padding(0);
            this.lblTriggerCnt.Name = "lblTriggerCnt";
            this.lblTriggerCnt.Size = new System.Drawing.Size(13, 13);
            this.lblTriggerCnt.TabIndex = 10;
            this.lblTriggerCnt.Text = "0";
            this.lblViewCnt.AutoSize = true;
            this.lblViewCnt.BackColor = System.Drawing.Color.Transparent;
            this.lblViewCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblViewCnt.Location = new System.Drawing.Point(100, 30);
            this.lblViewCnt.Margin = new Padding(0);
            this.lblViewCnt.Name = "lblViewCnt";
            this.lblViewCnt.Size = new System.Drawing.Size(13, 13);
            this.lblViewCnt.TabIndex = 9;
            this.lblViewCnt.Text = "0";
            this.lblTableCnt.AutoSize = true;
            this.lblTableCnt.BackColor = System.Drawing.Color.Transparent;
            this.lblTableCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTableCnt.Location = new System.Drawing.Point(100, 13);
            this.lblTableCnt.Margin = new Padding(0);
            this.lblTableCnt.Name = "lblTableCnt";
            this.lblTableCnt.Size = new System.Drawing.Size(13, 13);
            this.lblTableCnt.TabIndex = 8;
            this.lblTableCnt.Text = "0";
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.BackColor = System.Drawing.Color.Transparent;
            this.lblTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTrigger.Location = new System.Drawing.Point(0x19, 0x2e);
            this.lblTrigger.Margin = new Padding(0);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(0x35, 13);
            this.lblTrigger.TabIndex = 7;
            this.lblTrigger.Text = "Triggers:";
            this.lblView.AutoSize = true;
            this.lblView.BackColor = System.Drawing.Color.Transparent;
            this.lblView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblView.Location = new System.Drawing.Point(0x25, 30);
            this.lblView.Margin = new Padding(0);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(0x29, 13);
            this.lblView.TabIndex = 6;
            this.lblView.Text = "Views:";
            this.lblTable.AutoSize = true;
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTable.Location = new System.Drawing.Point(0x21, 13);
            this.lblTable.Margin = new Padding(0);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(0x2d, 13);
            this.lblTable.TabIndex = 5;
            this.lblTable.Text = "Tables:";
            this.lblExportingObj.AutoSize = true;
            this.lblExportingObj.BackColor = System.Drawing.Color.Transparent;
            this.lblExportingObj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblExportingObj.Location = new System.Drawing.Point(12, 0x21);
            this.lblExportingObj.Margin = new Padding(0);
            this.lblExportingObj.Name = "lblExportingObj";
            this.lblExportingObj.Size = new System.Drawing.Size(0x35, 13);
            this.lblExportingObj.TabIndex = 11;
            this.lblExportingObj.Text = "Exporting";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(0x1b4, 0x135);
            base.Controls.Add(this.lblExportingObj);
            base.Controls.Add(this.groupBoxExportCount);
            base.Controls.Add(this.lblTblName);
            base.Controls.Add(this.groupBoxExporting);
            base.Controls.Add(this.lblExportPercent);
            base.Controls.Add(this.btnStop);
            base.Controls.Add(this.progressBarExport);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ExportProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new System.EventHandler(this.ExportProgress_Load);
            base.FormClosing += new FormClosingEventHandler(this.ExportProgress_FormClosing);
            this.groupBoxExporting.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.dataGridViewExportReport).EndInit();
            this.groupBoxExportCount.ResumeLayout(false);
            this.groupBoxExportCount.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Builds the form and configures log4net from the XML configuration. It starts no export
        /// and leaves the view control and options null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public ExportProgress()
        {
            this.InitializeComponent();
            this.m_CLogFile = log4net.LogManager.GetLogger("ExportProgress");
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Stores the view control and options, then starts the export straight away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public ExportProgress(SQLiteDatabaseRecovery.SQLiteObjectView p_objSQLiteViewControl, SQLiteDatabaseRecovery.ExportOption p_objExportOption)
        {
            this.InitializeComponent();
            this.m_CLogFile = log4net.LogManager.GetLogger("ExportProgress");
            this.m_objSQLiteViewControl = p_objSQLiteViewControl;
            this.m_objExportOption = p_objExportOption;
            // The export starts as soon as the form is constructed, before it is shown. The
            // handle is made first, so its progress reports reach this thread through Invoke.
            this.CreateHandle();
            this.backgroundWorkerExport.RunWorkerAsync();
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The Access export runs whenever its option is set, independent of the SQLite or
                // other-database choice below.
                if (this.m_objExportOption.m_objAccessChecked)
                {
                    // The dictionary is passed by ref, so the view control may replace the
                    // option's dictionary, and a later call sees whatever this one left.
                    this.m_objSQLiteViewControl.ExportDatabase(string.Empty, true, false, ref this.m_objExportOption.m_objDictionary, this.m_objExportOption.m_strDestinationPath);
                }
                // SQLite takes precedence: if both SQLite and another database are checked, only
                // SQLite is exported. The DSN is passed empty for file targets, and the path is
                // passed empty for the DSN target.
                if (this.m_objExportOption.m_objSqliteChecked)
                {
                    this.m_objSQLiteViewControl.ExportDatabase(string.Empty, false, true, ref this.m_objExportOption.m_objDictionary, this.m_objExportOption.m_strDestinationPath);
                }
                else if (this.m_objExportOption.m_objOtherDbChecked)
                {
                    this.m_objSQLiteViewControl.ExportDatabase(this.m_objExportOption.m_strDsnName, false, false, ref this.m_objExportOption.m_objDictionary, string.Empty);
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and passed on, so RunWorkerCompleted reports the export
                // as failed.
                this.m_CLogFile.Error(exception.Message);
                this.m_CLogFile.Error(exception.Source);
                this.m_CLogFile.Error(exception.StackTrace);
                throw;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Switching the text to Close is what lets FormClosing and btnStop_Click treat the
            // export as finished, including after a failure.
            this.btnStop.Text = "Close";
            this.progressBarExport.Value = 100;
            this.lblExportPercent.Text = "100%";
            this.lblExportingObj.Text = "";
            // A failed export shows its error. Otherwise the completion alert appears only if the
            // export was not stopped and at least one row was reported. If it was stopped with
            // rows, the cancel text is shown instead. With no rows, neither appears.
            if (e.Error != null)
            {
                this.lblExportingObj.Text = "Export failed: " + e.Error.Message;
            }
            else if (!this.m_objStopExport && (this.dataGridViewExportReport.Rows.Count > 0))
            {
                PrinoVex.Gadgets.Util.ShowAlert(ConfigurationManager.Title, "Database backup completed");
            }
            else if (this.dataGridViewExportReport.Rows.Count > 0)
            {
                this.lblExportingObj.Text = "Export Cancelled Manually !!!";
            }
            // Cleared after use, so the flag reflects only the run that just completed.
            this.m_objStopExport = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The button text is the only state test: "Close" closes the form, and any other text
            // asks the user to confirm a stop.
            if (this.btnStop.Text.Equals("Close"))
            {
                base.Close();
            }
            else if (System.Windows.Forms.DialogResult.Yes == PrinoVex.Gadgets.Util.ShowAlert(ConfigurationManager.Title, Messages.STOP_EXPORT_CONFIRM, PrinoVex.Gadgets.Choice.YESNO))
            {
                // The flag only changes the final message. Stopping the work itself is left to the
                // view control through SetStopExport, and the form stays open until the worker
                // finishes.
                this.m_objStopExport = true;
                this.m_objSQLiteViewControl.SetStopExport();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close request until RunWorkerCompleted has set the button text to
            // Close.
            if (this.btnStop.Text.Equals("Close"))
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportProgress_Load(object sender, EventArgs e)
        {
            try
            {
                // ConfigurationManager.Title supplies the caption. If reading it fails, the
                // failure is only logged and the form keeps its designer caption.
                this.Text = ConfigurationManager.Title;
            }
            catch (Exception exception)
            {
                this.m_CLogFile.Error(exception.Message);
                this.m_CLogFile.Error(exception.Source);
                this.m_CLogFile.Error(exception.StackTrace);
            }
        }

        /// <summary>
        /// Accepts progress reports from any thread and never throws, logging its errors instead. A
        /// record report (p_objIsRecord true) updates the Records Exported cell of each row whose
        /// name equals p_strName. Any other report advances the bar and type counts and appends a
        /// row. A record report that matches no row also appends one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void updateProgressStatus(int p_intPercent, string p_strType, string p_strName, bool p_objIsRecord, int p_intRecordCnt)
        {
            bool rowUpdated = false;
            // Created on every call but used only when the call must be marshalled.
            ProgressStatusDelegate method = new ProgressStatusDelegate(this.updateProgressStatus);
            try
            {
                string[] items;
                if (this.InvokeRequired)
                {
                    // Invoke blocks the caller until the UI thread has run this method with the
                    // same arguments. The return then stops this call from doing the work a second
                    // time.
                    this.Invoke(method, new object[] { p_intPercent, p_strType, p_strName, p_objIsRecord, p_intRecordCnt });
                    return;
                }
                // Built before branching, because both modes may end in the append below.
                items = new string[] { p_strName, p_strType.ToLower(), p_intRecordCnt.ToString() };
                if (p_objIsRecord)
                {
                    try
                    {
                        // There is no break, so every row with that name gets the count. If a name
                        // cell is null, the exception ends the search and is logged. rowUpdated
                        // keeps its value, so an earlier match still prevents an append.
                        for (int i = 0; i < this.dataGridViewExportReport.Rows.Count; i++)
                        {
                            if (this.dataGridViewExportReport.Rows[i].Cells[0].Value.ToString().Equals(p_strName))
                            {
                                this.dataGridViewExportReport.Rows[i].Cells[2].Value = p_intRecordCnt.ToString();
                                rowUpdated = true;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        this.m_CLogFile.Error(exception.Message);
                        this.m_CLogFile.Error(exception.Source);
                        this.m_CLogFile.Error(exception.StackTrace);
                    }
                }
                else
                {
                    // Capped at 99, so 100 or 150 both become 99 and only RunWorkerCompleted shows
                    // 100%. A negative value makes ProgressBar.Value throw. The outer catch logs
                    // it, and no labels or row are updated.
                    if (p_intPercent >= 100)
                    {
                        p_intPercent = 0x63;
                    }
                    this.progressBarExport.Value = p_intPercent;
                    this.lblExportPercent.Text = p_intPercent + "%";
                    this.lblExportingObj.Text = "Exporting " + p_strName + "...";
                    try
                    {
                        // The kind word of the type ("[ Export_Sqlite_Table ]" gives TABLE) is
                        // matched ignoring case. Any other kind changes no count but still gets a
                        // grid row.
                        string l_strKind = p_strType.ToUpper().TrimEnd(']', ' ');
                        switch (l_strKind.Substring(l_strKind.LastIndexOf('_') + 1))
                        {
                            case "TABLE":
                                this.m_intTblCnt++;
                                this.lblTableCnt.Text = this.m_intTblCnt.ToString();
                                break;
                            case "VIEW":
                                this.m_intViewCnt++;
                                this.lblViewCnt.Text = this.m_intViewCnt.ToString();
                                break;
                            case "TRIGGER":
                                this.m_intTriggerCnt++;
                                this.lblTriggerCnt.Text = this.m_intTriggerCnt.ToString();
                                break;
                        }
                    }
                    catch (Exception exception2)
                    {
                        this.m_CLogFile.Error(exception2.Message);
                        this.m_CLogFile.Error(exception2.Source);
                        this.m_CLogFile.Error(exception2.StackTrace);
                    }
                }
                // Non-record reports always arrive here with rowUpdated false, so each one adds a
                // row, even for a name already listed.
                if (!rowUpdated)
                {
                    this.dataGridViewExportReport.Rows.Add(items);
                }
            }
            catch (Exception exception3)
            {
                this.m_CLogFile.Error(exception3.Message);
                this.m_CLogFile.Error(exception3.Source);
                this.m_CLogFile.Error(exception3.StackTrace);
            }
        }

        /// <summary>
        /// Adds the CS_NOCLOSE class style, which disables the title-bar close button and the
        /// window menu's Close command. FormClosing still refuses any other close request while the
        /// export runs.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= 0x200;
                return createParams;
            }
        }

        /// <summary>
        /// Has the same signature as updateProgressStatus, so the method can pass itself to Invoke.
        /// </summary>
        public delegate void ProgressStatusDelegate(int p_intPercent, string p_strType, string p_strName, bool p_objIsRecord, int p_intRecordCnt);
    }
}
