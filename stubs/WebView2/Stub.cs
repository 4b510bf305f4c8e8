// STAND-IN for the Microsoft.Web.WebView2 package (WebView2 control and CoreWebView2).
// The real package needs the Edge WebView2 runtime, which exists only on Windows, and it is a
// renderer. This stand-in renders nothing and runs no script: a navigation fetches the URL for
// real over HTTP (HttpClient, which honours http_proxy), the fetched HTML becomes the current
// document, and the WinForms control shows that document's text so a person can read it.
// Only the members that FilmBrowser calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind { Deny, Allow, DenyCors }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
        public int HttpStatusCode { get; internal set; }
    }

    public class CoreWebView2
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly Dictionary<string, string> _hostFolders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string _document = "";

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        internal event Action<string> DocumentChanged;

        /// <summary>Starts loading the URL; NavigationCompleted is raised when it has loaded or failed.</summary>
        public void Navigate(string uri)
        {
            _ = LoadAsync(uri);
        }

        private async Task LoadAsync(string uri)
        {
            var args = new CoreWebView2NavigationCompletedEventArgs();
            string html;
            try
            {
                var url = new Uri(uri);
                if (_hostFolders.TryGetValue(url.Host, out string folder))
                {
                    html = File.ReadAllText(Path.Combine(folder, url.AbsolutePath.TrimStart('/')));
                    args.HttpStatusCode = 200;
                }
                else
                {
                    using (HttpResponseMessage response = await Http.GetAsync(url).ConfigureAwait(false))
                    {
                        html = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        args.HttpStatusCode = (int)response.StatusCode;
                    }
                }
                args.IsSuccess = args.HttpStatusCode >= 200 && args.HttpStatusCode < 300;
            }
            catch (Exception e)
            {
                html = "<html><body>Navigation to " + WebUtility.HtmlEncode(uri) + " failed: " + WebUtility.HtmlEncode(e.Message) + "</body></html>";
            }
            SetDocument(html);
            NavigationCompleted?.Invoke(this, args);
        }

        public void NavigateToString(string htmlContent)
        {
            SetDocument(htmlContent ?? "");
        }

        /// <summary>No script engine: only the page's HTML can be asked for, JSON-encoded as a real script result is.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            string result = javaScript.Trim() == "document.documentElement.outerHTML" ? JsonConvert.ToString(_document) : "null";
            return Task.FromResult(result);
        }

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
            _hostFolders[hostName] = folderPath;
        }

        private void SetDocument(string html)
        {
            _document = html;
            DocumentChanged?.Invoke(html);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }

    /// <summary>The control: a read-only text view of the current document.</summary>
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox _view = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Vertical,
            Dock = DockStyle.Fill,
            BorderStyle = BorderStyle.None,
            BackColor = Color.White,
        };

        public WebView2()
        {
            Controls.Add(_view);
        }

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public double ZoomFactor { get; set; } = 1;

        public Color DefaultBackgroundColor
        {
            get { return _view.BackColor; }
            set { _view.BackColor = value; }
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                CoreWebView2.DocumentChanged += ShowDocument;
            }
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            EnsureCoreWebView2Async();
            return CoreWebView2.ExecuteScriptAsync(script);
        }

        public void NavigateToString(string htmlContent)
        {
            EnsureCoreWebView2Async();
            CoreWebView2.NavigateToString(htmlContent);
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void ShowDocument(string html)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(ShowDocument), html);
                return;
            }
            _view.Text = ToText(html);
        }

        /// <summary>The document's text, a line per block element, without tags, scripts or styles.</summary>
        private static string ToText(string html)
        {
            string text = Regex.Replace(html, @"<(script|style)\b.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(br|hr|/p|/div|/tr|/li|/h\d|/title|/section)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
            var lines = new List<string>();
            foreach (string line in text.Split('\n'))
            {
                string clean = Regex.Replace(line, @"\s+", " ").Trim();
                if (clean.Length > 0)
                {
                    lines.Add(clean);
                }
            }
            return string.Join("\r\n", lines);
        }
    }
}
