/*
 * Downloads a news feed, turns each entry into an RssItem and shows the items in an ObjectListView
 * grouped by day. The Load handler installs the grouping delegates, sets a loading message and
 * starts the background worker. The worker's DoWork calls readRss, which fetches and parses the
 * XML off the UI thread and hands the finished list to the control through Invoke. Hovering over a
 * row shows its summary in a DevExpress super tooltip, and clicking the title link opens it
 * through the shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Xml;
using System.Xml.Linq;
using System.Web;


namespace LanleLia
{
    public partial class FeedVoetbalinfo : Form
    {
        /// <summary>
        /// Model object for one list row; the designer binds the date column to time and the title
        /// column to title.
        /// </summary>
        public class RssItem
        {
            public RssItem()
            {
            }

            public RssItem(string RSStitle, string uri, DateTime datetime, string contents)
            {
                this.title = RSStitle;
                this.url = uri;
                this.date = datetime;
                // Precomputed so the date column shows only the clock time, e.g. 14:05; the day
                // itself appears in the group header.
                this.time = this.date.ToString("HH:mm");
                this.description = contents;
            }

            public string title { get; set; }
            public string url { get; set; }
            public DateTime date { get; set; }
            public string time { get; set; }
            public string description { get; set; }

        }

        // All RSS items that we find
        List<RssItem> feedItems = new List<RssItem>();
        /// <summary>
        /// Supplies the urlRef prefix that listRss_HyperlinkClicked puts before the encoded link.
        /// </summary>
        Functions mFunc = new Functions();

        public FeedVoetbalinfo()
        {
            InitializeComponent();
        }

        private void readRss()
        {
            // Load the RSS file from the RSS URL
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XDocument document;
            // DTDs are ignored and the resolver is null, so no external DTD or entity is fetched
            // while the feed is read.
            using (XmlReader reader = XmlReader.Create("http://www.voetbalinfo.nl/rss_extern.php", settings))
            {
                document = XDocument.Load(reader);
            }

            // Parse the results
            // First, order by pubDate
            // Then store results into a collection
            var result = from feed in document.Descendants("item").OrderBy(
                             (feed) => feed.Element("pubDate").Value)
                         select new
                         {
                             // The query is deferred: pubDate ordering and element lookup only run
                             // when the foreach below enumerates it. Ordering compares raw pubDate
                             // text, not parsed dates.
                             Title = feed.Element("title"),
                             Url = feed.Element("link"),
                             Date = feed.Element("pubDate"),
                             Description = feed.Element("description")
                         };

            // The list belongs to the UI thread, so it is changed through Invoke.
            this.Invoke((MethodInvoker)delegate
            {
                // Newest first; set through Invoke because this method runs on the worker thread.
                this.listRss.PrimarySortColumn = this.olvDate;
                this.listRss.PrimarySortOrder = SortOrder.Descending;
            });

            DateTime parsedDate;

            foreach (var feed in result)
            {
                try
                {
                    parsedDate = DateTime.Parse(feed.Date.Value);
                }
                catch
                {
                    // An unparsable pubDate falls back to midnight, 1 January 1970, so the item
                    // lands in that day's group and shows 00:00.
                    parsedDate = new DateTime(1970, 1, 1, 00, 00, 00);
                }
                feedItems.Add(new RssItem(feed.Title.Value, feed.Url.Value, parsedDate, feed.Description.Value));
            }

            this.Invoke((MethodInvoker)delegate
            {
                // EmptyListMsg is switched from the loading text so an empty feed shows the
                // no-news message instead.
                this.listRss.SetObjects(feedItems);
                this.listRss.EmptyListMsg = Strings.errorNoNews;
            });

        }

        private void FeedVoetbalinfo_Load(object sender, EventArgs e)
        {
            this.olvDate.GroupKeyGetter = delegate(object rowObject)
            {
                RssItem feed = (RssItem) rowObject;
                // Drops the time of day, so all items from one calendar day share a single group
                // key.
                return new DateTime(feed.date.Year, feed.date.Month, feed.date.Day);
            };

            this.olvDate.GroupKeyToTitleConverter = delegate(object groupKey)
            {
                string s = ((DateTime) groupKey).ToString("dddd d MMMM");
                // Capitalises the culture's day name, e.g. "maandag" becomes "Maandag".
                s = Char.ToUpper(s[0]) + s.Substring(1);
                return s;
            };

            this.listRss.EmptyListMsg = Strings.msgNewsLoading;

            // The worker calls readRss; the form stays responsive while the feed downloads.
            bgDownload.RunWorkerAsync();

        }


        private void listRss_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Skips the tooltip when another window is active.
            if (Form.ActiveForm == this)
            {
                RssItem rssItem = ((RssItem)this.listRss.GetModelObject(e.Item.Index));

                // Hover over the item; create a tooltip to show the news' summary
                ToolTipControllerShowEventArgs toolSettings = new ToolTipControllerShowEventArgs();

                SuperToolTip t = new SuperToolTip();
                SuperToolTipSetupArgs superTooltipSettings = new SuperToolTipSetupArgs();
                superTooltipSettings.Title.Text = rssItem.title;
                // Feed descriptions are rendered as HTML in the tooltip body.
                superTooltipSettings.Contents.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                superTooltipSettings.Contents.Text = rssItem.description;
                superTooltipSettings.Footer.Text = Strings.tooltipOpenNewsBrowser;
                superTooltipSettings.Footer.Image = global::LanleLia.Properties.Resources.document_globe;
                superTooltipSettings.ShowFooterSeparator = true;

                toolSettings.Rounded = true;
                toolSettings.RoundRadius = 7;

                t.Setup(superTooltipSettings);

                toolSettings.SuperTip = t;
                toolSettings.ToolTipType = ToolTipType.SuperTip;
                // Keeps the tooltip open for 15000 ms, i.e. 15 seconds.
                this.toolDescription.AutoPopDelay = 15000;
                this.toolDescription.ShowHint(toolSettings);

            }
        }

        private void listRss_HyperlinkClicked(object sender, BrightIdeasSoftware.HyperlinkClickedEventArgs e)
        {

            // Launch browser
            RssItem rssItem = ((RssItem)this.listRss.GetModelObject(e.Item.Index));

            try
            {
                // The link is URL-encoded and appended to urlRef; any failure to start the process
                // is silently ignored.
                Process.Start(mFunc.urlRef + HttpUtility.UrlEncode(rssItem.url));
            }
            catch { }

            // Marks the click handled so the list does not also act on the hyperlink itself.
            e.Handled = true;
        }

        private void bgDownload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker thread; readRss changes listRss through Invoke.
            readRss();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
