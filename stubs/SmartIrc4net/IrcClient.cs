// Stand-in for SmartIrc4net (namespace Meebey.SmartIrc4net): an IRC client over TcpClient with only the
// members that LanleLia's chat calls. Written for those callers; not the library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Meebey.SmartIrc4net
{
	public enum ReplyCode { Null = 0, List = 322, ListEnd = 323 }

	public class IrcMessageData
	{
		public string RawMessage { get; internal set; }
		public string Nick { get; internal set; }
		public string Command { get; internal set; }
		public ReplyCode ReplyCode { get; internal set; }
		public string[] RawMessageArray { get; internal set; }
		public string[] Parameters { get; internal set; }
		public string Channel { get; internal set; }
		public string Message { get; internal set; }

		/// <summary>Parses one line: [:prefix] command params [:trailing].</summary>
		public static IrcMessageData Parse(string line)
		{
			IrcMessageData data = new IrcMessageData { RawMessage = line, RawMessageArray = line.Split(' ') };
			string rest = line;
			if (rest.StartsWith(":"))
			{
				int space = rest.IndexOf(' ');
				string prefix = space < 0 ? rest.Substring(1) : rest.Substring(1, space - 1);
				rest = space < 0 ? "" : rest.Substring(space + 1);
				int bang = prefix.IndexOf('!');
				data.Nick = bang >= 0 ? prefix.Substring(0, bang) : prefix;
			}
			List<string> parameters = new List<string>();
			int colon = rest.IndexOf(" :");
			string trailing = null;
			if (colon >= 0) { trailing = rest.Substring(colon + 2); rest = rest.Substring(0, colon); }
			parameters.AddRange(rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			data.Command = parameters.Count > 0 ? parameters[0].ToUpperInvariant() : "";
			if (parameters.Count > 0) parameters.RemoveAt(0);
			if (trailing != null) parameters.Add(trailing);
			data.Parameters = parameters.ToArray();
			int code;
			if (int.TryParse(data.Command, out code)) data.ReplyCode = (ReplyCode)code;
			data.Message = trailing;
			return data;
		}
	}

	public class IrcEventArgs : EventArgs
	{
		public IrcEventArgs(IrcMessageData data) { Data = data; }
		public IrcMessageData Data { get; private set; }
	}

	public class JoinEventArgs : IrcEventArgs
	{
		public JoinEventArgs(IrcMessageData data, string channel, string who) : base(data) { Channel = channel; Who = who; }
		public string Channel { get; private set; }
		public string Who { get; private set; }
	}

	public class PartEventArgs : JoinEventArgs
	{
		public PartEventArgs(IrcMessageData data, string channel, string who, string message) : base(data, channel, who) { PartMessage = message; }
		public string PartMessage { get; private set; }
	}

	public class QuitEventArgs : IrcEventArgs
	{
		public QuitEventArgs(IrcMessageData data, string who, string message) : base(data) { Who = who; QuitMessage = message; }
		public string Who { get; private set; }
		public string QuitMessage { get; private set; }
	}

	public class NickChangeEventArgs : IrcEventArgs
	{
		public NickChangeEventArgs(IrcMessageData data, string oldNick, string newNick) : base(data) { OldNickname = oldNick; NewNickname = newNick; }
		public string OldNickname { get; private set; }
		public string NewNickname { get; private set; }
	}

	public class NamesEventArgs : IrcEventArgs
	{
		public NamesEventArgs(IrcMessageData data, string channel, string[] users) : base(data) { Channel = channel; UserList = users; }
		public string Channel { get; private set; }
		public string[] UserList { get; private set; }
	}

	public delegate void IrcEventHandler(object sender, IrcEventArgs e);
	public delegate void JoinEventHandler(object sender, JoinEventArgs e);
	public delegate void PartEventHandler(object sender, PartEventArgs e);
	public delegate void QuitEventHandler(object sender, QuitEventArgs e);
	public delegate void NickChangeEventHandler(object sender, NickChangeEventArgs e);
	public delegate void NamesEventHandler(object sender, NamesEventArgs e);

	public class IrcClient
	{
		private TcpClient tcp;
		private StreamReader reader;
		private StreamWriter writer;
		private string[] nicknames = new string[0];
		private int nickIndex;
		private readonly List<string> joined = new List<string>();
		private readonly object sendLock = new object();

		public IrcClient() { Encoding = Encoding.UTF8; }

		public Encoding Encoding { get; set; }
		public string Nickname { get; private set; }
		public bool IsConnected { get { return tcp != null && tcp.Connected; } }
		public bool IsRegistered { get; private set; }

		public event EventHandler OnRegistered;
		public event IrcEventHandler OnRawMessage;
		public event IrcEventHandler OnChannelMessage;
		public event IrcEventHandler OnQueryMessage;
		public event IrcEventHandler OnQueryNotice;
		public event JoinEventHandler OnJoin;
		public event PartEventHandler OnPart;
		public event QuitEventHandler OnQuit;
		public event NickChangeEventHandler OnNickChange;
		public event NamesEventHandler OnNames;

		public void Connect(string address, int port)
		{
			tcp = new TcpClient(address, port);
			NetworkStream stream = tcp.GetStream();
			reader = new StreamReader(stream, Encoding);
			// Outgoing lines are always UTF-8 without a byte order mark and Encoding only applies
			// to reading, whereas SmartIrc4net uses it in both directions.
			writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
		}

		/// <summary>Registers with the first nick of the list; the next ones are tried while the server says a nick is in use.</summary>
		public void Login(string[] nicklist, string realname)
		{
			nicknames = nicklist;
			nickIndex = 0;
			Nickname = nicklist[0];
			WriteLine("NICK " + Nickname);
			WriteLine("USER " + Nickname.ToLowerInvariant() + " 0 * :" + realname);
		}

		public void WriteLine(string line)
		{
			lock (sendLock)
				writer.WriteLine(line);
		}

		public void RfcJoin(string channel) { WriteLine("JOIN " + channel); }
		public void RfcPart(string channel) { WriteLine("PART " + channel); }
		public void RfcList() { WriteLine("LIST"); }
		public void RfcNick(string nick) { WriteLine("NICK " + nick); }
		public void RfcPrivmsg(string destination, string message) { WriteLine("PRIVMSG " + destination + " :" + message); }
		public void RfcQuit(string message) { WriteLine("QUIT :" + message); }

		public bool IsJoined(string channel)
		{
			lock (joined)
				return joined.Exists(c => string.Equals(c, channel, StringComparison.OrdinalIgnoreCase));
		}

		public void Disconnect()
		{
			if (tcp != null) tcp.Close();
		}

		/// <summary>Reads and dispatches lines until the connection closes.</summary>
		public void Listen()
		{
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
					Handle(IrcMessageData.Parse(line));
			}
			catch (IOException) { }
			catch (ObjectDisposedException) { }
			lock (joined) joined.Clear();
		}

		private bool IsMe(string nick) { return string.Equals(nick, Nickname, StringComparison.OrdinalIgnoreCase); }

		private static bool IsChannel(string target) { return target.StartsWith("#") || target.StartsWith("&"); }

		private void Handle(IrcMessageData data)
		{
			string[] p = data.Parameters;
			switch (data.Command)
			{
				case "PING":
					WriteLine("PONG :" + (p.Length > 0 ? p[0] : ""));
					break;
				case "001":
					Nickname = p[0];
					IsRegistered = true;
					if (OnRegistered != null) OnRegistered(this, EventArgs.Empty);
					break;
				case "433":
					if (!IsRegistered)
					{
						nickIndex++;
						Nickname = nickIndex < nicknames.Length ? nicknames[nickIndex] : Nickname + "_";
						WriteLine("NICK " + Nickname);
					}
					break;
				case "PRIVMSG":
				case "NOTICE":
					data.Channel = IsChannel(p[0]) ? p[0] : null;
					bool notice = data.Command == "NOTICE";
					// A NOTICE sent to a channel raises no event here, and CTCP ACTION lines
					// arrive as plain channel or query messages, whereas SmartIrc4net raises
					// OnChannelNotice and its action events for them.
					IrcEventHandler handler = data.Channel != null ? (notice ? null : OnChannelMessage) : (notice ? OnQueryNotice : OnQueryMessage);
					if (handler != null) handler(this, new IrcEventArgs(data));
					break;
				case "JOIN":
					data.Channel = p[0];
					if (IsMe(data.Nick)) lock (joined) joined.Add(p[0]);
					if (OnJoin != null) OnJoin(this, new JoinEventArgs(data, p[0], data.Nick));
					break;
				case "PART":
					data.Channel = p[0];
					if (IsMe(data.Nick)) lock (joined) joined.RemoveAll(c => string.Equals(c, p[0], StringComparison.OrdinalIgnoreCase));
					if (OnPart != null) OnPart(this, new PartEventArgs(data, p[0], data.Nick, p.Length > 1 ? p[1] : ""));
					break;
				case "QUIT":
					if (OnQuit != null) OnQuit(this, new QuitEventArgs(data, data.Nick, p.Length > 0 ? p[0] : ""));
					break;
				case "NICK":
					if (IsMe(data.Nick)) Nickname = p[0];
					if (OnNickChange != null) OnNickChange(this, new NickChangeEventArgs(data, data.Nick, p[0]));
					break;
				case "353":
					data.Channel = p[2];
					if (OnNames != null) OnNames(this, new NamesEventArgs(data, p[2], p[3].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
					break;
			}
			if (OnRawMessage != null) OnRawMessage(this, new IrcEventArgs(data));
		}
	}
}
