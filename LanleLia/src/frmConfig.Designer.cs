namespace LanleLia
{
    partial class frmConfig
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.Chat = new System.Windows.Forms.GroupBox();
            this.lblErrorAlternative = new System.Windows.Forms.Label();
            this.chkHideJoinPart = new System.Windows.Forms.CheckBox();
            this.picChatAltError = new System.Windows.Forms.PictureBox();
            this.chkOwnChatProgram = new System.Windows.Forms.CheckBox();
            this.lblErrorNick = new System.Windows.Forms.Label();
            this.txtAltNick = new System.Windows.Forms.TextBox();
            this.picErrorNick = new System.Windows.Forms.PictureBox();
            this.txtNick = new System.Windows.Forms.TextBox();
            this.lblAltNick = new System.Windows.Forms.Label();
            this.lblNick = new System.Windows.Forms.Label();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.comboLanguage = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imgFlags = new System.Windows.Forms.ImageList(this.components);
            this.lblLanguage = new System.Windows.Forms.Label();
            this.chkUpdate = new System.Windows.Forms.CheckBox();
            this.comboDisplay = new System.Windows.Forms.ComboBox();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.comboChannelList = new System.Windows.Forms.ComboBox();
            this.lblChannels = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblPCtitle = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.picBg = new System.Windows.Forms.PictureBox();
            this.Chat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChatAltError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorNick)).BeginInit();
            this.grpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).BeginInit();
            this.SuspendLayout();
            // 
            // Chat
            // 
            resources.ApplyResources(this.Chat, "Chat");
            this.Chat.Controls.Add(this.lblErrorAlternative);
            this.Chat.Controls.Add(this.chkHideJoinPart);
            this.Chat.Controls.Add(this.picChatAltError);
            this.Chat.Controls.Add(this.chkOwnChatProgram);
            this.Chat.Controls.Add(this.lblErrorNick);
            this.Chat.Controls.Add(this.txtAltNick);
            this.Chat.Controls.Add(this.picErrorNick);
            this.Chat.Controls.Add(this.txtNick);
            this.Chat.Controls.Add(this.lblAltNick);
            this.Chat.Controls.Add(this.lblNick);
            this.Chat.Controls.Add(this.chkSound);
            this.Chat.Name = "Chat";
            this.Chat.TabStop = false;
            // 
            // lblErrorAlternative
            // 
            resources.ApplyResources(this.lblErrorAlternative, "lblErrorAlternative");
            this.lblErrorAlternative.Name = "lblErrorAlternative";
            // 
            // chkHideJoinPart
            // 
            resources.ApplyResources(this.chkHideJoinPart, "chkHideJoinPart");
            this.chkHideJoinPart.Name = "chkHideJoinPart";
            this.chkHideJoinPart.UseVisualStyleBackColor = true;
            // 
            // picChatAltError
            // 
            resources.ApplyResources(this.picChatAltError, "picChatAltError");
            this.picChatAltError.Image = global::LanleLia.Properties.Resources.error;
            this.picChatAltError.InitialImage = global::LanleLia.Properties.Resources.error;
            this.picChatAltError.Name = "picChatAltError";
            this.picChatAltError.TabStop = false;
            // 
            // chkOwnChatProgram
            // 
            resources.ApplyResources(this.chkOwnChatProgram, "chkOwnChatProgram");
            this.chkOwnChatProgram.Name = "chkOwnChatProgram";
            this.chkOwnChatProgram.UseVisualStyleBackColor = true;
            this.chkOwnChatProgram.CheckedChanged += new System.EventHandler(this.chkOwnChatProgram_CheckedChanged);
            // 
            // lblErrorNick
            // 
            resources.ApplyResources(this.lblErrorNick, "lblErrorNick");
            this.lblErrorNick.Name = "lblErrorNick";
            // 
            // txtAltNick
            // 
            resources.ApplyResources(this.txtAltNick, "txtAltNick");
            this.txtAltNick.Name = "txtAltNick";
            this.txtAltNick.TextChanged += new System.EventHandler(this.txtAltNick_TextChanged);
            // 
            // picErrorNick
            // 
            resources.ApplyResources(this.picErrorNick, "picErrorNick");
            this.picErrorNick.Image = global::LanleLia.Properties.Resources.error;
            this.picErrorNick.InitialImage = global::LanleLia.Properties.Resources.error;
            this.picErrorNick.Name = "picErrorNick";
            this.picErrorNick.TabStop = false;
            // 
            // txtNick
            // 
            resources.ApplyResources(this.txtNick, "txtNick");
            this.txtNick.Name = "txtNick";
            this.txtNick.TextChanged += new System.EventHandler(this.txtNick_TextChanged);
            // 
            // lblAltNick
            // 
            resources.ApplyResources(this.lblAltNick, "lblAltNick");
            this.lblAltNick.Name = "lblAltNick";
            // 
            // lblNick
            // 
            resources.ApplyResources(this.lblNick, "lblNick");
            this.lblNick.Name = "lblNick";
            // 
            // chkSound
            // 
            resources.ApplyResources(this.chkSound, "chkSound");
            this.chkSound.Name = "chkSound";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpGeneral
            // 
            resources.ApplyResources(this.grpGeneral, "grpGeneral");
            this.grpGeneral.Controls.Add(this.comboLanguage);
            this.grpGeneral.Controls.Add(this.lblLanguage);
            this.grpGeneral.Controls.Add(this.chkUpdate);
            this.grpGeneral.Controls.Add(this.comboDisplay);
            this.grpGeneral.Controls.Add(this.lblDisplay);
            this.grpGeneral.Controls.Add(this.comboChannelList);
            this.grpGeneral.Controls.Add(this.lblChannels);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.TabStop = false;
            // 
            // comboLanguage
            // 
            resources.ApplyResources(this.comboLanguage, "comboLanguage");
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Properties.AccessibleDescription = resources.GetString("comboLanguage.Properties.AccessibleDescription");
            this.comboLanguage.Properties.AccessibleName = resources.GetString("comboLanguage.Properties.AccessibleName");
            this.comboLanguage.Properties.AutoHeight = ((bool)(resources.GetObject("comboLanguage.Properties.AutoHeight")));
            this.comboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLanguage.Properties.Buttons"))))});
            this.comboLanguage.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("comboLanguage.Properties.GlyphAlignment")));
            this.comboLanguage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("comboLanguage.Properties.Items"), resources.GetString("comboLanguage.Properties.Items1"), ((int)(resources.GetObject("comboLanguage.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("comboLanguage.Properties.Items3"), resources.GetString("comboLanguage.Properties.Items4"), ((int)(resources.GetObject("comboLanguage.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("comboLanguage.Properties.Items6"), resources.GetString("comboLanguage.Properties.Items7"), ((int)(resources.GetObject("comboLanguage.Properties.Items8"))))});
            this.comboLanguage.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.comboLanguage.Properties.NullValuePrompt = resources.GetString("comboLanguage.Properties.NullValuePrompt");
            this.comboLanguage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboLanguage.Properties.NullValuePromptShowForEmptyValue")));
            this.comboLanguage.Properties.SmallImages = this.imgFlags;
            // 
            // imgFlags
            // 
            this.imgFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFlags.ImageStream")));
            this.imgFlags.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFlags.Images.SetKeyName(0, "Netherlands.png");
            this.imgFlags.Images.SetKeyName(1, "United States of America.png");
            this.imgFlags.Images.SetKeyName(2, "France.png");
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // chkUpdate
            // 
            resources.ApplyResources(this.chkUpdate, "chkUpdate");
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.UseVisualStyleBackColor = true;
            // 
            // comboDisplay
            // 
            resources.ApplyResources(this.comboDisplay, "comboDisplay");
            this.comboDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDisplay.FormattingEnabled = true;
            this.comboDisplay.Items.AddRange(new object[] {
            resources.GetString("comboDisplay.Items"),
            resources.GetString("comboDisplay.Items1")});
            this.comboDisplay.Name = "comboDisplay";
            // 
            // lblDisplay
            // 
            resources.ApplyResources(this.lblDisplay, "lblDisplay");
            this.lblDisplay.Name = "lblDisplay";
            // 
            // comboChannelList
            // 
            resources.ApplyResources(this.comboChannelList, "comboChannelList");
            this.comboChannelList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannelList.Items.AddRange(new object[] {
            resources.GetString("comboChannelList.Items"),
            resources.GetString("comboChannelList.Items1")});
            this.comboChannelList.Name = "comboChannelList";
            // 
            // lblChannels
            // 
            resources.ApplyResources(this.lblChannels, "lblChannels");
            this.lblChannels.Name = "lblChannels";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblPCtitle
            // 
            resources.ApplyResources(this.lblPCtitle, "lblPCtitle");
            this.lblPCtitle.BackColor = System.Drawing.Color.White;
            this.lblPCtitle.Name = "lblPCtitle";
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            this.lblSubtitle.BackColor = System.Drawing.Color.White;
            this.lblSubtitle.ForeColor = System.Drawing.Color.Gray;
            this.lblSubtitle.Name = "lblSubtitle";
            // 
            // picBg
            // 
            resources.ApplyResources(this.picBg, "picBg");
            this.picBg.BackColor = System.Drawing.Color.White;
            this.picBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBg.Name = "picBg";
            this.picBg.TabStop = false;
            // 
            // frmConfig
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblSubtitle);
            this.Controls.Add(this.lblPCtitle);
            this.Controls.Add(this.picBg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.Chat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.Chat.ResumeLayout(false);
            this.Chat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChatAltError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorNick)).EndInit();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox Chat;
        private System.Windows.Forms.TextBox txtAltNick;
        private System.Windows.Forms.TextBox txtNick;
        private System.Windows.Forms.Label lblAltNick;
        private System.Windows.Forms.Label lblNick;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.ComboBox comboChannelList;
        private System.Windows.Forms.Label lblChannels;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkOwnChatProgram;
        private System.Windows.Forms.ComboBox comboDisplay;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Label lblPCtitle;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.PictureBox picBg;
        private System.Windows.Forms.CheckBox chkUpdate;
        private System.Windows.Forms.CheckBox chkHideJoinPart;
        private System.Windows.Forms.Label lblLanguage;
        private DevExpress.XtraEditors.ImageComboBoxEdit comboLanguage;
        private System.Windows.Forms.ImageList imgFlags;
        private System.Windows.Forms.Label lblErrorAlternative;
        private System.Windows.Forms.PictureBox picChatAltError;
        private System.Windows.Forms.Label lblErrorNick;
        private System.Windows.Forms.PictureBox picErrorNick;
    }
}
