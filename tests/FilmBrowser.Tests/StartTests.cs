/*
 * Checks how the database file is created and located: TestDatabase creates the file, the
 * ActorPics folder, nine tables and the default watch list, and createIndexes can run again
 * without harm. frmDbLocationSetup's create, open and cancel choices are run against
 * Program.dataLocation and Program.dataBaseName, and RegistryClass is shown writing what
 * Program.ReadSettings reads.
 */
using FilmBrowser;
using System.Windows.Forms;

namespace FilmBrowser.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewDatabaseFromTheLocationDialogGetsItsTablesAndIndexes()
        {
            using (var db = new TestDatabase())
            {
                Assert.True(File.Exists(db.Folder + "films.db"));
                Assert.True(Directory.Exists(db.Folder + "ActorPics"));
                Assert.Equal(9L, db.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'table'"));
                Assert.Equal("My movie list", db.Manager.GetWatchListList().Single());

                db.Manager.createIndexes();
                // A second call still leaves nine indexes, so creating them again neither fails
                // nor duplicates them.
                db.Manager.createIndexes();
                Assert.Equal(9L, db.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'index'"));
            }
        }

        [Fact]
        public void LocationDialogPutsANewFileInTheCheckedSubfolderAndCancelKeepsTheStoredLocation()
        {
            using (var db = new TestDatabase())
            {
                // The registry is pointed at this test's file so the stored location is known
                // before the dialog is used.
                new RegistryClass().setRegistryDBlocation(db.Folder, "films.db");
                Program.ReadSettings();
                string stored = Program.dataLocation;
                using (var setup = new frmDbLocationSetup(db.Conn, db.Lock))
                {
                    Ui.Answering(dialog => Ui.ChooseFile(dialog, db.Folder + "new.db"), () => Ui.Call(setup, "btnSaveAsCreateNew_Click", null, EventArgs.Empty));
                    // A new file goes into a FilmBrowserData subfolder of the chosen folder, and
                    // the trailing slash becomes a backslash.
                    Assert.Equal(db.Folder.TrimEnd('/') + "\\FilmBrowserData\\", setup.DBLocation);
                    Ui.Call(setup, "btncancel_Click", null, EventArgs.Empty);
                    // Cancel leaves the stored location and file name as they were.
                    Assert.Equal(stored + "films.db", Program.dataLocation + Program.dataBaseName);
                }
                using (var setup = new frmDbLocationSetup(db.Conn, db.Lock))
                {
                    // Cancelling the file dialog changes nothing either.
                    Ui.Answering(DialogResult.Cancel, () => Ui.Call(setup, "btnOpenExisting_Click", null, EventArgs.Empty));
                    Assert.Equal(stored + "films.db", Program.dataLocation + Program.dataBaseName);

                    Ui.Answering(dialog => Ui.ChooseFile(dialog, db.Folder + "films.db"), () => Ui.Call(setup, "btnOpenExisting_Click", null, EventArgs.Empty));
                    // An existing file is used where it is, with no subfolder added, and the
                    // subfolder option is disabled.
                    Assert.Equal(db.Folder.TrimEnd('/') + "\\", setup.DBLocation);
                    Assert.False(Ui.Field<CheckBox>(setup, "chkBoxUseContainingFolder").Enabled);
                }
            }
        }

        [Fact]
        public void TheLocationRegistryClassWritesIsWhatProgramReads()
        {
            new RegistryClass().setRegistryDBlocation("/data/films\\", "mine.db");
            Program.ReadSettings();
            Assert.Equal("/data/films\\", Program.dataLocation);
            Assert.Equal("mine.db", Program.dataBaseName);
        }
    }
}
