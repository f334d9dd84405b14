namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// An index found in the schema, with the table it belongs to.
    /// </summary>
    public class SQLiteIndex
    {
        public string IndexName;
        public string TableName;
        public string IndexSchema;
    }
}
