/*
 * Tests the watch list, move and duplicates dialogs against a TestDatabase. Each test invokes the
 * dialogs' click handlers by name, then checks the stored rows, the files on disk and the dialogs'
 * own controls. Steps within a test build on each other, so their order matters. The duplicates
 * test also sets a WinForms synchronization context and cross-thread checks around the dialog's
 * background worker.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FilmBrowser.Tests
{
    /// <summary>The watch lists, move and duplicates dialogs, run through their own handlers.</summary>
    public class DialogJobsTests
    {
        /// <summary>
        /// The handlers only need an EventArgs, so one empty instance serves every call.
        /// </summary>
        private static readonly EventArgs Click = EventArgs.Empty;

        private static string[] ListFilms(TestDatabase db, string list)
        {
            // Reads a list's TT numbers in row order from the "TT number" column, so assertions
            // can compare whole arrays.
            return db.Manager.GetWatchListDataTable(list).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["TT number"]).ToArray();
        }

        [Fact]
        public void WatchListsAddAFilmMakeAListDeleteAnEntryAndAList()
        {
            using (var db = new TestDatabase())
            {
                db.AddFilm("tt0120338", "Titanic", "Drama", 1997, 7.9, "/films\\", "Titanic.mkv");
                // The form is opened for Titanic's TT number, so Add puts that film on whichever
                // list the combo box shows, the default "My movie list" at first.
                using (var lists = new frmWatchLists(db.Conn, db.Lock, "tt0120338"))
                {
                    lists.Show();
                    Ui.Call(lists, "btnAddToList_Click", null, Click);
                    Assert.Equal(new[] { "tt0120338" }, ListFilms(db, "My movie list"));

                    // The new list becomes the combo box's current list, so the next Add goes to
                    // "1234" and not to the default list.
                    Ui.Call(lists, "btnNewList_Click", null, Click);
                    Assert.Equal("1234", Ui.Field<ComboBox>(lists, "cmbWatchLists").Text);
                    Ui.Call(lists, "btnAddToList_Click", null, Click);
                    Assert.Equal(new[] { "tt0120338" }, ListFilms(db, "1234"));

                    var grid = Ui.Field<DataGridView>(lists, "dataGridView1");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // The test expects this one delete to leave both lists empty, as the next two
                    // assertions check.
                    Ui.Call(lists, "btnDeleteEntry_Click", null, Click);
                    Assert.Empty(ListFilms(db, "1234"));
                    Assert.Empty(ListFilms(db, "My movie list"));

                    // A header click with no cell chosen holds no entry to delete.
                    grid.CurrentCell = null;
                    // Row index -1 is a column header click. With no current cell, the delete
                    // button stays disabled.
                    Ui.Call(lists, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, -1));
                    Assert.False(Ui.Field<Button>(lists, "btnDeleteEntry").Enabled);

                    // Answered Yes, this deletes the list on show, "1234", and only the default
                    // list remains.
                    Assert.Equal(1, Ui.Answering(DialogResult.Yes, () => Ui.Call(lists, "btnDeleteList_Click", null, Click)));
                    Assert.Equal(new[] { "My movie list" }, db.Manager.GetWatchListList());

                    // The last list can go too, and the form then opens with none.
                    Assert.Equal(1, Ui.Answering(DialogResult.Yes, () => Ui.Call(lists, "btnDeleteList_Click", null, Click)));
                    Assert.Empty(db.Manager.GetWatchListList());
                }
                // With no TT number there is nothing to add, so the add button starts disabled.
                using (var lists = new frmWatchLists(db.Conn, db.Lock, null))
                {
                    Assert.False(Ui.Field<Button>(lists, "btnAddToList").Enabled);
                }
            }
        }

        [Fact]
        public void MoveToARecentFolderMovesTheFileAndItsStoredPath()
        {
            using (var db = new TestDatabase())
            {
                string from = db.Folder + "films\\", to = db.Folder + "moved\\";
                Directory.CreateDirectory(from);
                Directory.CreateDirectory(to);
                File.WriteAllText(from + "Rocky.mkv", "film");
                db.AddFilm("tt0075148", "Rocky", "Drama", 1976, 8.1, from, "Rocky.mkv");
                // Stores the destination as a recent folder, so the move form's combo box offers
                // it.
                db.Manager.storeDirectory(to);

                // With no destination chosen yet, OK says so and moves nothing.
                Program.lastMoveDestination = "";
                using (var move = new frmMoveFilmForm(db.Conn, db.Lock, from + "Rocky.mkv"))
                {
                    Assert.Equal(1, Ui.Answering(DialogResult.OK, () => Ui.Call(move, "btnOKdoit_Click", null, Click)));
                }
                Assert.True(File.Exists(from + "Rocky.mkv"));

                using (var move = new frmMoveFilmForm(db.Conn, db.Lock, from + "Rocky.mkv"))
                {
                    Ui.Field<ComboBox>(move, "cmbRecentFolders").SelectedItem = to;
                    Ui.Call(move, "btnOKdoit_Click", null, Click);
                }
                Assert.True(File.Exists(to + "Rocky.mkv"));
                Assert.False(File.Exists(from + "Rocky.mkv"));
                // After the move, the FilePath column holds the full new path, file name included.
                Assert.Equal(to + "Rocky.mkv", db.Scalar("SELECT FilePath FROM FilmIdentity"));
                // The folder used is remembered in Program.lastMoveDestination.
                Assert.Equal(to, Program.lastMoveDestination);

                // A file already at the destination stops the move, which is said, and the stored
                // path stays.
                File.WriteAllText(from + "Rocky.mkv", "another");
                // Points the stored path back at the old folder, where the new file now sits,
                // while the destination still holds the moved file of the same name.
                db.Scalar("UPDATE FilmIdentity SET FilePath = @p0", from + "Rocky.mkv");
                using (var move = new frmMoveFilmForm(db.Conn, db.Lock, from + "Rocky.mkv"))
                {
                    Assert.Equal(1, Ui.Answering(DialogResult.OK, () => Ui.Call(move, "btnOKdoit_Click", null, Click)));
                }
                Assert.Equal("another", File.ReadAllText(from + "Rocky.mkv"));
                Assert.Equal(from + "Rocky.mkv", db.Scalar("SELECT FilePath FROM FilmIdentity"));
            }
        }

        private static Color Cell(DataGridView grid, string fileTitle, string column)
        {
            // Finds the row by its Filetitle cell and returns the back colour the check gave the
            // named column.
            return grid.Rows.Cast<DataGridViewRow>().First(r => (r.Cells["Filetitle"].Value as string) == fileTitle).Cells[column].Style.BackColor;
        }

        [Fact]
        public void DuplicatesFindSameTitlesSameTTNumbersAndMissingFiles()
        {
            using (var db = new TestDatabase())
            {
                string films = db.Folder + "films\\";
                Directory.CreateDirectory(films);
                File.WriteAllText(films + "matrix.mkv", "film");
                db.AddFilm("tt0133093", "The Matrix (1999)", "Action", 1999, 8.7, films, "matrix.mkv");
                // This row has the same TT number as the first but a different form of the title,
                // and its file was never written. That makes it both a duplicate and a missing
                // file.
                db.AddFilm("tt0133093", "The_Matrix (1999).mkv", "Action", 1999, 8.7, films, "gone.mkv");

                // The worker's stages report back on this thread, as on the program's UI thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The grid is only touched on the thread that made it.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    using (var dups = new frmDuplicates(db.Conn, db.Lock))
                    {
                        dups.Show();
                        // Before a check there is no entry to delete.
                        Assert.Equal(0, Ui.Answering(DialogResult.Yes, () => Ui.Call(dups, "btnDeleteEntry_Click", null, Click)));
                        var grid = Ui.Field<DataGridView>(dups, "dataGridView1");
                        // Waits until stage reads 5 and the worker is no longer busy, the point
                        // where every stage's results are in the grid.
                        Action allStages = () => Ui.Until(() => Ui.Field<int>(dups, "stage") == 5 && !Ui.Field<System.ComponentModel.BackgroundWorker>(dups, "backgroundWorker1").IsBusy);

                        Assert.Equal(1, Ui.Answering(DialogResult.OK, () => { Ui.Call(dups, "btnInDepth_Click", null, Click); allStages(); }));
                        // Both titles reduce to the same filter name, thematrix, so they are the
                        // first two rows.
                        Assert.Equal(new[] { "thematrix", "thematrix" }, grid.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells["Filtername"].Value));
                        // Salmon marks a clash between the two rows' titles. The Filepath column
                        // is green where the file exists and salmon where it is gone.
                        Assert.Equal(Color.Salmon, Cell(grid, "matrix.mkv", "FilmTitle"));
                        Assert.Equal(Color.Salmon, Cell(grid, "gone.mkv", "FilmTitle"));
                        Assert.Equal(Color.LightGreen, Cell(grid, "matrix.mkv", "Filepath"));
                        Assert.Equal(Color.Salmon, Cell(grid, "gone.mkv", "Filepath"));

                        // The TT number search marks the TT number the two rows share in salmon.
                        Ui.Answering(DialogResult.OK, () => Ui.Call(dups, "btnTTsearch_Click", null, Click));
                        Assert.Equal(Color.Salmon, Cell(grid, "matrix.mkv", "TTnumber"));

                        Ui.Field<CheckBox>(dups, "chkDel_IfNotExist").Checked = true;
                        // A second click while the check runs leaves that run to finish.
                        Ui.Answering(DialogResult.Yes, () => { Ui.Call(dups, "button1_Click", null, Click); Ui.Call(dups, "button1_Click", null, Click); allStages(); });
                        // With delete-if-missing checked, only the row whose file exists is left.
                        Assert.Equal("matrix.mkv", db.Scalar("SELECT group_concat(FileTitle) FROM FilmIdentity"));
                    }
                }
                finally
                {
                    // CheckForIllegalCrossThreadCalls is process-wide, so it is turned off again
                    // even when an assertion fails.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
            }
        }
    }
}
