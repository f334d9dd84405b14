namespace SQLiteDatabaseRecovery
{
    /// <summary>
    /// Logger names that separate errors caused by the user's input from the program's own.
    /// </summary>
    internal class LogHelper
    {
        internal const string UserExceptions = "UserExceptions";
        internal const string NonUserExceptions = "NonUserExceptions";
    }
}
