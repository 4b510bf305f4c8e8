/*
 * Fetches a title's web pages through the scraper and writes what it pulls out into SQLite tables
 * keyed by TTNumber. Every database command runs inside lock(_dbLock) on the one shared
 * connection. The review and plot writers also take a static one-slot semaphore, so only one of
 * those updates runs at a time across all instances. Those two downloads retry up to three times
 * with one-second pauses and write only when the page passes a content check; otherwise the stored
 * column keeps its old value. MainPageCastProcess turns a main page's cast block into an HTML
 * table, queues picture downloads, stores actor rows and saves the table as intermediate data.
 */
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using System;

using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace FilmBrowser
{
    /// <summary>
    /// The connection, lock, helper and scraper all come from the caller; nothing in this class
    /// opens, closes or disposes them.
    /// </summary>
    class DownLoadAndStoreFilmData
    {

        private readonly MyHelper _helper;
        private readonly SqliteConnection _conn;
        /// <summary>
        /// Lock object passed in by the caller; holding it is what keeps commands from several
        /// tasks off the shared connection at the same time.
        /// </summary>
        private readonly object _dbLock;
        private readonly Scraper _scraper;
        private string noProfilePicPath;

        /// <summary>
        /// Static, so every instance shares the one slot; WaitAsync lets the review and plot
        /// writers queue without blocking a thread before they take _dbLock.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim _dbSemaphore =
          new System.Threading.SemaphoreSlim(1, 1);

        public DownLoadAndStoreFilmData(SqliteConnection conn, object dbLock,MyHelper helper,Scraper scraper)


        {
            Echo("CONSTRUCTOR DownLoadAndStoreFilmData starting");
            _helper   = helper;
            _conn = conn;
            _dbLock = dbLock;
            _scraper = scraper;

            
            string exeDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly()!.Location)!;
            // Backslash joins give a Windows-style path, e.g. an exe in C:\App gives
            // C:\App\statusPics\NoprofilePic.PNG.
            noProfilePicPath = exeDir + "\\statusPics\\NoprofilePic.PNG";
        }


        /// <summary>
        /// Table and column names cannot be bound as parameters, so any name spliced into SQL must
        /// pass this first: CastSection passes, while Cast-Section or 1abc fail.
        /// </summary>
        private static bool IsSafeIdentifier(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }


        /// <summary>
        /// Returns true when tableName has a row with this TTNumber; EXISTS yields 0 or 1, which
        /// Convert.ToInt32 turns into the bool. A bad table name throws ArgumentException before
        /// any lock is taken.
        /// </summary>
        public bool CheckTable(string tableName, string ttNumber)
        {
            if (!IsSafeIdentifier(tableName))
            {
                throw new ArgumentException("Invalid table name", nameof(tableName));
            }

            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {
                    cmd.CommandText = $"SELECT EXISTS (SELECT 1 FROM {tableName} WHERE TTNumber = @tt)";
                    cmd.Parameters.AddWithValue("@tt", ttNumber);

                    return Convert.ToInt32(cmd.ExecuteScalar()) != 0;
                }
            }
        }


        //added this for multirhreadding of getting main page so can do other stuff while it waits
        public async Task<filmBase> GetMainPageSourceFromIMDB(filmBase film)
        {

            Echo("THREAD (Sub - GetMain page ) ID " + Task.CurrentId + " Starting for " + film.ttNumber);
            Echo("object.URL_title = " + film.URL_Title);
            await _scraper.GetPageSourceAsync_A(film.URL_Title);
            Echo("Scraper returned " + film.theMainPageJSON.Length);
            return film;
        }



        public async Task GetReviewPageSourceFromIMDBAsync(filmBase film)
        {
            // The same label text must reach the Remove call at the end, or the entry stays in the
            // list.
            Program.mainMovieThreadCount.Add("GetReviews " + film.friendlyName);
            Echo("Downloading Review Page Source From for: " + film.friendlyName);
            Echo("_scraper is null? " + (_scraper == null));
            // Starts empty so the check after the loop reports a failure when every attempt
            // throws.
            string rawsource = "";

            // Retry loop: attempt up to 3 times until rawsource contains "reviewCount"
            for (int attempt = 1; attempt <= 3; attempt++)
            {
                try
                {
                    Echo($"Calling GetPageSourceAsync_B (attempt {attempt}/3)");
                    rawsource = await _scraper.GetPageSourceAsync_B(film.URL_Reviews);
                    Echo("Returned from GetPageSourceAsync_B, review html size: " + rawsource.Length);

                    // An attempt counts only if the page contains reviewCount in any letter case;
                    // otherwise the loop goes round again.
                    if (!string.IsNullOrEmpty(rawsource) && rawsource.IndexOf("reviewCount", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        Echo("reviewCount found, download looks valid.");
                        break;
                    }

                    Echo($"************************ str 'reviewCount' not found, retrying... {attempt}/3) ****************");
                }
                catch (Exception e)
                {
                    // Exceptions are logged and not rethrown, so a failed attempt simply moves on
                    // to the next one.
                    Echo($"ERROR on attempt {attempt}: {e.ToString()}");
                }

                // No pause after the last attempt, so the worst case is three attempts and two
                // one-second waits.
                if (attempt < 3)
                {
                    await Task.Delay(1000);
                }
            }

            // Rechecks the text from the last attempt, because the loop ends the same way after a
            // success or after the third failure.
            if (rawsource.IndexOf("reviewCount", StringComparison.OrdinalIgnoreCase) < 0)
            {
                Echo("WARNING: Failed to obtain a valid reviews page after 3 attempts.");
            }
            else
            {
                Tools.savecode(rawsource, "_ReviewSource.htm");
                // Only the text returned by getReviewData is stored; the raw page goes to a file
                // only.
                string cleanSource = ProcessReviewSource.getReviewData(rawsource);

                Echo("Starting write of review data to database, size: " + cleanSource.Length);

                // The semaphore is taken before the lock and released in finally, so an exception
                // during the update still frees the slot for the other writer.
                await _dbSemaphore.WaitAsync();

                try
                {
                    lock (_dbLock)
                    {
                        using (var cmd = _conn.CreateCommand())
                        {
                            // Update only: when no TitlePrimaryData row has this TTNumber, nothing
                            // is written and no row is created.
                            cmd.CommandText =
                                "UPDATE TitlePrimaryData SET ReviewSource=@src WHERE TTNumber = @TTNumber";

                            cmd.Parameters.AddWithValue("@src", cleanSource);
                            cmd.Parameters.AddWithValue("@TTNumber", film.ttNumber);

                          cmd.ExecuteNonQuery();
                           Echo("DB update affected rows: " + cmd.ExecuteNonQuery());
                        }
                    }
                }
                finally
                {
                    _dbSemaphore.Release();
                }
            }

            Program.mainMovieThreadCount.Remove("GetReviews " + film.friendlyName);
            Echo("Ending write of review data to database for " + film.friendlyName);
        }






        public async Task GetPlotSummaryPageSourceFromIMDBAsync(filmBase film)
        {
            Program.mainMovieThreadCount.Add("GetPlotSummary " + film.friendlyName);
            string PlotSource = await _scraper.GetPageSourceAsync_B(film.URL_PlotSummary);

            // Retry loop: attempt up to 3 times until PlotSource is at least 350000 characters
            for (int attempt = 1; attempt <= 3; attempt++)
            {
                try
                {
                    Echo($"Calling GetPageSourceAsync_B (attempt {attempt}/3)");
                    PlotSource = await _scraper.GetPageSourceAsync_B(film.URL_PlotSummary);
                    Echo("Returned from GetPageSourceAsync_B, Plot html size: " + PlotSource.Length);

                    // Validity here is length alone: 350000 characters or more passes, so a page
                    // of 349999 characters is retried.
                    if (!string.IsNullOrEmpty(PlotSource) && PlotSource.Length >= 350000 )
                    {
                        Echo("Plot page over 700kb, download looks valid.");
                        break;
                    }

                    Echo($"************* Plot page less than 700kb, retrying attempt  {attempt}/3)...****************");
                }
                catch (Exception e)
                {
                    Echo($"ERROR on attempt {attempt}: {e.ToString()}");
                }

                if (attempt < 3)
                {
                    await Task.Delay(1000);
                }
            }

            // A null, empty or too short page is dropped, and the stored plot stays as it was.
            if (string.IsNullOrEmpty(PlotSource) || PlotSource.Length < 350000)
            {
                Echo("WARNING: Failed to obtain a valid plot page after 3 attempts.");
            }
            else
            {
                Echo("*****************Downloaded Plotsummary Page Source From IMDB for: " + film.friendlyName);


                Echo("*******************Starting write of Plotsummary data to database, size: " + PlotSource.Length);
                Tools.savecode(PlotSource, "_PlotSource.htm");
                // The cut piece is wrapped and stored whatever it holds; no further check runs on
                // it.
                string strSummary = Tools.chopASection(PlotSource, "<span id=\"summaries\">", "<div class=\"nas-slot\">", false, 0, 0);
                strSummary = "<html><body style='background-color:white;color:black;'>" + strSummary + "</body></html>";
                await _dbSemaphore.WaitAsync();

                try
                {
                    lock (_dbLock)
                    {
                        using (var cmd = _conn.CreateCommand())
                        {
                            // Same update-only rule as the review write, here on the plotsource
                            // column.
                            cmd.CommandText =
                                "UPDATE TitlePrimaryData SET plotsource=@src WHERE TTNumber = @TTNumber";

                            cmd.Parameters.AddWithValue("@src", strSummary);
                            cmd.Parameters.AddWithValue("@TTNumber", film.ttNumber);

                            cmd.ExecuteNonQuery();

                        }
                    }
                }
                finally
                {
                    _dbSemaphore.Release();
                }
            }
            Program.mainMovieThreadCount.Remove("GetPlotSummary " + film.friendlyName);
            Echo("Ending write of Plotsummary data to database for " + film.friendlyName);
        }

        public string GetIntermediate_JSON(string MainPageSource)
        {

            // Returns whatever Tools.chopASection finds between the opening of the ld+json script
            // tag and a closing script tag.
            return Tools.chopASection(MainPageSource, "application/ld+json\">", "</script>", false, 0, 0);
        }


        /// <summary>
        /// Writes theData into the column named by theDataType for one title: updates the row when
        /// CheckTable finds one, otherwise inserts a row holding only TTNumber and that column.
        /// Errors from the insert or update are logged, not thrown.
        /// </summary>
        public void SaveIntermediateData(string ttNumber, string theData, string theDataType)
        {
            Echo($"Saving intermediate data for {ttNumber} of type: {theDataType}, length:{theData.Length}");
            // A rejected column name is logged and the method returns without touching the
            // database.
            if (!IsSafeIdentifier(theDataType))
            {
                Echo($"Error saving: {theDataType}: invalid column name");
                return;
            }
            bool isUpdate = CheckTable("TitleIntermediateData", ttNumber);
            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {
                    if (isUpdate)
                    {
                        cmd.CommandText = $"UPDATE TitleIntermediateData SET {theDataType} = @thedat WHERE TTNumber = @tt";
                        cmd.Parameters.AddWithValue("@thedat", theData);
                        cmd.Parameters.AddWithValue("@tt", ttNumber);
                    }
                    else
                    {
                        cmd.CommandText =
                            $"INSERT INTO TitleIntermediateData (TTNumber, {theDataType}) VALUES (@tt, @thedat)";
                        cmd.Parameters.AddWithValue("@tt", ttNumber);
                        cmd.Parameters.AddWithValue("@thedat", theData);

                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        Echo($"{theDataType} intermediate data saved for {ttNumber}");
                    }
                    catch (Exception ex)
                    {

                        Echo($"Error saving: {theDataType}: {ex.Message}");
                    }

                }
            }
        }




        /// <summary>
        /// Rebuilds the title's TitleSecondaryData row in three steps: delete any row, insert one
        /// holding only TTNumber, then fill the other columns from the deserialized main-page JSON.
        /// Each step takes _dbLock on its own and none runs inside a transaction.
        /// </summary>
        public void SaveSecondaryData(filmBase film)
        {

            Echo("Saving Secondary data for  " + film.friendlyName + " " + film.ttNumber);
            // JSON shorter than 10 characters counts as missing, and the stored row is left as it
            // was.
            if (film.theMainPageJSON.Length < 10)
            {
                Echo(" No JSON data to process , aborting");
                return;
            }
            JSONMainPageRoot? TheContents = JsonConvert.DeserializeObject<JSONMainPageRoot>(film.theMainPageJSON);


            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {

                    // Delete then insert leaves a single row for this TTNumber, so the update
                    // below fills that row.
                    cmd.CommandText = "DELETE FROM TitleSecondaryData WHERE TTNumber = @Col2";

                    cmd.Parameters.AddWithValue("@Col2", film.ttNumber);
                    cmd.ExecuteNonQuery();

                }
            }


            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {

                    cmd.CommandText = "INSERT INTO TitleSecondaryData (TTNumber) VALUES (@Col2)";

                    cmd.Parameters.AddWithValue("@Col2", film.ttNumber);
                    cmd.ExecuteNonQuery();

                }
            }

            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {
                    Echo("db: Updating title Secondary data");

                    cmd.CommandText = @"UPDATE TitleSecondaryData SET FilmTitle=@ft,FilePath=@fp,keyWords=@kw,Genres=@gn,ratingCert=@rc,score=@sc,year=@yr,director=@dr,TVorMovie=@tvm WHERE TTNumber = @TTNumber";


                    cmd.Parameters.AddWithValue("@ft", TheContents.name);
                    cmd.Parameters.AddWithValue("@fp", film.filePath);
                    // Optional values that are missing go in as DBNull.Value and are stored as SQL
                    // NULL.
                    cmd.Parameters.AddWithValue("@kw", (object)TheContents.keywords ?? DBNull.Value);
                    // Genres pass through Stringify, so the column holds one string rather than a
                    // list.
                    cmd.Parameters.AddWithValue("@gn", TheContents.Stringify(TheContents.genre));
                    cmd.Parameters.AddWithValue("@rc", (object)TheContents.contentRating ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@sc", (object)TheContents.aggregateRating?.ratingValue ?? DBNull.Value);
                    // Takes the first four characters of datePublished as the year, so
                    // "1999-05-21" stores 1999; a missing, shorter or non-numeric date stores null.
                    cmd.Parameters.AddWithValue("@yr", (TheContents.datePublished ?? "").Length >= 4 && int.TryParse(TheContents.datePublished.Substring(0, 4), out int year) ? (object)year : DBNull.Value);
                    // Only the first director is stored; none stores null.
                    cmd.Parameters.AddWithValue("@dr", (object)TheContents.director?.FirstOrDefault()?.name ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@tvm", TheContents.Type);

                    cmd.Parameters.AddWithValue("@TTNumber", film.ttNumber);
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Saves the picture under the data location's ActorPics or FilmPosters folder, named after
        /// the URL's last path segment, unless a file with that name is already there. Errors are
        /// logged and swallowed, so a caller that starts this through Task.Factory.StartNew never
        /// sees a failure.
        /// </summary>
        public void downloadPicture(string picCategory, string pictureURL, string Filmname) // may fail sometimes with remote host forcibly closing; errors are logged and processing continues
        {

            Program.mainMovieThreadCount.Add("DLpic " + Filmname + " " + picCategory);

            try
            {
                string picturePath = "";
                string dataLoc = Program.dataLocation;
                string picName;
                // A URL ending in /abc.jpg gives abc.jpg; with no slash, LastIndexOf gives -1 and
                // Substring(0) keeps the whole URL as the name.
                int lastPathSeperator = pictureURL.LastIndexOf("/");
                picName = pictureURL.Substring(lastPathSeperator + 1);

                // A category other than "actor" or "poster" leaves picturePath empty, so nothing is
                // found by checkFile and the save goes to an empty path; the error is caught and
                // logged.
                if (picCategory == "actor")
                {
                    // dataLocation is joined with no separator added, so it must end in a
                    // backslash.
                    picturePath = dataLoc + @"ActorPics\" + picName;
                }
                if (picCategory == "poster")
                {
                    picturePath = dataLoc + @"FilmPosters\" + picName;
                }

                if (!checkFile(picturePath))
                {
                    PictureGetter pictureGetter = new PictureGetter(pictureURL);
                    try
                    {
                        // Backslashes become the platform separator only at save time; on Windows
                        // the path stays the same.
                        pictureGetter.DownloadImageFromUrl(pictureURL).Save(picturePath.Replace('\\', Path.DirectorySeparatorChar));

                    }
                    catch
                    {
                        Echo("dl_Error pic source: " + pictureURL);
                        Echo("dl_Error pic dest  : " + picturePath);
                    }

                }
            }
            catch (Exception e)
            {
                Echo("Error DL'ing picture for " + Filmname + ": " + "\n" + e.Message);
            }
            // Runs after both catches, so the entry is removed whether or not the download worked.
            Program.mainMovieThreadCount.Remove("DLpic " + Filmname + " " + picCategory);

        }




        private bool checkFile(string targetFile)
        {
            // File.Exists gives false for an empty path, so an unknown category always reaches the
            // download step.
            if (System.IO.File.Exists(targetFile))
            {
                return true;
            }
            else
            {

                return false;
            }


        }


        private void ActHuman() //delay to try to not look like a robot

        {
            Random rand = new Random();
            int randomInt = rand.Next(1, 13);
            randomInt = 1;
            Echo(" Scanning many titles so sleeping for " + randomInt + " seconds to act human");
            // Thread.Sleep blocks the calling thread for the whole wait, unlike the Task.Delay
            // used in the retry loops.
            Thread.Sleep(randomInt * 1000);

        }

        /// <summary>
        /// Builds a standalone HTML cast table from the main page's top-cast block, shows it if the
        /// film is still selected, records each actor in ActorHistory and saves the table as
        /// CastSection. Picture downloads are queued but never awaited, so the table can point at
        /// pictures that arrive later.
        /// </summary>
        public void MainPageCastProcess(string MainPageRawSource, string ttNumber, string filmName)  //this will be the uber handler for webview2 pane 1
        {
            Echo("CAST: -------------------Starting new main page cast process-------------------------------");


            string exePath = Path.GetDirectoryName(Assembly.GetEntryAssembly()!.Location)!;

            Echo("CAST: Chopping cast from main page , size: " + MainPageRawSource.Length);



            string startofCast = "<span>Top cast</span>";
            string endOfCast = "See full cast and crew";

            string initialCast = Tools.chopASection(MainPageRawSource, startofCast, endOfCast);

            // Relies on chopASection returning text that starts with ERROR when a marker is
            // missing; on that path a placeholder is shown and saved as CastSection, and no
            // ActorHistory rows are written.
            if (initialCast.Substring(0, 5) == "ERROR")
            {
                Echo("CAST: Aborting cast processing");
                string filler = "Error processing cast";
                MainForm.Instance.doWebBrowser_A(filler);
                SaveIntermediateData(ttNumber, filler, "CastSection");
                return;
            }

            // seperate actor into elements based on the line containing the portion of html below - ie starts with a new line
            // then trim as seems to be loads of white space
            string[] CastArray = Tools.HTMLPrettifier(initialCast).Split(
             new[] { "data-testid=\"title-cast-item__avatar\"", "someothrcrap" },
              StringSplitOptions.None);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<style>\r\nbody {\r\n    background-color: white;\r\n    color: black;\r\n    font-family: Segoe UI, sans-serif;\r\n}\r\na {\r\n    color: blue;\r\n}\r\n</style><meta charset=\"utf-8\">\r\n<title>Cast List</title>\r\n</head>\r\n<body>");

            sb.AppendLine("<table border=0>");


            // i counts pieces that had a name link and aNewPix counts queued downloads; both feed
            // only the final log line.
            int i = 0;
            int aNewPix = 0;

            Echo("CAST: Cast list count: " + CastArray.Count());
            // Actor rows are gathered in memory and written in one transaction after the HTML is
            // finished, so the lock is taken once rather than once per actor.
            DataTable thisTable = new DataTable("Actors");
            thisTable.Columns.Add("ttNumber", typeof(string));
            thisTable.Columns.Add("actorName", typeof(string));
            thisTable.Columns.Add("actorNumber", typeof(string));




            // Skip(1) drops the text before the first avatar marker, which holds no actor.
            foreach (string actorLine in CastArray.Skip(1))
            {
                // Returns the first a element whose opening tag contains data-testid, otherwise
                // the first a element found, or an empty string when there is none.
                string ActorIMDBLink = GetHTMLTag(actorLine, "a", "data-testid", "");
                // Relative name links are made absolute; getActorNumberFromLink searches for that
                // full host path, so it depends on this rewrite.
                ActorIMDBLink = ActorIMDBLink.Replace("href=\"/name/", "href=\"https://www.imdb.com/name/");
                // A piece with no actor link holds no actor to name, store or show.
                if (ActorIMDBLink.Length <= 1)
                {
                    continue;
                }

                string actorName = getActornameFromLink(ActorIMDBLink);
                string actorNumber = getActorNumberFromLink(ActorIMDBLink);

                // Every piece with a link adds a history row.
                thisTable.Rows.Add(ttNumber, actorName, actorNumber);




                // With href as the required attribute, GetHTMLTag returns the text inside the
                // quotes after href=, which is the bare URL.
                string actorKnownLink = GetHTMLTag(ActorIMDBLink, "a", "href", "href");
                actorKnownLink = actorKnownLink.Replace("imdb.com/name", "moviechat.org");

                // Cuts any query string, so a link ending in ?ref_=x keeps only the part before
                // the question mark.
                int qPos = actorKnownLink.IndexOf("?");
                if (qPos >= 0)
                {
                    actorKnownLink = actorKnownLink.Substring(0, qPos);
                }

                // Two passes: first the whole li element, then the first a element inside it,
                // whose full markup is shown after "as" in the row.
                string ActorKnownAs = GetHTMLTag(actorLine, "li", "", "");
                ActorKnownAs = GetHTMLTag(ActorKnownAs, "a", "", "");

                // Picks the first element starting with "<img alt" whose opening tag contains src,
                // loading and srcset, and returns its src value.
                string RemotePic = GetHTMLTag(actorLine, "img alt", "src loading srcset", "src");
                // Rewrites the image host prefix to the actorPics scheme so the page loads local
                // copies; the File.Exists check looks where downloadPicture saves the picture.
                string LocalPathPic = RemotePic.Replace(@"https://m.media-amazon.com/images/M/", @"https://actorPics\");
                string LocalImageRef = @"<img src=""" + LocalPathPic + @""">";

                if (RemotePic.Length > 1)  //if we found a pic
                {
                    // Uses the same naming rule as downloadPicture, the text after the last slash,
                    // so a picture already on disk is not fetched again.
                    if (!File.Exists(Program.dataLocation + @"ActorPics\" + RemotePic.Substring(RemotePic.LastIndexOf("/") + 1))) //download if don't have it
                    {
                        // Fire and forget: the HTML is built and shown before the picture is on
                        // disk, and any download error stays inside downloadPicture.
                        Task.Factory.StartNew(() => downloadPicture("actor", RemotePic, filmName));

                        aNewPix++;
                    }
                }
                else  // no picture on IMDB
                {
                    // Fixed 140 by 140 placeholder, using the same actorPics scheme as the
                    // downloaded pictures.
                    LocalImageRef = " <img src=\"https://actorPics\\noprofilepic.jpg\"  width=\"140\" height=\"140\" >";
                }

                string tableItem = "<a href=\"" + actorKnownLink + "\">" + LocalImageRef + "</a>";

                if (ActorIMDBLink.Length > 1)  //don't add weird empty cast data
                {

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>");
                    sb.AppendLine(tableItem);
                    sb.AppendLine("</td>");
                    sb.AppendLine("<td style=\"text-align: center; vertical-align: middle; \">");
                    sb.AppendLine(ActorIMDBLink + "<br> as <br>" + ActorKnownAs);
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");


                }

                i++;
            }

            //this could wait for background thread 
            sb.Append("</table>");
            sb.Append("</body>\r\n</html>");
            string builtHTML = sb.ToString();
            Tools.savecode(builtHTML, "_FinishedCast.htm");
            // Over 50000 characters a message box appears only when Program.DevMode is set; the
            // page is used either way.
            if (builtHTML.Length > 50000)
                if (Program.DevMode)
                    MessageBox.Show("Issue with trimmed CAST HTML length is " + builtHTML.Length);

            Echo("Setting html panel 1 (CAST) for " + filmName + "(if its still current selected film)");
            // Stored before the selection check, so the latest cast is kept even when it is not
            // shown.
            Program.CastHTML = builtHTML;  //default is cast section to be stored in  program until user change page. if needed 

            // Work can finish after the user has picked another title, so only the film that is
            // still current is pushed to the browser.
            if (Program.CurrentFilm == filmName)
            {
                _helper.CallBrowser(builtHTML);
            }
            else
                Echo("NOT setting cast in browser as user has moved on to " + filmName + " and is no longer " + Program.CurrentFilm);
            Echo("Starting saving actorhistory (" + thisTable.Rows.Count + ")");


            // All rows commit together; if an insert throws, the using block disposes the
            // transaction without Commit, so none of this batch is kept.
            lock( _dbLock) {
                using (var tx = _conn.BeginTransaction())
                {
                    foreach (DataRow row in thisTable.Rows)
                    {
                        using (var cmd = _conn.CreateCommand())
                        {
                            // Microsoft.Data.Sqlite refuses to run a command on a connection with
                            // an open transaction unless the command's Transaction is set.
                            cmd.Transaction = tx; 
                            cmd.CommandText =
                                "INSERT INTO ActorHistory (TTNumber, ActorName, ActorNumber) " +
                                "VALUES (@tt, @name, @num)";

                            cmd.Parameters.AddWithValue("@tt", row["ttNumber"]);
                            cmd.Parameters.AddWithValue("@name", row["actorName"]);
                            cmd.Parameters.AddWithValue("@num", row["actorNumber"]);

                            cmd.ExecuteNonQuery();
                        }
                    }

                    tx.Commit();
                }
            }

            Echo("Completed saving actorhistory (" + thisTable.Rows.Count + ")");



            Echo("CAST: Cast section processed " + i + " actors, " + aNewPix + " mugshots downloaded____");
            // Saved last, after the history rows, into the CastSection column of
            // TitleIntermediateData.
            SaveIntermediateData(ttNumber, builtHTML, "CastSection");


        }

        /// <summary>
        /// Takes the text between the first &gt; and the first &lt;/a&gt;, e.g. &lt;a
        /// href="x"&gt;Some Actor&lt;/a&gt; gives Some Actor.
        /// </summary>
        private static string getActornameFromLink(string link)
        {
            //target is between ">  </a> 
            int start = link.IndexOf(">") + 1; //   pos of > at start of 
            int end = link.IndexOf("</a>"); // pos of name
            return link.Substring(start, end - start);

        }

        private static string getActorNumberFromLink(string link)
        {
            int start = link.IndexOf("www.imdb.com/name/");
            string remain = link.Replace(link.Substring(0, start + 18), "");
            int end = remain.IndexOf("/"); // pos of name
            return remain.Substring(0, end);

        }

        /// <summary>
        /// Position of the nth match of t, counting from 1: for a/b/c, '/' and n = 2 it returns 3.
        /// An n of zero or less, or too few matches, gives -1.
        /// </summary>
        public static int GetNthIndex(string s, char t, int n)
        {
            int count = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == t)
                {
                    count++;
                    if (count == n)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }


        /// <summary>
        /// With no filters it returns the first piece that starts with &lt;tag. With tagAttribs it
        /// returns the first whose opening tag contains every space-separated word. With reqdAttrib
        /// it returns the quoted value after reqdAttrib=, or a "Required attrib not found" message.
        /// When no piece passes, it returns the first &lt;tag piece, or an empty string.
        /// </summary>
        private static string GetHTMLTag(string theHTML, string theTag, string tagAttribs, string reqdAttrib)
        {
            int counter = 0;
            // Split would delete the tag text itself; the markers left behind are turned back into
            // <tag and </tag> below, so each piece keeps its full tag.
            theHTML = theHTML.Replace("<" + theTag, "<" + theTag + "{startoftag}");
            theHTML = theHTML.Replace("</" + theTag + ">", "{endoftag}</" + theTag + ">");

            string[] linesegments = theHTML.Split(
             new[] { "<" + theTag, "</" + theTag + ">" },
               StringSplitOptions.None);
            string returnStr = "";

            foreach (string str in linesegments)
            {
                string segment = str.Trim();
                segment = segment.Replace("{endoftag}", "</" + theTag + ">");
                segment = segment.Replace("{startoftag}", "<" + theTag);
                // Pieces no longer than the tag plus three characters are too short to be an
                // element and are skipped.
                if (segment.Length > (theTag.Length + 3))   //as sort of <im> is 4chars
                {
                    if ((segment.Substring(0, theTag.Length + 1)) == "<" + theTag)
                    {
                        counter++;

                        if (counter == 1) { returnStr = segment; }  //at moment only looking for the first one in case multiple
                        if (tagAttribs.Length == 0 && reqdAttrib.Length == 0) { return segment; }

                        // Takes the rest of the opening tag, from just after the tag text to the
                        // first >, where the attribute words are searched with plain Contains.
                        string thepartweneed = segment.Substring(segment.IndexOf(theTag) + theTag.Length, segment.IndexOf(">") + 1 - (segment.IndexOf(theTag) + theTag.Length));
                        string[] tagAttribArray = tagAttribs.Split(new[] { " " }, StringSplitOptions.None);
                        bool AllParamsFound = true;
                        foreach (string param in tagAttribArray)
                        {
                            if (!thepartweneed.Contains(param))
                            {
                                AllParamsFound = false;
                            }

                        }

                        if (AllParamsFound && reqdAttrib.Length < 1) return segment;
                        if (AllParamsFound && reqdAttrib.Length > 0)
                        {

                            // Splitting on quotes makes each value its own piece, following a
                            // piece that ends in name=. For href="/x", the piece before /x ends in
                            // href=, so /x is returned.
                            string[] theAtribPairs = segment.Split(new[] { "\"" }, StringSplitOptions.None);
                            string preAttrib = "start";
                            foreach (string attrib in theAtribPairs)
                            {
                                string reqdAttrib2 = preAttrib;
                                if (preAttrib.Length > reqdAttrib.Length)
                                {
                                    reqdAttrib2 = preAttrib.Substring(preAttrib.Length - (reqdAttrib.Length + 1));
                                }
                                if (reqdAttrib2 == reqdAttrib + "=") return attrib;
                                preAttrib = attrib;
                            }
                            return "Required attrib not found: " + reqdAttrib;

                        }

                    }
                }

            }

            return returnStr;

        }


        //////////////////////////////////////////////////////////////////////////


        public void Echo(string message)
        {

            // Task.CurrentId is empty outside a task, so such lines read just "DL:"; inside a task
            // the id tells parallel downloads apart.
            Console.WriteLine("DL" + Task.CurrentId + ": " + message);

        }
    }


}
