/*
 * Drives the main window end to end through its own handlers: each test builds a MainWindow over
 * named film files, starts a fetch with Go or a private handler reached by Ui.Call, then checks
 * row colours, stored rows, saved images and form fields. Fetches finish on worker threads, so
 * tests poll with Ui.Until, mostly until Program.mainMovieThreadCount is empty, before reading the
 * database. Program's static fields (mainMovieThreadCount, scanning, CastHTML, lastSearchURL) are
 * shared by every test and the code under test. A row starts LightPink and turns LightGreen once
 * its file has a stored TT number.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace FilmBrowser.Tests
{
    /// <summary>
    /// Film details fetched from the site replacement (stubs/site) and stored, as the main window
    /// runs it.
    /// </summary>
    public class FilmDetailsTests
    {
        [Fact]
        public void NewFilmIsFoundFetchedStoredAndShownThenReadBackFromTheDatabase()
        {
            using (var window = new MainWindow("Titanic (1997).mkv"))
            {
                // No record exists yet for this file, so its row is pink before any fetch.
                Assert.Equal(Color.LightPink, window.Colour("Titanic (1997)"));
                window.Go("Titanic (1997)");
                // The colour is already green when Go returns, while actors, posters and text are
                // still loading on worker threads; reading the database before the next wait could
                // miss those rows.
                Assert.Equal(Color.LightGreen, window.Colour("Titanic (1997)"));
                Ui.Until(() => Program.mainMovieThreadCount.Count == 0);

                var db = window.Db;
                // FileTitle keeps the extension, so the lookup needs the full file name.
                Assert.Equal("tt0120338", db.Scalar("SELECT TTnumber FROM FilmIdentity WHERE FileTitle = 'Titanic (1997).mkv'"));
                // Joining six columns with || lets one Scalar call check the whole secondary
                // record.
                Assert.Equal("Titanic|Drama,Romance|PG-13|James Cameron|1997|Movie",
                    db.Scalar("SELECT FilmTitle || '|' || Genres || '|' || RatingCert || '|' || Director || '|' || Year || '|' || TVorMovie FROM TitleSecondaryData"));
                // SQLite count(*) comes back as a long, hence 3L rather than 3.
                Assert.Equal(3L, db.Scalar("SELECT count(*) FROM ActorHistory WHERE TTNumber = 'tt0120338'"));
                Assert.Contains("Still sails", (string)db.Scalar("SELECT ReviewSource FROM TitlePrimaryData"));
                Assert.Contains("84 years later", (string)db.Scalar("SELECT PlotSource FROM TitlePrimaryData"));
                // Poster and actor images are written under FilmPosters and ActorPics in the data
                // folder.
                Assert.True(File.Exists(db.Folder + "FilmPosters/titanic_poster.jpg"));
                Assert.True(File.Exists(db.Folder + "ActorPics/winslet.jpg"));
                Assert.Equal("Titanic", Ui.Field<Label>(window.Form, "lblTitle").Text);
                Assert.True(Ui.Field<Button>(window.Form, "btnTrailer").Enabled);

                // Counting NavigationCompleted events shows whether a second Go for a stored film
                // touches the web view at all.
                int navigations = 0;
                window.Form.WebViewCore.NavigationCompleted += (s, e) => navigations++;
                window.Go("Titanic (1997)");
                // Zero navigations means the film was shown from the database without fetching
                // again.
                Assert.Equal(0, navigations);
                // CastHTML is still rebuilt from the stored actors.
                Assert.Contains("Kate Winslet", Program.CastHTML);
            }
        }

        [Fact]
        public void TwoFilmsAskedForOneAfterTheOtherAreEachStoredUnderTheirOwnTTNumber()
        {
            using (var window = new MainWindow("Titanic (1997).mkv", "Rocky.mkv"))
            {
                window.Grid.CurrentCell = window.Row("Titanic (1997)").Cells[0];
                // GOAsync is started but not awaited, so the first fetch is still in flight when
                // the second film is chosen.
                var first = (Task)Ui.Call(window.Form, "GOAsync", "btn");
                // The second film is asked for while the first one's reviews and plot are fetched.
                Ui.Until(() => (long)window.Db.Scalar("SELECT count(*) FROM TitleIntermediateData WHERE TTNumber = 'tt0120338'") == 1);
                window.Grid.CurrentCell = window.Row("Rocky").Cells[0];
                Ui.Wait((Task)Ui.Call(window.Form, "GOAsync", "btn"));
                // The first task is awaited only after the second one, so both fetches overlap.
                Ui.Wait(first);
                Ui.Until(() => Program.mainMovieThreadCount.Count == 0);
                // Ordering inside the subquery makes group_concat's output fixed; each file must
                // keep its own TT number rather than take the later fetch's.
                Assert.Equal("Rocky.mkv|tt0075148,Titanic (1997).mkv|tt0120338",
                    window.Db.Scalar("SELECT group_concat(FileTitle || '|' || TTnumber) FROM (SELECT * FROM FilmIdentity ORDER BY FileTitle)"));
                Assert.Equal(Color.LightGreen, window.Colour("Titanic (1997)"));
                Assert.Equal("tt0120338", window.Row("Titanic (1997)").Cells["TT number"].Value);
            }
        }

        [Fact]
        public void FilmWithTextAfterItsYearTurnsGreenWithItsTTNumber()
        {
            using (var window = new MainWindow("Vertigo (1958) DVDRip.avi"))
            {
                window.Go("Vertigo (1958) DVDRip");
                // Waiting on the colour rather than the thread count is enough here, since only
                // the TT number is checked.
                Ui.Until(() => window.Colour("Vertigo (1958) DVDRip") == Color.LightGreen);
                // The trailing text after the year stays in the row name, yet the search still
                // finds the film.
                Assert.Equal("tt0052357", window.Row("Vertigo (1958) DVDRip").Cells["TT number"].Value);
            }
        }

        [Fact]
        public void FilmTheSearchDoesNotFindEndsInTheErrorPageAndStaysRed()
        {
            using (var window = new MainWindow("Nothing Like It 2021.mp4"))
            {
                window.Go("Nothing Like It 2021");
                // A search with no result stores nothing, so the row stays pink.
                Assert.Equal(Color.LightPink, window.Colour("Nothing Like It 2021"));
                Assert.Equal(0L, window.Db.Scalar("SELECT count(*) FROM FilmIdentity"));
                // The last search address holds the row name with its spaces percent-encoded.
                Assert.Contains("find/?q=Nothing%20Like%20It%202021", Program.lastSearchURL);
            }
        }

        [Fact]
        public void WrongTitleDialogPointsTheFileAtTheRightFilmWhichIsFetched()
        {
            using (var window = new MainWindow("Nothing Like It 2021.mp4"))
            {
                // The dialog is built with the file's full path, its row name and the shared
                // connection and lock; PointFileAt ties the file to the given TT number without
                // the dialog being shown.
                new frmWrongTitleForm(window.FullPath("Nothing Like It 2021"), "Nothing Like It 2021", window.Db.Conn, window.Db.Lock)
                    .PointFileAt("tt0052357");
                // refreshGrid re-reads the stored records, so the row is green before any fetch.
                Ui.Call(window.Form, "refreshGrid", window.Path.Text);
                Assert.Equal(Color.LightGreen, window.Colour("Nothing Like It 2021"));

                window.Go("Nothing Like It 2021");
                // The stored title comes from the TT number the file was pointed at, not from its
                // file name.
                Ui.Until(() => window.Db.Scalar("SELECT FilmTitle FROM TitleSecondaryData") as string == "Vertigo");
                Ui.Until(() => Program.mainMovieThreadCount.Count == 0);
            }
        }

        [Fact]
        public void ReDownloadDeletesTheFilmsDataAndFetchesItAgain()
        {
            using (var window = new MainWindow("Rocky.mkv"))
            {
                window.Go("Rocky");
                Ui.Until(() => window.Colour("Rocky") == Color.LightGreen && Program.mainMovieThreadCount.Count == 0);
                // Overwriting the title shows whether the re-download really fetches the data
                // again.
                window.Db.Scalar("UPDATE TitleSecondaryData SET FilmTitle = 'changed'");

                Ui.Call(window.Form, "reDownloadDataForThisMovieToolStripMenuItem_Click", null, EventArgs.Empty);
                Ui.Until(() => window.Db.Scalar("SELECT FilmTitle FROM TitleSecondaryData") as string == "Rocky");
                Ui.Until(() => window.Colour("Rocky") == Color.LightGreen && Program.mainMovieThreadCount.Count == 0);
                // The re-download replaces rows rather than adding to them: still one identity row
                // and the same two actors.
                Assert.Equal(1L, window.Db.Scalar("SELECT count(*) FROM FilmIdentity"));
                Assert.Equal(2L, window.Db.Scalar("SELECT count(*) FROM ActorHistory"));
            }
        }

        [Fact]
        public void ScanFetchesEveryRedRowInTurnThenStops()
        {
            using (var window = new MainWindow("Vertigo.avi", "Casablanca(1942).mkv"))
            {
                // The grid is only touched on the thread that made it.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    Ui.Call(window.Form, "scanThisFolderToolStripMenuItem_Click", null, EventArgs.Empty);
                    // The scan clears Program.scanning when no red rows are left; the larger limit
                    // allows for fetching two films in turn.
                    Ui.Until(() => !Program.scanning, 120);
                }
                finally
                {
                    // The flag is static, so it is reset even when the scan fails, to keep it from
                    // leaking into other tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                Assert.Equal(Color.LightGreen, window.Colour("Vertigo"));
                Assert.Equal(Color.LightGreen, window.Colour("Casablanca(1942)"));
                Assert.Equal("Casablanca,Vertigo", window.Db.Scalar("SELECT group_concat(FilmTitle) FROM (SELECT FilmTitle FROM TitleSecondaryData ORDER BY 1)"));
            }
        }

        [Fact]
        public void StopScanningDialogClearsTheScanningFlag()
        {
            // The flag is set first so the click can be seen to clear it.
            Program.scanning = true;
            using (var stop = new frmStopScanning())
            {
                stop.Show();
                // Single also checks that the dialog has exactly one button.
                stop.Controls.OfType<Button>().Single().PerformClick();
            }
            Assert.False(Program.scanning);
        }

        [Fact]
        public void DevTestButtonFetchesATitlePageAndLogsItsLength()
        {
            using (var window = new MainWindow())
            {
                TextWriter console = Console.Out;
                var log = new StringWriter();
                // Synchronized is needed because the handler logs from another thread while the
                // test reads the same writer.
                Console.SetOut(TextWriter.Synchronized(log));
                try
                {
                    Ui.Call(window.Form, "BtnDevTest_Click", null, EventArgs.Empty);
                    Ui.Until(() => log.ToString().Contains("Source len: "));
                }
                finally
                {
                    // Console output is restored even on failure, since Console.Out is
                    // process-wide.
                    Console.SetOut(console);
                }
                Assert.Contains("Navigating to https://www.imdb.com/title/tt15047880", log.ToString());
            }
        }
    }
}
