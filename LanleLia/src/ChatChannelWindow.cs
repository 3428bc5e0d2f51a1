/*
 * Each window keeps its own nick list with a priority per nick, and redraws the list box from it
 * after every change. Typed lines go up to the owning ChatClient through send. Closing the window
 * reports back through windowClosed, so the owner can drop it from its tables.
 */
namespace LanleLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Lanmevo.UserControls.IrcTextBox;

	/// <summary>
	/// One chat window inside ChatClient: a joined channel, or the private talk with one nick.
	/// </summary>
	public class ChatChannelWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public RichIrcTextBox txtChat;
		public System.Windows.Forms.TextBox txtInput;
		public System.Windows.Forms.ListBox lstUsers;
		private System.Windows.Forms.SplitContainer splitChat;
		/// <summary>
		/// Nicks are stored without their @ or + prefix, and the priority carries that mode;
		/// lstUsers only shows a copy that showUsers rebuilds.
		/// </summary>
		private List<ircNick> users = new List<ircNick>();
		private ChatClient owner;
		public string target;

		public ChatChannelWindow(ChatClient owner, string target)
		{
			this.owner = owner;
			this.target = target;
			InitializeComponent();
			this.Text = target;
			// A private talk has no user list.
			splitChat.Panel2Collapsed = !Functions.isIRCChannel(target);
		}

		public bool isChannel
		{
			// This is derived from the collapse set in the constructor, so it holds for the
			// window's whole life.
			get { return !splitChat.Panel2Collapsed; }
		}

		public void writeLine(string line)
		{
			txtChat.IrcWriteLine(line);
		}

		public bool hasUser(string nick)
		{
			return users.Exists(u => u.sNick == nick);
		}

		/// <summary>
		/// Adds a nick as the server names it: a leading @ (operator) or + (voice) sets its priority.
		/// </summary>
		public void addUser(string name)
		{
			// For example "@bob" gives priority 0 and nick "bob", "+ann" gives 1 and "carl" gives
			// 2; TrimStart strips every leading @ or +, so "@+x" becomes "x" with priority 0.
			int priority = name.StartsWith("@") ? 0 : name.StartsWith("+") ? 1 : 2;
			string nick = name.TrimStart('@', '+');
			// Removing first keeps one entry per nick and lets a later names or join line replace
			// its priority.
			removeUser(nick);
			users.Add(new ircNick(nick, priority));
			showUsers();
		}

		public void removeUser(string nick)
		{
			if (users.RemoveAll(u => u.sNick == nick) > 0)
				showUsers();
		}

		public void renameUser(string oldNick, string newNick)
		{
			int i = users.FindIndex(u => u.sNick == oldNick);
			if (i < 0)
				return;
			users[i] = new ircNick(newNick, users[i].iPriority);
			showUsers();
		}

		private void showUsers()
		{
			lstUsers.BeginUpdate();
			lstUsers.Items.Clear();
			// Operators come first, then voiced nicks, then the rest, each group ordered by name
			// ignoring case, and each nick is shown again with its prefix.
			foreach (ircNick u in users.OrderBy(u => u.iPriority).ThenBy(u => u.sNick, StringComparer.OrdinalIgnoreCase))
				lstUsers.Items.Add((u.iPriority == 0 ? "@" : u.iPriority == 1 ? "+" : "") + u.sNick);
			lstUsers.EndUpdate();
		}

		private void txtInput_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter || txtInput.Text.Trim() == string.Empty)
				return;
			// This stops the handled Enter from reaching the text box; blank input is left in
			// place and nothing is sent.
			e.SuppressKeyPress = true;
			owner.send(this, txtInput.Text);
			txtInput.Clear();
		}

		private void txtChat_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			ircCommon.openLink(e.LinkText);
		}

		private void ChatChannelWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			owner.windowClosed(this);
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
			this.splitChat = new System.Windows.Forms.SplitContainer();
			this.txtChat = new Lanmevo.UserControls.IrcTextBox.RichIrcTextBox();
			this.lstUsers = new System.Windows.Forms.ListBox();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.splitChat.Panel1.SuspendLayout();
			this.splitChat.Panel2.SuspendLayout();
			this.splitChat.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitChat
			// 
			this.splitChat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitChat.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitChat.Name = "splitChat";
			this.splitChat.Panel1.Controls.Add(this.txtChat);
			this.splitChat.Panel2.Controls.Add(this.lstUsers);
			this.splitChat.Size = new System.Drawing.Size(600, 300);
			this.splitChat.SplitterDistance = 460;
			this.splitChat.TabIndex = 1;
			// 
			// txtChat
			// 
			this.txtChat.DetectUrls = true;
			this.txtChat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtChat.IsBottomPreferred = true;
			this.txtChat.Name = "txtChat";
			this.txtChat.ReadOnly = true;
			this.txtChat.TabIndex = 2;
			this.txtChat.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtChat_LinkClicked);
			// 
			// lstUsers
			// 
			this.lstUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstUsers.IntegralHeight = false;
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.TabIndex = 3;
			// 
			// txtInput
			// 
			this.txtInput.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtInput.Name = "txtInput";
			this.txtInput.TabIndex = 0;
			this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
			// 
			// ChatChannelWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 320);
			this.Controls.Add(this.splitChat);
			this.Controls.Add(this.txtInput);
			this.Name = "ChatChannelWindow";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChatChannelWindow_FormClosed);
			this.splitChat.Panel1.ResumeLayout(false);
			this.splitChat.Panel2.ResumeLayout(false);
			this.splitChat.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
