/*
 * Moves one film file into a chosen folder and then records the move in the database. The
 * constructor splits the full path into folder and file name, and takes the starting destination
 * from Program.lastMoveDestination and the dropdown entries from the stored recent folders. The
 * browse button and the dropdown both set label6, strDestination and Program.lastMoveDestination
 * together. On OK, the paths are rebuilt from the label texts. After a successful File.Move, the
 * destination is stored and any ID-table row for the old path is repointed to the new one.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FilmBrowser
{
    public partial class frmMoveFilmForm : Form
    {

        private String strDestination;
        private String strSource;
        private String gCurrentFullPath;
        private String gFileName;
        /// <summary>
        /// _conn and _dbLock are only handed to the SQLiteManager built in the constructor; all
        /// database calls go through _dbAccess.
        /// </summary>
        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        private SQLiteManager _dbAccess;

        public frmMoveFilmForm(SqliteConnection conn, object dbLock, String currentFullPath)
        {
            InitializeComponent();
            _conn = conn;
            _dbLock = dbLock;
            _dbAccess = new SQLiteManager(_conn, _dbLock);
            gCurrentFullPath = currentFullPath;
            String fileName = Path.GetFileName(currentFullPath);
            gFileName = fileName;
            // The file name is cut off the end, so a folder whose name contains it stays as it is.
            strSource = currentFullPath.Substring(0, currentFullPath.Length - fileName.Length);

            label2.Text = fileName;
            label4.Text = strSource;
            label6.Text = Program.lastMoveDestination;
            strDestination = Program.lastMoveDestination;

            List<String> recentdirs = _dbAccess.GetRecentDirs();

            cmbRecentFolders.Items.Clear();
            // Text is set while the list is still empty, so the last destination is shown even if
            // it is not among the recent folders, and no item becomes selected.
            cmbRecentFolders.Text = Program.lastMoveDestination;

            foreach (String line in recentdirs)
            {
                cmbRecentFolders.Items.Add(line);
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // The backslash makes the destination end with a separator, the same way
                    // strSource does.
                    String strTemp = folderBrowserDialog.SelectedPath + "\\";
                    label6.Text = strTemp;
                    strDestination = strTemp;
                    // The shared last destination changes as soon as a folder is picked, even if
                    // the move is then cancelled.
                    Program.lastMoveDestination = strTemp;
                    cmbRecentFolders.Text = strTemp;
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbRecentFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            label6.Text = cmbRecentFolders.Text;
            strDestination = cmbRecentFolders.Text;
            Program.lastMoveDestination = strDestination;
        }

        private void btnOKdoit_Click(object sender, EventArgs e)
        {
            bool moveHasSucceeded = false;
            String strFrom = label4.Text;
            String strTo = label6.Text;

            // With no destination chosen yet there is nowhere to move to.
            if (strTo.Length == 0)
            {
                MessageBox.Show("Choose a folder to move the film to");
                return;
            }
            // Both folder texts are given a trailing backslash before the file name is appended.
            if (strFrom.Substring(strFrom.Length - 1) != @"\")
            {
                strFrom = strFrom + @"\";
            }
            if (strTo.Substring(strTo.Length - 1) != @"\")
            {
                strTo = strTo + @"\";
            }
            // For example, folder C:\Films plus file a.mkv gives C:\Films\a.mkv.
            strFrom = strFrom + label2.Text;
            strTo = strTo + label2.Text;

            try // do long file move stuff
            {
		Console.WriteLine( "Moving:");
		Console.WriteLine(strFrom);
		Console.WriteLine(strTo);
		// File.Move throws IOException if a file of that name already exists at the target, and
		// the film then stays where it was.
		System.IO.File.Move( strFrom, strTo );

                moveHasSucceeded = true;

            }
            catch (Exception ge) when (ge is System.IO.IOException || ge is UnauthorizedAccessException)
            {
                Console.WriteLine("Movefailed, error:" + ge.ToString());
                MessageBox.Show("The film was not moved: " + ge.Message);
            }
            if (moveHasSucceeded)
            {
                // strDestination is stored rather than strTo; it is the folder without the file
                // name.
                _dbAccess.storeDirectory(strDestination);
                // A result of "unknown" is treated as no ID-table row for the old path, so nothing
                // is updated.
                if (_dbAccess.checkForFilmUsingFullPath(strFrom) == "unknown")
                {
                    Console.WriteLine("Not found in ID table");
                }
                else
                {
                    Console.WriteLine("Found in ID table, updating location ");

                    _dbAccess.updateAFilePathInTheIDTable(strFrom, strTo);
                }
            }
            // The form closes whether the move failed or not; a failure was shown above.
            this.Close();
        }
    }
}
