using FilmBrowser;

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
                db.Manager.createIndexes();
                Assert.Equal(9L, db.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'index'"));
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
