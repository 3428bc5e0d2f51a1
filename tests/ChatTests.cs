using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LanleLia;
using Xunit;
using Settings = LanleLia.Properties.Settings;

namespace Tests
{
	/// <summary>A second chat user of the test's own, on a plain socket; it keeps every line it reads.</summary>
	sealed class RawIrc : IDisposable
	{
		readonly TcpClient tcp;
		readonly StreamWriter writer;
		/// <summary>
		/// Filled by the reader thread and read by Saw on the test thread, so both touch it only
		/// under lock (lines).
		/// </summary>
		readonly List<string> lines = new List<string>();

		public RawIrc(string nick)
		{
			tcp = new TcpClient("127.0.0.1", 6667);
			var reader = new StreamReader(tcp.GetStream());
			writer = new StreamWriter(tcp.GetStream()) { NewLine = "\r\n", AutoFlush = true };
			// The background reader answers each PING with PONG plus the rest of its line, so
			// "PING :srv" gives "PONG :srv", and it keeps every line, PINGs included; the
			// exception raised when Dispose closes the socket just ends the loop.
			new Thread(() => { try { for (string l; (l = reader.ReadLine()) != null; ) { if (l.StartsWith("PING")) Send("PONG" + l.Substring(4)); lock (lines) lines.Add(l); } } catch (IOException) { } catch (ObjectDisposedException) { } }) { IsBackground = true }.Start();
			Send("NICK " + nick);
			Send("USER raw 0 * :raw");
			Assert.True(Saw(" 001 "));
		}

		public void Send(string line) { writer.WriteLine(line); }

		/// <summary>Waits, running the message loop, until a line holds the text.</summary>
		public bool Saw(string text, int seconds = 15)
		{
			// Searches every line kept since the connection opened, so a text seen before the
			// check began also counts.
			return Util.Pump(() => { lock (lines) return lines.Any(l => l.Contains(text)); }, seconds);
		}

		public void Dispose() { try { Send("QUIT"); } catch { } tcp.Close(); }
	}

	// The chat against the local ngircd and atheme, through ChatClient as frmMain opens it.
	[Collection("chat")]
	public class ChatTests : IDisposable
	{
		const string Channel = "#sportchat.example";
		/// <summary>
		/// "Tst" is three characters, so nick.Substring(3) is the six digits and related nicks are
		/// built from them: Tst123456 gives Oth123456 and Who123456.
		/// </summary>
		readonly string nick = "Tst" + new Random().Next(100000, 999999);
		frmMain main;

		public ChatTests()
		{
			Settings.Default.Reset();
			Settings.Default.nickName = nick;
			Settings.Default.nickAlternative = nick + "_alt";
			Settings.Default.sndNotification = false;
		}

		public void Dispose()
		{
			if (main != null) { main.Close(); main.Dispose(); }
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
			Settings.Default.Reset();
		}

		ChatClient OpenChat()
		{
			main = new frmMain();
			main.Show();
			Util.Call(main, "mnuChat_Click", main, EventArgs.Empty);
			Assert.True(main.ircOpen());
			return main.irc;
		}

		static void Type(ChatChannelWindow window, string text)
		{
			window.txtInput.Text = text;
			Util.Call(window, "txtInput_KeyDown", window.txtInput, new KeyEventArgs(Keys.Enter));
		}

		[Fact]
		public void ConnectsJoinsShowsSendsAndJoinsByCommand()
		{
			using (var other = new RawIrc("Oth" + nick.Substring(3)))
			{
				ChatClient chat = OpenChat();
				// Nothing here sends a JOIN for Channel: the client joins it on its own after
				// connecting, within the default 20 seconds.
				Assert.True(Util.Pump(() => chat.channelWindows.ContainsKey(Channel)));
				Assert.Equal(nick, chat.client.Nickname);
				ChatChannelWindow window = chat.channelWindows[Channel];

				other.Send("JOIN " + Channel);
				other.Send("PRIVMSG " + Channel + " :\u000304red\u000f goal");
				Assert.True(Util.Pump(() => window.txtChat.Text.Contains("red goal")));
				Assert.Contains(window.txtChat.RtfEditedText.Cast<string>(), l => l.Contains(@"\cf4 red"));
				Assert.Contains("Oth" + nick.Substring(3), window.lstUsers.Items.Cast<string>());
				Assert.Contains(window.txtChat.Text.Split('\n'), l => l.Contains("joined " + Channel));

				// With sounds on, a line naming the nick and a private message each play a sound. The chat
				// handles them through BeginInvoke, which keeps what they throw: they are handled here again.
				Settings.Default.sndNotification = true;
				Meebey.SmartIrc4net.IrcEventArgs said = null, privately = null;
				chat.client.OnChannelMessage += (s, a) => said = a;
				chat.client.OnQueryMessage += (s, a) => privately = a;
				other.Send("PRIVMSG " + Channel + " :well played " + nick);
				other.Send("PRIVMSG " + nick + " :private hello");
				var queries = Util.Get<Dictionary<string, ChatChannelWindow>>(chat, "queryWindows");
				Assert.True(Util.Pump(() => queries.ContainsKey("Oth" + nick.Substring(3)) && queries["Oth" + nick.Substring(3)].txtChat.Text.Contains("private hello")));
				Assert.Contains("well played " + nick, window.txtChat.Text);
				Util.Call(chat, "channelMessage", said);
				Util.Call(chat, "queryMessage", privately);

				Type(window, "hello from the chat");
				Assert.True(other.Saw("PRIVMSG " + Channel + " :hello from the chat"));
				Assert.Contains("<" + nick + "> hello from the chat", window.txtChat.Text);

				Type(window, "/join transfers");
				Assert.True(Util.Pump(() => window.txtChat.Text.Contains("transfers is not a channel name")));
				Type(window, "/join #transfers");
				Assert.True(Util.Pump(() => chat.channelWindows.ContainsKey("#transfers")));
				Type(chat.channelWindows["#transfers"], "/part");
				Assert.True(Util.Pump(() => !chat.channelWindows.ContainsKey("#transfers")));

				chat.Close();
				// With a condition that is never true, Pump just runs the message loop for about a
				// second; its false result is ignored.
				Util.Pump(() => false, 1);
				// Closing the chat only hides it: the channel window stays undisposed and the
				// channel stays joined.
				Assert.False(chat.Visible);
				Assert.False(window.IsDisposed);
				Assert.True(chat.client.IsJoined(Channel));
				main.Close();
				Assert.True(other.Saw("QUIT :\"LanleLia - " + Functions.getVersion()));
			}
		}

