namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// Constants of the page reader. The cell kinds handed to Record.readRecord equal the
    /// Messages values it compares with: leaf cells of table pages reach the record decoder, and
    /// interior cells of both b-tree kinds reach the branch that reads the left child page.
    /// </summary>
    public class ConstantStrings
    {
        public const string REC_SQLITERECOVERY_LOGGER = "SQLiteRecovery";
        public const string MASTER_TABLE = Messages.TABLE_LEAF;
        public const string NORMAL_PAGE = Messages.TABLE_LEAF;
        public const string INTERIOR_TABLE = Messages.TABLE_INTERIOR;
        public const string INTERIOR_INDEX = Messages.INDEX_INTERIOR;
        public const string DELETED_INDEX_PAGE = Messages.INDEX_LEAF;
        public const string REAL_DATATYPE = "real";
        public const string DOT = ".";
        public const string TABLE = "TABLE";
        public const string VIEW = "VIEW";
        public const string TRIGGER = "TRIGGER";
        public const string INDEX = "INDEX";
        public const char OPENING_ROUNDBRACKET = '(';
        public const char CLOSING_ROUNDBRACKET = ')';
        public const char COMMA_CHAR = ',';
        public const string QUOTE_STRING = "\"";
        public const char SPACE_CHAR = ' ';
    }
}
