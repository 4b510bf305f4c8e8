/*
 * Turns the filter controls into a SQLite SELECT string, runs it on a BackgroundWorker through
 * SQLiteManager, and shows the rows in the grid. The filters are genre, keyword and actor lists,
 * year and score ranges, a title fragment and an AND/OR choice. Most filter changes call
 * figureOutTheSQL to rebuild SQLquery and then btnPreview_Click, which rebuilds it again and
 * starts the worker with the job name "Preview". The same worker runs index jobs chosen by string
 * name, one at a time; a request made while it is busy is logged and dropped. Echo and fillGrid
 * re-invoke themselves on the UI thread so the worker can call them.
 */
using Microsoft.Data.Sqlite;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Metrics;
using System.Reflection;
using System.Text;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;


namespace FilmBrowser
{
    public partial class frmDataBaseQuery : Form
    {
        /// <summary>
        /// Set by the worker's Preview job and bound to the grid; left null until the first Preview
        /// finishes.
        /// </summary>
        public DataTable? queryResults;
        /// <summary>
        /// Built by figureOutTheSQL on the UI thread and read by the worker thread, so it has to be
        /// rebuilt before a Preview job starts, as btnPreview_Click does.
        /// </summary>
        private string SQLquery;
        /// <summary>
        /// Text placed between terms of the genre and keyword lists. It is set only by the radio
        /// handlers, and checking rbtnAND in populateDropDowns makes it " AND " before any list can
        /// hold two entries.
        /// </summary>
        private string andOrModifier;
        /// <summary>
        /// When true, a Preview job closes the dialog with OK instead of filling the grid.
        /// </summary>
        private bool justGetFullList;
        /// <summary>
        /// The connection and lock are only handed on to SQLiteManager; the form runs no commands
        /// itself.
        /// </summary>
        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        private SQLiteManager _dbAccess;
        private bool aRefresh=false;
        /// <summary>
        /// Toggle for btnShowWorkings: true means the next click shows the log and SQL boxes.
        /// </summary>
        private bool showWorkings = true;

        /// <summary>
        /// Echo can run here because InitializeComponent has already created Console2. Loading data
        /// waits for the Shown event.
        /// </summary>
        public frmDataBaseQuery(SqliteConnection conn, object dbLock)
        {
            InitializeComponent();
            this.Shown += frmDatabaseQuery_Shown;    // << fires only after the window is visible
            Echo("iniitsalising");
            _conn = conn;
            _dbLock = dbLock;
            _dbAccess = new SQLiteManager(_conn, _dbLock);
        }

        /// <summary>
        /// Setting rbtnAND.Checked inside populateDropDowns fires its handler, which builds
        /// SQLquery, so this first Preview has query text to run.
        /// </summary>
        private void frmDatabaseQuery_Shown(object? sender, EventArgs e)
        {
            
            Echo("frmDatabaseQuery_Shown starting");
            populateDropDowns();

            startWorkerThread("Preview");
        }

        /// <summary>
        /// Also called from RunWorkerCompleted after every job, so the combo boxes are rebound and
        /// their selection cleared each time a job ends.
        /// </summary>
        private  void populateDropDowns()
        {
            Echo("Populating dropdowns");

            // populate combo boxes ----------------------------------------
            cmbGenres.SelectedIndexChanged -= cmbGenres_SelectedIndexChanged;
            // Handlers are detached first because assigning DataSource and SelectedIndex raises
            // SelectedIndexChanged, which would add a list entry and start a preview for each box.
            cmbKeyWords.SelectedIndexChanged -= cmbKeyWords_SelectedIndexChanged;
            cmbActors.SelectedIndexChanged -= cmbActors_SelectedIndexChanged;

            List<string> genres = _dbAccess.getGenreList("");
            // The label shows how many entries were loaded, e.g. "Genres (27)" for 27 genres.
            lblGenres.Text = "Genres (" + genres.Count() + ")";
            cmbGenres.DataSource = genres;
            // -1 leaves the box blank, so choosing the first item still counts as a change and
            // reaches the handler.
            cmbGenres.SelectedIndex = -1;
            Echo("Genre list count is "+genres.Count());

            List<string> keywords = _dbAccess.getKeyWordList("");
            lblKeyWords.Text = "Keywords (" + keywords.Count() + ")";
            cmbKeyWords.DataSource = keywords;
            cmbKeyWords.SelectedIndex = -1;

            List<string> actors = _dbAccess.getActorList("");
            lblActors.Text = "Actors (" + actors.Count() + ")";
            cmbActors.DataSource = actors;
            cmbActors.SelectedIndex = -1;

            // set defaults
            rbtnAND.Checked = true;

            // Reattached only after defaults are set, so from here on each user pick is recorded.
            cmbGenres.SelectedIndexChanged += cmbGenres_SelectedIndexChanged;
            cmbKeyWords.SelectedIndexChanged += cmbKeyWords_SelectedIndexChanged;
            cmbActors.SelectedIndexChanged += cmbActors_SelectedIndexChanged;

            
        }

