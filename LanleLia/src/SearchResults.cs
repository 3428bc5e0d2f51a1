namespace LanleLia
{
    /// <summary>
    /// One tsplayer.exe found on disk or chosen by hand, and whether it is the checked one.
    /// </summary>
    public class SearchResults
    {
        public string fileName { get; set; }
        public bool selected { get; set; }
        public bool addedByUser { get; set; }
    }
}
