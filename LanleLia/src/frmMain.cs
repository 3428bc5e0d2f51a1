/*
 * The chat opens either in the system handler for the chat URI or in one ChatClient that is kept
 * and reused. Each other dialog opens from its own menu item. Closing this window closes the chat
 * for real and ends the application.
 */
namespace LanleLia
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// The main window: tray icon, the chat, and a menu that opens each dialog.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.NotifyIcon notifyIcon;
		public ChatClient irc;
		private Functions func = new Functions();
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStripMenuItem mnuChat;
		private System.Windows.Forms.ToolStripMenuItem mnuNews;
		private System.Windows.Forms.ToolStripMenuItem mnuSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuFeedback;
		private System.Windows.Forms.ToolStripMenuItem mnuFindPlayer;
		private System.Windows.Forms.ToolStripMenuItem mnuUpdate;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.PictureBox picLogo;

		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True while the chat window exists and has not been disposed.
		/// </summary>
		public bool ircOpen()
		{
			// ChatClient only hides on an ordinary close, so a disposed one has to be made again.
			return irc != null && !irc.IsDisposed;
		}

		private void mnuChat_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.preferOwnChat)
			{
				// A failed launch is ignored, and no built-in chat opens in its place.
				try { Process.Start(func.ircChannel); }
				catch { }
				return;
			}
			if (!ircOpen())
				irc = new ChatClient();
			irc.Show();
			irc.Activate();
		}

		private void mnuNews_Click(object sender, EventArgs e)
		{
			new FeedVoetbalinfo().Show();
		}

		private void mnuSettings_Click(object sender, EventArgs e)
		{
			new frmConfig().Show(this);
		}

		private void mnuFeedback_Click(object sender, EventArgs e)
		{
			// Feedback and the player search are modal; news, settings and update open beside this
			// window.
			new Feedback().ShowDialog(this);
		}

		private void mnuFindPlayer_Click(object sender, EventArgs e)
		{
			new frmFindTorrentStream().ShowDialog(this);
		}

		private void mnuUpdate_Click(object sender, EventArgs e)
		{
			new Update().Show(this);
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (ircOpen())
			{
				// forceClose makes ChatClient quit the server and close instead of hiding.
				irc.forceClose = true;
				irc.Close();
			}
			notifyIcon.Visible = false;
			// Exit is needed because the hidden startup form, not this one, holds the message
			// loop.
			Application.Exit();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.mnuChat = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNews = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFeedback = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFindPlayer = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.picLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.menuMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.Icon = this.Icon;
			this.notifyIcon.Text = "LanleLia";
			this.notifyIcon.Visible = true;
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuChat,
			this.mnuNews,
			this.mnuSettings,
			this.mnuFeedback,
			this.mnuFindPlayer,
			this.mnuUpdate,
			this.mnuExit});
			this.menuMain.Location = new System.Drawing.Point(0, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.Size = new System.Drawing.Size(560, 24);
			this.menuMain.TabIndex = 0;
			// 
			// mnuChat
			// 
			this.mnuChat.Name = "mnuChat";
			this.mnuChat.Text = "Chat";
			this.mnuChat.Click += new System.EventHandler(this.mnuChat_Click);
			// 
			// mnuNews
			// 
			this.mnuNews.Name = "mnuNews";
			this.mnuNews.Text = "News";
			this.mnuNews.Click += new System.EventHandler(this.mnuNews_Click);
			// 
			// mnuSettings
			// 
			this.mnuSettings.Name = "mnuSettings";
			this.mnuSettings.Text = "Settings";
			this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
			// 
			// mnuFeedback
			// 
			this.mnuFeedback.Name = "mnuFeedback";
			this.mnuFeedback.Text = "Feedback";
			this.mnuFeedback.Click += new System.EventHandler(this.mnuFeedback_Click);
			// 
			// mnuFindPlayer
			// 
			this.mnuFindPlayer.Name = "mnuFindPlayer";
			this.mnuFindPlayer.Text = "Find Torrent Stream player";
			this.mnuFindPlayer.Click += new System.EventHandler(this.mnuFindPlayer_Click);
			// 
			// mnuUpdate
			// 
			this.mnuUpdate.Name = "mnuUpdate";
			this.mnuUpdate.Text = "Update";
			this.mnuUpdate.Click += new System.EventHandler(this.mnuUpdate_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// picLogo
			// 
			this.picLogo.BackColor = System.Drawing.Color.White;
			this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picLogo.Image = global::LanleLia.Properties.Resources.GalsaNia_logoplain;
			this.picLogo.Name = "picLogo";
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picLogo.TabStop = false;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 300);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.menuMain);
			this.MainMenuStrip = this.menuMain;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LanleLia";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
