namespace FilmBrowser
{
    /// <summary>
    /// Plain holder for one film's display details. The rating is kept as text beside a numeric
    /// score, and cast, genres and keywords are single strings. Nothing is validated.
    /// </summary>
    internal class thisFilm
    {
        public string name         ;
        public string genres       ;
        public string keywords     ;
        public string rating       ;
        public double score        ;
        public int year             ;
        public string Director     ;
        public string TVorMOV      ;
        public string castList     ;
        public string posterurl    ;
        public string description  ;
        public string TrailerURL   ;
    }
}