        /// <summary>
        /// The dialog result tells the caller whether to use queryResults.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblScoreMin_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the whole query from the controls each time. Each optional clause looks for
        /// "WHERE" in the text so far: the base SELECT has none, so the first active filter opens
        /// with WHERE and the later ones join with AND.
        /// </summary>
        private  void figureOutTheSQL()
        {

            Echo("************* Figuring SQL ******************");

            StringBuilder sql = new StringBuilder();

            // REPLACE strips the file name from the path, leaving the folder. substr keeps three
            // characters of the score, so "7.45" shows as "7.4". DISTINCT collapses the copies
            // that the actor join makes, one per cast row.
            sql.Append("SELECT DISTINCT Info.Filmtitle, REPLACE (id.filepath,id.filetitle,'') as Filepath ,ID.filetitle,Info.ttnumber,substr(Info.score,1,3) as Score,ID.fileSize, Info.Genres, Info.year ");

            sql.AppendLine("");
            sql.AppendLine("FROM titleSecondarydata as Info ");
            sql.AppendLine("INNER JOIN filmidentity AS ID on ID.ttnumber = Info.ttnumber");
            // An INNER JOIN also drops any film that has no actorhistory rows.
            sql.AppendLine("INNER JOIN actorhistory AS act on Act.TTNumber = Info.TTnumber");

            // Added only when either box differs from its default "0" or "3000". The text goes in
            // as typed: min "1990", max "3000" gives " WHERE (Info.Year >=1990 AND Info.Year <=
            // 3000)".
            if (tbYearMin.Text != "0" | tbYearMax.Text != "3000")
            {
                string wh = "";
                if (sql.ToString().Contains("WHERE"))
                {
                    wh = "AND";
                }
                else
                {
                    wh="WHERE";
                }
                sql.AppendLine(" " + wh +" (Info.Year >=" + tbYearMin.Text + " AND Info.Year <= " + tbYearMax.Text + ")");
            }
            // Defaults are "0" and "10". Info.Score here is the table column, not the truncated
            // alias, so stored values such as 7.45 are compared in full.
            if (tbScoreMin.Text != "0" | tbScoreMax.Text != "10")
            {
                string wh = "";
                if (sql.ToString().Contains("WHERE"))
                {
                    wh = "AND";
                }
                else
                {
                    wh = "WHERE";
                }
                sql.AppendLine(" " + wh + " (Info.Score >=" + tbScoreMin.Text + " AND Info.Score <= " + tbScoreMax.Text + ")");
            }
            // With Drama and Comedy listed under OR, this gives "((Info.Genres like '%Drama%' ) OR
            // (Info.Genres like '%Comedy%' ))". LIKE with % matches substrings, so a term also
            // hits any longer genre text that contains it.
            if (lbxGenres.Items.Count > 0)
            {
                string wh = "";
                int cnt = 0;
                if (sql.ToString().Contains("WHERE"))
                {
                    wh = "AND";
                }
                else
                {
                    wh = "WHERE";
                }
                sql.Append(" " + wh + " (");
                foreach (string g in lbxGenres.Items)
                {
                    cnt++;
                    // andOrModifier goes between entries within one list only. Separate lists are
                    // always joined to each other with AND.
                    if (cnt > 1)
                    {
                        sql.Append(andOrModifier);
                    }
                    // Single quotes are doubled so a name with an apostrophe stays a valid SQL
                    // literal.
                    sql.Append("(Info.Genres like '%" + g.Replace("'", "''") + "%' )");
                }
                sql.Append(")");
            }
            // Uses the same pattern as the genres, matched against Info.KeyWords.
            if (lbxKeywords.Items.Count > 0)
            {
                string wh = "";
                int cnt = 0;
                if (sql.ToString().Contains("WHERE"))
                {
                    wh = "AND";
                }
                else
                {
                    wh = "WHERE";
                }
                sql.Append(" " + wh + " (");
                foreach (string g in lbxKeywords.Items)
                {
                    cnt++;
                    if (cnt > 1)
                    {
                        sql.Append(andOrModifier);
                    }
                    sql.Append("(Info.KeyWords like '%" + g.Replace("'", "''") + "%' )");

                }
                sql.Append(")");
            }
            // The count places the OR separators: cnt runs from 1 to numActors, so OR follows
            // every name except the last.
            int numActors=lbxActors.Items.Count ;
            if (numActors > 0)
            {
                string wh = "";
                int cnt = 0;
                if (sql.ToString().Contains("WHERE"))
                {
                    wh = "AND";
                }
                else
                {
                    wh = "WHERE";
                }
                // An actor filter keeps only films that have a row for every listed actor. The
                // inner select pulls rows matching any listed name, and HAVING the count of distinct
                // names equal to the number of distinct listed names requires all of them. For
                // example, with two actors, a film with both gives count 2 and stays, while a film
                // with one gives 1 and drops. This rule ignores the AND/OR choice.
                sql.AppendLine(" "+wh+" id.ttnumber in ( ");
                sql.AppendLine("SELECT ttnumber FROM");
                sql.AppendLine("(SELECT ttnumber,Actorname FROM actorhistory WHERE");

                foreach (string a in lbxActors.Items)
                {
                    cnt++;
                    Echo(a);
                    sql.Append("Actorname ='" + a.Replace("'", "''") + "'");
                    // With three names this gives "Actorname ='A' OR Actorname ='B' OR Actorname
                    // ='C'".
                    if (cnt > 0 && cnt <numActors)
                    sql.Append(" OR ");
                }
                sql.AppendLine(")");
                sql.AppendLine(" GROUP BY ttnumber");
                // Counting distinct list entries matters because the list box accepts the same
                // name twice. Two copies of one name need a count of 1, not 2.
                sql.AppendLine(" HAVING count(DISTINCT Actorname) ="+lbxActors.Items.Cast<string>().Distinct().Count().ToString()+"       )  ");
            }

            // The title fragment is appended last, with a leading AND, and is matched as a
            // substring. Typing in the box does not rebuild the query, so the text takes effect at
            // the next rebuild.
            if (tbxMovieName.Text.Length>0)
            {
                sql.Append(" AND info.FilmTitle like '%" + tbxMovieName.Text.Replace("'", "''") + "%'");
            }
            Echo("done:");
             SQLquery = sql.ToString();
            Echo("Created: "+SQLquery);
            // tbSQL shows the built text but stays hidden until the workings toggle is used.
            tbSQL.Text=SQLquery;
            tbSQL.Refresh();
           
        }

