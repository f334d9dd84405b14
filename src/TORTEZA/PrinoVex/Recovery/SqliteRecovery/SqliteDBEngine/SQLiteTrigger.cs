using System.Collections;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// A trigger found in the schema, with the table it belongs to.
    /// </summary>
    public class SQLiteTrigger
    {
        public string triggerName;
        public string tableName;
        public string triggerSchema;
        public ArrayList DataPageNumberList;
    }
}