		[Fact]
		public void NickInUseGivesTheAlternative()
		{
			using (new RawIrc(nick))
			{
				ChatClient chat = OpenChat();
				Assert.True(Util.Pump(() => chat.channelWindows.ContainsKey(Channel)));
				Assert.Equal(nick + "_alt", chat.client.Nickname);
			}
		}

		[Fact]
		public void ChannelListFillsBusiestFirstAndDoubleClickJoins()
		{
			ChatClient chat = OpenChat();
			Assert.True(Util.Pump(() => chat.channelList.status == 1));
			Assert.Equal("", chat.channelList.listChannels.OverlayText.Text);
			Util.Call(chat, "mnuChannels_Click", chat, EventArgs.Empty);
			var rows = Enumerable.Range(0, chat.channelList.listChannels.Items.Count).Select(i => (ChatChannelList)chat.channelList.listChannels.GetModelObject(i)).ToList();
			Assert.Contains(rows, r => r.name == "#transfers");
			// The users column must equal its own descending sort, so ties in any order pass: 9,
			// 4, 4, 1 passes, while 4, 9 fails.
			Assert.Equal(rows.OrderByDescending(r => r.users).Select(r => r.users), rows.Select(r => r.users));
			chat.channelList.listChannels.Items[rows.FindIndex(r => r.name == "#transfers")].Selected = true;
			Util.Call(chat.channelList, "listChannels_DoubleClick", chat.channelList, EventArgs.Empty);
			Assert.True(Util.Pump(() => chat.channelWindows.ContainsKey("#transfers")));
		}

		[Fact]
		public void RegisteredNickAsksAgainOnWrongPasswordThenIdentifies()
		{
			using (var prefilled = new ChatNickRegistered { userPassword = "right-pass" })
			{
				prefilled.Show();
				Assert.True(Util.Get<Button>(prefilled, "btnOk").Enabled);
			}
			// The raw connection takes the nick, registers it with NickServ and quits, so the
			// client later connects with a registered nick.
			using (var owner = new RawIrc(nick))
			{
				owner.Send("PRIVMSG NickServ :REGISTER right-pass " + nick + "@mail.example");
				Assert.True(owner.Saw("is now registered"));
			}
			var asked = new List<bool>();
			var answer = new System.Windows.Forms.Timer { Interval = 200 };
			answer.Tick += delegate
			{
				var dialog = Application.OpenForms.OfType<ChatNickRegistered>().FirstOrDefault(d => d.Visible);
				// && binds tighter than ||: a missing dialog is skipped, and after the first
				// answer a dialog still holding a password is skipped too, so each showing is
				// answered once.
				if (dialog == null || asked.Count > 0 && dialog.userPassword != "") return;
				// The txtPass background colour 255, 186, 186 is taken as the sign that the dialog
				// came back after a refused password.
				bool error = Util.Get<TextBox>(dialog, "txtPass").BackColor == System.Drawing.Color.FromArgb(255, 186, 186);
				asked.Add(error);
				// The first ask gets wrong-pass without saving and the error ask gets right-pass
				// with shouldSave, so the asks recorded are false, then true.
				dialog.userPassword = error ? "right-pass" : "wrong-pass";
				dialog.shouldSave = error;
				Util.Get<Button>(dialog, "btnOk").PerformClick();
			};
			answer.Start();
			try
			{
				ChatClient chat = OpenChat();
				Assert.True(Util.Pump(() => Settings.Default.nickPassword == "right-pass", 30));
				Assert.Equal(new[] { false, true }, asked);
				using (var other = new RawIrc("Who" + nick.Substring(3)))
				{
					other.Send("WHOIS " + nick);
					// The WHOIS answer must hold a 307 reply, taken here as proof that the client
					// identified to its nick.
					Assert.True(other.Saw(" 307 "));
				}
			}
			finally { answer.Dispose(); }
		}
	}
}
