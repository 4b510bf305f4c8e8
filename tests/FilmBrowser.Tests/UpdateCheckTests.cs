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
            Directory.CreateDirectory(Program.FilmBrowserTempFilesPath);
            string local = File.ReadAllText(LocalVersionFile);
            try
            {
                Assert.Equal(0, Ui.Answering(DialogResult.No, () => new UpdateChecker().CheckLatestVersionOnline()));
                Assert.Equal(local.Trim(), Program.installedVersion);

                File.WriteAllText(LocalVersionFile, "0.9.0.0");
                Assert.Equal(1, Ui.Answering(DialogResult.No, () => new UpdateChecker().CheckLatestVersionOnline()));
                Assert.Equal("0.9.0.0", Program.installedVersion);
            }
            finally
            {
                File.WriteAllText(LocalVersionFile, local);
            }
        }
    }
}
