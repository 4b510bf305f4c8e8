/*
 * A Windows Forms window that installs or updates the program. When the window is shown it fetches
 * an update-history text file. The Update button writes the install and database paths to the
 * registry, downloads a zip with one shared WebClient, and then, in that client's completion
 * handler, empties the install folder, extracts the zip and adds a desktop shortcut. The path
 * fields are shared state: the folder and database pickers change them, and the Update and
 * Uninstall handlers read them at click time. Any path change must therefore happen before Update
 * is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Net;
using System.IO.Compression;




namespace FilmBrowser
{
    /// <summary>
    /// The progress and completion handlers are lambdas attached inside the Update click handler,
    /// so the window's download behaviour is spread across that one method plus the
    /// cleanOutDirectory helper.
    /// </summary>
    public class UpdateChecker_old : Form
    {
        private System.Windows.Forms.Button btnUpdateYes;
        private System.Windows.Forms.Button btnUpdateNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUpdateStatus;
        private System.Windows.Forms.Label lblUpdateStatusResult;
        private System.Windows.Forms.Label lblProgLocation;
        private System.Windows.Forms.Label lblProgLocText;
        private bool firstTimeInstall = false;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblDLSpeedResult;
        private System.Windows.Forms.Label lblFilesize;
        private System.Windows.Forms.Label lblDLFileSizeResult;

        /// <summary>
        /// Defaults to a folder under the user's roaming AppData. BtnChangeProgLoc_Click can
        /// replace it. The install, uninstall, shortcut and database-location checks all read the
        /// current value when they run.
        /// </summary>
        private string InstallPathProgram = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\filmbrowser";
        /// <summary>
        /// Kept apart from the program folder because the install step deletes the program folder's
        /// files. btnNewDBLocation_Click refuses any database location inside the program folder.
        /// </summary>
        private string InstallPathDatabase = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\filmbrowser_data";
        /// <summary>
        /// Only the file name, without a folder. It is written to the registry as dataBaseName,
        /// next to the folder held in InstallPathDatabase.
        /// </summary>
        private string InstallPathDatabaseFileName = "MovieDatabase.db";


        /// <summary>
        /// Stays null until the first non-launch Update click sets it. The completion handler
        /// builds the zip path from it, so the download must be started through that click.
        /// </summary>
        private string zipFolder = null;
        private System.Windows.Forms.GroupBox gbDownloadStatus;
        /// <summary>
        /// One instance for the window's lifetime, so its event handlers are attached only once and
        /// stay attached for every later download.
        /// </summary>
        private WebClient webClient1 = new WebClient();

        /// <summary>
        /// Started when a download begins. The progress handler reads it for the elapsed-time,
        /// remaining-time and speed labels.
        /// </summary>
        private System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();

        private TimeSpan timespan1;
        private System.Windows.Forms.Label lblDLEstTimeREmain;
        private System.Windows.Forms.Label lblDLSpeed;
        private System.Windows.Forms.Label lblDLRemaining;
        private System.Windows.Forms.Label lblDLsofar;
        private System.Windows.Forms.Label lblDLPercentage;
        private System.Windows.Forms.Label lblSecondsElapsed;
        private System.Windows.Forms.Label lblDLDLRemainingResult;
        private System.Windows.Forms.Label lblDLDLsofarResult;
        private System.Windows.Forms.Label lblDLpercentResult;
        private System.Windows.Forms.Label lblDLTimeRemainResult;
        private System.Windows.Forms.Label lblDLTimeElapsedResult;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox gbVersionBox;
        private System.Windows.Forms.Label lblVersionLatest;
        private System.Windows.Forms.Label lblVersionCurrent;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Refreshed from TotalBytesToReceive on every progress event before the size and speed
        /// labels are worked out from it.
        /// </summary>
        private long bytes_total;
        /// <summary>
        /// Guards the one-time attachment of the WebClient handlers in btnUpdateYes_Click.
        /// </summary>
        private bool downloadHandlersAdded = false;
        /// <summary>
        /// Only logs and builds the controls. The update check itself waits for the Shown event,
        /// which InitializeComponent wires to Program_Shown.
        /// </summary>
        public UpdateChecker_old()
        {
            Echo("CONSTRUCTOR UpdateChecker_old starting");
            Echo(Program.dataBaseName);
            InitializeComponent();
        }

        [STAThread]
        private void Program_Shown(object sender, EventArgs e)
        {
            // Handles the form's Shown event, so the window is already visible while this runs.
            Echo("Updator Program_Shown method");
            Echo("location " + InstallPathDatabase);

            Echo("Getting settings from registry");

            Echo("Database file  : " + Program.dataBaseName);
            Echo("Database folder: " + Program.dataLocation);

            bool DevMode = Program.DevMode;

            Echo("============== Update Check ===============");           



            try
            {
                Echo("Attempting Downloading UpdateHistory.txt from site");
                string url = "http://filmbrowser.example/files/UpdateHistory.txt";
                using (var webClient = new WebClient())
                {
                    // DownloadFile is synchronous and runs on the UI thread, so the window does
                    // not respond until it finishes or fails. It also fails if the program folder
                    // does not exist yet, as on a first install. Any failure is only logged by the
                    // catch below.
                    webClient.DownloadFile(url, InstallPathProgram + "\\UpdateHistorySite.txt");
                }
            }
            catch (Exception err)
            {
                Echo("fail!");
                Echo(err.Message);
            }
        }


        // get latest version from update history file
        public string getLatestVersionString(string file)
            {
                // Returned unchanged when the file is missing or has no marker line.
                string retVal = "unknown";
                if (System.IO.File.Exists(file) == true)
                {

                    string[] updatesfile = System.IO.File.ReadAllLines(file);

                    // Every matching line overwrites retVal, so the last marker line in the file
                    // wins.
                    foreach (string line in updatesfile)
                    {
                        if (line.Contains("Latest version packaged at "))
                        {
                            // Replace strips the marker wherever it occurs. For example, the line
                            // "Latest version packaged at X" yields "X".
                            retVal = line.Replace("Latest version packaged at ", "");
                        }
                    }



                }
                return retVal;
            }


        // convert raw bytes to mb/kb etc. 
        public string formatBytes(double bytesize)
        {
            // The index into this array is capped at its last entry, so sizes beyond the TB range
            // still print in TB.
            string[] Suffix = { "Bytes", "KB", "MB", "GB", "TB" };
            int i;
            // Divides by 1024 until the value drops below 1024 or the suffixes run out. For 1536,
            // one pass gives 1.5 and i = 1, printed as "1.5 KB". For 1023, no pass runs and the
            // result is "1023 Bytes".
            for (i = 0; bytesize >= 1024 && i < Suffix.Length - 1; i++, bytesize /= 1024) { }

            // The format "0.##" keeps at most two decimals and drops trailing zeros. For example,
            // 2.50 prints as "2.5".
            return String.Format("{0:0.##} {1}", bytesize, Suffix[i]);
        }

            // write window size at exit 
            private void registryWrite(object sender, FormClosingEventArgs e)
            {
                // Meant for a FormClosing event: it stores the window's current width and height
                // under the program's key in HKEY_CURRENT_USER.
                Echo("Closing at " + this.Width.ToString() + " by " + this.Height.ToString());


                // CreateSubKey opens the key if it already exists and creates it otherwise, so
                // this works on a first run too.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.RegistryPath);
                key.SetValue("Width", this.Width);
                key.SetValue("Height", this.Height);
                key.Close();

            }

        private void BtnChangeProgLoc_Click(object sender, EventArgs e)
        {
             
            // The dialog is never disposed here; cancelling it leaves the install path unchanged.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.RootFolder = System.Environment.SpecialFolder.Desktop;

            folderDialog.Description = "This is the browser dialog box";
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // A fixed "FilmBrowser" subfolder is appended to whatever folder the user picks.
                // Picking C:\Apps gives C:\Apps\FilmBrowser.
                InstallPathProgram = folderDialog.SelectedPath + "\\FilmBrowser";
                lblProgLocText.Text = InstallPathProgram;
            }
            
        }


        /// <summary>
        /// Only writes a log line. Every "launch" path in this window ends here.
        /// </summary>
        public void LaunchMainProgram()
            {
                Echo("Starting filmbrowser");
            }




        private void button1_Click_1(object sender, EventArgs e)
        {
            // The script path is wrapped in quotes so that an install folder containing spaces
            // reaches cmd.exe as a single argument.
            string cmd_arg = " /c \"" + InstallPathProgram + "\\updator\\CTRL_uninstall.cmd\"";
            System.Diagnostics.Process.Start("cmd.exe", cmd_arg);
            Echo("Closing updator");
            // The window closes right after starting the script and does not wait for it to
            // finish.
            this.Close();
        }





        /// <summary>
        /// Runs the whole install. It saves the settings, then either launches or starts an
        /// asynchronous download whose completion handler does the extraction. Because the download
        /// is asynchronous, this method returns long before the install finishes.
        /// </summary>
        private void btnUpdateYes_Click(object sender, EventArgs e)
        {
            // The DevMode branch changes this local, and the completion lambda captures it. The
            // completion handler later resets it to the real zip name before extracting.
            string zipfilename = "FilmBrowser.zip";

            // part 1 , save registry settings
            // create registry / write settings

            Echo("(re) writing registry settings:");
            Echo("Database filename: " + InstallPathDatabaseFileName);
            Echo("Database folder  : " + InstallPathDatabase);
            Echo("Install folder   : " + InstallPathProgram);
            lblUpdateStatusResult.Text = "Setting registry settings";
            lblUpdateStatusResult.Refresh();

            // Every Update click writes the window size back to 1200 by 800 and stores the three
            // paths as they stand at this moment. Changes made after the click reach the registry
            // only on the next click.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.RegistryPath);
            key.SetValue("Width", 1200);
            key.SetValue("Height", 800);
            key.SetValue("dataBaseName", InstallPathDatabaseFileName);
            key.SetValue("dataFolder", InstallPathDatabase);
            key.SetValue("installFolder", InstallPathProgram);
            key.Close();


            // part 2
            // download latest version from site
            if (btnUpdateYes.Text == "Launch Filmbrowser") {
                LaunchMainProgram();
            }
            else {

                lblUpdateStatusResult.Text = "Creating install folders";
                lblUpdateStatusResult.Refresh();

                Echo("Installing / updating to ");

                Echo(InstallPathProgram);

                Echo(InstallPathDatabase);

                Echo("Creating folders");
                // create folders if no exist
                System.IO.Directory.CreateDirectory(InstallPathProgram);
                // CreateDirectory does nothing when a folder already exists, so an update over an
                // existing install keeps the database and its picture folders.
                System.IO.Directory.CreateDirectory(InstallPathDatabase);
                System.IO.Directory.CreateDirectory(InstallPathDatabase + "\\ActorPics");
                System.IO.Directory.CreateDirectory(InstallPathDatabase + "\\FilmPosters");

                // Re-enabled by the completion handler, so a second download cannot start while
                // one is still running.
                btnUpdateYes.Enabled = false;

                zipFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\filmbrowserZip\\";
                System.IO.Directory.CreateDirectory(zipFolder);

                if (Program.DevMode == true)
                {
                    Echo("bypassing download , copying zip from local folder");
                // Emptying the folder first matters because File.Copy without an overwrite flag
                // throws if the destination file already exists.
                cleanOutDirectory(zipFolder);
                System.IO.File.Copy(@"Y:\Source\FilmBrowserWebsite\Zenritra.github.io\files\FilmBrowser.zip", zipFolder + "FilmBrowser.zip");
                    // In DevMode a different file name is downloaded, so the locally copied
                    // FilmBrowser.zip is not overwritten. The completion handler still extracts
                    // FilmBrowser.zip.
                    zipfilename = "dummyfile.xyz";
                }
                string url = "https://filmbrowser.example/files/" + zipfilename;

                Echo("");
                Echo("Downloading main file: " + zipfilename + "\n from " + url + "\n to " + zipFolder + zipfilename);
                lblUpdateStatusResult.Text = "Downloading zip file";              

                stopwatch1.Start();

                // Attaching the handlers after this call still works. WebClient raises its events
                // through the form's synchronization context, and that only happens after this
                // click handler returns.
                webClient1.DownloadFileAsync(new Uri(url), zipFolder + zipfilename);

                

            }

            // The handlers are added on the first click only, so a later click does not run them twice.
            if (downloadHandlersAdded) { return; }
            downloadHandlersAdded = true;
            webClient1.DownloadProgressChanged += (s, ex) =>
            {
                // TotalBytesToReceive is the size the server reports. All byte figures below are
                // derived from it together with the percentage.
                bytes_total = ex.TotalBytesToReceive;
                // The progress bar updates on every event, but the text labels update only after
                // the first full second of the download.
                progressBar1.Value = ex.ProgressPercentage;
                progressBar1.Refresh();
                                          
   
                if (stopwatch1.ElapsedMilliseconds >= 1000) {
                    try
                    {
                        float elapsedSeconds = (stopwatch1.ElapsedMilliseconds) / 1000f;

                        lblDLTimeElapsedResult.Text = elapsedSeconds.ToString() + " seconds";
                        lblDLTimeElapsedResult.Refresh();

                        // Works out seconds per percent and scales it by the percent left. For
                        // example, 5 s elapsed at 25% gives 0.2 s per percent, times 75, so 15
                        // seconds remain.
                        float secondsPerPercent = elapsedSeconds / ex.ProgressPercentage;
                        int percentLeft = 100 - ex.ProgressPercentage;
                        int seconds = (int)Math.Round(secondsPerPercent * percentLeft);


                        // At 0% the estimate above has no meaningful value, so the label is left
                        // empty until some progress has been reported.
                        lblDLTimeRemainResult.Text = ex.ProgressPercentage > 0 ? seconds.ToString() + " seconds" : "";
                        lblDLTimeRemainResult.Refresh();

                        lblDLpercentResult.Text = ex.ProgressPercentage.ToString() + " %";
                        lblDLpercentResult.Refresh();

                        // Whole-byte division comes first. For example, 10,000,000 bytes at 25%
                        // gives 100,000 × 25 = 2,500,000, which formatBytes shows as "2.38 MB".
                        lblDLDLsofarResult.Text = formatBytes((bytes_total / 100) * ex.ProgressPercentage);
                        lblDLDLsofarResult.Refresh();

                        // The remaining size is the total minus the same rounded so-far figure, so
                        // the two labels always add up to the total.
                        lblDLDLRemainingResult.Text = formatBytes((bytes_total - ((bytes_total / 100) * ex.ProgressPercentage)));
                        lblDLDLRemainingResult.Refresh();

                        // The speed is the derived so-far bytes divided by the stopwatch's total
                        // seconds. For example, 2,500,000 bytes over 5 s gives "476.84 KB per
                        // second".
                        lblDLSpeedResult.Text = (formatBytes((bytes_total / 100) * ex.ProgressPercentage / stopwatch1.Elapsed.TotalSeconds)) + "  per second";

                    }
                    catch
                    {
                        // Any exception in the label calculations is logged and skipped, and the
                        // next progress event tries again.
                        Echo("Error on progress calcs, probly div by 0 ");
                    }

                
                };

                
            };
            

                // This handler holds the real install work: clear the old files, extract the zip,
                // create the shortcut and then launch. It runs only after the download ends.
                webClient1.DownloadFileCompleted += (s, ex) =>
                {
                    Echo("Download complete");

                #region extract
                // Resets the captured name, so both the normal download and the DevMode local copy
                // extract FilmBrowser.zip.
                zipfilename = "FilmBrowser.zip";
                progressBar1.Visible = false;
                // The button is re-enabled before the error check, so the user can retry after a
                // failed download.
                btnUpdateYes.Enabled = true;

                // A failed or cancelled download leaves the installed program as it is.
                if (ex.Error != null || ex.Cancelled)
                {
                    Echo("Download failed: " + (ex.Error?.Message ?? "cancelled"));
                    lblUpdateStatusResult.Text = "download failed";
                    return;
                }

                Echo("Installing to " + InstallPathProgram);



                lblUpdateStatusResult.Text = "deleting old files...";
                    lblUpdateStatusResult.Refresh();

                    // make sure folder is empty
                string[] files = Directory.GetFiles( InstallPathProgram);
                // Only files at the top level of the install folder are deleted here. Subfolders
                // are handled by the cleanOutDirectory calls below.
                Echo("Deleting files in " + InstallPathProgram);
                
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }

                    // If one folder fails to clear, the remaining cleanOutDirectory calls are
                    // skipped. Extraction still goes ahead afterwards.
                    try
                    {
                    Echo("Deleting files in " + InstallPathProgram + "/statusPics");
                        // Each of these subfolders is wiped and recreated empty. A subfolder that
                        // does not exist is simply skipped.
                        cleanOutDirectory(InstallPathProgram + "/statusPics");
                    Echo("Deleting files in " + InstallPathProgram + "/x64");
                    cleanOutDirectory(InstallPathProgram + "/x64");
                    Echo("Deleting files in " + InstallPathProgram + "/x86");
                    cleanOutDirectory(InstallPathProgram + "/x86");
                    Echo("Deleting files in " + InstallPathProgram + "/updator");
                    cleanOutDirectory(InstallPathProgram + "/updator");

                }
                    catch (Exception err)
                    {
                        Echo(err.ToString());
                    }




                // unzip



                lblUpdateStatusResult.Text = "unzipping file..." + zipfilename;
                    Echo("unzipping file..." + zipfilename);
                    lblUpdateStatusResult.Refresh();



                    // ExtractToDirectory throws if a file it would write already exists. That is
                    // why the deletions above must run first.
                    ZipFile.ExtractToDirectory(zipFolder + zipfilename, InstallPathProgram);
                    lblUpdateStatusResult.Text = "file unzipped...";
                    lblUpdateStatusResult.Refresh();


                #endregion

                #region shortcutcreate

                lblUpdateStatusResult.Text = "Creating shortcut on desktop...";
                    lblUpdateStatusResult.Refresh();

                    // The target path passed below resolves to the updator folder. Path.Combine
                    // returns its second argument unchanged when that argument is a rooted path.
                    // As a result, the desktop shortcut opens the update checker, not the main
                    // program.
                    Echo("working dir: " + InstallPathProgram);
                    // create shortcut

                    Shortcut.Create(
                        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "FilmBrowser.lnk"),
                        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), InstallPathProgram + "\\updator\\updatechecker.exe"), //for example cmd.exe
                        null, //null for nothing, example "/c start www.google.com"
                        InstallPathProgram + "\\updator\\", //working dir-path, example  "C:\"
                        "Open FilmBrowser",
                        "Ctrl+Shift+F",
                        null);//null for nothing, icon-path, example "C:\example.ico"


                #endregion
                // Reached only when extraction and shortcut creation have not thrown.
                lblUpdateStatusResult.Text = "done";
                    lblUpdateStatusResult.Refresh();

                    // DevMode stops the install at this point instead of launching.
                    if (Program.DevMode == false)
                    { LaunchMainProgram(); }
                    else { Echo("would launch main prog , but waiting cos dev mode "); }

                };

            

        }

        /// <summary>
        /// Empties a folder by deleting it with all its contents and recreating it. Callers rely on
        /// it before a copy or an extraction into the same place.
        /// </summary>
        public void cleanOutDirectory(string foldername)
        {
            // A folder that is missing is left missing. Only existing folders are recreated.
            if (Directory.Exists(foldername))
            {
                DirectoryInfo di = new DirectoryInfo(foldername);
                di.Delete(true);
                Directory.CreateDirectory(foldername);
            }
            
        }
        

        /// <summary>
        /// Click handler for btnUpdateNo. Its caption decides whether it closes the window or
        /// launches the program; it starts out as "Launch current version".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // if this is installed properly, launch
            if (btnUpdateNo.Text == "Exit") { 
                Close(); 
            } else {
                LaunchMainProgram();
            }
            
        }

        /// <summary>
        /// Builds and lays out the controls and wires the click, FileOk and Shown handlers. The
        /// Shown wiring is what starts the update check once the window appears.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnUpdateNo = new System.Windows.Forms.Button();
            this.btnUpdateYes = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUpdateStatus = new System.Windows.Forms.Label();
            this.lblUpdateStatusResult = new System.Windows.Forms.Label();
            this.lblProgLocation = new System.Windows.Forms.Label();
            this.lblProgLocText = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblDLSpeedResult = new System.Windows.Forms.Label();
            this.lblFilesize = new System.Windows.Forms.Label();
            this.lblDLFileSizeResult = new System.Windows.Forms.Label();
            this.gbDownloadStatus = new System.Windows.Forms.GroupBox();
            this.lblDLEstTimeREmain = new System.Windows.Forms.Label();
            this.lblDLSpeed = new System.Windows.Forms.Label();
            this.lblDLRemaining = new System.Windows.Forms.Label();
            this.lblDLsofar = new System.Windows.Forms.Label();
            this.lblDLPercentage = new System.Windows.Forms.Label();
            this.lblSecondsElapsed = new System.Windows.Forms.Label();
            this.lblDLDLRemainingResult = new System.Windows.Forms.Label();
            this.lblDLDLsofarResult = new System.Windows.Forms.Label();
            this.lblDLpercentResult = new System.Windows.Forms.Label();
            this.lblDLTimeRemainResult = new System.Windows.Forms.Label();
            this.lblDLTimeElapsedResult = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.gbVersionBox = new System.Windows.Forms.GroupBox();
            this.lblVersionLatest = new System.Windows.Forms.Label();
            this.lblVersionCurrent = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.gbDownloadStatus.SuspendLayout();
            this.gbVersionBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpdateNo
            // 
            this.btnUpdateNo.Location = new System.Drawing.Point(404, 337);
            this.btnUpdateNo.Name = "btnUpdateNo";
            this.btnUpdateNo.Size = new System.Drawing.Size(135, 23);
            this.btnUpdateNo.TabIndex = 0;
            this.btnUpdateNo.Text = "Launch current version";
            this.btnUpdateNo.UseVisualStyleBackColor = true;
            this.btnUpdateNo.Click += button1_Click;
            // 
            // btnUpdateYes
            // 
            this.btnUpdateYes.Location = new System.Drawing.Point(545, 337);
            this.btnUpdateYes.Name = "btnUpdateYes";
            this.btnUpdateYes.Size = new System.Drawing.Size(118, 23);
            this.btnUpdateYes.TabIndex = 1;
            this.btnUpdateYes.Text = "Update";
            this.btnUpdateYes.UseVisualStyleBackColor = true;
            this.btnUpdateYes.Click += new System.EventHandler(btnUpdateYes_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(49, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filmbrowser™ Update checker - o- matic";
            // 
            // lblUpdateStatus
            // 
            this.lblUpdateStatus.AutoSize = true;
            this.lblUpdateStatus.Location = new System.Drawing.Point(49, 342);
            this.lblUpdateStatus.Name = "lblUpdateStatus";
            this.lblUpdateStatus.Size = new System.Drawing.Size(78, 13);
            this.lblUpdateStatus.TabIndex = 3;
            this.lblUpdateStatus.Text = "Update Status:";
            // 
            // lblUpdateStatusResult
            // 
            this.lblUpdateStatusResult.AutoSize = true;
            this.lblUpdateStatusResult.Location = new System.Drawing.Point(144, 342);
            this.lblUpdateStatusResult.Name = "lblUpdateStatusResult";
            this.lblUpdateStatusResult.Size = new System.Drawing.Size(51, 13);
            this.lblUpdateStatusResult.TabIndex = 4;
            this.lblUpdateStatusResult.Text = "unknown";
            // 
            // lblProgLocation
            // 
            this.lblProgLocation.AutoSize = true;
            this.lblProgLocation.Location = new System.Drawing.Point(49, 77);
            this.lblProgLocation.Name = "lblProgLocation";
            this.lblProgLocation.Size = new System.Drawing.Size(93, 13);
            this.lblProgLocation.TabIndex = 5;
            this.lblProgLocation.Text = "Program Location:";
            // 
            // lblProgLocText
            // 
            this.lblProgLocText.AutoSize = true;
            this.lblProgLocText.Location = new System.Drawing.Point(163, 87);
            this.lblProgLocText.Name = "lblProgLocText";
            this.lblProgLocText.Size = new System.Drawing.Size(0, 13);
            this.lblProgLocText.TabIndex = 6;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 158);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(278, 23);
            this.progressBar1.TabIndex = 12;
            // 
            // lblDLSpeedResult
            // 
            this.lblDLSpeedResult.AutoSize = true;
            this.lblDLSpeedResult.Location = new System.Drawing.Point(158, 110);
            this.lblDLSpeedResult.Name = "lblDLSpeedResult";
            this.lblDLSpeedResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLSpeedResult.TabIndex = 14;
            this.lblDLSpeedResult.Text = "tbc";
            // 
            // lblFilesize
            // 
            this.lblFilesize.AutoSize = true;
            this.lblFilesize.Location = new System.Drawing.Point(14, 16);
            this.lblFilesize.Name = "lblFilesize";
            this.lblFilesize.Size = new System.Drawing.Size(47, 13);
            this.lblFilesize.TabIndex = 15;
            this.lblFilesize.Text = "File size:";
            // 
            // lblDLFileSizeResult
            // 
            this.lblDLFileSizeResult.AutoSize = true;
            this.lblDLFileSizeResult.Location = new System.Drawing.Point(159, 16);
            this.lblDLFileSizeResult.Name = "lblDLFileSizeResult";
            this.lblDLFileSizeResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLFileSizeResult.TabIndex = 16;
            this.lblDLFileSizeResult.Text = "tbc";
            // 
            // gbDownloadStatus
            // 
            this.gbDownloadStatus.Controls.Add(this.lblDLEstTimeREmain);
            this.gbDownloadStatus.Controls.Add(this.lblDLSpeed);
            this.gbDownloadStatus.Controls.Add(this.lblDLRemaining);
            this.gbDownloadStatus.Controls.Add(this.lblDLsofar);
            this.gbDownloadStatus.Controls.Add(this.lblDLPercentage);
            this.gbDownloadStatus.Controls.Add(this.lblSecondsElapsed);
            this.gbDownloadStatus.Controls.Add(this.progressBar1);
            this.gbDownloadStatus.Controls.Add(this.lblDLDLRemainingResult);
            this.gbDownloadStatus.Controls.Add(this.lblDLDLsofarResult);
            this.gbDownloadStatus.Controls.Add(this.lblDLpercentResult);
            this.gbDownloadStatus.Controls.Add(this.lblDLTimeRemainResult);
            this.gbDownloadStatus.Controls.Add(this.lblDLTimeElapsedResult);
            this.gbDownloadStatus.Controls.Add(this.lblDLFileSizeResult);
            this.gbDownloadStatus.Controls.Add(this.lblFilesize);
            this.gbDownloadStatus.Controls.Add(this.lblDLSpeedResult);
            this.gbDownloadStatus.Location = new System.Drawing.Point(52, 142);
            this.gbDownloadStatus.Name = "gbDownloadStatus";
            this.gbDownloadStatus.Size = new System.Drawing.Size(290, 187);
            this.gbDownloadStatus.TabIndex = 17;
            this.gbDownloadStatus.TabStop = false;
            this.gbDownloadStatus.Text = "Download status";
            // 
            // lblDLEstTimeREmain
            // 
            this.lblDLEstTimeREmain.AutoSize = true;
            this.lblDLEstTimeREmain.Location = new System.Drawing.Point(13, 45);
            this.lblDLEstTimeREmain.Name = "lblDLEstTimeREmain";
            this.lblDLEstTimeREmain.Size = new System.Drawing.Size(89, 13);
            this.lblDLEstTimeREmain.TabIndex = 22;
            this.lblDLEstTimeREmain.Text = "Time Remaining: ";
            // 
            // lblDLSpeed
            // 
            this.lblDLSpeed.AutoSize = true;
            this.lblDLSpeed.Location = new System.Drawing.Point(14, 111);
            this.lblDLSpeed.Name = "lblDLSpeed";
            this.lblDLSpeed.Size = new System.Drawing.Size(44, 13);
            this.lblDLSpeed.TabIndex = 21;
            this.lblDLSpeed.Text = "Speed: ";
            // 
            // lblDLRemaining
            // 
            this.lblDLRemaining.AutoSize = true;
            this.lblDLRemaining.Location = new System.Drawing.Point(14, 94);
            this.lblDLRemaining.Name = "lblDLRemaining";
            this.lblDLRemaining.Size = new System.Drawing.Size(106, 13);
            this.lblDLRemaining.TabIndex = 20;
            this.lblDLRemaining.Text = "Download remaining:";
            // 
            // lblDLsofar
            // 
            this.lblDLsofar.AutoSize = true;
            this.lblDLsofar.Location = new System.Drawing.Point(14, 77);
            this.lblDLsofar.Name = "lblDLsofar";
            this.lblDLsofar.Size = new System.Drawing.Size(102, 13);
            this.lblDLsofar.TabIndex = 19;
            this.lblDLsofar.Text = "Downloaded so far: ";
            // 
            // lblDLPercentage
            // 
            this.lblDLPercentage.AutoSize = true;
            this.lblDLPercentage.Location = new System.Drawing.Point(14, 60);
            this.lblDLPercentage.Name = "lblDLPercentage";
            this.lblDLPercentage.Size = new System.Drawing.Size(115, 13);
            this.lblDLPercentage.TabIndex = 18;
            this.lblDLPercentage.Text = "Percentage Complete: ";
            // 
            // lblSecondsElapsed
            // 
            this.lblSecondsElapsed.AutoSize = true;
            this.lblSecondsElapsed.Location = new System.Drawing.Point(14, 29);
            this.lblSecondsElapsed.Name = "lblSecondsElapsed";
            this.lblSecondsElapsed.Size = new System.Drawing.Size(77, 13);
            this.lblSecondsElapsed.TabIndex = 17;
            this.lblSecondsElapsed.Text = "Time Elapsed: ";
            this.lblSecondsElapsed.Click += new System.EventHandler(this.lblSecondsElapsed_Click);
            // 
            // lblDLDLRemainingResult
            // 
            this.lblDLDLRemainingResult.AutoSize = true;
            this.lblDLDLRemainingResult.Location = new System.Drawing.Point(158, 93);
            this.lblDLDLRemainingResult.Name = "lblDLDLRemainingResult";
            this.lblDLDLRemainingResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLDLRemainingResult.TabIndex = 16;
            this.lblDLDLRemainingResult.Text = "tbc";
            // 
            // lblDLDLsofarResult
            // 
            this.lblDLDLsofarResult.AutoSize = true;
            this.lblDLDLsofarResult.Location = new System.Drawing.Point(158, 76);
            this.lblDLDLsofarResult.Name = "lblDLDLsofarResult";
            this.lblDLDLsofarResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLDLsofarResult.TabIndex = 16;
            this.lblDLDLsofarResult.Text = "tbc";
            this.lblDLDLsofarResult.Click += new System.EventHandler(this.label5_Click);
            // 
            // lblDLpercentResult
            // 
            this.lblDLpercentResult.AutoSize = true;
            this.lblDLpercentResult.Location = new System.Drawing.Point(158, 59);
            this.lblDLpercentResult.Name = "lblDLpercentResult";
            this.lblDLpercentResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLpercentResult.TabIndex = 16;
            this.lblDLpercentResult.Text = "tbc";
            // 
            // lblDLTimeRemainResult
            // 
            this.lblDLTimeRemainResult.AutoSize = true;
            this.lblDLTimeRemainResult.Location = new System.Drawing.Point(159, 45);
            this.lblDLTimeRemainResult.Name = "lblDLTimeRemainResult";
            this.lblDLTimeRemainResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLTimeRemainResult.TabIndex = 16;
            this.lblDLTimeRemainResult.Text = "tbc";
            // 
            // lblDLTimeElapsedResult
            // 
            this.lblDLTimeElapsedResult.AutoSize = true;
            this.lblDLTimeElapsedResult.Location = new System.Drawing.Point(159, 29);
            this.lblDLTimeElapsedResult.Name = "lblDLTimeElapsedResult";
            this.lblDLTimeElapsedResult.Size = new System.Drawing.Size(22, 13);
            this.lblDLTimeElapsedResult.TabIndex = 16;
            this.lblDLTimeElapsedResult.Text = "tbc";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(329, 337);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "Uninstall";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // gbVersionBox
            // 
            this.gbVersionBox.Controls.Add(this.lblVersionLatest);
            this.gbVersionBox.Controls.Add(this.lblVersionCurrent);
            this.gbVersionBox.Location = new System.Drawing.Point(374, 202);
            this.gbVersionBox.Name = "gbVersionBox";
            this.gbVersionBox.Size = new System.Drawing.Size(214, 94);
            this.gbVersionBox.TabIndex = 19;
            this.gbVersionBox.TabStop = false;
            this.gbVersionBox.Text = "Version check";
            // 
            // lblVersionLatest
            // 
            this.lblVersionLatest.AutoSize = true;
            this.lblVersionLatest.Location = new System.Drawing.Point(6, 48);
            this.lblVersionLatest.Name = "lblVersionLatest";
            this.lblVersionLatest.Size = new System.Drawing.Size(35, 13);
            this.lblVersionLatest.TabIndex = 1;
            this.lblVersionLatest.Text = "label2";
            // 
            // lblVersionCurrent
            // 
            this.lblVersionCurrent.AutoSize = true;
            this.lblVersionCurrent.Location = new System.Drawing.Point(6, 30);
            this.lblVersionCurrent.Name = "lblVersionCurrent";
            this.lblVersionCurrent.Size = new System.Drawing.Size(35, 13);
            this.lblVersionCurrent.TabIndex = 0;
            this.lblVersionCurrent.Text = "label2";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // UpdateChecker
            // 
            this.ClientSize = new System.Drawing.Size(701, 377);
            this.Controls.Add(this.gbVersionBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gbDownloadStatus);
            this.Controls.Add(this.lblProgLocText);
            this.Controls.Add(this.lblProgLocation);
            this.Controls.Add(this.lblUpdateStatusResult);
            this.Controls.Add(this.lblUpdateStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnUpdateYes);
            this.Controls.Add(this.btnUpdateNo);
            this.Name = "UpdateChecker";
            this.Shown += new System.EventHandler(this.Program_Shown);
            this.gbDownloadStatus.ResumeLayout(false);
            this.gbDownloadStatus.PerformLayout();
            this.gbVersionBox.ResumeLayout(false);
            this.gbVersionBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// An empty click handler that InitializeComponent attaches. Removing it also requires
        /// removing that wiring.
        /// </summary>
        private void lblSecondsElapsed_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void lblDBLocation_Click(object sender, EventArgs e)
        {

        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user choose a new database file. The choice is only stored in fields until the
        /// next Update click writes it to the registry.
        /// </summary>
        private void btnNewDBLocation_Click(object sender, EventArgs e)
        {
            SaveFileDialog theDialog = new SaveFileDialog();
            theDialog.InitialDirectory = @"C:\";
            theDialog.Title = "Save a new database";
            theDialog.CheckPathExists = true;
            theDialog.DefaultExt = "db";
            theDialog.Filter = "Database files (*.db)|*.db|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects "All files (*.*)".
            theDialog.FilterIndex = 2;
            theDialog.RestoreDirectory = true;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                // Both sides get a trailing backslash so that sibling folders with a shared prefix
                // are not rejected. For example, with the program in C:\A\filmbrowser,
                // C:\A\filmbrowser_data\x.db passes, while C:\A\filmbrowser\sub\x.db is refused.
                if ((Path.GetDirectoryName(theDialog.FileName) + "\\").Contains(InstallPathProgram + "\\"))
                {
                    MessageBox.Show("Database folder cannot be inside the program folder");
                    return;
                }
                string FileResult = theDialog.FileName;
                Echo("result string: " + FileResult);
                string folderpath = Path.GetDirectoryName(FileResult);
                string filename = Path.GetFileNameWithoutExtension(FileResult);
                // The file name keeps its extension and the folder is stored separately, matching
                // the two registry values written in btnUpdateYes_Click.
                InstallPathDatabaseFileName = Path.GetFileName(FileResult);
                InstallPathDatabase = folderpath;


                Echo("Database filename changed to: " + InstallPathDatabaseFileName);
                Echo("Database  folder  changed to: " + InstallPathDatabase);
            }


        }

        // echo to console
        private static void Echo(string message)
        {
            // The "stp: " prefix marks every line this window writes to the console.
            System.Console.WriteLine("stp: " + message);
        }

        //dialog box
        private static void Pause(string message)
        {
            // Shows a modal box, so the calling code stops until OK is pressed.
            System.Windows.Forms.MessageBox.Show(message + "\nPress OK to continue.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Creates Windows .lnk shortcut files through the shell's WScript.Shell COM object, using
        /// late binding so no interop assembly is needed.
        /// </summary>
        public class Shortcut
        {
            /// <summary>
            /// The interface mirrors the COM shortcut object's layout. Its members, their order and
            /// their DispIds must stay as they are for the calls to reach the right slots.
            /// </summary>
            [System.Runtime.InteropServices.ComImport]
            [System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
            [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
            private interface IWshShortcut
            {
                [System.Runtime.InteropServices.DispId(0)]
                string FullName
                {
                    [System.Runtime.InteropServices.DispId(0)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                }

                [System.Runtime.InteropServices.DispId(1000)]
                string Arguments
                {
                    [System.Runtime.InteropServices.DispId(1000)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                    [System.Runtime.InteropServices.DispId(1000)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1001)]
                string Description
                {
                    [System.Runtime.InteropServices.DispId(1001)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                    [System.Runtime.InteropServices.DispId(1001)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1002)]
                string Hotkey
                {
                    [System.Runtime.InteropServices.DispId(1002)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                    [System.Runtime.InteropServices.DispId(1002)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1003)]
                string IconLocation
                {
                    [System.Runtime.InteropServices.DispId(1003)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                    [System.Runtime.InteropServices.DispId(1003)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1004)]
                string RelativePath
                {
                    [System.Runtime.InteropServices.DispId(1004)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1005)]
                string TargetPath
                {
                    [System.Runtime.InteropServices.DispId(1005)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                    [System.Runtime.InteropServices.DispId(1005)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1006)]
                int WindowStyle
                {
                    [System.Runtime.InteropServices.DispId(1006)]
                    get;
                    [System.Runtime.InteropServices.DispId(1006)]
                    [param: System.Runtime.InteropServices.In]
                    set;
                }

                [System.Runtime.InteropServices.DispId(1007)]
                string WorkingDirectory
                {
                    [System.Runtime.InteropServices.DispId(1007)]
                    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    get;
                    [System.Runtime.InteropServices.DispId(1007)]
                    [param: System.Runtime.InteropServices.In]
                    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    set;
                }

                [System.Runtime.InteropServices.DispId(2000)]
                [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
                void Load([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathLink);

                [System.Runtime.InteropServices.DispId(2001)]
                void Save();
            }

            /// <summary>
            /// These statics are resolved once, when the Shortcut class is first used, and then
            /// shared by every Create call.
            /// </summary>
            private static System.Type m_type = System.Type.GetTypeFromProgID("WScript.Shell");
            private static object m_shell = System.Activator.CreateInstance(m_type);

            public static void Create(string fileName, string targetPath, string arguments, string workingDirectory, string description, string hotkey, string iconPath)
            {
                // CreateShortcut is invoked by reflection on the shell object and returns a COM
                // shortcut object, which is cast to the declared interface. Nothing is written to
                // disk until Save is called.
                var shortcut = (IWshShortcut)m_type.InvokeMember("CreateShortcut", System.Reflection.BindingFlags.InvokeMethod, null, m_shell, new object[] { fileName });
                shortcut.Description = description;
                shortcut.Hotkey = hotkey;
                shortcut.TargetPath = targetPath;
                shortcut.WorkingDirectory = workingDirectory;
                shortcut.Arguments = arguments;
                // The icon is only set when a path is given, so a null argument keeps the shell's
                // default icon for the target.
                if (!string.IsNullOrEmpty(iconPath))
                    shortcut.IconLocation = iconPath;
                // Writes the .lnk file to fileName. An existing shortcut at that path is replaced
                // with the new settings.
                shortcut.Save();
            }
        }


    }
}
