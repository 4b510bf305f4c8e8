/*
 * Tests the fetch rules through the real Scraper, GetaTTv2, ProcessReviewSource and
 * DownLoadAndStoreFilmData, each against a TestDatabase where storage is involved. Pages come from
 * GetPageSourceAsync_A on a Scraper built over two WebView2 browsers. A folder can also be served
 * under the host name pages, so a test can supply a page it wrote itself. The cases cover picking
 * the search result, checking TT numbers, turning embedded review JSON into HTML, which pages are
 * stored or skipped, partial title JSON, cast parsing and reading a stored film back.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace FilmBrowser.Tests
{
    /// <summary>
    /// The rules the film fetch rests on: choosing the search result, what a page must hold to be
    /// stored, and what a stored film reads back as.
    /// </summary>
    public class FetchRulesTests
    {
        /// <summary>Two browsers; pagesFolder, when given, is served as https://pages/.</summary>
        private static Scraper NewScraper(string pagesFolder = null)
        {
            var a = new WebView2();
            var b = new WebView2();
            a.EnsureCoreWebView2Async();
            b.EnsureCoreWebView2Async();
            if (pagesFolder != null)
            {
                // Maps the host name pages onto pagesFolder in both browsers, so a page URL on
                // that host loads a file written by the test.
                a.CoreWebView2.SetVirtualHostNameToFolderMapping("pages", pagesFolder, Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind.Allow);
                b.CoreWebView2.SetVirtualHostNameToFolderMapping("pages", pagesFolder, Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind.Allow);
            }
            // Both browsers' cores are passed in, but these tests call only GetPageSourceAsync_A
            // directly.
            return new Scraper(a.CoreWebView2, b.CoreWebView2);
        }

        private static string Fetch(string url)
        {
            Task<string> page = NewScraper().GetPageSourceAsync_A(url);
            Ui.Wait(page);
            return page.Result;
        }

        [Fact]
        public void SearchTakesTheFirstTitleResultAndNothingWhenThereIsNone()
        {
            var getTT = new GetaTTv2(null);
            string url = Ui.Run(getTT.CreateSearchURL(new filmBase { friendlyName = "Casablanca(1942)" }));
            // CreateSearchURL also records its URL in Program.lastSearchURL.
            Assert.Equal(url, Program.lastSearchURL);
            // Of the search page's results, the first title result is the one taken.
            Assert.Equal("tt0034583", getTT.FindTheRightIMDBDSearchResult(Fetch(url)));

            string none = Ui.Run(getTT.CreateSearchURL(new filmBase { friendlyName = "Nothing Like It 2021" }));
            // No match and a page with no results section both give the empty string, not null.
            Assert.Equal("", getTT.FindTheRightIMDBDSearchResult(Fetch(none)));
            Assert.Equal("", getTT.FindTheRightIMDBDSearchResult("<html>no results section</html>"));
        }

        [Fact]
        public void OnlyTTAndSevenOrEightDigitsIsAValidTT()
        {
            var getTT = new GetaTTv2(null);
            // Valid means tt followed by exactly 7 or 8 digits. Six digits, another prefix, empty
            // and null all fail.
            Assert.True(getTT.CheckIfValidTT("tt0120338"));
            Assert.True(getTT.CheckIfValidTT("tt15047880"));
            Assert.False(getTT.CheckIfValidTT("tt012033"));
            Assert.False(getTT.CheckIfValidTT("nm0000138"));
            Assert.False(getTT.CheckIfValidTT(""));
            Assert.False(getTT.CheckIfValidTT(null));
        }

        [Fact]
        public void ReviewsAreTheEmbeddedReviewsAsEncodedHtml()
        {
            string reviews = ProcessReviewSource.getReviewData(Fetch("https://www.imdb.com/title/tt0120338/reviews/"));
            // Each review becomes an h3 title, then the author in italics with the rating out of
            // 10.
            Assert.Contains("<h3>Still sails</h3>", reviews);
            Assert.Contains("<i>reelcritic</i>, rating 6/10", reviews);

            string page = "<script type=\"application/json\">{\"reviewCount\":1,\"reviews\":[{\"title\":\"a & b\",\"author\":\"x\",\"rating\":1,\"text\":\"t\"}]}</script>";
            // Review text is HTML-encoded, so & in a title comes out as &amp;.
            Assert.Contains("<h3>a &amp; b</h3>", ProcessReviewSource.getReviewData(page));
            Assert.Contains("<h3>a &amp; b</h3>", ProcessReviewSource.getReviewData(page.Replace("<", "\\u003C").Replace(">", "\\u003E")));
            // A page with no review JSON gives a "No reviews found" message instead of empty text.
            Assert.Contains("No reviews found", ProcessReviewSource.getReviewData("<html></html>"));
            // ExtractAllJson counts braces only outside strings, so the } inside "}" does not end
            // the object.
            Assert.Equal(new[] { "{\"a\":\"}\"}" }, Tools.ExtractAllJson("x {\"a\":\"}\"} y"));
        }

        [Fact]
        public void PagesWithoutReviewsOrBelowThePlotSizeAreNotStored()
        {
            using (var db = new TestDatabase())
            {
                var film = new filmBase
                {
                    ttNumber = "tt0000001",
                    friendlyName = "Missing",
                    URL_Reviews = "https://www.imdb.com/title/tt0000001/reviews/",
                    URL_PlotSummary = "https://www.imdb.com/title/tt0000001/plotsummary/",
                };
                // The primary row is made first, so there is a row whose ReviewSource and
                // PlotSource can be checked.
                db.Manager.newPrimaryDatatableEntry(film);
                var downloader = new DownLoadAndStoreFilmData(db.Conn, db.Lock, null, NewScraper());
                Ui.Wait(downloader.GetReviewPageSourceFromIMDBAsync(film));
                Ui.Wait(downloader.GetPlotSummaryPageSourceFromIMDBAsync(film));
                // Neither page held anything to store, so both columns stay SQL NULL.
                Assert.Equal(DBNull.Value, db.Scalar("SELECT ReviewSource FROM TitlePrimaryData"));
                Assert.Equal(DBNull.Value, db.Scalar("SELECT PlotSource FROM TitlePrimaryData"));

                // An empty page leaves the stored plot as it is.
                db.Scalar("UPDATE TitlePrimaryData SET PlotSource = 'kept'");
                File.WriteAllText(db.Folder + "empty.htm", "");
                // The empty page is served from the test's own folder through the pages host.
                film.URL_PlotSummary = "https://pages/empty.htm";
                Ui.Wait(new DownLoadAndStoreFilmData(db.Conn, db.Lock, null, NewScraper(db.Folder)).GetPlotSummaryPageSourceFromIMDBAsync(film));
                Assert.Equal("kept", db.Scalar("SELECT PlotSource FROM TitlePrimaryData"));
            }
        }

        [Fact]
        public void TitleWithoutRatingDirectorOrDateIsStoredWithWhatItHas()
        {
            using (var db = new TestDatabase())
            {
                var downloader = new DownLoadAndStoreFilmData(db.Conn, db.Lock, null, NewScraper());
                // The JSON has no rating, director or date, yet a TitleSecondaryData row is still
                // stored, with the genre list ["Drama"] kept as Drama.
                downloader.SaveSecondaryData(new filmBase { ttNumber = "tt0000002", filePath = "/films\\", theMainPageJSON = "{\"@type\":\"Movie\",\"name\":\"Short\",\"genre\":[\"Drama\"]}" });
                Assert.Equal("Short|Drama|Movie", db.Scalar("SELECT FilmTitle || '|' || Genres || '|' || TVorMovie FROM TitleSecondaryData WHERE TTNumber = 'tt0000002'"));
            }
        }

        [Fact]
        public void CastPiecesWithoutAnActorLinkAreLeftOut()
        {
            using (var db = new TestDatabase())
            {
                // CurrentFilm is shared static state, so it is set to empty before the call.
                Program.CurrentFilm = "";
                // The cast is read between "Top cast" and "See full cast and crew", one piece per
                // avatar marker. The second piece has no actor link.
                string page = "<span>Top cast</span>"
                    + "<div data-testid=\"title-cast-item__avatar\"></div><div><a data-testid=\"title-cast-item__actor\" href=\"/name/nm0000701/\">Kate Winslet</a></div>"
                    + "<div data-testid=\"title-cast-item__avatar\"></div><div>no link</div>"
                    + "See full cast and crew";
                new DownLoadAndStoreFilmData(db.Conn, db.Lock, null, NewScraper()).MainPageCastProcess(page, "tt0120338", "Titanic");
                // Only the linked actor is stored, with the nm number taken from its link.
                Assert.Equal("Kate Winslet|nm0000701", db.Scalar("SELECT group_concat(ActorName || '|' || ActorNumber) FROM ActorHistory"));
            }
        }

        [Fact]
        public void StoredFilmReadsBackItsDetailsAndCastOnlyWhenTheCastIsStored()
        {
            using (var db = new TestDatabase())
            {
                var downloader = new DownLoadAndStoreFilmData(db.Conn, db.Lock, null, NewScraper());
                // GetIntermediate_JSON takes the title's JSON out of the fetched page. It is
                // stored as JsonSection and read back below.
                string json = downloader.GetIntermediate_JSON(Fetch("https://www.imdb.com/title/tt0098936"));
                downloader.SaveIntermediateData("tt0098936", json, "JsonSection");
                var retriever = new RetrieveLocalFilmData(db.Conn, db.Lock);

                thisFilm film = retriever.getIntermediateData("tt0098936", "Full");
                // score comes from the aggregate rating, year from the first four characters of
                // datePublished, and Director from the first director listed.
                Assert.Equal("Twin Peaks|Crime,Drama,Mystery|TV-14|8.8|1990|David Lynch|TVSeries",
                    string.Join("|", film.name, film.genres, film.rating, film.score, film.year, film.Director, film.TVorMOV));
                Assert.Null(film.TrailerURL);
                // No CastSection has been saved yet, so even "Full" leaves castList null.
                Assert.Null(film.castList);

                downloader.SaveIntermediateData("tt0098936", "<table>cast</table>", "CastSection");
                Assert.Equal("<table>cast</table>", retriever.getIntermediateData("tt0098936", "Full").castList);
                // "Partial" never reads CastSection, and a TT number with no stored row returns a
                // film with nothing set.
                Assert.Null(retriever.getIntermediateData("tt0098936", "Partial").castList);
                Assert.Null(retriever.getIntermediateData("tt9999999", "Full").castList);
                // An unknown TT number gives the placeholder page, not null.
                Assert.Contains("No plot stored", retriever.getPlot("tt9999999"));
            }
        }
    }
}
