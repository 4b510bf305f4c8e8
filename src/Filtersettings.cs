/*
 * Cleans a media file name into a plain title and flags whether it looks like a TV episode.
 * filterName removes common release tags, drops a three-character extension, turns dots and
 * underscores into spaces, and sets tvseries when a season-and-episode tag appears after the
 * start.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FilmBrowser
{
    public class Filtersettings
    {
        public List<string> TheList;
        public List<string> destination;
        /// <summary>
        /// Set by every filterName call: reset to false, then true only when an episode tag is
        /// found.
        /// </summary>
        public bool tvseries;
        /// <summary>
        /// Replacements are case-sensitive, so some tags are listed in two spellings.
        /// Movie.Name.2010.720p.x264.mkv becomes Movie Name 2010.
        /// </summary>
        public string filterName(string sourcetxt)
        {

            // now filter out gunk added by uploaders etc
            sourcetxt = sourcetxt.Replace("[eng]", " ");
            sourcetxt = sourcetxt.Replace("&", " and ");
            sourcetxt = sourcetxt.Replace("[", "");
            sourcetxt = sourcetxt.Replace("]", "");
            sourcetxt = sourcetxt.Replace("xvid", " ");
            sourcetxt = sourcetxt.Replace("RBG", " ");
            sourcetxt = sourcetxt.Replace("divx", " ");
            sourcetxt = sourcetxt.Replace("bluray", " ");
            sourcetxt = sourcetxt.Replace("dvdrip", " ");
            sourcetxt = sourcetxt.Replace("720p", " ");
            sourcetxt = sourcetxt.Replace("[1080p]", " ");
            sourcetxt = sourcetxt.Replace("1080p", " ");
            sourcetxt = sourcetxt.Replace("hdtv", " ");
            sourcetxt = sourcetxt.Replace("h264", " ");
            sourcetxt = sourcetxt.Replace("cd1", " ");
            sourcetxt = sourcetxt.Replace("BRRip", " ");
            sourcetxt = sourcetxt.Replace("WEBRip", " ");
            sourcetxt = sourcetxt.Replace("WebRip", " ");
            sourcetxt = sourcetxt.Replace("cd2", " ");
            sourcetxt = sourcetxt.Replace("AAC-ETRG", " ");
            sourcetxt = sourcetxt.Replace("x264", " ");
            sourcetxt = sourcetxt.Replace("x265", " ");
            sourcetxt = sourcetxt.Replace("BluRay", " ");
            sourcetxt = sourcetxt.Replace("YIFY", " ");

            sourcetxt = sourcetxt.Replace("#", ""); //filestream special char

            string[] fileSuffix = sourcetxt.Split('.');
            // Any last dot-separated piece of exactly three characters counts as an extension, and
            // every occurrence of a dot plus that piece is removed.
            if (fileSuffix[fileSuffix.Length - 1].Length == 3)
            {
                sourcetxt = sourcetxt.Replace("." + fileSuffix[fileSuffix.Length - 1], "");

            }

            sourcetxt = sourcetxt.Replace("_", " ");
            sourcetxt = sourcetxt.Replace(".", " ");   //perfdomr after we check for file exentsion
            sourcetxt = sourcetxt.Replace(" & ", " and ");
            sourcetxt = sourcetxt.Trim();


            tvseries = false;
            string seriesName = "notaseries";

            // Digits become ? so that s??e?? matches any two-digit season and episode: Show Name
            // S01E02 gives index 10. A match at position 0 is not counted.
            int seriesIndex = Regex.Replace(sourcetxt, "[0-9]", "?").ToLower().IndexOf("s??e??");
            if (seriesIndex > 0)
            {
                seriesName = sourcetxt.Substring(0, seriesIndex);
                Console.WriteLine("Series detected: " + seriesName);

                tvseries = true;

            }
            return sourcetxt;
        }
    }
}
