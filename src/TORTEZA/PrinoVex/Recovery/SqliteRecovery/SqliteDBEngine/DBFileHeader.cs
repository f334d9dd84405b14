using System;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// The fields of the 100-byte database file header that the page reader uses.
    /// </summary>
    public class DB_Header
    {
        /// <summary>
        /// Page size as stored; 1 stands for 65536.
        /// </summary>
        public int M_pageSize;
        /// <summary>
        /// 1 is UTF-8, 2 UTF-16 little-endian, 3 UTF-16 big-endian.
        /// </summary>
        public int M_Text_Encoding;
    }

    public class DBFileHeader
    {
        private const int PAGE_SIZE_OFFSET = 16;
        private const int TEXT_ENCODING_OFFSET = 56;

        public DB_Header m_db_Header;

        /// <summary>
        /// Reads the big-endian page size and text encoding from the file header.
        /// </summary>
        public void readDBHeader(byte[] p_objHeader)
        {
            m_db_Header = new DB_Header();
            m_db_Header.M_pageSize = (p_objHeader[PAGE_SIZE_OFFSET] << 8) | p_objHeader[PAGE_SIZE_OFFSET + 1];
            byte[] l_objEncoding = new byte[4];
            Array.Copy(p_objHeader, TEXT_ENCODING_OFFSET, l_objEncoding, 0, 4);
            Array.Reverse(l_objEncoding);
            m_db_Header.M_Text_Encoding = BitConverter.ToInt32(l_objEncoding, 0);
        }
    }
}
