/*
 * Lets the user pick an export target (an Access database, a SQLite file, or another database
 * reached through an ODBC DSN) and records the choice in public fields. The constructor fills the
 * DSN drop-down from the current user's ODBC data sources, keeping each DSN's driver name in a
 * dictionary. On OK, the selected DSN's driver name decides whether a data-type mapping dialog
 * runs. Access and SQLite then prompt for a destination path, and the DSN option records the DSN
 * name. The closing handler marks the outcome as cancelled unless OK was pressed and not undone,
 * and the window class disables the close button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using log4net;
using Microsoft.Win32;
using SQLiteDatabaseRecovery.Code;

namespace SQLiteDatabaseRecovery
{
    public partial class ExportOption : Form
    {
        #region Public Variables
        public ILog m_CLogFile;
        /// <summary>
        /// Outcome flags set by BtnOk_Click just before the form closes; nothing in this form sets
        /// them back to false.
        /// </summary>
        public bool m_objAccessChecked = false;
        public bool m_objOtherDbChecked = false;
        /// <summary>
        /// True when the dialog closed through Cancel, through any close not preceded by OK, or
        /// while the licence check fails.
        /// </summary>
        public bool m_objCancel = false;
        public string m_strDsnName = null;
        public string m_strDestinationPath = null;
        /// <summary>
        /// Type mapping taken from DataTypeMapping; an empty new dictionary when the mapping dialog
        /// is skipped, as it always is for SQLite.
        /// </summary>
        public Dictionary<string, string> m_objDictionary;
        /// <summary>
        /// DSN name to driver name, read in GetDSNList; stays null if the registry key could not be
        /// read.
        /// </summary>
        public Dictionary<string, string> m_objDSN_ValuesDictionary;
        #endregion

        #region Private Variables

        private DataTypeMapping m_objDataTypeMapping;
        private ExportProgress m_objExportProgress;
        /// <summary>
        /// Set at the start of OK and cleared when the mapping dialog is cancelled; FormClosing
        /// uses it to tell an OK close from any other.
        /// </summary>
        private bool m_objOk = false;


        #endregion


        public ExportOption()
        {
            // The controls must exist and the logger must be created before GetDSNList, which
            // fills comboBxDsn and writes to the log.
            InitializeComponent();
            m_CLogFile = log4net.LogManager.GetLogger(Constants.LogFilePath);
            log4net.Config.XmlConfigurator.Configure();
            GetDSNList();            
        }

        private void groupBoxDsn_Enter(object sender, EventArgs e)
        {

        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string DSN_Path = null;
            try
            {
                m_objOk = true;
                // If the licence check fails, no choice is recorded and an alert is shown instead;
                // FormClosing also forces m_objCancel in that case.
                if (PrinoVex.Gadgets.Util.IsFullVersion())
                {
                    try
                    {
                        // Looks up the selected DSN by name. If nothing is selected or the
                        // dictionary was never built, the exception is logged and DSN_Path stays
                        // null, so the mapping dialog still runs.
                        foreach (string key in m_objDSN_ValuesDictionary.Keys)
                        {
                            if (key.Equals(comboBxDsn.SelectedItem.ToString()))
                            {
                                m_objDSN_ValuesDictionary.TryGetValue(key, out DSN_Path);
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

                    // Reset here so that a skipped mapping leaves an empty dictionary rather than
                    // one from an earlier OK.
                    m_objDictionary = new Dictionary<string, string>();

                    // The mapping dialog opens unless the chosen DSN uses the Access driver while
                    // Access export is not selected. It is always skipped for SQLite. DSN_Path is
                    // the driver name stored for the selected DSN, null when no DSN is selected.
                    if (DSN_Path == null || !DSN_Path.ToLower().Contains("microsoft access driver") || radioBtnAccessDb.Checked)
                    {
                        if (!rb_Sqllite.Checked)
                        {
                            // Passes the driver name and whether Access is the target. Cancelling
                            // the mapping returns with the form still open and clears m_objOk, so
                            // a later close counts as cancelled unless OK is pressed again.
                            m_objDataTypeMapping = new DataTypeMapping(DSN_Path, radioBtnAccessDb.Checked);
                            m_objDataTypeMapping.ShowDialog();

                            if (m_objDataTypeMapping.m_objCancel)
                            {
                                m_objOk = false;
                                return;
                            }

                            m_objDictionary = m_objDataTypeMapping.m_objDictionary;
                        }
                    }
                

                    if (radioBtnAccessDb.Checked)
                    {
                        m_objAccessChecked = true;
                        DestinationPath objDestinationPath = new DestinationPath();
                        objDestinationPath.ShowDialog();
                        // Cancelling the path dialog returns without closing, so the user stays on
                        // this form and can choose again.
                        if (objDestinationPath.m_bCancel)
                        {
                            return;
                        }
                        m_strDestinationPath = objDestinationPath.m_strDestPath;

                    }

                    if (rb_Sqllite.Checked)
                    {
                        m_objSqliteChecked = true;
                        DestinationPath objDestinationPath = new DestinationPath();
                        objDestinationPath.ShowDialog();
                        if (objDestinationPath.m_bCancel)
                        {
                            return;
                        }
                        m_strDestinationPath = objDestinationPath.m_strDestPath;

                    }
                    else if (radioBtnOtherDb.Checked)
                    {
                        m_objOtherDbChecked = true;
                        // Only the DSN name is kept; the driver name found above is used only for
                        // the mapping decision.
                        m_strDsnName = comboBxDsn.SelectedItem.ToString();
                    }

                    Close();
                }
                else
                {
                    PrinoVex.Gadgets.Util.ShowAlert(ConfigurationManager.Title, "No License Key found. Please obtain at vendor.example for 30 USD only");
                    return;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        public void UpdateProgressBar(int p_intPercent, string p_strType, string p_strName, bool p_objIsRecord, int p_intRecordCnt)
        {
            try
            {
                // Forwards progress to the export progress window; any exception is logged and not
                // passed to the caller.
                m_objExportProgress.updateProgressStatus(p_intPercent, p_strType, p_strName, p_objIsRecord, p_intRecordCnt);
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }

        }

        private void GetDSNList()
        {
            m_CLogFile.Debug("Entered ExportOption.GetDSNList");
            RegistryKey registry = null;
            try
            {
                // Only per-user data sources are read: each value name is a DSN and its data is
                // the driver name. If the key is missing, registry is null, and the outer catch
                // logs the failure and leaves the combo empty.
                registry = Registry.CurrentUser.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");
                string[] dsn_values = registry.GetValueNames();
                try
                {
                    m_objDSN_ValuesDictionary = new Dictionary<string, string>();
                    foreach (string value in dsn_values)
                    {
                        comboBxDsn.Items.Add(value);
                        string DSN_Path = (string)registry.GetValue(value);
                        m_objDSN_ValuesDictionary.Add(value, DSN_Path);
                    }
                    // comboBxDsn is Sorted, so this selects the alphabetically first DSN. For
                    // example, if "Sales" and "Archive" were added, "Archive" is chosen. With no
                    // DSNs, Items[0] throws and the inner catch logs it.
                    comboBxDsn.SelectedItem = comboBxDsn.Items[0].ToString();
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.Source);
                    m_CLogFile.Error(ex.StackTrace);
                }


            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            finally
            {
                if (registry != null)
                {
                    // Runs on both the success and the failure path, so the registry key is
                    // released even when reading it throws.
                    registry.Close();
                }
            }

            m_CLogFile.Debug("Exiting ExportOption.GetDSNList");

        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            m_objCancel = true;
            Close();
        }

        /// <summary>
        /// Disable [x] Close button
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // ORs the no-close class style into the base parameters and keeps every other
                // style bit, which disables the window's close button.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        private void radioBtnAccessDb_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnAccessDb.Checked)
            {
                // Hides the DSN note. The DSN group is disabled by radioBtnOtherDb's own handler
                // when that option becomes unchecked.
                radioBtnOtherDb.Checked = false;
                lblNoteDSN.Visible = false;    
            }
        }

        private void radioBtnOtherDb_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnOtherDb.Checked)
            {
                lblNoteDSN.Visible = true;   
                radioBtnAccessDb.Checked = false;
                // Enabling this group is what makes the DSN combo usable; the else branch disables
                // it again whenever the option is cleared.
                groupBoxDsn.Enabled = true;
                radioBtnDefineMapping.Checked = false;
            }
            else
            {
                groupBoxDsn.Enabled = false;
                lblNoteDSN.Visible = false;
            }
        }

        private void radioBtnDefineMapping_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ExportOption_Load(object sender, EventArgs e)
        {
            try
            {
               
                // A failure to read the title is logged, and the form keeps its default caption.
                this.Text = ConfigurationManager.Title;
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        private void ExportOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers Cancel and any close that did not follow an OK.
            if (!m_objOk)
            {
                m_objCancel = true;
            }
            if (!PrinoVex.Gadgets.Util.IsFullVersion())
            {
                m_objCancel = true;
            }
        }

        #region Public Variable
        public bool m_objSqliteChecked = false;
        #endregion
        private void rb_Sqllite_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Sqllite.Checked)
            {
                // Same effect as the Access handler: clears the DSN option and hides its note.
                radioBtnOtherDb.Checked = false;
                lblNoteDSN.Visible = false;
            }

        }
    }
}
