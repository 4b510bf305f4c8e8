/*
 * Finds likely duplicate and missing films among the FilmIdentity database entries and shows them
 * in a grid. Either check button starts the same BackgroundWorker chain. Stage 1 queries the table
 * on the worker thread, then RunWorkerCompleted binds the result and restarts the worker. Each
 * later run does one stage on the UI thread through Invoke. The shared stage field carries the
 * chain forward: titles are normalised into Filtername, the grid is sorted on it, paths are
 * checked, then neighbouring equal names are flagged. The TT search, cell clicks and delete button
 * work on whatever the grid holds after a run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Newtonsoft.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.VisualBasic;
using AngleSharp.Common;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System.Windows.Forms.VisualStyles;
using System.IO.Compression;
using System.Data.Common;
using AngleSharp.Text;
using Newtonsoft.Json.Linq;
using System.Net.Http.Json;
using System.Linq.Expressions;
using AngleSharp.Dom.Events;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json.Serialization;
using System.ComponentModel.Design;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Numerics;
using AngleSharp.Attributes;
using AngleSharp.Dom;
using System.Net.Cache;

using Microsoft.Data.Sqlite;

namespace FilmBrowser
{
    public partial class frmDuplicates : Form
    {
        /// <summary>
        /// Position in the worker chain: 1 loads the table, 2 builds normalised names, 3 checks
        /// paths, 4 flags equal names and 5 is finished. The buttons set it to 1, DoWork advances
        /// it, and RunWorkerCompleted reads it to decide whether to sort and restart.
        /// </summary>
        int stage;
        bool FileCheck = false;

        /// <summary>
        /// Connection and lock come from the caller and are handed on to the SQLiteManager built in
        /// the constructor, through which every query in this form goes.
        /// </summary>
        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        private SQLiteManager _dbAccess;

        /// <summary>
        /// Filled by stage 1 on the worker thread and read only in RunWorkerCompleted, where its
        /// first table becomes the grid's data source.
        /// </summary>
        DataSet ds = new DataSet();
        public String ting = "werer";

        public frmDuplicates(SqliteConnection conn, object dbLock)
        {
            this.InitializeComponent();
            // Both flags must be set before the chain starts, because ReportProgress in stage 2
            // and CancelAsync from the Cancel button throw InvalidOperationException when their
            // flag is off.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            _conn = conn;
            _dbLock = dbLock;
            _dbAccess = new SQLiteManager(_conn, _dbLock);
        }

        /// <summary>
        /// Fits columns to their content once, then freezes those widths. Columns 0 to 6 are
        /// switched to AllCells, so the grid needs at least seven columns. The loop then copies
        /// every column's computed width back with autosizing off, so later value changes such as
        /// ENTRY DELETED do not refit the columns.
        /// </summary>
        private void resize()
        {
            this.dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            for (int n = 0; n <= this.dataGridView1.Columns.Count - 1; n++)
            {
                int colw = dataGridView1.Columns[n].Width;
                dataGridView1.Columns[n].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridView1.Columns[n].Width = colw;
            }
        }

        private void btnInDepth_Click(object sender, EventArgs e)
        {
            // A click while any stage is running is ignored rather than queued.
            if (!this.backgroundWorker1.IsBusy)
            {
                stage = 1;
                this.backgroundWorker1.RunWorkerAsync();
            }
        }

        private void btnCancelInDepth_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending. Stages 2 and 3 check it on each row, and
            // the Cancelled result keeps RunWorkerCompleted from restarting the chain.
            if (this.backgroundWorker1.WorkerSupportsCancellation)
            {
                this.backgroundWorker1.CancelAsync();
            }
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Stages run in reverse order inside one DoWork call on purpose: each block only
            // advances the stage, and RunWorkerCompleted restarts the worker, so each stage gets
            // its own run. Reordering these blocks would let one call fall through several stages.
            // Stages 2 to 4 read and change the grid, so they run on the UI thread.
            Invoke(new Action(() =>
            {
            // Relies on the Filtername sort done after stage 2, which puts equal names in
            // neighbouring rows. Each equal neighbour pair counts once, so for names a, a, a, b
            // the pairs (0,1) and (1,2) match and duplicatePairs is 2. The bound RowCount - 3 lets
            // cnt + 1 reach the last data row but not the new-row placeholder.
            if (stage == 4) // see if any of the filenames are the same
            {
                String nextName;
                int duplicatePairs = 0;
                for (int cnt = 0; cnt <= dataGridView1.RowCount - 3; cnt++)
                {
                    String thisName = dataGridView1.Rows[cnt].Cells["Filtername"].Value.ToString();
                    nextName = dataGridView1.Rows[cnt + 1].Cells["Filtername"].Value.ToString();

                    if (thisName == nextName)
                    {
                        dataGridView1.Rows[cnt].Cells["FilmTitle"].Style.BackColor = System.Drawing.Color.Salmon;
                        dataGridView1.Rows[cnt + 1].Cells["FilmTitle"].Style.BackColor = System.Drawing.Color.Salmon;
                        duplicatePairs = duplicatePairs + 1;
                    }
                }
                MessageBox.Show(duplicatePairs.ToString() + " *possible* duplicate files found, scroll down to see");
                // Stage 5 matches no block here or in RunWorkerCompleted, so the chain ends after
                // this run.
                stage = 5;
            }
            // Checks every data row, from 0 to RowCount - 2. The Filepath cell turns green when
            // the path exists and salmon when it does not.
            if (stage == 3)
            {
                String filePath, title;
                for (int cnt = 0; cnt <= dataGridView1.RowCount - 2; cnt++)
                {

                    // After cancellation the remaining rows are skipped, but the loop is not left.
                    // The stage still advances, while e.Cancel keeps RunWorkerCompleted from
                    // starting the next stage.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        continue;
                    }
                    title = dataGridView1.Rows[cnt].Cells["Filmtitle"].Value.ToString();
                    filePath = dataGridView1.Rows[cnt].Cells["Filepath"].Value.ToString();


                    // A title containing ~DIR: marks a folder entry, so its path is tested as a
                    // directory. Deletion is never offered for these entries.
                    if (title.Contains("~DIR:"))
                    {
                        Echo("folder:" + filePath);
                        if (Directory.Exists(filePath))
                        {
                            dataGridView1.Rows[cnt].Cells["Filepath"].Style.BackColor = System.Drawing.Color.LightGreen;
                        }
                        else
                        {
                            dataGridView1.Rows[cnt].Cells["Filepath"].Style.BackColor = System.Drawing.Color.Salmon;
                        }
                    }
                    else
                    {
                        if (File.Exists(filePath))
                        {
                            dataGridView1.Rows[cnt].Cells["Filepath"].Style.BackColor = System.Drawing.Color.LightGreen;
                        }
                        else
                        {
                            dataGridView1.Rows[cnt].Cells["Filepath"].Style.BackColor = System.Drawing.Color.Salmon;
                            // Deletion is offered only for missing files and only when the
                            // checkbox is ticked, with one confirmation box for each such row.
                            if (chkDel_IfNotExist.Checked)
                            {

                                if (MessageBox.Show("Delete this database enty? \n\n Name:(" + title + ")  \n\n  Path:" + filePath + "\n\n This wont delete the file , just the database entry ", "Delete Database entry for this film?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // Doubling each single quote keeps the path a valid SQL string
                                    // literal, so C:\It's\a.mkv becomes 'C:\It''s\a.mkv'. Every
                                    // entry with that exact Filepath is removed, not only the one
                                    // in this row.
                                    _dbAccess.genericNonQuery("DELETE FROM FilmIdentity WHERE Filepath = '" + filePath.Replace("'", "''") + "'");
                                    // The row is marked as deleted only when the entry was.
                                    dataGridView1.Rows[cnt].Cells["Filetitle"].Style.BackColor = System.Drawing.Color.Purple;
                                    dataGridView1.Rows[cnt].Cells["Filetitle"].Value = "ENTRY DELETED";
                                }
                            }
                        }
                    }
                }
                stage = 4;
            }
            if (stage == 2)
            {

                // Builds a comparison key from each title, so the same film written in different
                // ways gets the same key.
                for (int cnt = 0; cnt <= this.dataGridView1.RowCount - 2; cnt++)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        continue;
                    }

                    String t = dataGridView1.Rows[cnt].Cells["FilmTitle"].Value.ToString();
                    t = t.ToLower();
                    // Take The.Matrix (1999).mkv as an example. After lower-casing, the cut at the
                    // last dot drops the extension and leaves the.matrix (1999). The cut at the
                    // last '(' leaves the.matrix followed by a space. Removing spaces,
                    // underscores, hyphens and dots then leaves thematrix. A title without an
                    // extension still loses everything after its last dot, so Mr. Bean becomes mr.
                    int i = t.LastIndexOf('.');
                    if (i != -1)
                    {
                        t = t.Substring(0, i);
                    }

                    // Everything from the last '(' onward goes, trailing year included.
                    i = t.LastIndexOf('(');
                    if (i != -1)
                    {
                        t = t.Substring(0, i);
                    }

                    t = t.Replace(" ", "");
                    t = t.Replace("_", "");
                    t = t.Replace("-", "");
                    t = t.Replace(".", "");
                    t = t.Replace("-", "");
                    // Filtername is the column added by the stage 1 query as a placeholder,
                    // which is overwritten here.
                    dataGridView1.Rows[cnt].Cells["Filtername"].Value = t;


                    // The share of the rows done, reaching 100 at the last row.
                    worker.ReportProgress((cnt + 1) * 100 / (dataGridView1.RowCount - 1));

                  
                }


                stage = 3;
            }
            }));
                // Only stage 1 runs off the UI thread. In that run the Invoke block above matched
                // no stage, and this query reads the database without touching the grid.
                if (stage == 1)
                {
                    String str = "select *, 'fn' AS Filtername FROM FilmIdentity";
                    ds = _dbAccess.checkForDuplicates(str);
                }


        }
    

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
           // Runs on the UI thread. Only stage 2 reports progress, so the label keeps its last
           // value through the later stages.
           this.lblProgress.Text = e.ProgressPercentage.ToString() + "%";
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled or failed run stops the chain here, and stage keeps the value that run
            // set. Exceptions thrown inside the Invoke block are passed back into DoWork, so they
            // also arrive in e.Error.
            if (e.Cancelled)
            {
                MessageBox.Show("Canceled!");
                return;
            }
            else if (e.Error != null)
            {
                MessageBox.Show("Error: " + e.Error.Message);
                return;
            }
            // These are separate ifs, not else-ifs, so when stage 1 moves to stage 2 the restart
            // below happens in the same call. The worker is no longer busy when this event is
            // raised, which is why RunWorkerAsync can be called from here.
            if (stage == 1)
            {
                // Binding a new table replaces the rows shown by any earlier run.
                dataGridView1.DataSource = ds.Tables[0];
                dataGridView1.ReadOnly = true;
                lblTitleCount.Text = "Title count: " + dataGridView1.RowCount.ToString();
                stage = 2;
            }
            
            if (stage == 2)
            {
                backgroundWorker1.RunWorkerAsync();
            }
            if (stage == 3)
            {
                // Sorting on Filtername puts equal keys side by side, which stage 4 depends on.
                // resize then fixes the column widths to the sorted content before the path check
                // runs.
                dataGridView1.Sort(dataGridView1.Columns["Filtername"], System.ComponentModel.ListSortDirection.Ascending);
                resize();
                backgroundWorker1.RunWorkerAsync();
            }
            if (stage == 4)
            {
                // Stage 4 needs no preparation, only a fresh run.
                backgroundWorker1.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Starts the same chain as the in-depth button, from stage 1. Both buttons therefore do
        /// the full load, normalise, path check and name comparison.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FileCheck = true;
            // As for the in-depth check, a run already going is left to finish.
            if (!this.backgroundWorker1.IsBusy)
            {
                stage = 1;
                this.backgroundWorker1.RunWorkerAsync();
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row and column come from CurrentCell, not from e, so they are those of the cell that
            // the click made current.
            int myRow = dataGridView1.CurrentCell.RowIndex;
            int myCol = dataGridView1.CurrentCell.ColumnIndex;
            dataGridView1.Rows[myRow].Selected = true;


            String myFilm = dataGridView1.Rows[myRow].Cells["Filetitle"].Value.ToString();
            String myFilepath = dataGridView1.Rows[myRow].Cells["Filepath"].Value.ToString();
            String myTTS = dataGridView1.Rows[myRow].Cells["TTnumber"].Value.ToString();
            // GetDirectoryName returns null for a root or empty path, which is taken as no folder.
            string dirpath = Path.GetDirectoryName(myFilepath) ?? "";

            // Column 1 is the column that btnTTsearch sorts on. The row's TT number goes straight
            // into an IMDb title address, and UseShellExecute lets the shell open that address in
            // the default browser.
            if (myCol == 1)
            {
                if (MessageBox.Show("Open browser at IMDB page for " + myTTS + "\n to see what film it actually is ?", "Check this ttnumber", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(new ProcessStartInfo("http://www.imdb.com/title/" + myTTS) { UseShellExecute = true });
                }
            }
            if (myCol == 4)
            {
                if (MessageBox.Show("Open folder " + dirpath + "\n at file/folder: " + myFilm + "?", "go investigate ...", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    // When the file is present, /select opens its folder with the file
                    // highlighted. Otherwise the folder alone is opened, if it still exists.
                    if (System.IO.File.Exists(myFilepath))
                    {
                        String argument = "/select, \"" + myFilepath + "\"";
                        Process.Start("explorer.exe", argument);
                        return;
                    }
                    if (System.IO.Directory.Exists(dirpath))
                    {
                        String argument = dirpath;
                        Process.Start("explorer.exe", argument);
                        return;
                    }
                    // Walks up one folder at a time until a folder exists or no backslash remains.
                    // For D:\Films\Old\a.mkv where only D:\Films exists, dirpath goes from
                    // D:\Films\Old to D:\Films and stops there.
                    while (!System.IO.Directory.Exists(dirpath))
                    {
                        int intLast = dirpath.LastIndexOf(@"\");
                        if (intLast != -1)
                        {
                            dirpath = dirpath.Substring(0, intLast);
                        }
                        else
                        {
                            break;
                        }
                    }
                    MessageBox.Show("Only this part of the path exists: " + dirpath);
                    Process.Start("explorer.exe", dirpath);
                        
                }
            }
        }
 

        private void chkDel_IfNotExist_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnTTsearch_Click(object sender, EventArgs e)
        {
            int duplicatePairs = 0;
            // A RowCount above 1 is taken as the sign that a check has already filled the grid.
            if (dataGridView1.RowCount> 1)
            {
                // Sorting by column 1 puts equal TT numbers next to each other and replaces the
                // Filtername order left by the check chain.
                dataGridView1.Sort(dataGridView1.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                {
                    // As in the title pass, the bound stops before the last data row and the
                    // new-row placeholder so that cnt + 1 stays inside the grid.
                    for (int cnt = 0; cnt <= this.dataGridView1.RowCount - 3; cnt++)
                    {
                        String thisTT = dataGridView1.Rows[cnt].Cells["TTnumber"].Value.ToString();
                        String nextTT = dataGridView1.Rows[cnt + 1].Cells["TTnumber"].Value.ToString();


                        // Values must be identical text to count as a pair, and three equal
                        // entries make two pairs.
                        if (thisTT == nextTT)
                        {
                            dataGridView1.Rows[cnt].Cells["TTnumber"].Style.BackColor = System.Drawing.Color.Salmon;
                            dataGridView1.Rows[cnt + 1].Cells["TTnumber"].Style.BackColor = System.Drawing.Color.Salmon;
                            duplicatePairs = duplicatePairs + 1;
                        }
                    }
                }
                MessageBox.Show(duplicatePairs.ToString() + " *possible* duplicate TTnumber entries found, scroll down to see");
            }
            else
            {
                MessageBox.Show("Do the other search first to populate the grid \n lame eh? ... sorry :(");
            }

        }

        private void btnDeleteEntry_Click(object sender, EventArgs e)
        {
            // Nothing is chosen before a check has filled the grid.
            if (dataGridView1.CurrentCell == null)
            {
                return;
            }

            int myRow = dataGridView1.CurrentCell.RowIndex;
            int myCol = dataGridView1.CurrentCell.ColumnIndex;
            dataGridView1.Rows[myRow].Selected = true;

            // Only the current row is read. The grid row is left unchanged after the delete, so
            // the entry still shows until the next check reloads the table.
            String fileTitle = dataGridView1.Rows[myRow].Cells["Filetitle"].Value.ToString();
            String filePath = dataGridView1.Rows[myRow].Cells["Filepath"].Value.ToString();

            if (MessageBox.Show("Delete this database enty? \n\n Name:(" + fileTitle + ")  \n\n  Path:" + filePath + "\n\n This wont delete the file , just the database entry ", "Delete Database entry for this film?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // As with the stage 3 delete, this removes every entry whose Filepath matches, and
                // doubling the quotes keeps the path a valid literal.
                _dbAccess.genericNonQuery("DELETE FROM FilmIdentity WHERE Filepath = '" + filePath.Replace("'", "''") + "'");
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Writes only to standard output. Stage 3 uses it to trace folder entries.
        /// </summary>
        public void Echo(string message) { Console.WriteLine(message); }
    }
}
