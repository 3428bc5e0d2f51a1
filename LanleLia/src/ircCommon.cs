/*
 * Wraps two user32 caret calls that take a window handle. openLink asks the user to confirm before
 * handing a web link to the system shell.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace LanleLia
{
    public class ircCommon
    {
        [DllImport("user32.dll", EntryPoint = "ShowCaret")]
        static public extern long ShowCaret(IntPtr hwnd);
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        static public extern long HideCaret(IntPtr hwnd);

        public static void openLink(string link)
        {
            if (link.StartsWith("http://") || link.StartsWith("www.") || link.StartsWith("https://"))
            {
                link = link.StartsWith("www.") ? "http://" + link : link;
                DialogResult r = MessageBox.Show(string.Format("{0}\n\n{1}\n\n{2}\n\n{3}", Strings.chatLinkClicked, link,Strings.chatLinkWarningTrojans,Strings.chatLinkConfirm), Strings.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);  
                if (r == DialogResult.Yes)
                {
                    try
                    {
                        // Any exception from starting the link is swallowed, so a failure shows no
                        // message.
                        Process.Start(link);
                    }
                    catch
                    {
                    }
                    
                }
            }
        }
    }
    
}
