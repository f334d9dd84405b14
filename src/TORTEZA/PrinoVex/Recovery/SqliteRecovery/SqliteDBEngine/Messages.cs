namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// Texts the page reader compares schema text and cell kinds with.
    /// </summary>
    public class Messages
    {
        public const string TABLE_LEAF = "TABLE_LEAF";
        public const string TABLE_INTERIOR = "TABLE_INTERIOR";
        public const string INDEX_LEAF = "INDEX_LEAF";
        public const string INDEX_INTERIOR = "INTERIOR";
        public const string BINARY_DATA = "<Binary Data>";
        public const string SQLITE_DB_MAGIC_STRING_HEADER = "sqlite format 3";
        public const string CREATE_TABLE = "CREATE TABLE";
        public const string ALTERNATE_TABLE_STRING = "CREATE TABLE";
        public const string SINGLE_QUOTE = "\"";
        public const string SQUARE = "\"";
        public const string BRACKET = "'";
        public const string SINGLE = "";
        public const string REPLACE_STRING = "";
        public const string ESCAPE_CHAR = "\"";
        public const string ESCAPE_CHAR1 = "\"";
        public const string ESCAPE_CHAR2 = "";
        public const string ESCAPE_CHAR3 = "'";
        public const string ESCAPE_CHAR4 = "";
        public const string STR_OPENING_ROUNDBRACKET = "(";
        public const string STR_CLOSING_ROUNDBRACKET = ")";
        public const string INTEGER_DATATYPE = "int";
        public const string INTEGER_DATATYPE1 = "INTEGER";
        public const string VARCHAR_DATATYPE = "varchar";
        public const string VARCHAR_DATATYPE1 = "VARCHAR";
        public const string DATE_DATATYPE = "date";
        public const string DATE_DATATYPE1 = "DATE";
        public const string DATETIME_DATATYPE = "datetime";
        public const string PRIMARY_KEY = "PRIMARY KEY";
        public const string PRIMARY = "PRIMARY";
        public const string CONSTRAINT = "CONSTRAINT";
        public const string UNIQUE = "UNIQUE";
        public const string CHECK = "CHECK";
        public const string FORENKEY = "FOREIGN KEY";
    }
}
