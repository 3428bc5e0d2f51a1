/*
 * Holds the splash for 2.5 seconds, with a status line from sillyStatus for the saved locale, then
 * makes the main window.
 */
namespace LanleLia
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the logo and a status line for a moment, then opens the main window and hides itself; it stays
	/// the form that Application.Run started.
	/// </summary>
	public class frmStartup : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picLogo;
		public System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Timer timerStart;
		public frmMain main;

		public frmStartup()
		{
			InitializeComponent();
		}

		private void frmStartup_Load(object sender, System.EventArgs e)
		{
			lblStatus.Text = new Functions().sillyStatus(Properties.Settings.Default.locale);
			timerStart.Start();
		}

		private void timerStart_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes the tick run only once.
			timerStart.Stop();
			main = new frmMain();
			main.Show();
			// The form is hidden rather than closed, since closing the form that Application.Run
			// started would end the application.
			this.Hide();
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
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.timerStart = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// picLogo
			// 
			this.picLogo.BackColor = System.Drawing.Color.White;
			this.picLogo.Image = global::LanleLia.Properties.Resources.GalsaNia_logoplain;
			this.picLogo.Location = new System.Drawing.Point(0, 0);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(360, 120);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picLogo.TabStop = false;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(10, 128);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(340, 34);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerStart
			// 
			this.timerStart.Interval = 2500;
			this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
			// 
			// frmStartup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 170);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.picLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmStartup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LanleLia";
			this.Load += new System.EventHandler(this.frmStartup_Load);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
