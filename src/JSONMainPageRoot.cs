/*
 * Maps the title page's embedded JSON onto fields that Newtonsoft fills by name, so a stored
 * JsonSection can be turned back into a film's details.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FilmBrowser
{
    /// <summary>
    /// The title page's ld+json block, as Newtonsoft reads it.
    /// </summary>
    public class JSONMainPageRoot
    {
        [JsonProperty("@type")]
        public string Type;
        public string name;
        [JsonProperty("image")]
        public string Image;
        public string description;
        public string keywords;
        public List<string> genre;
        public string contentRating;
        public Rating aggregateRating;
        public string datePublished;
        public List<Person> director;
        public Video trailer;

        /// <summary>The genres as stored in TitleSecondaryData.Genres: comma-separated, no spaces.</summary>
        public string Stringify(List<string> items)
        {
            // A null list gives the empty string; ["Crime","Drama"] gives "Crime,Drama".
            return items == null ? "" : string.Join(",", items);
        }

        /// <summary>
        /// Nested JSON objects such as aggregateRating map onto these small classes, and only the
        /// listed field of each is read.
        /// </summary>
        public class Rating
        {
            public double ratingValue;
        }

        public class Person
        {
            public string name;
        }

        public class Video
        {
            public string embedUrl;
        }
    }
}
