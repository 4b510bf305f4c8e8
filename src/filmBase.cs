/*
 * Mutable field bag for one film file: page URLs, friendly and actual names, file path and size,
 * ttNumber, a database flag, and the raw main page source plus its JSON. It has no logic.
 */
namespace FilmBrowser
{
    public class filmBase
    {
        public string URL_Title         ;
        public string URL_Reviews       ;
        public string URL_PlotSummary   ;
        public string URL_Cast          ;
        public string friendlyName      ;
        public string actualName        ;
        public string filePath          ;
        public string ttNumber          ;
        public long fileSize            ;
        public bool inTheDb             ;
        public string mainPageSource    ; // main IMDB page, has rating, cast list, short blurb, genre etc. No Reviews etc.
        public string theMainPageJSON   ;
    }
}
