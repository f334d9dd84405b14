/*
 * Decodes SQLite b-tree cells from a page buffer into column strings, and reads overflow pages
 * from the database file when a record does not fit on its page. readRecord is the entry point.
 * For table leaf cells it calls readTableRecotds, which reads the payload size and rowid varints
 * and works out how much of the payload is stored on the page. It then walks the record header to
 * collect serial types and decodes each column into m_clmnData; for interior and index cells only
 * the left child page number and the first key are extracted. Varints are decoded by
 * getVarintValue, getColumnLength maps serial types to body sizes, and getOverFlowData follows the
 * overflow chain through readData, which reopens the file named at construction. p_intDataIndex is
 * kept on the last byte consumed, and readRecord catches and logs every exception, so a failure
 * leaves partial results in the public fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.IO;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// The fields set by readRecord are public and keep their values between calls, so reading
    /// several cells with one instance leaves the last cell's row id and key and a column list that
    /// keeps growing.
    /// </summary>
    public class Record
    {
        #region Chnage Done : Constant Declarations
        /// <summary>
        /// Size of a child or overflow page number; both are stored as 4-byte big-endian integers
        /// and are reversed before BitConverter reads them.
        /// </summary>
        private const int PAGE_NUMBER_BYTES_COUNT = 4;
        /// <summary>
        /// Threshold above which a byte is treated as the start of a multi-byte varint; getVarint
        /// also uses it as the multiplier for one 7-bit group.
        /// </summary>
        private const int MAX_VARINT_SIZE = 128;
        /// <summary>
        /// Serial types from 12 up carry blobs (even) and text (odd); 12 and 13 themselves mean
        /// empty values, and subtracting them gives twice the byte length.
        /// </summary>
        private const int SERIAL_TYPE_13 = 13;
        private const int SERIAL_TYPE_12 = 12;
        private const int NUM_TO_SKIP_FROM_OVERFOLW_PAYLOAD = 5;
        private const int DATABASE_HEADER_SIZE = 100;
        /// <summary>
        /// Width used to left-pad a byte's binary digits, so each byte contributes exactly 8 digits
        /// in the 24-bit and 48-bit integer decoders.
        /// </summary>
        private const int BIT_LENGTH = 8;
        /// <summary>
        /// Width of one varint group once its continuation bit is removed.
        /// </summary>
        private const int BIT_LENGTH_LESS_ONE = 7;
        /// <summary>
        /// Compared with the running byte count in getVarintValue.
        /// </summary>
        private const int VARINT_BYTE_LIMIT = 9;
        #endregion

        //Declaration of variables
        log4net.ILog m_CLogFile;
        /// <summary>
        /// Row id of the last table leaf cell read; it is also shown for a column whose number
        /// matches the primary key column and whose serial type is 0.
        /// </summary>
        public int m_rowId;
        public int m_RecordId;
        public int m_clmn_count;
        /// <summary>
        /// Left child page number of the last interior cell read; index leaf cells leave it
        /// unchanged.
        /// </summary>
        public int m_left_child_pointer;
        /// <summary>
        /// Value read right after the child pointer: the rowid of a table interior cell, the
        /// payload size of an index cell.
        /// </summary>
        public int m_integer_key;
        /// <summary>
        /// Incremented for every column decoded and never reset here, so it counts columns across
        /// all cells read with this instance.
        /// </summary>
        public int m_ColumnCount;
        /// <summary>
        /// Decoded column strings appended in header order; an entry is null when its value could
        /// not be decoded. Nothing in this class clears the list.
        /// </summary>
        public ArrayList m_clmnData;
        /// <summary>
        /// Path of the database file, which readData reopens each time overflow pages are needed.
        /// </summary>
        string m_strDBFileName;

        #region Chnaged Done : To initialize the record
        public Record(string p_strFileName)
        {
            // The logger is named after this class. Configure with no arguments loads log4net
            // settings from the application configuration file, and it runs again for each new
            // Record.
            m_CLogFile = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            log4net.Config.XmlConfigurator.Configure();
            m_clmnData = new ArrayList();
            m_strDBFileName = p_strFileName;
        }
        #endregion

        #region Read the row records
        /// <summary>
        /// Read the row records
        /// </summary>
        /// <param name="p_intDataIndex">Data Position</param>
        /// <param name="p_objData">Record Data</param>
        /// <param name="p_strPageType">Node Type (Leaf/Interior)</param>
        /// <param name="p_objEncodingType">Encoding Type</param>
        /// <param name="p_intPageSize">Page Size</param>
        /// <param name="p_objIsExport">Export the record</param>
        /// <param name="p_objIsMasterPage">Master Page</param>
        /// <param name="p_intPrimaryKey_Clmn_Num">Primary Key Column</param>
        public void readRecord(int p_intDataIndex, byte[] p_objData, string p_strPageType, int p_objEncodingType, int p_intPageSize, bool p_objIsExport, bool p_objIsMasterPage, int p_intPrimaryKey_Clmn_Num)
        {
            // Any exception while parsing is logged and swallowed, so the fields keep whatever was
            // set before the failure.
            try
            {
                //Table Leaf node
                if (p_strPageType.Equals(Messages.TABLE_LEAF))
                {
                    // Table leaf cells are fully decoded; the other page types only yield the
                    // child pointer and the first key.
                    readTableRecotds(p_intDataIndex, p_objData, p_strPageType, p_objEncodingType, p_intPageSize, p_objIsExport, p_objIsMasterPage, p_intPrimaryKey_Clmn_Num);
                }
                //Index leaf, Index Interior and Table Interior node
                else if (p_strPageType.Equals(Messages.INDEX_LEAF) || p_strPageType.Equals(Messages.INDEX_INTERIOR) || p_strPageType.Equals(Messages.TABLE_INTERIOR))
                {
                    int l_intCount = 0;
                    byte[] l_objData = null;
                    int l_intStartIndex = p_intDataIndex;
                    // Only interior cells start with the 4-byte left child page number, stored
                    // big-endian. An index leaf cell has none.
                    if (!p_strPageType.Equals(Messages.INDEX_LEAF))
                    {
                        // Move past the child pointer so the index points at the first byte of the
                        // key.
                        p_intDataIndex += PAGE_NUMBER_BYTES_COUNT;
                        l_objData = new byte[PAGE_NUMBER_BYTES_COUNT];
                        Array.Copy(p_objData, l_intStartIndex, l_objData, 0, PAGE_NUMBER_BYTES_COUNT);
                        // Reversing turns the big-endian bytes into the order BitConverter reads
                        // on a little-endian host.
                        Array.Reverse(l_objData);
                        // Read the left child page id for the interior pages.
                        m_left_child_pointer = BitConverter.ToInt32(l_objData, 0);
                    }
                    // The byte after the child pointer (the rowid of a table interior cell, the
                    // payload size of an index cell) is decoded as a varint only when its
                    // continuation bit is set.
                    m_integer_key = Convert.ToInt32(p_objData[p_intDataIndex]);
                    if (m_integer_key > 128)
                    {
                        string bitString = null;

                        // getVarintValue rereads from this index, moves the index to the varint's
                        // last byte and overwrites m_integer_key; for example, bytes 0x81 0x05
                        // give 133.
                        getVarintValue(m_integer_key, p_objData, ref p_intDataIndex, ref l_intCount, ref this.m_integer_key, ref bitString);
                    }
                }
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
        }
        #endregion

        #region Return the length of the columns
        /// <summary>
        /// Return the length of the columns
        /// </summary>
        /// <param name="p_intClmnLength">Length </param>
        /// <returns>Column Length</returns>
        private int getColumnLength(int p_intClmnLength)
        {
            int l_intClmnLength = 0;
            try
            {
                // Maps a record serial type to its body size in bytes: types 1 to 4 use their own
                // number, 5 uses 6 bytes, 6 and 7 use 8, and 0, 8, 9, 12, 13 and any unlisted type
                // have no body.
                switch (p_intClmnLength)
                {
                    case 0:
                        l_intClmnLength = 0;
                        break;
                    case 1:
                        l_intClmnLength = 1;
                        break;
                    case 2:
                        l_intClmnLength = 2;
                        break;
                    case 3:
                        l_intClmnLength = 3;
                        break;
                    case 4:
                        l_intClmnLength = 4;
                        break;
                    case 5:
                        l_intClmnLength = 6;
                        break;
                    case 6:
                        l_intClmnLength = 8;
                        break;
                    case 7:
                        l_intClmnLength = 8;
                        break;
                    case 8:
                        l_intClmnLength = 0;
                        break;
                    case 9:
                        l_intClmnLength = 0;
                        break;
                    case 12:
                        l_intClmnLength = 0;
                        break;
                    case 13:
                        l_intClmnLength = 0;
                        break;
                    default:
                        l_intClmnLength = 0;
                        break;
                }
                // Blobs and text carry their length in the type: even types give (N-12)/2 and odd
                // types (N-13)/2, so type 25 is 6 bytes of text and type 18 is 3 bytes of blob.
                if (p_intClmnLength > SERIAL_TYPE_12)
                {
                    if (p_intClmnLength % 2 == 0)
                    {
                        l_intClmnLength = (p_intClmnLength - SERIAL_TYPE_12) / 2;
                    }
                    else if (p_intClmnLength != SERIAL_TYPE_13)
                    {
                        l_intClmnLength = (p_intClmnLength - SERIAL_TYPE_13) / 2;
                    }
                }
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
            return l_intClmnLength;
        }
        #endregion

        #region Return all the bytes after removing the zero index
        /// <summary>
        /// Return all the bytes after removing the zero index
        /// </summary>
        /// <param name="p_intStartIndex">Start Index</param>
        /// <param name="p_intEndIndex">End Index</param>
        /// <param name="p_objArray">Bytes</param>
        /// <returns>Bytes excluding the 0 index</returns>
        public byte[] GetRange(int p_intStartIndex, int p_intEndIndex, byte[] p_objArray)
        {
            // Both ends are inclusive, so GetRange(0, 3, a) copies 4 bytes. An end one below the
            // start gives an empty array, and anything lower makes the length negative and throws.
            int l_intBytesCount = p_intEndIndex - p_intStartIndex + 1;
            byte[] l_objArray = new byte[l_intBytesCount];
            Array.Copy(p_objArray, p_intStartIndex, l_objArray, 0, l_intBytesCount);
            return l_objArray;
        }
        #endregion

        #region Return the smaller of the two numbers
        /// <summary>
        /// Return the smaller of the two numbers
        /// </summary>
        /// <param name="p_intFirstNumber">Number One</param>
        /// <param name="p_intSecondNumber">Number two</param>
        /// <returns>Smaller Number</returns>
        private int smaller(int p_intFirstNumber, int p_intSecondNumber)
        {
            if (p_intFirstNumber > p_intSecondNumber)
            {
                return p_intSecondNumber;
            }
            return p_intFirstNumber;
        }
        #endregion

        #region Function to get the overflow data 
        /// <summary>
        /// Function to get the overflow data by following the overflow page chain
        /// </summary>
        /// <param name="p_intPageNumber">Page Number </param>
        /// <param name="p_intPageSize">Page Size</param>
        /// <param name="p_overFlowSize">Overflow size</param>
        /// <param name="p_intPayLoadSize">PayLoad Size</param>
        /// <param name="p_objData">Record Data</param>
        private void getOverFlowData(int p_intPageNumber, int p_intPageSize, int p_overFlowSize, int p_intPayLoadSize, ref byte[] p_objData)
        {
            byte[] l_objData = null;
            byte[] l_objTempByte = null;
            byte[] l_overFlowPageData = null;
            int l_intNextPageNo = -1;
            int l_intPageNoReadOffset = -1;
            int l_intStartPosition = -1;
            int l_intOverFlowSize = 0;
            // A page already visited ends the walk, so a chain that loops back on itself stops; a
            // page number of 0 or below also ends it.
            HashSet<int> l_objVisitedPages = new HashSet<int>();
            try
            {
                while (p_intPageNumber > 0 && l_objVisitedPages.Add(p_intPageNumber))
                {
                    // Pages are numbered from 1, so page n starts at (n-1)*pageSize in the file.
                    // Each overflow page begins with a 4-byte next page number and holds up to
                    // pageSize-4 content bytes.
                    l_intPageNoReadOffset = (p_intPageNumber - 1) * p_intPageSize;
                    // When the remainder fits on this page, only that much plus the 4-byte pointer
                    // is read and p_overFlowSize becomes the number of bytes read; otherwise the
                    // whole page is read and the rest is carried on. With pageSize 1024 and 1500
                    // bytes left, the first page gives 1020 bytes and 480 remain, and the next
                    // page reads 484 bytes and gives 480.
                    if (p_overFlowSize <= p_intPageSize - 4)
                    {
                        l_overFlowPageData = readData(l_intPageNoReadOffset, p_overFlowSize + 4);
                        p_overFlowSize = p_overFlowSize + 4;
                        l_intOverFlowSize = 0;

                    }
                    else
                    {
                        l_overFlowPageData = readData(l_intPageNoReadOffset, p_intPageSize);
                        l_intOverFlowSize = p_overFlowSize - (p_intPageSize - 4);
                        p_overFlowSize = p_intPageSize;
                    }
                    l_objTempByte = this.GetRange(0, 3, l_overFlowPageData);
                    Array.Reverse(l_objTempByte);
                    // A next page number of 0 marks the last page of the chain.
                    l_intNextPageNo = BitConverter.ToInt32(l_objTempByte, 0);
                    if (l_intNextPageNo == 0)
                    {
                        l_intStartPosition = Record.PAGE_NUMBER_BYTES_COUNT;
                        // Takes the p_overFlowSize-4 bytes after the pointer, appends them to what
                        // p_objData already holds, and stops.
                        l_objData = this.GetRange(l_intStartPosition, (l_intStartPosition + (p_overFlowSize - Record.PAGE_NUMBER_BYTES_COUNT)) - 1, l_overFlowPageData);
                        System.IO.MemoryStream l_objMemoryStream = new System.IO.MemoryStream();
                        if (p_objData != null)
                            l_objMemoryStream.Write(p_objData, 0, p_objData.Length);
                        if (l_objData != null)
                            l_objMemoryStream.Write(l_objData, 0, l_objData.Length);
                        p_objData = l_objMemoryStream.ToArray();
                        break;
                    }
                    else
                    {
                        l_intStartPosition = Record.PAGE_NUMBER_BYTES_COUNT;
                        // Takes the content bytes up to p_overFlowSize-1 and appends them; the
                        // loop then moves to the next page with the carried remainder.
                        l_objData = this.GetRange(l_intStartPosition, p_overFlowSize - 1, l_overFlowPageData);
                        System.IO.MemoryStream l_objMemoryStream = new System.IO.MemoryStream();
                        if (p_objData != null)
                            l_objMemoryStream.Write(p_objData, 0, p_objData.Length);
                        if (l_objData != null)
                            l_objMemoryStream.Write(l_objData, 0, l_objData.Length);
                        p_objData = l_objMemoryStream.ToArray();
                        p_intPageNumber = l_intNextPageNo;
                        p_overFlowSize = l_intOverFlowSize;
                    }
                }
            }
            catch (Exception objException)
            {
                // If readData returns null or a short array near the end of the file, GetRange
                // throws; p_objData keeps the bytes gathered from earlier pages.
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
        }
        #endregion

        #region Read Table Records
        /// <summary>
        /// Read Table Records
        /// </summary>
        /// <param name="p_intDataIndex">Data Index Position</param>
        /// <param name="p_objData">Page Data</param>
        /// <param name="p_strPageType">Page type (Leaf and Iterior)</param>
        /// <param name="p_intEncodingType">Culture Encoding</param>
        /// <param name="p_intPageSize">Page Size</param>
        /// <param name="p_objIsExport">To Export the records</param>
        /// <param name="p_objIsMasterPage">Master Page</param>
        /// <param name="p_intPrimaryKey_Clmn_Num">Primary Key</param>
        private void readTableRecotds(int p_intDataIndex, byte[] p_objData, string p_strPageType, int p_intEncodingType, int p_intPageSize, bool p_objIsExport, bool p_objIsMasterPage, int p_intPrimaryKey_Clmn_Num)
        {
            int l_intPayloadLength = 0;
            int l_intBytesDired = 0;
            int l_intHeaderSize = 0;
            int l_intMaxPayLoadSize = -1;
            int l_intMinPayLoadSize = -1;
            // Number of payload bytes stored on the page. After the header is parsed it is what is
            // left for column bodies, and it drops to 0 once a column spills into the overflow
            // chain.
            int l_intSurplusLocalFromOverFlowPage = -1;
            int l_intOverFlowPageDataToRead = -1;
            int l_intNextPageNumber = -1;
            int l_intOverFlowSizePayLoadSize = -1;
            int l_intMaxLocalPayLoadSize = -1;
            // Set to the full payload size when the cell overflows.
            int l_intExceedMaxLocalPayLoadSize = -1;
            byte[] l_objOverFlowAmountDataInBytes = null;
            // True when part of the payload lives in overflow pages; it switches column reading to
            // the path that tracks the local byte budget.
            bool l_blnOverflowPageExceeds = false;
            // Filled once, at the first column that crosses into the overflow chain, with the
            // chained bytes in order.
            byte[] l_objOverflowPageData = null;
            try
            {
                int l_intCount = 0;
                /**
                 * [payload size][rowid][payload][first overflow page]
                 * payload = [payload size][array of serial types][column values]
                 * 
                 * Get the payload size
                 * To get the payload, check if the current byte is greater then 128 (because it is a varint, we have to check if there exists more bytes)
                 * If it is greater than 128 , call the getVarint function to get the full encoding varint value
                 **/
                l_intPayloadLength = Convert.ToInt32(p_objData[p_intDataIndex]);
                // After getVarintValue the index points at the varint's last byte, so every later
                // read pre-increments it.
                if (l_intPayloadLength > MAX_VARINT_SIZE)
                {
                    string bitString = null;
                    getVarintValue(l_intPayloadLength, p_objData, ref p_intDataIndex, ref l_intCount, ref l_intPayloadLength, ref bitString);
                    // The byte count is reset so the next varint is counted from zero.
                    l_intCount = 0;
                }
                string bitString1;
                if (p_strPageType.Equals(Messages.TABLE_LEAF))
                {
                    m_rowId = Convert.ToInt32(p_objData[++p_intDataIndex]);
                    if (m_rowId > MAX_VARINT_SIZE)
                    {
                        bitString1 = null;
                        getVarintValue(m_rowId, p_objData, ref p_intDataIndex, ref l_intCount, ref this.m_rowId, ref bitString1);
                        l_intCount = 0;
                    }
                    // A table leaf keeps at most pageSize-35 payload bytes on the page, for
                    // example 4061 for a 4096-byte page.
                    l_intMaxPayLoadSize = p_intPageSize - 35;
                }
                else
                {
                    // The limit ((pageSize-12)*64/255)-23 applies to any other page type.
                    l_intMaxPayLoadSize = (p_intPageSize - 12) * 64 / 255 - 23;
                }
                // Example with a 4096-byte page and a 5000-byte payload: the minimum is
                // 4084*32/255-23 = 489, and K = 489 + 4511 % 4092 = 908. Since 908 is below 4061,
                // 908 bytes stay on the page and 4092 go to overflow.
                if (l_intPayloadLength > l_intMaxPayLoadSize)
                {
                    l_intExceedMaxLocalPayLoadSize = l_intPayloadLength;
                    //The following are the calculation as specified in the file format specification
                    l_intMinPayLoadSize = (p_intPageSize - SERIAL_TYPE_12) * 32 / 255 - 23;
                    l_intOverFlowSizePayLoadSize = l_intMinPayLoadSize + (l_intPayloadLength - l_intMinPayLoadSize) % (p_intPageSize - 4);
                    if (l_intMaxPayLoadSize > l_intOverFlowSizePayLoadSize)
                    {
                        l_intSurplusLocalFromOverFlowPage = l_intOverFlowSizePayLoadSize;
                    }
                    else
                    {
                        l_intSurplusLocalFromOverFlowPage = l_intMinPayLoadSize;
                    }
                    l_intBytesDired = l_intSurplusLocalFromOverFlowPage;
                    l_intMaxLocalPayLoadSize = l_intSurplusLocalFromOverFlowPage;
                    // The payload starts right after the rowid's last byte, so the local part ends
                    // at index + local and the first overflow page number starts one byte later.
                    int l_overFlowPageAmount = p_intDataIndex;
                    l_overFlowPageAmount = l_overFlowPageAmount + l_intSurplusLocalFromOverFlowPage;
                    try
                    {
                        l_objOverFlowAmountDataInBytes = new byte[4];
                        Array.Copy(p_objData, l_overFlowPageAmount + 1, l_objOverFlowAmountDataInBytes, 0, 4);
                    }
                    catch (Exception objException)
                    {
                        m_CLogFile.Error(objException.Message);
                        m_CLogFile.Error(objException.Source);
                        m_CLogFile.Error(objException.StackTrace);
                    }
                    l_overFlowPageAmount = -1;
                    // If the copy failed, the four bytes stay zero, so the page number is 0 and
                    // getOverFlowData reads nothing.
                    Array.Reverse(l_objOverFlowAmountDataInBytes);
                    l_intNextPageNumber = BitConverter.ToInt32(l_objOverFlowAmountDataInBytes, 0);
                    l_blnOverflowPageExceeds = true;
                }
                // The header size is read as a single byte that counts itself, which is why it is
                // decremented next; the same byte is also taken off the local budget.
                l_intHeaderSize = Convert.ToInt32(p_objData[++p_intDataIndex]);
                ArrayList l_objSerialTypes = new ArrayList();
                l_intHeaderSize -= 1;
                l_intSurplusLocalFromOverFlowPage -= 1;
                try
                {
                    // Each serial type uses l_intCount bytes, which are taken off both the header
                    // size and the local budget, so the loop ends right after the header and the
                    // budget then covers only column bodies. A header of 0x04 0x01 0x81 0x05 gives
                    // types 1 and 133.
                    while (l_intHeaderSize > 0)
                    {
                        int l_SerialTypeNumber = Convert.ToInt32(p_objData[++p_intDataIndex]);
                        if (l_SerialTypeNumber > MAX_VARINT_SIZE)
                        {
                            string bitString = null;
                            getVarintValue(l_SerialTypeNumber, p_objData, ref p_intDataIndex, ref l_intCount, ref l_SerialTypeNumber, ref bitString);
                            l_intHeaderSize -= l_intCount - 1;
                            l_intSurplusLocalFromOverFlowPage -= l_intCount - 1;
                            l_intCount = 0;
                        }
                        l_objSerialTypes.Add(l_SerialTypeNumber);
                        l_intHeaderSize -= 1;
                        l_intSurplusLocalFromOverFlowPage -= 1;
                    }
                }
                catch (Exception objException)
                {
                    m_CLogFile.Error(objException.Message);
                    m_CLogFile.Error(objException.Source);
                    m_CLogFile.Error(objException.StackTrace);
                }
                try
                {
                    int rowSet = 0;
                    bool l_overFlowFlag = false;
                    int l_overFlowPosition = 0;
                    int l_columnCount = 0;
                    bool l_executeDataOverFlowFlag = false;
                    foreach (int l_columnSerialType in l_objSerialTypes)
                    {
                        byte[] l_data = null;
                        string actualData = null;
                        byte[] l_ovreFlowData = null;
                        int l_writeOffset = -1;
                        // Each column body starts one byte past the index; the index is then moved
                        // to the column's last byte, so a 4-byte integer starting at 50 leaves it
                        // at 53.
                        int l_tempWriteOffset = p_intDataIndex + 1;
                        l_columnCount++;
                        m_ColumnCount++;
                        int l_intClmnLength = this.getColumnLength(l_columnSerialType);
                        p_intDataIndex = l_tempWriteOffset + l_intClmnLength - 1;
                        if (l_blnOverflowPageExceeds)
                        {
                            // Zero-length values take no page bytes and leave the local budget
                            // unchanged.
                            if (l_intClmnLength == 0)
                            {
                                // The switch below may replace this, for example with TRUE for
                                // type 9 or with the row id for the key column.
                                actualData = "NULL";
                            }
                            else if (l_intClmnLength > l_intSurplusLocalFromOverFlowPage)
                            {
                                // The first column that does not fit takes the remaining local
                                // bytes. It triggers one read of the whole chain, sized as the
                                // payload minus the local bytes, and takes the rest of its body
                                // from the start of the chain.
                                if (l_overFlowFlag == false)
                                {
                                    l_data = this.GetRange(l_tempWriteOffset, l_tempWriteOffset - 1 + l_intSurplusLocalFromOverFlowPage, p_objData);
                                    l_intBytesDired = l_intSurplusLocalFromOverFlowPage;
                                    getOverFlowData(l_intNextPageNumber, p_intPageSize, l_intExceedMaxLocalPayLoadSize - l_intMaxLocalPayLoadSize, l_intExceedMaxLocalPayLoadSize - l_intSurplusLocalFromOverFlowPage, ref l_objOverflowPageData);
                                    l_writeOffset = 0;
                                    l_ovreFlowData = this.GetRange(l_writeOffset, l_intClmnLength - l_data.Length - 1, l_objOverflowPageData);
                                    l_overFlowFlag = true;
                                }
                                else
                                {
                                    // Later columns lie wholly in the chain. Their offset is the
                                    // total length of earlier spilled columns minus the part of
                                    // the first one that stayed local, so after a 10-byte column
                                    // with 4 local bytes the next column starts at chain offset 6.
                                    l_writeOffset = l_overFlowPosition - l_intBytesDired;
                                    l_executeDataOverFlowFlag = true;
                                    l_ovreFlowData = this.GetRange(l_writeOffset, l_writeOffset + l_intClmnLength - 1, l_objOverflowPageData);
                                }
                                System.IO.MemoryStream l_objMemoryStream = new System.IO.MemoryStream();
                                if (l_data != null)
                                    l_objMemoryStream.Write(l_data, 0, l_data.Length);
                                if (l_ovreFlowData != null)
                                    l_objMemoryStream.Write(l_ovreFlowData, 0, l_ovreFlowData.Length);
                                l_data = l_objMemoryStream.ToArray();
                                // Once a column spills, the budget is 0, so every later non-empty
                                // column comes from the chain.
                                l_intSurplusLocalFromOverFlowPage = 0;
                            }
                            else
                            {
                                l_data = new byte[((p_intDataIndex) - l_tempWriteOffset) + 1];
                                System.Array.Copy(p_objData, l_tempWriteOffset, l_data, 0, (p_intDataIndex - l_tempWriteOffset) + 1);
                                // Columns that fit are copied from the page and taken off the
                                // budget.
                                l_intSurplusLocalFromOverFlowPage = l_intSurplusLocalFromOverFlowPage - l_intClmnLength;
                            }
                        }
                        else
                        {
                            try
                            {
                                // Without overflow every column comes straight from the page; a
                                // zero-length column yields an empty array.
                                l_data = this.GetRange(l_tempWriteOffset, p_intDataIndex, p_objData);
                            }
                            catch (Exception objException)
                            {
                                m_CLogFile.Error(objException.Message);
                                m_CLogFile.Error(objException.Source);
                                m_CLogFile.Error(objException.StackTrace);
                            }
                        }
                        try
                        {
                            // A failed conversion is logged and leaves actualData as already set,
                            // which can be null.
                            switch (l_columnSerialType)
                            {
                                case 0:
                                    // Column numbers count from 1. SQLite stores a rowid alias
                                    // column as NULL, so the row id is shown for the key column
                                    // instead.
                                    if (l_columnCount == p_intPrimaryKey_Clmn_Num)
                                    {
                                        actualData = this.m_rowId.ToString();
                                    }
                                    else
                                    {
                                        actualData = "NULL";
                                    }
                                    break;
                                case 1:
                                    actualData = BitConverter.ToString(l_data).Replace("-", string.Empty);
                                    // Reads the byte as hex and takes it as a signed byte, so 0xFF
                                    // gives -1.
                                    actualData = ((sbyte)int.Parse(actualData, System.Globalization.NumberStyles.AllowHexSpecifier)).ToString();
                                    break;
                                case 2:
                                    // Multi-byte integers and floats are stored big-endian;
                                    // reversing lets BitConverter read them on a little-endian
                                    // host.
                                    Array.Reverse(l_data);
                                    actualData = BitConverter.ToInt16(l_data, 0).ToString();
                                    break;
                                case 3:
                                    string l_endResult = null;
                                    try
                                    {
                                        foreach (byte l_byte in l_data)
                                        {
                                            // Each byte becomes 8 binary digits padded with
                                            // leading zeros, so three bytes build a 24-digit
                                            // string.
                                            string l_result = Convert.ToString(l_byte, 2);
                                            if (l_result.Length < 8)
                                            {
                                                int l_nLen = l_result.Length;
                                                for (int l_intIndexValue = 0; l_intIndexValue < BIT_LENGTH - l_nLen; l_intIndexValue++)
                                                {
                                                    l_result = "0" + l_result;
                                                }
                                            }
                                            l_endResult = l_endResult + l_result;
                                        }
                                    }
                                    catch (Exception objException)
                                    {
                                        m_CLogFile.Error(objException.Message);
                                        m_CLogFile.Error(objException.Source);
                                        m_CLogFile.Error(objException.StackTrace);
                                    }
                                    // The 24 binary digits are parsed as Int32 and shifted so the
                                    // top digit is the sign, so 0xFFFFFF gives -1.
                                    actualData = (Convert.ToInt32(l_endResult, 2) << 8 >> 8).ToString();
                                    break;
                                case 4:
                                    Array.Reverse(l_data);
                                    actualData = BitConverter.ToInt32(l_data, 0).ToString();
                                    break;
                                case 5:
                                    string l_valueFromMSB = null;
                                    try
                                    {
                                        foreach (byte l_byte in l_data)
                                        {
                                            // Same padding as type 3, building a 48-digit string
                                            // from six bytes.
                                            string l_result = Convert.ToString(l_byte, 2);
                                            if (l_result.Length < 8)
                                            {
                                                int l_nLen = l_result.Length;
                                                for (int l_intIndexValue = 0; l_intIndexValue < BIT_LENGTH - l_nLen; l_intIndexValue++)
                                                {
                                                    l_result = "0" + l_result;
                                                }
                                            }
                                            l_valueFromMSB += l_result;
                                        }
                                    }
                                    catch (Exception objException)
                                    {
                                        m_CLogFile.Error(objException.Message);
                                        m_CLogFile.Error(objException.Source);
                                        m_CLogFile.Error(objException.StackTrace);
                                    }
                                    // The 48 binary digits are parsed as Int64 and shifted so the
                                    // top digit is the sign, so six 0xFF bytes give -1.
                                    actualData = (Convert.ToInt64(l_valueFromMSB, 2) << 16 >> 16).ToString();
                                    break;
                                case 6:
                                    Array.Reverse(l_data);
                                    actualData = BitConverter.ToInt64(l_data, 0).ToString();
                                    break;
                                case 7:
                                    Array.Reverse(l_data);
                                    actualData = BitConverter.ToDouble(l_data, 0).ToString();
                                    break;
                                // Types 8 and 9 are the constants 0 and 1 and have no body; they
                                // are shown as FALSE and TRUE.
                                case 8:
                                    actualData = "FALSE";
                                    break;
                                case 9:
                                    actualData = "TRUE";
                                    break;
                                // Types 12 and 13 are an empty blob and empty text, and they get
                                // these labels.
                                case 12:
                                    actualData = "BLOB";
                                    break;
                                case 13:
                                    actualData = "Text";
                                    break;
                            }
                        }
                        catch (Exception objException)
                        {
                            m_CLogFile.Error(objException.Message);
                            m_CLogFile.Error(objException.Source);
                            m_CLogFile.Error(objException.StackTrace);
                        }
                        // Blob and text values are decoded after the switch and override whatever
                        // it set.
                        if (l_columnSerialType > SERIAL_TYPE_12)
                        {
                            if (l_columnSerialType % 2 == 0)
                            {
                                if (p_objIsExport)
                                {
                                    // Export shows a blob as dashed hex in angle brackets, such as
                                    // <01-AB>; otherwise only a placeholder message is stored.
                                    actualData = BitConverter.ToString(l_data);
                                    actualData = "<" + actualData + ">";
                                }
                                else
                                {
                                    actualData = Messages.BINARY_DATA;
                                }
                            }
                            else if (l_columnSerialType != SERIAL_TYPE_13)
                            {
                                try
                                {
                                    // Values 1, 2 and 3 select UTF-8, UTF-16 little-endian and
                                    // UTF-16 big-endian; any other value leaves the text unset.
                                    switch (p_intEncodingType)
                                    {
                                        case 1:
                                            actualData = Encoding.UTF8.GetString(l_data);
                                            break;
                                        case 2:
                                            actualData = Encoding.Unicode.GetString(l_data);
                                            break;
                                        case 3:
                                            actualData = Encoding.BigEndianUnicode.GetString(l_data);
                                            break;
                                    }
                                    // Embedded NUL characters are removed from the decoded text.
                                    if (actualData.Contains("\0"))
                                    {
                                        actualData = actualData.Replace("\0", "");
                                    }
                                }
                                catch (Exception objException)
                                {
                                    m_CLogFile.Error(objException.Message);
                                    m_CLogFile.Error(objException.Source);
                                    m_CLogFile.Error(objException.StackTrace);
                                }
                                if (p_objIsExport)
                                {
                                    // Export wraps text in double quotes.
                                    actualData = "\"" + actualData + "\"";
                                }
                            }
                        }
                        // One entry is appended for each column reached, in header order.
                        m_clmnData.Add(actualData);
                        rowSet++;
                        // l_overFlowPosition tracks how far reading has got into the spilled
                        // columns. It takes each column's length until the first spill, then adds
                        // up the lengths of later spilled columns.
                        if (l_executeDataOverFlowFlag)
                        {
                            l_overFlowPosition += l_intClmnLength;
                        }
                        else if (l_intClmnLength > 0)
                        {
                            // A zero-length column after the first spilled one keeps the
                            // position, so the next column is still found in the chain.
                            l_overFlowPosition = l_intClmnLength;
                        }
                    }
                }
                catch (Exception objException)
                {
                    m_CLogFile.Error(objException.Message);
                    m_CLogFile.Error(objException.Source);
                    m_CLogFile.Error(objException.StackTrace);
                }
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
        }
        #endregion

        #region Function to get the varint value
        /// <summary>
        /// Function to get the varint value
        /// </summary>
        /// <param name="p_intVarint">Varint</param>
        /// <param name="p_objData">Data</param>
        /// <param name="p_intDataIndex">Data Index</param>
        /// <param name="p_intCount">Count</param>
        /// <returns>Varint Value</returns>
        private int getVarint(int p_intVarint, byte[] p_objData, ref int p_intDataIndex, ref int p_intCount)
        {
            int l_returnValue = -1;
            try
            {
                // Each continuation byte adds one to p_intCount and moves p_intDataIndex onto the
                // next byte. For 0x81 then 0x05 the result is (129-128)*128 + 5 = 133. On an
                // exception the method returns -1.
                if (p_intVarint > MAX_VARINT_SIZE)
                {
                    p_intCount = p_intCount + 1;
                    p_intDataIndex = p_intDataIndex + 1;
                    l_returnValue = ((p_intVarint - MAX_VARINT_SIZE) * (MAX_VARINT_SIZE)) + (this.getVarint(Convert.ToInt32(p_objData[p_intDataIndex]), p_objData, ref p_intDataIndex, ref p_intCount));
                }
                else
                {
                    l_returnValue = p_intVarint;
                }
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
            return l_returnValue;
        }
        #endregion

        #region get the varint value
        /// <summary>
        /// get the varint value
        /// </summary>
        /// <param name="p_intVarint">Varint Decimal value</param>
        /// <param name="p_objData">Data</param>
        /// <param name="p_intDataIndex">Data Index Postion</param>
        /// <param name="p_intCount">Counter</param>
        /// <param name="VarintValue">Varint Value</param>
        /// <param name="p_strBitString">Accumulated bit string</param>
        private void getVarintValue(int p_intVarint, byte[] p_objData, ref int p_intDataIndex, ref int p_intCount, ref int VarintValue, ref string p_strBitString)
        {
            string l_bitString = null;
            try
            {
                // The byte is written in binary. An 8-digit result means its top bit is set, so
                // its 7 low bits are kept and the next byte is read; a byte under 128 ends the
                // varint. For 0x81 0x05 the string is 0000001 followed by 0000101, giving 133.
                l_bitString = Convert.ToString(p_intVarint, 2);
                // Counts bytes consumed, including the first one the caller already read.
                p_intCount = p_intCount + 1;
                if (l_bitString.Length == 8)
                {
                    if (l_bitString.StartsWith("1"))
                    {
                        l_bitString = l_bitString.Remove(0, 1);
                        p_strBitString = p_strBitString + l_bitString;
                        // The index is pre-incremented, so on return it sits on the varint's last
                        // byte.
                        p_intVarint = Convert.ToInt32(p_objData[++p_intDataIndex]);
                        getVarintValue(p_intVarint, p_objData, ref p_intDataIndex, ref p_intCount, ref VarintValue, ref p_strBitString);
                    }
                }
                else
                {
                    if (p_intCount != VARINT_BYTE_LIMIT && l_bitString.Length == 8)
                    {
                        l_bitString = l_bitString.Remove(0, 1);
                    }
                    int l_nLen = l_bitString.Length;
                    if (l_bitString.Length < 7)
                    {
                        // Short digit strings are padded to a full 7-bit group so each byte adds
                        // exactly 7 digits.
                        for (int l_intIndex = 0; l_intIndex < BIT_LENGTH_LESS_ONE - l_nLen; l_intIndex++)
                        {
                            l_bitString = "0" + l_bitString;
                        }
                    }
                    p_strBitString = p_strBitString + l_bitString;
                    // VarintValue is written only here. A failure before the last byte leaves the
                    // caller's variable unchanged, still holding the first byte the callers loaded
                    // into it.
                    VarintValue = Convert.ToInt32(p_strBitString, 2);
                }
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
        }
        #endregion

        #region Read the data starting from the offset till the number of bytes specified
        /// <summary>
        /// Read the data starting from the offset till the number of bytes specified
        /// </summary>
        /// <param name="f_intStartOffset">Offset</param>
        /// <param name="f_intNumBytes">Bytes</param>
        /// <returns>Byte Arry</returns>
        private byte[] readData(int f_intStartOffset, int f_intNumBytes)
        {
            FileStream l_FileSteam = null;
            BinaryReader l_BinaryData = null;
            byte[] l_BytesToRead = null;
            try
            {
                // The file is opened for reading on each call and closed in finally. On any
                // failure the method returns null.
                l_FileSteam = new FileStream(m_strDBFileName, FileMode.Open, FileAccess.Read);
                l_BinaryData = new BinaryReader(l_FileSteam);
                // The offset is an absolute position within the file.
                l_FileSteam.Position = f_intStartOffset;
                // ReadBytes returns fewer bytes than asked when the file ends first.
                l_BytesToRead = l_BinaryData.ReadBytes(f_intNumBytes);
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
            finally
            {
                if (l_BinaryData != null)
                    l_BinaryData.Close();
                if (l_FileSteam != null)
                    l_FileSteam.Close();
            }
            return l_BytesToRead;
        }
        #endregion

        #region Shifting array to the right
        /// <summary>
        /// Shifting array to the right
        /// </summary>
        /// <param name="f_objData">Byte Array</param>
        /// <returns>Shifted Byte Array</returns>
        private byte[] shiftArray(byte[] f_objData)
        {
            byte[] l_objData = null;
            try
            {
                // Returns a copy one byte longer with a zero in front, so {0xFF} becomes {0x00,
                // 0xFF}; for a null input the exception is logged and null is returned.
                l_objData = new byte[f_objData.Length + 1];
                l_objData[0] = 0;
                for (int l_intBytesTraversed = 0; l_intBytesTraversed < f_objData.Length; l_intBytesTraversed++)
                {
                    l_objData[l_intBytesTraversed + 1] = f_objData[l_intBytesTraversed];

                }
            }
            catch (Exception objException)
            {
                m_CLogFile.Error(objException.Message);
                m_CLogFile.Error(objException.Source);
                m_CLogFile.Error(objException.StackTrace);
            }
            return l_objData;

        }
        #endregion

    }
}
