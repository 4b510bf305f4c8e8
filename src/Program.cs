/*
 * Starts the program. It reads the registry settings and makes sure a database file exists, asking
 * for its location through a setup dialog if not. It then opens one SQLite connection, builds its
 * indexes, checks online for a newer version and runs the main window. The connection and its lock
 * object are handed to the forms, and the code that queries takes the lock around each command so
 * only one thread uses the connection at a time.
 */
using Microsoft.Data.Sqlite;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace FilmBrowser
{
    /// <summary>
    /// Start of the program and the settings and state that every form shares.
    /// </summary>
    internal static class Program
    {
        public const string RegistryPath = @"SOFTWARE\FilmBrowser";

        /// <summary>Folder of the database and its picture folders, ending with a backslash.</summary>
        public static string dataLocation;
        public static string dataBaseName;
        public static int MainWindowLaunchWidth;
        public static int MainWindowLaunchHeight;
        public static string installedVersion = "";
        public static string FilmBrowserTempFilesPath = Path.Combine(Path.GetTempPath(), "FilmBrowser");
        public static bool DevMode;
        public static bool scanning;
        public static bool ShowStoppingError;
        public static string CurrentFilm = "";
        public static string CastHTML = "";
        public static string lastSearchURL = "";
        public static string lastMoveDestination = "";
        public static List<string> mainMovieThreadCount = new List<string>();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ReadSettings();
            Directory.CreateDirectory(FilmBrowserTempFilesPath);

            // One connection and one lock, shared by every form.
            var conn = new SqliteConnection();
            var dbLock = new object();

            // The setup dialog gets the same connection and lock. If it leaves the connection
            // open, the Open below is skipped.
            if (!File.Exists(dataLocation + dataBaseName))
            {
                Echo("No database at " + dataLocation + dataBaseName);
                using (var setup = new frmDbLocationSetup(conn, dbLock))
                {
                    setup.ShowDialog();
                }
                // dataLocation and dataBaseName are public statics that the dialog can change, so
                // the path is built again. If there is still no file, Main returns before any
                // window opens.
                if (!File.Exists(dataLocation + dataBaseName))
                {
                    Echo("Still no database, stopping");
                    return;
                }
            }
            if (conn.State != ConnectionState.Open)
            {
                conn.ConnectionString = ConnectionString(dataLocation + dataBaseName);
                conn.Open();
            }
            new SQLiteManager(conn, dbLock).createIndexes();

            // A failed update check is only written to the console and never stops the start.
            try
            {
                new UpdateChecker().CheckLatestVersionOnline();
            }
            catch (Exception e)
            {
                Echo("Update check failed: " + e.Message);
            }

            Application.Run(new MainForm(conn, dbLock));
        }

        /// <summary>
        /// Reads HKCU\SOFTWARE\FilmBrowser, with the installer's defaults for what is not set.
        /// </summary>
        public static void ReadSettings()
        {
            // CreateSubKey opens the key and creates it on first run, so GetValue always has a key
            // and falls back to each default.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                dataLocation = (string)key.GetValue("dataFolder", appData + "\\filmbrowser_data");
                // Callers join folder and file name by plain concatenation, so a missing trailing
                // backslash is added: C:\films becomes C:\films\.
                if (!dataLocation.EndsWith("\\"))
                {
                    dataLocation = dataLocation + "\\";
                }
                dataBaseName = (string)key.GetValue("dataBaseName", "MovieDatabase.db");
                // Convert.ToInt32 accepts the value whether it was stored as a number or as a
                // string.
                MainWindowLaunchWidth = Convert.ToInt32(key.GetValue("Width", 1200));
                MainWindowLaunchHeight = Convert.ToInt32(key.GetValue("Height", 800));
                // Only a stored 1 turns developer mode on.
                DevMode = Convert.ToInt32(key.GetValue("DevMode", 0)) == 1;
            }
        }

        /// <summary>SQLite is native code, so it gets the path with this system's separators.</summary>
        public static string ConnectionString(string databaseFile)
        {
            // For example, a path a\b.db gives "Data Source=a/b.db" where the separator is /, and
            // stays as it is on Windows.
            return "Data Source=" + databaseFile.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static void Echo(string message)
        {
            Console.WriteLine("prg: " + message);
        }
    }
}
