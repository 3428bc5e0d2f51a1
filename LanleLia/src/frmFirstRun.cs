/*
 * Runs a two-page first-run wizard: page 0 picks the language, and page 1 takes a nick and an
 * alternative nick. Next and Previous change the step field and then call wizardScreen to show the
 * matching controls. Picking a language relocalizes every control at once. Each edit of either
 * nick reruns validateNicks, which decides whether Submit is enabled. Submit saves the language,
 * both nicks and the cleared firstrun flag, then hides this form and opens the startup form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using LanleLia;

namespace LanleLia
{
    public partial class frmFirstRun : Form
    {
        /// <summary>
        /// 0 shows the language page and 1 the nick page; wizardScreen treats any other value as
        /// page 0.
        /// </summary>
        public int step;

        public frmFirstRun()
        {
            InitializeComponent();
        }

        private void frmFirstRun_Load(object sender, EventArgs e)
        {
            step = 0;
            wizardScreen();
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            step = step + 1;
            wizardScreen();
        }

        private void wizardScreen()
        {
            
            switch (step)
	        {
                case 1:
                    // Saved nicks with the generated LanleLia_ prefix are not prefilled, leaving
                    // the box empty for the user to choose.
                    if (!Properties.Settings.Default.nickName.StartsWith("LanleLia_"))
                    {
                        txtNick.Text = Properties.Settings.Default.nickName;
                    }
                    if (!Properties.Settings.Default.nickAlternative.StartsWith("LanleLia_"))
                    {
                        txtNickAlternative.Text = Properties.Settings.Default.nickAlternative;
                    }
                    lblLanguage.Visible = comboLanguage.Visible = lblWelcome.Visible = btnNext.Visible = false;
                    lblNickAlternative.Visible = lblNickName.Visible = txtNick.Visible = txtNickAlternative.Visible = lblChat.Visible = btnSubmit.Visible = true;
                    btnPrevious.Enabled = true;
                    panelNickInfo.Show(); 
                    btnSubmit.Enabled = false;
                    validateNicks();
                    break;
                case 0:
                default:
                    btnPrevious.Enabled = false;
                    btnNext.Enabled = true;
                    lblLanguage.Visible = comboLanguage.Visible = lblWelcome.Visible = btnNext.Visible = true;
                    // Error markers are hidden here too, because validateNicks may have shown them
                    // while page 1 was open.
                    lblNickAlternative.Visible = lblNickName.Visible = txtNick.Visible = lblChat.Visible = txtNickAlternative.Visible = btnSubmit.Visible = picErrorNick.Visible = lblErrorNick.Visible = picChatAltError.Visible = lblErrorAlternative.Visible = false;
                    panelNickInfo.Hide();
                    break;
            }
        }


        /// <summary>
        /// Applies the culture to the thread, then reloads every control's localized resources from
        /// this form's resource file, so the text switches language while the form stays open.
        /// </summary>
        private void localize(CultureInfo culture)
        {
            // Set the UI culture
            Thread.CurrentThread.CurrentUICulture = culture;
            ApplyControlResources(new System.ComponentModel.ComponentResourceManager(this.GetType()), this);
        }
        /// <summary>
        /// Walks the control tree depth-first, including the controls nested in panelNickInfo. The
        /// form itself is keyed "$this", as in InitializeComponent, and every other control by its
        /// Name.
        /// </summary>
        private static void ApplyControlResources(ComponentResourceManager resourceManager, Control control)
        {
            if (control is Form)
            {
                resourceManager.ApplyResources(control, "$this");
            }
            else
            {
                resourceManager.ApplyResources(control, control.Name);
            }
            if (control.HasChildren)
            {
                foreach (Control subControl in control.Controls)
                {
                    ApplyControlResources(resourceManager, subControl);
                }
            }
        }

        /// <summary>
        /// Submit is enabled only when neither nick has an error.
        /// </summary>
        public void validateNicks()
        {
            bool shouldDisable = false;
            if (txtNick.Text != string.Empty)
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
                // A blank nick disables Submit but shows no error, so an empty box is not flagged
                // as invalid.
                shouldDisable = true;
                picErrorNick.Visible = lblErrorNick.Visible = false;
            }

            if (txtNickAlternative.Text != string.Empty)
            {
                // The alternative also fails when it equals the main nick. The comparison is
                // case-sensitive, so "Bob" and "bob" count as different.
                if (!Functions.isIRCNick(txtNickAlternative.Text) || (txtNick.Text == txtNickAlternative.Text))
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
  
            // With nick "abc" and alternative "abd" both checks pass and Submit is enabled; making
            // both "abc" disables it.
            btnSubmit.Enabled = !shouldDisable;
        }

        private void txtNickAlternative_TextChanged(object sender, EventArgs e)
        {
            validateNicks();
        }

        /// <summary>
        /// On page 0 this button is disabled, so it cannot push step below 0.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            step = step - 1;
            wizardScreen();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // EditValue is assumed to hold a culture name such as "nl"; it is also used to build a
            // CultureInfo below.
            // Assigned even when unchanged: a setting never assigned is saved empty.
            Properties.Settings.Default.locale = comboLanguage.EditValue.ToString();
            Properties.Settings.Default.nickName = txtNick.Text;
            Properties.Settings.Default.nickAlternative = txtNickAlternative.Text;
            // Clearing firstrun makes Program open frmStartup directly on the next launch.
            Properties.Settings.Default.firstrun = false;
            Properties.Settings.Default.Save();
            // The thread culture is set before frmStartup is created, so its resources load in the
            // chosen language.
            CultureInfo culture = new CultureInfo(comboLanguage.EditValue.ToString());
            Thread.CurrentThread.CurrentUICulture = culture;
            localize(culture);
            // The form is hidden rather than closed because it was passed to Application.Run.
            // Closing it would end the message loop, and the startup form with it.
            this.Hide();
            frmStartup startup = new frmStartup();
            startup.Show();
        }

        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relocalizes live each time the selection changes, before anything is saved.
            localize(new CultureInfo(comboLanguage.EditValue.ToString()));
        }

        private void txtNick_TextChanged(object sender, EventArgs e)
        {
            validateNicks();
        }

  
    }
}
