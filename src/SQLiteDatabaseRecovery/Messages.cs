/*
 * Holds the application's fixed text: prompts and status messages, lowercase column type names,
 * driver name text, and paired labels for tables, views, indexes and triggers. Most values are
 * compile-time constants, but the six static strings at the end are mutable fields instead.
 */
namespace SQLiteDatabaseRecovery
{
    using System;

    /// <summary>
    /// The class is internal, so members marked public are still reachable only within this
    /// assembly.
    /// </summary>
    internal class Messages
    {
        /// <summary>
        /// These are lowercase column type names. Bool and Char are capitalized only because bool
        /// and char are C# keywords.
        /// </summary>
        internal const string bigint = "bigint";
        internal const string bit = "bit";
        internal const string blob = "blob";
        internal const string boolean = "boolean";
        internal const string Bool = "bool";
        internal const string Char = "char";
        public const string CLOSE = "Close";
        internal const string CLOSE_CONFIRM = "Are you sure you want to close the application?";
        internal const string COLUMN = "Columns";
        internal const string Currency = "currency";
        internal const string DATABASE_FILE = "<Database File>";
        internal const string DEMO_ALERT_MSG = "Please order Licensed Version to export the database.";
        internal const string DEMO_VERSION = "(Demo Version)";
        internal const string DEST_PATH_EMPTY = "Please select the destination path.";
        internal const string DSN_IS_EMPTY = "Please insert the DSN name to export the database.";
        internal const string EXPORT_COMPLETE = "Export completed successfully.";
        /// <summary>
        /// The embedded \n splits the message over two lines wherever it is shown.
        /// </summary>
        internal const string FILE_IN_USED = "This file is in use.\nEnter a new name or close the file that's open in another program.";
        internal const string FILE_NOT_OPEN = "Please open the file first.";
        internal const string FULL_VERSION = "(Full Version)";
        internal const string graphic = "graphic";
        /// <summary>
        /// Index, Table, Trigger and View hold uppercase singular words, while INDEX, TABLE,
        /// TRIGGER and VIEW hold plural labels. The names differ only by case, so using one in
        /// place of the other still compiles.
        /// </summary>
        public const string Index = "INDEX";
        internal const string INDEX = "Indexes";
        internal const string INVALID_FILE_MSG = "This is not a valid file.\n Please select the SQLite database file.";
        internal const string Integer = "integer";
        internal const string LONG = "long";
        internal const string longvarchar = "longvarchar";
        internal const string LongBinary = "longbinary";
        internal const string LongText = "longtext";
        /// <summary>
        /// Like the type names, this driver name text is lowercase.
        /// </summary>
        internal const string MS_ACCESS = "microsoft access driver";
        internal const string money = "money";
        internal const string NO_OPEN_FILE = "Please open the file before export.";
        internal const string nvarchar = "nvarchar";
        /// <summary>
        /// The parentheses hold the literal word value, not a length.
        /// </summary>
        internal const string nvarcharRange = "nvarchar(value)";
        internal const string photo = "photo";
        internal const string picture = "picture";
        public const string SCANNING = "Scanning the database file...";
        public const string SCANNING_COMPLETED = "Scanning completed.";
        internal const string SCAN_COMPLETE = "Scanning completed successfully.";
        internal const string SELECT_NODE_MSG = "Please select a tables to export.";
        internal const string SELECT_TABLE = "Please select tables,View and Triggers are depend on Tables.";
        internal const string SQL_SERVER = "sql server";
        public const string STOP = "Stop";
        public const string Table = "TABLE";
        internal const string TABLE = "Tables";
        internal const string TRIGGER = "Triggers";
        public const string Trigger = "TRIGGER";
        internal const string Varchar_max = "varchar(max)";
        internal const string VarBinary = "varbinary(max)";
        public const string View = "VIEW";
        internal const string VIEW = "Views";
        internal const string Text = "text";

        /// <summary>
        /// Unlike the constants, these fields are not assigned here, so each reads as null until
        /// other code sets it.
        /// </summary>
        internal static string FIRST_LINK_TEXT;
        internal static string FIRST_LINK_NAME;
        internal static string STOP_SCANING_CONFIRM;
        internal static string STOP_EXPORT_CONFIRM;
        internal static string CLOSE_FILE_CONFIRM;
        internal static string ANOTHER_APP_RUNNING;
    }
}
