/*
 * Compares the version in the app's Version folder with one downloaded from the update server.
 * When the server's is higher and the user agrees, it downloads the installer into
 * Program.FilmBrowserTempFilesPath, starts a PowerShell script and exits. CheckLatestVersionOnline
 * drives this: the server file must be downloaded before the "SERVER" read, because
 * GetVersionFromTextFile only reads what is on disk. Download and version-read errors are thrown
 * to the caller, while installer failures are caught and shown. IncrementLocalVersion separately
 * bumps the build number. Logs carry an "upd: " prefix.
 */
using System;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace FilmBrowser
{
    internal class UpdateChecker
    {
        /// <summary>
        /// Set once at construction and used only by IncrementLocalVersion; the other methods read
        /// AppContext.BaseDirectory directly, which gives the same folder.
        /// </summary>
        string baseDir = AppContext.BaseDirectory;
        public UpdateChecker()
        {
            Echo("CONSTRUCTOR UpdateChecker starting");
        }


        public void CheckLatestVersionOnline()
        {
            Echo("********************************** Update check start **************************************");

            DownloadServerVersionTextFile();
            Echo("Downloaded server version text file");
            System.Version localVersion = GetVersionFromTextFile("LOCAL");
            System.Version serverVersion = GetVersionFromTextFile("SERVER");
            Echo("Local Version  : " + localVersion);
            Echo("Server Version : " + serverVersion);

            // System.Version compares component by component, so 1.2.10 is greater than 1.2.9.
            // Components left unspecified count as -1, so "1.2.0" is greater than "1.2".
            if (serverVersion > localVersion)
            {
                Echo("A new version is available!");

                var Response = MessageBox.Show("Update available. Proceed with install?", "FilmBrowser Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Answering No skips the update, and the method just logs its end.
                if (Response == DialogResult.Yes)
                {

                    string msg = "Cant do this silently due to UAC and security etc\nSo you'll have to press 'yes' and 'next' a lot as we uninstall and reinstall\nYour settings and movie data will not be lost ";
                    MessageBox.Show(msg, "FilmBrowser Update");

                    DownloadAndInstallLatestVersion();
                }
            }

            Echo("********************************** Update check end   **************************************");

        }




        /// <summary>
        /// Only the exact string "LOCAL" selects the app copy; any other value, including "local",
        /// reads the downloaded server file. Throws FileNotFoundException, InvalidDataException or
        /// FormatException rather than returning a default.
        /// </summary>
        public Version GetVersionFromTextFile(string LocalOrServer)
        {
            Echo("Getting version from " + LocalOrServer + " text file");
            string strFilePath;
            if (LocalOrServer == "LOCAL")
            {
                strFilePath = Path.Combine(AppContext.BaseDirectory, "Version\\LocalVersion.txt");
                Echo("Local version file path: " + strFilePath);
                // Side effect: stores the raw trimmed text before it is validated. In this branch
                // a missing file throws from ReadAllText before the File.Exists check below is
                // reached.
                Program.installedVersion = File.ReadAllText(strFilePath).Trim();
            }
            else
            {
                strFilePath = Program.FilmBrowserTempFilesPath + @"\ServerVersion.txt";
                Echo("Server version file path: " + strFilePath );

            }
             

                
            if (!File.Exists(strFilePath))
                throw new FileNotFoundException("Local version file not found.", strFilePath);

            string versionText = File.ReadAllText(strFilePath).Trim();

            if (string.IsNullOrWhiteSpace(versionText))
                throw new InvalidDataException("Local version file is empty.");

            // TryParse accepts two to four dot-separated numeric parts.
            if (!(System.Version.TryParse(versionText, out System.Version version)))
                throw new FormatException($"Invalid version format in local version file: '{versionText}'.");

            return version;
        }





        /// <summary>
        /// Any exception is caught and shown in a message box, so a failed update never reaches the
        /// caller.
        /// </summary>
        public void DownloadAndInstallLatestVersion()
        {
            try
            {
                Echo($"Downloading latest installer");
                Echo("to " + Program.FilmBrowserTempFilesPath);

                var theURL = (@"https://www.updates.example/files/FilmBrowserSetup.exe");
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(theURL, Program.FilmBrowserTempFilesPath +   @"\FilmBrowserSetup.exe");
                }
                Echo("checking " + Program.FilmBrowserTempFilesPath + @"\FilmBrowserSetup.exe");

                if (System.IO.File.Exists(Program.FilmBrowserTempFilesPath + @"\FilmBrowserSetup.exe"))
                {
                    Echo("Downloaded updated installer successfully");

                    string theScript = Path.Combine(AppContext.BaseDirectory, "Version\\DoUpdate.ps1");
                    

                    Echo("Running " + theScript);

                    // The process is started without waiting for it, and the script gets no
                    // arguments beyond its own path.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "powershell.exe",
                        Arguments = $"-NoLogo -NoProfile -ExecutionPolicy Bypass -File \"{theScript}\"",
                        UseShellExecute = false,
                        CreateNoWindow = false
                    });

                    // count down , then exit             
                    for (int i = 3; i >= 1; i--)
                    {
                        Console.WriteLine($"Closing in {i}");
                        System.Threading.Thread.Sleep(1000); // wait 1 second
                    }
                    // Ends the whole process with exit code 0 after the three-second countdown, so
                    // nothing after this call runs.
                    Environment.Exit(0);

                }
                else
                {
                    Echo($"Installer hasnt downloaded");
                    MessageBox.Show("The update could not be downloaded", "FilmBrowser Update");
                }
            }
            catch (Exception e)
            {
                Echo($"************* fail downloading updated installer ****************");
                Echo($"{e.Message}");
                MessageBox.Show("The update could not be downloaded: " + e.Message, "FilmBrowser Update");
            }
        }






        public void IncrementLocalVersion(string notes = "")
        {

            Echo("Updating to a new version, notes are:  " + notes);

            // increment local version
            var vers = GetVersionFromTextFile("LOCAL");
            Echo("Current    : " + vers);


            // .NET Version is immutable so re-create it manually
            System.Version newversion = new System.Version(vers.Major, vers.Minor, vers.Build + 1, Math.Max(vers.Revision, 0));
            Echo("New version: " + newversion);

            // write to local version file - in % baseDIR% 
            string path =  Path.Combine(baseDir, "Version\\LocalVersion.txt");
            Echo("Writing to " + path);
            System.IO.File.WriteAllText(path, newversion.ToString());

            // Writes the same text to a second fixed absolute path. If that location is absent,
            // the write throws after the app-folder copy has already changed.
            path = @"Y:\Source\Clean\FilmBrowser\Version\LocalVersion.txt";
            Echo("Writing to " + path);
            System.IO.File.WriteAllText(path, newversion.ToString());



            Console.WriteLine($"Latest build is {newversion} at {DateTime.Now} | {notes}");
        }

        /// <summary>
        /// Overwrites any earlier ServerVersion.txt. It rethrows after logging, so
        /// CheckLatestVersionOnline stops before comparing versions.
        /// </summary>
        public void DownloadServerVersionTextFile()
        {
            try
            {
                Echo($"Attempting Downloading ServerVersion.txt from site");
                Echo("to " + Program.FilmBrowserTempFilesPath);
                var theURL = (@"https://www.updates.example/files/ServerVersion.txt");
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(theURL, Program.FilmBrowserTempFilesPath + @"\ServerVersion.txt");
                }
            }
            catch (Exception e)
            {
                Echo($"************* fail downloading server version text file ****************");
                Echo($"{e.Message}");
                throw;
            }
        }
       
        private static void Echo(string message)
        {
            Console.WriteLine("upd: " + message);
        }
    }
}
