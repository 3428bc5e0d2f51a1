namespace LanleLia
{
    partial class ChatNickRegistered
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatNickRegistered));
            this.checkRememberMe = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblChatInfo = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.lblInstruction = new DevExpress.XtraEditors.LabelControl();
            this.prgLoginProgress = new System.Windows.Forms.ProgressBar();
            this.picClock = new System.Windows.Forms.PictureBox();
            this.timerNickProgress = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picClock)).BeginInit();
            this.SuspendLayout();
            // 
            // checkRememberMe
            // 
            resources.ApplyResources(this.checkRememberMe, "checkRememberMe");
            this.checkRememberMe.Name = "checkRememberMe";
            this.checkRememberMe.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblChatInfo
            // 
            resources.ApplyResources(this.lblChatInfo, "lblChatInfo");
            this.lblChatInfo.Name = "lblChatInfo";
            // 
            // txtPass
            // 
            resources.ApplyResources(this.txtPass, "txtPass");
            this.txtPass.Name = "txtPass";
            this.txtPass.TextChanged += new System.EventHandler(this.txtPass_TextChanged);
            // 
            // lblInstruction
            // 
            resources.ApplyResources(this.lblInstruction, "lblInstruction");
            this.lblInstruction.AllowHtmlString = true;
            this.lblInstruction.Name = "lblInstruction";
            // 
            // prgLoginProgress
            // 
            resources.ApplyResources(this.prgLoginProgress, "prgLoginProgress");
            this.prgLoginProgress.Maximum = 30;
            this.prgLoginProgress.Name = "prgLoginProgress";
            this.prgLoginProgress.Step = 1;
            this.prgLoginProgress.Value = 30;
            // 
            // picClock
            // 
            resources.ApplyResources(this.picClock, "picClock");
            this.picClock.Image = global::LanleLia.Properties.Resources.clockframe;
            this.picClock.Name = "picClock";
            this.picClock.TabStop = false;
            // 
            // timerNickProgress
            // 
            this.timerNickProgress.Interval = 1000;
            this.timerNickProgress.Tick += new System.EventHandler(this.timerNickProgress_Tick);
            // 
            // ChatNickRegistered
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.picClock);
            this.Controls.Add(this.prgLoginProgress);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.lblChatInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.checkRememberMe);
            this.Name = "ChatNickRegistered";
            this.Activated += new System.EventHandler(this.ChatNickRegistered_Activated);
            this.Load += new System.EventHandler(this.ChatNickRegistered_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picClock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkRememberMe;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblChatInfo;
        private DevExpress.XtraEditors.LabelControl lblInstruction;
        private System.Windows.Forms.ProgressBar prgLoginProgress;
        private System.Windows.Forms.PictureBox picClock;
        private System.Windows.Forms.Timer timerNickProgress;
        public System.Windows.Forms.TextBox txtPass;
    }
}
