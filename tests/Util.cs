/*
 * Test helpers: reflection on forms' private fields and handlers, a wait that runs the WinForms
 * message loop, and a launcher for stubs/web under mono that becomes the default proxy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	static class Util
	{
		/// <summary>
		/// Four levels above the output folder: tests/bin/Debug/net48 gives the folder holding
		/// tests and stubs.
		/// </summary>
		public static string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

		public static T Get<T>(object owner, string name)
		{
			// Private fields declared on a base class are not found; an unknown name ends in a
			// NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
		}

		/// <summary>Runs the message loop until the condition holds; false when it timed out.</summary>
		public static bool Pump(Func<bool> until, int seconds = 20)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// The condition is checked before the clock, so one that holds late still returns
			// true.
			while (!until())
			{
				if (watch.Elapsed.TotalSeconds > seconds) return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>Starts stubs/web on a free port over the given folder; the caller kills it.</summary>
		public static Process StartWeb(string folder, out int port)
		{
			var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "stubs/web/bin/Debug/net48/web.exe") + "\" " + port + " \"" + folder + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			Process web = Process.Start(info);
			// stubs/web prints its first line after its listener starts, so this read waits until
			// the port accepts connections.
			web.StandardOutput.ReadLine();
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + port + "/");
			return web;
		}

		public static string Installer = Path.Combine(Root, "stubs/installer/bin/Debug/net48/installer.exe");
	}
}