        /// <summary>
        /// Appends the picked text without checking for duplicates. figureOutTheSQL runs twice
        /// here, because btnPreview_Click rebuilds the query again.
        /// </summary>
        private void cmbGenres_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbxGenres.Items.Add(cmbGenres.Text);
                figureOutTheSQL();
                btnPreview_Click(null, null); 
        }

        private void cmbKeyWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbxKeywords.Items.Add(cmbKeyWords.Text);
                figureOutTheSQL();
                btnPreview_Click(null, null); 
        }

        private void cmbActors_SelectedIndexChanged(object sender, EventArgs e)
        {

            lbxActors.Items.Add(cmbActors.Text);
                figureOutTheSQL();
                btnPreview_Click(null, null); 
        }

        /// <summary>
        /// RunWorkerAsync returns at once, so "done" is logged when the job starts, not when it
        /// finishes.
        /// </summary>
        private void btnReIndex_Click(object sender, EventArgs e)
        {
            Echo("Reindexing");
            startWorkerThread("Reindex");
            Echo("done");
        }

        /// <summary>
        /// Switching the choice raises CheckedChanged on both buttons, one unchecking and one
        /// checking, so the query is rebuilt twice. Neither handler starts a preview.
        /// </summary>
        private void rbtnAND_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAND.Checked)
            {
                andOrModifier = " AND ";
            
            }
            if (rbtnOR.Checked)
            {
                andOrModifier = " OR ";
                
            }
            figureOutTheSQL();
        }

        private void rbtnOR_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAND.Checked)
            {
                andOrModifier = " AND ";
            
            }
            if (rbtnOR.Checked)
            {
                andOrModifier = " OR ";
                
            }
            figureOutTheSQL();
        }

        private void btnClearGenres_Click(object sender, EventArgs e)
        {
            lbxGenres.Items.Clear();
            figureOutTheSQL();
            btnPreview_Click(null, null);
        }

        private void btnClearKeyWords_Click(object sender, EventArgs e)
        {
            lbxKeywords.Items.Clear();
            figureOutTheSQL();
            btnPreview_Click(null, null);
        }

        private void btnClearActors_Click(object sender, EventArgs e)
        {
            lbxActors.Items.Clear();
            figureOutTheSQL();
            btnPreview_Click(null, null);
        }

        /// <summary>
        /// SelectedIndex of -1 means nothing is selected. Removing an item also drops it from
        /// SelectedItems, so the loop walks from the end to keep the remaining indexes valid.
        /// </summary>
        private void btnClearActorsSelected_Click(object sender, EventArgs e)
        {
            ListBox.SelectedObjectCollection selectedItems = lbxActors.SelectedItems;

            if (lbxActors.SelectedIndex != -1)
            {
                for (int i = selectedItems.Count - 1; i >= 0; i--)
                {
                    lbxActors.Items.Remove(selectedItems[i]);
                }
            }
            figureOutTheSQL();
            btnPreview_Click(null, null);
        }

        private void btnClearGenresSelected_Click(object sender, EventArgs e)
        {
            ListBox.SelectedObjectCollection selectedItems = lbxGenres.SelectedItems;

            if (lbxGenres.SelectedIndex != -1)
            {
                for (int i = selectedItems.Count - 1; i >= 0; i--)
                {
                    lbxGenres.Items.Remove(selectedItems[i]);
                }
            }
            figureOutTheSQL();
            btnPreview_Click(null, null);
        }

        private void btnClearKeyWordsSelected_Click(object sender, EventArgs e)
        {
            ListBox.SelectedObjectCollection selectedItems = lbxKeywords.SelectedItems;

            if (lbxKeywords.SelectedIndex != -1)
            {
                for (int i = selectedItems.Count - 1; i >= 0; i--)
                {
                    lbxKeywords.Items.Remove(selectedItems[i]);
                }
            }
            figureOutTheSQL();
            btnPreview_Click(null, null);
        }

        /// <summary>
        /// Non-numeric text becomes "0" and x stays 0. Values above 10 are cut to their first
        /// digit: "15" becomes "1". Setting Text raises this handler again, and it settles once the
        /// text stops changing. A negative such as "-5" passes unchanged.
        /// </summary>
        private void tbScoreMin_TextChanged(object sender, EventArgs e)
        {
            int x = 0;
            if (!int.TryParse(tbScoreMin.Text, out x))
            {
                tbScoreMin.Text = "0";
            }
            Echo("x = " + x.ToString());

            if (x > 10)
            {
                string xx = x.ToString();
                 xx = xx.Substring(0, 1);
                tbScoreMin.Text = xx;

                if (!int.TryParse(tbScoreMin.Text, out x))
                {
                    tbScoreMin.Text = "0";
                }
            }
            tbScoreMin.Text = x.ToString();

            figureOutTheSQL();
        }

        /// <summary>
        /// Follows the same rules as the minimum box: "12" becomes "1", and text that is not a
        /// number becomes "0".
        /// </summary>
        private void tbScoreMax_TextChanged(object sender, EventArgs e)
        {
            int x = 0;
            if (!int.TryParse(tbScoreMax.Text, out x))
            {
                tbScoreMax.Text = "0";
            }
            Echo("x = " + x.ToString());

            if (x > 10)
            {
                string xx = x.ToString();
                xx = xx.Substring(0, 1);
                tbScoreMax.Text = xx;

                if (!int.TryParse(tbScoreMax.Text, out x))
                {
                    tbScoreMax.Text = "0";
                }
            }
            tbScoreMax.Text = x.ToString();
            figureOutTheSQL();
        }

        /// <summary>
        /// Only text that is not a number is replaced. Clearing the box turns it into "0", and
        /// figureOutTheSQL then uses that value as the bound.
        /// </summary>
        private void tbYearMin_TextChanged(object sender, EventArgs e)
        {
            int x = 0;
            if (!int.TryParse(tbYearMin.Text, out x))
            {
                tbYearMin.Text = "0";
            }
            Echo("year = " + x.ToString());

            figureOutTheSQL();
        }

        private void tbYearMax_TextChanged(object sender, EventArgs e)
        {
            int x = 0;
            if (!int.TryParse(tbYearMax.Text, out x))
            {
                tbYearMax.Text = "0";
            }
            Echo("year = " + x.ToString());
            figureOutTheSQL();
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        /// <summary>
        /// Job names must match the strings compared in backgroundWorker2_DoWork exactly; any other
        /// name does nothing.
        /// </summary>
        private void btnDelIndexes_Click(object sender, EventArgs e)
        {
            startWorkerThread("DeleteAndRecreateIndexes");
        }

        private void btnCraIndex_Click(object sender, EventArgs e)
        {
            startWorkerThread("CreateIndexes");
        }

        private void lblYearMin_Click(object sender, EventArgs e)
        {

        }

        private void lblScoreMax_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Other handlers call this with null arguments. It rebuilds SQLquery before starting the
        /// worker, so the worker reads the current filters.
        /// </summary>
        private void btnPreview_Click(object? sender, EventArgs? e)
        {
            figureOutTheSQL();

            startWorkerThread("Preview");

        }
        
        /// <summary>
        /// Shows a standby image over the grid until RunWorkerCompleted sends it behind. The
        /// previous bitmap is disposed before it is replaced. The resource name must match the
        /// embedded manifest name exactly.
        /// </summary>
        private void startWorkerThread(string job)
        {
            Echo("Worker thread starting job: " + job);
            
            // A job requested while another runs is dropped, not queued; only the log records it.
            if (!backgroundWorker2.IsBusy)
            {

                pictureBox2.BringToFront();
               
                // then load the image from the embedded resource:
                using (Stream imgStream = Assembly.GetExecutingAssembly()
                           .GetManifestResourceStream("FilmBrowser.Properties.standby2.jpg"))
                {
                    pictureBox2.Image?.Dispose();
                    pictureBox2.Image = new Bitmap(imgStream);
                    pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
                    // The second SizeMode assignment wins, so the image is zoomed.
                    pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
               
                    pictureBox2.Refresh();
                    backgroundWorker2.RunWorkerAsync(job);
                }

            }
            else
            {
                Echo("busy, call back later");
                
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. The job string selects at most one branch, and the
        /// stopwatch times the job whatever branch runs.
        /// </summary>
        private void backgroundWorker2_DoWork(object? sender, DoWorkEventArgs e)
        {
            string job = (string)e.Argument;
            Echo("Background worker thread starting, job:" + job);
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();



            if (job=="Preview")
            {
                Echo("Querying db with: "+ SQLquery);
                queryResults = _dbAccess.getCustomQuery(SQLquery);
             
                Echo($"Query results: {queryResults}");

                if (justGetFullList)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // fillGrid re-invokes itself on the UI thread, because the grid cannot be
                    // touched from this thread.
                    fillGrid(queryResults);
                }

            }
            if (job == "PopulateDropDowns")
            {
                   populateDropDowns();

            }
            if (job == "DeleteAndRecreateIndexes")
            {
                Echo("Deleting indexes");
                // Deletion runs before creation, so the indexes are rebuilt from scratch.
                _dbAccess.deleteOrReindexAllIndexes("delete", "");
                Echo("Creating indexes");
                _dbAccess.createIndexes();

            }
            if (job == "CreateIndexes")
            {
                _dbAccess.createIndexes();
            }
            if (job == "Reindex")
            {
               _dbAccess.reindex("");

            }
            stopwatch.Stop();
            Echo($"Finished, worker thread time: {stopwatch.Elapsed}");
            Echo("-----------------------------------------------");


        }
        /// <summary>
        /// Shows the reported percentage on the result label.
        /// </summary>
        private void backgroundWorker2_ProgressChanged(object? sender, ProgressChangedEventArgs e)
        {
            lblResultLabel.Text = e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// Runs on the UI thread after any job. e.Error holds an exception thrown in DoWork. Every
        /// outcome then hides the standby image, reloads the dropdowns and puts the grid row count
        /// in the title.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                lblResultLabel.Text = "Canceled!";
              
            }
            else if (e.Error != null)
            {
                lblResultLabel.Text = "Error: " + e.Error.Message;
                Echo("Error: " + e.Error.Message);
                
            }
            else
            {
                lblResultLabel.Text = "Done!";
               
            }
            pictureBox2.SendToBack();
            populateDropDowns();
            this.Text = "Films found: " + dataGridView2.Rows.Count;
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending on the worker; it is sent only when the worker
        /// is set to allow cancellation.
        /// </summary>
        private void btnCancelQuery_Click(object sender, EventArgs e)
        {
            if (backgroundWorker2.WorkerSupportsCancellation)
            {
                // Cancel the asynchronous operationss
                backgroundWorker2.CancelAsync();
            }
        }

        /// <summary>
        /// Null or empty input is logged as "null sent". Off the UI thread, Echo calls itself
        /// through Invoke and blocks until the list is updated. The scroll keeps the newest line
        /// visible: with 4 visible rows and 10 items, TopIndex becomes 7.
        /// </summary>
        public void Echo(string? str)
        {
            if (String.IsNullOrEmpty(str))
            {
                str = "null sent";
            }

            if (Console2.InvokeRequired)
            {
                EchoCallback d = new EchoCallback(Echo);
                Invoke(d, new Object[] { str });
            }
            else
            {
                Console2.Items.Add(str);
                Console.WriteLine(str);
                int visibleItems = Console2.ClientSize.Height / Console2.ItemHeight;
                Console2.TopIndex = Math.Max(Console2.Items.Count - visibleItems + 1, 0);
                Console2.Refresh();
            }
        }

        /// <summary>
        /// Binds the DataTable directly as the grid's data source, after moving to the UI thread
        /// when called from the worker.
        /// </summary>
        public void fillGrid(DataTable table)
        {
            if (dataGridView2.InvokeRequired)
            {
                GridCallback d = new GridCallback(fillGrid);
                Invoke(d, new Object[] { table });
            }
            else
            {
                dataGridView2.DataSource = table;
            }
        }

        /// <summary>
        /// Each click flips visibility of both the log list and the SQL text box together.
        /// </summary>
        private void btnShowWorkings_Click(object sender, EventArgs e)
        {
            if (showWorkings)
            {
                Console2.Visible = true;
                tbSQL.Visible = true;
            }
            else
            {
                Console2.Visible = false;
                tbSQL.Visible = false;
            }
            showWorkings = !showWorkings;
        }

        /// <summary>
        /// Only logs the text; the filter reads the box when figureOutTheSQL next runs.
        /// </summary>
        private void tbxMovieName_TextChanged(object sender, EventArgs e)
        {
            Echo(">>>"+tbxMovieName.Text+"<<");
        }

        /// <summary>
        /// Delegate types used by Echo and fillGrid to call themselves again through Invoke.
        /// </summary>
        private delegate void EchoCallback(string text);
        private delegate void GridCallback(DataTable table);
    }
}
