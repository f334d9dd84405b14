/*
 * Recovers the schema objects and rows of an SQLite database file by reading its pages directly
 * rather than through an SQLite library. A caller validates the file with
 * checkForValidSQLiteDBFile, then calls ScanDatabaseFile. The scan reads the 100-byte file header,
 * walks the B-tree rooted at page 1 to collect the master table's records, and turns each record
 * into a table, view, trigger or index entry in the public lists; each object's leaf page numbers
 * are found by getDataPages. readTblRecords then reads a table's leaf pages either into a
 * DataTable or out through InsertRecordEvent, using the page size that readPage stored in
 * m_intPageSize, so a scan must run first. Every read goes through readData, which opens the file
 * named in m_strDBFileName anew for each call.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Data;
using log4net;
using log4net.Config;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// reads the pages of a sqlite database file and recovers its schema objects and records
    /// </summary>
    public class SqliteEngine
    {
        #region public variables
        /// <summary>
        /// The four lists are filled by setObjectSchema, one entry per master record of the
        /// matching type. Nothing in this class clears them, so a second scan on the same instance
        /// appends to the entries of the first.
        /// </summary>
        public ArrayList SQLiteTableList;
        public ArrayList SQLiteViewList;
        public ArrayList SQLiteTriggerList;
        public ArrayList SQLiteIndexList;
        /// <summary>
        /// Checked before each cell in readPage; once it is true, the remaining cells of every page
        /// are passed over, though queued child pages are still visited.
        /// </summary>
        public bool m_objStopScanFlag;
        /// <summary>
        /// Path of the file that readData opens; set by checkForValidSQLiteDBFile and
        /// ScanDatabaseFile and handed to each Record that is created.
        /// </summary>
        public string m_strDBFileName;
        /// <summary>
        /// Static, so it is shared by every engine instance; readTblRecords resets it to false on
        /// entry and checks it before each page and each cell, so setting it during a read ends
        /// that read early.
        /// </summary>
        public static bool m_objStopExport;
        #endregion

        /// <summary>
        /// Parsed file header kept by ReadMasterPage; its page size and text encoding are used by
        /// every later page read.
        /// </summary>
        private DB_Header m_objDB_Header;

        private const int DB_HEADER_SIZE = 100;   
        private ILog m_CLogFile;
        /// <summary>
        /// Holds -1 until readPage first runs, then the page size in bytes; readTblRecords and
        /// getDataPages compute page offsets from it.
        /// </summary>
        private int m_intPageSize;
        /// <summary>
        /// In the SQLite file format a stored page size of 1 stands for 65536, because that size
        /// does not fit the two-byte header field.
        /// </summary>
        private const int MAX_PAGE_SIZE_INDICATER = 1;
        private const int MASTER_PAGE_NUMBER = 1;
        private const int MAX_PAGE_SIZE = 65536;
        private const int MIN_PAGE_SIZE = 512;
        /// <summary>
        /// Number of leading file bytes compared against the magic header constant when a file is
        /// validated.
        /// </summary>
        private const int MAGIC_HEADER_STRING_SIZE = 15;
        /// <summary>
        /// Cell text longer than this many characters is cut to this length before it goes into a
        /// DataTable row.
        /// </summary>
        private const int MAX_DATA_DATAGRIDVIEW_CELL = 4096;

        #region Events
        /// <summary>
        /// Raised by setObjectSchema after each master record, with the share of records handled so
        /// far (0 to 100) and that record's object type.
        /// </summary>
        public delegate void UpdateProgerssDelegate(int p_intPersent, string p_strObjectType);
        public event UpdateProgerssDelegate UpdateProgerssEvent = null;

        /// <summary>
        /// Raised by readTblRecords in export mode once per recovered row, with the table and the
        /// row's column values, in place of adding a DataTable row.
        /// </summary>
        public delegate void InsertRecordDelegate(SQLiteTable p_objTable, ArrayList p_objData);
        public event InsertRecordDelegate InsertRecordEvent = null;
        #endregion

        /// <summary>
        /// Starts with empty schema lists and no page size; the logger is fetched by the name
        /// constant shared with the rest of the recovery code.
        /// </summary>
        public SqliteEngine()
        {
            // -1 marks that no page size has been read yet; readPage sets the real value.
            m_intPageSize = -1;            
            m_CLogFile = LogManager.GetLogger(ConstantStrings.REC_SQLITERECOVERY_LOGGER);
            // Configures log4net from the application's XML configuration each time an engine is
            // built.
            XmlConfigurator.Configure();

            SQLiteTableList = new ArrayList();
            SQLiteViewList = new ArrayList();
            SQLiteTriggerList = new ArrayList();
            SQLiteIndexList = new ArrayList();
        }                
        /// <summary>
        /// gets the valid header of DB file
        /// </summary>
        /// <param name="p_strDbFileName">database file name</param>
        public bool checkForValidSQLiteDBFile(string p_strDbFileName, ref bool p_strIsfileOpen)
        {
            // The file name is set before reading because readData opens whatever m_strDBFileName
            // names. The first 15 bytes are decoded as UTF-8, lowercased and compared with the
            // magic header constant. On a mismatch the name is cleared and false is returned. If
            // the file cannot be opened, readData logs the error and returns null, GetString then
            // throws ArgumentNullException, and the catch below sets p_strIsfileOpen to true while
            // the result stays false.
            m_CLogFile.Debug("Sqlite - checkForValidSQLiteDBFile() called");            
            bool l_Result = false;
            byte[] arrRecvData=null;
            string strGetHeader = null;            
            try
            {
                m_strDBFileName = p_strDbFileName;                
                arrRecvData = readData(0, MAGIC_HEADER_STRING_SIZE);
                strGetHeader = System.Text.Encoding.UTF8.GetString(arrRecvData);
                if (strGetHeader.ToLower().Equals(Messages.SQLITE_DB_MAGIC_STRING_HEADER))
                {
                    l_Result = true;
                }
                else
                {
                    l_Result = false;
                    // With the name cleared, a later read on this instance has no file to open
                    // until a new name is set.
                    m_strDBFileName = null;
                }
            }
            catch (Exception ex)
            {
                // Only reached when an exception escapes the header check, such as the one from
                // decoding a null buffer. A true flag together with a false result therefore marks
                // a failed read rather than a wrong header.
                p_strIsfileOpen = true;
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            m_CLogFile.Debug("Sqlite - checkForValidSQLiteDBFile() ended");
            return l_Result;
        }

        /// <summary>
        /// provides all the objects from repair db file
        /// </summary>
        /// <param name="p_strDbFileName">repair database file</param>
        public void ScanDatabaseFile(string p_strDbFileName)
        {
            // Everything the scan finds goes into the public lists. Errors are logged and not
            // rethrown, so a failed scan leaves the lists empty or partly filled.
            m_CLogFile.Debug("SqliteEngine - ScanDatabaseFile() called");
            try
            {
                m_strDBFileName = p_strDbFileName;
                //read the master page
                ReadMasterPage();
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);              
            }
            m_CLogFile.Debug("SqliteEngine - ScanDatabaseFile() ended");
        }

        /// <summary>
        /// reads the master table
        /// </summary>                
        private void ReadMasterPage()
        {
            // Reads the file header, walks the master table tree from page 1, and then builds the
            // schema lists from the collected records.
            m_CLogFile.Debug("SqliteEngine - readMasterPage() called");

            byte[] l_objOutArray = null;
            ArrayList l_objDataRecords = null;
            Queue<int> l_objChblTrchPageQueue = null;
            DBFileHeader l_objDbfileHeader = null;

                try
                {
                    l_objDataRecords = new ArrayList();
                    l_objDbfileHeader = new DBFileHeader();
                    l_objChblTrchPageQueue = new Queue<int>();

                    // The file header takes the first 100 bytes of page 1, ahead of that page's
                    // own B-tree page header.
                    l_objOutArray = readData(0, DB_HEADER_SIZE);
                    l_objDbfileHeader.readDBHeader(l_objOutArray);

                    m_objDB_Header = l_objDbfileHeader.m_db_Header;

                    // Accepts page sizes from 512 through 65536, or the marker 1, which readPage
                    // maps to 65536. Any other value stops the scan here and leaves the lists
                    // unchanged.
                    if ((MIN_PAGE_SIZE <= m_objDB_Header.M_pageSize && m_objDB_Header.M_pageSize <= MAX_PAGE_SIZE) || m_objDB_Header.M_pageSize == 1)
                    {
                        // readPage gathers the leaf records of the whole master tree into
                        // l_objDataRecords before setObjectSchema interprets any of them.
                        readPage(MASTER_PAGE_NUMBER, ref l_objDataRecords, ref l_objChblTrchPageQueue);
                        setObjectSchema(ref l_objDataRecords);
                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.Source);
                    m_CLogFile.Error(ex.StackTrace);
                }
                m_CLogFile.Debug("SqliteEngine - readMasterPage() ended");
            }

        /// <summary>
        /// Reads the Specified page.
        /// </summary>
        /// <param name="p_intPageNumber">page Number.</param>
        /// <param name="p_objResultRecords">Header Rows.</param>
        private void readPage(int p_intPageNumber, ref ArrayList p_objResultRecords, ref Queue<int> p_objPagesQueue)
        {
            // Starts a walk with an empty visited set, so each page of one tree is read at most
            // once even if its pointers form a loop.
            readPage(p_intPageNumber, ref p_objResultRecords, ref p_objPagesQueue, new HashSet<int>());
        }

        /// <summary>
        /// Reads one B-tree page, adds its leaf cells' records to the results and queues child page
        /// numbers from interior pages. It then reads queued pages recursively, sharing the queue
        /// and the visited set across the whole walk.
        /// </summary>
        private void readPage(int p_intPageNumber, ref ArrayList p_objResultRecords, ref Queue<int> p_objPagesQueue, HashSet<int> p_objVisitedPages)
        {
            m_CLogFile.Debug("SqliteEngine - readPage() function called");
            // HashSet.Add returns false for a page already in the set, which ends this call on
            // repeated or cyclic child pointers.
            if (!p_objVisitedPages.Add(p_intPageNumber))
            {
                m_CLogFile.Debug("SqliteEngine - readPage() page already read: " + p_intPageNumber);
                return;
            }

            int l_intOffset = -1;
            byte[] l_objDBFileContent = null;
            PageHeader l_objPgeHeader = null;
            Record l_objRecord = null;            
            int l_intCounter = 0;
            bool l_blIsFirstPage = false;
            try
            {
                l_objPgeHeader = new PageHeader();
                // The page size is recomputed from the header on every call, with the marker 1
                // mapped to 65536.
                if (m_objDB_Header.M_pageSize == MAX_PAGE_SIZE_INDICATER) 
                {
                    m_intPageSize = MAX_PAGE_SIZE;
                }
                else 
                {
                    m_intPageSize = m_objDB_Header.M_pageSize;
                }

                // Page 1 begins with the 100-byte file header, so its buffer starts at offset 100
                // and holds the page size minus 100 bytes. Other pages start at (n - 1) *
                // pageSize; for example, page 3 of a file with 4096-byte pages starts at 8192. For
                // page numbers of zero or less, nothing is read.
                if (p_intPageNumber == 1)
                {
                    l_blIsFirstPage = true;
                    l_intOffset = DB_HEADER_SIZE;
                    l_objDBFileContent = readData(l_intOffset, (m_intPageSize - DB_HEADER_SIZE));
                }
                else if (p_intPageNumber > 0)
                {                    
                    l_intOffset = (p_intPageNumber - 1) * m_intPageSize;                    
                    l_objDBFileContent = readData(l_intOffset, m_intPageSize);                    
                }                

                l_objPgeHeader.ReadHeader(l_objDBFileContent);

                try
                {
                    // Each entry is a two-byte cell pointer stored big-endian. Reversing it in
                    // place lets BitConverter read it as a ushort on a little-endian machine, so
                    // the bytes 0x0F 0xA0 give 4000.
                    foreach (byte[] cellOffset in l_objPgeHeader.m_cellOffsets)
                    {
                        // Once the stop flag is set, the remaining cells are passed over without
                        // being read.
                        if (m_objStopScanFlag == false)
                        {
                            ushort l_objOffsetValue = 0;
                            l_objRecord = new Record(m_strDBFileName);
                            Array.Reverse(cellOffset);
                            l_objOffsetValue = BitConverter.ToUInt16(cellOffset, 0);
                            // Cell pointers on page 1 count from the start of the page, but this
                            // buffer starts after the 100-byte header, so 100 is subtracted: a
                            // pointer of 3000 becomes index 2900.
                            if (p_intPageNumber == MASTER_PAGE_NUMBER)
                            {
                                l_objOffsetValue -= DB_HEADER_SIZE;
                            }
                            try
                            {
                                // The page-type value is turned into a pageType through its string
                                // form. A value matching no case below leaves the cell unread, and
                                // a parse failure is logged by the catch below.
                                pageType l_objPageType = (pageType)Enum.Parse(typeof(pageType), l_objPgeHeader.m_objPageHeader.m_Page_Type.ToString());                                

                                switch (l_objPageType)
                                {                                    
                                    // Leaf cells from table or index leaves are read as records
                                    // and collected. Table leaves are read as master-table rows,
                                    // and index leaves with the deleted-index-page layout.
                                    case pageType.INDEX_DATA_PAGE:
                                    case pageType.TABLE_DATA_PAGE:
                                        if (l_objPageType.Equals(pageType.TABLE_DATA_PAGE))
                                        {
                                            l_objRecord.readRecord(l_objOffsetValue, l_objDBFileContent, ConstantStrings.MASTER_TABLE,                                            
                                           m_objDB_Header.M_Text_Encoding, m_intPageSize, false, l_blIsFirstPage, -1);
                                            l_intCounter++;
                                        }
                                        else
                                        {
                                            l_objRecord.readRecord(l_objOffsetValue, l_objDBFileContent, ConstantStrings.DELETED_INDEX_PAGE,
                                            m_objDB_Header.M_Text_Encoding, m_intPageSize, false, l_blIsFirstPage, -1);
                                            l_intCounter++;
                                        }

                                        // Only leaf records are added; setObjectSchema later reads
                                        // columns from every one of them, index leaves included.
                                        p_objResultRecords.Add(l_objRecord);
                                        break;
                                    // Interior cells add nothing to the results; each is read only
                                    // to get its left child pointer, which is queued for reading.
                                    case pageType.INDEX_INTERIOR_PAGE:
                                    case pageType.TABLE_INTERIOR_PAGE:
                                        if (l_objPageType.Equals(pageType.TABLE_INTERIOR_PAGE))
                                        {
                                            l_objRecord.readRecord(l_objOffsetValue, l_objDBFileContent, ConstantStrings.INTERIOR_TABLE,                                           
                                           m_objDB_Header.M_Text_Encoding, m_intPageSize, false, l_blIsFirstPage, -1);                                            
                                        }
                                        else
                                        {
                                            l_objRecord.readRecord(l_objOffsetValue, l_objDBFileContent, ConstantStrings.INTERIOR_INDEX, 
                                            m_objDB_Header.M_Text_Encoding, m_intPageSize, false, l_blIsFirstPage, -1);
                                        }
                                        try
                                        {
                                            // A failure to queue is logged on its own, so the
                                            // remaining cells of the page are still read.
                                            p_objPagesQueue.Enqueue(l_objRecord.m_left_child_pointer);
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
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.Source);
                                m_CLogFile.Error(ex.StackTrace);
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

                // The page type is parsed again outside the cell loop, so the right-most child is
                // queued even when the page has no cells.
                pageType l_objPageTypes = (pageType)Enum.Parse(typeof(pageType), l_objPgeHeader.m_objPageHeader.m_Page_Type.ToString());

                // An interior page keeps its right-most child pointer in the page header rather
                // than in a cell. Its four big-endian bytes are reversed in place and read as an
                // Int32.
                if (l_objPageTypes.Equals(pageType.TABLE_INTERIOR_PAGE) || l_objPageTypes.Equals(pageType.INDEX_INTERIOR_PAGE))
                {
                    Array.Reverse(l_objPgeHeader.m_RightPointer);
                    int rightptr = BitConverter.ToInt32(l_objPgeHeader.m_RightPointer, 0);
                    p_objPagesQueue.Enqueue(rightptr);
                }

                try
                {
                    // Child pages are taken from the front of the shared queue and read
                    // recursively with the same queue and visited set, so nested calls also add to
                    // and take from it. The loop bound is re-read from the queue's current count
                    // on every pass.
                    for (int l_intCount = 0; l_intCount < p_objPagesQueue.Count; l_intCount++)
                    {
                        int l_intpageNo = p_objPagesQueue.Peek();
                        p_objPagesQueue.Dequeue();
                        readPage(l_intpageNo, ref p_objResultRecords, ref p_objPagesQueue, p_objVisitedPages);
                    }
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
                // Any failure while reading this page is logged, and the walk returns to the
                // caller with whatever records were collected so far.
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            m_CLogFile.Debug("SqliteEngine - readPage() function ended");
        }

        /// <summary>
        /// reads records of table
        /// </summary>
        /// <param name="p_objTbl"></param>
        /// <returns></returns>
        public DataTable readTblRecords(SQLiteTable p_objTbl, bool p_objIsExport)
        {
            // Turns the recovered cells of one table into rows. Columns come from the table's
            // column list, and the primary key column's one-based position is found and passed to
            // readRecord. Each page in DataPageNumberList is read whole, so the list must hold
            // leaf pages, as getDataPages produces, and m_intPageSize must already be set by a
            // scan. In export mode the rows go to InsertRecordEvent, and the returned DataTable
            // has columns but no rows.
            m_CLogFile.Debug("SqliteEngine - readTblRecords() called");            
            int l_intOffset = -1;
            int l_intCounter = 0;            
            int l_intPrimaryKeyClmnIdx = -1;
            byte[] l_objBuffer=null;
            PageHeader l_objPageHeader=null;
            Record l_objRecord=null;
            DataTable l_objOutPut=null;
            DataRow l_objDtRow=null;            
            string l_objPrimaryKeyClmn = null;
            // Resetting the static stop flag here means a stop requested before this call does not
            // affect it.
            m_objStopExport = false;
            List<int> l_objDblCells = null;

            try
            {
                l_objOutPut = new DataTable();
                l_objPrimaryKeyClmn=p_objTbl.PrimaryKey_Clmn_name;
                l_objDblCells = new List<int>();
                try
                {
                    // l_intCounter counts from 1, so with columns id, name and price and a key
                    // named name, the key index is 2. Names are compared after trimming both
                    // sides, and with no key set the index stays -1.
                    foreach (string l_objClumns in p_objTbl.ColumnList)
                    {
                        string l_objClmn = null;
                        l_intCounter++;
                        l_objOutPut.Columns.Add(l_objClumns);
                        l_objClmn = l_objClumns.Trim();
                        if (!string.IsNullOrEmpty(l_objPrimaryKeyClmn))
                        {
                            l_objPrimaryKeyClmn = l_objPrimaryKeyClmn.Trim();
                            if (l_objClmn.Equals(l_objPrimaryKeyClmn))
                            {
                                l_intPrimaryKeyClmnIdx = l_intCounter;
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
                try
                {
                    int l_intRecColCounter = 0;
                    // Collects the one-based positions of columns whose lowercased declared type
                    // contains the real-type constant; if only the second declared type contains
                    // it, the list holds 2.
                    foreach (string l_strDtType in p_objTbl.DataTypeList)
                    {
                        l_intRecColCounter++;
                        if (l_strDtType.ToLower().Contains(ConstantStrings.REAL_DATATYPE))
                        {
                            l_objDblCells.Add(l_intRecColCounter);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_CLogFile.Error(ex.Message);
                    m_CLogFile.Error(ex.Source);
                    m_CLogFile.Error(ex.StackTrace);
                }

                foreach (int l_intPageNtRecno in p_objTbl.DataPageNumberList)
                {
                    if (m_objStopExport)
                    {
                        break;
                    }
                    l_objPageHeader = new PageHeader();
                    // Page n starts at byte (n - 1) * pageSize; for a number of zero or less, the
                    // offset keeps its earlier value.
                    if (l_intPageNtRecno > 0)
                    {
                        l_intOffset = (l_intPageNtRecno - 1) * m_intPageSize;
                    }

                    l_objBuffer = readData(l_intOffset, m_intPageSize);
                    l_objPageHeader.ReadHeader(l_objBuffer);

                    try
                    {
                        // Cell pointers are reversed in place from big-endian as in readPage;
                        // unlike readPage's handling of page 1, no 100-byte adjustment is made
                        // here.
                        foreach (byte[] l_arblCellOffset in l_objPageHeader.m_cellOffsets)
                        {
                            l_objDtRow = l_objOutPut.NewRow();
                            int l_intIndx = 0;
                            ushort l_ushOffsetValue = 0;

                            l_intCounter++;
                            if (m_objStopExport)
                            {
                                break;
                            }
                            l_objRecord = new Record(m_strDBFileName);
                            Array.Reverse(l_arblCellOffset);
                            l_ushOffsetValue = BitConverter.ToUInt16(l_arblCellOffset, 0);
                            // readRecord receives the key's column position and the export flag;
                            // the column values come back in m_clmnData as strings.
                            l_objRecord.readRecord(l_ushOffsetValue, l_objBuffer, ConstantStrings.NORMAL_PAGE,                                
                                m_objDB_Header.M_Text_Encoding, m_intPageSize, p_objIsExport, false,
                                l_intPrimaryKeyClmnIdx);
                            try
                            {
                                int l_intClmnNo = 0;
                                int l_intDtCounter;
                                // l_intClmnNo is one-based to match l_objDblCells. Only values in
                                // those columns that contain the dot constant are changed: each is
                                // parsed as a double with the current culture and replaced with
                                // its rounded integer text, so 7.6 becomes 8.
                                for (l_intDtCounter = 0; l_intDtCounter < l_objRecord.m_clmnData.Count; l_intDtCounter++)
                                {
                                    try
                                    {
                                        string l_strData = (string)l_objRecord.m_clmnData[l_intDtCounter];
                                        l_intClmnNo++;
                                        if (l_objDblCells.Contains(l_intClmnNo) && l_strData.Contains(ConstantStrings.DOT))
                                        {
                                            double l_dblData = 0;
                                            try
                                            {
                                                l_dblData = Convert.ToDouble(l_strData);
                                            }
                                            catch (Exception ex)
                                            {
                                                m_CLogFile.Error(ex.Message);
                                                m_CLogFile.Error(ex.Source);
                                                m_CLogFile.Error(ex.StackTrace);
                                                continue;
                                            }
                                            // Math.Round rounds halves to the even number, so
                                            // "2.5" becomes "2" and "3.5" becomes "4". When the
                                            // conversion fails, the recovered value is kept.
                                            int l_intRoundOffValue = (int)(Math.Round(l_dblData));
                                            l_objRecord.m_clmnData[l_intDtCounter] = (l_intRoundOffValue).ToString();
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
                            // In export mode each row is handed to InsertRecordEvent and never
                            // added to the output table; with no subscriber, the row is dropped.
                            if (p_objIsExport)
                            {
                                if (InsertRecordEvent != null)
                                {
                                    InsertRecordEvent(p_objTbl, l_objRecord.m_clmnData);
                                }
                            }
                            else
                            {
                                try
                                {
                                    foreach (string l_strData in l_objRecord.m_clmnData)
                                    {
                                        l_strData.Equals(ConstantStrings.DOT);
                                        // Null or empty values are shown as the text NULL, and the
                                        // page, cell offset and column are logged. Longer values
                                        // are cut to the 4096-character limit. Values fill the
                                        // row's columns by position.
                                        if (string.IsNullOrEmpty(l_strData))
                                        {
                                            m_CLogFile.Debug("The page No was" + l_intPageNtRecno);
                                            m_CLogFile.Debug("the cell offset was " + l_ushOffsetValue);
                                            m_CLogFile.Debug("the column number was " + l_intIndx);
                                            l_objDtRow[l_intIndx] = "NULL";
                                            l_intIndx++;
                                        }
                                        else
                                        {
                                            if (l_strData.Length > MAX_DATA_DATAGRIDVIEW_CELL)
                                            {
                                                string str = l_strData.Substring(0, (MAX_DATA_DATAGRIDVIEW_CELL));
                                                l_objDtRow[l_intIndx] = str;
                                                l_intIndx++;
                                            }
                                            else
                                            {
                                                l_objDtRow[l_intIndx] = l_strData;
                                                l_intIndx++;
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
                                // The row is added even when filling it failed partway, so some of
                                // its columns may stay empty.
                                l_objOutPut.Rows.Add(l_objDtRow);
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
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            m_CLogFile.Debug("SqliteEngine - readTblRecords() ended");
            return l_objOutPut;
        }


        /// <summary>
        /// gets the table,views and index names and strore it in corresponding arraylist
        /// </summary>
        /// <param name="p_objDataRecords"></param>
        /// <returns></returns>
        private void setObjectSchema(ref ArrayList p_objDataRecords)
        {
            // Interprets each master-table record by column position, following the master table
            // layout: 1 type, 2 name, 3 table name, 4 root page, 5 SQL text. The object is built
            // when the fifth column is reached, so a record with fewer than five columns adds
            // nothing. Tables, views and triggers also get the leaf pages under their root page;
            // indexes get none.
            m_CLogFile.Debug("SqliteEngine - setObjectSchema() called");            
                       
            int l_intRootPageNo = -1;
            int l_intTableCounter = -1;
            int l_intCounter = 0;
            int l_intTotalCount = -1;
            int l_intValue = 0;            
            string l_strObjType = null;
            string l_strObjName = null;
            string l_strTblName = null;
            Queue<int> l_objChidPtrs = null;
            ArrayList l_objTblPageNumbers = null;

            //Query arraylist for parsing table names and primary keys
            ArrayList l_objColumnList = null;
            ArrayList l_objDataType = null;
            ArrayList l_objJoinArry = null;
            
            SQLiteTable l_objTable = null;
            SQLiteViews l_objTmpView = null;
            SQLiteTrigger l_objTrigger = null;
            SQLiteIndex l_objIndex = null;
            try
            {
                // The total drives the progress percent: after the 3rd of 12 records, 3 / 12 * 100
                // gives 25.
                l_intTotalCount = p_objDataRecords.Count;
                foreach (Record l_objRecord in p_objDataRecords)
                {
                    l_intTableCounter = -1;
                    l_intRootPageNo = -1;
                    l_intCounter = 0;                    
                    l_strObjType = null;
                    l_strObjName = null;
                    l_strTblName = null;
                    l_objTable = null;
                    l_objTmpView = null;
                    l_objTrigger = null;
                    l_objIndex = null;                    
                    l_objColumnList = null;
                    l_objJoinArry = null;
                    
                    try
                    {
                        l_intValue++;
                        foreach (string l_clmnData in l_objRecord.m_clmnData)
                        {
                            l_intCounter++;
                      
                            try
                            {
                                switch (l_intCounter)
                                {
                                    case 1:
                                        l_strObjType = l_clmnData;
                                        break;
                                    case 2:
                                        l_strObjName = l_clmnData;
                                        break;
                                    case 3:
                                        l_strTblName = l_clmnData;
                                        break;
                                    case 4:
                                        // A root page column that is not a number makes int.Parse
                                        // throw; the catch below logs it, and the page stays -1
                                        // for this record.
                                        l_intRootPageNo = int.Parse(l_clmnData);
                                        break;
                                    case 5:                                        
                                        try
                                        {
                                            // Object types are matched after upper-casing, so the
                                            // stored type's case does not matter; a type matching
                                            // no constant adds nothing.
                                            switch (l_strObjType.ToUpper())
                                            {
                                                case ConstantStrings.TABLE:
                                                    string l_strPrimaryKeyClmnname = null;
                                                    l_objTable = new SQLiteTable();
                                                    l_objColumnList = new ArrayList();
                                                    l_objDataType = new ArrayList();
                                                    l_objJoinArry = new ArrayList();
                                                    l_objChidPtrs = new Queue<int>();
                                                    // For tables, the name comes from parsing the SQL
                                                    // text rather than from column 2, and the column,
                                                    // type and key lists come from the same parse.
                                                    l_objTable.TableSchema = l_clmnData;
                                                    l_objTable.RootPageNumber = l_intRootPageNo;                                                    
                                                    //parse table string and collect clmn list
                                                    l_strTblName = parseTableString(l_clmnData, ref l_objColumnList, ref l_objDataType, ref l_objJoinArry, ref l_strPrimaryKeyClmnname);
                                                    l_objTable.TableName = l_strTblName;
                                                    l_objTable.ColumnList = l_objColumnList;
                                                    l_objTable.DataTypeList = l_objDataType;
                                                    l_objTable.ClmnAndDatatypeList = l_objJoinArry;
                                                    l_objTable.PrimaryKey_Clmn_name = l_strPrimaryKeyClmnname;
                                                    // Only tables with a parsed name get their leaf
                                                    // pages and are added to SQLiteTableList.
                                                    if (!l_strTblName.Equals(null))
                                                    {
                                                        l_objTblPageNumbers = new ArrayList();
                                                        // Each object walks its own tree with a fresh child
                                                        // queue and a fresh visited set.
                                                        getDataPages(l_intRootPageNo, ref l_objTblPageNumbers, ref l_objChidPtrs);
                                                        l_objTable.DataPageNumberList = l_objTblPageNumbers;
                                                        SQLiteTableList.Add(l_objTable);
                                                    }
                                                    break;
                                                case ConstantStrings.VIEW:
                                                    l_objTmpView = new SQLiteViews();
                                                    l_objTblPageNumbers = new ArrayList();
                                                    l_objChidPtrs = new Queue<int>();
                                                    l_objTmpView.viewName = l_strObjName;
                                                    l_objTmpView.ViewSchema = l_clmnData;
                                                    getDataPages(l_intRootPageNo, ref l_objTblPageNumbers, ref l_objChidPtrs);
                                                    l_objTmpView.DataPageNumberList = l_objTblPageNumbers;
                                                    SQLiteViewList.Add(l_objTmpView);
                                                    break;
                                                case ConstantStrings.TRIGGER:
                                                    l_objTrigger = new SQLiteTrigger();
                                                    l_objTblPageNumbers = new ArrayList();
                                                    l_objChidPtrs = new Queue<int>();
                                                    l_objTrigger.triggerName = l_strObjName;
                                                    l_objTrigger.tableName = l_strTblName;
                                                    l_objTrigger.triggerSchema = l_clmnData;
                                                    getDataPages(l_intRootPageNo, ref l_objTblPageNumbers, ref l_objChidPtrs);
                                                    l_objTrigger.DataPageNumberList = l_objTblPageNumbers;
                                                    SQLiteTriggerList.Add(l_objTrigger);
                                                    break;
                                                case ConstantStrings.INDEX:
                                                    l_objIndex = new SQLiteIndex();
                                                    l_objIndex.IndexName = l_strObjName;
                                                    l_objIndex.TableName = l_strTblName;
                                                    l_objIndex.IndexSchema = l_clmnData;
                                                    SQLiteIndexList.Add(l_objIndex);
                                                    break;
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
                            catch (Exception ex)
                            {
                                m_CLogFile.Error(ex.Message);
                                m_CLogFile.Error(ex.Source);
                                m_CLogFile.Error(ex.StackTrace);
                            }
                        }

                        // Progress is reported after every record once a subscriber exists; table
                        // records pass the name check first.
                        if (UpdateProgerssEvent != null)
                        {
                            float l_fPercent = (float)(l_intValue) / (float)(l_intTotalCount);
                            l_intTableCounter = (int)(l_fPercent * 100f);                            
                            if(l_strObjType.ToUpper().Equals(ConstantStrings.TABLE))
                            {
                                if (!l_strTblName.Equals(null))
                                {
                                    UpdateProgerssEvent(l_intTableCounter, l_strObjType);
                                }
                            }
                            else
                            {
                                UpdateProgerssEvent(l_intTableCounter, l_strObjType);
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
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            m_CLogFile.Debug("SqliteEngine - setObjectSchema() ended");
        }

        /// <summary>
        /// read pages from pointers with number of child pointers
        /// </summary>
        /// <param name="p_intPageNumber"></param>
        /// <param name="p_objChildPtr"></param>
        private void getDataPages(int p_intPageNumber,ref ArrayList p_objDatapageArray,ref Queue<int> p_objChildPtr)
        {
            // Starts a walk with an empty visited set, so each page of the tree is visited at most
            // once.
            getDataPages(p_intPageNumber, ref p_objDatapageArray, ref p_objChildPtr, new HashSet<int>());
        }

        /// <summary>
        /// Collects the leaf page numbers of one tree into p_objDatapageArray in the order they are
        /// reached, recursing through the shared child queue.
        /// </summary>
        private void getDataPages(int p_intPageNumber, ref ArrayList p_objDatapageArray, ref Queue<int> p_objChildPtr, HashSet<int> p_objVisitedPages)
        {
            // A page already in the set is skipped, which ends the walk on repeated or cyclic
            // pointers.
            if (!p_objVisitedPages.Add(p_intPageNumber))
            {
                m_CLogFile.Debug("SqliteEngine - getDataPages() page already read: " + p_intPageNumber);
                return;
            }
            PageHeader l_objPageHeader = null;
            Record l_objRecord = null;
            int l_intOffset = -1;            
            byte[] l_objFileRes = null;
            try
            {
                m_CLogFile.Debug("SqliteEngine - getDataPages() called");                
                l_objPageHeader = new PageHeader();
                
                // Pages are read whole from (n - 1) * pageSize; this walk does not adjust for the
                // 100-byte header of page 1.
                if (p_intPageNumber > 0)
                {
                    l_intOffset = (p_intPageNumber - 1) * m_intPageSize;
                }
                l_objFileRes = readData(l_intOffset, m_intPageSize);
                l_objPageHeader.ReadHeader(l_objFileRes);

                pageType l_objPageType = (pageType)Enum.Parse(typeof(pageType), l_objPageHeader.m_objPageHeader.m_Page_Type.ToString());
                // Leaf pages of either kind are the data pages and end the descent; every other
                // page type goes on to the child pointers.
                if (l_objPageType.Equals(pageType.TABLE_DATA_PAGE) || l_objPageType.Equals(pageType.INDEX_DATA_PAGE))
                {                    
                    p_objDatapageArray.Add(p_intPageNumber);
                }
                else
                {
                    if (l_objPageType.Equals(pageType.TABLE_INTERIOR_PAGE) || l_objPageType.Equals(pageType.INDEX_INTERIOR_PAGE))
                    {
                        // Only interior pages have cells that hold left child pointers; each cell
                        // is read as a record to get that pointer.
                        try
                        {
                            foreach (byte[] cellOffset in l_objPageHeader.m_cellOffsets)
                            {
                                int l_intOffsetValue = -1;
                                l_objRecord = new Record(m_strDBFileName);
                                Array.Reverse(cellOffset);
                                l_intOffsetValue = BitConverter.ToUInt16(cellOffset, 0);
                                if (l_objPageType.Equals(pageType.TABLE_INTERIOR_PAGE))
                                {
                                    l_objRecord.readRecord(l_intOffsetValue, l_objFileRes, ConstantStrings.INTERIOR_TABLE, 
                                    m_objDB_Header.M_Text_Encoding, m_intPageSize, false, false, -1);                                                                
                                }
                                else
                                {
                                    l_objRecord.readRecord(l_intOffsetValue, l_objFileRes, ConstantStrings.INTERIOR_INDEX,                                
                                    m_objDB_Header.M_Text_Encoding, m_intPageSize, false, false, -1);                                                                
                                }
                                p_objChildPtr.Enqueue(l_objRecord.m_left_child_pointer);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_CLogFile.Error(ex.Message);
                            m_CLogFile.Error(ex.Source);
                            m_CLogFile.Error(ex.StackTrace);
                        }
                    }
                    // Every non-leaf page reaches this step. The four header bytes are reversed
                    // from big-endian, and the right-most child is queued after the left ones.
                    byte[] l_objNumAsBytes = l_objPageHeader.m_RightPointer;
                    Array.Reverse(l_objNumAsBytes);
                    int l_objRightPointer = BitConverter.ToInt32(l_objNumAsBytes, 0);
                    //enqueue the rightmost child number 
                    p_objChildPtr.Enqueue(l_objRightPointer);
                    try
                    {
                        // The queue length is taken once before the loop, so the loop runs that
                        // many times even as nested calls add to and take from the same queue.
                        int l_intChldPntrsCount = p_objChildPtr.Count;
                        for (int l_intCount = 0; l_intCount < l_intChldPntrsCount; l_intCount++)
                        {
                            int l_intpageNo = p_objChildPtr.Peek();
                            p_objChildPtr.Dequeue();
                            getDataPages(l_intpageNo, ref p_objDatapageArray, ref p_objChildPtr, p_objVisitedPages);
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
            m_CLogFile.Debug("SqliteEngine - getDataPages() ended");
        }
        
        /// <summary>
        /// parses the object schema to get clmn name and datatype
        /// </summary>
        /// <param name="f_strData"></param>
        /// <returns></returns>
        private string parseTableString(string f_strData,ref ArrayList p_objColumnList,ref ArrayList p_objDataType,ref ArrayList p_objClmnAndDataTypeList,ref string p_strPrimaryKey_clmn_name)
        {
            string l_strTblNm = null;
            string l_strTblTxt = null;
            string[] strcol = null;
            string strClmnName = null;
            string strClmnNametype = null;
            string s = null;
            int l_intbracketpos = -1;
            int l_intpos = -1;

            try
            {                
                // Parses SQL text that starts with the create-table constant; any other text gives
                // null. The quoted table name is taken first. With a name, the column definitions
                // between the first opening and last closing round bracket are split on commas;
                // without one, the alternate parser handles the whole text. Column names, types
                // and any key found are added to the caller's lists through the ref parameters.
                m_CLogFile.Debug("SqliteEngine - parseTableString() function called");
                if (f_strData.StartsWith(Messages.CREATE_TABLE))
                {
                    try
                    {
                        l_intbracketpos = f_strData.IndexOf(ConstantStrings.QUOTE_STRING);
                        l_intpos = f_strData.IndexOf(ConstantStrings.QUOTE_STRING, l_intbracketpos + 1);
                        // This takes the quoted table name, the text between the first two
                        // quotes. When Substring throws, because the schema holds no quote, the
                        // name stays null and the alternate parser is used.
                        l_strTblNm = f_strData.Substring(l_intbracketpos + 1, (l_intpos - l_intbracketpos - 1));
                        l_strTblNm = l_strTblNm.Trim();
                        l_intbracketpos = -1;
                        l_intpos = -1;
                    }
                    catch (Exception ex)
                    {
                        m_CLogFile.Error(ex.Message);
                        m_CLogFile.Error(ex.Source);
                        m_CLogFile.Error(ex.StackTrace);
                    }
                    if (l_strTblNm != null)
                    {
                        l_intbracketpos = -1;
                        l_intpos = -1;
                        l_intbracketpos = f_strData.IndexOf(ConstantStrings.OPENING_ROUNDBRACKET);
                        l_intpos = f_strData.LastIndexOf(ConstantStrings.CLOSING_ROUNDBRACKET);
                        l_strTblTxt = f_strData.Substring(l_intbracketpos + 1, (l_intpos - l_intbracketpos - 1));
                        l_intbracketpos = -1;
                        l_intpos = -1;
                        // Each comma-separated piece is handled on its own. Pieces starting with
                        // the single-quote constant are column definitions, and pieces starting
                        // with the constraint constant that hold the primary-key constant may give
                        // the key.
                        strcol = l_strTblTxt.Split(ConstantStrings.COMMA_CHAR);
                        try
                        {
                            foreach (String str in strcol)
                            {
                                strClmnName = null;
                                strClmnNametype = null;
                                s = str;
                                s = s.Trim();
                                if (s.StartsWith(Messages.SINGLE_QUOTE))
                                {
                                    l_intbracketpos = -1;
                                    l_intpos = -1;
                                    l_intbracketpos = s.IndexOf(ConstantStrings.QUOTE_STRING);
                                    l_intpos = s.IndexOf(ConstantStrings.QUOTE_STRING, l_intbracketpos + 1);
                                    // The name is cut from the first quote through the second,
                                    // inclusive: with quotes at 0 and 5, the length is 5 - 0 + 1,
                                    // six characters including both quotes.
                                    strClmnName = s.Substring(l_intbracketpos, (l_intpos - l_intbracketpos + 1));
                                    strClmnName = strClmnName.Trim();
                                    // Replacing the name with the replacement constant leaves the
                                    // type as the first space-separated token of what remains.
                                    s = s.Replace(strClmnName, Messages.REPLACE_STRING);
                                    s = s.Trim();
                                    strClmnNametype = s.Split(ConstantStrings.SPACE_CHAR)[0];
                                    // A type of one character or less drops the whole piece, so
                                    // that column is not listed.
                                    if (!string.IsNullOrEmpty(strClmnNametype) && strClmnNametype.Length > 1)
                                    {
                                        strClmnNametype = strClmnNametype.Trim();
                                        // Characters matching the SQUARE and BRACKET constants are
                                        // replaced in the name before it is listed.
                                        strClmnName = strClmnName.Replace(Messages.SQUARE, Messages.SINGLE);
                                        strClmnName = strClmnName.Replace(Messages.BRACKET, Messages.SINGLE);
                                        p_objColumnList.Add(strClmnName);
                                        // Types are normalized in order against the integer,
                                        // varchar and date constants. A type containing the date
                                        // constant that also contains the datetime constant is
                                        // kept as written.
                                        if (strClmnNametype.ToLower().Contains(Messages.INTEGER_DATATYPE))
                                        {

                                            strClmnNametype = Messages.INTEGER_DATATYPE1;
                                        }
                                        if (strClmnNametype.ToLower().Contains(Messages.VARCHAR_DATATYPE))
                                        {
                                            strClmnNametype = Messages.VARCHAR_DATATYPE1;
                                        }
                                        if (strClmnNametype.ToLower().Contains(Messages.DATE_DATATYPE) && !strClmnNametype.ToLower().Contains(Messages.DATETIME_DATATYPE))
                                        {
                                            strClmnNametype = Messages.DATE_DATATYPE1;
                                        }
                                        p_objDataType.Add(strClmnNametype);
                                        // The key test uses the original piece, upper-cased, so a
                                        // later column declared as key overwrites an earlier one.
                                        if (str.ToUpper().Contains(Messages.PRIMARY_KEY))
                                        {
                                            p_strPrimaryKey_clmn_name = strClmnName;
                                        }
                                        // Each entry has the form name(type), built from the
                                        // bracket constants.
                                        p_objClmnAndDataTypeList.Add(strClmnName + ConstantStrings.OPENING_ROUNDBRACKET + strClmnNametype + ConstantStrings.CLOSING_ROUNDBRACKET);
                                    }
                                }
                                else
                                {
                                    s = str;
                                    s = s.Trim();
                                    // For a table-level key clause, the text after the primary-key
                                    // constant is kept, with round brackets turned to spaces and
                                    // the escape constants replaced, then trimmed. It is used only
                                    // when no column-level key was found.
                                    if (s.ToUpper().StartsWith(Messages.CONSTRAINT) && s.ToUpper().Contains(Messages.PRIMARY_KEY))
                                    {
                                        int sLenth = Messages.PRIMARY_KEY.Length;
                                        int indxPriKeyClmn = s.ToUpper().IndexOf(Messages.PRIMARY_KEY);
                                        string priKeyClmn = s.Substring(indxPriKeyClmn);
                                        priKeyClmn = priKeyClmn.Remove(0, sLenth);
                                        if (priKeyClmn.Contains(Messages.STR_OPENING_ROUNDBRACKET))
                                        {
                                            priKeyClmn = priKeyClmn.Replace(ConstantStrings.OPENING_ROUNDBRACKET, ConstantStrings.SPACE_CHAR);
                                        }
                                        if (priKeyClmn.Contains(Messages.STR_CLOSING_ROUNDBRACKET))
                                        {
                                            priKeyClmn = priKeyClmn.Replace(ConstantStrings.CLOSING_ROUNDBRACKET, ConstantStrings.SPACE_CHAR);
                                        }
                                        if (priKeyClmn.Contains(Messages.ESCAPE_CHAR))
                                        {
                                            priKeyClmn = priKeyClmn.Replace(Messages.ESCAPE_CHAR1, Messages.ESCAPE_CHAR2);
                                        }
                                        if (priKeyClmn.Contains(Messages.ESCAPE_CHAR3))
                                        {
                                            priKeyClmn = priKeyClmn.Replace(Messages.ESCAPE_CHAR3, Messages.ESCAPE_CHAR4);
                                        }
                                        priKeyClmn = priKeyClmn.Trim();
                                        priKeyClmn = priKeyClmn.TrimEnd();
                                        if (string.IsNullOrEmpty(p_strPrimaryKey_clmn_name))
                                        {
                                            p_strPrimaryKey_clmn_name = priKeyClmn;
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
                    else
                    {
                        l_strTblNm = alernateParsingSchema(f_strData, ref p_objColumnList, ref p_objDataType, ref p_objClmnAndDataTypeList, ref p_strPrimaryKey_clmn_name);
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }

            m_CLogFile.Debug("SqliteEngine - parseTableString() function ended");
            return l_strTblNm;
       }

        /// <summary>
        /// parser other sqlite tables structure schema
        /// </summary>
        /// <param name="f_strData"> table schema</param>
        /// <param name="p_objColumnList">clmn list</param>
        /// <param name="p_objDataType">datatype list</param>
        /// <param name="p_objClmnAndDataTypeList">clmn and datatype list</param>
        /// <param name="p_StrPrimaryKey_Clmn_name">primary key</param>
        /// <returns></returns>
        private string alernateParsingSchema(string f_strData, ref ArrayList p_objColumnList, ref ArrayList p_objDataType, ref ArrayList p_objClmnAndDataTypeList, ref string p_StrPrimaryKey_Clmn_name)
        {
            int tempOpenBrackPos = -1;
            int tempClsBrackPos = -1;
            int tempCreTblLenth = -1;
            string l_strTblNm = null;
            string l_strTblTxt = null;
            string strClmnName = null;
            string strClmnType = null;
            string[] strcol = null;
            try
            {
                // Handles schemas whose table name is not quoted. The name is the text before the
                // first opening bracket, with a prefix of the ALTERNATE_TABLE_STRING length
                // removed. The column text between the first opening and last closing bracket is
                // split on commas. A failure at any step is logged, and whatever name was reached
                // is returned.
                tempCreTblLenth = Messages.ALTERNATE_TABLE_STRING.Length;
                tempOpenBrackPos = f_strData.IndexOf(ConstantStrings.OPENING_ROUNDBRACKET);
                tempClsBrackPos = f_strData.LastIndexOf(ConstantStrings.CLOSING_ROUNDBRACKET);
                l_strTblNm = f_strData.Substring(0, tempOpenBrackPos);
                l_strTblTxt = f_strData.Substring(tempOpenBrackPos + 1, (tempClsBrackPos - tempOpenBrackPos - 1));
                // The prefix is dropped by length only, so the text must begin with exactly that
                // many characters before the name.
                l_strTblNm = l_strTblNm.Remove(0, tempCreTblLenth);
                // A name in single quotes is taken without them, as SQLite names the table.
                l_strTblNm = l_strTblNm.Trim().Trim('\'');
                strcol = l_strTblTxt.Split(ConstantStrings.COMMA_CHAR);
                try
                {
                    foreach (String strClmn in strcol)
                    {
                        strClmnName = null;
                        strClmnType = null;
                        string s = strClmn.Trim();
                        // Pieces starting with the UNIQUE, CHECK, FORENKEY, PRIMARY or CONSTRAINT
                        // constants are table constraints and give no column.
                        if (!s.ToUpper().StartsWith(Messages.UNIQUE) && !s.ToUpper().StartsWith(Messages.CHECK) && !s.ToUpper().StartsWith(Messages.FORENKEY) && !s.ToUpper().StartsWith(Messages.PRIMARY) && !s.ToUpper().StartsWith(Messages.CONSTRAINT))
                        {
                            string strTemp = s.Trim();
                            // Splitting on single spaces leaves empty tokens where spaces repeat;
                            // those are dropped, so "age   INTEGER NOT NULL" gives the tokens age,
                            // INTEGER, NOT and NULL.
                            string[] strArray = strTemp.Split(ConstantStrings.SPACE_CHAR);
                            ArrayList strLst = new ArrayList();
                            for (int l_intCount = 0; l_intCount < strArray.Length; l_intCount++)
                            {
                                string strVal = strArray[l_intCount].Trim();
                                if (!strVal.Equals(null) && strVal.Length != 0)
                                {
                                    strLst.Add(strArray[l_intCount]);
                                }
                            }
                            // At least two tokens are needed: the first is the name and the second
                            // the declared type. A bare column name with no type is skipped.
                            if (strLst.Count > 1)
                            {
                                strClmnName = strLst[0] as string;
                                strClmnType = strLst[1] as string;
                                strClmnType = strClmnType.Trim();
                                p_objColumnList.Add(strClmnName);                               
                                // Key detection and type normalization follow the same rules as in
                                // parseTableString, with the key tested on the trimmed piece.
                                if (s.ToUpper().Contains(Messages.PRIMARY_KEY))
                                {
                                    p_StrPrimaryKey_Clmn_name = strClmnName;
                                }
                                if (strClmnType.ToLower().Contains(Messages.INTEGER_DATATYPE))
                                {
                                    strClmnType = Messages.INTEGER_DATATYPE1;
                                }
                                if (strClmnType.ToLower().Contains(Messages.VARCHAR_DATATYPE))
                                {
                                    strClmnType = Messages.VARCHAR_DATATYPE1;
                                }
                                if (strClmnType.ToLower().Contains(Messages.DATE_DATATYPE) && !strClmnType.ToLower().Contains(Messages.DATETIME_DATATYPE))
                                {
                                    strClmnType = Messages.DATE_DATATYPE1;
                                }
                                p_objDataType.Add(strClmnType);                                
                                p_objClmnAndDataTypeList.Add(strClmnName + ConstantStrings.OPENING_ROUNDBRACKET + strClmnType + ConstantStrings.CLOSING_ROUNDBRACKET);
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
            catch(Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            return l_strTblNm;
        }

        /// <summary>
        /// reads data from physical DB
        /// </summary>
        /// <param name="f_intStartOffset"></param>
        /// <param name="f_intNumBytes"></param>
        /// <returns></returns>
        private byte[] readData(int f_intStartOffset, int f_intNumBytes)
        {
            // Opens the file fresh for each call, seeks to the start offset and reads up to the
            // given count; near the end of the file fewer bytes come back, since
            // BinaryReader.ReadBytes stops at the end of the stream. An open or read failure is
            // logged and null is returned, so callers get null rather than an exception. Both
            // streams are closed in the finally block on every path.
            m_CLogFile.Debug("SqliteEngine - readData() called");            
            FileStream l_objFileStream = null;
            BinaryReader l_objBinaryStream = null;
            byte[] l_objArray = null;
            try
            {                
                l_objFileStream = new FileStream(m_strDBFileName, FileMode.Open, FileAccess.Read);
                l_objBinaryStream = new BinaryReader(l_objFileStream);

                // The position is set on the file stream directly; the reader has not read
                // anything yet, so its first read starts there.
                l_objFileStream.Position = f_intStartOffset;
                l_objArray = l_objBinaryStream.ReadBytes(f_intNumBytes);                
            }
            catch (Exception ex)
            {
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.Source);
                m_CLogFile.Error(ex.StackTrace);
            }
            finally
            {
                if (l_objBinaryStream != null)
                {
                    l_objBinaryStream.Close();
                }
                if (l_objFileStream != null)
                {
                    l_objFileStream.Close();
                }
            }
            m_CLogFile.Debug("SqliteEngine - readData() ended");
             return l_objArray;
        }
    }
}
