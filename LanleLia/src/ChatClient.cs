/*
 * A background thread connects and listens, and every client event is handed to the UI thread
 * through ui before it touches a window. Channel windows and private-talk windows live in two
 * tables keyed by channel or nick, ignoring case. An entry is added when its window is made and
 * removed when the channel is parted or the window closes. Channel-list replies are gathered into
 * channels and shown in channelList when the server ends the list. NickServ notices lead to an
 * identify with the saved or a typed password.
 */
namespace LanleLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using Meebey.SmartIrc4net;
	using LanleLia.Properties;

	/// <summary>
	/// The chat: an MDI window that connects to the chat server, with one child window per joined channel
	/// or private talk, and the channel list.
	/// </summary>
	public class ChatClient : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuChat;
		private System.Windows.Forms.ToolStripMenuItem mnuChannels;
		public IrcClient client;
		public Dictionary<string, ChatChannelWindow> channelWindows = new Dictionary<string, ChatChannelWindow>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<string, ChatChannelWindow> queryWindows = new Dictionary<string, ChatChannelWindow>(StringComparer.OrdinalIgnoreCase);
		public ChatClientList channelList;
		/// <summary>
		/// These are the rows of the channel list being received; they are cleared at each request
		/// and filled by 322 replies.
		/// </summary>
		private List<ChatChannelList> channels = new List<ChatChannelList>();
		public bool forceClose;
		private Functions func = new Functions();

		public ChatClient()
		{
			InitializeComponent();
		}

		private void ChatClient_Load(object sender, EventArgs e)
		{
			channelList = new ChatClientList();
			channelList.MdiParent = this;
			client = new IrcClient();
			// Handlers run on the listener thread, so each one only queues its work on the UI
			// thread.
			client.OnRegistered += delegate { ui(registered); };
			client.OnJoin += delegate(object s, JoinEventArgs a) { ui(() => joined(a)); };
			client.OnPart += delegate(object s, PartEventArgs a) { ui(() => parted(a)); };
			client.OnQuit += delegate(object s, QuitEventArgs a) { ui(() => quit(a)); };
			client.OnNames += delegate(object s, NamesEventArgs a) { ui(() => names(a)); };
			client.OnNickChange += delegate(object s, NickChangeEventArgs a) { ui(() => nickChanged(a)); };
			client.OnChannelMessage += delegate(object s, IrcEventArgs a) { ui(() => channelMessage(a)); };
			client.OnQueryMessage += delegate(object s, IrcEventArgs a) { ui(() => queryMessage(a)); };
			client.OnQueryNotice += delegate(object s, IrcEventArgs a) { ui(() => queryNotice(a)); };
			client.OnRawMessage += delegate(object s, IrcEventArgs a) { ui(() => rawMessage(a)); };
			// Connect, Login and Listen block, so they run on a background thread, which does not
			// keep the process alive on exit.
			Thread listener = new Thread(connect);
			listener.IsBackground = true;
			listener.Start();
		}

		/// <summary>
		/// Runs off the UI thread: connects, logs in with the saved nicks and listens until the connection ends.
		/// </summary>
		private void connect()
		{
			try
			{
				// The host is ircServer, while the port is taken from the ircChannel URI.
				client.Connect(func.ircServer, new Uri(func.ircChannel).Port);
				client.Login(new string[] { Settings.Default.nickName, Settings.Default.nickAlternative }, "LanleLia " + Functions.getVersion());
				client.Listen();
			}
			catch (Exception ex)
			{
				// Any exception from connecting, logging in or listening ends up in the title.
				ui(() => this.Text = "Chat - " + ex.Message);
			}
		}

		private void ui(Action action)
		{
			// BeginInvoke throws InvalidOperationException when the form has no window handle, as
			// after it is disposed; such an event is dropped.
			try { BeginInvoke(action); }
			catch (InvalidOperationException) { }
		}

		private void registered()
		{
			this.Text = "Chat - " + client.Nickname;
			// The join waits for registration, since the server takes no join before the login is
			// accepted.
			client.RfcJoin(func.ircChannelPlain);
			// 0 is "Automatically": the list is asked for once connected; 1 only when its window opens.
			if (Settings.Default.autoDownload == 0)
				requestList();
		}

		private ChatChannelWindow window(Dictionary<string, ChatChannelWindow> windows, string target)
		{
			ChatChannelWindow w;
			// The window is made on first use and shown at once; later calls return the same
			// window until its entry is removed.
			if (!windows.TryGetValue(target, out w))
			{
				w = new ChatChannelWindow(this, target);
				w.MdiParent = this;
				windows[target] = w;
				w.Show();
			}
			return w;
		}

		private void joinPartLine(ChatChannelWindow w, string line)
		{
			if (Settings.Default.showJoinPart)
				w.writeLine("\u000303* " + line);
		}

		private void joined(JoinEventArgs e)
		{
			bool me = e.Who == client.Nickname;
			// Another nick joining a channel with no window here is ignored; only our own join
			// opens a window.
			if (!me && !channelWindows.ContainsKey(e.Channel))
				return;
			ChatChannelWindow w = window(channelWindows, e.Channel);
			w.addUser(e.Who);
			joinPartLine(w, e.Who + " joined " + e.Channel);
		}

		private void parted(PartEventArgs e)
		{
			ChatChannelWindow w;
			if (!channelWindows.TryGetValue(e.Channel, out w))
				return;
			if (e.Who == client.Nickname)
			{
				// The entry is removed before Close, so windowClosed finds none and sends no
				// second part.
				channelWindows.Remove(e.Channel);
				w.Close();
				return;
			}
			w.removeUser(e.Who);
			joinPartLine(w, e.Who + " left " + e.Channel);
		}

		private void quit(QuitEventArgs e)
		{
			// A quit carries no channel, so every channel window that lists the nick drops it.
			foreach (ChatChannelWindow w in channelWindows.Values.Where(w => w.hasUser(e.Who)))
			{
				w.removeUser(e.Who);
				joinPartLine(w, e.Who + " quit (" + e.QuitMessage + ")");
			}
		}

		private void names(NamesEventArgs e)
		{
			ChatChannelWindow w;
			// Names arrive with their @ or + prefix, which addUser turns into a priority.
			if (channelWindows.TryGetValue(e.Channel, out w))
				foreach (string name in e.UserList)
					w.addUser(name);
		}

		private void nickChanged(NickChangeEventArgs e)
		{
			foreach (ChatChannelWindow w in channelWindows.Values)
				w.renameUser(e.OldNickname, e.NewNickname);
			if (e.NewNickname == client.Nickname)
				this.Text = "Chat - " + client.Nickname;
		}

		private void channelMessage(IrcEventArgs e)
		{
			ChatChannelWindow w;
			if (!channelWindows.TryGetValue(e.Data.Channel, out w))
				return;
			w.writeLine("<" + e.Data.Nick + "> " + e.Data.Message);
			// A mention of our own nick anywhere in the line, ignoring case, plays the
			// notification sound.
			if (e.Data.Message.IndexOf(client.Nickname, StringComparison.OrdinalIgnoreCase) >= 0)
				play(Resources.notification);
		}

		private void queryMessage(IrcEventArgs e)
		{
			// A message from a nick opens or reuses the private window keyed by the sender's nick.
			window(queryWindows, e.Data.Nick).writeLine("<" + e.Data.Nick + "> " + e.Data.Message);
			play(Resources.privmsg);
		}

		private void play(System.IO.Stream sound)
		{
			if (!Settings.Default.sndNotification)
				return;
			try { new System.Media.SoundPlayer(sound).Play(); }
			catch { }
		}

		/// <summary>
		/// NickServ says when the nick is registered and when a password is wrong.
		/// </summary>
		private void queryNotice(IrcEventArgs e)
		{
			if (e.Data.Nick != "NickServ")
				return;
			// A saved password is sent without asking; when none is saved, the dialog asks for
			// one.
			if (e.Data.Message.Contains("is registered"))
			{
				if (Settings.Default.nickPassword != string.Empty)
					identify(Settings.Default.nickPassword);
				else
					askPassword(false);
			}
			else if (e.Data.Message.StartsWith("Invalid password"))
				askPassword(true);
		}

		private void identify(string password)
		{
			client.RfcPrivmsg("NickServ", "IDENTIFY " + password);
		}

		private void askPassword(bool wrong)
		{
			using (ChatNickRegistered dialog = new ChatNickRegistered())
			{
				if (wrong)
					dialog.setError();
				// Cancelling switches to the alternative nick instead of identifying.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					identify(dialog.userPassword);
					// The password is stored only when shouldSave is set; otherwise it is used for
					// this identify alone.
					if (dialog.shouldSave)
					{
						Settings.Default.nickPassword = dialog.userPassword;
						Settings.Default.Save();
					}
				}
				else
					client.RfcNick(Settings.Default.nickAlternative);
			}
		}

		private void rawMessage(IrcEventArgs e)
		{
			// Only 322 and 323 replies are used. For example ":server 322 me #lan 12 :Hi" gives
			// name "#lan", users 12 and topic "Hi".
			if (e.Data.ReplyCode == ReplyCode.List)
			{
				// :server 322 nick #channel users :topic
				channels.Add(new ChatChannelList { name = e.Data.RawMessageArray[3], users = int.Parse(e.Data.RawMessageArray[4]), topic = e.Data.Message });
			}
			else if (e.Data.ReplyCode == ReplyCode.ListEnd)
				showChannels();
		}

		private void requestList()
		{
			// Clearing first stops a repeated request from listing channels twice; status 0 marks
			// loading, and showChannels sets it to 1.
			channels.Clear();
			channelList.status = 0;
			channelList.listChannels.OverlayText.Text = "Loading chat channels...";
			client.RfcList();
		}

		private void showChannels()
		{
			channelList.listChannels.SetObjects(channels);
			channelList.listChannels.OverlayText.Text = "";
			channelList.status = 1;
		}

		private void mnuChannels_Click(object sender, EventArgs e)
		{
			// A closed list window is made again, and it is filled from the kept rows if the last
			// list had finished.
			if (channelList.IsDisposed)
			{
				int status = channelList.status;
				channelList = new ChatClientList();
				channelList.MdiParent = this;
				if (status == 1)
					showChannels();
			}
			activateMDIWindow(channelList);
			// With autoDownload 1 the list is asked for each time the menu is used, but only after
			// login.
			if (Settings.Default.autoDownload == 1 && client.IsRegistered)
				requestList();
		}

		/// <summary>
		/// Sends what was typed in a window: /join and /part, or a line to its channel or nick.
		/// </summary>
		public void send(ChatChannelWindow w, string text)
		{
			if (text.StartsWith("/join "))
			{
				// Substring(6) drops "/join ", so "/join #lan " gives "#lan".
				string name = text.Substring(6).Trim();
				if (Functions.isIRCChannel(name))
					client.RfcJoin(name);
				else
					w.writeLine("\u000304" + name + " is not a channel name");
			}
			else if (text.Trim() == "/part")
			{
				if (w.isChannel)
					client.RfcPart(w.target);
			}
			else
			{
				client.RfcPrivmsg(w.target, text);
				// Our own line is written here in the same "<nick> text" form used for received
				// lines.
				w.writeLine("<" + client.Nickname + "> " + text);
			}
		}

		/// <summary>
		/// A window that is closed by hand leaves its channel.
		/// </summary>
		public void windowClosed(ChatChannelWindow w)
		{
			Dictionary<string, ChatChannelWindow> windows = w.isChannel ? channelWindows : queryWindows;
			ChatChannelWindow kept;
			// The check kept == w means the tables change only for the window still stored there;
			// a window already taken out by parted or by the closing of the chat leaves them
			// alone.
			if (windows.TryGetValue(w.target, out kept) && kept == w)
			{
				windows.Remove(w.target);
				// IsJoined keeps a part from being sent for a channel the client is no longer in.
				if (w.isChannel && client.IsJoined(w.target))
					client.RfcPart(w.target);
			}
		}

		public void activateMDIWindow(Form form)
		{
			form.Show();
			if (form.WindowState == FormWindowState.Minimized)
				form.WindowState = FormWindowState.Normal;
			form.Activate();
			form.BringToFront();
		}

		/// <summary>
		/// Closing only hides the chat; with forceClose it quits the server and closes.
		/// </summary>
		private void ChatClient_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!forceClose)
			{
				// Cancelling keeps the form and its connection alive, so the next Show from
				// frmMain reuses it.
				e.Cancel = true;
				Hide();
				return;
			}
			e.Cancel = false;
			// Emptying the table first means any channel window closed after this finds no entry
			// in windowClosed and sends no part before the quit.
			channelWindows.Clear();
			if (client != null && client.IsConnected)
			{
				// A failed quit is ignored so that Disconnect still runs.
				try { client.RfcQuit(func.ircQuit + Functions.getVersion()); }
				catch { }
				client.Disconnect();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.menuChat = new System.Windows.Forms.MenuStrip();
			this.mnuChannels = new System.Windows.Forms.ToolStripMenuItem();
			this.menuChat.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuChat
			// 
			this.menuChat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuChannels});
			this.menuChat.Location = new System.Drawing.Point(0, 0);
			this.menuChat.Name = "menuChat";
			this.menuChat.Size = new System.Drawing.Size(800, 24);
			this.menuChat.TabIndex = 0;
			// 
			// mnuChannels
			// 
			this.mnuChannels.Name = "mnuChannels";
			this.mnuChannels.Text = "Channels";
			this.mnuChannels.Click += new System.EventHandler(this.mnuChannels_Click);
			// 
			// ChatClient
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.menuChat);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuChat;
			this.Name = "ChatClient";
			this.Text = "Chat";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChatClient_FormClosing);
			this.Load += new System.EventHandler(this.ChatClient_Load);
			this.menuChat.ResumeLayout(false);
			this.menuChat.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
