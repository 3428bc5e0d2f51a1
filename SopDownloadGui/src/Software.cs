/*
 * Holds one required program's name, minimum version, download source, temp file name, status and
 * progress, and turns the status into display text. The main form sets status and progress as it
 * checks, downloads and installs each program, and the list reads message and progress for its
 * columns.
 */
namespace SopDownloadGui
{
    using System;

    class Software
    {
        public string name { get; set; }
        public Version minimalVersion { get; set; }
        public string downloadUri { get; set; }
        /// <summary>
        /// A new instance starts as Checking, because Checking is the enum's first member.
        /// </summary>
        public SoftwareStatus status { get; set; }
        /// <summary>
        /// This is a percentage; the list draws it with a 0 to 100 bar.
        /// </summary>
        public int progress { get; set; }
        public string localFilename { get; set; }

        public string message { 
            // The text is rebuilt from status on every read, so setting status and rebuilding the
            // list is enough to update it.
            get
            {
                var message = string.Empty;
                switch (this.status)
                {
                    case SoftwareStatus.Checking:
                        message = "Checking...";
                        break;
                    case SoftwareStatus.Installed:
                        message = "Installed and up to date";
                        break;
                    case SoftwareStatus.Outdated:
                        message = "Requires update";
                        break;
                    case SoftwareStatus.Missing:
                        message = "Requires download";
                        break;
                    case SoftwareStatus.Downloading:
                        message = "Downloading...";
                        break;
                    case SoftwareStatus.ErrorDownload:
                        message = "Error while downloading";
                        break;
                    case SoftwareStatus.ErrorInstall:
                        message = "Error during installation";
                        break;
                }
                return message;
            } 
        }
    }

    enum SoftwareStatus
    {
        Checking,
        Installed,
        Outdated,
        Missing,
        Downloading,
        ErrorDownload,
        ErrorInstall
    }
}
