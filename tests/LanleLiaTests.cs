/*
 * Each test starts and ends with Settings reset, drives one form and checks its controls and the
 * settings it stores, reloading Settings to read what was written. Culture sets the current
 * thread's UI culture, which picks the resource strings of forms created afterwards. FunctionRules
 * checks the Functions helpers alone, without forms.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LanleLia;
using Xunit;
using Settings = LanleLia.Properties.Settings;

namespace Tests
{
	// The first-run wizard, the startup form, the main window and the settings, and the rules under them.
	public class LanleLiaTests : IDisposable
	{
		public LanleLiaTests()
		{
			Settings.Default.Reset();
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
			Settings.Default.Reset();
		}

		static void Culture(string name)
		{
			// Only the UI culture changes; CurrentCulture, used for number and date formatting, is
			// left as it is.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
		}

		[Fact]
		public void WizardRelocalizesChecksNicksAndSaves()
		{
			// A first start has no saved settings yet: Mono's settings provider names its file.
			System.IO.File.Delete((string)typeof(System.Configuration.SettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")
				.GetProperty("UserLocalFullPath", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
			// With the file gone, Reload leaves Settings at their defaults, as on a first start.
			Settings.Default.Reload();
			Culture("nl");
			var wizard = new frmFirstRun();
			wizard.Show();
			var combo = Util.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(wizard, "comboLanguage");
			// The language box starts at the UI culture, and each change of it retranslates the
			// welcome text at once, both ways.
			Assert.Equal("nl", combo.EditValue);
			Assert.Equal("Welkom bij LanleLia! Kies je taal om te beginnen.", Util.Get<Label>(wizard, "lblWelcome").Text);
			combo.EditValue = "en";
			Assert.Equal("Welcome to LanleLia! Choose your language to begin.", Util.Get<Label>(wizard, "lblWelcome").Text);
			combo.EditValue = "nl";
			Assert.Equal("Welkom bij LanleLia! Kies je taal om te beginnen.", Util.Get<Label>(wizard, "lblWelcome").Text);

			Util.Get<Button>(wizard, "btnNext").PerformClick();
			Button submit = Util.Get<Button>(wizard, "btnSubmit");
			TextBox nick = Util.Get<TextBox>(wizard, "txtNick"), alternative = Util.Get<TextBox>(wizard, "txtNickAlternative");
			Assert.True(submit.Visible);
			Assert.False(submit.Enabled);
			// A nick starting with a digit is refused, as isIRCNick("9abc") is below.
			nick.Text = "1bad";
			Assert.True(Util.Get<Label>(wizard, "lblErrorNick").Visible);
			nick.Text = "Keeper";
			alternative.Text = "Keeper";
			Assert.False(Util.Get<Label>(wizard, "lblErrorNick").Visible);
			// An alternative equal to the nick marks only the alternative field and keeps submit
			// disabled.
			Assert.True(Util.Get<Label>(wizard, "lblErrorAlternative").Visible);
			Assert.False(submit.Enabled);
			alternative.Text = "Keeper_2";
			Assert.True(submit.Enabled);

			Util.Get<Button>(wizard, "btnPrevious").PerformClick();
			// Going back hides submit; going forward again keeps the typed nicks, which submit
			// then saves.
			Assert.False(submit.Visible);
			Util.Get<Button>(wizard, "btnNext").PerformClick();
			submit.PerformClick();
			Settings.Default.Reload();
			Assert.False(Settings.Default.firstrun);
			Assert.Equal("nl", Settings.Default.locale);
			Assert.Equal("Keeper", Settings.Default.nickName);
			Assert.Equal("Keeper_2", Settings.Default.nickAlternative);
			Assert.False(wizard.Visible);
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmStartup && f.Visible);
		}

		[Fact]
		public void StartupShowsStatusInSavedLocaleThenOpensMain()
		{
			Settings.Default.locale = "fr";
			var startup = new frmStartup();
			startup.Show();
			Assert.Contains(startup.lblStatus.Text, new[] { "Installer des virus...", "Se FOOTre des arbitres", "Pratiquer des fautes..." });
			// Startup makes main and hides itself within 10 seconds, with the tray icon shown and
			// the chat not opened.
			Assert.True(Util.Pump(() => startup.main != null && startup.main.Visible, 10));
			Assert.False(startup.Visible);
			Assert.False(startup.main.ircOpen());
			Assert.True(startup.main.notifyIcon.Visible);
			Assert.NotNull(startup.main.notifyIcon.Icon);
		}

		[Fact]
		public void SettingsGenerateNickCheckToggleAndSave()
		{
			Culture("en");
			Settings.Default.locale = "en";
			var config = new frmConfig();
			config.Show();
			TextBox nick = Util.Get<TextBox>(config, "txtNick"), alternative = Util.Get<TextBox>(config, "txtAltNick");
			Button save = Util.Get<Button>(config, "btnSave");
			// A fresh config fills both boxes with LanleLia_ and six digits from 1 to 9, so no 0
			// appears.
			Assert.Matches("^LanleLia_[1-9]{6}$", nick.Text);
			Assert.Matches("^LanleLia_[1-9]{6}$", alternative.Text);
			Assert.True(save.Enabled);

			alternative.Text = nick.Text;
			Assert.False(save.Enabled);
			Assert.True(Util.Get<Label>(config, "lblErrorAlternative").Visible);
			CheckBox own = Util.Get<CheckBox>(config, "chkOwnChatProgram");
			// Using one's own chat program disables the nick boxes and drops their error, so save
			// is enabled until the box is unchecked.
			own.Checked = true;
			Assert.True(save.Enabled);
			Assert.False(nick.Enabled);
			Assert.False(Util.Get<Label>(config, "lblErrorAlternative").Visible);
			own.Checked = false;
			Assert.False(save.Enabled);

			alternative.Text = "Backup_nick";
			Util.Get<ComboBox>(config, "comboChannelList").SelectedIndex = 1;
			Util.Get<CheckBox>(config, "chkHideJoinPart").Checked = false;
			save.PerformClick();
			Settings.Default.Reload();
			Assert.Equal(nick.Text, Settings.Default.nickName);
			Assert.Equal("Backup_nick", Settings.Default.nickAlternative);
			// Index 1 of comboChannelList is stored as autoDownload 1.
			Assert.Equal(1, Settings.Default.autoDownload);
			Assert.False(Settings.Default.showJoinPart);
			Assert.Equal("en", Settings.Default.locale);
		}

		[Fact]
		public void FunctionRules()
		{
			Assert.True(Functions.isIRCNick("abc"));
			Assert.True(Functions.isIRCNick("[Bob]_`|^"));
			// Two characters are too few and 32 too many; a leading digit is refused, while [ ] _
			// ` | ^ are allowed.
			Assert.False(Functions.isIRCNick("ab"));
			Assert.False(Functions.isIRCNick("9abc"));
			Assert.False(Functions.isIRCNick(new string('a', 32)));
			Assert.True(Functions.isIRCChannel("#sportchat.example"));
			Assert.True(Functions.isIRCChannel("&ab"));
			// A channel needs # or & and more than one character after it: #a fails, &ab passes.
			Assert.False(Functions.isIRCChannel("#a"));
			Assert.False(Functions.isIRCChannel("sportchat"));
			Assert.True(Functions.IsValidEmail("fan.one@mail.example.com"));
			// An address literal in brackets passes; a domain without a dot or a space in the
			// local part fails.
			Assert.True(Functions.IsValidEmail("fan@[10.0.0.1]"));
			Assert.False(Functions.IsValidEmail("fan@example"));
			Assert.False(Functions.IsValidEmail("fan example@mail.com"));
			Assert.Equal("3.21102012", Functions.getVersion());

			var functions = new Functions();
			Assert.Matches("^LanleLia_[1-9]{6}$", functions.newUsername());
			Assert.Contains(functions.sillyStatus("fr"), new[] { "Installer des virus...", "Se FOOTre des arbitres", "Pratiquer des fautes..." });
			// Statuses are random, so 400 draws make missing a line unlikely; "de" gets an English
			// line, and no argument a Dutch one.
			Assert.Contains("Practicing dives...", Enumerable.Range(0, 400).Select(i => functions.sillyStatus("de")));
			Assert.Contains("Voetbal is oorlog", Enumerable.Range(0, 400).Select(i => functions.sillyStatus()));
		}
	}
}
