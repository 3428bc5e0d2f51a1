/*
 * Holds one scheduled match as settable properties. The full constructor also derives display
 * strings for the day and the 24-hour time from the given DateTime.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace LanleLia
{   
    public class Match
    {
        public Match()
        {

        }
        /// <summary>
        /// DateOnly and Time are computed once here in the current culture, so later changes to
        /// Date leave them unchanged.
        /// </summary>
        public Match(int id, DateTime dateTime, string matchTitle, int Rating, int userRating, string Streamer, string sopURL, int status)
        {
            this.id = id;
            this.Title = matchTitle;
            this.Date = dateTime;
            this.Streamer = Streamer;
            this.sopURL = sopURL;
            this.Rating = Rating;
            this.userRating = userRating;   
            
            string date = dateTime.ToString("dddd d MMMM");
            // Uppercases the first letter, since cultures such as Dutch and French write day names
            // in lower case.
            date = char.ToUpper(date[0]) + date.Substring(1);  
            this.DateOnly = date;
            this.Time = dateTime.ToString("HH:mm");
            this.Status = status;
        }

        public string sopURL { get; set; }
        public int userRating { get; set; }
        public int id { get; set; }
        public string Title { get; set; }
        public DateTime Date { get; set; }
        public int Rating { get; set; }
        public string Time { get; set; }
        public string DateOnly { get; set; }
        public string Streamer { get; set; }
        public int Status { get; set; }
    }
} //end namespace
