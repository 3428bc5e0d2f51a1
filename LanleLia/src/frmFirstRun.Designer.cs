namespace LanleLia
{
    partial class frmFirstRun
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirstRun));
            this.imgFlags = new System.Windows.Forms.ImageList(this.components);
            this.comboLanguage = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblNickName = new System.Windows.Forms.Label();
            this.lblNickAlternative = new System.Windows.Forms.Label();
            this.txtNick = new System.Windows.Forms.TextBox();
            this.txtNickAlternative = new System.Windows.Forms.TextBox();
            this.lblErrorNick = new System.Windows.Forms.Label();
            this.lblErrorAlternative = new System.Windows.Forms.Label();
            this.grpSeparator = new System.Windows.Forms.GroupBox();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.panelNickInfo = new DevExpress.XtraEditors.PanelControl();
            this.lblNickInfo = new System.Windows.Forms.Label();
            this.picInfoIcon = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picChatAltError = new System.Windows.Forms.PictureBox();
            this.picErrorNick = new System.Windows.Forms.PictureBox();
            this.picBg = new System.Windows.Forms.PictureBox();
            this.lblChat = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.comboLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNickInfo)).BeginInit();
            this.panelNickInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChatAltError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorNick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).BeginInit();
            this.SuspendLayout();
            // 
            // imgFlags
            // 
            this.imgFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFlags.ImageStream")));
            this.imgFlags.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFlags.Images.SetKeyName(0, "Netherlands.png");
            this.imgFlags.Images.SetKeyName(1, "United States of America.png");
            this.imgFlags.Images.SetKeyName(2, "France.png");
            // 
            // comboLanguage
            // 
            resources.ApplyResources(this.comboLanguage, "comboLanguage");
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLanguage.Properties.Buttons"))))});
            this.comboLanguage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("comboLanguage.Properties.Items"), resources.GetString("comboLanguage.Properties.Items1"), ((int)(resources.GetObject("comboLanguage.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("comboLanguage.Properties.Items3"), resources.GetString("comboLanguage.Properties.Items4"), ((int)(resources.GetObject("comboLanguage.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("comboLanguage.Properties.Items6"), resources.GetString("comboLanguage.Properties.Items7"), ((int)(resources.GetObject("comboLanguage.Properties.Items8"))))});
            this.comboLanguage.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.comboLanguage.Properties.SmallImages = this.imgFlags;
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.lblNext_Click);
            // 
            // lblNickName
            // 
            resources.ApplyResources(this.lblNickName, "lblNickName");
            this.lblNickName.Name = "lblNickName";
            // 
            // lblNickAlternative
            // 
            resources.ApplyResources(this.lblNickAlternative, "lblNickAlternative");
            this.lblNickAlternative.Name = "lblNickAlternative";
            // 
            // txtNick
            // 
            resources.ApplyResources(this.txtNick, "txtNick");
            this.txtNick.Name = "txtNick";
            this.txtNick.TextChanged += new System.EventHandler(this.txtNick_TextChanged);
            // 
            // txtNickAlternative
            // 
            resources.ApplyResources(this.txtNickAlternative, "txtNickAlternative");
            this.txtNickAlternative.Name = "txtNickAlternative";
            this.txtNickAlternative.TextChanged += new System.EventHandler(this.txtNickAlternative_TextChanged);
            // 
            // lblErrorNick
            // 
            resources.ApplyResources(this.lblErrorNick, "lblErrorNick");
            this.lblErrorNick.Name = "lblErrorNick";
            // 
            // lblErrorAlternative
            // 
            resources.ApplyResources(this.lblErrorAlternative, "lblErrorAlternative");
            this.lblErrorAlternative.Name = "lblErrorAlternative";
            // 
            // grpSeparator
            // 
            resources.ApplyResources(this.grpSeparator, "grpSeparator");
            this.grpSeparator.Name = "grpSeparator";
            this.grpSeparator.TabStop = false;
            // 
            // lblWelcome
            // 
            resources.ApplyResources(this.lblWelcome, "lblWelcome");
            this.lblWelcome.Name = "lblWelcome";
            // 
            // btnPrevious
            // 
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // panelNickInfo
            // 
            this.panelNickInfo.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelNickInfo.Appearance.BackColor")));
            this.panelNickInfo.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("panelNickInfo.Appearance.BorderColor")));
            this.panelNickInfo.Appearance.Options.UseBackColor = true;
            this.panelNickInfo.Appearance.Options.UseBorderColor = true;
            this.panelNickInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelNickInfo.Controls.Add(this.lblNickInfo);
            this.panelNickInfo.Controls.Add(this.picInfoIcon);
            resources.ApplyResources(this.panelNickInfo, "panelNickInfo");
            this.panelNickInfo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.panelNickInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelNickInfo.Name = "panelNickInfo";
            // 
            // lblNickInfo
            // 
            resources.ApplyResources(this.lblNickInfo, "lblNickInfo");
            this.lblNickInfo.ForeColor = System.Drawing.Color.FromArgb(0, 82, 155);
            this.lblNickInfo.Name = "lblNickInfo";
            // 
            // picInfoIcon
            // 
            this.picInfoIcon.Image = global::LanleLia.Properties.Resources.information1;
            resources.ApplyResources(this.picInfoIcon, "picInfoIcon");
            this.picInfoIcon.Name = "picInfoIcon";
            this.picInfoIcon.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.White;
            this.picLogo.Image = global::LanleLia.Properties.Resources.GalsaNia_logoplain;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // picChatAltError
            // 
            this.picChatAltError.Image = global::LanleLia.Properties.Resources.error;
            this.picChatAltError.InitialImage = global::LanleLia.Properties.Resources.error;
            resources.ApplyResources(this.picChatAltError, "picChatAltError");
            this.picChatAltError.Name = "picChatAltError";
            this.picChatAltError.TabStop = false;
            // 
            // picErrorNick
            // 
            this.picErrorNick.Image = global::LanleLia.Properties.Resources.error;
            this.picErrorNick.InitialImage = global::LanleLia.Properties.Resources.error;
            resources.ApplyResources(this.picErrorNick, "picErrorNick");
            this.picErrorNick.Name = "picErrorNick";
            this.picErrorNick.TabStop = false;
            // 
            // picBg
            // 
            this.picBg.BackColor = System.Drawing.Color.White;
            this.picBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBg, "picBg");
            this.picBg.Name = "picBg";
            this.picBg.TabStop = false;
            // 
            // lblChat
            // 
            resources.ApplyResources(this.lblChat, "lblChat");
            this.lblChat.Name = "lblChat";
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // frmFirstRun
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panelNickInfo);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.grpSeparator);
            this.Controls.Add(this.lblErrorAlternative);
            this.Controls.Add(this.picChatAltError);
            this.Controls.Add(this.lblErrorNick);
            this.Controls.Add(this.picErrorNick);
            this.Controls.Add(this.txtNickAlternative);
            this.Controls.Add(this.lblNickAlternative);
            this.Controls.Add(this.picBg);
            this.Controls.Add(this.comboLanguage);
            this.Controls.Add(this.txtNick);
            this.Controls.Add(this.lblWelcome);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblChat);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.lblNickName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirstRun";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmFirstRun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNickInfo)).EndInit();
            this.panelNickInfo.ResumeLayout(false);
            this.panelNickInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChatAltError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorNick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imgFlags;
        private DevExpress.XtraEditors.ImageComboBoxEdit comboLanguage;
        private System.Windows.Forms.PictureBox picBg;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblNickName;
        private System.Windows.Forms.Label lblNickAlternative;
        private System.Windows.Forms.TextBox txtNick;
        private System.Windows.Forms.TextBox txtNickAlternative;
        private System.Windows.Forms.PictureBox picErrorNick;
        private System.Windows.Forms.Label lblErrorNick;
        private System.Windows.Forms.PictureBox picChatAltError;
        private System.Windows.Forms.Label lblErrorAlternative;
        private System.Windows.Forms.GroupBox grpSeparator;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Button btnPrevious;
        private DevExpress.XtraEditors.PanelControl panelNickInfo;
        private System.Windows.Forms.PictureBox picInfoIcon;
        private System.Windows.Forms.Label lblChat;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label lblNickInfo;
    }
}
