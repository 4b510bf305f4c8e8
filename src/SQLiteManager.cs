/*
 * Wraps one caller-supplied SQLite connection with the schema setup, lookups and edits for a film
 * library: file identity rows keyed by TT number, scraped page and title data, actor links, watch
 * lists and recently opened folders. Setup runs CreateTables on a fresh database and then
 * createIndexes; reindex and deleteOrReindexAllIndexes handle index maintenance. Readers either
 * return DataTables and lists or leave their results in public fields that the caller reads right
 * after the call, as CheckMovieDataEntry and checkForFilmUsingNameAndSize do, so those fields hold
 * only the latest lookup. Several write methods take the shared lock object around each statement;
 * the reads and the other writes run without it.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Reflection.PortableExecutable;
using System.Security.Cryptography;
using System.Text;




namespace FilmBrowser
{
    class SQLiteManager
    {
        /// <summary>
        /// Hold the TitlePrimaryData columns read by CheckMovieDataEntry; a NULL column leaves the
        /// field at whatever an earlier call stored, so check primaryDataComplete before trusting
        /// them.
        /// </summary>
        public String pageSource;
        public string reviewSource;
        public string plotSource;

        /// <summary>
        /// Nothing sets it to true; CheckMovieDataEntry only resets it to false.
        /// </summary>
        public Boolean titleFound;
        /// <summary>
        /// Hold the TitleSecondaryData columns from the last CheckMovieDataEntry call; as with the
        /// page sources, a NULL column keeps the previous value and only clears
        /// secondaryDataComplete.
        /// </summary>
        public string title;
        public string keyWords;
        public string genres;
        public string ratingCert;
        public float score;
        public int year;
        public string director;
        public string TVorMovie;

        /// <summary>
        /// Set by checkForFilmUsingNameAndSize to the stored full FilePath of the matched row, or
        /// to "" when nothing matched.
        /// </summary>
        public string oldPath = "";
        /// <summary>
        /// Both flags are reset to true at the start of each CheckMovieDataEntry call and cleared
        /// when their table has no row for the TT number or any column read is NULL.
        /// </summary>
        public bool primaryDataComplete = true;
        public bool secondaryDataComplete = true;

        /// <summary>
        /// Supplied by the caller and used as is; nothing here opens, closes or disposes it, so it
        /// must already be open before any method runs.
        /// </summary>
        private readonly Microsoft.Data.Sqlite.SqliteConnection _conn;
        /// <summary>
        /// Shared with other code that uses the same connection; only some write methods here lock
        /// on it, and they take it one statement at a time.
        /// </summary>
        private readonly object _dbLock;

        /// <summary>
        /// Only stores the two references; no query runs until a method is called.
        /// </summary>
        public SQLiteManager(Microsoft.Data.Sqlite.SqliteConnection conn, object dbLock)
        {
            Echo("CONSTRUCTOR  SqliteConnection starting");
            _conn = conn;
            _dbLock = dbLock;
        }


        /// ///////////////////////////////////////////////////////////////////////////
        ///                          DATABASE SETUP STUFF
        /// ////////////////////////////////////////////////////////////////////////// 
        public void reindex(string table)
        {
            // Both branches make the same call with the name as given and differ only in the log
            // line; an empty name reaches every index, any other name only indexes on that table.
            if (table == "")
            {
                Echo("re indexing all tables");
                deleteOrReindexAllIndexes("reindex", "");
            }
            else
            {
                Echo("re indexing table " + table);
                deleteOrReindexAllIndexes("reindex", table);
            }

            Echo("re indexing complete");
        }

        public void CreateTables()
        {
            // Each statement is a plain CREATE TABLE, so this needs a database without these
            // tables: the first table that already exists makes ExecuteNonQuery throw, and the
            // tables after it are not created.
            Echo("Creating tables");


            Echo("CREATEing TABLE ActorHistory");
            StringBuilder myActorHistory = new StringBuilder();
            myActorHistory.AppendLine("CREATE TABLE ActorHistory ");
            // Every table uses ID INTEGER PRIMARY KEY, which SQLite treats as the rowid alias, so
            // inserts that leave ID out or pass NULL get the next number automatically.
            myActorHistory.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myActorHistory.AppendLine("[TTNumber]  TEXT,");
            myActorHistory.AppendLine("[ActorName] TEXT,");
            myActorHistory.AppendLine("[ActorNumber] TEXT");
            myActorHistory.AppendLine(" )");
            string strCreateActorHistory = myActorHistory.ToString();


            StringBuilder myActorPictures = new StringBuilder();
            myActorPictures.AppendLine("CREATE TABLE ActorPictures ");
            myActorPictures.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myActorPictures.AppendLine("[ActorName]  TEXT,");
            myActorPictures.AppendLine("[PictureName] TEXT");
            myActorPictures.AppendLine(" )");
            string strCreateActorPictures = myActorPictures.ToString();


            StringBuilder myBuilder = new StringBuilder();
            myBuilder.AppendLine("CREATE TABLE FilmIdentity ");
            myBuilder.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            // Filepath holds the folder and file name joined, as newIDtableEntry writes it, while
            // FileTitle holds the bare file name; the lookups below match on one or the other.
            myBuilder.AppendLine("[TTnumber]  TEXT  ,");
            myBuilder.AppendLine("[FilmTitle]  TEXT ,");
            myBuilder.AppendLine("[FileTitle]  TEXT ,");
            myBuilder.AppendLine("[Filepath]   TEXT ,");
            myBuilder.AppendLine("[FileSize]  BIGINT ,");
            myBuilder.AppendLine("[LastWatched] DATETIME");
            myBuilder.AppendLine(" )");
            string strCreateFilmIdentity = myBuilder.ToString();


            StringBuilder myFolderHistory = new StringBuilder();
            myFolderHistory.AppendLine("CREATE TABLE FolderHistory ");
            myFolderHistory.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myFolderHistory.AppendLine("[FolderPath]  TEXT,");
            myFolderHistory.AppendLine("[LastAccessed] DATETIME");
            myFolderHistory.AppendLine(" )");
            string strCreateFolderHistory = myFolderHistory.ToString();

            StringBuilder myTitleReferences = new StringBuilder();
            myTitleReferences.AppendLine("CREATE TABLE TitlePrimaryData");
            myTitleReferences.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myTitleReferences.AppendLine("[TTNumber] TEXT,");
            myTitleReferences.AppendLine("[PageSource] TEXT,");
            myTitleReferences.AppendLine("[ReviewSource] TEXT,");
            myTitleReferences.AppendLine("[PlotSource] TEXT");
            myTitleReferences.AppendLine(" )");
            string strCreateTitlePrimaryData = myTitleReferences.ToString();

            StringBuilder myTitleReviews = new StringBuilder();
            myTitleReviews.AppendLine("CREATE TABLE TitleReviews");
            myTitleReviews.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myTitleReviews.AppendLine("[TTNumber] TEXT,");
            myTitleReviews.AppendLine("[ReviewSource] TEXT");
            myTitleReviews.AppendLine(" )");
            string strCreateTitleReviews = myTitleReviews.ToString();



            StringBuilder myIntermediateData = new StringBuilder();
            myIntermediateData.AppendLine("CREATE TABLE TitleIntermediateData");
            myIntermediateData.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myIntermediateData.AppendLine("[TTNumber] TEXT,");
            myIntermediateData.AppendLine("[JsonSection] TEXT,");
            myIntermediateData.AppendLine("[CastSection] TEXT,");
            myIntermediateData.AppendLine("[TrailerURL] TEXT");
            myIntermediateData.AppendLine(" )");
            string strCreateIntermediateData = myIntermediateData.ToString();

            StringBuilder myTitleSecondaryData = new StringBuilder();
            myTitleSecondaryData.AppendLine("CREATE TABLE TitleSecondaryData ");
            myTitleSecondaryData.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myTitleSecondaryData.AppendLine("[FilmTitle]   TEXT  ,");
            myTitleSecondaryData.AppendLine("[TTNumber]    TEXT  ,");
            myTitleSecondaryData.AppendLine("[FilePath]    TEXT  ,");
            myTitleSecondaryData.AppendLine("[Keywords]    TEXT  ,");
            myTitleSecondaryData.AppendLine("[Genres]      TEXT  ,");
            myTitleSecondaryData.AppendLine("[RatingCert]  TEXT  ,");
            myTitleSecondaryData.AppendLine("[Director]  TEXT  ,");
            myTitleSecondaryData.AppendLine("[TVorMovie]  TEXT  ,");
            // Score is declared Decimal(2,1), which gives it numeric affinity in SQLite; readers
            // fetch it with GetDecimal or GetFloat, so a value such as 7.5 comes back as a number
            // rather than text.
            myTitleSecondaryData.AppendLine("[Score] Decimal (2,1)  ,");
            myTitleSecondaryData.AppendLine("[Year] INT NULL");
            myTitleSecondaryData.AppendLine(" )");
            string strCreateTitleSecondaryData = myTitleSecondaryData.ToString();

            StringBuilder myWatchLists = new StringBuilder();
            myWatchLists.AppendLine("CREATE TABLE WatchLists ");
            myWatchLists.AppendLine("([ID] INTEGER PRIMARY KEY NOT NULL,");
            myWatchLists.AppendLine("[Listname]  TEXT,");
            myWatchLists.AppendLine("[TTNumber] TEXT");
            myWatchLists.AppendLine(" )");
            string strCreateWatchLists = myWatchLists.ToString();

            // One command object is reused for all nine statements, run in the order built; the
            // tables do not reference each other, so the order only decides which tables exist if
            // one statement throws.
            var cmdCreate = _conn.CreateCommand();

            cmdCreate.CommandText = strCreateActorHistory;
            cmdCreate.ExecuteNonQuery();

            cmdCreate.CommandText = strCreateActorPictures;
            cmdCreate.ExecuteNonQuery();


            cmdCreate.CommandText = strCreateFilmIdentity;
            cmdCreate.ExecuteNonQuery();

            cmdCreate.CommandText = strCreateFolderHistory;
            cmdCreate.ExecuteNonQuery();


            cmdCreate.CommandText = strCreateTitlePrimaryData;
            cmdCreate.ExecuteNonQuery();


            cmdCreate.CommandText = strCreateTitleReviews;
            cmdCreate.ExecuteNonQuery();


            cmdCreate.CommandText = strCreateIntermediateData;
            cmdCreate.ExecuteNonQuery();

            cmdCreate.CommandText = strCreateTitleSecondaryData;
            cmdCreate.ExecuteNonQuery();

            cmdCreate.CommandText = strCreateWatchLists;
            cmdCreate.ExecuteNonQuery();

            // Seeds the default watch list with a placeholder TT number, since a list exists only
            // as rows in WatchLists; GetWatchListList then reports it, while
            // GetWatchListDataTable's inner join drops the placeholder unless FilmIdentity has
            // that TT number.
            newWatchListEntry("My movie list", "---------");

        }



        public void createIndexes()
        {
            // Existing index names are gathered first so that each CREATE INDEX runs only when its
            // name is missing, which lets this method run again on a database that already has
            // some or all of these indexes.
            List<String> indexNames = new List<String>();

            var cmdWork = _conn.CreateCommand();
            cmdWork.CommandText = "SELECT name FROM sqlite_master WHERE type = 'index'";

            var rdrWork = cmdWork.ExecuteReader();
            while (rdrWork.Read())
            {
                var col = rdrWork.GetString(0);
                indexNames.Add(col);

            }
            // The reader is closed before any CREATE INDEX runs, so no index statement executes
            // while the sqlite_master scan is still open.
            rdrWork.Close();

            var cmdInd = _conn.CreateCommand();
            string strBaseIndexName;

            // Each index leads with ID, then the lookup column; SQLite ignores identifier case, so
            // score, genres and KeyWords resolve to the declared Score, Genres and Keywords.
            strBaseIndexName = "idx_ID";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON FilmIdentity (ID,TTNumber)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

            strBaseIndexName = "idx_TTInter";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON TitleIntermediateData (ID,TTNumber)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }
            strBaseIndexName = "idx_Score";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON TitleSecondaryData (ID,score)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

            strBaseIndexName = "idx_Genres";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON TitleSecondaryData(ID,genres)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

            strBaseIndexName = "idx_Keywords";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON TitleSecondaryData(ID,KeyWords)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

            strBaseIndexName = "idx_Year";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON TitleSecondaryData(ID,Year)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

            strBaseIndexName = "idx_actorList";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON ActorHistory(ID,Actorname)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }


            strBaseIndexName = "idx_actorListTT";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON ActorHistory(ID,TTNumber)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

            strBaseIndexName = "idx_Primary";
            cmdInd.CommandText = "CREATE INDEX " + strBaseIndexName + " ON TitlePrimaryData(ID,TTNumber)";
            if (!indexNames.Contains(strBaseIndexName)) { cmdInd.ExecuteNonQuery(); }

        }

        public void deleteOrReindexAllIndexes(string task, string table)
        {
            // Names are collected first and run only after the reader closes, so no DROP or
            // REINDEX executes while sqlite_master is being read; a task other than "delete" or
            // "reindex" builds no statements, and only the select runs.
            List<String> statements = new List<String>();


            var cmdSelToDel = _conn.CreateCommand();
            if (table == "")
            {
                cmdSelToDel.CommandText = "SELECT name FROM sqlite_master WHERE type = 'index'";
            }
            else
            {
                cmdSelToDel.CommandText = "SELECT name FROM sqlite_master WHERE type = 'index' AND tbl_name=@tbl";
                // With a table name given, only indexes whose tbl_name equals it are picked; for
                // example, "ActorHistory" yields idx_actorList and idx_actorListTT once
                // createIndexes has run.
                cmdSelToDel.Parameters.AddWithValue("@tbl", table ?? "");
            }


            var reader = cmdSelToDel.ExecuteReader();

            while (reader.Read())
            {
                var internalName = reader.GetString(0);
                // Index names come straight from sqlite_master and are spliced into the statement
                // text, because SQL identifiers cannot be bound as parameters.
                if (task == "delete") { statements.Add("DROP INDEX " + internalName); }
                if (task == "reindex") { statements.Add("REINDEX " + internalName); }
            }
            reader.Close();

            foreach (string strIndex in statements)
            {
                cmdSelToDel.CommandText = strIndex;
                cmdSelToDel.ExecuteNonQuery();
            }
        }

        /// ///////////////////////////////////////////////////////////////////////////
        ///                          DATABASE READING
        /// ////////////////////////////////////////////////////////////////////////// 

        public DataTable GetTTnumbersForFolderList(DataTable dtDirectory, string currentDir)
        {
            // The column names match the aliases in the final SELECT, so DataTable.Load fills
            // these five columns by name instead of adding new ones.
            DataTable myFinalTable = new DataTable();
            myFinalTable.Columns.Add("Friendly name");
            myFinalTable.Columns.Add("Actual name");
            myFinalTable.Columns.Add("TT number");
            myFinalTable.Columns.Add("File path");
            myFinalTable.Columns.Add("File size");

            using (SqliteCommand command = _conn.CreateCommand())
            {
                // Drop the temp table if it exists (necessary as temp tables are deleted on close but not sure if some will still hang around ?!!)
                command.CommandText = "DROP TABLE IF EXISTS table1;";
                command.ExecuteNonQuery();
            }


            using (SqliteCommand command = _conn.CreateCommand())
            {
                // table1 copies the directory listing passed in so that the listing can be joined
                // to FilmIdentity in SQL; as a TEMP table it is visible only on this connection.
                command.CommandText = "CREATE TEMP TABLE table1 (\"Friendly name\" TEXT, \"Actual name\" TEXT,  \"TT number\" TEXT,\"File path\" TEXT,\"File size\" TEXT)";
                command.ExecuteNonQuery();
            }


            // dtDirectory must have columns named Friendly name, Actual name, TT number, File path
            // and File size, or the row indexer throws; each row is its own INSERT, so a folder of
            // n files costs n statements.
            foreach (DataRow row in dtDirectory.Rows)
            {
                using (SqliteCommand command = _conn.CreateCommand())
                {
                    command.CommandText = "INSERT INTO table1 (\"Friendly name\", \"Actual name\", \"TT number\", \"File path\", \"File size\") VALUES (@fn, @an, @tt, @fp, @fs)";
                    command.Parameters.AddWithValue("@fn", row["Friendly name"]);
                    command.Parameters.AddWithValue("@an", row["Actual name"]);
                    command.Parameters.AddWithValue("@tt", row["TT number"]);
                    command.Parameters.AddWithValue("@fp", row["File path"]);
                    command.Parameters.AddWithValue("@fs", row["File size"]);
                    command.ExecuteNonQuery();
                }
            }


            Echo("filled temp table");

            var myFinalCommand = _conn.CreateCommand();
            // The subquery keeps the FilmIdentity rows whose Filepath starts with currentDir, and
            // the LEFT JOIN matches them to listing rows by file name. A file with no stored row
            // gets a NULL TT number, and a file name stored twice under the folder gives two
            // output rows. The TT number column comes from FilmIdentity; the listing's own TT
            // number column is not read back.
            myFinalCommand.CommandText =
$@"SELECT 
dir.""Friendly name"" , ""Actual name"" , tt.ttnumber as ""TT number"" ,""File path"" ,""File size"" 
from table1 as dir
LEFT JOIN (SELECT Filetitle,ttNumber FROM FilmIdentity WHERE Filepath like @dir || '%' ESCAPE '!') as tt
ON dir.""Actual name"" = tt.FileTitle";
            // '_' and '%' in a folder name are plain characters, not wildcards.
            myFinalCommand.Parameters.AddWithValue("@dir", (currentDir ?? "").Replace("!", "!!").Replace("_", "!_").Replace("%", "!%"));

            // For currentDir C:\My_Films\ the bound prefix is C:\My!_Films\ followed by %, so rows
            // in that folder and its subfolders match. SQLite's LIKE also ignores ASCII case by
            // default, so C:\my_films\ would match the same rows.
            var reader = myFinalCommand.ExecuteReader(CommandBehavior.SingleResult);
            myFinalTable.Load(reader);

            return myFinalTable;

        }

        public DataSet checkForDuplicates(string dupQuery)
        {

            // Runs the caller's SQL text unchanged and loads whatever columns it returns into a
            // single table named Duplicates, wrapped in a new DataSet.
            var myCommand = _conn.CreateCommand();
            myCommand.CommandText = dupQuery;
            var reader = myCommand.ExecuteReader();

            DataSet myDS = new DataSet();
            DataTable myTab = new DataTable("Duplicates");
            myTab.Load(reader);

            myDS.Tables.Add(myTab);

            return myDS;
        }


        public string checkForFilmUsingFullPath(String fullPath)
        {
            using var myCommand = _conn.CreateCommand();
            // Starts as null, so a path with no FilmIdentity row returns null; when several rows
            // share the path, the loop keeps the last one read.
            string ttFound = null;
            myCommand.CommandText = "select * from FilmIdentity where filepath = @fp";
            myCommand.Parameters.AddWithValue("@fp", fullPath);
            using var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                // Ordinal 1 is TTnumber in the FilmIdentity column order from CreateTables (ID,
                // TTnumber, FilmTitle, FileTitle, Filepath, FileSize, LastWatched), so this
                // depends on select * keeping that order.
                ttFound = reader.GetString(1);
            }
            return ttFound;
        }

        public DataTable getCustomQuery(string query)
        {


            // The Rows.Add call below fills these columns by position, so its argument order must
            // follow this list: friendly name, genres, score, file name, path, size, TT number,
            // year.
            DataTable myDT = new DataTable();
            myDT.Columns.Add("Friendly name");
            myDT.Columns.Add("Genres");
            myDT.Columns.Add("score");
            myDT.Columns.Add("Actual name");
            myDT.Columns.Add("File path");
            myDT.Columns.Add("File Size");
            myDT.Columns.Add("TT number");
            myDT.Columns.Add("Year");



            using var dataQ = _conn.CreateCommand();
            // The query must return columns named Filmtitle, FilePath, Filetitle, TTnumber, Score,
            // FileSize, genres and Year; a name that GetOrdinal cannot find makes it throw before
            // any row is added.
            dataQ.CommandText = query;
            using var reader = dataQ.ExecuteReader();

            while (reader.Read())
            {
                // A row with a NULL in any of the eight columns is left out of the result and only
                // logged; the three text fields default to "unknown" so the log line can still
                // name the record.
                bool hasNull = false;
                string filmTitle = "";
                string fileTitle = "";
                string tt = "";

                if (reader.IsDBNull(reader.GetOrdinal("Filmtitle"))) { hasNull = true; filmTitle = "unknown"; } else { filmTitle = (string)reader["Filmtitle"]; }
                if (reader.IsDBNull(reader.GetOrdinal("FilePath"))) { hasNull = true; }
                if (reader.IsDBNull(reader.GetOrdinal("Filetitle"))) { hasNull = true; fileTitle = "unknown"; } else { fileTitle = (string)reader["Filetitle"]; }
                if (reader.IsDBNull(reader.GetOrdinal("TTnumber"))) { hasNull = true; tt = "unknown"; } else { tt = (string)reader["TTnumber"]; }
                if (reader.IsDBNull(reader.GetOrdinal("Score"))) { hasNull = true; }
                if (reader.IsDBNull(reader.GetOrdinal("FileSize"))) { hasNull = true; }
                if (reader.IsDBNull(reader.GetOrdinal("genres"))) { hasNull = true; }
                if (reader.IsDBNull(reader.GetOrdinal("Year"))) { hasNull = true; }

                if (hasNull == false)
                {
                    var myFriendlyName = (string)reader["Filmtitle"];
                    var myFilePath = (string)reader["FilePath"];
                    var myActualName = (string)reader["Filetitle"];
                    var myTT = (string)reader["TTnumber"];
                    // Score comes back as a decimal and is stored as text formatted by the current
                    // culture, e.g. 7.5 becomes "7.5" or "7,5". Year goes through Convert.ToInt32
                    // because SQLite returns integers as 64-bit values.
                    Decimal myScore = reader.GetDecimal(reader.GetOrdinal("Score"));
                    // Position 5 is read whatever the column is named, so this matches FileSize
                    // only when the query puts it sixth, as in FilmIdentity's own column order.
                    var myFileSize = reader.GetInt64(5);
                    var myGenres = (string)reader["genres"];
                    var myYear = Convert.ToInt32(reader["Year"]);

                    myDT.Rows.Add(myFriendlyName, myGenres, myScore.ToString(), myActualName, myFilePath, myFileSize.ToString(), myTT, myYear);
                }
                else
                {
                    Echo($"Broken Record Alert!! " +
                        $"\n Name: {filmTitle} " +
                        $"\n File:{fileTitle}" +
                        $"\n TTnumber: {tt}"
                        );

                }

            }
            return myDT;


        }

        public DataTable GetWatchListDataTable(string strListName)
        {
            // File size is typed as string and filled with the number's ToString, matching the
            // string columns built by GetTTnumbersForFolderList.
            DataTable myDT = new DataTable();
            myDT.Columns.Add("Friendly name", typeof(string));
            myDT.Columns.Add("Actual name", typeof(string));
            myDT.Columns.Add("TT number", typeof(string));
            myDT.Columns.Add("File path", typeof(string));
            myDT.Columns.Add("File size", typeof(string));


            StringBuilder myWatchListCommand = new StringBuilder("");
            myWatchListCommand.Append("SELECT watchlists.TTnumber,FilmIdentity.FilmTitle,FilmIdentity.Filetitle,FilmIdentity.filepath, FilmIdentity.Filesize");
            myWatchListCommand.AppendLine(" FROM watchlists");
            // The inner join keeps only list entries whose TT number exists in FilmIdentity, so
            // the placeholder from CreateTables and titles with no identity row drop out; a TT
            // number with two identity rows appears twice.
            myWatchListCommand.AppendLine(" INNER JOIN FilmIdentity ON watchlists.TTnumber = FilmIdentity.TTnumber");
            myWatchListCommand.AppendLine(" where WatchLists.ListName = @listName");
            string strWatchListCommand = myWatchListCommand.ToString();


            using var wlCommand = _conn.CreateCommand();
            wlCommand.CommandText = strWatchListCommand;
            wlCommand.Parameters.AddWithValue("@listName", strListName ?? "");
            using var ReadWl = wlCommand.ExecuteReader();

            while (ReadWl.Read())
            {
                // The casts need non-NULL FilmTitle, FileTitle and filepath values; a NULL comes
                // back as DBNull and the cast to string throws.
                var myFriendlyName = (string)ReadWl["FilmTitle"];
                var myFileTitle = (string)ReadWl["FileTitle"];
                var myTTnumber = (string)ReadWl["TTnumber"];
                var myFilePath = (string)ReadWl["filepath"];
                var myFileSize = ReadWl.GetInt64(4);

                myDT.Rows.Add(myFriendlyName, myFileTitle, myTTnumber, myFilePath, myFileSize.ToString());
            }
            return myDT;
        }

        public int CheckMovieDataEntry(string ttNumber)
        {
            // The flags are reset first so each call reports on this TT number alone; the data
            // fields are not reset, so they keep values from earlier calls wherever this call
            // finds NULL or no row.
            titleFound = false;
            primaryDataComplete = true;
            secondaryDataComplete = true;
            int recordsFound = 0;

            Echo("Reading primary title data from db (film ,reviews and plot source code) , using ttNumber " + ttNumber);
            using var myCommand = _conn.CreateCommand();
            // LIMIT 1 reads at most one row, even when repeated newPrimaryDatatableEntry calls
            // stored several for the same TT number; without ORDER BY, SQLite does not fix which
            // one is returned.
            myCommand.CommandText = "SELECT PageSource,ReviewSource,PlotSource " +
                                    " FROM TitlePrimaryData WHERE TTNumber = @tt LIMIT 1";
            myCommand.Parameters.AddWithValue("@tt", ttNumber ?? "");
            var reader = myCommand.ExecuteReader();

            while (reader.Read())
            {
                recordsFound = recordsFound + 1;
                int ordinal = reader.GetOrdinal("PageSource");
                if (!reader.IsDBNull(ordinal)) { pageSource = reader.GetString(ordinal); }
                else { primaryDataComplete = false; }

                ordinal = reader.GetOrdinal("ReviewSource");
                if (!reader.IsDBNull(ordinal)) { reviewSource = reader.GetString(ordinal); }
                else { primaryDataComplete = false; }

                ordinal = reader.GetOrdinal("PlotSource");
                if (!reader.IsDBNull(ordinal)) { plotSource = reader.GetString(ordinal); }
                else { primaryDataComplete = false; }
            }
            // A missing primary row counts as incomplete, and so does a row created by
            // newPrimaryDatatableEntry, which holds only the TT number until the page, review and
            // plot columns are filled.
            if (recordsFound == 0) { primaryDataComplete = false; }

            // recordsFound is reused for the secondary table, so the return value counts only
            // TitleSecondaryData rows: 1 when a row exists and 0 otherwise, whatever the primary
            // lookup found.
            recordsFound = 0;
            Echo("Reading secondary title data from db");
            using var secondaryCommand = _conn.CreateCommand();
            secondaryCommand.CommandText = "SELECT FilmTitle,Keywords,Genres,RatingCert,Score,Year,Director,TVorMovie " +
                                        " FROM TitleSecondaryData WHERE TTNumber = @tt LIMIT 1";
            secondaryCommand.Parameters.AddWithValue("@tt", ttNumber ?? "");
            // reader is declared without using, so it is disposed by hand before it is reassigned
            // and again after the second loop.
            reader.Dispose();
            reader = secondaryCommand.ExecuteReader();
            while (reader.Read())
            {
                recordsFound = recordsFound + 1;

                int returnedOrdinal = reader.GetOrdinal("FilmTitle");
                if (!reader.IsDBNull(returnedOrdinal)) { title = reader.GetString(reader.GetOrdinal("filmTitle")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("Keywords");
                if (!reader.IsDBNull(returnedOrdinal)) { keyWords = reader.GetString(reader.GetOrdinal("keyWords")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("Genres");
                if (!reader.IsDBNull(returnedOrdinal)) { genres = reader.GetString(reader.GetOrdinal("genres")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("RatingCert");
                if (!reader.IsDBNull(returnedOrdinal)) { ratingCert = reader.GetString(reader.GetOrdinal("RatingCert")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("Score");
                if (!reader.IsDBNull(returnedOrdinal)) { score = reader.GetFloat(reader.GetOrdinal("Score")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("Year");
                if (!reader.IsDBNull(returnedOrdinal)) { year = reader.GetInt32(reader.GetOrdinal("Year")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("Director");
                if (!reader.IsDBNull(returnedOrdinal)) { director = reader.GetString(reader.GetOrdinal("Director")); }
                else { secondaryDataComplete = false; }

                returnedOrdinal = reader.GetOrdinal("TVorMovie");
                if (!reader.IsDBNull(returnedOrdinal)) { TVorMovie = reader.GetString(reader.GetOrdinal("TVorMovie")); }
                else { secondaryDataComplete = false; }

            }
            reader.Dispose();
            // A fresh row from newTitleSecondaryDataRecord holds only TTNumber, so this returns 1
            // yet leaves secondaryDataComplete false.
            if (recordsFound == 0) { secondaryDataComplete = false; }
            return recordsFound;
        }

        public void ReadData()
        {
            Echo("Reading data");

            // Logs every FilmIdentity row to the console by column position, TTnumber through
            // FileSize, and returns nothing; LastWatched is not printed.
            var myCommand = _conn.CreateCommand();
            myCommand.CommandText = "SELECT * FROM FilmIdentity";
            var reader = myCommand.ExecuteReader();

            while (reader.Read())
            {
                var myTTnumber = reader.GetString(1);
                var myFriendlyName = reader.GetString(2);
                var myActualName = reader.GetString(3);
                var myActualPath = reader.GetString(4);
                var myFileSize = reader.GetInt64(5);

                Echo(myTTnumber + ", " + myFriendlyName + ", " + myActualName + ", " + myActualPath + ", " + myFileSize.ToString());
            }

        }

        /// ///////////////////////////////////////////////////////////////////////////
        ///                          DATABASE GET STUFF
        /// ////////////////////////////////////////////////////////////////////////// 

        public List<string> GetRecentDirs()
        {
            List<string> recentPaths = new List<string>();

            // DISTINCT applies to the path and the time together, but storeDirectory keeps one row
            // per path, so each folder normally appears once; the 15 newest by LastAccessed come
            // first.
            var myRecent = _conn.CreateCommand();
            myRecent.CommandText = "SELECT distinct FolderPath , LastAccessed FROM FolderHistory " +
                                    " ORDER BY LastAccessed DESC LIMIT 15";
            var reader = myRecent.ExecuteReader();

            while (reader.Read())
            {
                var myFolderPath = (string)reader["FolderPath"];
                recentPaths.Add(myFolderPath);
            }

            return recentPaths;

        }

        public List<string> GetWatchListList()
        {
            // A list exists only while it has rows, so deleting its last entry with
            // deleteWatchListEntry also removes its name from this result.
            List<string> watchListSets = new List<string>();


            using var myWatchListList = _conn.CreateCommand();
            myWatchListList.CommandText = "SELECT DISTINCT Listname " +
                                           " FROM WatchLists ";
            using var reader = myWatchListList.ExecuteReader();

            while (reader.Read())
            {

                var strWLList = (string)reader["ListName"];
                watchListSets.Add(strWLList);
            }

            return watchListSets;

        }

        public List<string> GetWatchListEntries(string strListName)
        {
            // Returns the raw TT numbers in the list, including the placeholder seeded by
            // CreateTables for the default list and any repeats that newWatchListEntry stored; an
            // unknown list name gives an empty list.
            List<string> watchListSets = new List<string>();
            using var myWatchListList = _conn.CreateCommand();
            myWatchListList.CommandText = "SELECT ttNumber " +
                                           " FROM WatchLists WHERE Listname = @listName";
            myWatchListList.Parameters.AddWithValue("@listName", strListName ?? "");
            using var reader = myWatchListList.ExecuteReader();

            while (reader.Read())
            {

                var strWLList = (string)reader["TTnumber"];
                watchListSets.Add(strWLList);
            }

            return watchListSets;

        }

        public List<String> getGenreList(string filter)
        {
            Echo("getting genres ----- ");
            List<String> strGenreList = new List<string>();
            using var cmd = _conn.CreateCommand();
            // The filter is raw SQL appended after the built-in WHERE, so the caller's leading
            // WHERE becomes AND, e.g. "WHERE Year > 1990" turns into "... Genres is not null AND
            // Year > 1990". Replace is case-sensitive and changes every "WHERE" in the text, so a
            // lowercase "where" stays as it is, and a null filter throws here; pass "" for no
            // filter.
            filter = filter.Replace("WHERE", "AND");

            string cmdText = "SELECT Genres FROM TitleSecondaryData where Genres is not null " + filter;
            cmd.CommandText = cmdText;
            Echo("SQL = " + cmdText);

            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                var myGenres = (string)reader["Genres"];
                // Genres are split on commas without trimming, so "Drama, Comedy" yields " Comedy"
                // with its leading space, a separate entry from "Comedy"; the Contains check
                // removes exact repeats only.
                string[] localGenreList = myGenres.Split(',');
                foreach (string g in localGenreList)
                {
                    if (!strGenreList.Contains(g)) { strGenreList.Add(g); }
                }
            }
            // Sorted with the default string comparer after all rows are read, so the order does
            // not depend on row order.
            strGenreList.Sort();
            return strGenreList;
        }

        public List<String> getKeyWordList(string filter)
        {
            List<String> strkeyWordList = new List<string>();
            using var cmd = _conn.CreateCommand();
            // Same filter handling as getGenreList: a leading WHERE becomes AND, so the filter
            // extends the Keywords IS NOT NULL clause.
            filter = filter.Replace("WHERE", "AND");

            string cmdText = "SELECT Keywords FROM TitleSecondaryData WHERE Keywords IS NOT NULL " + filter;
            cmd.CommandText = cmdText;
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var myKeywords = (string)reader["Keywords"];
                // Keywords are split the same way as genres: on commas, untrimmed, with
                // exact-match de-duplication before sorting.
                string[] strLocalkeywords = myKeywords.Split(',');
                foreach (string s in strLocalkeywords)
                {
                    if (!strkeyWordList.Contains(s)) { strkeyWordList.Add(s); }
                }
            }
            strkeyWordList.Sort();
            return strkeyWordList;
        }

        public List<string> getActorList(string filter)
        {
            Echo("getting actors ----- ");

            List<String> actorList = new List<string>();

            using var cmd = _conn.CreateCommand();
            // Unlike the genre and keyword lists, the filter is appended with no WHERE rewrite, so
            // the caller supplies its own WHERE clause, or "" for every actor; DISTINCT already
            // removes repeated names.
            string cmdText = "select distinct Actorname from ActorHistory " + filter;
            cmd.CommandText = cmdText;
            Echo("SQL = " + cmdText);
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var ActorName = (string)reader["Actorname"];
                actorList.Add(ActorName);
            }
            actorList.Sort();
            return actorList;
        }

        public void genericNonQuery(string query)
        {
            // Executes any statement text as given, with no parameters and no lock, and discards
            // the affected row count.
            var myCommand = _conn.CreateCommand();
            myCommand.CommandText = query;

            myCommand.ExecuteNonQuery();

        }

        /// ///////////////////////////////////////////////////////////////////////////
        ///                          DATABASE ADD STUFF
        /// ////////////////////////////////////////////////////////////////////////// 

        public void storeDirectory(string thisDir)
        {

            // Paths are normalised to end in a backslash so "C:\Films" and "C:\Films\" share one
            // FolderHistory row; an empty string makes Substring throw, since Length - 1 is -1.
            if (thisDir.Substring(thisDir.Length - 1) != @"\")
            {
                thisDir = thisDir + "\\";
            }
            var myDirCheck = _conn.CreateCommand();
            myDirCheck.CommandText = "SELECT count(*) FROM FolderHistory where FolderPath = @dir";
            myDirCheck.Parameters.AddWithValue("@dir", thisDir);


            // The count-then-write step keeps one row per folder: a new folder is inserted, and a
            // known one only has LastAccessed moved to now.
            if (Convert.ToInt32(myDirCheck.ExecuteScalar()) == 0)
            {
                myDirCheck.CommandText = "INSERT INTO FolderHistory (FolderPath,LastAccessed) VALUES ( @C1,@C2 )";
                myDirCheck.Parameters.AddWithValue("@C1", thisDir);
                // The provider writes DateTime as ISO-style text, which sorts in time order, so
                // ORDER BY LastAccessed DESC in GetRecentDirs puts the latest folder first.
                myDirCheck.Parameters.AddWithValue("@C2", DateTime.Now);
                myDirCheck.ExecuteNonQuery();
            }
            else
            {
                myDirCheck.CommandText = "UPDATE FolderHistory SET LastAccessed=@time WHERE FolderPath = @folder";
                myDirCheck.Parameters.AddWithValue("@time", DateTime.Now);
                myDirCheck.Parameters.AddWithValue("@folder", thisDir);
                myDirCheck.ExecuteNonQuery();
            }

        }

        public void newWatchListEntry(string listName, string TTnumber)
        {

            // There is no duplicate check, so adding the same TT number to a list twice stores two
            // rows; a list is created simply by adding its first entry.
            Echo("adding / creating new List entry called: " + listName + " - " + TTnumber);

            var myCommand = _conn.CreateCommand();
            myCommand.CommandText = "INSERT INTO WatchLists (ListName,TTNumber) VALUES ( @C1,@C2 )";
            myCommand.Parameters.AddWithValue("@C1", listName);
            myCommand.Parameters.AddWithValue("@C2", TTnumber);
            myCommand.ExecuteNonQuery();

        }

        public void deleteAllFilmIDandData(filmBase TTandtitle)
        {
            // FilmIdentity rows are removed three ways: by TT number, by bare file name and by
            // full path built as filePath + actualName, the same join newIDtableEntry uses. A file
            // whose row carries a different TT number is still removed, and the file-name delete
            // also removes same-named files stored under other folders.
            Echo("Deleting from FilmIdentity table for tt : " + TTandtitle.ttNumber);
            Echo(TTandtitle.actualName);
            Echo(TTandtitle.filePath);

            // Each statement takes and releases the lock on its own, so other locked writers can
            // run between steps, and if one step throws, the steps before it stay done.
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM FilmIdentity WHERE TTnumber = @p1";
                    myCommand.Parameters.AddWithValue("@p1", TTandtitle.ttNumber);
                    Echo(myCommand.CommandText);
                    myCommand.ExecuteNonQuery();
                }
            }


            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM FilmIdentity WHERE Filetitle = @p2";
                    myCommand.Parameters.AddWithValue("@p2", TTandtitle.actualName);
                    Echo(myCommand.CommandText);
                    myCommand.ExecuteNonQuery();
                }
            }

            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM FilmIdentity WHERE FilePath = @p3";
                    myCommand.Parameters.AddWithValue("@p3", TTandtitle.filePath + TTandtitle.actualName);
                    Echo(myCommand.CommandText);
                    myCommand.ExecuteNonQuery();
                }
            }


            // The remaining deletes clear the title data tables and actor links by TT number only;
            // WatchLists and ActorPictures are left untouched.
            Echo("Deleting from PrimaryData table for tt     :" + TTandtitle.ttNumber);
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM TitlePrimaryData WHERE TTnumber = @c2";
                    myCommand.Parameters.AddWithValue("@c2", TTandtitle.ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }


            Echo("Deleting from IntermediateData table for tt:" + TTandtitle.ttNumber);
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM TitleIntermediateData WHERE TTnumber = @c2";
                    myCommand.Parameters.AddWithValue("@c2", TTandtitle.ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }

            Echo("Deleting from SecondaryData table for tt   :" + TTandtitle.ttNumber);
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM TitleSecondaryData WHERE TTnumber = @c2";
                    myCommand.Parameters.AddWithValue("@c2", TTandtitle.ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }

            Echo("Deleting from ActorHistory table for tt   :" + TTandtitle.ttNumber);
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM ActorHistory WHERE TTnumber = @c2";
                    myCommand.Parameters.AddWithValue("@c2", TTandtitle.ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }


        }

        public void deleteWatchListEntry(string TTnumber)
        {
            // Matches on TT number alone, so the title is removed from every watch list, not just
            // one; this runs without the shared lock.
            Echo("deleteing List entry called tt:    " + TTnumber);


            var myWLCMDEntry = _conn.CreateCommand();
            myWLCMDEntry.CommandText = "DELETE FROM WatchLists WHERE TTnumber = @c2";
            myWLCMDEntry.Parameters.AddWithValue("@c2", TTnumber);
            Echo("SQL ================>   " + myWLCMDEntry.CommandText);
            myWLCMDEntry.ExecuteNonQuery();

        }

        public void deleteWatchList(String listName)
        {
            // Removes every row for that list name, which also drops the list from
            // GetWatchListList; an unknown name deletes nothing.
            Echo(" ================= Deleting List called: " + listName);


            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM WatchLists WHERE listname = @c1";
                    myCommand.Parameters.AddWithValue("@c1", listName);
                    Echo(myCommand.CommandText);
                    myCommand.ExecuteNonQuery();
                }
            }

        }



        public void InsertData()
        {
            Echo("Inserting data");
            // Writes one fixed sample row. Passing NULL for ID lets SQLite assign the next rowid,
            // because ID is INTEGER PRIMARY KEY, and LastWatched is left NULL.
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO FilmIdentity (ID, TTnumber, FilmTitle, FileTitle, FilePath, FileSize) VALUES (NULL, @tt, @filmTitle, @fileTitle, @filePath, @fileSize)";
                    myCommand.Parameters.AddWithValue("@tt", "ttX123456");
                    myCommand.Parameters.AddWithValue("@filmTitle", "filmTitle12");
                    myCommand.Parameters.AddWithValue("@fileTitle", "fileTitlef12");
                    myCommand.Parameters.AddWithValue("@filePath", "pathypath");
                    myCommand.Parameters.AddWithValue("@fileSize", 1243244);
                    myCommand.ExecuteNonQuery();
                }
            }
        }

        public String checkForFilmUsingNameAndSize(string name, long size)
        {
            // oldPath is cleared first so a miss leaves it "" rather than a path from an earlier
            // call; a match needs both the bare file name and the exact byte size, so a file moved
            // to another folder still matches.
            oldPath = "";
            string ttFound = null;
            Echo("Checking for film using name and size");
            using var myCommand = _conn.CreateCommand();
            myCommand.CommandText = "select * from FilmIdentity where FileTitle = @title AND FileSize = @size";
            myCommand.Parameters.AddWithValue("@title", name);
            myCommand.Parameters.AddWithValue("@size", size);
            using var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                ttFound = reader.GetString(1);
                // Ordinals 1 and 4 are TTnumber and Filepath in FilmIdentity's column order; with
                // several matches, the last row read sets both, so ttFound and oldPath always come
                // from the same row.
                oldPath = reader.GetString(4);
            }
            return ttFound;
        }

        public void newIDtableEntry(filmBase film)
        {

            // The stored FilePath is filePath + actualName with nothing between, e.g. "D:\Films\"
            // and "film.mkv" give "D:\Films\film.mkv", the form that checkForFilmUsingFullPath and
            // the path delete in deleteAllFilmIDandData match on; filePath must already end in its
            // separator. No existence check runs, so calling twice adds two rows.
            Echo("*** NEW ROW created in FilmIdentity for " + film.friendlyName);
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO FilmIdentity (ttNumber, FilmTitle, FileTitle, FilePath, FileSize) VALUES (@C1, @C2, @C3, @C4, @C5)";
                    myCommand.Parameters.AddWithValue("@C1", film.ttNumber);
                    myCommand.Parameters.AddWithValue("@C2", film.friendlyName);
                    myCommand.Parameters.AddWithValue("@C3", film.actualName);
                    myCommand.Parameters.AddWithValue("@C4", film.filePath + film.actualName);
                    myCommand.Parameters.AddWithValue("@C5", film.fileSize);
                    myCommand.ExecuteNonQuery();
                }
            }


        }

        public void newPrimaryDatatableEntry(filmBase film)
        {
            // Only the TT number is written; PageSource, ReviewSource and PlotSource stay NULL, so
            // CheckMovieDataEntry reports the primary data incomplete until they are filled, and
            // repeat calls add further rows for the same TT number.
            Echo("*** NEW ROW created in TitlePrimaryData for " + film.friendlyName);
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO TitlePrimaryData (ttNumber) VALUES (@C1)";
                    myCommand.Parameters.AddWithValue("@C1", film.ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }


        }

        public void updateAFilePathtoTheCorrectTTnumber(String fullPath, string newTTnumber)
        {
            // Reassigns the TT number on every FilmIdentity row whose FilePath equals fullPath
            // exactly; rows in the other tables keyed by the old TT number are not changed.
            Echo("Updating incorrect title data");
            Echo("Received: " + fullPath + " and " + newTTnumber);

            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "UPDATE FilmIdentity SET TTnumber = @tt WHERE FilePath = @fp";
                    myCommand.Parameters.AddWithValue("@tt", newTTnumber);
                    myCommand.Parameters.AddWithValue("@fp", fullPath);
                    myCommand.ExecuteNonQuery();
                }
            }


        }

        public void updateAFilePathInTheIDTable(String oldPath, string newPath)
        {
            Echo("Inserting data");

            // Rewrites FilePath wherever it equals oldPath exactly, leaving TT number, titles and
            // size as stored; the parameter shadows the oldPath field, so the field is neither
            // read nor changed here.
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "UPDATE FilmIdentity SET FilePath = @np WHERE FilePath = @op";
                    myCommand.Parameters.AddWithValue("@np", newPath);
                    myCommand.Parameters.AddWithValue("@op", oldPath);
                    myCommand.ExecuteNonQuery();
                }
            }

        }

        public void newTitlePrimaryDataRecord(string ttNumber)
        {


        }

        public void newTitleSecondaryDataRecord(string ttNumber)
        {

            // Delete then insert leaves a single TitleSecondaryData row for the TT number with
            // every data column NULL, so earlier title data is discarded; the two steps take the
            // lock separately, so another locked writer can act between them.
            Echo("Creating new title entry record in primary and secondary tables");
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "DELETE FROM TitleSecondaryData WHERE TTNumber = @Col2";
                    myCommand.Parameters.AddWithValue("@Col2", ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }




            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO TitleSecondaryData (TTNumber) VALUES (@Col2)";
                    myCommand.Parameters.AddWithValue("@Col2", ttNumber);
                    myCommand.ExecuteNonQuery();
                }
            }



        }

        public void updateActor(string name, string ttNumber, string picFileName)
        {
            Echo("Updating Actor:------------------------------" + name + ttNumber + picFileName);

            // INSERT ... SELECT ... WHERE NOT EXISTS makes each pair insert-once: calling again
            // with the same actor and picture, or the same actor and TT number, adds nothing.
            // ActorHistory's ActorNumber stays NULL, and because the two inserts are independent,
            // one can succeed while the other throws.
            lock (_dbLock)
            {
                using (var myCommand = _conn.CreateCommand())
                {

                    myCommand.CommandText = "INSERT INTO ActorPictures (ActorName, PictureName) SELECT @an, @ap WHERE NOT EXISTS (" +
                        "    SELECT 1 FROM ActorPictures WHERE ActorName = @an AND PictureName = @ap);";
                    myCommand.Parameters.AddWithValue("@an", name);
                    myCommand.Parameters.AddWithValue("@ap", picFileName);
                    myCommand.ExecuteNonQuery();
                }
            }

            lock (_dbLock)
            { 
                using (var myCommand = _conn.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO ActorHistory (ttNumber, ActorName) SELECT @tt, @an WHERE NOT EXISTS (" +
                        "    SELECT 1 FROM ActorHistory WHERE ttNumber = @tt AND ActorName = @an);";
                    myCommand.Parameters.AddWithValue("@tt", ttNumber);
                    myCommand.Parameters.AddWithValue("@an", name);
                    myCommand.ExecuteNonQuery();

                }
            }


        }

        public void Echo(string message)
        {


            // Every log line in this class goes to standard output with a "DB: " prefix; nothing
            // is written to the database.
            Console.WriteLine("DB: " + message);
        }

    }//end Class  









}//end namespace
