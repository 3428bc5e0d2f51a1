/*
 * Edits the application's user settings: frmConfig_Load copies the stored values into the
 * controls, and btnSave_Click writes them back to Properties.Settings.Default and saves them. Each
 * edit in a nick box calls validateNicks, which enables Save only when both nicks are present,
 * pass Functions.isIRCNick and differ. Checking the own-chat-program box disables the chat
 * controls and skips that check. A changed language is saved before the user is asked to restart;
 * on yes, the owning frmMain closes its open chat window and the application restarts.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanleLia.Properties;

namespace LanleLia
{
    public partial class frmConfig : Form
    {
        public frmConfig()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            /*
             * User settings
             **/
            Properties.Settings.Default.preferOwnChat = chkOwnChatProgram.Checked;
            // A blank or whitespace-only nick leaves the stored value unchanged instead of
            // clearing it. A nick with surrounding spaces is stored as typed, without trimming.
            if (txtNick.Text.Trim() != String.Empty) Properties.Settings.Default.nickName = txtNick.Text;
            if (txtAltNick.Text.Trim() != String.Empty) Properties.Settings.Default.nickAlternative = txtAltNick.Text;
            // Combo choices are stored as indices, so -1 is stored if nothing is selected, and
            // frmConfig_Load applies the index back unchanged.
            Properties.Settings.Default.autoDownload = comboChannelList.SelectedIndex;
            Properties.Settings.Default.sndNotification = chkSound.Checked;
            Properties.Settings.Default.scheduleSize = comboDisplay.SelectedIndex;
            Properties.Settings.Default.autoCheckUpdate = chkUpdate.Checked;
            Properties.Settings.Default.showJoinPart = chkHideJoinPart.Checked;
            bool newLocale = false;
            /*
             * Language
             */
            if (comboLanguage.EditValue.ToString() != Properties.Settings.Default.locale)
            {
                // EditValue is the value part of the chosen image-combo item, and comparing its
                // string with the stored locale decides whether a restart is offered.
                Properties.Settings.Default.locale = comboLanguage.EditValue.ToString();
                newLocale = true;
            }
            // Saving before the prompt means Application.Restart starts with the new locale, and a
            // declined restart still keeps it for the next start.
            Properties.Settings.Default.Save();
            if (newLocale)
            {
                // The owner is cast to frmMain so its chat window can be closed before restarting.
                // This only happens when the language changed.
                frmMain frmMyForm = (frmMain)this.Owner;
                DialogResult result = MessageBox.Show(string.Format("{0}\n{1}", 
                    Strings.msgLanguageRequiresRestart, 
                    Strings.msgRestartNow),
                    Strings.msgRestartTitle, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question); 
                if (result == DialogResult.Yes)
                {
                    // The chat window is closed only if ircOpen reports it open, so a restart
                    // without a chat window goes straight to Application.Restart.
                    if (frmMyForm.ircOpen())
                    {
                        frmMyForm.irc.forceClose = true;
                        frmMyForm.irc.Close();
                    }
                    Application.Restart();
                }
            }
            
            // This line is also reached when the restart is declined. The saved language then
            // takes effect the next time the program starts.
            this.Close();
        }

        private void frmConfig_Load(object sender, EventArgs e)
        {
            // This runs first so that, in own-chat mode, its CheckedChanged handler disables the
            // nick boxes before their text is filled below.
            chkOwnChatProgram.Checked = Properties.Settings.Default.preferOwnChat;
            comboDisplay.SelectedIndex = Properties.Settings.Default.scheduleSize;
            comboChannelList.SelectedIndex = Settings.Default.autoDownload;
            chkSound.Checked = Settings.Default.sndNotification;
            chkUpdate.Checked = Settings.Default.autoCheckUpdate;
            chkHideJoinPart.Checked = Settings.Default.showJoinPart;


            Functions myFunc = new Functions();
            // "LanleLia_?" marks a nick that was never chosen; a generated one replaces it. For
            // the main nick it is kept only in memory unless the alternative is also generated and
            // triggers the Save below.
            if (Settings.Default.nickName == "LanleLia_?")
            {
                txtNick.Text = myFunc.newUsername();
                Settings.Default.nickName = txtNick.Text;
            }
            else
            {
                txtNick.Text = Settings.Default.nickName;
            }

            if (Settings.Default.nickAlternative == "LanleLia_?")
            {
                txtAltNick.Text = myFunc.newUsername();
                Settings.Default.nickAlternative = txtAltNick.Text;
                Settings.Default.Save();
            }
            else
            {
                txtAltNick.Text = Settings.Default.nickAlternative;
            }
        }
        /// <summary>
        /// Runs on every edit of either nick box, and when own-chat mode is switched off. Both
        /// boxes are rechecked each time because changing the main nick can create or clear a clash
        /// with the alternative. Error icons and labels show only for text that fails; an empty box
        /// disables Save without showing an error. Example: nick "abc" and alternative "abc" both
        /// pass isIRCNick, but the equality test flags the alternative and Save is disabled.
        /// </summary>
        public void validateNicks()
        {
            // In own-chat mode the nicks are not checked, also when the load handler fills them.
            if (chkOwnChatProgram.Checked) return;
            bool shouldDisable = false;
            if (txtNick.Text != String.Empty)
            {
                if (!Functions.isIRCNick(txtNick.Text))
                {
                    shouldDisable = true;
                    picErrorNick.Visible = lblErrorNick.Visible = true;
                }
                else
                {
                    picErrorNick.Visible = lblErrorNick.Visible = false;
                }
            }
            else
            {
                shouldDisable = true;
                picErrorNick.Visible = lblErrorNick.Visible = false;
            }
            if (txtAltNick.Text != String.Empty)
            {
                // The == test is exact and case-sensitive, so "Abc" and "abc" count as different
                // nicks.
                if ((!Functions.isIRCNick(txtAltNick.Text)) || txtNick.Text == txtAltNick.Text)
                {
                    shouldDisable = true;
                    picChatAltError.Visible = lblErrorAlternative.Visible = true;
                }
                else
                {
                    picChatAltError.Visible = lblErrorAlternative.Visible = false;
                }
            }
            else
            {
                shouldDisable = true;
                picChatAltError.Visible = lblErrorAlternative.Visible = false;
            }

            btnSave.Enabled = !shouldDisable;
        }

        private void chkOwnChatProgram_CheckedChanged(object sender, EventArgs e)
        {
            bool shouldEnable = !chkOwnChatProgram.Checked;
            txtNick.Enabled = shouldEnable;
            txtAltNick.Enabled = shouldEnable;
            chkSound.Enabled = shouldEnable;
            chkHideJoinPart.Enabled = shouldEnable;
            // Entering own-chat mode hides all nick errors and forces Save on, because
            // validateNicks returns early in this mode and would leave Save as it was.
            if (!shouldEnable)
            {
                picErrorNick.Visible = lblErrorNick.Visible = false;
                picChatAltError.Visible = lblErrorAlternative.Visible = false;
                btnSave.Enabled = true; 
            }
            else
            {
                // Leaving own-chat mode re-runs validation so that Save reflects the current nicks
                // again.
                validateNicks();
            }
        }

        private void txtNick_TextChanged(object sender, EventArgs e)
        {
            validateNicks();
        }

        private void txtAltNick_TextChanged(object sender, EventArgs e)
        {
            validateNicks();
        }

    }
}
