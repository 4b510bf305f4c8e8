namespace FilmBrowser
{
    /// <summary>
    /// Lets the download code show HTML in the main window's cast panel.
    /// </summary>
    internal class MyHelper
    {
        private readonly MainForm _form;

        public MyHelper(MainForm form)
        {
            _form = form;
        }

        public void CallBrowser(string html)
        {
            _form.doWebBrowser_A(html);
        }
    }
}
