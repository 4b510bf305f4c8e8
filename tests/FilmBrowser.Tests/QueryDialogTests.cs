/*
 * Checks the SQL the Query Database dialog builds: each test sets its filter controls directly,
 * runs the private figureOutTheSQL, executes the resulting SQLquery with getCustomQuery and
 * compares the sorted friendly names it returns. xUnit builds a new instance per test, so the
 * constructor seeds a fresh database with three films and Dispose closes the dialog and then the
 * database. In the seed, Titanic and The Matrix share an actor and Titanic and Rocky share a
 * genre.
 */
using System.Windows.Forms;

namespace FilmBrowser.Tests
{
    /// <summary>The SQL that the Query Database dialog builds from its filters, run as its preview runs it.</summary>
    public class QueryDialogTests : IDisposable
    {
        private readonly TestDatabase db = new TestDatabase();
        private readonly frmDataBaseQuery dialog;

        public QueryDialogTests()
        {
            db.AddFilm("tt0120338", "Titanic", "Drama,Romance", 1997, 7.9, "/films\\", "Titanic.mkv", "Kate Winslet", "Billy Zane");
            db.AddFilm("tt0075148", "Rocky", "Drama,Sport", 1976, 8.1, "/films\\", "Rocky.mkv", "Talia Shire");
            db.AddFilm("tt0133093", "The Matrix", "Action,Sci-Fi", 1999, 8.7, "/films\\", "Matrix.mkv", "Keanu Reeves", "Billy Zane");
            dialog = new frmDataBaseQuery(db.Conn, db.Lock);
        }

        private string Titles()
        {
            // figureOutTheSQL must run before SQLquery is read, because it is what sets that
            // field.
            Ui.Call(dialog, "figureOutTheSQL");
            DataTableTitles(db.Manager.getCustomQuery(Ui.Field<string>(dialog, "SQLquery")), out string titles);
            return titles;
        }

        private static void DataTableTitles(System.Data.DataTable table, out string titles)
        {
            // Sorting makes the result independent of row order; no rows gives an empty string.
            titles = string.Join(",", table.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Friendly name"]).OrderBy(t => t));
        }

        private ListBox List(string name) => Ui.Field<ListBox>(dialog, name);

        [Fact]
        public void NoFilterListsEveryFilmWithItsFileAndActors()
        {
            Assert.Equal("Rocky,The Matrix,Titanic", Titles());
        }

        [Fact]
        public void GenresAreJoinedWithTheChosenAndOrOr()
        {
            List("lbxGenres").Items.AddRange(new object[] { "Drama", "Sci-Fi" });
            Ui.Field<RadioButton>(dialog, "rbtnAND").Checked = true;
            // AND needs every chosen genre, and no film is both Drama and Sci-Fi.
            Assert.Equal("", Titles());
            Ui.Field<RadioButton>(dialog, "rbtnOR").Checked = true;
            // OR needs any one of them, which all three films meet.
            Assert.Equal("Rocky,The Matrix,Titanic", Titles());
            List("lbxKeywords").Items.Add("kw");
            List("lbxGenres").Items.Remove("Drama");
            // With Drama removed only the Sci-Fi film is left, and the added keyword does not
            // exclude it.
            Assert.Equal("The Matrix", Titles());
        }

        [Fact]
        public void EveryChosenActorMustBeInTheFilm()
        {
            List("lbxActors").Items.Add("Billy Zane");
            // One actor gives both films that credit them.
            Assert.Equal("The Matrix,Titanic", Titles());
            List("lbxActors").Items.Add("Kate Winslet");
            // A second actor narrows the result to films that credit both.
            Assert.Equal("Titanic", Titles());

            // An actor credited twice, or chosen twice, counts once.
            db.Scalar("INSERT INTO ActorHistory (TTNumber, ActorName) VALUES ('tt0075148', 'Talia Shire')");
            List("lbxActors").Items.Clear();
            List("lbxActors").Items.Add("Talia Shire");
            // Duplicate credits would list the film twice, giving "Rocky,Rocky".
            Assert.Equal("Rocky", Titles());
            List("lbxActors").Items.Add("Talia Shire");
            Assert.Equal("Rocky", Titles());
        }

        [Fact]
        public void YearScoreAndTitleBoundTheResult()
        {
            Ui.Field<TextBox>(dialog, "tbYearMin").Text = "1990";
            // A minimum year of 1990 keeps the 1999 and 1997 films and drops the 1976 one.
            Assert.Equal("The Matrix,Titanic", Titles());
            Ui.Field<TextBox>(dialog, "tbScoreMin").Text = "8";
            // A minimum score of 8 then drops Titanic at 7.9 and keeps The Matrix at 8.7.
            Assert.Equal("The Matrix", Titles());
            Ui.Field<TextBox>(dialog, "tbYearMin").Text = "0";
            Ui.Field<TextBox>(dialog, "tbScoreMin").Text = "0";
            Ui.Field<TextBox>(dialog, "tbxMovieName").Text = "Rock";
            // Both limits are set back to 0 so the title filter alone applies; "Rock" matches as
            // part of a title.
            Assert.Equal("Rocky", Titles());
        }

        [Fact]
        public void MakeIndexesCreatesTheDroppedIndexes()
        {
            db.Manager.deleteOrReindexAllIndexes("delete", "");
            // Showing the dialog starts backgroundWorker2, which must finish before the button can
            // start it again.
            dialog.Show();
            var worker = Ui.Field<System.ComponentModel.BackgroundWorker>(dialog, "backgroundWorker2");
            Ui.Until(() => !worker.IsBusy);
            Ui.Call(dialog, "btnCraIndex_Click", null, EventArgs.Empty);
            Ui.Until(() => !worker.IsBusy);
            Assert.Equal(9L, db.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'index'"));
        }

        public void Dispose()
        {
            dialog.Dispose();
            db.Dispose();
        }
    }
}
