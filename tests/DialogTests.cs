/*
 * Runs the feedback, news, player search and update forms against stubs/web, which each test
 * starts on a new port over a fresh temp folder. Util.StartWeb also makes it the default proxy, so
 * the forms' HTTP requests read files written under <folder>/<host>/<path>. A shown frmMain is the
 * owner and holds the tray balloon the forms report to. Dispose kills the web process, disposes
 * every open form and resets Settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanleLia;
using Xunit;
using Settings = LanleLia.Properties.Settings;

namespace Tests
{
	// Feedback, news, the player search and the update, through the real forms and stubs/web.
	public class DialogTests : IDisposable
	{
		readonly string www = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "www" + Guid.NewGuid())).FullName;
		readonly System.Diagnostics.Process web;
		readonly frmMain main = new frmMain();

		public DialogTests()
		{
			Settings.Default.Reset();
			int port;
			web = Util.StartWeb(www, out port);
			main.Show();
		}

		public void Dispose()
		{
			web.Kill();
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
			Settings.Default.Reset();
		}

		/// <summary>Closes each message box as it opens and keeps its text.</summary>
		static List<string> AnswerMessageBoxes(out Timer timer)
		{
			var seen = new List<string>();
			// A WinForms timer, so boxes are answered only while Pump runs the message loop.
			timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// Boxes are found by the type name MessageBoxForm of Mono's WinForms, and a form's
				// Text is its caption, so seen collects titles, not messages.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					seen.Add(box.Text);
					box.Close();
				}
			};
			timer.Start();
			return seen;
		}

		[Fact]
		public void FeedbackReplyOneShowsBalloonAndAnythingElseAnErrorBox()
		{
			var feedback = new Feedback();
			feedback.Show(main);
			Button send = Util.Get<Button>(feedback, "btnFeedback");
			Assert.False(send.Enabled);
			Util.Get<TextBox>(feedback, "txtName").Text = "Fan";
			Util.Get<TextBox>(feedback, "txtMail").Text = "not-a-mail";
			Util.Get<TextBox>(feedback, "txtFeedback").Text = "More matches & more streams";
			Assert.True(Util.Pump(() => Util.Get<PictureBox>(feedback, "errorMail").Visible, 5));
			Assert.False(send.Enabled);

			Timer boxes;
			List<string> seen = AnswerMessageBoxes(out boxes);
			using (boxes)
			{
				Util.Get<TextBox>(feedback, "txtName").Text = "";
				// The handler is called directly, past the disabled button, with the name emptied;
				// stubs/web would answer such a post with 0, and one error box is expected, after
				// which the name box is enabled again.
				Util.Call(feedback, "btnFeedback_Click", send, EventArgs.Empty);
				Assert.True(Util.Pump(() => seen.Count == 1, 10));
				Assert.Equal(Strings.errorTitle, seen[0]);
				Assert.True(Util.Get<TextBox>(feedback, "txtName").Enabled);
			}

			Util.Get<TextBox>(feedback, "txtName").Text = "Fan";
			Util.Get<TextBox>(feedback, "txtMail").Text = "fan@mail.example.com";
			Assert.True(Util.Pump(() => send.Enabled, 5));
			send.PerformClick();
			// On success the form disposes itself and leaves its message in main's tray balloon.
			Assert.True(feedback.IsDisposed);
			Assert.Equal(Strings.msgFeedbackSent, main.notifyIcon.BalloonTipText);
		}

		[Fact]
		public void NewsIsGroupedByDayNewestFirst()
		{
			Directory.CreateDirectory(Path.Combine(www, "www.voetbalinfo.nl"));
			File.WriteAllText(Path.Combine(www, "www.voetbalinfo.nl", "rss_extern.php"), "<rss><channel>" +
				"<item><title>Old</title><link>http://n/1</link><pubDate>Sat, 20 Oct 2012 09:00:00 GMT</pubDate><description>a</description></item>" +
				"<item><title>Broken</title><link>http://n/2</link><pubDate>yesterday-ish</pubDate><description>b</description></item>" +
				"<item><title>Morning</title><link>http://n/3</link><pubDate>Sun, 21 Oct 2012 09:00:00 GMT</pubDate><description>c</description></item>" +
				"<item><title>Evening</title><link>http://n/4</link><pubDate>Sun, 21 Oct 2012 20:00:00 GMT</pubDate><description>d</description></item>" +
				"</channel></rss>");
			var news = new FeedVoetbalinfo();
			news.Show();
			var list = Util.Get<BrightIdeasSoftware.ObjectListView>(news, "listRss");
			Assert.True(Util.Pump(() => list.Items.Count == 4, 15));
			var shown = Enumerable.Range(0, 4).Select(i => (FeedVoetbalinfo.RssItem)list.GetModelObject(i)).ToList();
			// Newest first: Evening at 20:00 and Morning at 09:00 on 21 October, then Old on the
			// 20th, then Broken, whose unreadable date becomes 1 January 1970.
			Assert.Equal(new[] { "Evening", "Morning", "Old", "Broken" }, shown.Select(r => r.title));
			Assert.Equal(new DateTime(1970, 1, 1), shown[3].date);
			// One group per day, 21 October, 20 October and 1970, so the first two rows share one.
			Assert.Equal(3, list.Groups.Count);
			Assert.Same(list.Items[0].Group, list.Items[1].Group);
		}

		[Fact]
		public void PlayerSearchFindsAndBrowseAddsAndSaveStores()
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "player" + Guid.NewGuid())).FullName;
			string player = Path.Combine(folder, "tsplayer.exe");
			File.WriteAllText(player, "");
			try
			{
				var find = new frmFindTorrentStream();
				find.Show(main);
				Util.Get<Button>(find, "btnSearch").PerformClick();
				// The search button is enabled again when the search ends, which may take up to
				// 120 seconds.
				Assert.True(Util.Pump(() => Util.Get<Button>(find, "btnSearch").Enabled, 120));
				SearchResults found = find.fileCollection.Single(r => r.fileName == player);
				Assert.False(found.addedByUser);

				var browsed = new OpenFileDialog { FileName = Path.Combine(folder, "other", "tsplayer.exe") };
				// The FileOk handler is called with a path in a folder that is never created; the
				// entry is still appended, with addedByUser set.
				Util.Call(find, "fileBrowser_FileOk", browsed, new System.ComponentModel.CancelEventArgs());
				Assert.True(find.fileCollection.Last().addedByUser);

				var list = Util.Get<BrightIdeasSoftware.ObjectListView>(find, "listSearchResults");
				int last = find.fileCollection.Count - 1;
				list.Items[last].Checked = true;
				// Checking the last row unchecks the first, so one row is checked and one entry
				// selected.
				Assert.True(Util.Pump(() => !list.Items[0].Checked, 5));
				Assert.True(list.Items[last].Checked);
				Assert.Equal(new[] { last }, list.CheckedIndices.Cast<int>());
				Assert.Single(find.fileCollection, r => r.selected);
				Util.Get<Button>(find, "btnSave").PerformClick();
				Assert.Equal(DialogResult.OK, find.DialogResult);
				// Reload rereads the saved file, so the check proves btnSave stored tsPlayer
				// rather than only setting it in memory.
				Settings.Default.Reload();
				Assert.Equal(browsed.FileName, Settings.Default.tsPlayer);
			}
			finally { Directory.Delete(folder, true); }
		}

		[Fact]
		public void FailedUpdateDownloadSetsTheErrorBalloon()
		{
			var update = new Update();
			update.Show(main);
			// Nothing is served yet, so each download gets 404 and the form closes itself, leaving
			// the error balloon with the error icon.
			Assert.True(Util.Pump(() => update.IsDisposed, 15));
			Assert.Equal(Strings.errorUpdateMsg, main.notifyIcon.BalloonTipText);
			Assert.Equal(ToolTipIcon.Error, main.notifyIcon.BalloonTipIcon);

			// A downloaded update that cannot be started gives the same balloon and closes.
			main.notifyIcon.BalloonTipText = "";
			Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "GalsaNia"));
			// The served setup file holds text, not a program.
			File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(www, "download.example")).FullName, "setup"), "not a program");
			update = new Update();
			update.Show(main);
			Assert.True(Util.Pump(() => update.IsDisposed, 15));
			Assert.Equal(Strings.errorUpdateMsg, main.notifyIcon.BalloonTipText);
		}
	}
}
