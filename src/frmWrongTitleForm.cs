/*
 * A small dialog that asks for the right IMDB title for one film file and records it in the
 * database. OK pulls the TT number out of whatever was typed with GetaTTv2.TTPattern. PointFileAt
 * then either repoints the file's existing FilmIdentity row or adds a new one, and adds a
 * TitlePrimaryData row for the title when none exists. The dialog works through the program's
 * shared connection and takes the shared lock for its own existence query.
 */
using Microsoft.Data.Sqlite;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FilmBrowser
{
    /// <summary>
    /// The "?" button: points a film file at the right IMDB title, so that the next GO fetches
    /// and stores that title.
    /// </summary>
    public class frmWrongTitleForm : Form
    {
        private readonly string _filePath;
        private readonly string _friendlyName;
        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        private readonly SQLiteManager _dbAccess;

        private readonly TextBox tbxTitle = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public frmWrongTitleForm(string currentFilePath, string friendlyName, SqliteConnection conn, object dbLock)
        {
            _filePath = currentFilePath;
            _friendlyName = friendlyName;
            _conn = conn;
            _dbLock = dbLock;
            _dbAccess = new SQLiteManager(_conn, _dbLock);

            Text = "Wrong film found?";
            ClientSize = new Size(560, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;

            var lblFile = new Label { Location = new Point(12, 12), Size = new Size(536, 36), Text = "File: " + currentFilePath + "\nFound as: " + friendlyName };
            var lblTitle = new Label { Location = new Point(12, 55), AutoSize = true, Text = "The film's IMDB page URL, or its TT number:" };
            tbxTitle.Location = new Point(12, 75);
            tbxTitle.Width = 536;
            btnOK.Text = "OK";
            btnOK.Location = new Point(388, 110);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(473, 110);
            // Cancel only sets DialogResult, which closes the modal dialog without touching the
            // database.
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblFile, lblTitle, tbxTitle, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Match looks anywhere in the text, so a pasted page URL works as well as a bare TT
            // number. Only the matched text is passed on.
            Match tt = GetaTTv2.TTPattern.Match(tbxTitle.Text);
            if (!tt.Success)
            {
                MessageBox.Show("That is not an IMDB title URL or TT number (tt and 7 or 8 digits)");
                return;
            }
            PointFileAt(tt.Value);
            // DialogResult becomes OK only after the database has been changed, so the caller can
            // tell a repoint from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Points the file's FilmIdentity row at the TT number (a new row if the file has none) and
        /// makes sure the title has its TitlePrimaryData row.
        /// </summary>
        public void PointFileAt(string ttNumber)
        {
            Echo("Pointing " + _filePath + " at " + ttNumber);
            // A non-null answer means this full path already has a FilmIdentity row.
            if (_dbAccess.checkForFilmUsingFullPath(_filePath) != null)
            {
                _dbAccess.updateAFilePathtoTheCorrectTTnumber(_filePath, ttNumber);
            }
            else
            {
                var film = new filmBase
                {
                    ttNumber = ttNumber,
                    friendlyName = _friendlyName,
                    actualName = Path.GetFileName(_filePath),
                    fileSize = File.Exists(_filePath) ? new FileInfo(_filePath).Length : 0,
                };
                // The folder keeps its trailing separator: C:\films\Rocky.mkv gives actualName
                // Rocky.mkv and filePath C:\films\.
                film.filePath = _filePath.Substring(0, _filePath.Length - film.actualName.Length);
                _dbAccess.newIDtableEntry(film);
            }

            bool hasPrimaryRow;
            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {
                    // EXISTS always returns 0 or 1, so ExecuteScalar never gives null here.
                    cmd.CommandText = "SELECT EXISTS (SELECT 1 FROM TitlePrimaryData WHERE TTNumber = @tt)";
                    cmd.Parameters.AddWithValue("@tt", ttNumber);
                    hasPrimaryRow = Convert.ToInt32(cmd.ExecuteScalar()) != 0;
                }
            }
            if (!hasPrimaryRow)
            {
                // The new row gets only the TT number and the friendly name. The other details are
                // left for a later fetch to fill.
                _dbAccess.newPrimaryDatatableEntry(new filmBase { ttNumber = ttNumber, friendlyName = _friendlyName });
            }
        }

        private static void Echo(string message)
        {
            Console.WriteLine("WT: " + message);
        }
    }
}
