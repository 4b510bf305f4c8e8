using System;
using System.Drawing;
using System.IO;
using System.Net.Http;

namespace FilmBrowser
{
    /// <summary>
    /// Downloads a poster or actor picture.
    /// </summary>
    internal class PictureGetter
    {
        private static readonly HttpClient Http = new HttpClient();

        public PictureGetter(string url)
        {
            Console.WriteLine("PIC: getter for " + url);
        }

        /// <summary>The downloaded picture; the caller saves it.</summary>
        public Image DownloadImageFromUrl(string url)
        {
            byte[] data = Http.GetByteArrayAsync(url).Result;
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
