// Summary:
//	Sets the colors for RTF (RichTextBox)
namespace Lanmevo.UserControls.IrcTextBox
{
	/// <summary>
	/// Builds the RTF color table text that every document written by RichIrcTextBox starts with,
	/// one entry per IRC color.
	/// </summary>
	public class IrcRtfColor
	{
		/// <summary>
		/// A static constructor runs once before any field is first read, so all fields are set
		/// when Parse.RtfColorsString copies ColorString; the entries are filled first because
		/// ColorString concatenates them.
		/// </summary>
		static IrcRtfColor()
		{
			// Each entry is the color's channels as RTF control words; for White, R, G and B are
			// all 255, giving \red255\green255\blue255.
			White = @"\red" + System.Drawing.Color.White.R.ToString() +
				@"\green" + System.Drawing.Color.White.G.ToString() +
				@"\blue" + System.Drawing.Color.White.B.ToString();
				
			Black = @"\red" + System.Drawing.Color.Black.R.ToString() +
				@"\green" + System.Drawing.Color.Black.G.ToString() +
				@"\blue" + System.Drawing.Color.Black.B.ToString();
				
			Blue = @"\red" + System.Drawing.Color.DarkBlue.R.ToString() +
				@"\green" + System.Drawing.Color.DarkBlue.G.ToString() +
				@"\blue" + System.Drawing.Color.DarkBlue.B.ToString();
				
			Green = @"\red" + System.Drawing.Color.Green.R.ToString() +
				@"\green" + System.Drawing.Color.Green.G.ToString() +
				@"\blue" + System.Drawing.Color.Green.B.ToString();
			
			LightRed = @"\red" + System.Drawing.Color.Red.R.ToString() +
				@"\green" + System.Drawing.Color.Red.G.ToString() +
				@"\blue" + System.Drawing.Color.Red.B.ToString();
			
			Brown = @"\red" + System.Drawing.Color.Brown.R.ToString() +
				@"\green" + System.Drawing.Color.Brown.G.ToString() +
				@"\blue" + System.Drawing.Color.Brown.B.ToString();
			
			Purple = @"\red" + System.Drawing.Color.Purple.R.ToString() +
				@"\green" + System.Drawing.Color.Purple.G.ToString() +
				@"\blue" + System.Drawing.Color.Purple.B.ToString();
			
			Orange = @"\red" + System.Drawing.Color.Orange.R.ToString() +
				@"\green" + System.Drawing.Color.Orange.G.ToString() +
				@"\blue" + System.Drawing.Color.Orange.B.ToString();
			
			Yellow = @"\red" + System.Drawing.Color.Yellow.R.ToString() +
				@"\green" + System.Drawing.Color.Yellow.G.ToString() +
				@"\blue" + System.Drawing.Color.Yellow.B.ToString();
			
			LightGreen = @"\red" + System.Drawing.Color.Lime.R.ToString() +
				@"\green" + System.Drawing.Color.Lime.G.ToString() +
				@"\blue" + System.Drawing.Color.Lime.B.ToString();
			
			Cyan = @"\red" + System.Drawing.Color.DarkCyan.R.ToString() +
				@"\green" + System.Drawing.Color.DarkCyan.G.ToString() +
				@"\blue" + System.Drawing.Color.DarkCyan.B.ToString();
			
			LightCyan = @"\red" + System.Drawing.Color.Cyan.R.ToString() +
				@"\green" + System.Drawing.Color.Cyan.G.ToString() +
				@"\blue" + System.Drawing.Color.Cyan.B.ToString();
			
			LightBlue = @"\red" + System.Drawing.Color.Blue.R.ToString() +
				@"\green" + System.Drawing.Color.Blue.G.ToString() +
				@"\blue" + System.Drawing.Color.Blue.B.ToString();
			
			Pink = @"\red" + System.Drawing.Color.Pink.R.ToString() +
				@"\green" + System.Drawing.Color.Pink.G.ToString() +
				@"\blue" + System.Drawing.Color.Pink.B.ToString();
			
			Gray = @"\red" + System.Drawing.Color.Gray.R.ToString() +
				@"\green" + System.Drawing.Color.Gray.G.ToString() +
				@"\blue" + System.Drawing.Color.Gray.B.ToString();
			
			LightGray = @"\red" + System.Drawing.Color.LightGray.R.ToString() +
				@"\green" + System.Drawing.Color.LightGray.G.ToString() +
				@"\blue" + System.Drawing.Color.LightGray.B.ToString();
			
			// Position in this table is the RTF color index: White is 0, Black 1, on to LightGray
			// at 15. The \cf and \highlight numbers written by RichIrcTextBox, including raw IRC
			// codes 0 to 15, point at these positions, so the order must stay in step with
			// IrcColor and GetRichTextBoxColorFormat. Each entry ends with a semicolon, as RTF
			// separates table entries that way.
			ColorString = @"{\colortbl" + White + ";" +
				Black + ";" + Blue + ";" + Green + ";" + LightRed + ";" + Brown + ";" +
				Purple + ";" + Orange + ";" + Yellow + ";" + LightGreen + ";" + Cyan +
				";" + LightCyan + ";" + LightBlue + ";" + Pink + ";" + Gray + ";" +
				LightGray + ";}";
		}
	
		// Summary:
		//	Colors for RichTextBox.
		public static string White;
		/// <summary>
		/// These fields are writable, but ColorString is a string built once in the static
		/// constructor, so changing one later does not change ColorString.
		/// </summary>
		public static string Black;
		public static string Blue;
		public static string Green;
		public static string LightRed;
		public static string Brown;
		public static string Purple;
		public static string Orange;
		public static string Yellow;
		public static string LightGreen;
		public static string Cyan;
		public static string LightCyan;
		public static string LightBlue;
		public static string Pink;
		public static string Gray;
		public static string LightGray;
		/// <summary>
		/// The complete {\colortbl ...} group, placed right after the font table in every document
		/// header.
		/// </summary>
		public static string ColorString;
	
	}
}
