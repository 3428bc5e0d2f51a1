/*
 * Gathers shared helpers for the client: service addresses and IRC connection details as instance
 * fields, and a build number and release date that getVersion joins into one string. Static regex
 * checks validate IRC nicks, channel names and e-mail addresses. The random helpers sillyStatus
 * and newUsername draw from the same Random held by each instance. Truncate and UnixTimeNow stand
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
namespace LanleLia
{
    public class Functions
    {
        //Build number
        public const int version = 3;  
        //URLs
        public string urlClient = "http://download.example/setup";
        public string urlDownload = "http://irc.sportchat.example/admin/data.php?ts=1";
        public string urlRate = "http://irc.sportchat.example/admin/rate.php";
        public string urlFeedback = "http://irc.sportchat.example/admin/feedback.php";
        public string urlSop = "http://www.sopcast.com/download";
        public string urlForum = "http://www.sportchat.example/forum";
        public string urlTwitter = "http://www.twitter.com/sportchat_example";
        public string urlIRCRules = "http://www.sportchat.example/ircrules";
        public string urlAd = "http://irc.sportchat.example/ad_frame.html";
        public string urlSponsor = "http://www.sponsor.example/";
        public string urlRef = "http://irc.sportchat.example/admin/ref.php?url=";
        public string urlStatus = "http://irc.sportchat.example/admin/streamStatus.php?ts=1";
        //IRC Channel
        public string ircChannel = "irc://irc.sportchat.example:6667/sportchat.example";
        public string ircServer = "irc.sportchat.example";
        public string ircChannelPlain = "#sportchat.example";
        public string ircQuit = "LanleLia - ";
        public List<string> ircChannels = new List<string>();
        
        //Creating Global RNG variable
        private readonly Random rnd = new Random();


        /// <summary>
        /// Gives whole seconds since the Unix epoch. Subtracting the epoch DateTime, whose kind is
        /// Unspecified, from UtcNow ignores kind, so the difference counts UTC seconds. The cast to
        /// long drops the fraction, so 100.9 seconds becomes 100.
        /// </summary>
        public long UnixTimeNow()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
        }

        /// <summary>
        /// Builds a new fixed DateTime on each read; getVersion uses only its day, month and year.
        /// </summary>
        public static DateTime release
        {
            get { return new DateTime(2012, 10, 21, 23, 59, 0); }
            
        }

        /// <summary>
        /// Accepts 3 to 31 characters, ignoring case. The first is a letter or one of _ - [ ] \ ^ {
        /// } | ` and the rest may also be digits, so "abc" passes while "ab" and "9abc" fail. The
        /// regex is rebuilt on every call.
        /// </summary>
        public static bool isIRCNick(string nick)
        {
            string regex = "^[a-z_\\-[\\]\\\\^{}|`][a-z0-9_\\-[\\]\\\\^{}|`]{2,30}$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (r.IsMatch(nick))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// After the prefix it needs 2 to 50 characters from the nick set plus the dot, in either
        /// case, so "#ab" is the shortest accepted name and a digit may come first.
        /// </summary>
        public static bool isIRCChannel(string channel)
        {
            // Starts with # or &, so "abc#room" is no channel.
            string regex = "^(#|&)[a-z0-9_\\-[\\]\\\\^{}|`.]{2,50}$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (r.IsMatch(channel))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool IsValidEmail(string Email)
        {    
            string regex = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regex);    
            if (r.IsMatch(Email))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Gives the build number, a dot, and then the release day, month and four-digit year as
        /// eight digits with no separators.
        /// </summary>
        public static string getVersion()
        {
            return string.Format("{0}.{1:ddMMyyyy}",version,release);
        
        }
        /// <summary>
        /// Only the exact strings "fr" and "nl" have their own lists, so "en", "nl-NL" or any other
        /// value gets the English list. Calling it with no argument gives Dutch.
        /// </summary>
        public string sillyStatus(string locale = "nl")
        {
            List<string> lMessages = new List<string>();
            switch (locale)
            {
                case "fr":
                    lMessages = new List<string>() { "Installer des virus...", "Se FOOTre des arbitres", "Pratiquer des fautes..." };
                    break;
                case "nl":
                    lMessages = new List<string>() { "Ik vind het ook vervelend als iemand zijn zinnen niet af...", "Bezig met het zetten van een kop koffie...", "Leest rustig de krant...", "Bezig met het voorspellen van de voetbaluitslagen...", "Onderhandelen over transfersom van belangrijke spelers...", "Antivirus software uitschakelen...", "Bezig met het plunderen van uw bankrekening...", "Plannen voor het overnemen van de wereld...", "Uw tekst hier?! Mail voor de mogelijkheden!", "Aan de telefoon met mamma, even geduld a.u.b...", "Bezig met het omkopen van trainers...", "Even geen zin om te werken...", "Trapt zelf een balletje...", "Bezig met het updaten naar versie 50.000...", "*hik* *burp* wilt u ook een biertje?", "Speelt met uw voeten...", "Downloaden van onbelangrijke informatie...", "Smerige overtredingen incalculeren...", "Oefent schwalbes...", "Ik maak 70% van de goals en Wilmots maakt de overige 40%.", "De beste scheidrechter heeft goede ogen en slechte oren.", "In het leven bestaan twee zekerheden: iedereen gaat dood en een trainer wordt ontslagen.", "Van Duitsers heb je pas gewonnen als ze met de bus de stad uit zijn.", "Voetbal is oorlog" };
                    break;
                default:
                    lMessages = new List<string>() { "Disabling antivirus software...", "Taking over the world...", "Practicing dives...", "Your message here? inquire for the possibilities...", "Blackmailing your mother...", "Playing a game of soccer", "Updating to release 50.000", "Offering your neighbours a beer (at your expense, of course)...", "Writing new bugs..." };
                    break;
            }
            // Next's upper bound is exclusive, so passing Count makes every index from 0 to Count
            // - 1 reachable.
            return lMessages[rnd.Next(0, lMessages.Count)];
        }

        /// <summary>
        /// Six digits, each from 1 to 9 since Next(0, 9) yields 0 to 8 before adding 1, e.g.
        /// "LanleLia_385127".
        /// </summary>
        public string newUsername()
        {
            string s = "";
            for (int i = 0; i <= 5; i++)
            {
                s += (rnd.Next(0, 9) + 1).ToString();
            }
            return "LanleLia_" + s;
        }

        /// <summary>
        /// Keeps the first length characters and adds "...", so the result is length + 3 long:
        /// Truncate("abcdef", 4) gives "abcd...". Shorter strings come back unchanged. A negative
        /// length makes Substring throw.
        /// </summary>
        public string Truncate(string source, int length)
        {
            if (source.Length > length)
            {
                source = source.Substring(0, length);
                source += "...";
            }
            return source;
        }

    } // class
} //namespace
