namespace SopDownloadGui
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblShutdown = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.lblInfo = new System.Windows.Forms.Label();
            this.listRequirements = new BrightIdeasSoftware.ObjectListView();
            this.olvStatus = new BrightIdeasSoftware.OLVColumn();
            this.mappedRenderer = new BrightIdeasSoftware.MappedImageRenderer();
            this.olvName = new BrightIdeasSoftware.OLVColumn();
            this.olvMessage = new BrightIdeasSoftware.OLVColumn();
            this.olvProgress = new BrightIdeasSoftware.OLVColumn();
            this.bgDownloader = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.listRequirements)).BeginInit();
            this.SuspendLayout();
            // 
            // imgIcons
            // 
            this.imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgIcons.ImageStream")));
            this.imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgIcons.Images.SetKeyName(0, "cross");
            this.imgIcons.Images.SetKeyName(1, "tick");
            this.imgIcons.Images.SetKeyName(2, "clock");
            this.imgIcons.Images.SetKeyName(3, "warning");
            // 
            // lblShutdown
            // 
            this.lblShutdown.AutoSize = true;
            this.lblShutdown.Location = new System.Drawing.Point(78, 139);
            this.lblShutdown.Name = "lblShutdown";
            this.lblShutdown.Size = new System.Drawing.Size(238, 13);
            this.lblShutdown.TabIndex = 6;
            this.lblShutdown.Text = "This window will close automatically in 5 seconds";
            this.lblShutdown.Click += new System.EventHandler(this.lblShutdown_Click);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 1000;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(9, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(345, 13);
            this.lblInfo.TabIndex = 7;
            this.lblInfo.Text = "This program verifies whether or not all necessary software is installed ...";
            // 
            // listRequirements
            // 
            this.listRequirements.AllColumns.Add(this.olvStatus);
            this.listRequirements.AllColumns.Add(this.olvName);
            this.listRequirements.AllColumns.Add(this.olvMessage);
            this.listRequirements.AllColumns.Add(this.olvProgress);
            this.listRequirements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvStatus,
            this.olvName,
            this.olvMessage,
            this.olvProgress});
            this.listRequirements.Location = new System.Drawing.Point(12, 35);
            this.listRequirements.Name = "listRequirements";
            this.listRequirements.OwnerDraw = true;
            this.listRequirements.ShowFilterMenuOnRightClick = false;
            this.listRequirements.Size = new System.Drawing.Size(370, 97);
            this.listRequirements.SmallImageList = this.imgIcons;
            this.listRequirements.TabIndex = 10;
            this.listRequirements.UseCompatibleStateImageBehavior = false;
            this.listRequirements.View = System.Windows.Forms.View.Details;
            // 
            // olvStatus
            // 
            this.olvStatus.AspectName = "status";
            this.olvStatus.Groupable = false;
            this.olvStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvStatus.IsEditable = false;
            this.olvStatus.Renderer = this.mappedRenderer;
            this.olvStatus.Sortable = false;
            this.olvStatus.Text = "";
            this.olvStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvStatus.Width = 25;
            // 
            // mappedRenderer
            // 
            this.mappedRenderer.ImageList = this.imgIcons;
            // 
            // olvName
            // 
            this.olvName.AspectName = "name";
            this.olvName.IsEditable = false;
            this.olvName.MaximumWidth = 100;
            this.olvName.MinimumWidth = 100;
            this.olvName.Sortable = false;
            this.olvName.Text = "Name";
            this.olvName.Width = 100;
            // 
            // olvMessage
            // 
            this.olvMessage.AspectName = "message";
            this.olvMessage.Hideable = false;
            this.olvMessage.IsEditable = false;
            this.olvMessage.MaximumWidth = 155;
            this.olvMessage.MinimumWidth = 155;
            this.olvMessage.Sortable = false;
            this.olvMessage.Text = "Information";
            this.olvMessage.Width = 155;
            // 
            // olvProgress
            // 
            this.olvProgress.AspectName = "progress";
            this.olvProgress.Groupable = false;
            this.olvProgress.MaximumWidth = 60;
            this.olvProgress.MinimumWidth = 60;
            this.olvProgress.Sortable = false;
            this.olvProgress.Text = "Progress";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 163);
            this.Controls.Add(this.listRequirements);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblShutdown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalsaNia 3 - Required Software Downloader";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listRequirements)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imgIcons;
        private System.Windows.Forms.Label lblShutdown;
        private System.Windows.Forms.Timer timerClose;
        private System.Windows.Forms.Label lblInfo;
        private BrightIdeasSoftware.ObjectListView listRequirements;
        private BrightIdeasSoftware.OLVColumn olvStatus;
        private BrightIdeasSoftware.OLVColumn olvName;
        private BrightIdeasSoftware.OLVColumn olvMessage;
        private BrightIdeasSoftware.OLVColumn olvProgress;
        private BrightIdeasSoftware.MappedImageRenderer mappedRenderer;
        private System.ComponentModel.BackgroundWorker bgDownloader;
    }
}
