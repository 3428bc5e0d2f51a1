using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BrightIdeasSoftware;
namespace SopDownloadGui
{
	public partial class Main : Form
	{
        functions func = new functions();
        private List<Software> _requirements = new List<Software>();
        private Queue<Software> _downloads = new Queue<Software>();
        private Software _currentDownload;

        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // I don't know why, but here it is required to focus the current control
            this.Focus();

            // Hide the shutdown label
            lblShutdown.Visible = false;

            // Add software requirements
            _requirements.Add(new Software { name = "SopCast", minimalVersion = new Version("3.5.0"), downloadUri = "http://downloads.example/sopcast-setup", localFilename = "sopcast.exe" });
            _requirements.Add(new Software { name = "Torrent Stream", minimalVersion = new Version("1.0.6"), downloadUri = "http://downloads.example/torrentstream-setup", localFilename = "TorrentStream.exe" });

            // Prepare the progress bar of the individual downloads
            olvProgress.Renderer = new BarRenderer(0, 100);

            // Push all software requirements to the list view
            listRequirements.SetObjects(_requirements);

            // Retrieve the installed software
            var installedSoftware = func.GetInstalledsoftware();

            // Determine the icon for the status column
            olvStatus.Renderer = new MappedImageRenderer(
                SoftwareStatus.Downloading, this.imgIcons.Images["clock"],
                SoftwareStatus.Checking,    this.imgIcons.Images["clock"],
                SoftwareStatus.Installed,   this.imgIcons.Images["tick"],
                SoftwareStatus.Outdated,    this.imgIcons.Images["warning"],
                SoftwareStatus.Missing,     this.imgIcons.Images["cross"],
                SoftwareStatus.ErrorInstall,this.imgIcons.Images["cross"],
                SoftwareStatus.ErrorDownload,    this.imgIcons.Images["cross"]
            );

            // Cycle through all software requirements, and verify whether they are up to date
            foreach (var req in _requirements)
            {
                // Software is current being checked ...
                req.status = SoftwareStatus.Checking;
                listRequirements.BuildList();

                var found = false;
                foreach (var software in installedSoftware)
                {
                    // Verify based on the software name ...
                    if (func.findMultiple(req.name, software.Key))
                    {
                        // This software is found, when its DisplayVersion converts to a Version ...
                        Version installedVersion;
                        if (Version.TryParse(software.Value, out installedVersion))
                        {
                            found = true;

                            // Compare the installed version with the minimal version ...
                            if (installedVersion.CompareTo(req.minimalVersion) == -1)
                            {
                                // Version outdated ...
                                req.status = SoftwareStatus.Outdated;
                            }
                            else
                            {
                                // Version up to date ...
                                req.status = SoftwareStatus.Installed;
                                req.progress = 100;
                            }
                        }
                    }
                }

                // Software is not found, thus missing
                if (!found)
                {
                    req.status = SoftwareStatus.Missing;
                }

                // Requirement is outdated or not found, thus download
                if (req.status == SoftwareStatus.Outdated || req.status == SoftwareStatus.Missing)
                { 
                    _downloads.Enqueue(req); 
                }

                // Refresh the list view
                listRequirements.BuildList();
            }

            // Start all downloads
            startDownloads();
        }

        /// <summary>
        /// This method starts all the downloads ...
        /// </summary>
        private void startDownloads()
        {
            // Refresh the list view
            listRequirements.BuildList();

            // If there are any downloads left
            if (_downloads.Any())
            {
                // Determine the current download ...
                _currentDownload = _downloads.Dequeue();

                // Set the status to downloading ...
                _currentDownload.status = SoftwareStatus.Downloading;

                // Prepare the WebClient and start the download ...
                var client = new System.Net.WebClient();
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), _currentDownload.localFilename);
                client.DownloadFileAsync(new Uri(_currentDownload.downloadUri), path);

                // Add two event handlers to the WebClient ...
                client.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(this.client_DownloadProgressChanged);
                client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.client_DownloadFileCompleted);
            }
            else
            {
                // No more downloads, all done! Close this window ...
                foreach (var req in _requirements)
                {
                    if (req.status == SoftwareStatus.ErrorInstall
                        || req.status == SoftwareStatus.ErrorDownload
                        || req.status == SoftwareStatus.Missing)
                    {
                        func.countdown = 15;
                    }
                }

                timerClose.Enabled = true;
            }
        }

        /// <summary>
        /// This method is called when a file is downloaded ...
        /// </summary>
        private void client_DownloadFileCompleted(Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Refresh the list view
            listRequirements.BuildList();

            // Switch to the next download
            var proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), _currentDownload.localFilename);
            try
            {
                // A failed or cancelled download leaves no installer to run ...
                if (e.Error != null || e.Cancelled)
                    throw new InvalidOperationException("Download failed", e.Error);

                // Run the installation ...
                proc.Start();

                // Wait for the installation to finish ...
                proc.WaitForExit();

                // Verify whether or not the installation was a success ...
                if (proc.ExitCode != 0)
                {
                    // Something went wrong!
                    _currentDownload.status = SoftwareStatus.ErrorInstall;
                }
                else
                {
                    // Installation was a success!
                    _currentDownload.status = SoftwareStatus.Installed;
                }
            }
            catch (Exception)
            {
                _currentDownload.status = SoftwareStatus.ErrorDownload;
            }

            // Release the installer's process and this download's WebClient ...
            proc.Dispose();
            ((System.Net.WebClient)sender).Dispose();

            // Try starting the downloads again...
            startDownloads();
        }

        /// <summary>
        /// This method is called for every chunk of data that has been downloaded
        /// </summary>
        private void client_DownloadProgressChanged(Object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            _currentDownload.progress = e.ProgressPercentage;

            // Verify whether the List hasn't been disposed yet
            if (!listRequirements.IsDisposed && !listRequirements.Disposing)
            {
                listRequirements.BuildList();
            }
        }

        /// <summary>
        /// Timer for closing the application ...
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Show the shutdown label
            lblShutdown.Visible = true;

            // Recalculate the countdown
            func.countdown -= 1;

            // Close the application
            if (func.countdown == 0)
            {
                // And bye bye!
                Application.Exit();
            }
            else
            {
                lblShutdown.Text = string.Format("This window will close automatically in {0} {1}...", func.countdown, ((func.countdown == 1) ? "second" : "seconds"));
            }
        }

        private void lblShutdown_Click(object sender, EventArgs e)
        {
        }
	}
}
