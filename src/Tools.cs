/*
 * Static helpers for scraping and inspecting film pages. They re-indent JSON and HTML, cut the
 * text between two markers, and pull valid JSON blocks out of script tags or out of any text. A
 * Yes/No box can pause or end the app, and another helper fetches the machine's public IP.
 * savecode and LoadHtml share one fixed folder and touch the disk only when Program.DevMode is
 * true, so pages saved in dev mode can be reloaded later under the same file name. Every log line
 * goes through Echo with a "TLS: " prefix.
 */
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using AngleSharp.Xhtml;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Reflection.Metadata;
using System.Security.Policy;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;


namespace FilmBrowser
{
    internal class Tools
    {
        public static void Test()
        {
            Console.WriteLine($"toolbox present!");
        }

        /// <summary>
        /// Blocks until the user answers. Yes returns to the caller. No calls Application.Exit,
        /// which closes the forms and message loops, but this method still returns normally first.
        /// </summary>
        public static void Pause()
        {
            var stay = MessageBox.Show($"paused , do you want to continue?",
                                       $"Should I stay or should I go now",
                                       MessageBoxButtons.YesNo);


            if (stay == DialogResult.Yes)
            {
                // user clicked yes
            }
            else if (stay == DialogResult.No)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Waits on .Result synchronously, so the calling thread blocks until the response arrives.
        /// A network failure surfaces as an AggregateException rather than being caught here.
        /// Returns the response body as plain text.
        /// </summary>
        public static string GetExternalIp()
        {
            using (HttpClient client = new HttpClient())
            {
                return client.GetStringAsync("https://api.ipify.org").Result;
            }
        }



        /// <summary>
        /// Returns true at the first array element whose grouping.text is exactly "Top Cast" and
        /// whose grouping.__typename is "CreditGrouping". Null-conditional access makes missing
        /// keys compare as null and fail. Any parse error, a top-level object instead of an array,
        /// or an exception inside the loop all return false.
        /// </summary>
        public static bool IsTopCastGrouping(string json)
        {
            try
            {
                var data = JArray.Parse(json);

                foreach (var item in data)
                {
                    var groupingText = item["grouping"]?["text"]?.ToString();
                    var groupingType = item["grouping"]?["__typename"]?.ToString();

                    if (groupingText == "Top Cast" && groupingType == "CreditGrouping")
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Dev mode only. Creates the folder if needed, then overwrites any existing file of the
        /// same name. Outside dev mode it only logs and writes nothing.
        /// </summary>
        public static void savecode(string theDataToBeSaved, string fileName)
        {
            if (Program.DevMode == true)
            {
                string filepath = @"c:\temp\fb\" + fileName;
                Echo($@"SAVING to {filepath}(length " + theDataToBeSaved.Length.ToString() + ")");
                Directory.CreateDirectory(@"c:\temp\fb\".Replace('\\', Path.DirectorySeparatorChar));
                File.WriteAllText(filepath, theDataToBeSaved);
            }
            else
            {
                Echo("Not saving src file becuase not in dev mode ");
            }
        }

        /// <summary>
        /// Reads back a file written by savecode under the same name. Outside dev mode it returns
        /// an empty string without touching the disk. A missing file throws FileNotFoundException
        /// to the caller.
        /// </summary>
        public static string LoadHtml(string fileName)
        {
            if (Program.DevMode == true)
            {
                return File.ReadAllText(@"c:\temp\fb\" + fileName);
            }
            else
                return "";
        }

        /// <summary>
        /// Builds a full JToken tree and writes it back indented. Invalid JSON throws a
        /// JsonReaderException, which is not caught here.
        /// </summary>
        public static string JSONPrettifier(string strMessyJSON)
        {
            return JToken.Parse(strMessyJSON).ToString(Formatting.Indented);
        }

        /// <summary>
        /// Produces the same indented layout as JSONPrettifier, but streams tokens from the reader
        /// straight to the writer instead of building a tree in memory.
        /// </summary>
        public static string JsonPrettify(string json)
        {
            using StringReader stringReader = new(json);
            using StringWriter stringWriter = new();

            JsonTextReader jsonReader = new(stringReader);
            JsonTextWriter jsonWriter = new(stringWriter) { Formatting = Formatting.Indented };
            jsonWriter.WriteToken(jsonReader);

            return stringWriter.ToString();
        }


        /// <summary>
        /// Tidy up the HTML
        /// </summary>
        public static string HTMLPrettifier(string strMessyHTML)
        {
            // AngleSharp parses the input as an HTML5 document, so missing html, head or body
            // elements are added and broken markup is repaired. The output can therefore differ
            // structurally from the input, not just in whitespace.
            var parser = new HtmlParser();
            var document = parser.ParseDocument(strMessyHTML);

            var writer = new StringWriter();
            var formatter = new PrettyMarkupFormatter
            {
                Indentation = "    ",  // 4 spaces
                NewLine = Environment.NewLine
            };

            document.ToHtml(writer, formatter);
            return writer.ToString();
        }

        /// <summary>
        /// Extract section of HTML between start and end string delimiters.
        /// </summary> 
        public static string chopASection(string source, string strStart, string strEnd, bool includeEdges = false, int trimStart = 0, int trimEnd = 0)
        {
            try
            {
                // Applies Unicode NFC normalization to all three strings so composed and
                // decomposed forms of the same characters match.
                source = source.Normalize();
                strStart = strStart.Normalize();
                strEnd = strEnd.Normalize();

                // 1. Find the start position
                if (!source.ToLower().Contains(strStart.ToLower()))
                {
                    Echo("Start pos not found - abort (string size " + source.Length.ToString() + ")");
                    return ($"Start pos not found - abort (string size " + source.Length.ToString() + ")");
                }
                // The match is case-insensitive, and only the first occurrence of the start text
                // counts. The index found in the lowercased copy is reused on the original, which
                // relies on lowercasing keeping the length.
                int startIdx = source.ToLower().IndexOf(strStart.ToLower());

                // 2. Move past the start string
                int afterStart = startIdx + strStart.Length;
                var temp = source.Substring(afterStart, source.Length - afterStart);


                // 3. Find the end position after the start
                if (!temp.ToLower().Contains(strEnd.ToLower()))
                {
                    Echo("End   pos not found (after start) abort (string size " + source.Length.ToString() + ")");
                    return ("End   pos not found (after start) abort (string size " + source.Length.ToString() + ")");
                }
                // Searches only after the start marker, so an end marker that appears earlier in
                // the source is ignored.
                int endIdx = temp.ToLower().IndexOf(strEnd.ToLower());

                // 4. Extract the inner section
                string innerSection = temp.Substring(0, endIdx);

                // 5. Optionally include the start and end delimiters
                if (includeEdges)
                    innerSection = strStart + innerSection + strEnd;

                // 6. Trim off beginning and/or end characters if requested
                if (trimStart > 0)
                {
                    // A trim as long as the whole section returns empty instead of throwing from
                    // Substring.
                    if (trimStart >= innerSection.Length)
                        return string.Empty;

                    innerSection = innerSection.Substring(trimStart);
                }

                if (trimEnd > 0)
                {
                    if (trimEnd >= innerSection.Length)
                        return string.Empty;

                    innerSection = innerSection.Substring(0, innerSection.Length - trimEnd);
                }
                Echo("Chop Success, resulting string length " + innerSection.Length.ToString());
                return innerSection;
            }
            catch
            {
                Echo("Error on Chop section method /n Chop start string: " + strStart + " /n Chop end string  : " + strEnd);
                return "Error on Chop section method /n Chop start string: " + strStart + " /n Chop end string  : " + strEnd;
            }
        }


        /// <summary>
        /// Keeps only script bodies that parse as JSON; other scripts are dropped silently.
        /// </summary>
        public static List<string> ExtractJsonFromScriptTags(string html)
        {
            Echo($"Getting json between script tags from html size " + html.Length.ToString());

            string results = html
                             .Replace(@"\u003C", "<")
                             .Replace(@"\u003E", ">");
            Echo($"1)" + results.Contains("<script").ToString());
            Echo($"2)" + results.Contains("</script>").ToString());

            var jsonBlocks = new List<string>();

            // Regex to extract content inside <script> tags
            var scriptMatches = Regex.Matches(results, @"<script[^>]*>(.*?)</script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            foreach (Match match in scriptMatches)
            {
                string content = match.Groups[1].Value.Trim();

                try
                {
                    JsonDocument.Parse(content); // attempt parse
                    jsonBlocks.Add(content);
                }
                catch
                {
                    // not valid JSON
                }
            }

            return jsonBlocks;
        }

        /// <summary>
        /// Finds every valid JSON object or array in arbitrary text, ordered by start position. The
        /// outer loop keeps going after a hit, so nested values are also reported separately. For
        /// example, in a{"x":[1]} the scan starting at '{' yields {"x":[1]}, and the later '['
        /// yields [1]. Each start rescans up to its match, so bracket-heavy input costs quadratic
        /// time.
        /// </summary>
        public static List<string> ExtractAllJson(string input)
        {
            var results = new List<string>();
            if (string.IsNullOrEmpty(input))
                return results;

            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];
                if (c == '{' || c == '[')
                {
                    // Only the opening character found at i and its own closing partner change
                    // depth. A '[' inside an object, for instance, does not count.
                    int depth = 0;
                    bool inString = false;
                    for (int j = i; j < input.Length; j++)
                    {
                        char cj = input[j];
                        // Brackets inside a JSON string do not count; \" does not end the string.
                        if (inString) { if (cj == '\\') j++; else if (cj == '"') inString = false; continue; }
                        if (cj == '"') inString = true;
                        else if (cj == c) depth++;
                        else if ((c == '{' && cj == '}') || (c == '[' && cj == ']')) depth--;

                        // The first step always raises depth to 1, so zero here means the matching
                        // close was found. If the brackets never balance, nothing is added for
                        // this start.
                        if (depth == 0)
                        {
                            string candidate = input.Substring(i, j - i + 1);
                            try
                            {
                                JsonDocument.Parse(candidate);
                                results.Add(candidate);
                            }
                            catch
                            {
                                // ignore invalid
                            }
                            // Stops at the first balance point whether or not the candidate
                            // parsed, so a longer valid block from the same start is never tried.
                            break;
                        }
                    }
                }
            }
            return results;
        }

        private static void Echo(string message)
        {
            Console.WriteLine("TLS: " + message);
        }
    }
}
