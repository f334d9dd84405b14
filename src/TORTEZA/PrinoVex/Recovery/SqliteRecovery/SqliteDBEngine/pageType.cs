#region Imports


#endregion

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// Values equal the first byte of each SQLite b-tree page header.
    /// </summary>
    public enum pageType
    {
        TABLE_INTERIOR_PAGE = 0x05,
        TABLE_DATA_PAGE = 0x0D,
        INDEX_DATA_PAGE = 0x0A,
        INDEX_INTERIOR_PAGE = 0x02
    }
}
