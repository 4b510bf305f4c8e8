/*
 * Exercises the main window's local jobs (folder listing and navigation, moving files, view modes,
 * index and record maintenance, stored settings) by calling its private handlers with Ui.Call and
 * reading its controls with Ui.Field. TestDatabase.AddFilm seeds records directly, so refreshGrid
 * colours rows without any web fetch. Settings tests write through a form and read back with
 * Program.ReadSettings, which refills Program's static fields. Where a handler opens a dialog,
 * Ui.Answering acts on that dialog while the handler's call runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FilmBrowser.Tests
{
    /// <summary>The main window's local jobs, run through its own handlers.</summary>
    public class MainWindowJobsTests
    {
        private static readonly EventArgs Click = EventArgs.Empty;

        [Fact]
        public void FolderGridShowsSubfoldersAndFilmsUnderCleanNamesRedOrGreen()
        {
            using (var window = new MainWindow("The.Matrix.1999.1080p.BluRay.x264.mkv", "Titanic (1997).mkv"))
            {
                // A file that is not a film must not get a row.
                File.WriteAllText(window.Films + "notes.txt", "not a film");
                string folder = (string)window.Row("Titanic (1997)").Cells["File path"].Value;
                // Titanic is stored under the folder the grid lists, while The Matrix is stored
                // under another folder, so only Titanic matches on both folder and file name.
                window.Db.AddFilm("tt0120338", "Titanic", "Drama", 1997, 7.9, folder, "Titanic (1997).mkv");
                window.Db.AddFilm("tt0133093", "The Matrix", "Action", 1999, 8.7, "/elsewhere\\", "The.Matrix.1999.1080p.BluRay.x264.mkv");
                Ui.Call(window.Form, "refreshGrid", window.Path.Text);

                // The subfolder comes first with its ~DIR: prefix; file names lose their
                // extension, dots become spaces and the release tags after the year are dropped.
                Assert.Equal(new[] { "~DIR: Sub", "The Matrix 1999", "Titanic (1997)" },
                    window.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Assert.Equal(Color.LightYellow, window.Colour("~DIR: Sub"));
                Assert.Equal(Color.LightPink, window.Colour("The Matrix 1999"));
                Assert.Equal(Color.LightGreen, window.Colour("Titanic (1997)"));
                // Listing a folder records it as the most recent directory.
                Assert.Equal(folder, window.Db.Manager.GetRecentDirs()[0]);
            }
        }

        [Fact]
        public void ForwardIntoAFolderAndUpAgain()
        {
            using (var window = new MainWindow())
            {
                string films = window.Path.Text;
                window.Grid.CurrentCell = window.Row("~DIR: Sub").Cells[0];
                Ui.Call(window.Form, "btnForward_Click", null, Click);
                // Forward opens the current row's subfolder and the path text gains a trailing
                // backslash.
                Assert.EndsWith("films\\Sub\\", window.Path.Text);
                Ui.Call(window.Form, "btnPrevDir_Click", null, Click);
                // The starting path had no trailing separator, so going up gives it one.
                Assert.Equal(films + "\\", window.Path.Text);
                // Sender and arguments are both null, so the handler works from the grid's current
                // row, which is the Sub row again after going back.
                Ui.Call(window.Form, "DataGridView1_CellDoubleClick", null, null);
                Assert.EndsWith("films\\Sub\\", window.Path.Text);
            }
        }

        [Fact]
        public void ShowInFolderHandsExplorerTheFilmsPath()
        {
            using (var window = new MainWindow("Rocky.mkv"))
            {
                string log = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "stand-ins.log");
                // Any older log is deleted so only this click's command is read.
                File.Delete(log);
                window.Grid.CurrentCell = window.Row("Rocky").Cells[0];
                Ui.Call(window.Form, "btnShowFolder_Click", null, Click);
                // Waiting for a line end keeps a half-written log from being read.
                Ui.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("\n"));
                // Explorer is started with /select and the film's full path.
                Assert.Equal("explorer.exe /select, " + window.FullPath("Rocky") + "\n", File.ReadAllText(log));
            }
        }

        [Fact]
        public void MoveToMovesTheGridsLastFilm()
        {
            using (var window = new MainWindow("Rocky.mkv"))
            {
                string to = window.Db.Folder + "moved\\";
                Directory.CreateDirectory(to);
                // Storing the target makes it one of the recent folders the move dialog offers.
                window.Db.Manager.storeDirectory(to);
                // Go makes Rocky the film the move acts on, and the fetch is waited out before the
                // file is moved.
                window.Go("Rocky");
                Ui.Until(() => Program.mainMovieThreadCount.Count == 0);
                Ui.Answering(dialog =>
                {
                    Ui.Field<ComboBox>(dialog, "cmbRecentFolders").SelectedItem = to;
                    Ui.Call(dialog, "btnOKdoit_Click", null, Click);
                }, () => Ui.Call(window.Form, "btnMoveTo_Click", null, Click));
                Assert.True(File.Exists(to + "Rocky.mkv"));
                // After the move only the subfolder row is left.
                Assert.Equal(new[] { "~DIR: Sub" }, window.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            }
        }

        [Fact]
        public void DemoModeMakesTheDemoFolderAndListsIt()
        {
            using (var window = new MainWindow())
            {
                Ui.Call(window.Form, "demoModeToolStripMenuItem_Click", null, Click);
                Assert.EndsWith("FBDemoMode", window.Path.Text);
                // Demo mode creates the FBDemoMode folder and lists its 18 entries, none of them
                // stored yet, so they are pink.
                Assert.Equal(18, window.Grid.RowCount);
                Assert.Equal(Color.LightPink, window.Colour("Casablanca(1942)"));
            }
        }

        [Fact]
        public void ViewMenuSelectsFolderWatchlistAndDatabaseTabs()
        {
            using (var window = new MainWindow())
            {
                var tabs = Ui.Field<TabControl>(window.Form, "tabControl2");
                Ui.Call(window.Form, "watchlistModeToolStripMenuItem_Click", null, Click);
                Assert.Equal("WatchLists", tabs.SelectedTab.Name);
                // The list of watch lists is filled anew each time, and may be empty.
                Ui.Call(window.Form, "databaseModeToolStripMenuItem_Click", null, Click);
                Ui.Call(window.Form, "watchlistModeToolStripMenuItem_Click", null, Click);
                // The default list is shown on the second visit as well, so it is not added twice.
                Assert.Equal(new object[] { "My movie list" }, Ui.Field<ComboBox>(window.Form, "cmbWatchListsMW").Items.Cast<object>());
                // Deleting the only list leaves nothing to show on the next visit.
                window.Db.Manager.deleteWatchList("My movie list");
                Ui.Call(window.Form, "databaseModeToolStripMenuItem_Click", null, Click);
                Ui.Call(window.Form, "watchlistModeToolStripMenuItem_Click", null, Click);
                Assert.Empty(Ui.Field<ComboBox>(window.Form, "cmbWatchListsMW").Items);
                Ui.Call(window.Form, "databaseModeToolStripMenuItem_Click", null, Click);
                Assert.Equal("Database", tabs.SelectedTab.Name);
                Ui.Call(window.Form, "folderModeToolStripMenuItem_Click", null, Click);
                Assert.Equal("Folders", tabs.SelectedTab.Name);
            }
        }

        [Fact]
        public void DatabaseMenuDropsAndCreatesIndexesAndDeletesATypedTTNumber()
        {
            using (var window = new MainWindow("Titanic (1997).mkv", "Rocky.mkv"))
            {
                string folder = (string)window.Row("Rocky").Cells["File path"].Value;
                // Each film gets one actor, so ActorHistory can show which TT number a later
                // delete removed.
                window.Db.AddFilm("tt0120338", "Titanic", "Drama", 1997, 7.9, folder, "Titanic (1997).mkv", "Kate Winslet");
                window.Db.AddFilm("tt0075148", "Rocky", "Drama", 1976, 8.1, folder, "Rocky.mkv", "Talia Shire");
                Ui.Call(window.Form, "refreshGrid", window.Path.Text);
                window.Grid.CurrentCell = window.Row("Titanic (1997)").Cells[0];

                Ui.Call(window.Form, "dropIndexesToolStripMenuItem_Click", null, Click);
                // Dropping removes every index, leaving a count of zero.
                Assert.Equal(0L, window.Db.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'index'"));
                Ui.Call(window.Form, "createIndexesToolStripMenuItem_Click", null, Click);
                // Creating builds all nine indexes again.
                Assert.Equal(9L, window.Db.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'index'"));

                // The typed TT number is deleted, not the film on the current row.
                Ui.Answering(dialog => Ui.TypeAndOK(dialog, "tt0075148"),
                    () => Ui.Call(window.Form, "deleteATTNumberToolStripMenuItem_Click", null, Click));
                // The deleted film's rows go from both FilmIdentity and ActorHistory, and its row
                // turns pink after the refresh.
                Assert.Equal("tt0120338", window.Db.Scalar("SELECT group_concat(TTnumber) FROM FilmIdentity"));
                Assert.Equal("tt0120338", window.Db.Scalar("SELECT group_concat(TTNumber) FROM ActorHistory"));
                Assert.Equal(Color.LightPink, window.Colour("Rocky"));
                Assert.Equal(Color.LightGreen, window.Colour("Titanic (1997)"));
            }
        }

        [Fact]
        public void ClosingStoresTheWindowSizeThatTheNextStartUses()
        {
            using (var window = new MainWindow())
            {
                window.Form.Size = new Size(1300, 900);
                window.Form.Close();
                // ReadSettings reloads the size that closing stored, as the next start would.
                Program.ReadSettings();
                Assert.Equal(1300, Program.MainWindowLaunchWidth);
                Assert.Equal(900, Program.MainWindowLaunchHeight);
            }
        }

        [Fact]
        public void OptionsKeepsDevModeInTheRegistry()
        {
            using (var options = new optionsForm())
            {
                Ui.Field<CheckBox>(options, "chkDevMode").Checked = true;
                Ui.Call(options, "btnOK_Click", null, Click);
            }
            // Clearing the field in memory proves that ReadSettings really restores it from the
            // registry.
            Program.DevMode = false;
            Program.ReadSettings();
            Assert.True(Program.DevMode);
            using (var options = new optionsForm())
            {
                Ui.Field<CheckBox>(options, "chkDevMode").Checked = false;
                Ui.Call(options, "btnOK_Click", null, Click);
            }
            // Unchecking also writes through, so the stored value can be turned off again.
            Program.ReadSettings();
            Assert.False(Program.DevMode);
        }

        [Fact]
        public void ChangeDatabaseSwitchesTheSharedConnectionToAnExistingFile()
        {
            using (var window = new MainWindow())
            using (var other = new TestDatabase())
            {
                // The other database holds a single film, so reading it back shows which file the
                // connection points at.
                other.AddFilm("tt0075148", "Rocky", "Drama", 1976, 8.1, "/films\\", "Rocky.mkv", "Talia Shire");
                using (var setup = new frmDbLocationSetup(window.Db.Conn, window.Db.Lock))
                {
                    // The "old" choice opens an existing file rather than creating one.
                    setup.OldOrnew = "old";
                    setup.DBLocation = other.Folder;
                    setup.DBFileName = "films.db";
                    Ui.Call(setup, "btnOK_Click", null, Click);
                }
                // The window's own connection now reads the other file, since the dialog switches
                // the connection it was given.
                Assert.Equal("Rocky", window.Db.Scalar("SELECT FilmTitle FROM FilmIdentity"));
                Assert.Equal(other.Folder, Program.dataLocation);
            }
        }
    }
}
