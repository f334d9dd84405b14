using System.Data;
using System.Data.SQLite;
using System.IO;

namespace TORTEZA.PrinoVex.Recovery.SqliteRecovery.SqliteDBEngine
{
    /// <summary>
    /// Writes the export into a SQLite file through System.Data.SQLite.
    /// </summary>
    public class ExportUsingSQLite3
    {
        /// <summary>
        /// A connection to the file, created when it is first opened. The exporter joins folder
        /// and name with a backslash, which native SQLite takes as part of the name on other
        /// systems, so the path is given in this system's separators.
        /// </summary>
        public SQLiteConnection GetConnection(string p_strFilePath)
        {
            return new SQLiteConnection("Data Source=" + p_strFilePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        public void OpenConnection(SQLiteConnection p_objConnection)
        {
            if (p_objConnection.State != ConnectionState.Open)
            {
                p_objConnection.Open();
            }
        }

        public void ExecuteQuery(string p_strQuery, SQLiteConnection p_objConnection)
        {
            using (SQLiteCommand l_objCommand = new SQLiteCommand(p_strQuery, p_objConnection))
            {
                l_objCommand.ExecuteNonQuery();
            }
        }

        public void CloseConnection(SQLiteConnection p_objConnection)
        {
            p_objConnection.Close();
        }
    }
}
