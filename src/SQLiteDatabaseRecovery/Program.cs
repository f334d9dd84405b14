using System;
using System.Windows.Forms;

namespace SQLiteDatabaseRecovery
{
    internal static class Program
    {
        /// <summary>
        /// Reads the settings, sets the texts the program shows and runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Initialize();
            Application.Run(new MainForm());
        }

        internal static void Initialize()
        {
            ConfigurationManager.ReadConfigFile();
            Messages.STOP_SCANING_CONFIRM = "Are you sure you want to stop scanning the database?";
            Messages.STOP_EXPORT_CONFIRM = "Are you sure you want to stop the export?";
            Messages.CLOSE_FILE_CONFIRM = "Are you sure you want to close the open database?";
            Messages.FIRST_LINK_NAME = "Open Database";
            Messages.FIRST_LINK_TEXT = "Open a damaged SQLite database file and recover its tables, views and triggers.";
        }
    }
}
