/*
 * Prompts for a password in a dialog that cancels itself after about thirty seconds. A one-second
 * timer started on load counts the progress bar down from 30, and once the count passes zero it
 * clicks the Cancel button, which returns DialogResult.Cancel. OK is enabled only while the box
 * holds non-blank text, and callers read the password and the remember-me choice through the
 * public properties.
 */
using System;
using System.Windows.Forms;

namespace LanleLia
{
    public partial class ChatNickRegistered : Form
    {
        private string uPassword;
        /// <summary>
        /// Seconds left, starting at the progress bar's designer Maximum and Value of 30, so the
        /// first tick shows 29.
        /// </summary>
        private int progress = 30;
        public ChatNickRegistered()
        {
            InitializeComponent();
        }

        private void ChatNickRegistered_Load(object sender, EventArgs e)
        {
            timerNickProgress.Start();
            btnOk.Enabled = txtPass.Text.Trim() != string.Empty;
        }

        private void timerNickProgress_Tick(object sender, EventArgs e)
        {
            progress--;
            // Ticks take the bar from 29 down to 0. The tick that makes the count -1 stops the
            // timer and cancels, about 31 seconds after load.
            if (progress >= 0)
            {
                prgLoginProgress.Value = progress;
            }
            else
            {
                timerNickProgress.Enabled = false;
                this.CancelButton.PerformClick();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ChatNickRegistered_Activated(object sender, EventArgs e)
        {
            txtPass.Focus();
        }

        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            if (txtPass.Text.Trim() != string.Empty) {
                btnOk.Enabled = true;
            } else {
                btnOk.Enabled = false;
            }
        }
        public string userPassword
        {
            get {
                // The getter re-reads the text box on every call, so the field holds only the last
                // value returned or set.
                uPassword = txtPass.Text;
                return uPassword;
            }
            set {
                uPassword = value;
                txtPass.Text = uPassword;
            }
        }
        public void setError()
        {
            txtPass.ForeColor = System.Drawing.Color.FromArgb(216, 0, 12);
            txtPass.BackColor = System.Drawing.Color.FromArgb(255, 186, 186);
        }
        public bool shouldSave
        {
            get {
                return checkRememberMe.Checked; 
            }
            set {
                checkRememberMe.Checked = value;
            }
        }
        

    }
}
