using FilmBrowser;
using Microsoft.Data.Sqlite;

namespace FilmBrowser.Tests
{
    /// <summary>
    /// A new database in a folder of its own, made as the program makes one: through the
    /// database location dialog's OK with "new", on a connection that the dialog opens.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "fbtest-" + Guid.NewGuid().ToString("N")) + "/";
        public readonly SqliteConnection Conn = new SqliteConnection();
        public readonly object Lock = new object();

        public TestDatabase()
        {
            Program.dataLocation = Folder;
            Program.dataBaseName = "films.db";
            using (var setup = new frmDbLocationSetup(Conn, Lock))
            {
                setup.DBLocation = Folder;
                setup.DBFileName = "films.db";
                setup.OldOrnew = "new";
                Ui.Call(setup, "btnOK_Click", null, EventArgs.Empty);
            }
        }

        internal SQLiteManager Manager => new SQLiteManager(Conn, Lock);

        public object Scalar(string sql)
        {
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Conn.Dispose();
            SqliteConnection.ClearAllPools();
        }
    }
}
