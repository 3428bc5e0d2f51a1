/*
 * Supplies the setup window with its helpers: a scan of installed programs, a word-by-word name
 * match, and the countdown that the close timer reads. GetInstalledsoftware gathers DisplayName
 * and DisplayVersion pairs from the registry's Uninstall keys. Main then tests each requirement's
 * name against every collected DisplayName with findMultiple. When all downloads are finished,
 * Main's close timer counts countdown down and exits at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace SopDownloadGui
{
    class functions
    {
        public string destination = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sopcast-installer.exe");  // Get temp path and filename for download file.
        /// <summary>
        /// The close timer subtracts one before testing for zero, so 6 shows five counts and exits
        /// on the sixth tick; any failed or missing requirement raises it to 15 first.
        /// </summary>
        public int countdown = 6;


        /// <summary>
        /// See if a haystack string contains a needle string.
        /// </summary>
        /// <param name="needle">
        /// The software name.
        /// </param>
        /// <param name="haystack">
        /// The list of installed software.
        /// </param>
        /// <returns>
        /// True, when needle has match in haystack.
        /// </returns>
        public bool findMultiple(string needle, string haystack)
        {
            // Starts true and only ever turns false, so every word must be found; an empty needle
            // splits into one empty word, which Contains always accepts.
            var found = true;

            // Words may appear in any order and the match is case-sensitive, so "Torrent Stream"
            // matches "Torrent Stream 1.0.6" but not "torrent stream".
            foreach (var search in needle.Split(' '))  //Explode needle into array.
            {
                if (!haystack.Contains(search))
                {
                    found = false;
                }
            }

            return found;
        }


        /// <summary>
        /// Return a list of installed software.
        /// </summary>
        /// <returns>
        /// The dictionary with installed software.
        /// </returns>
        public Dictionary<string, string> GetInstalledsoftware()
        {
            // Values may be null when an entry has no DisplayVersion; Main's Version.TryParse
            // rejects those.
            var softwareList = new Dictionary<string, string>();

            // Any exception ends the scan early and returns the entries collected so far.
            try
            {
                // search in: LocalMachine
                var keyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                var subkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);

                // A missing Uninstall key leaves subkey null, which becomes an empty loop instead
                // of an exception.
                foreach (var subkeyName in subkey?.GetSubKeyNames() ?? new string[0])
                {
                    var key = subkey.OpenSubKey(subkeyName);
                    var displayName = key.GetValue("DisplayName") as string;

                    // Unnamed entries are skipped, and the first key to list a name wins:
                    // LocalMachine over CurrentUser over Wow6432Node.
                    if (displayName != null && !softwareList.ContainsKey(displayName))
                    {
                        var version = key.GetValue("DisplayVersion") as string;
                        softwareList.Add(displayName, version);
                    }
                    key.Close();
                }
                subkey?.Close();

                //search in: CurrentUser
                keyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                subkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName);

                foreach (var subkeyName in subkey?.GetSubKeyNames() ?? new string[0])
                {
                    var key = subkey.OpenSubKey(subkeyName);
                    var displayName = key.GetValue("DisplayName") as string;

                    if (displayName != null && !softwareList.ContainsKey(displayName))
                    {
                        var version = key.GetValue("DisplayVersion") as string;
                        softwareList.Add(displayName, version);
                    }
                    key.Close();
                }
                subkey?.Close();

                //search in: LocalMachine_32 on 64-bit Windows
                keyName = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                subkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);

                foreach (var subkeyName in subkey?.GetSubKeyNames() ?? new string[0])
                {
                    var key = subkey.OpenSubKey(subkeyName);
                    var displayName = key.GetValue("DisplayName") as string;

                    if (displayName != null && !softwareList.ContainsKey(displayName))
                    {
                        var version = key.GetValue("DisplayVersion") as string;
                        softwareList.Add(displayName, version);
                    }
                    key.Close();
                }
                subkey?.Close();

                return softwareList;
            }
            catch
            {
                return softwareList;
            }
        }
    }
}
