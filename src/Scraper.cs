using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FilmBrowser
{
    /// <summary>
    /// Gets a page's HTML by navigating one of the two embedded browsers to it: A for searches
    /// and title pages, B for review and plot pages.
    /// </summary>
    internal class Scraper
    {
        private readonly CoreWebView2 _browserA;
        private readonly CoreWebView2 _browserB;

        // One navigation at a time per browser, so each call reads the page it asked for.
        private readonly SemaphoreSlim _gateA = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _gateB = new SemaphoreSlim(1, 1);

        public Scraper(CoreWebView2 browserA, CoreWebView2 browserB)
        {
            _browserA = browserA;
            _browserB = browserB;
        }

        public Task<string> GetPageSourceAsync_A(string url)
        {
            return GetPageSourceAsync(_browserA, _gateA, url);
        }

        public Task<string> GetPageSourceAsync_B(string url)
        {
            return GetPageSourceAsync(_browserB, _gateB, url);
        }

        private async Task<string> GetPageSourceAsync(CoreWebView2 browser, SemaphoreSlim gate, string url)
        {
            await gate.WaitAsync();
            try
            {
                var loaded = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                EventHandler<CoreWebView2NavigationCompletedEventArgs> onCompleted = (s, e) => loaded.TrySetResult(e.IsSuccess);
                browser.NavigationCompleted += onCompleted;
                try
                {
                    Echo("Navigating to " + url);
                    browser.Navigate(url);
                    Echo("Navigation to " + url + (await loaded.Task ? " succeeded" : " failed"));
                }
                finally
                {
                    browser.NavigationCompleted -= onCompleted;
                }
                string json = await browser.ExecuteScriptAsync("document.documentElement.outerHTML");
                return JsonConvert.DeserializeObject<string>(json) ?? "";
            }
            finally
            {
                gate.Release();
            }
        }

        private static void Echo(string message)
        {
            Console.WriteLine("SCR: " + message);
        }
    }
}
