using Microsoft.Web.WebView2.Core;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FilmBrowser
{
    /// <summary>
    /// Finds a film's IMDB title number (TT number) from its friendly name through the IMDB title
    /// search.
    /// </summary>
    internal class GetaTTv2
    {
        /// <summary>A TT number: "tt" and 7 or 8 digits.</summary>
        public static readonly Regex TTPattern = new Regex(@"tt\d{7,8}");

        public GetaTTv2(CoreWebView2 browser)
        {
            Echo("CONSTRUCTOR GetaTTv2 starting");
        }

        /// <summary>The title search URL for the film's friendly name, kept in Program.lastSearchURL.</summary>
        public Task<string> CreateSearchURL(filmBase film)
        {
            Program.lastSearchURL = "https://www.imdb.com/find/?q=" + Uri.EscapeDataString(film.friendlyName.Trim()) + "&s=tt";
            return Task.FromResult(Program.lastSearchURL);
        }

        /// <summary>
        /// The TT number of the first title result, which is the search's best match; "" when
        /// there are no title results.
        /// </summary>
        public string FindTheRightIMDBDSearchResult(string html)
        {
            int titles = html.IndexOf("find-results-section-title", StringComparison.Ordinal);
            if (titles < 0)
            {
                Echo("No title results section");
                return "";
            }
            int end = html.IndexOf("</section>", titles, StringComparison.Ordinal);
            string section = end < 0 ? html.Substring(titles) : html.Substring(titles, end - titles);
            Match first = Regex.Match(section, @"/title/(" + TTPattern + ")");
            return first.Success ? first.Groups[1].Value : "";
        }

        public bool CheckIfValidTT(string tt)
        {
            return !string.IsNullOrEmpty(tt) && Regex.IsMatch(tt, "^" + TTPattern + "$");
        }

        private static void Echo(string message)
        {
            Console.WriteLine("TT: " + message);
        }
    }
}
