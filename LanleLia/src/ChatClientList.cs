/*
 * Shows a form that lists chat channels in an ObjectListView with name, chatter count and topic
 * columns, sorted by chatter count once loaded. Double-clicking a row either brings that channel's
 * open window forward through the MDI parent, or asks the parent's client to join the channel. The
 * form itself never adds rows to the list.
 */
namespace LanleLia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class ChatClientList : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		#region Columns

		private BrightIdeasSoftware.OLVColumn olvName;

		/// <summary>
		/// This column is the default sort key set in the Load handler. It is held at exactly 60
		/// pixels wide.
		/// </summary>
		private BrightIdeasSoftware.OLVColumn olvChatters;

		private BrightIdeasSoftware.OLVColumn olvTopic		;
		#endregion

		/// <summary>
		/// Each row object needs members named name, users and topic, because the three columns
		/// read their values through these AspectName strings. The double-click handler also casts
		/// the selected row to ChatChannelList.
		/// </summary>
		public BrightIdeasSoftware.ObjectListView listChannels;

		public int status { get; set; }

        public ChatClientList()
		{
			InitializeComponent();
		}

		private void ChatClientList_Load(object sender, System.EventArgs e)
        {
            Icon = new Icon(this.Icon, this.Icon.Size);
            // Sorting by the Chatters column, descending, puts the busiest channels first.
            this.listChannels.PrimarySortColumn = this.olvChatters;
            this.listChannels.PrimarySortOrder  = System.Windows.Forms.SortOrder.Descending;
		}

		private void listChannels_DoubleClick(object sender, System.EventArgs e)
		{
			// SelectedObject is null when the double-click lands on empty space, so the null check
			// below must stay before any use of channel.
			ChatChannelList channel = (ChatChannelList)this.listChannels.SelectedObject;
			// The cast assumes this form is always shown as an MDI child of ChatClient.
			ChatClient ircClient    = (ChatClient)this.MdiParent;

			if(channel == null)
				return;

			// A channel already joined is only brought forward, so double-clicking never sends a
			// second join; this lookup assumes channelWindows holds a window for every joined
			// channel name.
			if(ircClient.client.IsJoined(channel.name))
				ircClient.activateMDIWindow(ircClient.channelWindows[channel.name]);
			else
				ircClient.client.RfcJoin(channel.name);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container holds only designer-created components, so it is disposed only on an
			// explicit Dispose and not during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.listChannels = new BrightIdeasSoftware.ObjectListView();
            this.olvName = new BrightIdeasSoftware.OLVColumn();
            this.olvChatters = new BrightIdeasSoftware.OLVColumn();
            this.olvTopic = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.listChannels)).BeginInit();
            this.SuspendLayout();
            // 
            // listChannels
            // 
            this.listChannels.AllColumns.Add(this.olvName);
            this.listChannels.AllColumns.Add(this.olvChatters);
            this.listChannels.AllColumns.Add(this.olvTopic);
            this.listChannels.AlternateRowBackColor = System.Drawing.Color.FromArgb(250, 250, 240);
            this.listChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvName,
            this.olvChatters,
            this.olvTopic});
            this.listChannels.CopySelectionOnControlC = false;
            this.listChannels.CopySelectionOnControlCUsesDragSource = false;
            this.listChannels.FullRowSelect = true;
            this.listChannels.Location = new System.Drawing.Point(0, 0);
            this.listChannels.MultiSelect = false;
            this.listChannels.Name = "listChannels";
            this.listChannels.OverlayText.Text = "Loading chat channels...";
            this.listChannels.OwnerDraw = true;
            this.listChannels.SelectAllOnControlA = false;
            this.listChannels.SelectColumnsOnRightClick = false;
            this.listChannels.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.listChannels.ShowFilterMenuOnRightClick = false;
            this.listChannels.ShowGroups = false;
            this.listChannels.Size = new System.Drawing.Size(679, 214);
            this.listChannels.UseAlternatingBackColors = true;
            this.listChannels.UseCompatibleStateImageBehavior = false;
            this.listChannels.UseTranslucentSelection = true;
            this.listChannels.View = System.Windows.Forms.View.Details;
            this.listChannels.DoubleClick += new System.EventHandler(this.listChannels_DoubleClick);
            // 
            // olvName
            // 
            this.olvName.AspectName = "name";
            this.olvName.Text = "Name";
            this.olvName.Hideable = false;
            this.olvName.IsEditable = false;
            this.olvName.MaximumWidth = 180;
            this.olvName.MinimumWidth = 180;
            this.olvName.Width = 180;
            // 
            // olvChatters
            // 
            this.olvChatters.AspectName = "users";
            this.olvChatters.Text = "Chatters";
            this.olvChatters.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvChatters.Hideable = false;
            this.olvChatters.IsEditable = false;
            this.olvChatters.MaximumWidth = 60;
            this.olvChatters.MinimumWidth = 60;
            this.olvChatters.Width = 60;
            // 
            // olvTopic
            // 
            this.olvTopic.AspectName = "topic";
            this.olvTopic.FillsFreeSpace = true;
            this.olvTopic.Text = "Topic";
            this.olvTopic.Hideable = false;
            this.olvTopic.IsEditable = false;
            this.olvTopic.Sortable = false;
            this.olvTopic.Width = 435;
            // 
            // ChatClientList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 216);
            this.Controls.Add(this.listChannels);
            this.DoubleBuffered = true;
            this.Name = "ChatClientList";
            this.Text = "Chat";
            this.Load += new System.EventHandler(this.ChatClientList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listChannels)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
