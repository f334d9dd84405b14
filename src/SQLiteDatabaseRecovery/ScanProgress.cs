/*
 * Scans one SQLite database file on a BackgroundWorker and shows the scan's progress and running
 * counts of tables, views and triggers. The constructor starts the scan at once. The engine's
 * progress event flows into updateProgressBar, which Invokes back onto the UI thread. When the
 * worker finishes, the completion handler marks the form done and passes the engine to
 * getObjectEvent subscribers. The Cancel button's text, "Cancel" or "OK", also serves as the
 * running/finished state that the closing handler checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using log4net;
using TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine;
using System.IO;

namespace SQLiteDatabaseRecovery
{
    public partial class ScanProgress : Form
    {
        #region ================================================= Constant Declaration ==========================

        private const int MAX_PERSENT = 100;
        /// <summary>
        /// Win32 CS_NOCLOSE class style, ORed into CreateParams so the title-bar close button is
        /// disabled.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        #endregion

        #region ================================================= Variable Deceleration =========================

        public ILog m_CLogFile = null;
        string m_strFileName = null;

        public SqliteEngine m_objSQLiteEngine = null;
        private int m_intTableCnt = 0;
        private int m_intViewCnt = 0;
        private int m_intTriggerCnt = 0;
        private FileInfo m_fileInfo = null;
        /// <summary>
        /// Set only when the user confirms stopping in the closing handler; it suppresses the
        /// completion alert and is reset once the worker finishes.
        /// </summary>
        private bool m_objStop = false;

        #endregion

        #region ================================================= Event Handling  ===============================

        /// <summary>
        /// Raised on the UI thread once per finished worker run, with the engine that did the scan.
        /// </summary>
        public event getObjectDelegate getObjectEvent = null;

        #endregion

        #region ================================================= Delegate       ===============================

        /// <summary>
        /// Matches updateProgressBar's signature so that the method can Invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void UpdateprogressDelegate(int p_intPersent, string p_strObjectType);
        public delegate void getObjectDelegate(SqliteEngine p_objSQLiteEngine);

        #endregion

        #region ================================================= Constructor    ================================

        public ScanProgress(string p_strFileName)
        {
            InitializeComponent();

            m_strFileName = p_strFileName;
            m_objSQLiteEngine = new SqliteEngine();

            // The configuration is read here so that ConfigurationManager.Title is ready for the
            // Load handler and the alerts.
            ConfigurationManager.ReadConfigFile();

            m_objSQLiteEngine.UpdateProgerssEvent += new SqliteEngine.UpdateProgerssDelegate(updateProgressBar);

            Initialize();

            // The logger must be set before RunWorkerAsync below, because DoWork logs at once;
            // Initialize runs earlier and swallows its own errors without logging.
            m_CLogFile = LogManager.GetLogger(this.GetType());
            log4net.Config.XmlConfigurator.Configure();

            // The scan starts from the constructor, before the form is shown. The handle is made
            // first, so progress updates reach this thread through Invoke.
            this.CreateHandle();
            if (!backgroundWorkerScan.IsBusy)
            {
                backgroundWorkerScan.RunWorkerAsync();
            }
        }

        #endregion

        #region ================================================= Initialization - Form Load 

        /// <summary>
        /// Resets the counters and labels for a new scan; a bad path that makes FileInfo throw
        /// leaves the file-name label at its designer text.
        /// </summary>
        private void Initialize()
        {
            try
            {
                lblPersent.Text = 0 + " %";
                m_intTableCnt = 0;
                m_intViewCnt = 0;
                m_intTriggerCnt = 0;

                m_fileInfo = new FileInfo(m_strFileName);
                lblDbFileName.Text = m_fileInfo.Name;
                lblScanning.Text = "Scanning...";
                btnStop.Text = "Cancel";
            }
            catch (Exception) { }
        }

        private void ScanProgress_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = ConfigurationManager.Title;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        #endregion

        #region ================================================= Background Worker Events

        /// <summary>
        /// Runs on the worker thread. Any exception from the scan is logged rather than rethrown,
        /// so RunWorkerCompleted sees a normal completion even after a failed scan.
        /// </summary>
        private void backgroundWorkerScan_DoWork(object sender, DoWorkEventArgs e)
        {
            m_CLogFile.Debug("** STARTED backgroundWorkerScan_DoWork **");

            try
            {
                m_objSQLiteEngine.ScanDatabaseFile(m_strFileName);
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }

            m_CLogFile.Debug("** COMPLETED backgroundWorkerScan_DoWork **");
        }

        /// <summary>
        /// Runs on the UI thread. It forces the display to 100 % and sets the button to "OK", which
        /// tells the closing handler that no confirmation is needed any more.
        /// </summary>
        private void backgroundWorkerScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_CLogFile.Debug("** STARTED backgroundWorkerScan_RunWorkerCompleted **");

            try
            {
                progressBarScan.Value = MAX_PERSENT;
                lblPersent.Text = MAX_PERSENT + " %";
                btnStop.Text = "OK";
                lblScanning.Text = "Scan Completed";

                // A user-confirmed stop skips the "scan complete" alert, but subscribers still
                // receive the engine.
                if (!m_objStop)
                {
                    Util.ShowAlert(ConfigurationManager.Title, Messages.SCAN_COMPLETE);
                }

                m_objStop = false;

                if (getObjectEvent != null)
                {
                    getObjectEvent(m_objSQLiteEngine);
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }

            m_CLogFile.Debug("** COMPLETED backgroundWorkerScan_RunWorkerCompleted **");
        }

        #endregion

        #region ================================================= Update Progress ===============================
        /// <summary>
        /// Called from the engine on the worker thread; the first branch re-enters this method on
        /// the UI thread through Invoke. For example, (45, "view") sets the bar to 45, shows "45 %"
        /// and raises the view count by one.
        /// </summary>
        private void updateProgressBar(int p_intPersent, string p_strObjectType)
        {
            UpdateprogressDelegate del = new UpdateprogressDelegate(updateProgressBar);

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(del, new object[] { p_intPersent, p_strObjectType });
                }
                else if (p_intPersent <= MAX_PERSENT)
                {
                    // A negative percent makes ProgressBar.Value throw
                    // ArgumentOutOfRangeException, which the outer catch logs.
                    progressBarScan.Value = p_intPersent;
                    lblPersent.Text = p_intPersent + " %";

                    try
                    {

                        // Matching ignores case; other types only move the bar. A null type throws
                        // NullReferenceException here, which the inner catch logs, and the 100 %
                        // check below still runs.
                        switch (p_strObjectType.ToUpper())
                        {
                            case "TABLE":

                                m_intTableCnt++;
                                lblTablecnt.Text = m_intTableCnt.ToString();
                                break;

                            case "VIEW":

                                m_intViewCnt++;
                                lblViewcnt.Text = m_intViewCnt.ToString();
                                break;

                            case "TRIGGER":

                                m_intTriggerCnt++;
                                lblTriggersCnt.Text = m_intTriggerCnt.ToString();
                                break;

                            default:

                                break;
                        }
                    }
                    catch(Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.Source);
                        m_CLogFile.Error(ex.StackTrace);
                    }

                    // Reaching exactly 100 marks the scan as done before the worker completes, so
                    // closing the form from then on needs no confirmation.
                    if (p_intPersent == MAX_PERSENT)
                    {
                        lblScanning.Text = "Scan complete";
                        btnStop.Text = "OK";
                    }
                }
                else
                {
                    // Any value above 100 is clamped to the bar's maximum and labelled as
                    // incomplete, and the counts are not changed.
                    progressBarScan.Value = MAX_PERSENT;
                    lblPersent.Text = MAX_PERSENT + " %";
                    lblScanning.Text = "Scanning Incomplete";
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }
        #endregion

        #region ================================================= Button Events ==========================================
        /// <summary>
        /// Both branches only call Close; whether to ask, stop or stay open is decided in
        /// ScanProgress_FormClosing.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            m_CLogFile.Debug("** STARTED btnStop_Click **");
            try
            {
                if (btnStop.Text.Equals("OK"))
                {
                    this.Close();
                }
                else
                {
                    this.Close();
                }
                
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }

            m_CLogFile.Debug("** COMPLETED btnStop_Click **");
        }
        #endregion

        #region ================================================= Closing Events ==========================================

        private void ScanProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The text "Cancel" means the scan is still running, so closing asks the user first.
            if (!btnStop.Text.Equals("OK"))
            {
                if (DialogResult.Yes == Util.ShowAlert(ConfigurationManager.Title, Messages.STOP_SCANING_CONFIRM, Choice.YESNO))
                {
                    // This local flag keeps the completion alert from showing; the engine's flag
                    // is what asks the running scan to stop.
                    m_objStop = true;
                    m_objSQLiteEngine.m_objStopScanFlag = true;
                    e.Cancel = false;
                }
                else 
                {
                    // Cancelling the close keeps the form open and leaves the scan running.
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        #endregion

        private void btnStop_KeyDown(object sender, KeyEventArgs e)
        {

        }

        #region ================================================= Not Close Button ===============================

        /// <summary>
        /// Window class styles are read when the handle is created, so this override must already
        /// apply when the constructor calls CreateHandle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        #endregion 
    }
}
