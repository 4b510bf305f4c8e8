/*
 * Reads a film's stored JSON and pages back from the SQLite database. getIntermediateData turns
 * the stored JsonSection into a thisFilm, while getPlot and GetReviews return stored HTML or a
 * short placeholder page. Every query goes through ReadColumn, which holds the shared lock so the
 * one connection is never used by two threads at once.
 */
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace FilmBrowser
{
    /// <summary>
    /// Reads a title's stored data back for the main window.
    /// </summary>
    internal class RetrieveLocalFilmData
    {
        private readonly SqliteConnection _conn;
        private readonly object _dbLock;

        public RetrieveLocalFilmData(SqliteConnection conn, object dbLock)
        {
            _conn = conn;
            _dbLock = dbLock;
        }

        /// <summary>
        /// The film's details from its stored JsonSection. "Full" also sets castList from
        /// CastSection; castList stays null when no cast (or no JsonSection) is stored.
        /// </summary>
        public thisFilm getIntermediateData(string ttNumber, string mode)
        {
            Echo("Reading intermediate data (" + mode + ") for " + ttNumber);
            var film = new thisFilm();
            // With no JsonSection the caller still gets a thisFilm object, just with none of its
            // fields set.
            string json = ReadColumn("SELECT JsonSection FROM TitleIntermediateData WHERE TTNumber = @tt", ttNumber);
            if (string.IsNullOrEmpty(json))
            {
                Echo("No JsonSection stored for " + ttNumber);
                return film;
            }
            JSONMainPageRoot root = JsonConvert.DeserializeObject<JSONMainPageRoot>(json);
            film.name = root.name;
            film.genres = root.Stringify(root.genre);
            film.keywords = root.keywords;
            film.rating = root.contentRating;
            // A title without aggregateRating gets a score of 0.
            film.score = root.aggregateRating?.ratingValue ?? 0;
            // The year is the first four characters of datePublished, so a value starting 1990
            // gives 1990. A missing or non-numeric date makes TryParse fail, and year is left at
            // 0.
            int.TryParse(new string((root.datePublished ?? "").Take(4).ToArray()), out film.year);
            // Only the first director's name is kept, and a title with no director gives null.
            film.Director = root.director?.FirstOrDefault()?.name;
            film.TVorMOV = root.Type;
            film.posterurl = root.Image ?? "";
            film.description = root.description ?? "";
            film.TrailerURL = root.trailer?.embedUrl;
            // Any mode other than "Full" skips the CastSection query, so castList stays null.
            if (mode == "Full")
            {
                film.castList = ReadColumn("SELECT CastSection FROM TitleIntermediateData WHERE TTNumber = @tt", ttNumber);
            }
            return film;
        }

        /// <summary>The stored plot summary HTML.</summary>
        public string getPlot(string ttNumber)
        {
            return ReadColumn("SELECT PlotSource FROM TitlePrimaryData WHERE TTNumber = @tt", ttNumber) ?? NothingStored("plot");
        }

        /// <summary>The stored reviews HTML.</summary>
        public string GetReviews(string ttNumber)
        {
            return ReadColumn("SELECT ReviewSource FROM TitlePrimaryData WHERE TTNumber = @tt", ttNumber) ?? NothingStored("reviews");
        }

        private static string NothingStored(string what)
        {
            // For example, NothingStored("plot") gives a whole page reading "No plot stored for
            // this film", so it shows the same way stored HTML does.
            return "<html><body style='background-color:white;color:black;'>No " + what + " stored for this film</body></html>";
        }

        /// <summary>The first row's value of a one-column query on @tt, null when there is none.</summary>
        private string ReadColumn(string sql, string ttNumber)
        {
            lock (_dbLock)
            {
                using (var cmd = _conn.CreateCommand())
                {
                    // LIMIT 1 is appended to every query, so each sql string must end where a
                    // LIMIT clause can follow.
                    cmd.CommandText = sql + " LIMIT 1";
                    // A null TT number is bound as the empty string instead.
                    cmd.Parameters.AddWithValue("@tt", ttNumber ?? "");
                    object value = cmd.ExecuteScalar();
                    // A missing row (null) and an SQL NULL column (DBNull) both come back as null,
                    // which is what lets getPlot and GetReviews fall back with ??.
                    return value == null || value == DBNull.Value ? null : (string)value;
                }
            }
        }

        private static void Echo(string message)
        {
            Console.WriteLine("RET: " + message);
        }
    }
}
