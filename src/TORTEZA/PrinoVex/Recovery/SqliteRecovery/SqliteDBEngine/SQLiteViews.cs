using System.Collections;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// A view found in the schema.
    /// </summary>
    public class SQLiteViews
    {
        public string viewName;
        public string ViewSchema;
        public ArrayList DataPageNumberList;
    }
}
