using Microsoft.Win32;

namespace FilmBrowser
{
    /// <summary>
    /// Writes the database location where Program reads it at start.
    /// </summary>
    internal class RegistryClass
    {
        public void setRegistryDBlocation(string folder, string file)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.RegistryPath))
            {
                key.SetValue("dataFolder", folder);
                key.SetValue("dataBaseName", file);
            }
        }
    }
}
