using Newtonsoft.Json.Linq;
using System.Net;
using System.Text;

namespace FilmBrowser
{
    /// <summary>
    /// Turns a reviews page into the HTML that the plot panel shows.
    /// </summary>
    internal class ProcessReviewSource
    {
        /// <summary>
        /// Every review in the page's embedded JSON (title, author, rating, text), as plain HTML.
        /// </summary>
        public static string getReviewData(string rawPage)
        {
            var sb = new StringBuilder("<html><body style='background-color:white;color:black;'>");
            int count = 0;
            foreach (string block in Tools.ExtractJsonFromScriptTags(rawPage))
            {
                foreach (JToken review in JToken.Parse(block).SelectTokens("$..reviews[*]"))
                {
                    count++;
                    sb.Append("<h3>" + Text(review["title"]) + "</h3>");
                    sb.Append("<p><i>" + Text(review["author"]) + "</i>, rating " + Text(review["rating"]) + "/10</p>");
                    sb.Append("<p>" + Text(review["text"]) + "</p><hr>");
                }
            }
            if (count == 0)
            {
                sb.Append("No reviews found");
            }
            sb.Append("</body></html>");
            return sb.ToString();
        }

        private static string Text(JToken value)
        {
            return WebUtility.HtmlEncode(value?.ToString() ?? "");
        }
    }
}
