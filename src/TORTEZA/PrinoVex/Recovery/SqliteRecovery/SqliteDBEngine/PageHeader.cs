using System;
using System.Collections;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// The first byte of a b-tree page header: its page type.
    /// </summary>
    public class Page_Header
    {
        public byte m_Page_Type;
    }

    /// <summary>
    /// Reads a b-tree page header from a buffer that starts at the header.
    /// </summary>
    public class PageHeader
    {
        private const int LEAF_HEADER_SIZE = 8;
        private const int INTERIOR_HEADER_SIZE = 12;
        private const int CELL_COUNT_OFFSET = 3;
        private const int RIGHT_POINTER_OFFSET = 8;

        public Page_Header m_objPageHeader;
        /// <summary>
        /// One two-byte big-endian cell offset per cell, each in an array of its own.
        /// </summary>
        public ArrayList m_cellOffsets;
        /// <summary>
        /// The right-most child page of an interior page, four bytes big-endian.
        /// </summary>
        public byte[] m_RightPointer;

        public void ReadHeader(byte[] p_objPage)
        {
            m_objPageHeader = new Page_Header();
            m_objPageHeader.m_Page_Type = p_objPage[0];
            m_cellOffsets = new ArrayList();
            m_RightPointer = new byte[4];
            int l_intHeaderSize = LEAF_HEADER_SIZE;
            if (m_objPageHeader.m_Page_Type == (byte)pageType.TABLE_INTERIOR_PAGE || m_objPageHeader.m_Page_Type == (byte)pageType.INDEX_INTERIOR_PAGE)
            {
                l_intHeaderSize = INTERIOR_HEADER_SIZE;
                Array.Copy(p_objPage, RIGHT_POINTER_OFFSET, m_RightPointer, 0, 4);
            }
            int l_intCellCount = (p_objPage[CELL_COUNT_OFFSET] << 8) | p_objPage[CELL_COUNT_OFFSET + 1];
            for (int l_intCell = 0; l_intCell < l_intCellCount; l_intCell++)
            {
                byte[] l_objOffset = new byte[2];
                Array.Copy(p_objPage, l_intHeaderSize + 2 * l_intCell, l_objOffset, 0, 2);
                m_cellOffsets.Add(l_objOffset);
            }
        }
    }
}
