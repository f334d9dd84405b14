/*
 * Copies chosen tables, views and triggers from a SQLite database read by SqliteEngine into up to
 * three targets at once: a new Access .mdb file made through ADOX and written over OleDb, a new
 * SQLite file written through ExportUsingSQLite3, and an ODBC data source named by a DSN.
 * ExpoertDatabase sets up the targets and stores the run's settings in fields. It then sends each
 * table's CREATE statement to every enabled target before asking the engine to read that table's
 * rows. InsertRecord, attached to the engine's InsertRecordEvent for the length of the call, turns
 * each row it receives into one INSERT for the same targets. Views and triggers follow, their SQL
 * first edited by string and regex rewrites; each connection is opened and closed around every
 * statement, failures are logged and passed over, and progress goes out through
 * UpdateProgerssEvent.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Data.Odbc;
using log4net;
using ADOX;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// Calls on one instance share the fields below, and InsertRecord reads settings that
    /// ExpoertDatabase writes, so one export must finish before another starts on the same
    /// instance.
    /// </summary>
    public class ExportDatabase
    {
        #region Local Class Variable

        /// <summary>
        /// Logger fetched by name in the constructor; every catch block in the class writes the
        /// exception's message, stack trace and source to it rather than rethrowing.
        /// </summary>
        private ILog m_CLogFile;
        /// <summary>
        /// Holds the destination file path. When both Access and SQLite are chosen, the SQLite
        /// branch runs second and overwrites it with the SQLite file path, but by then the Access
        /// connection string has already been built from the earlier value, so each target keeps
        /// its own file.
        /// </summary>
        private string m_strDSN_Name;
        /// <summary>
        /// ODBC target; it is only assigned when a DSN name is passed, and every ODBC step in the
        /// class is guarded by a null check on it.
        /// </summary>
        private OdbcConnection m_objCon;
        /// <summary>
        /// Access target, built from a Jet connection string and opened and closed around each
        /// statement instead of staying open for the run.
        /// </summary>
        private OleDbConnection m_objOledbCon;
        /// <summary>
        /// SQLite target, obtained once from the helper and then reopened through the helper before
        /// each statement.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection m_objSqliteCon;
        private ExportUsingSQLite3 m_ExportUsingSQLite3 = null;
        /// <summary>
        /// Copies of the caller's target choices, kept because InsertRecord only receives a table
        /// and its values from the event and has no other way to know which targets to write.
        /// </summary>
        private bool m_objIsAccess;
        private bool m_objIsSqlite;
        /// <summary>
        /// Type map taken from the caller before any table is built; GetDataType reads it while
        /// CreateTableCmd assembles each column.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> m_objDictionary;
        /// <summary>
        /// Successful record writes for the current table. It is set to 0 when each table starts
        /// and rises once per target per row, so with two targets and three rows it ends at 6; it
        /// is sent as the last event argument.
        /// </summary>
        private int m_intRecordCnt;
        /// <summary>
        /// Denominator for object progress: tables plus views plus triggers chosen by the caller,
        /// fixed at the start of ExpoertDatabase and reused by exportViews and exportTriggers.
        /// </summary>
        private int m_intTotalExportCnt;
        /// <summary>
        /// Numerator for object progress, reset to 0 at the start of each export and advanced once
        /// for each target that accepts a CREATE statement.
        /// </summary>
        private int m_intExportIndex;
        /// <summary>
        /// Cleared when the table loop sees a stop request; the loops themselves test the static
        /// SqliteEngine.m_objStopExport, not this field.
        /// </summary>
        public bool m_objStopExport = false;

        #endregion

        #region Delegate
        /// <summary>
        /// Arguments are percent, a bracketed tag naming the target and object kind, the object
        /// name, whether the event is for a record, and the record count. Object events pass false
        /// and 0 for the last two; record events pass 0 as the percent.
        /// </summary>
        public delegate void UpdateExportProgerssDelegate(int p_intPersent, string p_strType, string p_strTblName, bool p_objIsRecord, int p_intRecordCnt);
        #endregion

        #region Event Declaration

        /// <summary>
        /// The progress counters are advanced only inside the null checks on this event, so with no
        /// handler attached m_intExportIndex and m_intRecordCnt stay at their reset values.
        /// </summary>
        public event UpdateExportProgerssDelegate UpdateProgerssEvent;
        #endregion

        #region Default Constructor
        /// <summary>
        /// Builds the SQLite helper used by every SQLite step and sets up logging; no connection is
        /// made until ExpoertDatabase runs.
        /// </summary>
        public ExportDatabase()
        {
            m_ExportUsingSQLite3 = new ExportUsingSQLite3();
            //log4net configuration
            m_CLogFile = LogManager.GetLogger("Log.txt");
            // The parameterless Configure reads the log4net settings from the application's
            // configuration file, and runs again each time an instance is created.
            log4net.Config.XmlConfigurator.Configure();
        }
        #endregion

        #region Export Database

        /// <summary>
        /// Runs a whole export. p_strDestPath_AccessDb is the folder for both the Access and SQLite
        /// files and is joined with a backslash; an empty p_strDSNName leaves ODBC out; an empty
        /// p_objDictionary keeps each table's own schema, while a filled one rebuilds tables with
        /// mapped types. The three lists hold names that are matched against the engine's own
        /// table, view and trigger lists.
        /// </summary>
        public void ExpoertDatabase(SqliteEngine p_objSQLiteDbEngine, string p_strDSNName, bool p_objIsAccess, bool p_objIsSqliteDb, ref System.Collections.Generic.Dictionary<string, string> p_objDictionary, System.Collections.ArrayList p_objTblList, System.Collections.ArrayList p_objViewList, System.Collections.ArrayList p_objTriggerList, string p_strDestPath_AccessDb)
        {
            m_CLogFile.Debug("Method : ExpoertDatabase");
            try
            {
                // InsertRecord is attached here and detached in the outer finally, so a later call
                // on this instance does not find a handler still attached and write every row
                // twice.
                p_objSQLiteDbEngine.InsertRecordEvent += InsertRecord;
                OdbcCommand l_objCmdOdbcInsert = null;
                OleDbCommand l_objCmdOleInsert = null;
                string l_strConString = null;

                #region Create Access Database

                try
                {

                    if (p_objIsAccess)
                    {
                        //CATALOG class also you Access Database.
                        try
                        {
                            // ADOX's catalog is what writes the empty .mdb file; OleDb alone can
                            // open an Access file but cannot make one.
                            ADOX.CatalogClass cat = new ADOX.CatalogClass();
                            try
                            {
                                m_CLogFile.Error("Create Access DB.");

                                // DirectoryInfo is used only for the last path segment and its
                                // suffix: for a source path ending in data.db, Name is data.db and
                                // Extension is .db.
                                DirectoryInfo l_objDbfileInfo = new DirectoryInfo(p_objSQLiteDbEngine.m_strDBFileName);

                                string l_strExtension = l_objDbfileInfo.Extension;
                                m_strDSN_Name = p_strDestPath_AccessDb;
                                m_strDSN_Name = p_strDestPath_AccessDb + @"\" + l_objDbfileInfo.Name;
                                if (!string.IsNullOrEmpty(l_strExtension))
                                {
                                    // With folder C:\out and source data.db the path becomes
                                    // C:\out\data.mdb here; the next step rebuilds it from the
                                    // folder, the bare file name and .mdb anyway.
                                    m_strDSN_Name = m_strDSN_Name.Replace(l_strExtension, ".mdb").Trim();
                                }
                                m_CLogFile.Debug("[ Access Database File Path : " + m_strDSN_Name);

                                // getNewFileSequence returns the path unchanged when it is free,
                                // or a numbered one such as C:\out\data__RECO1__.mdb when the
                                // plain name already exists, so an earlier export is never
                                // overwritten.
                                m_strDSN_Name = getNewFileSequence(p_strDestPath_AccessDb + @"\" + Path.GetFileNameWithoutExtension(m_strDSN_Name) + ".mdb");
                                // A failure here is logged and the code still goes on to build the
                                // connection string for the same path.
                                cat.Create("Provider=Microsoft.Jet.OLEDB.4.0; Data Source =" + m_strDSN_Name + "; Jet OLEDB:Engine Type=5");
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Debug("Create Access DB() failed.");
                                m_CLogFile.Debug(ex.Message);
                                m_CLogFile.Debug(ex.StackTrace);
                            }
                            try
                            {
                                l_strConString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source =" + m_strDSN_Name + ";Jet OLEDB:Engine Type=5;";

                                // Creating the OleDbConnection does not open it; each statement
                                // later opens it, runs and closes it.
                                m_objOledbCon = new OleDbConnection(l_strConString);
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Debug("[ OledbConnection : failed to connect with Access DB. ]");
                                m_CLogFile.Debug(ex.Message);
                                m_CLogFile.Debug(ex.StackTrace);
                            }

                            // The field is null here only if the constructor above threw.
                            // Returning at this point still runs the outer finally that detaches
                            // InsertRecord, but skips the stop-flag reset and closing log line
                            // after it.
                            if (m_objOledbCon == null)
                            {
                                m_CLogFile.Debug("if ( con == null ) {} Return False");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_CLogFile.Error(ex.Message);
                            m_CLogFile.Error(ex.StackTrace);
                            m_CLogFile.Error(ex.Source);
                        }
                    }

                    if (p_objIsSqliteDb)
                    {
                        //sqlite     
                        try
                        {
                            try
                            {

                                DirectoryInfo l_objDbfileInfo = new DirectoryInfo(p_objSQLiteDbEngine.m_strDBFileName);

                                // The SQLite copy keeps the source file's full name, extension
                                // included, inside the destination folder.
                                m_strDSN_Name = p_strDestPath_AccessDb + @"\" + l_objDbfileInfo.Name;
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Debug("Failed to create Sqlite DB");
                                m_CLogFile.Debug(ex.Message);
                                m_CLogFile.Debug(ex.StackTrace);
                            }

                            try
                            {
                                // Only an existing file triggers numbering: if C:\out\data.db is
                                // there, the copy goes to C:\out\data__RECO1__.db, then __RECO2__
                                // and so on.
                                if (File.Exists(m_strDSN_Name))
                                {
                                    m_strDSN_Name = getNewFileSequence(m_strDSN_Name);
                                }
                                // The connection is fetched and opened once here; every later
                                // SQLite step calls OpenConnection again before running and closes
                                // it afterwards.
                                m_objSqliteCon = m_ExportUsingSQLite3.GetConnection(m_strDSN_Name);
                                m_ExportUsingSQLite3.OpenConnection(m_objSqliteCon);
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Debug("Failed to open Sqlite File ");
                                m_CLogFile.Debug(ex.Message);
                                m_CLogFile.Debug(ex.StackTrace);
                            }

                            if (m_objSqliteCon == null)
                            {
                                m_CLogFile.Debug("if ( m_objCon == null ) {} Return False");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_CLogFile.Error(ex.Message);
                            m_CLogFile.Error(ex.StackTrace);
                            m_CLogFile.Error(ex.Source);
                        }
                    }
                   
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }
                #endregion

                // The connection string is just DSN= plus the given name, so server, driver and
                // credentials all come from the DSN's own settings. The connection is only
                // constructed here and is opened per statement.
                if (!string.IsNullOrEmpty(p_strDSNName))
                {
                    m_CLogFile.Error("[  Copy DataBase Into SQL  ]");
                    //...Creating Connection Using ODBC......
                    l_strConString = "DSN=" + p_strDSNName ;
                    m_objCon = new OdbcConnection(l_strConString);
                    m_CLogFile.Error("[ Opened ODBC connection ]");
                }

                try
                {
                    m_intExportIndex = 0;
                    // Every chosen object counts once whatever the target count: 4 tables, 3 views
                    // and 3 triggers give 10, and the third successful table on a single target
                    // reports 3 / 10 = 0.3, sent as 30.
                    int l_intSz = p_objTblList.Count + p_objViewList.Count + p_objTriggerList.Count;
                    m_intTotalExportCnt = l_intSz;
                    m_objDictionary = p_objDictionary;
                    m_objIsAccess = p_objIsAccess;
                    m_objIsSqlite = p_objIsSqliteDb;
                    // Engine table objects for the chosen names, kept in the order of p_objTblList
                    // so tables are created and filled in the order the caller gave.
                    System.Collections.ArrayList l_objSQLiteTableList = new System.Collections.ArrayList();

                    try
                    {
                        //Collect all Tables in Database
                        if (p_objTblList.Count > 0)
                        {
                            m_CLogFile.Error("SQLite table record count: " + p_objTblList.Count);
                        }
                        //Get All Tables In SQLite Database
                        foreach (string l_strTblName in p_objTblList)
                        {
                            string l_strTableName = null;
                            try
                            {
                                l_strTableName = l_strTblName;
                                // Every '[' is removed from the chosen name and from each engine
                                // name before comparing, so a name given as [Orders] and one
                                // stored as [Orders can still meet.
                                if (l_strTableName.Contains("[") == true)
                                {
                                    l_strTableName = l_strTableName.Replace("[", "").Trim();
                                }

                                foreach (SQLiteTable l_objTbl in p_objSQLiteDbEngine.SQLiteTableList)
                                {
                                    if (l_objTbl.TableName.Contains("[") == true)
                                    {
                                        // This rewrites the engine's own SQLiteTable object, so
                                        // CreateTableCmd and InsertRecord later see the name
                                        // without '['.
                                        l_objTbl.TableName = l_objTbl.TableName.Replace("[", "").Trim();
                                    }

                                    // The comparison is exact and case-sensitive and stops at the
                                    // first match; a chosen name with no match is passed over
                                    // without any log entry.
                                    if (l_objTbl.TableName.Equals(l_strTableName))
                                    {
                                        l_objSQLiteTableList.Add(l_objTbl);
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.StackTrace);
                        m_CLogFile.Error(ex.Source);
                    }

                    if (l_objSQLiteTableList.Count > 0)
                    {
                        m_CLogFile.Error("SQLite table record count: " + l_objSQLiteTableList.Count);
                    }
                    foreach (SQLiteTable l_objTbl in l_objSQLiteTableList)
                    {
                        string l_strQuery = null;
                        bool l_blnTableCreated = false;
                        // The record counter restarts for each table so record events show the
                        // count for the table currently being filled.
                        m_intRecordCnt = 0;
                        try
                        {
                            // The stop request is read from SqliteEngine's static flag before each
                            // table, so a stop takes effect between tables, never in the middle of
                            // one.
                            if (!SqliteEngine.m_objStopExport)
                            {
                                // With no type map the table's own CREATE statement is kept and
                                // only edited by validateTblQuery; with a map, CreateTableCmd
                                // builds a new statement from the column and type lists and also
                                // fills the column index lists that InsertRecord relies on.
                                if (p_objDictionary.Count == 0)
                                {
                                    //None added
                                    l_strQuery = l_objTbl.TableSchema;
                                    validateTblQuery(ref l_strQuery);
                                }
                                else
                                {

                                    //Add Mapped Records
                                    CreateTableCmd(l_objTbl, ref l_strQuery);
                                }

                                #region Sqlite Record Insertion
                                if (p_objIsSqliteDb)
                                {
                                    try
                                    {
                                        m_ExportUsingSQLite3.OpenConnection(m_objSqliteCon);
                                        m_ExportUsingSQLite3.ExecuteQuery(l_strQuery, m_objSqliteCon);
                                        if (UpdateProgerssEvent != null)
                                        {
                                            m_intExportIndex++;
                                            // Cast to float so the division keeps its fraction: 1
                                            // of 8 gives 0.125, which becomes 12 after multiplying
                                            // by 100 and truncating to int.
                                            float l_intPercent = ((float)m_intExportIndex / (float)l_intSz);
                                            int l_intPercent2 = (int)(l_intPercent * 100);
                                            UpdateProgerssEvent(l_intPercent2, "[ Export_Sqlite_Table ]", l_objTbl.TableName, false, 0);
                                        }
                                        // The helper closes the connection on success, and the
                                        // finally closes it again directly so a failed statement
                                        // does not leave it open for the next table.
                                        m_ExportUsingSQLite3.CloseConnection(m_objSqliteCon);

                                        l_blnTableCreated = true;
                                    }
                                    catch (System.Data.SQLite.SQLiteException ex)
                                    {
                                        m_CLogFile.Error("Failed to execute Sqlite Query : " + l_strQuery);
                                        m_CLogFile.Error(ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        m_CLogFile.Error("Failed to execute Sqlite Query : " + l_strQuery);
                                        m_CLogFile.Error(ex.Message);
                                        m_CLogFile.Error(ex.StackTrace);
                                        m_CLogFile.Error(ex.Source);
                                    }
                                    finally
                                    {
                                        m_objSqliteCon.Close();
                                    }
                                }
                                #endregion

                                #region Access Record Insertion
                                if (p_objIsAccess)
                                {
                                    try
                                    {
                                        // Each target runs inside its own try, so a table Access
                                        // rejects can still be created on the SQLite and ODBC
                                        // targets.
                                        m_objOledbCon.Open();
                                        l_objCmdOleInsert = new OleDbCommand(l_strQuery, m_objOledbCon);
                                        l_objCmdOleInsert.ExecuteNonQuery();
                                        if (UpdateProgerssEvent != null)
                                        {
                                            m_intExportIndex++;
                                            float l_intPercent = ((float)m_intExportIndex / (float)l_intSz);
                                            int l_intPercent2 = (int)(l_intPercent * 100);
                                            UpdateProgerssEvent(l_intPercent2, "[ Export_Access_Table ]", l_objTbl.TableName, false, 0);
                                        }
                                        m_objOledbCon.Close();

                                        l_blnTableCreated = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        m_CLogFile.Error("Failed to execute Alter Query : " + l_strQuery);
                                        m_CLogFile.Error(ex.Message);
                                        m_CLogFile.Error(ex.StackTrace);
                                        m_CLogFile.Error(ex.Source);
                                    }
                                    finally
                                    {
                                        m_objOledbCon.Close();
                                    }
                                }
                                #endregion

                                #region SQL Record Insertion
                                if (m_objCon != null)
                                {
                                    try
                                    {
                                        m_objCon.Open();

                                        m_CLogFile.Error("Open Con:");
                                        // The command gets the connection by assignment instead of
                                        // through its constructor; either way it must be set
                                        // before ExecuteNonQuery.
                                        l_objCmdOdbcInsert = new OdbcCommand(l_strQuery);
                                        l_objCmdOdbcInsert.Connection = m_objCon;

                                        m_CLogFile.Error("Cmd:");
                                        l_objCmdOdbcInsert.ExecuteNonQuery();
                                        m_CLogFile.Error("Executed Command");

                                        if (UpdateProgerssEvent != null)
                                        {
                                            m_intExportIndex++;
                                            float l_intPercent = ((float)m_intExportIndex / (float)l_intSz);
                                            int l_intPercent2 = (int)(l_intPercent * 100);
                                            UpdateProgerssEvent(l_intPercent2, "[ Export_SQL_Table ]", l_objTbl.TableName, false, 0);
                                        }
                                        m_objCon.Close();

                                        m_CLogFile.Error("Connection close");

                                        l_blnTableCreated = true;
                                    }
                                    catch (System.Data.Odbc.OdbcException ex)
                                    {
                                        m_CLogFile.Error("Failed to execute Odbc Query : " + l_strQuery);
                                        m_CLogFile.Error(ex.Message);
                                        // An empty DataSource or Driver on the ODBC connection
                                        // ends the whole table loop, so no further tables are
                                        // tried on any target; the finally still closes the
                                        // connection, and views and triggers are still exported
                                        // afterwards.
                                        if (m_objCon.DataSource == "" || m_objCon.Driver == "")
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        m_CLogFile.Error("Failed to execute Odbc Query : " + l_strQuery);
                                        m_CLogFile.Error(ex.Message);
                                        m_CLogFile.Error(ex.StackTrace);
                                        m_CLogFile.Error(ex.Source);
                                    }
                                    finally
                                    {
                                        m_objCon.Close();
                                    }
                                }//if
                                #endregion

                                // Each read inserts the records into every target, so they are
                                // read once, after the table is created on the targets.
                                if (l_blnTableCreated)
                                {
                                    // Reading happens once, after every target has had its CREATE
                                    // attempt, and only if at least one target accepted it; a
                                    // table no target could create gets no rows read.
                                    p_objSQLiteDbEngine.readTblRecords(l_objTbl, true);
                                }
                            }
                            else
                            {
                                // On a stop the instance flag is cleared and the loop ends, while
                                // the static flag is cleared only once the method finishes.
                                m_objStopExport = false;
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_CLogFile.Error("Query Err: " + l_objTbl.TableSchema);
                            m_CLogFile.Error(ex.Message);
                            m_CLogFile.Error(ex.StackTrace);
                            m_CLogFile.Error(ex.Source);
                        }
                    }//End Of foreach (SQLiteTable l_objTbl in l_objSQLiteTableList)

                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }

                //...Exporting Views...
                exportViews(p_objSQLiteDbEngine, p_objViewList, p_objIsAccess, p_objIsSqliteDb);

                //...Exporting Triggers...
                exportTriggers(p_objSQLiteDbEngine, p_objTriggerList, p_objIsAccess, p_objIsSqliteDb);

            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
            finally
            {
                // Detaching in finally means rows read through this engine after the call never
                // reach this instance, even when an exception ended the export.
                p_objSQLiteDbEngine.InsertRecordEvent -= InsertRecord;
            }
            // Clearing the static flag lets the next export start without an old stop request, but
            // this line is not reached when an earlier return leaves the method.
            SqliteEngine.m_objStopExport = false;
            m_CLogFile.Debug("Method : ExpoertDatabase Done");
        }

        #endregion

        #region Duplicate

        /// <summary>
        /// Finds a free path next to the given one. If the path does not exist it comes back
        /// unchanged; otherwise the counter starts at 1 and rises until a free name appears: with
        /// data.mdb and data__RECO1__.mdb present, it returns data__RECO2__.mdb in the same folder.
        /// If anything throws, the last candidate built is returned.
        /// </summary>
        private string getNewFileSequence(string f_strSrcFilepath)
        {
            int Dupcount = 1;
            string l_strFolderPath = Path.GetDirectoryName(f_strSrcFilepath);
            string l_strLatestFilepath = f_strSrcFilepath;
            string FileNameWithOutExt = Path.GetFileName(f_strSrcFilepath);
            string FileNameExt = Path.GetExtension(f_strSrcFilepath);
            try
            {

                while (File.Exists(l_strLatestFilepath))
                {
                    // Each candidate is rebuilt from the original path, so numbers replace one
                    // another instead of piling up as data__RECO1____RECO2__.
                    l_strLatestFilepath = GetFileNameWithoutExtension(f_strSrcFilepath);
                    l_strLatestFilepath = l_strLatestFilepath + "__RECO" + Dupcount + "__";
                    l_strLatestFilepath = l_strFolderPath + @"\" + l_strLatestFilepath + FileNameExt;
                    Dupcount += 1;
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
            finally
            {
                f_strSrcFilepath = null;
                FileNameExt = null;
            }
            return l_strLatestFilepath;
        }

        /// <summary>
        /// Cuts the path after its last backslash and then drops everything from the last dot:
        /// C:\a.b\file.tar.gz gives file.tar. A path with no backslash is used whole, a name with
        /// no dot is kept as it is, and a null path is logged and null is returned.
        /// </summary>
        internal string GetFileNameWithoutExtension(string FilePath)
        {
            string l_strFileName = null;
            try
            {
                l_strFileName = FilePath.Substring(FilePath.LastIndexOf('\\') + 1);
                if (l_strFileName.Contains("."))
                    l_strFileName = l_strFileName.Substring(0, l_strFileName.LastIndexOf('.'));
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
            return l_strFileName;

        }
        #endregion

        #region Export Triggers
        /// <summary>
        /// Sends the chosen triggers' SQL to each enabled target in the order of p_objTriggerList,
        /// after validateQueryString edits it. Matching follows the same first-match rule as for
        /// tables, except that only the engine's trigger names lose their '[' characters, not the
        /// chosen names. Progress continues from the index the table and view steps left behind.
        /// </summary>
        private void exportTriggers(SqliteEngine p_objSQLiteDbEngine, System.Collections.ArrayList p_objTriggerList, bool p_objIsAccess, bool p_objIsSqlite)
        {
            m_CLogFile.Debug("Method : exportTriggers");
            System.Collections.ArrayList l_objSqlTriggerList = null;
            string l_strQuery = null;
            OdbcCommand l_objCmdOdbcInsert = null;
            OleDbCommand l_objCmdOleInsert = null;
            try
            {
                try
                {
                    l_objSqlTriggerList = new System.Collections.ArrayList();
                    foreach (string l_strTriggerName in p_objTriggerList)
                    {
                        //....searching for the particular trigger in ' SQLiteTriggerList'....
                        //...this is must since trigger can be ...'selected/checked/userChoice '...
                        try
                        {
                            // The engine's trigger objects are rewritten in place when their names
                            // lose '[', as the table objects are.
                            foreach (SQLiteTrigger l_objTrigger in p_objSQLiteDbEngine.SQLiteTriggerList)
                            {
                                if (l_objTrigger.triggerName.Contains("[") == true)
                                {
                                    l_objTrigger.triggerName = l_objTrigger.triggerName.Replace("[", "").Trim();
                                }

                                if (l_objTrigger.triggerName.Equals(l_strTriggerName))
                                {
                                    l_objSqlTriggerList.Add(l_objTrigger);
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            m_CLogFile.Error(ex.Message);
                            m_CLogFile.Error(ex.StackTrace);
                            m_CLogFile.Error(ex.Source);
                        }

                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }

                try
                {
                    //Insert Triggers........
                    foreach (SQLiteTrigger l_objTrigger in l_objSqlTriggerList)
                    {
                        bool l_objCreateTrigger = false;
                        l_strQuery = null;
                        l_strQuery = l_objTrigger.triggerSchema;
                        // The stop flag is checked before each trigger, so one that has begun is
                        // sent to all enabled targets before the loop can end.
                        if (SqliteEngine.m_objStopExport == true)
                            break;

                        //Validate Query String
                        validateQueryString(ref l_strQuery);

                        #region Sqlite
                        if (p_objIsSqlite)
                        {
                            try
                            {
                                // The helper's close is in the finally, so the SQLite connection
                                // is closed whether the trigger statement succeeds or fails.
                                m_ExportUsingSQLite3.OpenConnection(m_objSqliteCon);
                                m_ExportUsingSQLite3.ExecuteQuery(l_strQuery, m_objSqliteCon);

                                if (UpdateProgerssEvent != null)
                                {
                                    m_intExportIndex++;
                                    float l_intPercent = ((float)m_intExportIndex / (float)m_intTotalExportCnt);
                                    int l_intPercent2 = (int)(l_intPercent * 100);
                                    UpdateProgerssEvent(l_intPercent2, "[ Export_Sqlite_Trigger ]", l_objTrigger.triggerName, false, 0);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any one failing target sets this, and CreateTrigger then runs
                                // once for the trigger, however many targets failed.
                                l_objCreateTrigger = true;
                                m_CLogFile.Debug("Failed Query : " + l_strQuery);

                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                            finally
                            {
                                m_ExportUsingSQLite3.CloseConnection(m_objSqliteCon);
                            }
                        }
                        #endregion
                        #region Access
                        if (p_objIsAccess)
                        {
                            try
                            {
                                m_objOledbCon.Open();
                                l_objCmdOleInsert = new OleDbCommand(l_strQuery, m_objOledbCon);
                                l_objCmdOleInsert.ExecuteNonQuery();

                                if (UpdateProgerssEvent != null)
                                {
                                    m_intExportIndex++;
                                    float l_intPercent = ((float)m_intExportIndex / (float)m_intTotalExportCnt);
                                    int l_intPercent2 = (int)(l_intPercent * 100);
                                    // The Access branch reports progress with the same tag the
                                    // SQLite branch uses for triggers.
                                    UpdateProgerssEvent(l_intPercent2, "[ Export_Sqlite_Trigger ]", l_objTrigger.triggerName, false, 0);
                                }

                                m_objOledbCon.Close();

                            }
                            catch (Exception ex)
                            {
                                l_objCreateTrigger = true;

                                m_CLogFile.Debug("[Access Failed Query] Can't run on MSAccess : " + l_strQuery);

                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                            finally
                            {
                                m_objOledbCon.Close();
                            }
                        }
                        #endregion
                        #region ODBC
                        if (m_objCon != null)
                        {
                            try
                            {
                                m_objCon.Open(); l_objCmdOdbcInsert = new OdbcCommand(l_strQuery);
                                l_objCmdOdbcInsert.Connection = m_objCon;
                                l_objCmdOdbcInsert.ExecuteNonQuery();

                                if (UpdateProgerssEvent != null)
                                {
                                    m_intExportIndex++;
                                    float l_intPercent = ((float)m_intExportIndex / (float)m_intTotalExportCnt);
                                    int l_intPercent2 = (int)(l_intPercent * 100);
                                    UpdateProgerssEvent(l_intPercent2, "[ Export_SQL_Trigger ]", l_objTrigger.triggerName, false, 0);
                                }

                                m_objCon.Close();
                            }
                            catch (Exception ex)
                            {
                                l_objCreateTrigger = true;
                                m_CLogFile.Debug("[ODBC : Failed Query] Can't run on SQL : " + l_strQuery);

                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                            finally
                            {
                                m_objCon.Close();
                            }
                        }
                        #endregion


                        // CreateTrigger gets only the trigger and the Access flag, so its work
                        // depends only on the trigger's name, table and schema text.
                        if (l_objCreateTrigger == true)
                        {
                            CreateTrigger(l_objTrigger, p_objIsAccess);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }


            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
            m_CLogFile.Debug("Method : exportTriggers Done");

        }
        /// <summary>
        /// Builds, in the local string str, a trigger header of the form CREATE TRIGGER name ON
        /// table with the timing, the events and AS, then appends the original body from its first
        /// "begin". Failures, such as a schema with no "AS" or no "begin", throw inside the try and
        /// are only logged.
        /// </summary>
        private void CreateTrigger(SQLiteTrigger p_objTrigger, bool p_objIsAccess)
        {
            m_CLogFile.Debug("Method : CreateTrigger");

            string str = null;
            string s = null;
            string l_strQuery = null;
            string trigMsg = null;
            string result = null;

            bool after = false;
            bool before = false;
            bool instead = false;
            bool bInsert = false;
            bool bUpdate = false;
            bool bDelete = false;
            bool newLine = false;
            bool newLine2 = false;
            int strlen = 0;

            try
            {
                str = "CREATE TRIGGER " + p_objTrigger.triggerName + " ON " + p_objTrigger.tableName;
                l_strQuery = p_objTrigger.triggerSchema;
                s = "TRIGGER " + p_objTrigger.triggerName;
                // Removing "TRIGGER name" leaves text such as CREATE  AFTER UPDATE ON t BEGIN
                // SELECT x AS y; END, from which the timing and event words are read.
                trigMsg = l_strQuery.Replace(s, "").Trim();

                //get position for the first index of AS key word 
                strlen = trigMsg.IndexOf("AS");

                // IndexOf("AS") is case-sensitive and takes the first uppercase AS anywhere in the
                // text, so in the example above result becomes everything up to SELECT x. With no
                // AS at all it returns -1 and Substring throws.
                result = trigMsg.Substring(0, strlen).Trim();


                // Timing words are all tested, but only one is written below, with after taking
                // precedence over before and before over instead of.
                if (result.ToLower().Contains("after"))
                    after = true;
                if (result.ToLower().Contains("before"))
                    before = true;
                if (result.ToLower().Contains("instead of"))
                    instead = true;


                if (result.ToLower().Contains("insert"))
                    bInsert = true;
                if (result.ToLower().Contains("update"))
                    bUpdate = true;
                if (result.ToLower().Contains("delete"))
                    bDelete = true;

                //set the select one(after/before/instead)
                if (after)
                    str = str + " AFTER ";
                else if (before)
                    str = str + " BEFORE ";
                else if (instead)
                    str = str + " INSTEAD OF ";

                //set the choice one 
                if (bInsert)
                {
                    str = str + " INSERT ";
                    newLine = true;
                }
                // The flags put a comma before an event only if an earlier one was written, so
                // insert and delete give " INSERT ,  DELETE " with no comma before the first
                // event.
                if (bUpdate)
                {
                    if (newLine)
                        str = str + ", ";
                    str = str + " UPDATE ";
                    newLine2 = true;

                }
                if (bDelete)
                {
                    if (newLine || newLine2)
                        str = str + ", ";
                    str = str + " DELETE ";
                }

                //plus "AS"
                str = str + " AS ";

                //set the rest.(Actual Trigger Body)
                strlen = 0;
                // The lowercase copy is used only to find the position, so the body is taken from
                // the original text with its case kept. For the example the result is CREATE
                // TRIGGER trg ON t AFTER  UPDATE  AS BEGIN SELECT x AS y; END.
                strlen = l_strQuery.ToLower().IndexOf("begin");
                s = l_strQuery.Substring(strlen);
                str = str + s;

            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
            m_CLogFile.Debug("Method : CreateTrigger Done");
        }
        #endregion
        #region Encrypt/Decrpt Query String And Update It

        /// <summary>
        /// Removes every "System.Byte[]" from the text, which appears where a byte array was turned
        /// into a string by its type name.
        /// </summary>
        private void ValidateQueryString(ref string p_strQuery)
        {
            p_strQuery = p_strQuery.Replace(@"System.Byte[]", "");

        }
        #endregion

        #region Export Views
        /// <summary>
        /// Sends the chosen views' SQL to each enabled target, with the same name matching,
        /// validateQueryString edits, stop check and per-target try blocks as exportTriggers, but
        /// with nothing tried again when a target rejects a view.
        /// </summary>
        private void exportViews(SqliteEngine p_objSQLiteDbEngine, System.Collections.ArrayList p_objViewList, bool p_objIsAccess, bool p_objIsSqlite)
        {
            m_CLogFile.Debug("Method :exportViews ");

            System.Collections.ArrayList l_objSqlViewList = null;
            string l_strQuery = null;
            OdbcCommand l_objCmdOdbcInsert = null;
            OleDbCommand l_objCmdOleInsert = null;
            try
            {
                try
                {
                    l_objSqlViewList = new System.Collections.ArrayList();
                    foreach (string l_strViewName in p_objViewList)
                    {
                        //....searching for the particular view in ' SQLiteViewsList'....
                        //...this is must since view can be ...'selected/checked/userChoice '...
                        try
                        {
                            // As with tables and triggers, the engine's view objects lose their
                            // '[' characters in place before the exact, case-sensitive comparison.
                            foreach (SQLiteViews l_objView in p_objSQLiteDbEngine.SQLiteViewList)
                            {
                                if (l_objView.viewName.Contains("[") == true)
                                {
                                    l_objView.viewName = l_objView.viewName.Replace("[", "").Trim();
                                }

                                if (l_objView.viewName.Equals(l_strViewName))
                                {
                                    l_objSqlViewList.Add(l_objView);
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            m_CLogFile.Error(ex.Message);
                            m_CLogFile.Error(ex.StackTrace);
                            m_CLogFile.Error(ex.Source);
                        }

                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }

                try
                {
                    //Insert Views To Sql Server........
                    foreach (SQLiteViews l_objViewTask in l_objSqlViewList)
                    {
                        // The stop flag is checked before any target gets the view, so each view
                        // is either sent to all enabled targets or to none.
                        if (SqliteEngine.m_objStopExport == true)
                            break;

                        l_strQuery = null;
                        l_strQuery = l_objViewTask.ViewSchema;
                        validateQueryString(ref l_strQuery);

                        #region Sqlite
                        if (p_objIsSqlite)
                        {
                            try
                            {
                                try
                                {
                                    // The outer try around each target adds nothing to the inner
                                    // one's handling; a failure is logged by the inner catch and
                                    // the loop moves on to the next target.
                                    m_ExportUsingSQLite3.OpenConnection(m_objSqliteCon);
                                    m_ExportUsingSQLite3.ExecuteQuery(l_strQuery, m_objSqliteCon);
                                    if (UpdateProgerssEvent != null)
                                    {
                                        m_intExportIndex++;
                                        float l_intPercent = ((float)m_intExportIndex / (float)m_intTotalExportCnt);
                                        int l_intPercent2 = (int)(l_intPercent * 100);
                                        UpdateProgerssEvent(l_intPercent2, "[ Export_Sqlite_View ]", l_objViewTask.viewName, false, 0);
                                    }
                                    m_ExportUsingSQLite3.CloseConnection(m_objSqliteCon);
                                }
                                catch (Exception ex)
                                {
                                    m_CLogFile.Debug("Failed Query : " + l_strQuery);

                                    m_CLogFile.Error(ex.Message);
                                    m_CLogFile.Error(ex.StackTrace);
                                    m_CLogFile.Error(ex.Source);
                                }
                                finally
                                {
                                    m_ExportUsingSQLite3.CloseConnection(m_objSqliteCon);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                        }
                        #endregion
                        #region Access
                        if (p_objIsAccess)
                        {
                            try
                            {
                                try
                                {
                                    m_objOledbCon.Open();
                                    l_objCmdOleInsert = new OleDbCommand(l_strQuery, m_objOledbCon);
                                    l_objCmdOleInsert.ExecuteNonQuery();
                                    if (UpdateProgerssEvent != null)
                                    {
                                        m_intExportIndex++;
                                        float l_intPercent = ((float)m_intExportIndex / (float)m_intTotalExportCnt);
                                        int l_intPercent2 = (int)(l_intPercent * 100);
                                        UpdateProgerssEvent(l_intPercent2, "[ Export_Access_View ]", l_objViewTask.viewName, false, 0);
                                    }
                                    m_objOledbCon.Close();
                                }
                                catch (Exception ex)
                                {
                                    m_CLogFile.Debug("Failed Query : " + l_strQuery);
                                    m_CLogFile.Error(ex.Message);
                                    m_CLogFile.Error(ex.StackTrace);
                                    m_CLogFile.Error(ex.Source);
                                }
                                finally
                                {
                                    m_objOledbCon.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                        }
                        #endregion
                        #region ODBC
                        if (m_objCon != null)
                        {
                            try
                            {
                                m_objCon.Open();
                                l_objCmdOdbcInsert = new OdbcCommand(l_strQuery);
                                l_objCmdOdbcInsert.Connection = m_objCon;
                                l_objCmdOdbcInsert.ExecuteNonQuery();
                                if (UpdateProgerssEvent != null)
                                {
                                    m_intExportIndex++;
                                    float l_intPercent = ((float)m_intExportIndex / (float)m_intTotalExportCnt);
                                    int l_intPercent2 = (int)(l_intPercent * 100);
                                    UpdateProgerssEvent(l_intPercent2, "[ Export_SQL_View ]", l_objViewTask.viewName, false, 0);
                                }
                                m_objCon.Close();
                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Debug("Failed Query : " + l_strQuery);
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                            finally
                            {
                                m_objCon.Close();
                            }
                        }
                        #endregion


                    }//End foreach (SQLiteViews l_objViewTask in l_objSqlViewList)
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }


            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }

            m_CLogFile.Debug("Method : exportViews Done ");

        }
        #endregion

        #region Create Sql Table
        //...Create Table Command....
        private void CreateTableCmd(SQLiteTable p_onjSQLiteTbl, ref string p_strQuery)
        {
            //create table statement
            string l_strCreateTable = null;
            // CreateTableCmd builds a CREATE TABLE from the table's column and type lists, maps
            // each type through the dictionary, and at the same time records which columns need
            // special handling in InsertRecord. ColumnList and DataTypeList must line up one to
            // one and column names must hold no commas, since the statement is later split on
            // commas to find each column's piece.
            int l_intColumnCount = 0;
            int l_intCOunt = 0;
            try
            {
                if (p_onjSQLiteTbl.TableName.Contains("[") == true)
                {
                    // Only '[' is removed here, as elsewhere in the class; the name is then put
                    // back inside a single pair of brackets.
                    p_onjSQLiteTbl.TableName = p_onjSQLiteTbl.TableName.Replace("[", "");
                }
                //Count the number of column in a table....
                l_intColumnCount = p_onjSQLiteTbl.ColumnList.Count;
                // For columns id and name on table T this first pass gives "CREATE TABLE [T] (
                // [id],  [name]", with no types yet and no closing parenthesis.
                l_strCreateTable = "CREATE TABLE [";
                l_strCreateTable = l_strCreateTable + p_onjSQLiteTbl.TableName + "] (";
                try
                {
                    foreach (string l_strClmnName in p_onjSQLiteTbl.ColumnList)
                    {
                        l_intCOunt++;
                        l_strCreateTable = l_strCreateTable + " [" + l_strClmnName.Trim() + "]";
                        if (l_intCOunt != l_intColumnCount)
                        {
                            //add ','
                            l_strCreateTable = l_strCreateTable + ", ";
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }

                string datatype = l_strCreateTable;

                {
                    {
                        {
                            // Splitting on commas gives one piece per column, "CREATE TABLE [T] (
                            // [id]" and "  [name]", so each type can be added right after its own
                            // column name.
                            string[] s = datatype.Split(new char[] { ',' });
                            try
                            {
                                int iclmTotalCount = 0;
                                l_intCOunt = 0;

                                // Index l_intCOunt walks the pieces and iclmTotalCount the
                                // columns; both start at 0, and if DataTypeList is longer than the
                                // pieces the array access throws and p_strQuery is left as it was
                                // passed in.
                                foreach (string l_strSqliteDataType in p_onjSQLiteTbl.DataTypeList)
                                {
                                    string l_strMapped_DataType = null;
                                    l_strMapped_DataType = l_strSqliteDataType.Trim();


                                    #region identify the FieldName that are belonging to Memo,Image Type
                                    //getting the column-Index of type memo or image on array ImageClmnList ,for
                                    //using it in codec process,to avoid treating img,rtf,memo as text

                                    if (l_strSqliteDataType.ToLower().Contains("blob"))
                                        p_onjSQLiteTbl.ImageClmnList.Add(iclmTotalCount);

                                    // ImageClmnList gets the zero-based index, taken before the
                                    // counter moves; a type can match several of these tests, such
                                    // as varbinary also containing binary-like text, and is then
                                    // added more than once.
                                    if (l_strSqliteDataType.ToLower().Contains("image"))
                                        p_onjSQLiteTbl.ImageClmnList.Add(iclmTotalCount);

                                    if (l_strSqliteDataType.ToLower().Contains("rtf"))
                                        p_onjSQLiteTbl.ImageClmnList.Add(iclmTotalCount);

                                    if (l_strSqliteDataType.ToLower().Contains("memo"))
                                        p_onjSQLiteTbl.ImageClmnList.Add(iclmTotalCount);

                                    if (l_strSqliteDataType.ToLower().Contains("varbinary"))
                                        p_onjSQLiteTbl.ImageClmnList.Add(iclmTotalCount);

                                    #endregion

                                    //Get DataTypes
                                    GetDataType(ref l_strMapped_DataType);

                                    // Checked after mapping, so a type that still reads rtf once
                                    // the dictionary has run becomes LONGTEXT, and then lands in
                                    // LongClmnList below.
                                    if (l_strMapped_DataType.ToLower().Equals("rtf"))
                                    {
                                        l_strMapped_DataType = "LONGTEXT";
                                    }


                                    //Check extra param (Not null)
                                    if (s[l_intCOunt].Contains("not null"))
                                    {
                                        // The pieces hold only names and separators at this point,
                                        // so this removal only acts if a column name itself
                                        // contains "not null".
                                        s[l_intCOunt] = s[l_intCOunt].Replace("not null", "");
                                    }



                                    //If Selected Type mapped in Access
                                    s[l_intCOunt] = s[l_intCOunt] + " " + l_strMapped_DataType;
                                    iclmTotalCount += 1;
                                    l_intCOunt = l_intCOunt + 1;
                                    // A comma goes after every piece but the last, so the join
                                    // below needs no separator: with types INTEGER and
                                    // VARCHAR(255) the result is "CREATE TABLE [T] ( [id] INTEGER,
                                    // [name] VARCHAR(255))".
                                    if (l_intCOunt != l_intColumnCount)
                                    {
                                        //add ','
                                        s[l_intCOunt - 1] = s[l_intCOunt - 1] + ", ";
                                    }

                                    #region TextClmnList
                                    // These lists get iclmTotalCount after it has been raised,
                                    // which is the one-based column number that InsertRecord
                                    // compares with its l_intColumnNum.
                                    if (l_strMapped_DataType.ToLower().Contains("date"))
                                    {
                                        p_onjSQLiteTbl.DateTimeClmnList.Add(iclmTotalCount);
                                    }
                                    if (l_strMapped_DataType.ToLower().Equals("time"))
                                    {
                                        p_onjSQLiteTbl.TimeClmnList.Add(iclmTotalCount);
                                    }

                                    try
                                    {
                                        switch (l_strMapped_DataType.ToLower())
                                        {

                                            case "varbinary":
                                                p_onjSQLiteTbl.VarBinaryClmnList.Add(iclmTotalCount);
                                                break;
                                            case "longtext":
                                                p_onjSQLiteTbl.LongClmnList.Add(iclmTotalCount);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        m_CLogFile.Error(ex.Message);
                                        m_CLogFile.Error(ex.StackTrace);
                                        m_CLogFile.Error(ex.Source);
                                    }
                                    #endregion

                                }
                                // Joining with an empty string is right because each piece already
                                // ends with its own comma and space.
                                datatype = String.Join("", s);
                                datatype = datatype + ")";

                                p_strQuery = datatype;

                            }
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.StackTrace);
                                m_CLogFile.Error(ex.Source);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }


        }

        //...Get Mapped datatypes....
        private void GetDataType(ref string p_strMapped_dataType)
        {
            try
            {
                // Keys are tried in the dictionary's own order, and a key matches when the
                // lowercased type equals or contains it, so only lowercase keys can match: a key
                // int would turn integer, bigint and int into its value, whichever entry comes
                // first wins, and a type no key matches is left as it is.
                foreach (string str in m_objDictionary.Keys)
                {
                    if (p_strMapped_dataType.ToLower().Equals(str) || p_strMapped_dataType.ToLower().Contains(str))
                    {
                        m_objDictionary.TryGetValue(str, out p_strMapped_dataType);
                        break;

                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
        }
        #endregion
        #region Validate create Sqlite Query

        /// <summary>
        /// Three forms of default value: a single-quoted text with '' as an escaped quote, a
        /// parenthesised expression with one inner level such as (datetime('now')), or a run of
        /// characters up to a space, comma or closing parenthesis, such as 0 or NULL.
        /// </summary>
        private const string DEFAULT_VALUE = @"('(?:[^']|'')*'|\((?:[^()]|\([^()]*\))*\)|[^\s,)]+)";

        /// <summary>
        /// Edits a table's own CREATE statement for the targets: quotes around the table name
        /// become brackets, the word comment becomes REMARK, default clauses and deferral words are
        /// dropped, and "length " is renamed. A failing step is logged and every later edit is
        /// skipped, leaving the text as far as it got.
        /// </summary>
        private void validateTblQuery(ref string p_strQuery)
        {
            try
            {
                string l_strTblName = null;
                string l_strMapped_TblName = null;
                // GetTableName drops the first 13 characters and keeps what lies before the first
                // '(': from "CREATE TABLE 'my t' (a, b)" it yields "'my t' ".
                GetTableName(p_strQuery, ref l_strTblName);


                // If GetTableName failed the name is still null and this test throws, which ends
                // the whole method through its catch.
                if (l_strTblName.Contains("'") == true)
                {
                    // 'name' becomes [name].
                    l_strMapped_TblName = System.Text.RegularExpressions.Regex.Replace(l_strTblName, "'([^']*)'", "[$1]");
                    // The bracketed name replaces every copy of the quoted one, giving "CREATE
                    // TABLE [my t] (a, b)" in the example above.
                    p_strQuery = p_strQuery.Replace(l_strTblName, l_strMapped_TblName);
                }

                if (p_strQuery.Contains("comment") == true)
                {
                    // Plain substring replacement, case-sensitive, so any lowercase "comment" in
                    // the text is changed, also inside a name.
                    p_strQuery = p_strQuery.Replace("comment", "REMARK");
                }

                // A default clause goes with its value: a number or word, a quoted text or a
                // bracketed expression.
                if (p_strQuery.Contains("default ") == true)
                {
                    // Only the lowercase and uppercase spellings are handled, so a mixed-case
                    // Default stays. For "x INTEGER default 0, y TEXT" the match " default 0" is
                    // removed, leaving "x INTEGER, y TEXT".
                    p_strQuery = System.Text.RegularExpressions.Regex.Replace(p_strQuery, " default " + DEFAULT_VALUE, "").Trim();
                }

                if (p_strQuery.Contains("DEFAULT ") == true)
                {
                    p_strQuery = System.Text.RegularExpressions.Regex.Replace(p_strQuery, " DEFAULT " + DEFAULT_VALUE, "").Trim();
                }
                if (p_strQuery.Contains("length") == true)
                {
                    // A column written "length INTEGER" becomes " s_length INTEGER"; the match
                    // needs the trailing space, so "length(" or "length," is not changed.
                    p_strQuery = p_strQuery.Replace("length ", " s_length ").Trim();
                }
                if (p_strQuery.Contains("DEFERRABLE") == true)
                {
                    p_strQuery = p_strQuery.Replace("DEFERRABLE", "").Trim();
                }
                if (p_strQuery.Contains("deferrable") == true)
                {
                    p_strQuery = p_strQuery.Replace("deferrable", "").Trim();
                }
                if (p_strQuery.Contains("INITIALLY IMMEDIATE") == true)
                {
                    p_strQuery = p_strQuery.Replace("INITIALLY IMMEDIATE", "").Trim();
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }

        }

        /// <summary>
        /// Edits view and trigger SQL before it is sent on: apostrophes leave the head, line breaks
        /// become spaces, and collation, glob, varying and the rowid test in a WHEN clause are
        /// dropped. Each test is case-sensitive, so only the spellings written here are changed.
        /// </summary>
        private void validateQueryString(ref string p_strQuery)
        {
            try
            {
                if (p_strQuery.Contains("'") == true)
                {
                    // Only the head before AS, WHEN or BEGIN loses its apostrophes (quoted
                    // names); the string literals of the body stay.
                    int l_intBody = System.Text.RegularExpressions.Regex.Match(p_strQuery, @"\b(AS|WHEN|BEGIN)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Index;
                    // When none of AS, WHEN or BEGIN is present the failed Match has Index 0, the
                    // head is empty and no apostrophe is removed. For "CREATE TRIGGER 'trg' AFTER
                    // INSERT ON 't' BEGIN INSERT INTO log VALUES('x'); END" only the quotes before
                    // BEGIN go.
                    p_strQuery = (p_strQuery.Substring(0, l_intBody).Replace(@"'", "") + p_strQuery.Substring(l_intBody)).Trim();
                }
                if (p_strQuery.Contains("\r\n") == true)
                {
                    p_strQuery = p_strQuery.Replace("\r\n", " ");
                }
                // The two-word forms are removed before the lone "collate" below; in the other
                // order "collate nocase" would leave a stray nocase behind.
                if (p_strQuery.Contains("COLLATE NOCASE") == true)
                {
                    p_strQuery = p_strQuery.Replace("COLLATE NOCASE", "").Trim();
                }
                if (p_strQuery.Contains("collate nocase") == true)
                {
                    p_strQuery = p_strQuery.Replace("collate nocase", "").Trim();
                }
                if (p_strQuery.Contains("WHEN NEW.rowid IS NULL") == true)
                {
                    // The condition is reduced to the bare keyword, which leaves WHEN followed
                    // directly by the rest of the trigger text.
                    p_strQuery = p_strQuery.Replace("WHEN NEW.rowid IS NULL", "WHEN").Trim();
                }
               
                if (p_strQuery.Contains("glob") == true)
                {
                    p_strQuery = p_strQuery.Replace("glob", "").Trim();
                }
                if (p_strQuery.Contains("collate") == true)
                {
                    p_strQuery = p_strQuery.Replace("collate", "").Trim();
                }
                if (p_strQuery.Contains("varying") == true)
                {
                    p_strQuery = p_strQuery.Replace("varying", "").Trim();
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
        }

        /// <summary>
        /// Assumes the statement begins with exactly "CREATE TABLE " (13 characters). With no '('
        /// in the text IndexOf gives -1, Substring throws, and p_strTableName keeps the value it
        /// came in with.
        /// </summary>
        private void GetTableName(string p_strQuery, ref string p_strTableName)
        {
            int l_intLen = 0;
            int l_intIndex = 0;
            try
            {
                l_intLen = ("CREATE TABLE ").Length;
                l_intIndex = p_strQuery.IndexOf('(');
                p_strQuery.LastIndexOf(')');

                p_strTableName = p_strQuery.Substring(0, l_intIndex);
                p_strTableName = p_strTableName.Remove(0, l_intLen);
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }

        }
        #region Change Data Types to MsAccess
        /// <summary>
        /// Rewrites type names in a CREATE statement, one set for Access and another for other
        /// targets. The whole text is uppercased first, so each later Contains and Replace works on
        /// uppercase text and the result is returned uppercase.
        /// </summary>
        private void Change_DataType_To_Access(ref string p_strQuery, bool p_objIsAccessDb)
        {
            try
            {
                p_strQuery = p_strQuery.ToUpper();

                //Regex
                string strClmnName = @"""".ToUpper();
                string clmnPart1 = @"(\[\w*\])";
                string OneOrMoreSpace = @"\s+";
                string zeroOrMoreSpace = @"\s*";
                string clmnPart2 = @"[^\,\]]";
                string strCompleteClmn = clmnPart2;
                string star = @"*";
                string clmnEnd = @"[\,]";
                string clmn_End2 = @"[\]]";

                System.Text.RegularExpressions.Regex re;
                try
                {
                    // The pattern starts with one double-quote character (the @"""" literal)
                    // followed by a bracketed word name, spaces, and text up to a comma, a ']' and
                    // another comma; the whole match becomes the name plus " VARCHAR(255), ".
                    re = new System.Text.RegularExpressions.Regex(strClmnName + clmnPart1 +
                                                                    OneOrMoreSpace + strCompleteClmn + star +
                                                                    clmnEnd
                                                                    + zeroOrMoreSpace
                                                                    + clmn_End2
                                                                    + zeroOrMoreSpace
                                                                    + clmnEnd
                                                                    , System.Text.RegularExpressions.RegexOptions.IgnoreCase
                                                                        | System.Text.RegularExpressions.RegexOptions.Singleline);

                    p_strQuery = re.Replace(p_strQuery, "$1 VARCHAR(255), ");
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }
                try
                {
                    System.Text.RegularExpressions.Regex reIndex = new System.Text.RegularExpressions.Regex(
                                                                           strClmnName + clmnPart1
                                                                           + OneOrMoreSpace + clmnPart2
                                                                           , System.Text.RegularExpressions.RegexOptions.IgnoreCase
                                                                             | System.Text.RegularExpressions.RegexOptions.Singleline);
                    // This pattern needs the same leading double quote and bracketed name,
                    // followed by spaces and one character that is neither a comma nor ']'; that
                    // character is consumed and replaced by a single space.
                    p_strQuery = reIndex.Replace(p_strQuery, "[$1] ");
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }

                // Access gets VARCHAR for the Unicode text types, FLOAT for REAL and NUM, and
                // COUNTER for AUTO_INCREMENT; other targets get NVARCHAR for NCHAR and BIT, REAL
                // for DOUBLE and INTEGER for BIGINT. All are substring replacements made in this
                // order.
                if (p_objIsAccessDb)
                {
                    if (p_strQuery.ToUpper().Contains("NVARCHAR") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("NVARCHAR", "VARCHAR");
                    }
                    if (p_strQuery.ToUpper().Contains("NCHAR") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("NCHAR", "VARCHAR");
                    }
                    if (p_strQuery.ToUpper().Contains("\"CHAR\"") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("\"CHAR\"", "CHAR");
                    }
                    if (p_strQuery.ToUpper().Contains("TEXT(") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("TEXT(", "VARCHAR(");
                    }
                    if (p_strQuery.ToUpper().Contains("REAL") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("REAL", "FLOAT");
                    }
                    if (p_strQuery.ToUpper().Contains("NUM") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("NUM", "FLOAT");
                    }
                    if (p_strQuery.ToUpper().Contains("AUTO_INCREMENT") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("AUTO_INCREMENT", "COUNTER");
                    }
                }
                else
                {
                    if (p_strQuery.ToUpper().Contains("NCHAR") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("NCHAR", "NVARCHAR");
                    }
                    if (p_strQuery.ToUpper().Contains("BIT") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("BIT", "NVARCHAR");
                    }
                    if (p_strQuery.ToUpper().Contains("DOUBLE") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("DOUBLE", "REAL");
                    }
                    if (p_strQuery.ToUpper().Contains("BIGINT") == true)
                    {
                        p_strQuery = p_strQuery.ToUpper().Replace("BIGINT", "INTEGER");
                    }

                }

                // These two run for every target, after the branch above.
                if (p_strQuery.ToUpper().Contains("NUMBER") == true)
                {
                    p_strQuery = p_strQuery.ToUpper().Replace("NUMBER", "INTEGER");
                }
                if (p_strQuery.ToUpper().Contains("LONG") == true)
                {
                    p_strQuery = p_strQuery.ToUpper().Replace("LONG", "INTEGER");
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
        }
        #endregion
        #endregion

        #region Convert Hex TO ByteArray

        /// <summary>
        /// Turns text into bytes, keeping only hex digits of either case. For "0x1F a" the 'x' and
        /// the space are discarded, "01Fa" remains and the result is {0x01, 0xFA} with discarded =
        /// 2; null gives an empty array with discarded = 0.
        /// </summary>
        public static byte[] GetBytes(string hexString, out int discarded)
        {
            discarded = 0;
            string newString = "";
            char c;
            // Remove all non-hex digits from the string
            if (hexString == null)
            {
                return new byte[0];
            }
            for (int i = 0; i < hexString.Length; i++)
            {
                c = hexString[i];
                if (IsHexDigit(c))
                    newString += c;
                else
                    discarded++;
            }
            // If odd number of characters, discard the last
            // character 
            if (newString.Length % 2 != 0)
            {
                // An odd count drops the final digit and counts it as discarded: "ABC" gives
                // {0xAB} with discarded = 1.
                discarded++;
                newString = newString.Substring(0, newString.Length - 1);
            }


            int byteLength = newString.Length / 2;
            byte[] bytes = new byte[byteLength];
            string hex;
            int j = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                // j steps two characters per byte, so byte i is built from characters 2i and 2i +
                // 1 of the cleaned string.
                hex = new String(new Char[] { newString[j], newString[j + 1] });
                bytes[i] = HexToByte(hex);
                j = j + 2;
            }
            return bytes;
        }

        /// <summary>
        /// Uppercases the character and then tests the two code ranges, 'A' up to five places
        /// beyond it and '0' up to nine beyond it, so a–f count the same as A–F.
        /// </summary>
        private static bool IsHexDigit(char c)
        {
            int numChar;
            int numA = Convert.ToInt32('A');
            int num0 = Convert.ToInt32('0');
            c = Char.ToUpper(c);
            numChar = Convert.ToInt32(c);
            if (numChar >= numA && numChar < (numA + 6))
                return true;
            if (numChar >= num0 && numChar < (num0 + 10))
                return true;
            return false;
        }

        /// <summary>
        /// One or two characters are accepted; byte.Parse with HexNumber throws for any non-hex
        /// character.
        /// </summary>
        private static byte HexToByte(string hex)
        {
            if (hex.Length > 2 || hex.Length <= 0)
                throw new ArgumentException("hex must be 1 or 2 characters in length");
            byte newByte = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            return newByte;
        }

        /// <summary>
        /// No cleaning here: an odd length silently ignores the last character, because the byte
        /// count is the length divided by 2 rounded down ("0AFF" gives {0x0A, 0xFF}), and a non-hex
        /// pair makes Convert.ToByte throw.
        /// </summary>
        private byte[] hexToByteArray(string hexString)
        {
            int numberChars = hexString.Length;
            byte[] bytes = new byte[numberChars / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return bytes;
        }


        #endregion
        /// <summary>
        /// Handler for the engine's InsertRecordEvent: builds one INSERT from a row's values, each
        /// already holding its SQL text, and sends it to every target enabled by the stored flags.
        /// It relies on ExpoertDatabase having set the target flags and connections, and on
        /// CreateTableCmd having filled the table's column index lists when a type map was used.
        /// </summary>
        private void InsertRecord(SQLiteTable p_objTable, System.Collections.ArrayList p_objRecordData)
        {
            m_CLogFile.Debug("Method : InsertRecord");

            OdbcCommand l_objCmdOdbcInsert = null;
            OleDbCommand l_objCmdOleInsert = null;

            string l_strSqlInsertCmd = null;

            //record number of column
            int l_intRecordCount = 0;

            //column num
            int l_intColumnNum = 0;
            bool l_bIsImageClmn = false;
            bool l_bIsLongClmn = false;

            try
            {
                l_intRecordCount = p_objRecordData.Count;
                if (p_objTable.TableName.Contains("[") == true)
                {
                    p_objTable.TableName = p_objTable.TableName.Replace("[", "").Trim();
                }

                // No column list is written, so the values must match the target table's columns
                // in number and order, which holds for tables made from the same column list.
                l_strSqlInsertCmd = "INSERT INTO [";
                l_strSqlInsertCmd = l_strSqlInsertCmd + p_objTable.TableName;
                l_strSqlInsertCmd = l_strSqlInsertCmd + "] VALUES(";

                try
                {
                    foreach (string l_Records in p_objRecordData)
                    {
                        string l_strModifiedRecord = l_Records;
                        l_bIsImageClmn = false;
                        l_bIsLongClmn = false;
                        l_intColumnNum += 1;
                        // l_intColumnNum is one-based, so it lines up with the indexes
                        // CreateTableCmd stored after raising its counter.
                        if (p_objTable.LongClmnList.Contains(l_intColumnNum) == true)
                        {
                            l_bIsLongClmn = true;
                        }
                        if (p_objTable.VarBinaryClmnList.Contains(l_intColumnNum) == true)
                        {
                            l_bIsImageClmn = true;
                        }

                        //Get Normal Record for varchar Type
                        if (l_Records.Equals(""))
                        {
                            // An empty value is written as SQL null rather than as an empty text.
                            l_strSqlInsertCmd = l_strSqlInsertCmd + "null";
                        }
                        else
                        {
                            //=========
                            if (l_bIsLongClmn == true)
                            {
                                // Values in longtext columns are wrapped in single quotes here;
                                // apostrophes inside them are not doubled.
                                l_strModifiedRecord = "'" + l_strModifiedRecord + "'";
                            }
                            //=========
                            if (l_bIsImageClmn == true)
                            {
                                // A varbinary value loses any "System.Byte[]" text and any X'
                                // prefix, and then gets 0x in front.
                                if (l_strModifiedRecord.Contains("System.Byte[]") == true)
                                {
                                    l_strModifiedRecord = l_strModifiedRecord.Replace("System.Byte[]", "").Trim();
                                }

                                if (l_strModifiedRecord.Contains("X\'") == true)
                                {
                                    l_strModifiedRecord = l_strModifiedRecord.Replace("X\'", "").Trim();
                                }

                                l_strModifiedRecord = "0x" + l_strModifiedRecord;
                            }


                            if (p_objTable.DateTimeClmnList.Contains(l_intColumnNum) == true)
                            {
                                try
                                {
                                    // The value loses its apostrophes and surrounding double
                                    // quotes before parsing; when none of these formats fits,
                                    // ParseExact throws and the catch below handles it.
                                    string[] formatStrings = { "'yyyy-MM-dd HH:mm:ss.fff'", "'yyyy-MM-dd'", "'yyyy-MM-dd HH:mm:ss.ffff'", "'HH:mm:ss'", "yyyy-MM-dd" };
                                    if (l_strModifiedRecord.Contains("'") == true)
                                    {
                                        l_strModifiedRecord = l_strModifiedRecord.Replace("'", "").Trim();
                                    }
                                    // Text values come in double quotes.
                                    l_strModifiedRecord = l_strModifiedRecord.Trim('"');
                                    DateTime l_objDate = DateTime.ParseExact(l_strModifiedRecord.ToString(), formatStrings, null, System.Globalization.DateTimeStyles.None);
                                    // #date# is Access' literal; the other targets take the text.
                                    l_strModifiedRecord = m_objIsAccess ? "#" + l_objDate.ToString("MM/dd/yyyy HH:mm:ss") + "#" : "'" + l_strModifiedRecord + "'";
                                }
                                catch (Exception ex)
                                {
                                    // A value that does not parse is still written, as the
                                    // stripped text in single quotes, so the row is not lost.
                                    l_strModifiedRecord = "'" + l_strModifiedRecord + "'";
                                    m_CLogFile.Error(ex.Message);
                                    m_CLogFile.Error(ex.StackTrace);
                                    m_CLogFile.Error(ex.Source);
                                }
                            }
                            if (p_objTable.TimeClmnList.Contains(l_intColumnNum) == true)
                            {
                                try
                                {
                                    if (l_strModifiedRecord.Contains("'") == true)
                                    {
                                        l_strModifiedRecord = l_strModifiedRecord.Replace("'", "").Trim();
                                    }
                                    l_strModifiedRecord = l_strModifiedRecord.Trim('"');
                                    // Time columns accept only HH:mm:ss; Access gets the time
                                    // between # marks, and the other targets get the stripped text
                                    // in quotes.
                                    DateTime l_objTime = DateTime.ParseExact(l_strModifiedRecord.ToString(), "HH:mm:ss", null);
                                    l_strModifiedRecord = m_objIsAccess ? "#" + l_objTime.ToString("HH:mm:ss") + "#" : "'" + l_strModifiedRecord + "'";
                                }
                                catch (Exception ex)
                                {
                                    l_strModifiedRecord = "'" + l_strModifiedRecord + "'";
                                    m_CLogFile.Error(ex.Message);
                                    m_CLogFile.Error(ex.StackTrace);
                                    m_CLogFile.Error(ex.Source);
                                }
                            }
                            l_strSqlInsertCmd = l_strSqlInsertCmd + l_strModifiedRecord;
                        }

                        // A comma follows every value but the last, so three values give
                        // "VALUES(a, b, c)" and an empty row gives "VALUES()".
                        if (l_intColumnNum != l_intRecordCount)
                        {
                            //add ','
                            l_strSqlInsertCmd = l_strSqlInsertCmd + ", ";
                        }
                    }//End foreach
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.StackTrace);
                    m_CLogFile.Error(ex.Source);
                }

                //close paranthesis
                l_strSqlInsertCmd = l_strSqlInsertCmd + ")";

                #region Access
                // One command text is built and sent unchanged to every enabled target, each
                // inside its own try so a row one target rejects can still reach the others.
                if (m_objIsAccess)
                {
                    try
                    {
                        m_objOledbCon.Open();
                        m_CLogFile.Error("Writing>> " + l_strSqlInsertCmd.ToString());
                        l_objCmdOleInsert = new OleDbCommand(l_strSqlInsertCmd, m_objOledbCon);
                        l_objCmdOleInsert.ExecuteNonQuery();
                        if (UpdateProgerssEvent != null)
                        {
                            // The record count rises only after a successful write, once for each
                            // target, and the event sends percent 0 with true to mark it as a
                            // record event.
                            m_intRecordCnt++;
                            UpdateProgerssEvent(0, "[ Export_Access_Record ]", p_objTable.TableName, true, m_intRecordCnt);
                        }
                        m_objOledbCon.Close();
                    }
                    catch (Exception ex)
                    {

                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.StackTrace);
                        m_CLogFile.Error(ex.Source);
                    }
                    finally
                    {
                        m_objOledbCon.Close();
                    }
                }
                #endregion



                #region  SQLite
                if (m_objIsSqlite)
                {
                    try
                    {
                        m_ExportUsingSQLite3.OpenConnection(m_objSqliteCon);
                        m_CLogFile.Error("Writing>> " + l_strSqlInsertCmd.ToString());
                        m_ExportUsingSQLite3.ExecuteQuery(l_strSqlInsertCmd, m_objSqliteCon);


                        if (UpdateProgerssEvent != null)
                        {
                            m_intRecordCnt++;
                            UpdateProgerssEvent(0, "[ Export_Sqlite_Record ]", p_objTable.TableName, true, m_intRecordCnt);
                        }
                        m_ExportUsingSQLite3.CloseConnection(m_objSqliteCon);
                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.StackTrace);
                        m_CLogFile.Error(ex.Source);
                    }
                    finally
                    {
                        m_objSqliteCon.Close();
                    }
                }
                #endregion
                #region SQL
                if (m_objCon != null)
                {

                    try
                    {
                        // Unlike the other two branches there is no Close inside the try; the
                        // finally closes the ODBC connection for both outcomes.
                        m_objCon.Open();
                        l_objCmdOdbcInsert = new OdbcCommand(l_strSqlInsertCmd);
                        l_objCmdOdbcInsert.Connection = m_objCon;
                        l_objCmdOdbcInsert.ExecuteNonQuery();
                        if (UpdateProgerssEvent != null)
                        {
                            m_intRecordCnt++;
                            UpdateProgerssEvent(0, "[ Export_SQL_Record ]", p_objTable.TableName, true, m_intRecordCnt);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.StackTrace);
                        m_CLogFile.Error(ex.Source);
                    }
                    finally
                    {
                        m_objCon.Close();
                    }
                }//if

                #endregion
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
                m_CLogFile.Error(ex.Source);
            }
            m_CLogFile.Debug("Method : InsertRecord Done");
        }
    }
}
