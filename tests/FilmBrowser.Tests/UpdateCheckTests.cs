/*
 * Runs UpdateChecker.CheckLatestVersionOnline and counts the dialogs that Ui.Answering answers
 * with No. Both tests change process-wide state (LocalVersion.txt and the default web proxy) and
 * put it back in finally blocks.
 */
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace FilmBrowser.Tests
{
    /// <summary>The update check at start, against the site replacement's ServerVersion.txt.</summary>
    public class UpdateCheckTests
    {
        private static readonly string LocalVersionFile = Path.Combine(AppContext.BaseDirectory, "Version", "LocalVersion.txt");

        [Fact]
        public void SameVersionAsksNothingAndAHigherServerVersionAsks()
        {
            // The checker needs the temp folder to exist before it runs.
            Directory.CreateDirectory(Program.FilmBrowserTempFilesPath);
            string local = File.ReadAllText(LocalVersionFile);
            try
            {
                // With the shipped local version no question is asked, and the installed version
                // is read from the file.
                Assert.Equal(0, Ui.Answering(DialogResult.No, () => new UpdateChecker().CheckLatestVersionOnline()));
                Assert.Equal(local.Trim(), Program.installedVersion);

                File.WriteAllText(LocalVersionFile, "0.9.0.0");
                // A lower local version makes the server's version higher, so one question is
                // asked.
                Assert.Equal(1, Ui.Answering(DialogResult.No, () => new UpdateChecker().CheckLatestVersionOnline()));
                Assert.Equal("0.9.0.0", Program.installedVersion);
            }
            finally
            {
                File.WriteAllText(LocalVersionFile, local);
            }
        }

        [Fact]
        public void TheVersionIsAskedForOverHttpsAndAFailedDownloadStopsTheCheck()
        {
            Directory.CreateDirectory(Program.FilmBrowserTempFilesPath);
            string serverVersionFile = Path.Combine(Program.FilmBrowserTempFilesPath, "ServerVersion.txt");
            // A server version file is already in place, so a check that read it after a failed
            // download would ask about the higher version.
            File.WriteAllText(serverVersionFile, "99.0.0.0");
            // Port 0 lets the system choose a free port.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            Task<string> request = Task.Run(() =>
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                {
                    // Only the first request line is read; the connection then closes without a
                    // reply, so the download fails.
                    return new StreamReader(client.GetStream()).ReadLine();
                }
            });
            IWebProxy before = WebRequest.DefaultWebProxy;
            // Every WebRequest now goes through the local listener.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
            try
            {
                // The failed download surfaces as a WebException rather than a dialog.
                Assert.Throws<WebException>(() => Ui.Answering(DialogResult.No, () => new UpdateChecker().CheckLatestVersionOnline()));
                // A CONNECT to port 443 shows the version is asked for over a TLS tunnel.
                Assert.StartsWith("CONNECT www.updates.example:443 ", request.Result);
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                proxy.Stop();
                File.Delete(serverVersionFile);
            }
        }
    }
}
