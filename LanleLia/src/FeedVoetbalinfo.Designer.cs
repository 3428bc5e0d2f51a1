namespace LanleLia
{
    partial class FeedVoetbalinfo
    {
        /// <summary>
        /// Vereist
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Ruim alle gebruikte resources op.
        /// </summary>
        /// <param name="disposing">True als beheerde resources moeten worden verwijderd; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vereist voor Windows Form Designer
        /// <summary>
        /// Deze methode mag niet worden gewijzigd met de code-editor. De inhoud ervan kan wel worden gewijzigd met de
        /// Windows Form Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedVoetbalinfo));
            this.listRss = new BrightIdeasSoftware.ObjectListView();
            this.olvDate = new BrightIdeasSoftware.OLVColumn();
            this.olvTitle = new BrightIdeasSoftware.OLVColumn();
            this.toolDescription = new DevExpress.Utils.ToolTipController(this.components);
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.lblPCtitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.logoVoetbalInfo = new System.Windows.Forms.PictureBox();
            this.picBg = new System.Windows.Forms.PictureBox();
            this.bgDownload = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.listRss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoVoetbalInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).BeginInit();
            this.SuspendLayout();
            // 
            // listRss
            // 
            resources.ApplyResources(this.listRss, "listRss");
            this.listRss.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listRss.AllColumns.Add(this.olvDate);
            this.listRss.AllColumns.Add(this.olvTitle);
            this.toolDescription.SetAllowHtmlText(this.listRss, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("listRss.AllowHtmlText"))));
            this.listRss.AlternateRowBackColor = System.Drawing.Color.FromArgb(250, 250, 240);
            this.listRss.BackColor = System.Drawing.SystemColors.Window;
            this.listRss.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDate,
            this.olvTitle});
            this.listRss.CopySelectionOnControlC = false;
            this.listRss.CopySelectionOnControlCUsesDragSource = false;
            this.listRss.Cursor = System.Windows.Forms.Cursors.Default;
            this.listRss.FullRowSelect = true;
            this.listRss.HideSelection = false;
            this.listRss.MultiSelect = false;
            this.listRss.Name = "listRss";
            this.listRss.OverlayText.Text = resources.GetString("resource.Text");
            this.listRss.SelectAllOnControlA = false;
            this.listRss.SelectColumnsOnRightClick = false;
            this.listRss.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.listRss.ShowFilterMenuOnRightClick = false;
            this.listRss.ShowImagesOnSubItems = true;
            this.toolDescription.SetTitle(this.listRss, resources.GetString("listRss.Title"));
            this.toolDescription.SetToolTip(this.listRss, resources.GetString("listRss.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.listRss, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("listRss.ToolTipIconType"))));
            this.listRss.UseAlternatingBackColors = true;
            this.listRss.UseCompatibleStateImageBehavior = false;
            this.listRss.UseHyperlinks = true;
            this.listRss.UseTranslucentSelection = true;
            this.listRss.View = System.Windows.Forms.View.Details;
            this.listRss.HyperlinkClicked += new System.EventHandler<BrightIdeasSoftware.HyperlinkClickedEventArgs>(this.listRss_HyperlinkClicked);
            this.listRss.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listRss_ItemMouseHover);
            // 
            // olvDate
            // 
            this.olvDate.AspectName = "time";
            resources.ApplyResources(this.olvDate, "olvDate");
            this.olvDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDate.Hideable = false;
            this.olvDate.IsEditable = false;
            this.olvDate.MaximumWidth = 50;
            this.olvDate.MinimumWidth = 50;
            // 
            // olvTitle
            // 
            this.olvTitle.AspectName = "title";
            this.olvTitle.FillsFreeSpace = true;
            resources.ApplyResources(this.olvTitle, "olvTitle");
            this.olvTitle.Hideable = false;
            this.olvTitle.Hyperlink = true;
            this.olvTitle.IsEditable = false;
            this.olvTitle.MaximumWidth = 540;
            this.olvTitle.MinimumWidth = 540;
            this.olvTitle.Sortable = false;
            this.olvTitle.WordWrap = true;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.toolDescription.SetAllowHtmlText(this.lblInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblInfo.AllowHtmlText"))));
            this.lblInfo.Name = "lblInfo";
            this.toolDescription.SetTitle(this.lblInfo, resources.GetString("lblInfo.Title"));
            this.toolDescription.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.lblInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblInfo.ToolTipIconType"))));
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            this.toolDescription.SetAllowHtmlText(this.lblSubtitle, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblSubtitle.AllowHtmlText"))));
            this.lblSubtitle.BackColor = System.Drawing.Color.White;
            this.lblSubtitle.ForeColor = System.Drawing.Color.Gray;
            this.lblSubtitle.Name = "lblSubtitle";
            this.toolDescription.SetTitle(this.lblSubtitle, resources.GetString("lblSubtitle.Title"));
            this.toolDescription.SetToolTip(this.lblSubtitle, resources.GetString("lblSubtitle.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.lblSubtitle, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblSubtitle.ToolTipIconType"))));
            // 
            // lblPCtitle
            // 
            resources.ApplyResources(this.lblPCtitle, "lblPCtitle");
            this.toolDescription.SetAllowHtmlText(this.lblPCtitle, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblPCtitle.AllowHtmlText"))));
            this.lblPCtitle.BackColor = System.Drawing.Color.White;
            this.lblPCtitle.Name = "lblPCtitle";
            this.toolDescription.SetTitle(this.lblPCtitle, resources.GetString("lblPCtitle.Title"));
            this.toolDescription.SetToolTip(this.lblPCtitle, resources.GetString("lblPCtitle.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.lblPCtitle, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblPCtitle.ToolTipIconType"))));
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.toolDescription.SetAllowHtmlText(this.btnClose, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnClose.AllowHtmlText"))));
            this.btnClose.Name = "btnClose";
            this.toolDescription.SetTitle(this.btnClose, resources.GetString("btnClose.Title"));
            this.toolDescription.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.btnClose, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnClose.ToolTipIconType"))));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // logoVoetbalInfo
            // 
            resources.ApplyResources(this.logoVoetbalInfo, "logoVoetbalInfo");
            this.toolDescription.SetAllowHtmlText(this.logoVoetbalInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("logoVoetbalInfo.AllowHtmlText"))));
            this.logoVoetbalInfo.Image = global::LanleLia.Properties.Resources.sitelogo_new;
            this.logoVoetbalInfo.Name = "logoVoetbalInfo";
            this.logoVoetbalInfo.TabStop = false;
            this.toolDescription.SetTitle(this.logoVoetbalInfo, resources.GetString("logoVoetbalInfo.Title"));
            this.toolDescription.SetToolTip(this.logoVoetbalInfo, resources.GetString("logoVoetbalInfo.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.logoVoetbalInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("logoVoetbalInfo.ToolTipIconType"))));
            // 
            // picBg
            // 
            resources.ApplyResources(this.picBg, "picBg");
            this.toolDescription.SetAllowHtmlText(this.picBg, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("picBg.AllowHtmlText"))));
            this.picBg.BackColor = System.Drawing.Color.White;
            this.picBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBg.Name = "picBg";
            this.picBg.TabStop = false;
            this.toolDescription.SetTitle(this.picBg, resources.GetString("picBg.Title"));
            this.toolDescription.SetToolTip(this.picBg, resources.GetString("picBg.ToolTip"));
            this.toolDescription.SetToolTipIconType(this.picBg, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("picBg.ToolTipIconType"))));
            // 
            // bgDownload
            // 
            this.bgDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgDownload_DoWork);
            // 
            // FeedVoetbalinfo
            // 
            resources.ApplyResources(this, "$this");
            this.toolDescription.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSubtitle);
            this.Controls.Add(this.lblPCtitle);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.logoVoetbalInfo);
            this.Controls.Add(this.picBg);
            this.Controls.Add(this.listRss);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeedVoetbalinfo";
            this.toolDescription.SetTitle(this, resources.GetString("$this.Title"));
            this.toolDescription.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolDescription.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.Load += new System.EventHandler(this.FeedVoetbalinfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listRss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoVoetbalInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private BrightIdeasSoftware.ObjectListView listRss;
        private System.Windows.Forms.PictureBox picBg;
        private BrightIdeasSoftware.OLVColumn olvDate;
        private BrightIdeasSoftware.OLVColumn olvTitle;
        private System.Windows.Forms.PictureBox logoVoetbalInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.Label lblPCtitle;
        private System.ComponentModel.BackgroundWorker bgDownload;
        public DevExpress.Utils.ToolTipController toolDescription;
        private System.Windows.Forms.Button btnClose;




    }
}
