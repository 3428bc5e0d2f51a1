/*
 * Builds one form filled by a RichIrcTextBox and, once the form is shown, writes three formatted
 * lines into it.
 */
using System;
using System.Windows.Forms;
using Lanmevo.UserControls.IrcTextBox;

namespace IrcTextBoxExample
{
	// Shows a RichIrcTextBox with a few lines of IRC colour, bold, underline and reset codes.
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Form form = new Form();
			form.Text = "RichIrcTextBox example";
			form.ClientSize = new System.Drawing.Size(420, 160);
			RichIrcTextBox box = new RichIrcTextBox();
			box.Dock = DockStyle.Fill;
			box.IsBottomPreferred = true;
			form.Controls.Add(box);
			form.Shown += delegate {
				// C starts a colour, B toggles bold, U toggles underline and O resets all
				// formatting.
				const string C = "\u0003", B = "\u0002", U = "\u001F", O = "\u000F";
				// "12,08" sets colour 12 on background 08, shown here as blue on yellow.
				box.IrcWriteLine(C + "04Red text" + C + " and " + C + "12,08blue on yellow" + O + " plain again");
				box.IrcWriteLine(B + "Bold" + B + " not bold, " + U + "underlined" + U + " not underlined");
				box.IrcWriteLine(C + "03,01green on black " + B + "bold" + O + " reset {braces} and \\backslash");
			};
			Application.Run(form);
		}
	}
}
