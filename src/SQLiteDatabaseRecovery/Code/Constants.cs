namespace SQLiteDatabaseRecovery.Code
{
    /// <summary>
    /// Names shared by the program's forms.
    /// </summary>
    internal class Constants
    {
        /// <summary>
        /// Name of the logger the export dialogs write to; the log4net section of the config
        /// file decides the file it ends in.
        /// </summary>
        internal const string LogFilePath = "SQLiteDatabaseRecovery";
    }
}
