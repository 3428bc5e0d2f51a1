/*
 * Each test writes fake uninstall entries with a DisplayName and DisplayVersion into the machine
 * registry, shows SopDownloadGui.Main and reads the status column of its requirements list, one
 * row per program. Clean runs before and after, removing the test keys under both uninstall paths
 * and installers left in the temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	// The check, the downloads and installs, and the countdown, through the real Main form.
	public class SopDownloadGuiTests
	{
		const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
		const string Uninstall32 = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

		static void Installed(string key, string name, string version, string under = Uninstall)
		{
			RegistryKey entry = Registry.LocalMachine.CreateSubKey(under + @"\" + key);
			entry.SetValue("DisplayName", name);
			entry.SetValue("DisplayVersion", version);
		}

		static string[] Messages(SopDownloadGui.Main form)
		{
			ListView list = Util.Get<ListView>(form, "listRequirements");
			// The third column holds each requirement's status text.
			return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
		}

		static void Clean()
		{
			Registry.LocalMachine.CreateSubKey(Uninstall);
			foreach (string under in new[] { Uninstall, Uninstall32 })
				foreach (string name in new[] { "testsop", "testsop2", "testts" })
					Registry.LocalMachine.DeleteSubKeyTree(under + @"\" + name, false);
			foreach (string file in new[] { "sopcast.exe", "TorrentStream.exe" })
				File.Delete(Path.Combine(Path.GetTempPath(), file));
		}

		[Fact]
		public void OutdatedAndMissingAreDownloadedAndInstalled()
		{
			Clean();
			// SopCast 3.2 is too old and Torrent Stream has no entry, so one row needs an update
			// and the other a download.
			Installed("testsop", "SopCast 3.2", "3.2.0");
			string www = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sopweb" + Guid.NewGuid())).FullName;
			Directory.CreateDirectory(Path.Combine(www, "downloads.example"));
			// Only the SopCast installer is served, copied from the installer stub; the other
			// download gets 404 and ends in an error while SopCast installs.
			File.Copy(Util.Installer, Path.Combine(www, "downloads.example", "sopcast-setup"));
			int port;
			using (var web = Util.StartWeb(www, out port))
			using (var form = new SopDownloadGui.Main())
			{
				try
				{
					form.Show();
					Assert.Equal(new[] { "Requires update", "Requires download" }, Messages(form));
					Timer close = Util.Get<Timer>(form, "timerClose");
					Assert.True(Util.Pump(() => close.Enabled, 60));
					Util.Pump(() => false, 0);
					Assert.Equal(new[] { "Installed and up to date", "Error while downloading" }, Messages(form));
					Label shutdown = Util.Get<Label>(form, "lblShutdown");
					Assert.True(Util.Pump(() => shutdown.Visible, 5));
					// With one failure the countdown reads 14 seconds, against 5 when nothing had
					// to be done.
					Assert.Equal("This window will close automatically in 14 seconds...", shutdown.Text);
				}
				finally { web.Kill(); Clean(); }
			}
		}

		[Fact]
		public void NothingIsDownloadedWhenAllAreCurrent()
		{
			Clean();
			Installed("testsop", "SopCast", "3.5.0");
			// A version that is no Version counts as none; the user's registry has no Uninstall key.
			Installed("testsop2", "SopCast Beta", "beta");
			// An entry under the Wow6432Node path is found as well.
			Installed("testts", "Torrent Stream", "1.0.6", Uninstall32);
			try
			{
				using (var form = new SopDownloadGui.Main())
				{
					form.Show();
					Assert.Equal(new[] { "Installed and up to date", "Installed and up to date" }, Messages(form));
					Assert.True(Util.Get<Timer>(form, "timerClose").Enabled);
					Label shutdown = Util.Get<Label>(form, "lblShutdown");
					Assert.True(Util.Pump(() => shutdown.Visible, 5));
					Assert.Equal("This window will close automatically in 5 seconds...", shutdown.Text);
				}
			}
			finally { Clean(); }
		}

		[Fact]
		public void FindMultipleWantsEveryWordWithItsCase()
		{
			var func = new SopDownloadGui.functions();
			Assert.True(func.findMultiple("Torrent Stream", "Torrent Stream 1.0.6"));
			Assert.True(func.findMultiple("Torrent Stream", "Stream of Torrent"));
			Assert.False(func.findMultiple("Torrent Stream", "Torrent 1.0"));
			// Every word of the first text must occur in the second, in any order, and case
			// counts.
			Assert.False(func.findMultiple("SopCast", "sopcast"));
		}
	}
}
