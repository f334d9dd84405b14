using System.Collections;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// A table found in the schema, with its parsed columns and the leaf pages of its b-tree.
    /// The column-kind lists hold 1-based column numbers that the exporter fills while it maps
    /// the types.
    /// </summary>
    public class SQLiteTable
    {
        public string TableName;
        public string TableSchema;
        public int RootPageNumber;
        public ArrayList ColumnList = new ArrayList();
        public ArrayList DataTypeList = new ArrayList();
        public ArrayList ClmnAndDatatypeList = new ArrayList();
        public string PrimaryKey_Clmn_name;
        public ArrayList DataPageNumberList = new ArrayList();
        public ArrayList ImageClmnList = new ArrayList();
        public ArrayList DateTimeClmnList = new ArrayList();
        public ArrayList TimeClmnList = new ArrayList();
        public ArrayList VarBinaryClmnList = new ArrayList();
        public ArrayList LongClmnList = new ArrayList();
    }
}
