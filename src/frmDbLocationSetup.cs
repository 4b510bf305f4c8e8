using Microsoft.Data.Sqlite;
using System;
using System.IO;
using System.Windows.Forms;

namespace FilmBrowser
{
public partial class frmDbLocationSetup : Form
{
        /// <summary>
        /// Folder path ending in a backslash, together with the bare file name below, both set from
        /// a file dialog.
        /// </summary>
        public string DBLocation;
        public string DBFileName;

        // Opening the form from main form:
        public string OldOrnew = "tbc"; // to decide how to handle data file setup

        // Registry details
        RegistryClass registry = new RegistryClass();

        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        private SQLiteManager _dbAccess;

        public frmDbLocationSetup(SqliteConnection conn, object dbLock)
        {
 
            Echo("Db location form opened");
            InitializeComponent();

            _conn = conn;
            _dbLock = dbLock;          
            _dbAccess = new SQLiteManager(_conn, _dbLock);

            btnOK.Enabled = false;
            chkBoxUseContainingFolder.Enabled = false;
            // Setting Checked here runs the CheckedChanged handler while DBLocation is still
            // unset, so the form starts by holding "FilmBrowserData\" on its own as the location.
            chkBoxUseContainingFolder.Checked = true;
            lblCurrentFldrLoc.Text = "Folder: " + Program.dataLocation;
            lblCurrentFilename.Text = "Filename:" + Program.dataBaseName;

            // Assures a trailing backslash so plain string joins give a full path, e.g. "C:\Data"
            // + "films.db" becomes "C:\Data\films.db". Throws on an empty dataLocation.
            if (Program.dataLocation.Substring(Program.dataLocation.Length - 1) != "\\")
            {
                Program.dataLocation = Program.dataLocation + "\\";
            }
            
            if (File.Exists(Program.dataLocation + Program.dataBaseName))
            {
                Echo("Registry settings Valid");
                // Hide all the warning messages
                lblWarning.Hide();
                btnWhyMissing.Hide();

                Echo("The database file exists at " + Program.dataLocation + Program.dataBaseName);
            }
            else
            {
                Echo("Registry settings wrong");
                lblWarning.ForeColor = System.Drawing.Color.Red;
                lblWarning.Text = "Database missing!\n No database at the location stored in the registry," ;
                chkBoxDeleteFile.Enabled = false;
                chkBoxDeleteFolder.Enabled = false;
                btnOK.Enabled= false;
            }

        }

        private void btnSaveAsCreateNew_Click(object sender, EventArgs e)
        {
            OldOrnew = "new"; // Just an indicator to search for "new", signifying this has been accessed for this purpose.

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Start a new database file";
            dialog.DefaultExt = "db";
            dialog.FileName = "FilmBrowserDatabase";
            dialog.Filter = "db files (*.db)|*.db|All files (*.*)|*.*";
            // Index 2 makes "All files" the starting filter, although DefaultExt still adds ".db"
            // to a name typed without an extension.
            dialog.FilterIndex = 2;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            DBFileName = Path.GetFileName(dialog.FileName);
            // The trailing backslash lets "actorpics" and the file name be joined by plain
            // concatenation later on; a checked box adds its subfolder, as checking it does.
            DBLocation = Path.GetDirectoryName(dialog.FileName) + "\\" + (chkBoxUseContainingFolder.Checked ? "FilmBrowserData\\" : "");
            lblNewFilename.Text = "Filename: " + DBFileName;
            lblNewFoldername.Text = "Folder:" + DBLocation;
            // The Program globals change as soon as a file is picked, before OK; Cancel reads
            // them back from the registry.
            Program.dataLocation = DBLocation;
            Program.dataBaseName = DBFileName;
            btnOK.Enabled = true;
            chkBoxUseContainingFolder.Enabled = true;

        }

        private void btnOpenExisting_Click(object sender, EventArgs e)
        {
            OldOrnew = "old"; // Just an indicator to search for "old", signifying this has been accessed for this purpose.
            chkBoxUseContainingFolder.Enabled = false;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Locate an existing filmbrowser database";
            dialog.DefaultExt = "db";
            dialog.Filter = "db files (*.db)|*.db|All files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            dialog.ShowDialog();
            
            if (File.Exists(dialog.FileName))
            {
                DBFileName = Path.GetFileName(dialog.FileName);
                DBLocation = Path.GetDirectoryName(dialog.FileName) + "\\";
                lblStatus.Text = "Open an existing database :";
                lblNewFilename.Text = "Filename:" + DBFileName;
                lblNewFoldername.Text = "Folder: " + DBLocation;
                btnOK.Enabled = true;

                Program.dataLocation = DBLocation;
                Program.dataBaseName = DBFileName;
            }

            // An existing database stays where it is, so the subfolder box does not apply to it.
            chkBoxUseContainingFolder.Enabled = false;

            Echo("Relocate to existing: " + DBLocation + "\\" + DBFileName);
           
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Save choice into registry
            registry.setRegistryDBlocation(DBLocation, DBFileName);

            // establish folders
            Directory.CreateDirectory(DBLocation);
            // Image folders sit beside the database file, or inside the FilmBrowserData subfolder
            // when that box is checked, since DBLocation always ends in a backslash.
            Directory.CreateDirectory(DBLocation + "ActorPics");
            Directory.CreateDirectory(DBLocation + "FilmPosters");

            Program.dataBaseName = DBFileName;
            Program.dataLocation = DBLocation;

            // Every form shares this connection, so it is pointed at the chosen file.
            _conn.Close();
            _conn.ConnectionString = Program.ConnectionString(DBLocation + DBFileName);
            _conn.Open();

            // Only a new database gets tables; an opened file is used as it is.
            if (OldOrnew == "new")
            {
                // Runs after the folders are created and the Program paths are set, so the table
                // setup sees the chosen location.
                _dbAccess.CreateTables();
            }

            Close();            
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // Cancel: the location goes back to the one the registry still holds
            Program.ReadSettings();
            Close();
        }

        private void btnWhyMissing_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Database missing!\n No database at the location stored in the registry,\n\n This could be for several reasons:\n  - It was moved\n  - It was deleted\n  - External drive not attached\n  - Network share not available\n etc\n\n Use the buttons below to either\n Setup a new database or\n Connect to an existing database");
        }

        /// <summary>
        /// Trace output to the console, each line prefixed with "loc: ".
        /// </summary>
        static void Echo(String message)
        {
            Console.WriteLine("loc: " + message);
        }

        private void chkBoxUseContainingFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUseContainingFolder.Checked)
            {
                // Runs on every Checked change, so each check appends "FilmBrowserData\" to
                // whatever DBLocation holds; unchecking removes that last folder again.
                DBLocation = DBLocation + "FilmBrowserData\\";
            }
            else if (DBLocation.EndsWith("FilmBrowserData\\"))
            {
                DBLocation = DBLocation.Substring(0, DBLocation.Length - "FilmBrowserData\\".Length);
            }
            lblNewFoldername.Text = "Folder: " + DBLocation;
        }
    }
}
