namespace Lanmevo.UserControls.IrcTextBox
{
	/// <summary>
	/// Regular expressions for IRC control codes; \cC stands for the colour code, \cB for bold, \c_
	/// for underline and \cO for reset.
	/// </summary>
	public class Parse
	{
		// Force RTF color syntax, but still allow codes [0..15], [15..15].
		public const string IrcColorForm = @"\cC";
		// Foreground only.
		public const string IrcForeColorForm = @"\cC([0-9][0-9]|[0-9])";
		// Both foreground and background.
		public const string IrcBackColorForm = @"\cC([0-9][0-9]|[0-9]),([0-9][0-9]|[0-9])";
		// Bold.
		public const string IrcBoldForm = @"\cB";
		// Underline.
		public const string IrcUnderLineForm = @"\c_";
		// Plain.
		public const string IrcPlainForm = @"\cO";
		
		// All IRC codes.
		public const string IrcAllColorCodes = @"\cO|\c_|\cB|\cC([0-9][0-9]|[0-9]),([0-9][0-9]|[0-9])|\cC([0-9][0-9]|[0-9])|\cC";
		
		// \ { }
		public const string AllSymbols = @"\\|\{|\}";
		
		/// <summary>
		/// Closes the last paragraph and the RTF group opened by the header.
		/// </summary>
		public const string EndOfText = @"\par}";
		
		public static string RtfColorsString = IrcRtfColor.ColorString;
	}
}
