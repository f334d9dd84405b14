/*
 * Shows a dialog where the user pairs each SQLite data type with a target data type, and hands the
 * result back through public fields. A constructor reads the configuration. LoadDataType then
 * builds one grid row per configured SQLite type: a fixed first combo, and a second combo bound to
 * a shared table of target type names. setValues preselects that second combo from the Access or
 * SQL mapping. OK reads the rows back into m_objDictionary; Cancel, or any close without a
 * completed OK, sets m_objCancel through FormClosing. Errors are logged and swallowed throughout,
 * so the dialog still opens after a failure.
 */
#define TRACE
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace SQLiteDatabaseRecovery
{    
    /// <summary>
    /// Form to map SQLite data types to the target data types
    /// </summary>
    public partial class DataTypeMapping : Form
    {       
        #region Constants
        /// <summary>
        /// Passed to MaxDropDownItems for every combo cell in LoadDataType, so each drop-down shows
        /// up to this many entries before it needs scrolling.
        /// </summary>
        private const int MAX_SQLITE_DATATYPE_DROPDOWNLIST_VALUE = 100;
        private const int MAX_OTHER_DATATYPE_DROPDOWNLIST_VALUE = 100;

        /// <summary>
        /// Window class style bit OR-ed in by CreateParams; it disables the title-bar close button,
        /// which, with the minimize and maximize boxes turned off in the designer, leaves OK and
        /// Cancel as the buttons that close the dialog.
        /// </summary>
        private const Int32 CP_NOCLOSE_BUTTON = 0x200;
        #endregion End of Constants

        #region Properties
        /// <summary>
        /// Logger chosen by the constructor: the one-argument form uses the NonUserExceptions
        /// logger, the two-argument form the UserExceptions logger; every catch in the class writes
        /// message, source and stack trace to it.
        /// </summary>
        log4net.ILog m_CLogFile;
        /// <summary>
        /// Filled by BtnOk_Click, keyed by the SQLite type text of each row with the chosen target
        /// type text as value; it stays null until OK is clicked and is rebuilt from scratch on
        /// each click.
        /// </summary>
        public Dictionary<string, string> m_objDictionary;
        private string m_strDSNName_value;
        /// <summary>
        /// Read by the caller after the dialog closes: true after Cancel, and also after any close
        /// where m_objOk is false, as set in DataTypeMapping_FormClosing; nothing sets it back to
        /// false.
        /// </summary>
        public bool m_objCancel = false;
        /// <summary>
        /// Raised at the start of BtnOk_Click and lowered by any error while reading the grid;
        /// FormClosing turns a false value into a cancel.
        /// </summary>
        private bool m_objOk = false;
        /// <summary>
        /// Selects the AccessMapping branch in setValues; only the two-argument constructor sets
        /// it, so the one-argument form decides by the DSN name instead.
        /// </summary>
        private bool m_objAccessChecked = false;

        #endregion End of Properties

        #region Delegates

        public delegate void UpdateExportProgerssDelegate(int p_intPersent, string p_strType, string p_strTblName);
        /// <summary>
        /// Holds the subscribers added through UpdateProgerssEvent; the custom add and remove
        /// accessors only combine handlers into this field and remove them from it.
        /// </summary>
        private UpdateExportProgerssDelegate UpdateProgerssMethod;
        public event UpdateExportProgerssDelegate UpdateProgerssEvent
        {
            add
            {
                UpdateProgerssMethod += value;
            }
            remove
            {
                UpdateProgerssMethod -= value;
            }
        }
        #endregion End Of Delegates

        #region EventHandlers
        /// <summary>
        /// Overriding Createparemeter Method
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // OR keeps every style bit the base Form requested and adds only the no-close bit;
                // the window reads CreateParams when its handle is created, so the bit applies
                // from the first show.
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_strDSNName_value"></param>
        public DataTypeMapping(string p_strDSNName_value)
        {
            try
            {
                
                // InitializeComponent must run first because LoadDataType adds columns and rows to
                // dataGridViewMapping, and the configuration must be read before LoadDataType
                // because it and setValues take every type list and mapping from
                // ConfigurationManager.
                InitializeComponent();
                m_CLogFile = log4net.LogManager.GetLogger(LogHelper.NonUserExceptions);
                log4net.Config.XmlConfigurator.Configure();
                log4net.Config.XmlConfigurator.Configure();
                ConfigurationManager.ReadConfigFile();
                // The DSN name is stored before LoadDataType because setValues checks it for
                // "postgre" to choose a mapping.
                this.m_strDSNName_value = p_strDSNName_value;

                LoadDataType();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the form is still created and may show an empty or
                // partial grid.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_strDSNName_value"></param>
        /// <param name="p_objAccessChecked"></param>
        public DataTypeMapping(string p_strDSNName_value, bool p_objAccessChecked)
        {
            try
            {
                InitializeComponent();
                m_CLogFile = log4net.LogManager.GetLogger(LogHelper.UserExceptions);
                log4net.Config.XmlConfigurator.Configure();
                log4net.Config.XmlConfigurator.Configure();
                ConfigurationManager.ReadConfigFile();
                this.m_strDSNName_value = p_strDSNName_value;
                // Set before LoadDataType so setValues already sees it when preselecting each row.
                this.m_objAccessChecked = p_objAccessChecked;

                LoadDataType();
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }
        #endregion EventHandlers        

        #region Private Methods

        /// <summary>
        /// Load Initial Datatype Grid
        /// </summary>
        private void LoadDataType()
        {
            try
            {
                // One-column table of target type names from ConfigurationManager.OtherDataType;
                // the same instance becomes the DataSource of every target combo, so all rows
                // offer the same list in configuration order.
                DataTable p_objTable = new DataTable();
                p_objTable.Columns.AddRange(new DataColumn[] { new DataColumn("PossibleIDs") });

                try
                {
                    //Read other data types.
                    foreach (string str in ConfigurationManager.OtherDataType)
                    {
                        p_objTable.Rows.Add(new object[] { str });
                    }
                }
                catch (Exception ex)
                {
                    // If reading the list fails, rows added so far are kept and the grid is still
                    // built, possibly with an empty target list.
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.Source);
                    m_CLogFile.Error(ex.StackTrace);
                }
                DataGridViewComboBoxColumn sqlitedatatype = new DataGridViewComboBoxColumn();
                sqlitedatatype.HeaderText = "SQLite DataType";

                DataGridViewComboBoxColumn accesssdatatype = new DataGridViewComboBoxColumn();
                // The header reads "Access DataType" whatever the target; only the mapping chosen
                // in setValues depends on the DSN.
                accesssdatatype.HeaderText = "Access DataType";
                

                // Columns are added before any row so each row's two cells line up with the SQLite
                // and target columns.
                this.dataGridViewMapping.Columns.Add(sqlitedatatype);
                this.dataGridViewMapping.Columns.Add(accesssdatatype);

                // One row per configured SQLite type, in configuration order; an empty list leaves
                // a grid with headers only.
                foreach (string str in ConfigurationManager.SQLiteDataType)
                {
                    DataGridViewRow p_objDataGridViewRow = new DataGridViewRow();
                    DataGridViewComboBoxCell p_objDgvSQLiteComboBox = new DataGridViewComboBoxCell();
                    DataGridViewComboBoxCell p_objDgvOtherComboBox = new DataGridViewComboBoxCell();

                    p_objDgvSQLiteComboBox.MaxDropDownItems = MAX_SQLITE_DATATYPE_DROPDOWNLIST_VALUE;
                    p_objDgvOtherComboBox.MaxDropDownItems = MAX_OTHER_DATATYPE_DROPDOWNLIST_VALUE;

                    // The SQLite combo holds just this one item and selects it, so the first
                    // column works as a fixed label whose Value setValues and BtnOk_Click read.
                    p_objDgvSQLiteComboBox.Items.Add(str);
                    p_objDgvSQLiteComboBox.Value = p_objDgvSQLiteComboBox.Items[0];

                    p_objDgvOtherComboBox.DataSource = p_objTable;
                    // DisplayMember names the table's only column, so each drop-down entry shows
                    // its type name.
                    p_objDgvOtherComboBox.DisplayMember = "PossibleIDs";

                    //Set the values for each datatype
                    setValues(p_objDgvSQLiteComboBox, ref p_objDgvOtherComboBox, p_objTable);
                       
                    // Cell order matters: BtnOk_Click treats the first cell of a row as the
                    // dictionary key and the second as its value.
                    p_objDataGridViewRow.Cells.Add(p_objDgvSQLiteComboBox);
                    p_objDataGridViewRow.Cells.Add(p_objDgvOtherComboBox);

                    dataGridViewMapping.Rows.Add(p_objDataGridViewRow);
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
        /// Set values for each Datatype
        /// </summary>
        /// <param name="f_objSQliteValue"></param>
        /// <param name="p_objCell"></param>
        /// <param name="p_objTable"></param>
        private void setValues(DataGridViewComboBoxCell f_objSQliteValue, ref DataGridViewComboBoxCell p_objCell, DataTable p_objTable)
        {
            int count = 0;
            try
            {
                // Chooses the lookup table: AccessMapping when Access was checked or the DSN name
                // contains "postgre" in any case, SqlMapping otherwise. Each branch runs the same
                // search.
                if (m_objAccessChecked)
                {
                    foreach (string str in ConfigurationManager.AccessMapping.Keys)
                    {
                        // count starts at -1 and is raised before each test, so it equals the
                        // index of the row being tested; j stays 0 when no row matches, which
                        // selects the first target type.
                        count = -1;
                        int j = 0;
                        // Only a mapping key equal to the SQLite type, ignoring case, starts a
                        // search; with no matching key the target cell gets no value, and
                        // BtnOk_Click later fails on that row.
                        if (f_objSQliteValue.Value.ToString().ToLower().Equals(str.ToLower()))
                        {
                            foreach (DataRow row in p_objTable.Rows)
                            {
                                count++;
                                string a = null;
                                ConfigurationManager.AccessMapping.TryGetValue(str, out a);
                                // Both sides are lowercased, so the configured mapping value
                                // can be in any case.
                                if (row[0].ToString().ToLower().Equals(a.ToLower()))
                                {
                                    j = count;
                                    break;
                                }
                            }
                            // Example: with table rows TEXT, INTEGER, REAL and a mapping of int to
                            // integer, the scan stops at count 1 and the cell shows INTEGER; a
                            // mapped name missing from the table leaves j at 0, giving TEXT. An
                            // empty table makes Rows[0] throw, which the catch logs.
                            p_objCell.Value = p_objTable.Rows[j][0].ToString();
                        }
                    }
                }
                else
                {
                    // A null DSN name throws here and is logged by the catch below, leaving the
                    // cell without a value.
                    if (this.m_strDSNName_value.ToLower().Contains("postgre"))
                    {
                        foreach (string str in ConfigurationManager.AccessMapping.Keys)
                        {
                            count = -1;
                            int j = 0;
                            if (f_objSQliteValue.Value.ToString().ToLower().Equals(str.ToLower()))
                            {
                                foreach (DataRow row in p_objTable.Rows)
                                {
                                    count++;
                                    string a = null;
                                    ConfigurationManager.AccessMapping.TryGetValue(str, out a);
                                    if (row[0].ToString().ToLower().Equals(a.ToLower()))
                                    {
                                        j = count;
                                        break;
                                    }
                                }
                                p_objCell.Value = p_objTable.Rows[j][0].ToString();
                            }
                        }
                    }
                    else
                    {
                        // SqlMapping branch for every other DSN; a null mapping value makes
                        // a.ToLower() throw, which ends the search for this row through the catch.
                        foreach (string str in ConfigurationManager.SqlMapping.Keys)
                        {
                            count = -1;
                            int j = 0;
                            if (f_objSQliteValue.Value.ToString().ToLower().Equals(str.ToLower()))
                            {
                                foreach (DataRow row in p_objTable.Rows)
                                {
                                    count++;
                                    string a = null;
                                    ConfigurationManager.SqlMapping.TryGetValue(str, out a);
                                    if (row[0].ToString().ToLower().Equals(a.ToLower()))
                                    {
                                        j = count;
                                        break;
                                    }
                                }
                                p_objCell.Value = p_objTable.Rows[j][0].ToString();
                            }
                        }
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
        /// Set SelectedDefault Values
        /// </summary>
        /// <param name="f_objSQliteValue"></param>
        /// <param name="p_objCell"></param>
        /// <param name="p_objTable"></param>
        private void setSelectedDefaultValue(DataGridViewComboBoxCell f_objSQliteValue, ref DataGridViewComboBoxCell p_objCell, DataTable p_objTable)
        {
            // Each variable will hold the row index in p_objTable of the option with that exact
            // lowercase name, or stay -1 when the table lacks it.
            int stringistring = -1, bigint = -1, realistring = -1, realdoubleprecision = -1, booleanboolean = -1, datetimetimestamp = -1, timestamptimestamp = -1, clobtext = -1, blobblob = -1, blobbinary = -1, blobvarbinary = -1;
            int i = -1;

            try
            {
                try
                {
                    foreach (DataRow dr in p_objTable.Rows)
                    {
                        // i is raised before the switch, so it equals the current row index; a
                        // name repeated later in the table overwrites the earlier index.
                        i++;
                        switch (dr[0].ToString().ToLower() )
                        {
                            case "stringistring":
                                stringistring = i; break;
                            case "bigint":
                                bigint = i; break;
                            case "realistring":
                                realistring = i; break;
                            case "realdoubleprecision":
                                realdoubleprecision = i; break;
                            case "booleanboolean":
                                booleanboolean = i; break;
                            case "datetimetimestamp":
                                datetimetimestamp = i; break;
                            case "timestamptimestamp":
                                timestamptimestamp = i; break;
                            case "clobtext":
                                clobtext = i; break;
                            case "blobblob":
                                blobblob = i; break;
                            case "blobbinary":
                            // "blobvarbinary" falls through to the blobbinary case, so blobbinary
                            // holds the index of whichever of the two comes last, and the
                            // blobvarbinary variable keeps -1.
                            case "blobvarbinary":
                                blobbinary = i; break;
                        }     
                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.Source);
                    m_CLogFile.Error(ex.StackTrace);
                }

                // The postgre and non-postgre branches apply the same table from SQLite type to
                // option.
                if (this.m_strDSNName_value.ToLower().Contains("postgre"))
                {
                    try
                    {
                        // Indexing with a -1 left by the scan throws; the catch logs it and leaves
                        // the cell as it was. SQLite types not listed here also leave the cell
                        // unchanged.
                        switch (f_objSQliteValue.Value.ToString().ToLower() ) 
                        {
                            case "clob":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;
                            case "integer":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;

                            case "memo":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;
                            case "nchar":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;

                            case "numeric":
                                // Example: if "bigint" is the fourth option, bigint is 3 and a
                                // numeric row gets the text of Rows[3].
                                p_objCell.Value = p_objTable.Rows[bigint][0].ToString();
                                break;
                            case "real":
                                p_objCell.Value = p_objTable.Rows[realistring][0].ToString();
                                break;
                            case "double":
                                p_objCell.Value = p_objTable.Rows[realistring][0].ToString();
                                break;
                            case "currency":
                                p_objCell.Value = p_objTable.Rows[realistring][0].ToString();
                                break;

                            case "bool":
                                p_objCell.Value = p_objTable.Rows[booleanboolean][0].ToString();
                                break;

                            case "datetime":
                                p_objCell.Value = p_objTable.Rows[datetimetimestamp][0].ToString();
                                break;

                            case "timestamp":
                                p_objCell.Value = p_objTable.Rows[timestamptimestamp][0].ToString();
                                break;

                            case "text":
                                p_objCell.Value = p_objTable.Rows[clobtext][0].ToString();
                                break;

                            case "blob":
                                p_objCell.Value = p_objTable.Rows[blobblob][0].ToString();
                                break;

                            case "timespan":
                                p_objCell.Value = p_objTable.Rows[blobbinary][0].ToString();
                                break;
                        }

                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.Source);
                        m_CLogFile.Error(ex.StackTrace);
                    }
                }
                else
                {
                    try
                    {
                        switch (f_objSQliteValue.Value.ToString().ToLower() )
                        {
                            case "clob":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;
                            case "integer":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;

                            case "memo":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;
                            case "nchar":
                                p_objCell.Value = p_objTable.Rows[stringistring][0].ToString();
                                break;

                            case "numeric":
                                p_objCell.Value = p_objTable.Rows[bigint][0].ToString();
                                break;
                            case "real":
                                p_objCell.Value = p_objTable.Rows[realistring][0].ToString();
                                break;
                            case "double":
                                p_objCell.Value = p_objTable.Rows[realistring][0].ToString();
                                break;
                            case "currency":
                                p_objCell.Value = p_objTable.Rows[realistring][0].ToString();
                                break;

                            case "bool":
                                p_objCell.Value = p_objTable.Rows[booleanboolean][0].ToString();
                                break;

                            case "datetime":
                                p_objCell.Value = p_objTable.Rows[datetimetimestamp][0].ToString();
                                break;

                            case "timestamp":
                                p_objCell.Value = p_objTable.Rows[timestamptimestamp][0].ToString();
                                break;

                            case "text":
                                p_objCell.Value = p_objTable.Rows[clobtext][0].ToString();
                                break;

                            case "blob":
                                p_objCell.Value = p_objTable.Rows[blobblob][0].ToString();
                                break;

                            case "timespan":
                                p_objCell.Value = p_objTable.Rows[blobbinary][0].ToString();
                                break;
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
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }

        }
        #endregion End of Private Metods

        private void lblOtherDataType_Click(object sender, EventArgs e)
        {

        }

        private void UpdateProgressStatus(int p_intPercent, string p_strType, string p_strName)
        {

        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            int i = -1;
            string str1 = null;
            string str2 = null;

            try
            {
                // m_objOk is raised before reading the grid and lowered by any failure, so it ends
                // true only if every row was read and stored.
                m_objOk = true;
                // A fresh dictionary on each click discards any mapping from an earlier attempt.
                m_objDictionary = new Dictionary<string, string>();
                // Example: rows (INTEGER, INTEGER) and (TEXT, TEXT) give two entries, INTEGER to
                // INTEGER and TEXT to TEXT.
                foreach (DataGridViewRow row in dataGridViewMapping.Rows)
                {
                    // Resetting per row keeps a failed row from reusing the previous row's
                    // strings.
                    i = -1;
                    str1 = null;
                    str2 = null;

                    try
                    {
                        // The cast to DataGridViewComboBoxCell holds because LoadDataType adds
                        // only combo cells; i tells the SQLite cell (0) from the target cell.
                        foreach (DataGridViewComboBoxCell cell in row.Cells)
                        {
                            i++;
                            // An unselected cell has a null Value, so ToString throws and the
                            // catch below lowers m_objOk.
                            if (i == 0)
                                str1 = cell.Value.ToString();
                            else
                                str2 = cell.Value.ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.Source);
                        m_CLogFile.Error(ex.StackTrace);
                        m_objOk = false;
                    }
                    // Add still runs after an inner failure, so a row whose target was unread is
                    // stored with a null value. A null key or a second identical key throws into
                    // the outer catch, which stops reading the remaining rows.
                    m_objDictionary.Add(str1, str2);            
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
                m_objOk = false;
            }
            
            // Close runs even after an error. A row without a target type or a repeated SQLite
            // type clears m_objOk, so FormClosing reports the partial mapping as cancelled.
            this.Close();
        }

        /// <summary>
        /// Wired to the grid's CellContentClick in the designer; it does nothing, so clicks keep
        /// the grid's default combo behaviour.
        /// </summary>
        private void dataGridViewMapping_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the cancel flag directly; FormClosing would also set it, since m_objOk is still
            // false here.
            m_objCancel = true;
            this.Close();
        }

        private void DataTypeMapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the Close calls in both button handlers, so a
            // close without a fully read grid reports cancel.
            if(!m_objOk)
                m_objCancel = true; 
        }

        private void DataTypeMapping_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the form caption with the configured title; if reading it fails, the
                // caption stays unchanged and the error is logged.
                this.Text = ConfigurationManager.Title;                
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
        }

    }
}
