/*
 * Sets visual styles, HTTP behaviour and the saved UI culture, then runs the first-run wizard or
 * the startup form, depending on the firstrun setting.
 */
using System;
using System.Windows.Forms;

namespace LanleLia
{
	static class Program
	{
		/// <summary>
		/// Application's main entry point.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            // Requests with a body are sent without first waiting for a 100-Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.locale);
            if (Properties.Settings.Default.firstrun == true)
            {
                Application.Run(new frmFirstRun());
            }
            else
            {
                Application.Run(new frmStartup());
            }
		}
	}
}
