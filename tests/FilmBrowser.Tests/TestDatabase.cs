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

        public object Scalar(string sql, params object[] values)
        {
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// A film as a fetch leaves it: its file in FilmIdentity, its details in
        /// TitleSecondaryData and its actors in ActorHistory.
        /// </summary>
        public void AddFilm(string tt, string title, string genres, int year, double score, string filePath, string fileName, params string[] actors)
        {
            Manager.newIDtableEntry(new filmBase { ttNumber = tt, friendlyName = title, actualName = fileName, filePath = filePath, fileSize = 11000000 });
            Scalar("INSERT INTO TitleSecondaryData (TTNumber, FilmTitle, Genres, Year, Score, Keywords) VALUES (@p0, @p1, @p2, @p3, @p4, 'kw')", tt, title, genres, year, score);
            foreach (string actor in actors)
            {
                Scalar("INSERT INTO ActorHistory (TTNumber, ActorName) VALUES (@p0, @p1)", tt, actor);
            }
        }

        public void Dispose()
        {
            Conn.Dispose();
            SqliteConnection.ClearAllPools();
        }
    }
}
