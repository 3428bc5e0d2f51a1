/*
 * Downloads an update program in the background and runs it. Load starts an asynchronous download
 * from myFunc.urlClient into update.exe under the common application data folder. The progress
 * handler drives the bar. The completion handler either starts the downloaded file and exits the
 * whole application, or reports the failure through a balloon tip on the owning main form. The
 * form must be shown with a frmMain as its Owner, because the completion handler reads that form's
 * irc and notifyIcon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace LanleLia
{
    public class Update : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar prgDownload;
        private System.Windows.Forms.Label lblDownload;
        /// <summary>
        /// Full path of the downloaded file. Load sets it, and the completion handler launches it.
        /// </summary>
        private string update;
        private Functions myFunc = new Functions();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update));
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.lblDownload = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // prgDownload
            // 
            resources.ApplyResources(this.prgDownload, "prgDownload");
            this.prgDownload.Name = "prgDownload";
            // 
            // lblDownload
            // 
            resources.ApplyResources(this.lblDownload, "lblDownload");
            this.lblDownload.Name = "lblDownload";
            // 
            // Update
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.prgDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Update";
            this.Load += new System.EventHandler(this.Update_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Update()
        {
            InitializeComponent();
        }

        private void Update_Load(object sender, EventArgs e)
        {
            update = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "GalsaNia", "update.exe");

            WebClient client = new WebClient();

            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);

            // WebClient raises its progress and completion events through the caller's
            // synchronization context, so the handlers below can touch controls directly.
            client.DownloadFileAsync(new Uri(myFunc.urlClient), update);
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            prgDownload.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Throws if Owner is not a frmMain.
            frmMain _frm = (frmMain)Owner;

            if (e.Error == null)
            {
                try { Process.Start(update);}
                catch (Exception ex) { client_DownloadFileCompleted(sender, new AsyncCompletedEventArgs(ex, false, null)); return; }

                if (_frm.irc != null)
                {
                    // The flag is set on the irc object, when one exists, before Application.Exit
                    // shuts everything down.
                    _frm.irc.forceClose = true;
                }

                Application.Exit();
            }
            else
            {
                _frm.notifyIcon.BalloonTipTitle = Strings.errorUpdateTitle;
                _frm.notifyIcon.BalloonTipText = Strings.errorUpdateMsg;
                _frm.notifyIcon.BalloonTipIcon = ToolTipIcon.Error;
                // The balloon tip stays up for 8000 ms, or 8 seconds.
                _frm.notifyIcon.ShowBalloonTip(8000);
            }

            // Only the error path really gets here, since the success path has already called
            // Application.Exit.
            Close();
        }
    }
}
