/*
 * Plain property bags with no logic: myRating pairs an integer rating with a Match, and Streamer
 * holds id, url, title and status.
 */
using System.Data.OleDb;


namespace LanleLia
{
    public class myRating
    {
        public int rating { get; set; }
        public Match game { get; set; }
    }

    public class Streamer
    {
        public int id { get; set; }
        public string url { get; set; }
        public string title { get; set; }
        public int status { get; set; }
    }
}
