/*
 * Drives the main window of a film catalogue: it lists a folder's subfolders and large files in a
 * grid, matches each entry to an IMDB title number through the SQLite helpers, and on selection
 * either shows stored data or scrapes the title, review and plot pages through two WebView2
 * controls. Grid clicks and the Go button all lead into GOAsync, then MainThreadLauncher, and for
 * unmatched films into getStoreAndDisplayNewData, which starts a background cast task and awaits
 * the review and plot downloads. Every helper and dialog receives the same connection and lock
 * object. Running work is tracked by name in the shared Program.mainMovieThreadCount collection,
 * which scan mode reads to pick the next pink, uncatalogued row and to cap how much runs at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using FilmBrowser;
using Microsoft.Data.Sqlite;
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using Newtonsoft.Json;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json.Nodes;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;


namespace FilmBrowser
{
    /// <summary>
    /// One form owns the grid, the log list console1 and both WebView2 cores; the constructor
    /// stores itself in Instance so other classes can reach those controls through
    /// MainForm.Instance.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Tells setPicture how to read its argument: Embedded looks up the manifest resource
        /// FilmBrowser.Properties.&lt;name&gt;, File loads a path on disk.
        /// </summary>
        public enum PictureSource { File, Embedded }

        //===========================================================================
        // declare global variables 
        // Variables for specific objects (like the Taskbar) don't have a reference to the object because they should be necessary. 
        //===========================================================================
        #region globals

        // # # how to get a ref to the main form from other places #
        public static MainForm Instance { get; private set; }

        // context menu global variables
        private string trailerURLglobal; // Name.Value
        /// <summary>
        /// Folder currently listed in the grid. refreshGrid stores it with a trailing backslash and
        /// an upper-case first letter, and GOAsync and the move and wrong-title handlers append
        /// file or folder names straight onto it.
        /// </summary>
        private string currentDir;
        /// <summary>
        /// Keeps the Database tab's result table so it stays bound to the grid after the handler
        /// returns.
        /// </summary>
        public DataTable queryResults;

        static string loglocation = Path.GetDirectoryName(loglocation) + "\\log.txt";
        /// <summary>
        /// The connection and lock come from the caller and are passed unchanged to every helper
        /// and dialog built here, so all database work shares one connection guarded by one lock
        /// object.
        /// </summary>
        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        /// <summary>
        /// Created only in MainForm_Load, once both WebView2 cores exist; it is null before the
        /// load event finishes.
        /// </summary>
        private Scraper Scraper;               // Handles WebView2 page scraping
        private DownLoadAndStoreFilmData _downloader;   // Handles XML storage + creation
        private RetrieveLocalFilmData _retriever;  // Handles reading XML
        private SQLiteManager _dbAccess;  //deals with database inserts etc
        /// <summary>
        /// Built in InitializeWebView after webView2_A's core is ready; MainThreadLauncher uses it
        /// for films that have no TT number yet.
        /// </summary>
        private GetaTTv2 getTT;
        /// <summary>
        /// Each of these returns null until the matching control's EnsureCoreWebView2Async has
        /// completed. WebViewCore_Reviews and WebViewCore2 return the same core.
        /// </summary>
        public CoreWebView2 WebViewCore => webView2_A.CoreWebView2;
        public CoreWebView2 WebViewCore2 => webView2_B.CoreWebView2;
        public CoreWebView2 WebViewCore_Reviews => webView2_B.CoreWebView2;
        /// <summary>
        /// The film behind the current grid row. GOAsync replaces it with a new object on every
        /// run, and the storyline, reviews, IMDB, MovieChat, move, watch-list and delete handlers
        /// all read its TT number or paths.
        /// </summary>
        private filmBase selectedFilm = new filmBase();

        // global context stuff .. important, is other methods need access

        // auto fire triggers 
        bool autoFire = true;

        // Constructor
        public MainForm(SqliteConnection conn, object dbLock)
        {
            Console.WriteLine("CONSTRUCTOR Main form1 starting");
            // Instance is set before InitializeComponent so code that reaches MainForm.Instance
            // during setup finds this form.
            Instance = this;
            InitializeComponent();
            // InitializeWebView is async void, so the constructor carries on before the WebView2
            // core and getTT exist.
            InitializeWebView();
            // The legacy WebBrowser shares a panel with webView2_A; hiding it and sending it back
            // leaves the WebView2 control as the visible page.
            webBrowser1.Hide();
            webBrowser1.SendToBack();
            // Set background color to white
            webView2_A.DefaultBackgroundColor = Color.White;
           

            _conn = conn;
            _dbLock = dbLock;
            // Only the database helpers are built here; the downloader needs the Scraper and waits
            // for MainForm_Load.
            _retriever = new RetrieveLocalFilmData(_conn, _dbLock);
            _dbAccess = new SQLiteManager(_conn, _dbLock);

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            backgndWkCastList.WorkerReportsProgress = true;
            backgndWkCastList.WorkerSupportsCancellation = true;

            Echo("=============== Constructor complete =======================");
        }

        #endregion

        //=================================================
        // FORM LOAD
        //=================================================
        //
        private async void MainForm_Load(object sender, EventArgs e)
        {
            // Initialise both WebView2 controls

            await webView2_A.EnsureCoreWebView2Async(null); // for the navigation b/w JSON pages

            // Both cores must be ready before the Scraper is built, because it is handed the
            // CoreWebView2 objects directly.
            await webView2_B.EnsureCoreWebView2Async(null); // for foiling CF protection on IMDB pages
            this.Scraper = new Scraper(webView2_A.CoreWebView2, webView2_B.CoreWebView2);

            // Hostname-folder path mapping
            MyHelper helper = new MyHelper(this); // Pass reference
            // The downloader takes the same connection and lock, the helper that holds this form,
            // and the Scraper, so its page fetches run through the same two browsers.
            _downloader = new DownLoadAndStoreFilmData(_conn, _dbLock, helper,this.Scraper);

            //This forces low latency operation for the download pictures with virtual addresses
            webView2_A.CoreWebView2.SetVirtualHostNameToFolderMapping("actorpics", Program.dataLocation + "ActorPics", CoreWebView2HostResourceAccessKind.Allow);

            Echo("=============== Mainformload complete =======================");
        }

        private static void stopScanning()
        {
            Application.Run(new frmStopScanning());

            frmStopScanning form = new frmStopScanning();
            form.ShowDialog();
            return;
        }

        #region formStuff

        //==========================
        // FORM SHOWN
        //==========================
        private void MainForm_Shown(object sender, EventArgs e)
        {

            // Runs after Load, so the database helper exists: it sizes the window from Program
            // settings, blanks the legacy browsers, disables the per-film buttons and restores the
            // most recently used folder.
            Echo("Filmbrowser Main form now loaded ");

            this.Size = new Size(Program.MainWindowLaunchWidth, Program.MainWindowLaunchHeight);
            Echo("Database at " + Program.dataLocation+" "+Program.dataBaseName);

            Echo("Setting some initial button states"); 
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser2.ScriptErrorsSuppressed = true;

            //get rid of print icon/ browser controls
            webBrowser1.DocumentText = "0";
            webBrowser1.Document?.OpenNew(true);

            //get rid of print icon/ browser controls
         
            webBrowser2.DocumentText = "0";
            webBrowser2.Document?.OpenNew(true);


            splitContainer3mid.SplitterDistance = 500;

            // SetButtonImage scales each logo to the button's size at this moment.
            SetButtonImage(btnIMDB, "IMDB.PNG");
            SetButtonImage(btnMovieChat, "moviechatlogo.png");

            // These stay off until MainDetailsProcessing or showdataOnScreen enables them, so they
            // cannot be pressed before any film has been shown.
            btnIMDB.Enabled = false;
            btnMovieChat.Enabled = false;
            btnStoryline.Enabled = false;
            btnReviews.Enabled = false;
            btnTrailer.Enabled = false;

            tabControl2.SelectedIndex = 0;

            Echo("Getting recently viewed folders list");
            // The first entry is used as the start folder; with no stored folders, My Documents is
            // used instead.
            List<string> RecentDirs = _dbAccess.GetRecentDirs();
            
            if (RecentDirs.Count == 0)
            {
                currentDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            else
            {
                currentDir = RecentDirs[0];
            }

            Echo("Current directory: " + currentDir);
            // Assigning the text raises cmbPath_TextChanged, which loads the grid for this folder.
            cmbPath.Text = currentDir;

            setPicture("Library.jpg", PictureSource.Embedded);

           
            // A single read-only selection matters because GOAsync, play, show-in-folder and the
            // delete handlers all read CurrentCell as the one chosen film.
            dataGridView1.MultiSelect = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dataGridView1.AllowUserToResizeRows = false;

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AllowUserToAddRows = false;
            Echo("=============== Form1shown complete =======================");
        }
        #endregion

        //=========================================================================
        // set up WebView2 for 'hack' to get IMDB data
        //==========================================================================
        // 

        private async void BtnDevTest_Click(object sender, EventArgs e)
        {
            //get the documents as string and write to console
            string result = await Scraper.GetPageSourceAsync_A("https://www.imdb.com/title/tt15047880");
            // Fetches a fixed title page through webView2_A only to log its length; nothing is
            // stored or shown.
            Console.WriteLine("Source len: " + result.Length);
        }



        //==========================================================
        private async void InitializeWebView()
        {
            string userDataFolder = @"C:\MyApp\UserData";

            var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
            // The same (default) environment as MainForm_Load asks for, as a second call with
            // another one throws.
            await webView2_A.EnsureCoreWebView2Async(null);
            // Logged once the control's default core exists; Scraper is built later, in
            // MainForm_Load.
            Echo("Webview21 now initialised");

            // getTT exists only after the await above completes, and it drives the title-number
            // search in MainThreadLauncher.
            getTT = new GetaTTv2(webView2_A.CoreWebView2);
            return;
        }

        //==========================================================

        #region Eventhandlers

        //==========================================================================================
        // CLOSING      REINDEX  HERE !!!!!   ????
        //==========================================================================================
        private void MainForm_Closing(object sender, FormClosingEventArgs e)
        {

            Console.WriteLine("Closing at " + this.Width + " by " + this.Height);

            // The indexes on the three title tables are rebuilt on every close, so closing lasts
            // as long as the reindex takes.
            Echo("Reindexing");
            // REINDEX 
            _dbAccess.deleteOrReindexAllIndexes("reindex", "TitlePrimaryData");
            _dbAccess.deleteOrReindexAllIndexes("reindex", "TitleIntermediateData");
            _dbAccess.deleteOrReindexAllIndexes("reindex", "TitleSecondaryData");

            // CreateSubKey opens the key under the current user if it exists and creates it
            // otherwise; the last window size is written there.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.RegistryPath);
            key.SetValue("Width", this.Width);
            key.SetValue("Height", this.Height);
            key.Close();
        
        }


        //
        //***************** Go - this figures out what to do *************************
        //
        private void btnGo_Click(object sender, EventArgs e)
        {
            // GOAsync is started without being awaited; its own try/catch logs failures, so the
            // click returns at once.
            GOAsync("btn");
        }


        /// <summary>
        /// Central dispatcher for the grid, with mode "btn", "cellSingleClick" or "cellDblClick".
        /// It reads the current row into a fresh selectedFilm, handles folder rows (double click
        /// enters the folder, single click shows a notice, the button carries on), cleans the
        /// friendly name into a search title and awaits MainThreadLauncher. The "GO Method" entry
        /// in Program.mainMovieThreadCount marks it as running for the whole call.
        /// </summary>
        private async Task GOAsync(string mode) // cell/double/ or button
        {
            bool validSelection = true;

            Echo(" ");Echo(" ");Echo(" ");
            Echo("====================================================================");
            Echo("====================== GO! ("+mode+")===========================");
             Program.mainMovieThreadCount.Add("GO Method");

            ListThreads();
            //----------  if clicked on a folder, open it  -----------
            try
            {
                // currentDir must end in a backslash because folder and file names are appended to
                // it with no separator, as in the double-click branch below.
                if (currentDir.Substring(currentDir.Length - 1) != @"\")
                {
                    currentDir = currentDir + @"\";
                }
                //
                //------------ get filename from grid  -----------------------
                //
                int rowNumber = dataGridView1.CurrentCell.RowIndex;
                // Selecting the row and reading CurrentCell again keeps the highlighted row and
                // the row read below the same.
                dataGridView1.Rows[rowNumber].Selected = true;
                rowNumber = dataGridView1.CurrentCell.RowIndex; // try again
                DataGridViewRow row = dataGridView1.Rows[rowNumber];
                    selectedFilm = new filmBase(); // each GO fetches into its own film, so an earlier one still running keeps its own
                    selectedFilm.friendlyName = Convert.ToString(row.Cells["Friendly name"].Value);
                    selectedFilm.actualName = Convert.ToString(row.Cells["Actual Name"].Value);
                    selectedFilm.filePath = Convert.ToString(row.Cells["File path"].Value);
                    // TryParse leaves fileSize at 0 when the cell is empty or not a number; folder
                    // rows already carry 0.
                    Int64.TryParse(Convert.ToString(row.Cells["File size"].Value), out selectedFilm.fileSize);
                    selectedFilm.ttNumber = Convert.ToString(row.Cells["TT number"].Value);
                // Program.CurrentFilm is set to the actual file name, not the cleaned search
                // title.
                Program.CurrentFilm = selectedFilm.actualName;
                
                // did we just select a folder? 
                if (selectedFilm.friendlyName.Contains("~DIR:"))
                {
                    // Folder rows carry the "~DIR: " prefix added by refreshGrid. validSelection
                    // goes false so clicks on folders do not start a lookup; only button mode sets
                    // it back to true.
                    validSelection = false;
                    //allow folder name to exansi[d  in general, when the Grid shows a folder, a FD shows
                    //single click=show discouragment image, preparing to forward into the folder.
                    // BUT just no on double click FD
                    // if from a button then forward the user into the folder
                    if (mode == "cellDblClick")
                    {
                        Echo("Folder double clicked, opening folder");
                        // Moving into the folder happens through cmbPath_TextChanged: currentDir
                        // C:\Films\ and row "~DIR: Noir" give C:\Films\Noir\.
                        cmbPath.Text = currentDir + selectedFilm.friendlyName.Replace("~DIR: ", "") + @"\";
                    }

                    if (mode == "cellSingleClick")
                    {
                        Echo("folder single clicked, putting folder choice notice up");
                        setPicture("foldernotice.jpg", PictureSource.Embedded);
                    }
                    if (mode == "btn") 
                    {
                        validSelection = true; //if called by button, we are fine to proceeding to get imdb
                    }
                }
            //
            // proceed-  redisplay as per Friendly named in grid
                if (validSelection == true)
                {
                    // get  rid of ~Dir in label
                    selectedFilm.friendlyName = selectedFilm.friendlyName.Replace("~DIR: ", "");
                    // then get rid of anythng after the last closing bracket, if there is one ! they confuse filmbuer and/or the website
                    selectedFilm.friendlyName = selectedFilm.friendlyName.Replace("_", " ");
                    // Everything after the last ")" is cut, so a bracketed year ends the title:
                    // "Vertigo_(1958)_1080p" becomes "Vertigo (1958) 1080p" after the underscore
                    // step, then "Vertigo (1958)".
                    if (selectedFilm.friendlyName.Contains(")"))
                    {
                        int lastBracket = selectedFilm.friendlyName.LastIndexOf(")");
                        selectedFilm.friendlyName = selectedFilm.friendlyName.Substring(0, lastBracket + 1);
                        //assume both both closing brackets in the filename are the year
                        //If they are not IMDB we will findout if we get the PASS interstitial
                    }

                    // The panels are cleared before the launcher runs so the previous film's
                    // details are not shown beside the new one.
                    clearLastFilmsDetails();
                    await MainThreadLauncher(selectedFilm);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the launcher, including the awaited downloads, arrive here and
                // are logged rather than rethrown.
                Echo("ERROR on GO method: " + ex.Message);
                Echo(ex.StackTrace);
                Program.mainMovieThreadCount.Remove("GO Method");
            }
            Program.mainMovieThreadCount.Remove("GO Method");
        }
     
        /// <summary>
        /// Two paths. With no TT number it builds a search URL, scrapes the results through
        /// webView2_A, picks a number, writes the ID and skeleton primary rows and downloads
        /// everything. With a TT number it loads the stored record in Full mode and shows it,
        /// downloading again when the stored cast list is null. A "Mainmovie &lt;friendly name&gt;"
        /// entry in Program.mainMovieThreadCount spans the call and is removed on each normal exit.
        /// </summary>
        private async Task MainThreadLauncher(filmBase film)
        {
            //this one needs the local database to currently be in our instance of the db in the static Class including connection and lock
            Program.mainMovieThreadCount.Add("Mainmovie " + film.friendlyName);
            // The log list is shown so progress is visible while pages are fetched.
            console1.Visible = true;

            if (string.IsNullOrEmpty(film.ttNumber))
            {   //============ NO TTnumber yet ==============
                //============ NO TTnumber yet ==============


                Echo(film.friendlyName + " not in db (no TTnumber on record) Getting a TTnumber from IMDB");

                //-----------------------    Get the URL needed         --------------------
                string searchURL = await getTT.CreateSearchURL(film);

                Echo("Search url is " + searchURL);
                string SearchResultsHTML = await Scraper.GetPageSourceAsync_A(searchURL);

                Echo("Search results Length: " + SearchResultsHTML.Length + " saving ..");

                // The raw search results are written out through Tools.savecode so the page that
                // was parsed can be inspected afterwards.
                Tools.savecode(SearchResultsHTML, "_IMDBSearchResultSource.htm");

                // A robot-check page ends the attempt for this film: the results are dropped,
                // webView2_A's page is read again after two seconds only to log its length, and
                // the tracking entry is removed before returning so scan mode can move on.
                if (SearchResultsHTML.Contains("verify that you're not a robot"))  // test for robot check
                {
                    SearchResultsHTML = "";
                    Echo("******** Search results returned robot check **********");
                    await Task.Delay(2000);
                    string newsrc = await webView2_A.ExecuteScriptAsync("document.documentElement.outerHTML");  
                    Echo("src now length = " + newsrc.Length);
                    Program.mainMovieThreadCount.Remove("Mainmovie " + film.friendlyName);
                    return;
                }


                //Then parse the results to find the offical TTnumber for this title and store it 

                film.ttNumber = getTT.FindTheRightIMDBDSearchResult(SearchResultsHTML);


                // Only a number that passes CheckIfValidTT is stored; the ID and skeleton primary
                // rows are written before getStoreAndDisplayNewData, which saves further data
                // under the same number.
                if (getTT.CheckIfValidTT(film.ttNumber) == true)
                {
                    Echo("============  TTnumber " + film.ttNumber + " found for " + film.friendlyName + " ================");
                    _dbAccess.newIDtableEntry(film); //write new id etry to database
                    _dbAccess.newPrimaryDatatableEntry(film); //write new primary entry - creates skeleton row for efficiecy
                    await getStoreAndDisplayNewData(film);

                }
                else
                {
                    Echo("Cant find TTnumber for " + film.friendlyName);
                    Echo("Search URL: " + Program.lastSearchURL);
                    // The error page links to the last search URL so the user can see what was on
                    // offer, and points to the "?" wrong-title button for entering the right film.
                    doWebBrowser_A("<!DOCTYPE html>\r\n<html>\r\n<body><h>ShowStopping Error finding data for " + film.friendlyName + "</h><p>It might just be that we got the wrong IMDB page </br>This " + "<a href=" + Program.lastSearchURL + ">Click here</a> is what we had to chose from</br> Enter the correct URL for the movie by clicking the \"?\" button at the top,  just to the left of where the movie title should be</p></br> </body>\r\n</html>");
                    // Clearing scanning ends scan mode, since FindARedRowAndSelectIt only calls
                    // itself again while that flag is true.
                    Program.ShowStoppingError = false;
                    Program.scanning = false;
                }
            }
            else
            {   ///============= GOT A TTnumber =======================
                //============= GOT A TTnumber =======================


                //  ============ WE HAVE A TT NUMBER==================== \\

                Echo("Movie data is already in the database (---" + film.ttNumber + ")");

                //=========  face value that we have the data already ===========
                thisFilm storedFilm = _retriever.getIntermediateData(film.ttNumber,"Full");
                Echo("Checking data really present");
                // A null cast list is taken to mean the stored record is incomplete, so the film
                // is fetched again in full.
                if (storedFilm.castList == null)
                {
                    Echo("Cast null!");
                    Echo("*********Thought movie was in db , but it isnt !? ***********");
                    await getStoreAndDisplayNewData(film);
                }
                else
                {
                    //... and we should have all the JSON data already too
                    Echo("passing to screen");
                    // Full mode also shows the stored cast HTML and loads the poster from the
                    // local posters folder.
                    showdataOnScreen(storedFilm, "Full");
                }

            }

            Program.mainMovieThreadCount.Remove("Mainmovie " + film.friendlyName);

        }
        private void updateRowWithTTnumber(string actualFileName)
        { 
        }


        //This one gets and downloads all the data for a new film
        //=========================================================================
        // GET AND STORE NEW 
        //**************    Main plot ,review and cast data  ************
        //========================================================================
        private async Task getStoreAndDisplayNewData(filmBase film)
        {
            // Fetches and stores everything for a film that already has a TT number. It builds the
            // page URLs from that number, awaits the main page and processes its JSON, starts the
            // cast work on a separate task without awaiting it, then awaits the review and
            // plot-summary downloads before turning the film's grid row green; the cast task may
            // still be running at that point.
            Echo("=========== Scraping data from IMDB for " + film.friendlyName + " - " + film.ttNumber + " =======================");

            // Outside scan mode a standby picture covers the picture box until
            // MainDetailsProcessing loads the poster.
            if (Program.scanning == false)
            {
                setPicture("standbyIMDB.jpg", PictureSource.Embedded);
            }

            //============================================================================
            //              Build the basic URLs
            //==========================================================================
            //  https://www.imdb.com/title/tt3864426/
            //  https://www.imdb.com/title/tt1036795/reviews/
            //  https://www.imdb.com/title/tt1036795/plotsummary/
            film.URL_Title = "https://www.imdb.com/title/" + film.ttNumber;
            // URL_Title has no trailing slash, so each suffix brings its own: tt0052357 gives the
            // title URL followed by /reviews/, /plotsummary/ and /fullcredits.
            film.URL_Reviews = film.URL_Title + "/reviews/";
           
            film.URL_PlotSummary = film.URL_Title + "/plotsummary/";
            film.URL_Cast = film.URL_Title + "/fullcredits";
         
            Echo("MainPag:" + film.URL_Title);
            Echo("Review :" + film.URL_Reviews);
            Echo("PlotSum:" + film.URL_PlotSummary);
            Echo("TitleURL: " + film.URL_Title);


            //===========================================================
            //          GET  MAIN PAGE DATA -   in BG thread A
            //==========================================================
            Echo("==================== Starting main page download ============================");
            // The main page is awaited first because both MainDetailsProcessing and the cast task
            // parse this source.
            film.mainPageSource = await Scraper.GetPageSourceAsync_A(film.URL_Title);
            Echo("Downloading: " + film.URL_Title + "(main page) complete, length " + film.mainPageSource.Length);

            // ============  Parse and save (simple) data page ===========
            Echo("Saving Main page source, length " + film.mainPageSource.Length);
            Tools.savecode(film.mainPageSource, "MainPageSource.htm");
            // Runs on the calling context before the other downloads start, so the poster and
            // labels appear first.
            MainDetailsProcessing(film);

            //============================================  Get the cast  =================================================
            Echo("==================== Starting cast thread ================================");
             //  ==================== CAST =====================
            CancellationTokenSource castCancellation = new CancellationTokenSource();
            // StartNew runs the cast work on a pool thread; because it is not awaited, the reviews
            // and plot download while actor pictures are fetched.
            Task CastTask = Task.Factory.StartNew(() => GetTheCastThreadmethod(film, castCancellation.Token));

             // ==================== REVIEWS =====================

            Echo("======================= Getting Reviews from IMDB ==========================");
            // Reviews and plot are awaited one after the other; the downloader writes their data
            // to the database.
            await _downloader.GetReviewPageSourceFromIMDBAsync(film);  // Generates XML + stores in SQLite

            //================================================================================
            //     This dowmnloads the additional plot, not the plot summary a diff page
            //================================================================================
            Echo("======================= Getting Plot from IMDB ============================");
            
            await _downloader.GetPlotSummaryPageSourceFromIMDBAsync(film);  // Generates XML + stores in SQLite,
            
            //==========================================  All data downloaded, displaying results   ======================================
            //=                                                                                                                         =
            Echo("Turning Red to Green as film data now aquired");
            // Rows are matched by actual file name rather than friendly name, because filters
            // change the displayed name; every matching row turns green and receives the TT
            // number.
            foreach (DataGridViewRow checkrow in dataGridView1.Rows) 
            {              if (checkrow.Cells["Actual name"].Value.ToString() == film.actualName)
                {
                    Echo("Setting row to green for " + film.friendlyName);
                    checkrow.DefaultCellStyle.BackColor = Color.LightGreen;
                    checkrow.Cells["TT number"].Value = film.ttNumber;
                }
            }
            Echo("---------- Finished - Film data displayed -----------------------");
        }

       
        //
        // MainDetailsProcessing
        //==============================================================================
        //
        private void MainDetailsProcessing(filmBase film)
        {
            // Cuts the ld+json script block out of the main page, reads the poster URL from it,
            // downloads and shows the poster, stores the raw JSON, reloads the partial record to
            // fill the labels, then saves the parsed secondary data on a background task. Any
            // exception, or a JSON block under 100 characters, sets Program.ShowStoppingError.
            try
            {
                Echo("Extracting JSON section from main page source.");
                // Tools.chopASection is asked for the text between the ld+json script marker and a
                // closing script tag.
                film.theMainPageJSON = Tools.chopASection(film.mainPageSource, "application/ld+json\">", "</script>", false, 0, 0);
                Echo("Length of returned JSON: " + film.theMainPageJSON.Length);

                // A section under 100 characters is treated as a failed page, and processing stops
                // before anything is stored.
                if (film.theMainPageJSON.Length < 100)
                {
                    Echo("JSON Failure stopping processing");
                    Program.ShowStoppingError = true;
                    return;
                }

                Echo(film.friendlyName + "Reading JSON to get poster URL and synopsys (length " + film.theMainPageJSON.Length + ")");

                var JSONobj = Newtonsoft.Json.JsonConvert.DeserializeObject<JSONMainPageRoot>(film.theMainPageJSON);
                string imageURL = JSONobj.Image;
                // The first bit of this txt can be replaced to select a folder instead
                string imageLocalPath = imageURL.Replace("https://m.media-amazon.com/images/M/", Program.dataLocation + "FilmPosters\\");

                // The local path is the remote image URL with its host prefix swapped for the
                // FilmPosters folder; showdataOnScreen applies the same swap later to find the
                // file again.
                if (string.IsNullOrEmpty(imageLocalPath) == false)
                {
                    // setPicture reads the file from disk right after this call; if the file is
                    // absent, Image.FromFile throws and the catch below records the error.
                    _downloader.downloadPicture("poster", imageURL, film.actualName);
                    Echo("---- DISPLAYING POSTER -----");
                    setPicture(imageLocalPath, PictureSource.File);
                }
                else

                {
                    Echo("---- ERROR DISPLAYING POSTER ----- path null or empty");
                }
                // The raw JSON is stored first so getIntermediateData can read it back in Partial
                // mode and the labels come from the stored record.
                _downloader.SaveIntermediateData(film.ttNumber, film.theMainPageJSON, "JsonSection");

                thisFilm storedFilm = _retriever.getIntermediateData(film.ttNumber,"Partial");
                // SkipCast leaves the cast pane and poster alone; the cast task fills the pane
                // later.
                showdataOnScreen(storedFilm, "SkipCast");



                // Outside scan mode the log list is hidden and the per-film buttons come on as
                // soon as the main details are shown.
                if (Program.scanning == false)
                {
                    console1.Visible = false;
                    btnIMDB.Enabled = true;
                    btnMovieChat.Enabled = true;
                    btnStoryline.Enabled = true;
                    btnReviews.Enabled = true;
                }

                // The title label's font is refitted after showdataOnScreen has set its text.
                ScaleLabelFont(lblTitle);

                //= = = == = = = = = Save parsed and processed JSON to database   = = == = = = = = = = =
             

                Echo("New task for saving parsed JSON to database table TitleSecondaryData");

                // The secondary save runs on the default scheduler without being awaited;
                // DenyChildAttach stops tasks it starts from attaching to it.
                Task.Factory.StartNew(() => _downloader.SaveSecondaryData(film),
                     CancellationToken.None,
                     TaskCreationOptions.DenyChildAttach,
                     TaskScheduler.Default);
            }
            catch (Exception e)
            {

                Echo("ERROR on MainDetailsProcessing: " + e.Message);
                Echo(e.StackTrace);
                Program.ShowStoppingError = true;
            }

        }
        //
        // ShowDataOnscreen

        private void showdataOnScreen(thisFilm film, string jobMode)
        {
            // Fills the labels and the plot pane from a stored record. "Full" also shows the cast
            // HTML and loads the poster from the FilmPosters folder; any other jobMode skips both.
            // Description and keywords are combined into one page for webView2_B, with the
            // keywords hidden behind a toggle button because they may hold spoilers.
            Echo("=========Showing data on screen ==========");


            if (jobMode == "Full")
            {
                Echo("Jobmode: " + jobMode + ", processing Cast & poster");
                // ---------------------------  running  on main thread ???-----------

                Task.Factory.StartNew(() => doWebBrowser_A(film.castList));
                

                if (Program.scanning == false)
                {
                    Echo("Hiding console");
                    console1.Visible = false;
                    console1.Refresh();
                }
                // Same prefix swap as in MainDetailsProcessing, so both resolve the same poster
                // file.
                var localImagePath = film.posterurl.Replace("https://m.media-amazon.com/images/M/", Program.dataLocation + "FilmPosters\\");
                setPicture(localImagePath, PictureSource.File);
            }
            else
            {
                Echo("jobmode: " + jobMode + "skipping cat & poster");
            }
            Echo("Enabling story / rev buttons");

            btnStoryline.Enabled = true;
            btnReviews.Enabled = true;
            btnIMDB.Enabled = true;
            btnMovieChat.Enabled = true;

            // ----------------  Make a quick summary info for the story papel, in html --------------
            //
            Echo("Make a quick summary info for the story panel, in html ");

            string descriptionold = "Movie description missing"; //(Still) used on Top left panel
            // An empty description keeps the placeholder text; otherwise three line breaks
            // separate it from the keyword button.
            if (film.description != "") descriptionold = film.description.ToString() + "<br><br><br>";

            string keywords, keywordsHTML, spoilerpreamble;

            try
            {
                // Each comma closes one list item and opens the next: "heist,betrayal" gives
                // <li>heist<li></li>betrayal</li>. A null keyword string throws in Replace and the
                // catch shows the fallback list.
                keywords = "<ul> <b>Keywords:</b><br> <li>" + film.keywords.Replace(",", "<li></li>") + "</li>";

            }
            catch (Exception ex)
            {
                keywords = "<ul> <b>Keywords:</b><br> <li>Keywods not found</li>";
                Echo("Keyword error: " + ex.Message);
            }

            spoilerpreamble = "Click to show/hide keywords. Warning: may contain spoilers ";
            var sb = new System.Text.StringBuilder();
            // The keyword div starts hidden, and the button's inline script switches its display
            // between none and the default.
            sb.Append($"<div id='spoiler' style='display: none'>{keywords}</div><br/>");
            sb.Append(@"<button title='Click to Show/Hide content' type='button'"
                            + @" onclick=""if (document.getElementById('spoiler').style.display == 'none') { document.getElementById('spoiler').style.display = ''}"
                            + @"else { document.getElementById('spoiler').style.display = 'none'}"">" + spoilerpreamble + @"</button><br/>");
            keywordsHTML = sb.ToString();

            string plotHTML = "<html><body style='background-color:white;color:black;'>" + descriptionold + keywordsHTML + "</body></html>";

            // doWebBrowser_B also brings webView2_B to the front, covering the log list.
            doWebBrowser_B(plotHTML);

            Echo("Adding other JSON data , director, score , genre etc ");

            lblYearMadeValue.Text = "Year: " + film.year.ToString();
            lblTitle.Text = film.name;
            lblTVorMovieValue.Text = "TV Series or Movie: " + film.TVorMOV;
            lblGenresValues.Text = "Genres: " + film.genres;
            lblContentRatingValue.Text = "Cert:\n" + film.rating;
            // An empty or null rating replaces the "Cert:" text with "Unrated".
            if (string.IsNullOrEmpty(film.rating)) { lblContentRatingValue.Text = "Unrated"; }
            lblScoreValue.Text = "Score: " + film.score.ToString();
            lblDirectorValue.Text = "Director: " + film.Director;


            //lastly show the tv or movie tag
            lblTVorMovieValue.Text = "TVorMovie: " + film.TVorMOV;
            //reset the selected cat dtails if a new one appears

            if (film.TrailerURL != null)
            {
                // clearLastFilmsDetails disabled the trailer button, so it comes back on only for
                // a film with a trailer URL, and trailerURLglobal holds that URL for
                // btnTrailer_Click.
                btnTrailer.Enabled = true;
                trailerURLglobal = film.TrailerURL;
            }
        }

        /// <summary>
        /// Runs on a pool thread started by getStoreAndDisplayNewData. The downloader rebuilds the
        /// cast HTML from the main page and fetches actor pictures; the method then waits a few
        /// seconds for "DLpic" entries to leave Program.mainMovieThreadCount and shows
        /// Program.CastHTML in webView2_A through the marshalling doWebBrowser_A. An exception from
        /// the cast step is logged and the final display still runs.
        /// </summary>
        public void GetTheCastThreadmethod(filmBase film, CancellationToken token)
        {
            //this thread recieves all entry parameters by value , it does not go touching globals from here.

            //============================================== Get and display the cast ========
            Program.mainMovieThreadCount.Add("Cast " + film.actualName);

            try
            {
                Echo("CAST: Rewriting cast html and getting actor pics");
                _downloader.MainPageCastProcess(film.mainPageSource, film.ttNumber, film.actualName);

            }
            catch (Exception e)
            {
                Echo("ERROR in Mainmovie thread: " + e.Message);
                Echo(e.StackTrace);
            }

            // The "Cast <actual name>" entry is removed before the picture wait, so scan mode
            // stops counting this film's cast step here.
            Program.mainMovieThreadCount.Remove("Cast " + film.actualName);

            // ========================= Claean up phase =========================================

            Echo("Finished?? to do - check dlPIC threads have finished and refresh browser1");
            ListThreads("");
            // This blocks the worker thread, not the window, for at most five one-second checks,
            // then moves on whether or not the picture downloads have finished.
            WaitForNoDLpic();
            Echo("-------------------------------Refreshing browser1 to show cast pics-----------------------");
            doWebBrowser_A(Program.CastHTML);
            //no need to worry about lock ount as all pic downloads are complete.
        }

        #endregion

        //============================================ local functions ================================

        #region local methods

        // ENABLE INVOKING FROM DLPIC DSOWNLOAD THREAD 18/4/24
        public void doWebBrowser_A(string someHTML)
        {
            // Can be called from any thread: off the UI thread it re-posts itself with BeginInvoke
            // and returns at once, so the caller does not wait for navigation.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => doWebBrowser_A(someHTML)));
                return;
            }

            webView2_A.NavigateToString(someHTML);
        }

        public void doWebBrowser_B(string someHTML)
        {
            Echo("Showing plot in brower B");
            // webView2_B shares its panel with console1 and webBrowser2, so bringing it forward
            // puts the page on top.
            webView2_B.BringToFront();
            // Re-posts itself to the UI thread when called from elsewhere, in the same way as
            // doWebBrowser_A.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => doWebBrowser_B(someHTML)));
                return;
            }
            webView2_B.NavigateToString(someHTML);
        }

        public void clearLastFilmsDetails()
        {

            // Resets the picture, both HTML panes and the detail labels before a new film loads,
            // and shows the log list. Application.DoEvents lets the cleared state paint before the
            // caller moves on to slow work.
            Echo("CLEARING LAST FILM'S DETAILS ");

            //----------------------- clear picturebox and web browser 1 & 2 -----------
            if (Program.scanning == false)
            {
                setPicture("standby2.jpg", PictureSource.Embedded);
            }
            pictureBox1.Refresh();

            //--------------------------- clear HTML panels ---------------
            doWebBrowser_A(" ");
            doWebBrowser_B(" ");
            // clear  xtra details - score, genre etc

            lblYearMadeValue.Text = "";
            lblScoreValue.Text = "";
            lblContentRatingValue.Text = "";
            lblGenresValues.Text = "";
            btnTrailer.Enabled = false;
            console1.Visible = true;
            Application.DoEvents();

        }

        //====================================

        private void ScaleLabelFont(Label lab)
        {
            // The font is scaled by the smaller of the height and width ratios so the text fits
            // both ways: a 100x40 label holding text measured at 200x20 gives ratios 2 and 0.5, so
            // an 18pt font becomes 9pt. A ratio above 1 enlarges short text.
            SizeF extent = TextRenderer.MeasureText(lab.Text, lab.Font);
            float hRatio = lab.Height / extent.Height;
            float wRatio = lab.Width / extent.Width;
            float ratio = (hRatio < wRatio) ? hRatio : wRatio;
            float newSize = lab.Font.Size * ratio;
            lab.Font = new System.Drawing.Font(lab.Font.FontFamily, newSize, lab.Font.Style);

        }

        private void SetButtonImage(Button btn, string resourceName)
        {
            // Reads the embedded resource FilmBrowser.Properties.<resourceName> and scales it to
            // the button's current size, so the image keeps that size if the button later resizes;
            // a missing resource is only logged.
            var assembly = Assembly.GetExecutingAssembly();
            var fullResourceName = $"FilmBrowser.Properties.{resourceName}";
            using Stream? stream = assembly.GetManifestResourceStream(fullResourceName);

            if (stream != null)
            {
                var image = new Bitmap(new Bitmap(stream), btn.Size);
                btn.Image = image;
                btn.Text = ""; // optional: hide text if using image
                btn.ImageAlign = ContentAlignment.MiddleCenter;
                
            }
            else
            {
                Echo("---------------------Resource not found: " + fullResourceName);
            }
        }


        /// <summary>
        /// Replaces pictureBox1's image from an embedded resource or from a file on disk, then sets
        /// zoom layout and repaints.
        /// </summary>
        private void setPicture(string pathOrFile, PictureSource source = PictureSource.File)
        {
            if (source == PictureSource.Embedded)
            {
                Echo("setting embedded pic: " + pathOrFile);
                var assembly = Assembly.GetExecutingAssembly();
                var resourceName = $"FilmBrowser.Properties.{pathOrFile}";
                using (Stream? stream = assembly.GetManifestResourceStream(resourceName))
                {
                    pictureBox1.Image = new System.Drawing.Bitmap(stream);
                }

            }
            else
            {
                Echo("setting file pic: " + pathOrFile);

                // On Windows the separator is already a backslash, so the path is unchanged there.
                // Copying into a new Bitmap lets the using block dispose the loaded image and
                // release the file.
                using (Image img = Image.FromFile(pathOrFile.Replace('\\', Path.DirectorySeparatorChar)))  // tye in your full path to the bitmap file
                {
                    pictureBox1.Image = new Bitmap(img);
                }
            }

            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            // Zoom, the mode that remains in effect, fits the image inside the box and keeps its
            // aspect ratio.
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;

            pictureBox1.Refresh();
        }
        #endregion

        //FORM FROM HERE>..>
        #region frmBrowser

        //SIMPLE BUTTON OPENS URL FOR VIDEO TRAILER
        private void btnTrailer_Click(object sender, EventArgs e)
        {
            // UseShellExecute opens the URL in the default browser; the value comes from the last
            // showdataOnScreen call.
            Process.Start(new ProcessStartInfo { FileName = trailerURLglobal, UseShellExecute = true });
        }

        private void cmbPath_TextChanged(object sender, EventArgs e)
        {

            // The handler detaches itself so text it sets does not run it again, and re-attaches
            // at the end. An existing folder is loaded through refreshGrid, which also adds the
            // trailing backslash and raises the drive letter.
            cmbPath.TextChanged -= cmbPath_TextChanged; // unsubscribe from the event
            if (string.IsNullOrEmpty(cmbPath.Text) == false)
            {
                Echo("============  cmbPath has changed to " + cmbPath.Text + " =====================");
                string currentPath = cmbPath.Text;

                // test for upper case drive letter
                if (Char.IsUpper(currentPath[0]))     //=uppercase
                {
                    cmbPath.Text = Char.ToUpper(currentPath[0]) + currentPath.Substring(1);
                }

                //  unsubscribe in this added atribute first to avoid recursive radness
                if (Directory.Exists(currentPath))
                {
                    refreshGrid(currentPath);
                    
                }
                else
                {
                    Echo(" Folder doesent exist: " + currentPath);
                }
            }
            cmbPath.TextChanged += cmbPath_TextChanged; // resubscribe to the event 
        }
        #endregion

        public void cmbPath_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt from the stored recent folders every time it opens, so folders
            // visited since the last opening appear.
            cmbPath.Items.Clear();
            List<string> RecentDirs = _dbAccess.GetRecentDirs();
            foreach (string dir in RecentDirs)
            {cmbPath.Items.Add(dir);}
                Echo("  Recent dir 0 is " + RecentDirs[0]);

        }
        #region RefreshGrid
        //=======================================================================
        //  Refresh grid		(  cmbPath_TextChanged &  MainForm_Load  &  btnPrevDir_Click )
        //=======================================================================

        private void refreshGrid(string path)
        {
            // Rebuilds the grid for a folder. It checks the folder can be listed, normalises the
            // path, adds subfolders as "~DIR: " rows and files over 10,000,000 bytes (or any file
            // under an FBDemoMode path) as film rows, lets the database fill in known TT numbers,
            // binds and sorts, records the folder as recent and colours each row. Paths shorter
            // than two characters are ignored.
            if (path.Length < 2) { return; }

            //---------------------------------  check if we have access to the directory

            
                Echo(" Testing access to " + path);
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                try
                {
                    // GetDirectories is called only to provoke UnauthorizedAccessException; other
                    // exceptions, such as for a missing folder, are not caught here.
                    dirInfo.GetDirectories();
                }
                catch (UnauthorizedAccessException)
                {
                    Echo(" No access to " + path);
                    return;
                }
                Echo(" Success");
            

            // ---------------------------------make sure path contains a slash

            Echo(" Refreshing grid to " + path);

            // C:\Films becomes C:\Films\, so names can be appended directly later.
            if (path.Substring(path.Length - 1) != @"\")
            {
                path = path + @"\";
            }

            // FORCE UPPER CASE DRIVE IN FOLDER SEARCH STRING IF NEEDED

            // test for lower case drive
            if (Char.IsUpper(path[0]) == false)     //=lowercase
            {
                // Only the first character is raised: c:\films\ becomes C:\films\.
                path = Char.ToUpper(path[0]) + path.Substring(1);
            }

            // currentDir takes the adjusted path, not the text the user typed.
            currentDir = path;//store entered path adjusted in cmbpath, globally as currentdir
            //----------------
            //             grid
            //--------------
            Echo(" populating grid for path " + path);

            // GOAsync, the play and show-folder handlers and the delete handlers read these
            // columns by name, and some read the TT number by position 2, so names and order must
            // stay as they are.
            DataTable table = new DataTable();

            // Define columns / ADD 1 more column
            table.Columns.Add("Friendly name");
            table.Columns.Add("Actual name");
            table.Columns.Add("TT number");
            table.Columns.Add("File path");
            table.Columns.Add("File size");

            // Add rows

            //test filter -----
            Filtersettings fs = new Filtersettings();
            // ------------------------------------------ add folders -
            DirectoryInfo di = new DirectoryInfo(path);

            //================== folders========================
            foreach (DirectoryInfo subDir in di.GetDirectories())
            {
                // Folder rows hold the "~DIR: " name, the folder name as actual name, a
                // placeholder TT number, the parent path and size 0.
                table.Rows.Add("~DIR: " + subDir.Name, subDir.Name, "ttXxxx", path, 0);
            }


            //  =========================Files by filter==================
            string titleString = "";
            FileInfo[] files = di.GetFiles();
            int filmCount = 0;
            //----------  only files larger than 10M, unless in demo mode ---
            foreach (FileInfo file in files)
            {
                // The non-short-circuit | checks both sides. Files under 10,000,000 bytes are
                // skipped unless the path contains FBDemoMode, whose files are created empty by
                // the demo menu item.
                if ((file.Length > 10000000) | path.Contains("FBDemoMode"))
                {
                    filmCount = filmCount + 1;

                    // With filters on, fs.filterName turns the file name into a friendlier search
                    // title; otherwise the raw name is shown.
                    titleString = cbxUseFilters.Checked ? fs.filterName(file.Name) : file.Name;
                    table.Rows.Add(titleString, file.Name, "ttXxx1", path, file.Length);
                }
            }

            // The placeholder TT values are then passed, with currentDir, to
            // GetTTnumbersForFolderList, whose returned table is what gets bound; the colouring
            // below treats an empty TT number as not yet catalogued.
            Echo("Getting TTnumbers for file list, count " + table.Rows.Count);


            // dataGridView1 is done further down
            //

            // Actual SQLite search - must relate the actual FILTERED file name to what 
            // IMDB know the film as, and match it with their data . By storing the link
            //  need to call Get TTnumbers with Table1 because thats the list were acting on.


            table = _dbAccess.GetTTnumbersForFolderList(table, currentDir); //bring in any filter/replace titles for this folder we find
          
            

            //--------------  make up the overall grid
            dataGridView1.DataSource = table;

            //Maximise the friendly name column to the full width - so THAT remains the most important column
            dataGridView1.Columns[0].Width = dataGridView1.Width;
            // Sorting on the friendly name means row order no longer follows insertion order, so
            // code that needs a particular row finds it by value, as btnWrongTitle_Click does.
            dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
           

            Echo(" Search folder completed");

            // Force selection of 1st cell
            //===========================
            if (filmCount > 0)
            {
                // Only when at least one film row was added; a folder holding only subfolders gets
                // no selection.
                Echo("  Selecting row 1");
                dataGridView1.Rows[0].Cells[0].Selected = true;
            }

            //Trigger emtry of this  fpath into the dot DB_RecentDirs (if its not already there)
            Echo("  Storing path: "+path);
            // The adjusted path is what goes into the recent-folder list that the drop-down and
            // the next start read.
            _dbAccess.storeDirectory(path);


            // ------= = = = = = = =       Turn lines Red that are not in database = == = = = = = = = =
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
            // Yellow marks folders, pink a row whose TT number (column 2) is empty, green a
            // catalogued one. Scan mode finds pink rows by the colour's name, so these colours
            // carry meaning.
            if(row.Cells["Friendly name"].Value.ToString().Contains("~DIR"))
                    {row.DefaultCellStyle.BackColor = Color.LightYellow;}
                else if (row.Cells[2].Value.ToString() == "")
                    { row.DefaultCellStyle.BackColor = Color.LightPink;}
                else
                { row.DefaultCellStyle.BackColor = Color.LightGreen;}
            }
        }

        private void cbxUseFilters_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding is needed because the friendly names are produced inside refreshGrid.
            refreshGrid(currentDir); // refresh the grid to show filtered names
        }
        


        //   FOLDER NAVIGATION UP!
        private void btnPrevDir_Click(object sender, EventArgs e)
        {

            // The trailing backslash is stripped first because GetParent of C:\Films\Noir\ is
            // C:\Films\Noir itself, while without it the parent is C:\Films. The parent gets its
            // slash back and is applied through cmbPath.Text; when GetParent returns null nothing
            // changes.
            string SourceFolder = currentDir;
            // cut any trailing slah or we cant go back nay further!
            if (SourceFolder.Substring(SourceFolder.Length - 1) == @"\")
            {
                SourceFolder = SourceFolder.Remove(SourceFolder.Length - 1, 1);
                Echo("slash detected");
            }

            DirectoryInfo parentFolder = Directory.GetParent(SourceFolder);
            if (parentFolder == null) { return; }
            string grandpaFolder = parentFolder.FullName;

            // and then put a slash back at the end!!
            if (grandpaFolder.Substring(grandpaFolder.Length - 1) != @"\")
            {
                grandpaFolder = grandpaFolder + @"\";
            }

            cmbPath.Text = grandpaFolder;
          
        }
        #endregion

        public void btnStoryline_Click(object sender, EventArgs e)
        {
            //full plot can come from either the local database of off the web 
            console1.Visible = false;

            Echo("Getting plot ");
            // The full plot is read from the database by selectedFilm's TT number and shown in
            // webView2_B, with the log list hidden.
            string plot = _retriever.getPlot(selectedFilm.ttNumber);

            Echo("got plot, len " + plot.Length);
            doWebBrowser_B(plot);
        }

        //=====
        //Get review .  uses SQLlite 
        //================
        private void btnReviews_Click(object sender, EventArgs e)
        {
     
            console1.Visible = false;
            // Reviews come from the database for selectedFilm's TT number, not from a new
            // download.
            string result = _retriever.GetReviews(selectedFilm.ttNumber);
            doWebBrowser_B(result);



        }
        //-----------------------------------------------
        // Return steps to the next control when no accept button is set
        //-----------------------------------------------
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // return true here to stop the event from being further processed
            if (keyData == Keys.Return && this.AcceptButton == null)
            {
                TextBoxBase txt = ActiveControl as TextBoxBase;

                // Multiline text boxes keep Enter for new lines; for any other control, or none,
                // focus moves forward through tab stops, wrapping at the end, and returning true
                // stops further processing of the key.
                if (txt == null || !txt.Multiline)
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region menubuttons

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The appended backslash gives the path the same ending refreshGrid stores.
                    cmbPath.Text = dialog.SelectedPath + @"\";
                }
            }
        }


        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void fileToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            UpdateStatus(e.ClickedItem);
            // The comparison uses the text with its & mnemonic marker, because an item's ToString
            // returns its Text.
            if (e.ClickedItem.ToString() == "&Open")  // 
            {
                btnBrowse_Click(null, EventArgs.Empty);
            }
        }

        void UpdateStatus(ToolStripItem item)
        {
            if (item != null)
                string.Format("{0} selected", item.Text);
        }
        private void helpToolStripMenuItem_Click(object sender, ToolStripItemClickedEventArgs e)
        {

            MessageBox.Show(e.ClickedItem.ToString());
        }

        #endregion

        private void helpToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The about form is shown without blocking the main window.
            frnWtf_is_this_thing about = new frnWtf_is_this_thing();
            about.Show();
        }

        private void btnDatabaseQuery_Click(object sender, EventArgs e)
        {
            Echo("Database tab selected");
            // The query dialog shares the connection and lock. On OK its table replaces the grid's
            // source; DataSource is set to null first because Rows.Clear cannot run on a
            // data-bound grid.
            using(frmDataBaseQuery frmQuery = new frmDataBaseQuery(_conn, _dbLock))
            {
                if (frmQuery.ShowDialog() == DialogResult.OK)
                {
                    Echo("putting results into grid");
                    dataGridView1.DataSource = null;
                    dataGridView1.Rows.Clear();
                    dataGridView1.DataSource = frmQuery.queryResults;
                }
            }    
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Echo("Tab: " + tabControl2.SelectedIndex);

            // Every tab rebinds dataGridView1: 0 reloads the current folder, 1 binds a fixed join
            // over the title, identity and actor tables, 2 lists the watch lists and binds the
            // first one.
            switch (tabControl2.SelectedIndex)
            {

                case 0:
                    Echo("Folder tab selected");
                    tblLayoutFolderButtons.Location = new Point(100,130);
                    cmbPath.Text = currentDir;
                    refreshGrid(currentDir); 
                    break;

                    case 1:
                // The join with actorhistory keeps only titles that have at least one actor row,
                // and DISTINCT drops the repeats that join makes, one per actor. substr keeps the
                // first three characters of the score, so 7.85 shows as 7.8.
                string initialQuery = "SELECT DISTINCT Info.Filmtitle,ID.filepath,ID.filetitle,Info.ttnumber,substr(Info.score,1,3) as Score,ID.fileSize, Info.Genres, Info.year FROM titleSecondarydata as Info INNER JOIN filmidentity AS ID on ID.ttnumber = Info.ttnumber INNER JOIN actorhistory AS act on Act.TTNumber = Info.TTnumber";
                queryResults = _dbAccess.getCustomQuery(initialQuery);
                Echo("putting results into grid");
                dataGridView1.DataSource = null;
                dataGridView1.Rows.Clear();
                dataGridView1.DataSource = queryResults;
                break;



            case 2:
                    // watchlist
                    Echo("WatchList tab selected");
                   // populate cmbWatchlist with list names from filmwatchlists table
                    List<string> Lists = _dbAccess.GetWatchListList();
                    Lists.Sort();
                    cmbWatchListsMW.Items.Clear();
                    foreach (string watchlist in Lists)
                    { cmbWatchListsMW.Items.Add(watchlist); }
                    // FirstOrDefault gives empty text when no lists exist; the selection handler
                    // is then called directly so the grid shows the chosen list.
                    cmbWatchListsMW.Text = Lists.FirstOrDefault() ?? "";
                    cmbWatchListsMW_SelectedIndexChanged(null, null); // trigger refresh of watch list grid
                    break;
                default:
                    Console.WriteLine("Default case");
                    break;
            }
        }

        private void btnDBQuery_Click(object sender, EventArgs e)
        {

        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // playfilm
            int rowNumber = dataGridView1.CurrentCell.RowIndex;
            string filepath = dataGridView1.Rows[rowNumber].Cells["File path"].Value.ToString();
            string actualName = dataGridView1.Rows[rowNumber].Cells["Actual name"].Value.ToString();

            // The file name is appended only when the folder cell does not already contain it, so
            // a path that already includes the name is not doubled.
            if (!filepath.Contains(actualName))
            {
                filepath = Path.Combine(filepath, actualName);
            }

            Echo("Launching " + filepath);
            // UseShellExecute opens the file with its default application; a failure is reported
            // to the user rather than thrown.
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = filepath,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to launch video:\n" + ex.Message);
            }


        }

        private void btnShowFolder_Click(object sender, EventArgs e)
        {
            // showinfolder
            Echo("--------------------------------------");
            int rowNumber = dataGridView1.CurrentCell.RowIndex;
            string folderPath = dataGridView1.Rows[rowNumber].Cells["File path"].Value.ToString();
            string actualFile = dataGridView1.Rows[rowNumber].Cells["Actual name"].Value.ToString();
            string friendlyName = dataGridView1.Rows[rowNumber].Cells["Friendly name"].Value.ToString();

            Echo("Opening folder: " + folderPath);
            Echo("at file / folder: " + selectedFilm.actualName);
            // A folder row needs only its folder to exist, a file row needs folder plus file;
            // explorer then opens with /select so the item is highlighted.
            bool allow = false;

            //both being dirs and being files should work..

            //folder
            if (friendlyName.Contains("~DIR: "))
            {
                if (Directory.Exists(folderPath))
                {
                    allow = true;
                }
            }

            //not folder
            else
            {
                if (File.Exists(folderPath + actualFile))
                {
                    allow = true;
                }
            }

            // For a folder row the File path cell holds the parent folder, so appending the actual
            // name points at the subfolder itself: C:\Films\ plus Noir gives C:\Films\Noir.
            if (!folderPath.Contains(actualFile))
            {
                folderPath = folderPath + actualFile;
            }


            if (allow == true)
            {
                string argument = "/select, \"" + folderPath + "\"";
                System.Diagnostics.Process.Start("explorer.exe", argument);
            }
            else
            {
                MessageBox.Show("Problem! file may not exist , try the 'check duplicates' on tools menu");
            }
        }

        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            // move to another folder

            if (selectedFilm.friendlyName.Contains("~DIR"))
            {
                // take no notice
                setPicture("vaultboycross.jpg", PictureSource.Embedded);
                MessageBox.Show("Thats a folder, move it yourself");
                setPicture("foldernotice.jpg", PictureSource.Embedded);
                return;
            }
            // Folder rows are refused above; a file goes to the move dialog by its full path.
            frmMoveFilmForm frmMove = new frmMoveFilmForm(_conn, _dbLock, (selectedFilm.filePath + selectedFilm.actualName));
            frmMove.ShowDialog();
            int rowNumber = dataGridView1.CurrentCell.RowIndex;


            // reload grid because path of movie has changed
            refreshGrid(currentDir);
            // After the grid is rebuilt the cursor returns to the same index, limited to the last
            // row because the moved file may have left this folder.
            dataGridView1.CurrentCell = dataGridView1.Rows[Math.Min(rowNumber, dataGridView1.RowCount - 1)].Cells[0];

        }

        private void btnWatchListView_Click(object sender, EventArgs e)
        {
            //  watchlistviw
            frmWatchLists frmWL = new frmWatchLists(_conn, _dbLock);
            frmWL.ShowDialog();

        }

        private void btnWatchListAdd_Click(object sender, EventArgs e)
        {
            Echo("Sending film to WL form: " + selectedFilm.ttNumber);
            // The watch-list dialog receives the selected film's TT number so it can add or edit
            // that title.
            frmWatchLists frmWL = new frmWatchLists(_conn, _dbLock, selectedFilm.ttNumber);
            frmWL.ShowDialog();
        }
        //================================ Misc buttons/ tests ================================  
        private delegate void EchoCallback(string text);
        /// <summary>
        /// Each log line is prefixed with MN and Task.CurrentId, which is empty outside a task, so
        /// lines from background tasks can be told apart: "MN12: Success".
        /// </summary>
        public void Echo(string str)
        {
            // echo2 calls the form directly, but for threading needs cross- thread checking

            Echo2("MN" + Task.CurrentId + ": " + str);
          
        }

        /// <summary>
        /// Posts itself to the UI thread when needed, appends to console1 and standard output, then
        /// scrolls so the last line stays in view: a 600-pixel client area with 15-pixel items fits
        /// 40, so 100 items give a TopIndex of 61.
        /// </summary>
        public void Echo2(string str)
        {
            if (console1.InvokeRequired)
            {
                console1.BeginInvoke(new Action<string>(Echo2), str);
                return;
            }

            console1.Items.Add(str);
            Console.WriteLine(str); //vs console in just for debugging realtime. for aftermath use the giant irectbox at the bottom of the main panel
            int numItemsPerPage = console1.ClientSize.Height / console1.ItemHeight;
            console1.TopIndex = Math.Max(console1.Items.Count - numItemsPerPage + 1, 0);

        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            optionsForm options = new optionsForm();
            options.ShowDialog();
        }

        //
        //=====================
        // wrong title found form
        //=====================
        private void btnWrongTitle_Click(object sender, EventArgs e)
        {
            // Opens the wrong-title dialog for the selected file, rebuilds the grid, re-selects
            // the row whose friendly name matches the old one and reruns GO in single-click mode
            // to load the corrected title.
            filmBase film = selectedFilm;

            Echo("Wrong movie found button pressed");

            string currentFilePath = film.filePath + film.actualName;

            frmWrongTitleForm wrongTitleForm = new frmWrongTitleForm(currentFilePath, film.friendlyName, _conn, _dbLock);
            wrongTitleForm.ShowDialog();

            // force full grid refresh because we dont want to give the parent form a lock on the sapefy key just so it can ask us for the current values ...
            refreshGrid(currentDir);
            
            // need to find the new row  ..
            int rowCount = dataGridView1.RowCount;
            // Every matching row is made current in turn, so when names repeat the last match is
            // the one left selected.
            for (int i = 0; i < rowCount; i++)
            {
                string cellval = dataGridView1.Rows[i].Cells[0].Value.ToString();
                Echo(cellval + "   " + film.friendlyName);
                if (cellval == film.friendlyName)
                {
                    Echo(cellval + "   " + film.friendlyName);
                    dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
                    dataGridView1.FirstDisplayedScrollingRowIndex = i;
                    dataGridView1.Update();
                }
            }
            GOAsync("cellSingleClick");
        }

        //=====================
        // find duplicates form
        //=====================
        private void findDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDuplicates dups = new frmDuplicates(_conn, _dbLock);

            dups.ShowDialog();

        }

    private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string url= e.Url.ToString();
            Echo("browser 1 (castwindow) is navigating (why?) to " + url);
            // Links to the film site or MovieChat are cancelled inside the control and opened in
            // the default browser instead.
            if (url.Contains("www.imdb.com") || url.Contains("moviechat.org"))  
            {
                //don't stay - launch actor site
                e.Cancel = true;
                System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = e.Url.ToString(), UseShellExecute = true });
            }
        }

        private void webBrowser2_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {

            string url = e.Url.ToString();
            
            if (!url.Contains("about:blank")) // screen for a page exit
            {
                url = url.Replace("about:", "www.imdb.com"); //fix the link
                e.Cancel = true;
                System.Diagnostics.Process.Start(url); // exit link

            }
        }

        private void btnConsole_Click(object sender, EventArgs e)
        {
            // = = = = = = = = =  CLICE TO MAKE THE NOTICE OF WHAT WE ARE DOING GO AWAY = = = = = = = == 
            console1.Visible = true;
            console1.BringToFront();
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            // Reuses GOAsync's double-click branch, which sets cmbPath.Text to the subfolder.
            int rowNumber = dataGridView1.CurrentCell.RowIndex;
            string friendlyName = dataGridView1.Rows[rowNumber].Cells[0].Value.ToString();
            if (friendlyName.Contains("~DIR: "))
            {
                GOAsync("cellDblClick");
            }
            else
            {
                MessageBox.Show("Thats not a folder , so cant gon into it!:" + friendlyName);
            }

        }

        private void cmbWatchListsMW_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The chosen list's films replace whatever the grid showed, whichever tab is open.
            DataTable watchlistTable = _dbAccess.GetWatchListDataTable(cmbWatchListsMW.Text);

            dataGridView1.DataSource = watchlistTable;

        }

        private void RefreshListCombo()
        {

            Console.WriteLine("refreshing List combo");
            // populate cmbWatchlist with list names from filmwatchlists table
            List<string> Lists = _dbAccess.GetWatchListList();
            foreach (string watchlist in Lists)
            { cmbWatchListsMW.Items.Add(watchlist); }
            cmbWatchListsMW.Text = Lists[0];

        }

        /// <summary>
        ///  MODE  BUTTONS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void folderModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Changing SelectedIndex raises tabControl2_SelectedIndexChanged, which rebinds the
            // grid; the two handlers below work the same way.
            tabControl2.SelectedIndex = 0;

        }

        private void watchlistModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl2.SelectedIndex = 2;
        }

        private void databaseModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl2.SelectedIndex = 1;
        }



        #region datagridstuff

        //=========================================================
        // dataGridView1 click events     both call goAsync
        //==========================================================

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Both click kinds go through GOAsync, which decides from the mode string what a
            // folder row does.
            GOAsync("cellSingleClick");
        }

        private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GOAsync("cellDblClick");
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        /// <summary>
        ///  Scanning stuff
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      
        private void btnStartScan_Click(object sender, EventArgs e)
        {
            // Turns scan mode on, empties the shared job list and runs FindARedRowAndSelectIt on a
            // pool thread, so its sleeps do not freeze the window.
            Echo("Finding next unscanned film ( red line one)");
            doWebBrowser_A("<!DOCTYPE html>\r\n<html>\r\n<body><h>Scan mode </h><p>program is now scanning the folder  </br>press stop scan button to stop</p></br> </body>\r\n</html>");
            Program.scanning = true;
            Program.mainMovieThreadCount.Clear();


            //script the navigation of  the interstial
            // using the list of red movies here

            Task.Factory.StartNew(() => FindARedRowAndSelectIt());
        }
        //=========================================================================================================
        private void FindARedRowAndSelectIt()
        {
            //check threadcount doesnt contain the film to be downloaded
            //======  Find the red rows ========
            Echo("SCAN: ---------------------Finding next red row");
            // One scan step. On the UI thread it finds the first pink row whose friendly name is
            // not contained in any tracked entry and starts GO on it. Back on this thread it ends
            // scan mode when no pink row exists, waits while five or more entries are tracked,
            // sleeps about twenty seconds, then runs again only if scanning is still on and the
            // job list is empty; otherwise the chain ends until started again.
            bool redRowsFound = false;
            // The grid is read and GO started on the UI thread; only the waits below stay on this one.
            Invoke(new Action(() =>
            {
            int grdRowCount = dataGridView1.RowCount;
            for (int i = 0; i < grdRowCount; i++)

            {
                // Pink rows are found by the colour's name, so refreshGrid and the delete handlers
                // must keep using Color.LightPink, and a row turned green by a finished download
                // drops out.
                if (dataGridView1.Rows[i].DefaultCellStyle.BackColor.ToString() == "Color [LightPink]")
                {
                    redRowsFound = true;
                    string cellval = dataGridView1.Rows[i].Cells[0].Value.ToString();

                    bool exists = false;
                    foreach (string checkVal in (Program.mainMovieThreadCount))
                    {
                        Echo("SCAN: Checking "+checkVal+"  against"+cellval);
                        // Entries look like "Mainmovie <friendly name>", so a film already being
                        // fetched is skipped; a name that is part of another tracked entry is
                        // skipped too.
                        if (checkVal.Contains(cellval)) { exists=true;}
                    }

                    //exsits = false means  this red line film is not currently being downloaded
                    if (exists == false)
                    {
                        Echo("SCAN: Beginning DL for Movie >>>" + cellval + "<<<  DL list total is " + Program.mainMovieThreadCount.Count);
                        //got red row to do
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
                        dataGridView1.FirstDisplayedScrollingRowIndex = i;
                        //start DL process for it
                        GOAsync("cellSingleClick");

                        // Only one film is started per step.
                        break;
                    }
                    else {Echo("SCAN: " + cellval + "IS in progress"); };
                }
            }
            }));
            if (redRowsFound == false) //stopping condition basically
            {
                Program.scanning = false;
                Echo("folder scanned , stopping scan mode" );
            }

            // if we called this from a thread on an error this thread can proceed even if 
            //  MOvieThreadscount trick maybe allow time for the thread too begin - avoids exception

            while (Program.mainMovieThreadCount.Count >= 5)
            {
                // Entries are counted, not films: one film can hold GO Method, Mainmovie and Cast
                // entries at the same time.
                Echo("SCAN: Too many movies being downloaded (" + Program.mainMovieThreadCount.Count + "), please wait");
                System.Threading.Thread.Sleep(1000);
                foreach (string x in Program.mainMovieThreadCount) { Echo("SCAN: delay while DL ing " + x); }
            }
            
            //check we have an open space
                for (int j = 0; j < 10; j++)
                {
                    try
                    {
                        // Ten two-second sleeps give the started film about twenty seconds; ToList
                        // takes a copy before logging, and the try/catch keeps an error while
                        // listing from ending the wait.
                        Echo("SCAN: waiting " + j + ", threadcount " + Program.mainMovieThreadCount.Count);
                        System.Threading.Thread.Sleep(2000);

                        foreach (string s in Program.mainMovieThreadCount.ToList())
                        {
                            Echo("SCAN: ThreadOpen :  " + s);
                        }
                   } 
                  catch(Exception e)
                  {Echo("scan Error: " + e.Message); }
                }

             // Each further step is a nested call on the same pool thread.
             if (Program.scanning == true && Program.mainMovieThreadCount.Count == 0)
            {FindARedRowAndSelectIt();}
        }
        

        private void btnStopScan_Click(object sender, EventArgs e)
        {
            Echo("######### SCAN MODE STOPPING #############"); 
            // Only the flag changes: downloads already started carry on, and the running step
            // stops at its next check.
            Program.scanning=false;
        }

        public void WaitForNoDLpic()
        {

            // Checks for any entry containing DLpic, ignoring case, at most five times with a
            // one-second sleep between, then returns whether or not such entries remain.
            for (int i = 0; i < 5; i++)
            {
                if (!Program.mainMovieThreadCount.Any(item => item.Contains("DLpic", StringComparison.OrdinalIgnoreCase)) )
                {
                    Echo("No DLpic threads still downloading, proceeding");
                    break;
                }

                Echo("Waiting for DLpic threads to finish...");
                System.Threading.Thread.Sleep(1000);
            }
        }

        private void ListThreads(string action="")
        {
            Echo("Threadlist count " + Program.mainMovieThreadCount.Count);
            foreach (string thread in Program.mainMovieThreadCount)
            {
                Echo("Thread: " + thread);
            }

        }

        private void emptyHTMLPanels() 
        { 

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // Close raises FormClosing, which reindexes the tables and saves the window size.
            this.Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void reIndexDatabasehelpsPerformanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _dbAccess.reindex("all");
        }

        private void scanThisFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnStartScan_Click(null, null); // simulater button press
        }

        private void reindexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _dbAccess.reindex("");
        }

        private void dropIndexesToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            Echo("Deleting Indexes");
            _dbAccess.deleteOrReindexAllIndexes("delete","");
            Echo("done");
        }

        private void createIndexesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Echo("CreatingIndexes");
            _dbAccess.createIndexes();
            Echo("done");
        }

        private void demoModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a folder in My Documents holding empty files named after films; refreshGrid
            // lists them despite their zero size because the path contains FBDemoMode. File.Create
            // truncates files that already exist, and each stream is disposed at once so no handle
            // stays open.
            string homeFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            string DemoModeFolder = homeFolder + "\\FBDemoMode";

            Directory.CreateDirectory(DemoModeFolder);
            File.Create(DemoModeFolder+ "\\Frankenstein (1931)").Dispose();
            File.Create(DemoModeFolder + "\\Triangle").Dispose();
            File.Create(DemoModeFolder + "\\Titanic(1997)").Dispose();
            File.Create(DemoModeFolder + "\\Poseidon(2006)").Dispose();
            File.Create(DemoModeFolder + "\\Armageddon(1998)").Dispose();
            File.Create(DemoModeFolder + "\\Clueless(1995)").Dispose();
            File.Create(DemoModeFolder + "\\Cars(2006)").Dispose();
            File.Create(DemoModeFolder + "\\Vertigo(1958)").Dispose();
            File.Create(DemoModeFolder + "\\Carrie(1976)").Dispose();
            File.Create(DemoModeFolder + "\\Twins(1988)").Dispose();
            File.Create(DemoModeFolder + "\\Rocky(1976)").Dispose();
            File.Create(DemoModeFolder + "\\Avatar(2009)").Dispose();
            File.Create(DemoModeFolder + "\\Stardust(2007)").Dispose();
            File.Create(DemoModeFolder + "\\Airplane!(1980)").Dispose();
            File.Create(DemoModeFolder + "\\Goodfellas(1990)").Dispose();
            File.Create(DemoModeFolder + "\\Speed(1994)").Dispose();
            File.Create(DemoModeFolder + "\\ Grease(1978)").Dispose();
            File.Create(DemoModeFolder + "\\Casablanca(1942)").Dispose();

            // Assigning the text opens the demo folder through cmbPath_TextChanged.
            cmbPath.Text = DemoModeFolder;
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {

            // The title bar shows the live window size and the installed version.
            this.Text = "Filmbrowser (" + this.Size.Width + "x" + this.Size.Height + ") version " + Program.installedVersion;
        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cmbPath_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lblGenres_Click(object sender, EventArgs e)
        {

        }

        private void lblPublishedValue_Click(object sender, EventArgs e)
        {

        }


        private static void Pause(string message)
        {
            MessageBox.Show(message + "\nPress OK to continue.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void reIndexDatabasehelpsSpeedQueriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _dbAccess.reindex("");
        }

        private void lblModeCaptionFldr_Click(object sender, EventArgs e)
        {
               }

        private void label1_Click(object sender, EventArgs e)
        {
        
        }

        private void lblModeCaptionDB_Click(object sender, EventArgs e)
        {

        }

        private void importOfflineFilmListToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void btnIMDB_Click(object sender, EventArgs e)
        {
            // Opens the title page for selectedFilm in the default browser; the button is enabled
            // only after a film's details have been shown.
            Process.Start(new ProcessStartInfo { FileName = "https://www.imdb.com/title/" + selectedFilm.ttNumber, UseShellExecute = true });
        }

        private void btnMovieChat_Click(object sender, EventArgs e)
        {
           // Same pattern as the title-page button, using selectedFilm's TT number on MovieChat.
           Process.Start(new ProcessStartInfo { FileName = "https://moviechat.org/" + selectedFilm.ttNumber, UseShellExecute = true });
        }

        private void changeDatabaseFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void showDatabaseDetailsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show(" Db location: "+Program.dataLocation+"\n Db filename: "+Program.dataBaseName);
        }

        private void showDatabaseDetailsToolStripMenuItem_Clickxx_CANDELETE(object sender, EventArgs e)
        {

        }

        private void tblLayoutPnlNavSection_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// new stuffs 22/5/25
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///
        private void BtnEditFilters_Click(object sender, EventArgs e)
        {
            MessageBox.Show("There will be a way to edit name filters in the next version!");
        }

        private void LblTVorMovieValue_Click(object sender, EventArgs e)
        {

        }

        private void createNewDatabseToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Echo("noo 1");
            // The setup dialog receives the same connection and lock the form uses.
            frmDbLocationSetup frmdblocation = new frmDbLocationSetup(_conn, _dbLock);
            frmdblocation.ShowDialog();
        }

        private void createNewDatabseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Echo("noo 2");
            frmDbLocationSetup frmdblocation = new frmDbLocationSetup(_conn,_dbLock);
            frmdblocation.ShowDialog();
        }

        private void reDownloadDataForThisMovieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //this delteery refall data about this movie , and causes it to re DL it all from IMDB again. We do allow the case of it not being alre4ady there

            int rowNumber = dataGridView1.CurrentCell.RowIndex;
            // Deletes the stored data for selectedFilm, turns the row pink and reruns GO.
            // DeleteEntryFromDatabase blanks the row's TT number, so GO finds none and searches
            // and downloads afresh.
            DataGridViewRow row = dataGridView1.Rows[rowNumber];
            //get TT for this film - but what if that the coreect ID ! swells  tt notc saved in list!? this will call delete ever on non ttnumbered films
            string TTtoDelete = Convert.ToString(row.Cells["TT number"].Value); //can we deleted an unset tt??
            Echo("RELOAD: This rows tt is " + TTtoDelete+" fn is "+selectedFilm.friendlyName);

            DeleteEntryFromDatabase(selectedFilm);

            row.DefaultCellStyle.BackColor = Color.LightPink;
            GOAsync("cellSingleClick");
        }

        private void deleteATTNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //deleting this ttnumber from this films, or from the grid, should be the same as down below
            //first job is to delete this ttnumber, making its name go red and its ttnumber blank.
            string ttToDelete = Microsoft.VisualBasic.Interaction.InputBox("Type the TTnumber to be deleted", "Title", "Default", -1, -1);
            // Only the typed TT number is filled in; the name and path are empty, so the delete
            // goes by number.
            DeleteEntryFromDatabase(new filmBase { ttNumber = ttToDelete, actualName = "", filePath = "" });

            // make the corresponding grid row go red so the user notices it
            
                string theRowIs = "";
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                // Column 2 is the TT number; the first matching row is turned pink and its actual
                // name is kept for the log.
                if (row.Cells[2].Value.ToString().Equals(ttToDelete))
                {
                    theRowIs = row.Cells[1].Value.ToString();
                    row.DefaultCellStyle.BackColor = Color.LightPink;
                    break;
                }
            }

            Echo("Turn red for actualname: " + theRowIs);

        }

        private void deleteEntryForThisFimToolStripMenuItem_Clickxxxxxx(object sender, EventArgs e)
        {

        }

        private void DeleteEntryFromDatabase(filmBase TTandTitle)
        {
            // delete and replace the currently found TTnumber  with this new one

            Echo("******************* DELETE  *************");
            // Removes the film's stored data through the database helper, then blanks the TT
            // number of every grid row holding it and turns those rows pink, so a later GO or scan
            // treats them as new.
            Echo("** starting for "+TTandTitle.friendlyName);

            _dbAccess.deleteAllFilmIDandData(TTandTitle);


            Echo("Remove TTnumber from Grid");
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["TT number"].Value.ToString() == TTandTitle.ttNumber)
                {
                    Echo("Setting row back to red for " + TTandTitle.ttNumber);
                    row.DefaultCellStyle.BackColor = Color.LightPink;
                    row.Cells["TT number"].Value = "";
                }
            }

            setPicture("MovieDataDeleted.jpg", PictureSource.Embedded);
      
        }

        private void deleteEntryForThisFimToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // delete and replace the currently found TTnumber  with this new one

            int rowNumber = dataGridView1.CurrentCell.RowIndex;
            DataGridViewRow row = dataGridView1.Rows[rowNumber];
            //get TT for this film - but what if that the coreect ID ! swells  tt notc saved in list!?
            string TTtoDelete = Convert.ToString(row.Cells["TT number"].Value);
            Echo("DELETE: This rows tt is " + TTtoDelete + " fn is " + selectedFilm.friendlyName);

            // selectedFilm, not the row value read above, decides what is deleted.
            DeleteEntryFromDatabase(selectedFilm);
           
            row.DefaultCellStyle.BackColor = Color.LightPink;
        }

        private void showDatabaseDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Database details: \nFolder: " + Program.dataLocation + "\nDb Filename: " + Program.dataBaseName);
        }

        private void webView22_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that Dispose releases; InitializeComponent registers toolTip1 in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Label lblContentRatingValue;
        private Label lblYearMadeValue;
        private ToolStripMenuItem findDuplicatesToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private Button btnStoryline;
        private Button btnReviews;
        private Label lblGenresValues;
        private WebBrowser webBrowser2;
        private WebBrowser webBrowser1;
        private PictureBox pictureBox1;
        private TextBox Sourcebox;
        /// <summary>
        /// Public so other classes can reach the log list that Echo2 writes to.
        /// </summary>
        public ListBox console1;
        private Label lblTitle;
        private Button btnTrailer;
        private Button btnConsole;
        private Label lblScoreValue;
        private Button btnWrongTitle;
        private Button btnEditFilters;
        private Button btnGo;
        private Button btnPlay;
        private Button btnShowFolder;
        private CheckBox cbxUseFilters;
        private Button btnMoveTo;
        private Button btnWatchListAdd;
        /// <summary>
        /// Public so other classes can read the grid that the handlers here rebind.
        /// </summary>
        public DataGridView dataGridView1;
        private SplitContainer splitContainer1all;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3mid;
        private Panel panel2left;
        private Panel panel3right;
        private TableLayoutPanel tblLayoutPnlFilmDetails;
        private Label lblDirectorValue;
        private ToolStripMenuItem folderModeToolStripMenuItem;
        private ToolStripMenuItem watchlistModeToolStripMenuItem;
        private ToolStripMenuItem databaseModeToolStripMenuItem;
        private TableLayoutPanel tblLayoutPnlNavSection;
        private Button btnForward;
        private ComboBox cmbPath;
        private Button btnPrevDir;
        private Button btnBrowse;
        private ToolStripMenuItem reIndexDatabasehelpsSpeedQueriesToolStripMenuItem;
        private Button btnIMDB;
        private Button btnMovieChat;
        private ToolStripMenuItem scanningToolStripMenuItem;
        private ToolStripMenuItem scanThisFolderToolStripMenuItem;
        private BackgroundWorker backgroundWorker1;
        private Button btnStopScan;
        private Button btnStartScan;
        private Button btnScan2;
        private ToolStripMenuItem demoModeToolStripMenuItem;
        private SplitContainer splitContainer4;
        private TableLayoutPanel tblLayoutPnlBotmLeft;
        private TableLayoutPanel tblLayoutFolderButtons;
        private Label lblModeCaptionDB;
        private Label lblTVorMovieValue;
        private TableLayoutPanel tblPanelModeButtons;
        private TabControl tabControl2;
        private TabPage Folders;
        private TabPage Database;
        private TabPage WatchLists;
        private Label lblModeCaptionFldr;
        private TableLayoutPanel tblLayoutWatchListButtons;
        private ComboBox cmbWatchListsMW;
        private Label lblModeCaptionWL;
        private Button btnDatabaseQuery;
        private ToolStripMenuItem importOfflineFilmListToolStripMenuItem;
        private ToolStripMenuItem clearLogFileToolStripMenuItem;
        private ToolStripMenuItem openLogViewerToolStripMenuItem;
        private BackgroundWorker backgndWkCastList;
        private ToolStripMenuItem databaseToolStripMenuItem;
        private ToolStripMenuItem reindexToolStripMenuItem;
        private ToolStripMenuItem dropIndexesToolStripMenuItem;
        private ToolStripMenuItem createIndexesToolStripMenuItem;
        private ToolStripMenuItem deleteATTNumberToolStripMenuItem;
        private ToolStripMenuItem deleteEntryForThisFimToolStripMenuItem;
        private ToolStripMenuItem showDatabaseDetailsToolStripMenuItem;
        private ToolStripMenuItem createNewDatabseToolStripMenuItem;
        private ToolStripMenuItem reDownloadDataForThisMovieToolStripMenuItem;
        /// <summary>
        /// Scraping browser for title and search pages, and the cast display; its virtual host maps
        /// actorpics to the actor-pictures folder.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webView2_A;
        private Button BtnDevTest;
        /// <summary>
        /// Shows plot, keywords and reviews, and is the second core handed to the Scraper.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webView2_B;

        protected override void Dispose(bool disposing)
        {
            // The container is released only when called from Dispose(), not from a finalizer; the
            // base call disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The left split holds the menu, the mode tabs, the file grid and
        /// the action buttons. On the right, the picture box sits above webView2_A (with
        /// webBrowser1 hidden there), and the details table sits above console1, webBrowser2 and
        /// webView2_B stacked in one panel. The event handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip1 = new ToolTip(components);
            btnStoryline = new Button();
            btnReviews = new Button();
            btnTrailer = new Button();
            btnWrongTitle = new Button();
            btnEditFilters = new Button();
            btnGo = new Button();
            btnPlay = new Button();
            cbxUseFilters = new CheckBox();
            btnMoveTo = new Button();
            btnBrowse = new Button();
            btnPrevDir = new Button();
            btnForward = new Button();
            btnScan2 = new Button();
            btnStopScan = new Button();
            btnStartScan = new Button();
            btnIMDB = new Button();
            btnMovieChat = new Button();
            tblLayoutFolderButtons = new TableLayoutPanel();
            cmbPath = new ComboBox();
            lblModeCaptionFldr = new Label();
            lblModeCaptionDB = new Label();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            findDuplicatesToolStripMenuItem = new ToolStripMenuItem();
            scanningToolStripMenuItem = new ToolStripMenuItem();
            scanThisFolderToolStripMenuItem = new ToolStripMenuItem();
            demoModeToolStripMenuItem = new ToolStripMenuItem();
            importOfflineFilmListToolStripMenuItem = new ToolStripMenuItem();
            clearLogFileToolStripMenuItem = new ToolStripMenuItem();
            openLogViewerToolStripMenuItem = new ToolStripMenuItem();
            databaseToolStripMenuItem = new ToolStripMenuItem();
            reindexToolStripMenuItem = new ToolStripMenuItem();
            dropIndexesToolStripMenuItem = new ToolStripMenuItem();
            reDownloadDataForThisMovieToolStripMenuItem = new ToolStripMenuItem();
            reIndexDatabasehelpsSpeedQueriesToolStripMenuItem = new ToolStripMenuItem();
            createIndexesToolStripMenuItem = new ToolStripMenuItem();
            deleteATTNumberToolStripMenuItem = new ToolStripMenuItem();
            deleteEntryForThisFimToolStripMenuItem = new ToolStripMenuItem();
            showDatabaseDetailsToolStripMenuItem = new ToolStripMenuItem();
            createNewDatabseToolStripMenuItem = new ToolStripMenuItem();
            viewToolStripMenuItem = new ToolStripMenuItem();
            folderModeToolStripMenuItem = new ToolStripMenuItem();
            watchlistModeToolStripMenuItem = new ToolStripMenuItem();
            databaseModeToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            lblContentRatingValue = new Label();
            lblYearMadeValue = new Label();
            lblGenresValues = new Label();
            webBrowser2 = new WebBrowser();
            webBrowser1 = new WebBrowser();
            Sourcebox = new TextBox();
            console1 = new ListBox();
            lblTitle = new Label();
            btnConsole = new Button();
            lblScoreValue = new Label();
            btnShowFolder = new Button();
            btnWatchListAdd = new Button();
            dataGridView1 = new DataGridView();
            splitContainer1all = new SplitContainer();
            tblLayoutPnlNavSection = new TableLayoutPanel();
            tabControl2 = new TabControl();
            Folders = new TabPage();
            Database = new TabPage();
            tblPanelModeButtons = new TableLayoutPanel();
            btnDatabaseQuery = new Button();
            WatchLists = new TabPage();
            tblLayoutWatchListButtons = new TableLayoutPanel();
            cmbWatchListsMW = new ComboBox();
            lblModeCaptionWL = new Label();
            panel2left = new Panel();
            BtnDevTest = new Button();
            tblLayoutPnlBotmLeft = new TableLayoutPanel();
            splitContainer2 = new SplitContainer();
            splitContainer3mid = new SplitContainer();
            pictureBox1 = new PictureBox();
            webView2_A = new Microsoft.Web.WebView2.WinForms.WebView2();
            splitContainer4 = new SplitContainer();
            panel3right = new Panel();
            tblLayoutPnlFilmDetails = new TableLayoutPanel();
            lblDirectorValue = new Label();
            lblTVorMovieValue = new Label();
            webView2_B = new Microsoft.Web.WebView2.WinForms.WebView2();
            backgroundWorker1 = new BackgroundWorker();
            backgndWkCastList = new BackgroundWorker();
            tblLayoutFolderButtons.SuspendLayout();
            menuStrip1.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            ((ISupportInitialize)splitContainer1all).BeginInit();
            splitContainer1all.Panel1.SuspendLayout();
            splitContainer1all.Panel2.SuspendLayout();
            splitContainer1all.SuspendLayout();
            tblLayoutPnlNavSection.SuspendLayout();
            tabControl2.SuspendLayout();
            Folders.SuspendLayout();
            Database.SuspendLayout();
            tblPanelModeButtons.SuspendLayout();
            WatchLists.SuspendLayout();
            tblLayoutWatchListButtons.SuspendLayout();
            panel2left.SuspendLayout();
            tblLayoutPnlBotmLeft.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)splitContainer3mid).BeginInit();
            splitContainer3mid.Panel1.SuspendLayout();
            splitContainer3mid.Panel2.SuspendLayout();
            splitContainer3mid.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)webView2_A).BeginInit();
            ((ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            panel3right.SuspendLayout();
            tblLayoutPnlFilmDetails.SuspendLayout();
            ((ISupportInitialize)webView2_B).BeginInit();
            SuspendLayout();
            // 
            // btnStoryline
            // 
            btnStoryline.Dock = DockStyle.Fill;
            btnStoryline.Location = new Point(122, 163);
            btnStoryline.Margin = new Padding(4, 3, 4, 3);
            btnStoryline.Name = "btnStoryline";
            btnStoryline.Size = new Size(86, 38);
            btnStoryline.TabIndex = 9;
            btnStoryline.Text = "Storyline";
            toolTip1.SetToolTip(btnStoryline, "Takes you to the storyline / plot premise section for this movie\r\n");
            btnStoryline.UseVisualStyleBackColor = true;
            btnStoryline.Click += btnStoryline_Click;
            // 
            // btnReviews
            // 
            btnReviews.Dock = DockStyle.Fill;
            btnReviews.Location = new Point(216, 163);
            btnReviews.Margin = new Padding(4, 3, 4, 3);
            btnReviews.Name = "btnReviews";
            btnReviews.Size = new Size(82, 38);
            btnReviews.TabIndex = 10;
            btnReviews.Text = "Reviews";
            toolTip1.SetToolTip(btnReviews, "Takes you to the reviews section for this movie.\r\n");
            btnReviews.UseVisualStyleBackColor = true;
            btnReviews.Click += btnReviews_Click;
            // 
            // btnTrailer
            // 
            btnTrailer.Dock = DockStyle.Fill;
            btnTrailer.Location = new Point(306, 163);
            btnTrailer.Margin = new Padding(4, 3, 4, 3);
            btnTrailer.Name = "btnTrailer";
            btnTrailer.Size = new Size(52, 38);
            btnTrailer.TabIndex = 35;
            btnTrailer.Text = "Trailer";
            toolTip1.SetToolTip(btnTrailer, "Runs the trailer for this movie , if there is one, in a browser\r\n\r\n");
            btnTrailer.UseVisualStyleBackColor = true;
            btnTrailer.Click += btnTrailer_Click;
            // 
            // btnWrongTitle
            // 
            btnWrongTitle.Location = new Point(4, 3);
            btnWrongTitle.Margin = new Padding(4, 3, 4, 3);
            btnWrongTitle.Name = "btnWrongTitle";
            btnWrongTitle.Size = new Size(20, 32);
            btnWrongTitle.TabIndex = 37;
            btnWrongTitle.Text = "?";
            toolTip1.SetToolTip(btnWrongTitle, "Oh No! This is the wrong info for this movie!");
            btnWrongTitle.UseVisualStyleBackColor = true;
            btnWrongTitle.Click += btnWrongTitle_Click;
            // 
            // btnEditFilters
            // 
            btnEditFilters.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnEditFilters.Location = new Point(87, 20);
            btnEditFilters.Margin = new Padding(4, 3, 4, 3);
            btnEditFilters.Name = "btnEditFilters";
            btnEditFilters.Size = new Size(75, 27);
            btnEditFilters.TabIndex = 7;
            btnEditFilters.Text = "Edit filters";
            toolTip1.SetToolTip(btnEditFilters, "Opens a form to let user configure the filename filters\r\nW.I.P !");
            btnEditFilters.UseVisualStyleBackColor = true;
            btnEditFilters.Click += BtnEditFilters_Click;
            // 
            // btnGo
            // 
            btnGo.Dock = DockStyle.Fill;
            btnGo.Location = new Point(4, 71);
            btnGo.Margin = new Padding(4, 3, 4, 3);
            btnGo.Name = "btnGo";
            btnGo.Size = new Size(75, 73);
            btnGo.TabIndex = 1;
            btnGo.Text = "Get Film's details";
            toolTip1.SetToolTip(btnGo, "GO!\r\n Get(if neccassary) and then show data about this title\r\n (for use when autofire is off)");
            btnGo.UseVisualStyleBackColor = true;
            btnGo.Click += btnGo_Click;
            // 
            // btnPlay
            // 
            tblLayoutPnlBotmLeft.SetColumnSpan(btnPlay, 3);
            btnPlay.Dock = DockStyle.Fill;
            btnPlay.Location = new Point(87, 71);
            btnPlay.Margin = new Padding(4, 3, 4, 3);
            btnPlay.Name = "btnPlay";
            btnPlay.Size = new Size(215, 73);
            btnPlay.TabIndex = 16;
            btnPlay.Text = "Play it!";
            toolTip1.SetToolTip(btnPlay, "Plays the file in your default media player\r\n\r\n(or in fact opens any file with its default app)");
            btnPlay.UseVisualStyleBackColor = true;
            btnPlay.Click += btnPlay_Click;
            // 
            // cbxUseFilters
            // 
            cbxUseFilters.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cbxUseFilters.AutoSize = true;
            cbxUseFilters.Checked = true;
            cbxUseFilters.CheckState = CheckState.Checked;
            cbxUseFilters.Location = new Point(4, 24);
            cbxUseFilters.Margin = new Padding(4, 3, 4, 3);
            cbxUseFilters.Name = "cbxUseFilters";
            cbxUseFilters.Size = new Size(75, 19);
            cbxUseFilters.TabIndex = 6;
            cbxUseFilters.Text = "Use Filters";
            toolTip1.SetToolTip(cbxUseFilters, "Switches filename filters on or off\r\nFilters do things like remove file ext , or underscores , \r\nor HDTV! [etvc] BluRay rip etc etc \r\nto make the title more IMDB friendly\r\n");
            cbxUseFilters.UseVisualStyleBackColor = true;
            cbxUseFilters.CheckedChanged += cbxUseFilters_CheckedChanged;
            // 
            // btnMoveTo
            // 
            tblLayoutPnlBotmLeft.SetColumnSpan(btnMoveTo, 2);
            btnMoveTo.Dock = DockStyle.Fill;
            btnMoveTo.Location = new Point(4, 150);
            btnMoveTo.Margin = new Padding(4, 3, 4, 3);
            btnMoveTo.Name = "btnMoveTo";
            btnMoveTo.Size = new Size(158, 37);
            btnMoveTo.TabIndex = 19;
            btnMoveTo.Text = "Move to....";
            toolTip1.SetToolTip(btnMoveTo, "Move this file to afolder (a brwse dialog will come up)");
            btnMoveTo.UseVisualStyleBackColor = true;
            btnMoveTo.Click += btnMoveTo_Click;
            // 
            // btnBrowse
            // 
            btnBrowse.Dock = DockStyle.Fill;
            btnBrowse.Location = new Point(200, 60);
            btnBrowse.Margin = new Padding(4, 3, 4, 3);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(90, 24);
            btnBrowse.TabIndex = 11;
            btnBrowse.Text = "Browse";
            toolTip1.SetToolTip(btnBrowse, "This opens a prehistoric folder browser...\r\nUse this to browse to far away folders.\r\n\r\nor, paste a unc path into the current path box\r\nor paste a different drive letter to change drives");
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // btnPrevDir
            // 
            btnPrevDir.Dock = DockStyle.Fill;
            btnPrevDir.Location = new Point(4, 60);
            btnPrevDir.Margin = new Padding(4, 3, 4, 3);
            btnPrevDir.Name = "btnPrevDir";
            btnPrevDir.Size = new Size(91, 24);
            btnPrevDir.TabIndex = 8;
            btnPrevDir.Text = "Back";
            toolTip1.SetToolTip(btnPrevDir, "Go to parent directory\r\n");
            btnPrevDir.UseVisualStyleBackColor = true;
            btnPrevDir.Click += btnPrevDir_Click;
            // 
            // btnForward
            // 
            btnForward.Dock = DockStyle.Fill;
            btnForward.Location = new Point(103, 60);
            btnForward.Margin = new Padding(4, 3, 4, 3);
            btnForward.Name = "btnForward";
            btnForward.Size = new Size(89, 24);
            btnForward.TabIndex = 21;
            btnForward.Text = "Forward";
            toolTip1.SetToolTip(btnForward, "Go into selected folder");
            btnForward.UseVisualStyleBackColor = true;
            btnForward.Click += btnForward_Click;
            // 
            // btnScan2
            // 
            btnScan2.Dock = DockStyle.Fill;
            btnScan2.Location = new Point(4, 224);
            btnScan2.Margin = new Padding(4, 3, 4, 3);
            btnScan2.Name = "btnScan2";
            btnScan2.Size = new Size(75, 31);
            btnScan2.TabIndex = 22;
            btnScan2.Text = "Show";
            toolTip1.SetToolTip(btnScan2, "This will highlight all the titles in this fiolder that have not been catalogued");
            btnScan2.UseVisualStyleBackColor = true;
            // 
            // btnStopScan
            // 
            btnStopScan.Dock = DockStyle.Fill;
            btnStopScan.Location = new Point(239, 224);
            btnStopScan.Margin = new Padding(4, 3, 4, 3);
            btnStopScan.Name = "btnStopScan";
            btnStopScan.Size = new Size(63, 31);
            btnStopScan.TabIndex = 21;
            btnStopScan.Text = "Stop scan";
            toolTip1.SetToolTip(btnStopScan, "stop scanning the current folder");
            btnStopScan.UseVisualStyleBackColor = true;
            btnStopScan.Click += btnStopScan_Click;
            // 
            // btnStartScan
            // 
            btnStartScan.Dock = DockStyle.Fill;
            btnStartScan.Location = new Point(170, 224);
            btnStartScan.Margin = new Padding(4, 3, 4, 3);
            btnStartScan.Name = "btnStartScan";
            btnStartScan.Size = new Size(61, 31);
            btnStartScan.TabIndex = 20;
            btnStartScan.Text = "Start scan";
            toolTip1.SetToolTip(btnStartScan, "Scan the current folder and download movie info");
            btnStartScan.UseVisualStyleBackColor = true;
            btnStartScan.Click += btnStartScan_Click;
            // 
            // btnIMDB
            // 
            btnIMDB.BackgroundImageLayout = ImageLayout.Stretch;
            btnIMDB.Dock = DockStyle.Fill;
            btnIMDB.Location = new Point(366, 163);
            btnIMDB.Margin = new Padding(4, 3, 4, 3);
            btnIMDB.Name = "btnIMDB";
            btnIMDB.Size = new Size(100, 38);
            btnIMDB.TabIndex = 37;
            toolTip1.SetToolTip(btnIMDB, "Go to the IMDB page for this title");
            btnIMDB.UseVisualStyleBackColor = true;
            btnIMDB.Click += btnIMDB_Click;
            // 
            // btnMovieChat
            // 
            btnMovieChat.BackgroundImageLayout = ImageLayout.Stretch;
            btnMovieChat.Dock = DockStyle.Fill;
            btnMovieChat.Location = new Point(474, 163);
            btnMovieChat.Margin = new Padding(4, 3, 4, 3);
            btnMovieChat.Name = "btnMovieChat";
            btnMovieChat.Size = new Size(124, 38);
            btnMovieChat.TabIndex = 38;
            toolTip1.SetToolTip(btnMovieChat, "Go to the MovieChat page for this title");
            btnMovieChat.UseVisualStyleBackColor = true;
            btnMovieChat.Click += btnMovieChat_Click;
            // 
            // tblLayoutFolderButtons
            // 
            tblLayoutFolderButtons.BackColor = Color.LightGray;
            tblLayoutFolderButtons.ColumnCount = 3;
            tblLayoutFolderButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tblLayoutFolderButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tblLayoutFolderButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tblLayoutFolderButtons.Controls.Add(btnPrevDir, 0, 2);
            tblLayoutFolderButtons.Controls.Add(btnForward, 1, 2);
            tblLayoutFolderButtons.Controls.Add(btnBrowse, 2, 2);
            tblLayoutFolderButtons.Controls.Add(cmbPath, 0, 1);
            tblLayoutFolderButtons.Controls.Add(lblModeCaptionFldr, 0, 0);
            tblLayoutFolderButtons.Dock = DockStyle.Fill;
            tblLayoutFolderButtons.Location = new Point(4, 3);
            tblLayoutFolderButtons.Margin = new Padding(4, 3, 4, 3);
            tblLayoutFolderButtons.Name = "tblLayoutFolderButtons";
            tblLayoutFolderButtons.RowCount = 3;
            tblLayoutFolderButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tblLayoutFolderButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            tblLayoutFolderButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            tblLayoutFolderButtons.Size = new Size(294, 87);
            tblLayoutFolderButtons.TabIndex = 23;
            // 
            // cmbPath
            // 
            tblLayoutFolderButtons.SetColumnSpan(cmbPath, 3);
            cmbPath.Dock = DockStyle.Fill;
            cmbPath.FormattingEnabled = true;
            cmbPath.Location = new Point(4, 31);
            cmbPath.Margin = new Padding(4, 3, 4, 3);
            cmbPath.Name = "cmbPath";
            cmbPath.Size = new Size(286, 23);
            cmbPath.TabIndex = 20;
            cmbPath.DropDown += cmbPath_DropDown;
            cmbPath.SelectedIndexChanged += cmbPath_SelectedIndexChanged;
            cmbPath.TextChanged += cmbPath_TextChanged;
            // 
            // lblModeCaptionFldr
            // 
            lblModeCaptionFldr.AutoSize = true;
            tblLayoutFolderButtons.SetColumnSpan(lblModeCaptionFldr, 3);
            lblModeCaptionFldr.Dock = DockStyle.Fill;
            lblModeCaptionFldr.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblModeCaptionFldr.Location = new Point(4, 0);
            lblModeCaptionFldr.Margin = new Padding(4, 0, 4, 0);
            lblModeCaptionFldr.Name = "lblModeCaptionFldr";
            lblModeCaptionFldr.Size = new Size(286, 28);
            lblModeCaptionFldr.TabIndex = 22;
            lblModeCaptionFldr.Text = "Folder mode";
            lblModeCaptionFldr.TextAlign = ContentAlignment.MiddleCenter;
            lblModeCaptionFldr.Click += lblModeCaptionFldr_Click;
            // 
            // lblModeCaptionDB
            // 
            lblModeCaptionDB.AutoSize = true;
            tblPanelModeButtons.SetColumnSpan(lblModeCaptionDB, 3);
            lblModeCaptionDB.Dock = DockStyle.Fill;
            lblModeCaptionDB.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblModeCaptionDB.Location = new Point(4, 0);
            lblModeCaptionDB.Margin = new Padding(4, 0, 4, 0);
            lblModeCaptionDB.Name = "lblModeCaptionDB";
            lblModeCaptionDB.Size = new Size(286, 43);
            lblModeCaptionDB.TabIndex = 0;
            lblModeCaptionDB.Text = "Database Mode";
            lblModeCaptionDB.TextAlign = ContentAlignment.MiddleCenter;
            lblModeCaptionDB.Click += lblModeCaptionDB_Click;
            // 
            // menuStrip1
            // 
            menuStrip1.Dock = DockStyle.Fill;
            menuStrip1.GripStyle = ToolStripGripStyle.Visible;
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, toolsToolStripMenuItem, databaseToolStripMenuItem, viewToolStripMenuItem, helpToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(4, 2, 0, 2);
            menuStrip1.RenderMode = ToolStripRenderMode.System;
            menuStrip1.Size = new Size(318, 23);
            menuStrip1.TabIndex = 13;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.ItemClicked += menuStrip1_ItemClicked;
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openToolStripMenuItem, toolStripSeparator, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 19);
            fileToolStripMenuItem.Text = "&File";
            fileToolStripMenuItem.DropDownItemClicked += fileToolStripMenuItem_DropDownItemClicked;
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            openToolStripMenuItem.Size = new Size(146, 22);
            openToolStripMenuItem.Text = "&Open";
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new Size(143, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new Size(146, 22);
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { optionsToolStripMenuItem, findDuplicatesToolStripMenuItem, scanningToolStripMenuItem, demoModeToolStripMenuItem, importOfflineFilmListToolStripMenuItem, clearLogFileToolStripMenuItem, openLogViewerToolStripMenuItem });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new Size(46, 19);
            toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new Size(189, 22);
            optionsToolStripMenuItem.Text = "&Options";
            optionsToolStripMenuItem.Click += optionsToolStripMenuItem_Click;
            // 
            // findDuplicatesToolStripMenuItem
            // 
            findDuplicatesToolStripMenuItem.Name = "findDuplicatesToolStripMenuItem";
            findDuplicatesToolStripMenuItem.Size = new Size(189, 22);
            findDuplicatesToolStripMenuItem.Text = "Find duplicates";
            findDuplicatesToolStripMenuItem.Click += findDuplicatesToolStripMenuItem_Click;
            // 
            // scanningToolStripMenuItem
            // 
            scanningToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { scanThisFolderToolStripMenuItem });
            scanningToolStripMenuItem.Name = "scanningToolStripMenuItem";
            scanningToolStripMenuItem.Size = new Size(189, 22);
            scanningToolStripMenuItem.Text = "Scanning";
            // 
            // scanThisFolderToolStripMenuItem
            // 
            scanThisFolderToolStripMenuItem.Name = "scanThisFolderToolStripMenuItem";
            scanThisFolderToolStripMenuItem.Size = new Size(155, 22);
            scanThisFolderToolStripMenuItem.Text = "Scan this folder";
            scanThisFolderToolStripMenuItem.Click += scanThisFolderToolStripMenuItem_Click;
            // 
            // demoModeToolStripMenuItem
            // 
            demoModeToolStripMenuItem.Name = "demoModeToolStripMenuItem";
            demoModeToolStripMenuItem.Size = new Size(189, 22);
            demoModeToolStripMenuItem.Text = "DemoMode";
            demoModeToolStripMenuItem.Click += demoModeToolStripMenuItem_Click;
            // 
            // importOfflineFilmListToolStripMenuItem
            // 
            importOfflineFilmListToolStripMenuItem.Name = "importOfflineFilmListToolStripMenuItem";
            importOfflineFilmListToolStripMenuItem.Size = new Size(189, 22);
            importOfflineFilmListToolStripMenuItem.Text = "Import offline film list";
            importOfflineFilmListToolStripMenuItem.Click += importOfflineFilmListToolStripMenuItem_Click;
            // 
            // clearLogFileToolStripMenuItem
            // 
            clearLogFileToolStripMenuItem.Name = "clearLogFileToolStripMenuItem";
            clearLogFileToolStripMenuItem.Size = new Size(189, 22);
            // 
            // openLogViewerToolStripMenuItem
            // 
            openLogViewerToolStripMenuItem.Name = "openLogViewerToolStripMenuItem";
            openLogViewerToolStripMenuItem.Size = new Size(189, 22);
            // 
            // databaseToolStripMenuItem
            // 
            databaseToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { reindexToolStripMenuItem, dropIndexesToolStripMenuItem, reDownloadDataForThisMovieToolStripMenuItem, reIndexDatabasehelpsSpeedQueriesToolStripMenuItem, createIndexesToolStripMenuItem, deleteATTNumberToolStripMenuItem, deleteEntryForThisFimToolStripMenuItem, showDatabaseDetailsToolStripMenuItem, createNewDatabseToolStripMenuItem });
            databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            databaseToolStripMenuItem.Size = new Size(67, 19);
            databaseToolStripMenuItem.Text = "Database";
            // 
            // reindexToolStripMenuItem
            // 
            reindexToolStripMenuItem.Name = "reindexToolStripMenuItem";
            reindexToolStripMenuItem.Size = new Size(286, 22);
            reindexToolStripMenuItem.Text = "Reindex";
            reindexToolStripMenuItem.Click += reindexToolStripMenuItem_Click;
            // 
            // dropIndexesToolStripMenuItem
            // 
            dropIndexesToolStripMenuItem.Name = "dropIndexesToolStripMenuItem";
            dropIndexesToolStripMenuItem.Size = new Size(286, 22);
            dropIndexesToolStripMenuItem.Text = "Drop indexes";
            dropIndexesToolStripMenuItem.Click += dropIndexesToolStripMenuItem_Click;
            // 
            // reDownloadDataForThisMovieToolStripMenuItem
            // 
            reDownloadDataForThisMovieToolStripMenuItem.Name = "reDownloadDataForThisMovieToolStripMenuItem";
            reDownloadDataForThisMovieToolStripMenuItem.Size = new Size(286, 22);
            reDownloadDataForThisMovieToolStripMenuItem.Text = "Re-Download data for this movie";
            reDownloadDataForThisMovieToolStripMenuItem.Click += reDownloadDataForThisMovieToolStripMenuItem_Click;
            // 
            // reIndexDatabasehelpsSpeedQueriesToolStripMenuItem
            // 
            reIndexDatabasehelpsSpeedQueriesToolStripMenuItem.Name = "reIndexDatabasehelpsSpeedQueriesToolStripMenuItem";
            reIndexDatabasehelpsSpeedQueriesToolStripMenuItem.Size = new Size(286, 22);
            reIndexDatabasehelpsSpeedQueriesToolStripMenuItem.Text = "Re-Index Database (helps speed queries)";
            reIndexDatabasehelpsSpeedQueriesToolStripMenuItem.Click += reIndexDatabasehelpsSpeedQueriesToolStripMenuItem_Click;
            // 
            // createIndexesToolStripMenuItem
            // 
            createIndexesToolStripMenuItem.Name = "createIndexesToolStripMenuItem";
            createIndexesToolStripMenuItem.Size = new Size(286, 22);
            createIndexesToolStripMenuItem.Text = "Create indexes";
            createIndexesToolStripMenuItem.Click += createIndexesToolStripMenuItem_Click;
            // 
            // deleteATTNumberToolStripMenuItem
            // 
            deleteATTNumberToolStripMenuItem.Name = "deleteATTNumberToolStripMenuItem";
            deleteATTNumberToolStripMenuItem.Size = new Size(286, 22);
            deleteATTNumberToolStripMenuItem.Text = "Delete a TT number";
            deleteATTNumberToolStripMenuItem.Click += deleteATTNumberToolStripMenuItem_Click;
            // 
            // deleteEntryForThisFimToolStripMenuItem
            // 
            deleteEntryForThisFimToolStripMenuItem.Name = "deleteEntryForThisFimToolStripMenuItem";
            deleteEntryForThisFimToolStripMenuItem.Size = new Size(286, 22);
            deleteEntryForThisFimToolStripMenuItem.Text = "Delete entry for this film";
            deleteEntryForThisFimToolStripMenuItem.Click += deleteEntryForThisFimToolStripMenuItem_Click_1;
            // 
            // showDatabaseDetailsToolStripMenuItem
            // 
            showDatabaseDetailsToolStripMenuItem.Name = "showDatabaseDetailsToolStripMenuItem";
            showDatabaseDetailsToolStripMenuItem.Size = new Size(286, 22);
            showDatabaseDetailsToolStripMenuItem.Text = "Show database details";
            showDatabaseDetailsToolStripMenuItem.Click += showDatabaseDetailsToolStripMenuItem_Click;
            // 
            // createNewDatabseToolStripMenuItem
            // 
            createNewDatabseToolStripMenuItem.Name = "createNewDatabseToolStripMenuItem";
            createNewDatabseToolStripMenuItem.Size = new Size(286, 22);
            createNewDatabseToolStripMenuItem.Text = "Change or create new database";
            createNewDatabseToolStripMenuItem.Click += createNewDatabseToolStripMenuItem_Click_1;
            // 
            // viewToolStripMenuItem
            // 
            viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { folderModeToolStripMenuItem, watchlistModeToolStripMenuItem, databaseModeToolStripMenuItem });
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new Size(44, 19);
            viewToolStripMenuItem.Text = "View";
            // 
            // folderModeToolStripMenuItem
            // 
            folderModeToolStripMenuItem.Name = "folderModeToolStripMenuItem";
            folderModeToolStripMenuItem.Size = new Size(157, 22);
            folderModeToolStripMenuItem.Text = "Folder mode";
            folderModeToolStripMenuItem.Click += folderModeToolStripMenuItem_Click;
            // 
            // watchlistModeToolStripMenuItem
            // 
            watchlistModeToolStripMenuItem.Name = "watchlistModeToolStripMenuItem";
            watchlistModeToolStripMenuItem.Size = new Size(157, 22);
            watchlistModeToolStripMenuItem.Text = "Watchlist mode";
            watchlistModeToolStripMenuItem.Click += watchlistModeToolStripMenuItem_Click;
            // 
            // databaseModeToolStripMenuItem
            // 
            databaseModeToolStripMenuItem.Name = "databaseModeToolStripMenuItem";
            databaseModeToolStripMenuItem.Size = new Size(157, 22);
            databaseModeToolStripMenuItem.Text = "Database mode";
            databaseModeToolStripMenuItem.Click += databaseModeToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripSeparator5, aboutToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(44, 19);
            helpToolStripMenuItem.Text = "&Help";
            helpToolStripMenuItem.DropDownItemClicked += helpToolStripMenuItem_DropDownItemClicked;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(155, 6);
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(158, 22);
            aboutToolStripMenuItem.Tag = "tag";
            aboutToolStripMenuItem.Text = "about this thing";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // lblContentRatingValue
            // 
            lblContentRatingValue.AutoSize = true;
            lblContentRatingValue.Dock = DockStyle.Fill;
            lblContentRatingValue.Location = new Point(474, 80);
            lblContentRatingValue.Margin = new Padding(4, 0, 4, 0);
            lblContentRatingValue.Name = "lblContentRatingValue";
            lblContentRatingValue.Size = new Size(124, 40);
            lblContentRatingValue.TabIndex = 25;
            lblContentRatingValue.Text = "Cert:";
            lblContentRatingValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblYearMadeValue
            // 
            lblYearMadeValue.AutoSize = true;
            lblYearMadeValue.Dock = DockStyle.Fill;
            lblYearMadeValue.Location = new Point(474, 0);
            lblYearMadeValue.Margin = new Padding(4, 0, 4, 0);
            lblYearMadeValue.Name = "lblYearMadeValue";
            lblYearMadeValue.Size = new Size(124, 40);
            lblYearMadeValue.TabIndex = 29;
            lblYearMadeValue.Text = "Year:";
            lblYearMadeValue.TextAlign = ContentAlignment.MiddleCenter;
            lblYearMadeValue.Click += lblPublishedValue_Click;
            // 
            // lblGenresValues
            // 
            lblGenresValues.AutoSize = true;
            tblLayoutPnlFilmDetails.SetColumnSpan(lblGenresValues, 6);
            lblGenresValues.Dock = DockStyle.Fill;
            lblGenresValues.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGenresValues.Location = new Point(4, 120);
            lblGenresValues.Margin = new Padding(4, 0, 4, 0);
            lblGenresValues.Name = "lblGenresValues";
            lblGenresValues.Size = new Size(594, 40);
            lblGenresValues.TabIndex = 26;
            lblGenresValues.Text = "Genres:";
            lblGenresValues.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // webBrowser2
            // 
            webBrowser2.Dock = DockStyle.Fill;
            webBrowser2.Location = new Point(0, 0);
            webBrowser2.Margin = new Padding(4, 3, 4, 3);
            webBrowser2.MinimumSize = new Size(23, 23);
            webBrowser2.Name = "webBrowser2";
            webBrowser2.Size = new Size(602, 596);
            webBrowser2.TabIndex = 31;
            webBrowser2.Navigating += webBrowser2_Navigating;
            // 
            // webBrowser1
            // 
            webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowser1.Location = new Point(300, 119);
            webBrowser1.Margin = new Padding(4, 3, 4, 3);
            webBrowser1.MinimumSize = new Size(23, 23);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(145, 114);
            webBrowser1.TabIndex = 0;
            webBrowser1.Navigating += webBrowser1_Navigating;
            // 
            // Sourcebox
            // 
            Sourcebox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Sourcebox.Location = new Point(-59, 705);
            Sourcebox.Margin = new Padding(4, 3, 4, 3);
            Sourcebox.Multiline = true;
            Sourcebox.Name = "Sourcebox";
            Sourcebox.ScrollBars = ScrollBars.Vertical;
            Sourcebox.Size = new Size(51, 26);
            Sourcebox.TabIndex = 21;
            Sourcebox.Visible = false;
            // 
            // console1
            // 
            console1.BackColor = Color.Black;
            console1.Dock = DockStyle.Fill;
            console1.ForeColor = Color.Lime;
            console1.FormattingEnabled = true;
            console1.ItemHeight = 15;
            console1.Location = new Point(0, 0);
            console1.Margin = new Padding(4, 3, 4, 3);
            console1.Name = "console1";
            console1.Size = new Size(602, 596);
            console1.TabIndex = 32;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            tblLayoutPnlFilmDetails.SetColumnSpan(lblTitle, 4);
            lblTitle.Font = new Font("Segoe Print", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(122, 0);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(78, 40);
            lblTitle.TabIndex = 24;
            lblTitle.Text = "Title:";
            // 
            // btnConsole
            // 
            btnConsole.BackColor = Color.Black;
            btnConsole.Dock = DockStyle.Fill;
            btnConsole.FlatAppearance.BorderColor = Color.Black;
            btnConsole.ForeColor = Color.Lime;
            btnConsole.Location = new Point(4, 163);
            btnConsole.Margin = new Padding(4, 3, 4, 3);
            btnConsole.Name = "btnConsole";
            btnConsole.Size = new Size(110, 38);
            btnConsole.TabIndex = 36;
            btnConsole.Text = "Console";
            btnConsole.UseVisualStyleBackColor = false;
            btnConsole.Click += btnConsole_Click;
            // 
            // lblScoreValue
            // 
            lblScoreValue.AutoSize = true;
            tblLayoutPnlFilmDetails.SetColumnSpan(lblScoreValue, 2);
            lblScoreValue.Dock = DockStyle.Fill;
            lblScoreValue.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblScoreValue.Location = new Point(4, 40);
            lblScoreValue.Margin = new Padding(4, 0, 4, 0);
            lblScoreValue.Name = "lblScoreValue";
            lblScoreValue.Size = new Size(204, 40);
            lblScoreValue.TabIndex = 33;
            lblScoreValue.Text = "Score:";
            lblScoreValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnShowFolder
            // 
            tblLayoutPnlBotmLeft.SetColumnSpan(btnShowFolder, 2);
            btnShowFolder.Dock = DockStyle.Fill;
            btnShowFolder.Location = new Point(170, 150);
            btnShowFolder.Margin = new Padding(4, 3, 4, 3);
            btnShowFolder.Name = "btnShowFolder";
            btnShowFolder.Size = new Size(132, 37);
            btnShowFolder.TabIndex = 18;
            btnShowFolder.Text = "show in folder";
            btnShowFolder.UseVisualStyleBackColor = true;
            btnShowFolder.Click += btnShowFolder_Click;
            // 
            // btnWatchListAdd
            // 
            btnWatchListAdd.AutoSize = true;
            tblLayoutPnlBotmLeft.SetColumnSpan(btnWatchListAdd, 4);
            btnWatchListAdd.Dock = DockStyle.Fill;
            btnWatchListAdd.Location = new Point(4, 193);
            btnWatchListAdd.Margin = new Padding(4, 3, 4, 3);
            btnWatchListAdd.Name = "btnWatchListAdd";
            btnWatchListAdd.Size = new Size(298, 25);
            btnWatchListAdd.TabIndex = 1;
            btnWatchListAdd.Text = "Add to / edit watch lists";
            btnWatchListAdd.UseVisualStyleBackColor = true;
            btnWatchListAdd.Click += btnWatchListAdd_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(4, 153);
            dataGridView1.Margin = new Padding(4, 3, 4, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(310, 333);
            dataGridView1.TabIndex = 37;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;
            dataGridView1.CellDoubleClick += DataGridView1_CellDoubleClick;
            // 
            // splitContainer1all
            // 
            splitContainer1all.BorderStyle = BorderStyle.Fixed3D;
            splitContainer1all.Dock = DockStyle.Fill;
            splitContainer1all.Location = new Point(23, 23);
            splitContainer1all.Margin = new Padding(35);
            splitContainer1all.Name = "splitContainer1all";
            splitContainer1all.Panel1.Controls.Add(tblLayoutPnlNavSection);
            splitContainer1all.Panel2.Controls.Add(Sourcebox);
            splitContainer1all.Panel2.Controls.Add(splitContainer2);
            splitContainer1all.Size = new Size(1425, 809);
            splitContainer1all.SplitterDistance = 322;
            splitContainer1all.SplitterWidth = 5;
            splitContainer1all.TabIndex = 36;
            // 
            // tblLayoutPnlNavSection
            // 
            tblLayoutPnlNavSection.ColumnCount = 1;
            tblLayoutPnlNavSection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblLayoutPnlNavSection.Controls.Add(tabControl2, 0, 1);
            tblLayoutPnlNavSection.Controls.Add(dataGridView1, 0, 2);
            tblLayoutPnlNavSection.Controls.Add(panel2left, 0, 3);
            tblLayoutPnlNavSection.Controls.Add(menuStrip1, 0, 0);
            tblLayoutPnlNavSection.Dock = DockStyle.Fill;
            tblLayoutPnlNavSection.Location = new Point(0, 0);
            tblLayoutPnlNavSection.Margin = new Padding(1);
            tblLayoutPnlNavSection.Name = "tblLayoutPnlNavSection";
            tblLayoutPnlNavSection.RowCount = 4;
            tblLayoutPnlNavSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tblLayoutPnlNavSection.RowStyles.Add(new RowStyle(SizeType.Percent, 27.34481F));
            tblLayoutPnlNavSection.RowStyles.Add(new RowStyle(SizeType.Percent, 72.65519F));
            tblLayoutPnlNavSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 315F));
            tblLayoutPnlNavSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tblLayoutPnlNavSection.Size = new Size(318, 805);
            tblLayoutPnlNavSection.TabIndex = 41;
            tblLayoutPnlNavSection.Paint += tblLayoutPnlNavSection_Paint;
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(Folders);
            tabControl2.Controls.Add(Database);
            tabControl2.Controls.Add(WatchLists);
            tabControl2.Dock = DockStyle.Fill;
            tabControl2.Location = new Point(4, 26);
            tabControl2.Margin = new Padding(4, 3, 4, 3);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new Size(310, 121);
            tabControl2.TabIndex = 41;
            tabControl2.SelectedIndexChanged += tabControl2_SelectedIndexChanged;
            // 
            // Folders
            // 
            Folders.Controls.Add(tblLayoutFolderButtons);
            Folders.Location = new Point(4, 24);
            Folders.Margin = new Padding(4, 3, 4, 3);
            Folders.Name = "Folders";
            Folders.Padding = new Padding(4, 3, 4, 3);
            Folders.Size = new Size(302, 93);
            Folders.TabIndex = 0;
            Folders.Text = "Folders";
            Folders.UseVisualStyleBackColor = true;
            // 
            // Database
            // 
            Database.Controls.Add(tblPanelModeButtons);
            Database.Location = new Point(4, 24);
            Database.Margin = new Padding(4, 3, 4, 3);
            Database.Name = "Database";
            Database.Padding = new Padding(4, 3, 4, 3);
            Database.Size = new Size(302, 93);
            Database.TabIndex = 1;
            Database.Text = "Database";
            Database.UseVisualStyleBackColor = true;
            // 
            // tblPanelModeButtons
            // 
            tblPanelModeButtons.BackColor = Color.Silver;
            tblPanelModeButtons.ColumnCount = 3;
            tblPanelModeButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tblPanelModeButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tblPanelModeButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tblPanelModeButtons.Controls.Add(lblModeCaptionDB, 0, 0);
            tblPanelModeButtons.Controls.Add(btnDatabaseQuery, 0, 1);
            tblPanelModeButtons.Dock = DockStyle.Fill;
            tblPanelModeButtons.Location = new Point(4, 3);
            tblPanelModeButtons.Margin = new Padding(4, 3, 4, 3);
            tblPanelModeButtons.Name = "tblPanelModeButtons";
            tblPanelModeButtons.RowCount = 2;
            tblPanelModeButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblPanelModeButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblPanelModeButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tblPanelModeButtons.Size = new Size(294, 87);
            tblPanelModeButtons.TabIndex = 40;
            // 
            // btnDatabaseQuery
            // 
            tblPanelModeButtons.SetColumnSpan(btnDatabaseQuery, 3);
            btnDatabaseQuery.Dock = DockStyle.Fill;
            btnDatabaseQuery.Location = new Point(4, 46);
            btnDatabaseQuery.Margin = new Padding(4, 3, 4, 3);
            btnDatabaseQuery.Name = "btnDatabaseQuery";
            btnDatabaseQuery.Size = new Size(286, 38);
            btnDatabaseQuery.TabIndex = 1;
            btnDatabaseQuery.Text = "Query Database";
            btnDatabaseQuery.UseVisualStyleBackColor = true;
            btnDatabaseQuery.Click += btnDatabaseQuery_Click;
            // 
            // WatchLists
            // 
            WatchLists.Controls.Add(tblLayoutWatchListButtons);
            WatchLists.Location = new Point(4, 24);
            WatchLists.Margin = new Padding(4, 3, 4, 3);
            WatchLists.Name = "WatchLists";
            WatchLists.Padding = new Padding(4, 3, 4, 3);
            WatchLists.Size = new Size(302, 93);
            WatchLists.TabIndex = 2;
            WatchLists.Text = "Watchlists";
            WatchLists.UseVisualStyleBackColor = true;
            // 
            // tblLayoutWatchListButtons
            // 
            tblLayoutWatchListButtons.BackColor = Color.DimGray;
            tblLayoutWatchListButtons.ColumnCount = 2;
            tblLayoutWatchListButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblLayoutWatchListButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblLayoutWatchListButtons.Controls.Add(cmbWatchListsMW, 0, 1);
            tblLayoutWatchListButtons.Controls.Add(lblModeCaptionWL, 0, 0);
            tblLayoutWatchListButtons.Dock = DockStyle.Fill;
            tblLayoutWatchListButtons.Location = new Point(4, 3);
            tblLayoutWatchListButtons.Margin = new Padding(4, 3, 4, 3);
            tblLayoutWatchListButtons.Name = "tblLayoutWatchListButtons";
            tblLayoutWatchListButtons.RowCount = 2;
            tblLayoutWatchListButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblLayoutWatchListButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblLayoutWatchListButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tblLayoutWatchListButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tblLayoutWatchListButtons.Size = new Size(294, 87);
            tblLayoutWatchListButtons.TabIndex = 43;
            // 
            // cmbWatchListsMW
            // 
            tblLayoutWatchListButtons.SetColumnSpan(cmbWatchListsMW, 2);
            cmbWatchListsMW.FormattingEnabled = true;
            cmbWatchListsMW.Location = new Point(4, 46);
            cmbWatchListsMW.Margin = new Padding(4, 3, 4, 3);
            cmbWatchListsMW.Name = "cmbWatchListsMW";
            cmbWatchListsMW.Size = new Size(170, 23);
            cmbWatchListsMW.TabIndex = 1;
            cmbWatchListsMW.Text = "cmbWLtxt";
            cmbWatchListsMW.SelectedIndexChanged += cmbWatchListsMW_SelectedIndexChanged;
            // 
            // lblModeCaptionWL
            // 
            lblModeCaptionWL.AutoSize = true;
            tblLayoutWatchListButtons.SetColumnSpan(lblModeCaptionWL, 2);
            lblModeCaptionWL.Dock = DockStyle.Fill;
            lblModeCaptionWL.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblModeCaptionWL.Location = new Point(4, 0);
            lblModeCaptionWL.Margin = new Padding(4, 0, 4, 0);
            lblModeCaptionWL.Name = "lblModeCaptionWL";
            lblModeCaptionWL.Size = new Size(286, 43);
            lblModeCaptionWL.TabIndex = 0;
            lblModeCaptionWL.Text = "Watchlist mode";
            lblModeCaptionWL.TextAlign = ContentAlignment.MiddleCenter;
            lblModeCaptionWL.Click += label1_Click;
            // 
            // panel2left
            // 
            panel2left.BorderStyle = BorderStyle.Fixed3D;
            panel2left.Controls.Add(BtnDevTest);
            panel2left.Controls.Add(tblLayoutPnlBotmLeft);
            panel2left.Dock = DockStyle.Fill;
            panel2left.Location = new Point(4, 492);
            panel2left.Margin = new Padding(4, 3, 4, 3);
            panel2left.Name = "panel2left";
            panel2left.Size = new Size(310, 310);
            panel2left.TabIndex = 39;
            // 
            // BtnDevTest
            // 
            BtnDevTest.Location = new Point(10, 271);
            BtnDevTest.Name = "BtnDevTest";
            BtnDevTest.Size = new Size(75, 23);
            BtnDevTest.TabIndex = 24;
            BtnDevTest.Text = "Dev test btn";
            BtnDevTest.UseVisualStyleBackColor = true;
            BtnDevTest.Click += BtnDevTest_Click;
            // 
            // tblLayoutPnlBotmLeft
            // 
            tblLayoutPnlBotmLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tblLayoutPnlBotmLeft.ColumnCount = 4;
            tblLayoutPnlBotmLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblLayoutPnlBotmLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblLayoutPnlBotmLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            tblLayoutPnlBotmLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
            tblLayoutPnlBotmLeft.Controls.Add(btnScan2, 0, 4);
            tblLayoutPnlBotmLeft.Controls.Add(cbxUseFilters, 0, 0);
            tblLayoutPnlBotmLeft.Controls.Add(btnStartScan, 2, 4);
            tblLayoutPnlBotmLeft.Controls.Add(btnStopScan, 3, 4);
            tblLayoutPnlBotmLeft.Controls.Add(btnEditFilters, 1, 0);
            tblLayoutPnlBotmLeft.Controls.Add(btnWatchListAdd, 0, 3);
            tblLayoutPnlBotmLeft.Controls.Add(btnGo, 0, 1);
            tblLayoutPnlBotmLeft.Controls.Add(btnShowFolder, 2, 2);
            tblLayoutPnlBotmLeft.Controls.Add(btnMoveTo, 0, 2);
            tblLayoutPnlBotmLeft.Controls.Add(btnPlay, 1, 1);
            tblLayoutPnlBotmLeft.Location = new Point(0, 0);
            tblLayoutPnlBotmLeft.Margin = new Padding(4, 3, 4, 3);
            tblLayoutPnlBotmLeft.Name = "tblLayoutPnlBotmLeft";
            tblLayoutPnlBotmLeft.RowCount = 5;
            tblLayoutPnlBotmLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 46.21212F));
            tblLayoutPnlBotmLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 53.78788F));
            tblLayoutPnlBotmLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            tblLayoutPnlBotmLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            tblLayoutPnlBotmLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tblLayoutPnlBotmLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tblLayoutPnlBotmLeft.Size = new Size(306, 258);
            tblLayoutPnlBotmLeft.TabIndex = 23;
            tblLayoutPnlBotmLeft.Paint += tableLayoutPanel3_Paint;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.Fixed3D;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel1.Controls.Add(splitContainer3mid);
            splitContainer2.Panel2.Controls.Add(splitContainer4);
            splitContainer2.Size = new Size(1098, 809);
            splitContainer2.SplitterDistance = 487;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 38;
            // 
            // splitContainer3mid
            // 
            splitContainer3mid.BorderStyle = BorderStyle.Fixed3D;
            splitContainer3mid.Dock = DockStyle.Fill;
            splitContainer3mid.Location = new Point(0, 0);
            splitContainer3mid.Margin = new Padding(4, 3, 4, 3);
            splitContainer3mid.Name = "splitContainer3mid";
            splitContainer3mid.Orientation = Orientation.Horizontal;
            splitContainer3mid.Panel1.Controls.Add(pictureBox1);
            splitContainer3mid.Panel1.Margin = new Padding(0, 173, 0, 0);
            splitContainer3mid.Panel2.Controls.Add(webBrowser1);
            splitContainer3mid.Panel2.Controls.Add(webView2_A);
            splitContainer3mid.Size = new Size(487, 809);
            splitContainer3mid.SplitterDistance = 469;
            splitContainer3mid.SplitterWidth = 5;
            splitContainer3mid.TabIndex = 23;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Margin = new Padding(35, 173, 35, 37);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(483, 465);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 22;
            pictureBox1.TabStop = false;
            // 
            // webView2_A
            // 
            webView2_A.AllowExternalDrop = true;
            webView2_A.CreationProperties = null;
            webView2_A.DefaultBackgroundColor = Color.White;
            webView2_A.Dock = DockStyle.Fill;
            webView2_A.Location = new Point(0, 0);
            webView2_A.Name = "webView2_A";
            webView2_A.Size = new Size(483, 331);
            webView2_A.TabIndex = 1;
            webView2_A.ZoomFactor = 1D;
            // 
            // splitContainer4
            // 
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.Location = new Point(0, 0);
            splitContainer4.Margin = new Padding(4, 3, 4, 3);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = Orientation.Horizontal;
            splitContainer4.Panel1.Controls.Add(panel3right);
            splitContainer4.Panel2.Controls.Add(console1);
            splitContainer4.Panel2.Controls.Add(webBrowser2);
            splitContainer4.Panel2.Controls.Add(webView2_B);
            splitContainer4.Size = new Size(602, 805);
            splitContainer4.SplitterDistance = 204;
            splitContainer4.SplitterWidth = 5;
            splitContainer4.TabIndex = 39;
            // 
            // panel3right
            // 
            panel3right.Controls.Add(tblLayoutPnlFilmDetails);
            panel3right.Dock = DockStyle.Fill;
            panel3right.Location = new Point(0, 0);
            panel3right.Margin = new Padding(4, 3, 4, 3);
            panel3right.Name = "panel3right";
            panel3right.Size = new Size(602, 204);
            panel3right.TabIndex = 38;
            // 
            // tblLayoutPnlFilmDetails
            // 
            tblLayoutPnlFilmDetails.ColumnCount = 6;
            tblLayoutPnlFilmDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.73381F));
            tblLayoutPnlFilmDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.89928F));
            tblLayoutPnlFilmDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.82014F));
            tblLayoutPnlFilmDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.54676F));
            tblLayoutPnlFilmDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 108F));
            tblLayoutPnlFilmDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 131F));
            tblLayoutPnlFilmDetails.Controls.Add(lblDirectorValue, 0, 2);
            tblLayoutPnlFilmDetails.Controls.Add(lblGenresValues, 0, 3);
            tblLayoutPnlFilmDetails.Controls.Add(btnReviews, 2, 4);
            tblLayoutPnlFilmDetails.Controls.Add(btnTrailer, 3, 4);
            tblLayoutPnlFilmDetails.Controls.Add(btnWrongTitle, 0, 0);
            tblLayoutPnlFilmDetails.Controls.Add(btnConsole, 0, 4);
            tblLayoutPnlFilmDetails.Controls.Add(btnStoryline, 1, 4);
            tblLayoutPnlFilmDetails.Controls.Add(btnIMDB, 4, 4);
            tblLayoutPnlFilmDetails.Controls.Add(btnMovieChat, 5, 4);
            tblLayoutPnlFilmDetails.Controls.Add(lblScoreValue, 0, 1);
            tblLayoutPnlFilmDetails.Controls.Add(lblContentRatingValue, 5, 2);
            tblLayoutPnlFilmDetails.Controls.Add(lblYearMadeValue, 5, 0);
            tblLayoutPnlFilmDetails.Controls.Add(lblTVorMovieValue, 5, 1);
            tblLayoutPnlFilmDetails.Controls.Add(lblTitle, 1, 0);
            tblLayoutPnlFilmDetails.Dock = DockStyle.Fill;
            tblLayoutPnlFilmDetails.Location = new Point(0, 0);
            tblLayoutPnlFilmDetails.Margin = new Padding(4, 3, 4, 3);
            tblLayoutPnlFilmDetails.Name = "tblLayoutPnlFilmDetails";
            tblLayoutPnlFilmDetails.RowCount = 5;
            tblLayoutPnlFilmDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tblLayoutPnlFilmDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tblLayoutPnlFilmDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tblLayoutPnlFilmDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tblLayoutPnlFilmDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tblLayoutPnlFilmDetails.Size = new Size(602, 204);
            tblLayoutPnlFilmDetails.TabIndex = 38;
            // 
            // lblDirectorValue
            // 
            tblLayoutPnlFilmDetails.SetColumnSpan(lblDirectorValue, 3);
            lblDirectorValue.Dock = DockStyle.Fill;
            lblDirectorValue.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDirectorValue.Location = new Point(4, 80);
            lblDirectorValue.Margin = new Padding(4, 0, 4, 0);
            lblDirectorValue.Name = "lblDirectorValue";
            lblDirectorValue.Size = new Size(294, 40);
            lblDirectorValue.TabIndex = 40;
            lblDirectorValue.Text = "Director:";
            lblDirectorValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTVorMovieValue
            // 
            lblTVorMovieValue.AutoSize = true;
            lblTVorMovieValue.Dock = DockStyle.Fill;
            lblTVorMovieValue.Location = new Point(474, 40);
            lblTVorMovieValue.Margin = new Padding(4, 0, 4, 0);
            lblTVorMovieValue.Name = "lblTVorMovieValue";
            lblTVorMovieValue.Size = new Size(124, 40);
            lblTVorMovieValue.TabIndex = 41;
            lblTVorMovieValue.Text = "TVorMovie";
            lblTVorMovieValue.TextAlign = ContentAlignment.MiddleCenter;
            lblTVorMovieValue.Click += LblTVorMovieValue_Click;
            // 
            // webView2_B
            // 
            webView2_B.AllowExternalDrop = true;
            webView2_B.CreationProperties = null;
            webView2_B.DefaultBackgroundColor = Color.White;
            webView2_B.Dock = DockStyle.Fill;
            webView2_B.Location = new Point(0, 0);
            webView2_B.Name = "webView2_B";
            webView2_B.Size = new Size(602, 596);
            webView2_B.TabIndex = 33;
            webView2_B.ZoomFactor = 1D;
            webView2_B.Click += webView22_Click;
            // 
            // backgndWkCastList
            // 
            backgndWkCastList.WorkerReportsProgress = true;
            backgndWkCastList.WorkerSupportsCancellation = true;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1471, 855);
            Controls.Add(splitContainer1all);
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Margin = new Padding(4, 3, 4, 3);
            Name = "MainForm";
            Padding = new Padding(23);
            Text = "Film Browser";
            FormClosing += MainForm_Closing;
            Load += MainForm_Load;
            Shown += MainForm_Shown;
            Resize += MainForm_Resize;
            tblLayoutFolderButtons.ResumeLayout(false);
            tblLayoutFolderButtons.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((ISupportInitialize)dataGridView1).EndInit();
            splitContainer1all.Panel1.ResumeLayout(false);
            splitContainer1all.Panel2.ResumeLayout(false);
            splitContainer1all.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1all).EndInit();
            splitContainer1all.ResumeLayout(false);
            tblLayoutPnlNavSection.ResumeLayout(false);
            tblLayoutPnlNavSection.PerformLayout();
            tabControl2.ResumeLayout(false);
            Folders.ResumeLayout(false);
            Database.ResumeLayout(false);
            tblPanelModeButtons.ResumeLayout(false);
            tblPanelModeButtons.PerformLayout();
            WatchLists.ResumeLayout(false);
            tblLayoutWatchListButtons.ResumeLayout(false);
            tblLayoutWatchListButtons.PerformLayout();
            panel2left.ResumeLayout(false);
            tblLayoutPnlBotmLeft.ResumeLayout(false);
            tblLayoutPnlBotmLeft.PerformLayout();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3mid.Panel1.ResumeLayout(false);
            splitContainer3mid.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer3mid).EndInit();
            splitContainer3mid.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)webView2_A).EndInit();
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            panel3right.ResumeLayout(false);
            tblLayoutPnlFilmDetails.ResumeLayout(false);
            tblLayoutPnlFilmDetails.PerformLayout();
            ((ISupportInitialize)webView2_B).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
