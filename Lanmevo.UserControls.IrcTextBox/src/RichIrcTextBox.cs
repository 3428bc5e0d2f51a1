/*
 * A RichTextBox that shows lines of raw IRC text with their control codes turned into RTF
 * formatting. Each line from IrcWriteLine is kept unchanged in one list and, escaped and
 * converted, as an RTF fragment in a second list; the whole Rtf is then rebuilt from a header, the
 * shared color table and all fragments. The control's colors and font are baked into each
 * fragment, so changing them reparses every stored line. With IsBottomPreferred set, text changes
 * scroll to the end when the view is already near it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Permissions;

namespace Lanmevo.UserControls.IrcTextBox
{
	public class RichIrcTextBox : System.Windows.Forms.RichTextBox
	{
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// One RTF fragment per stored line, in the same order as originalIrcString, from which
		/// RefreshIrcText rebuilds it.
		/// </summary>
		private ArrayList rtfeditedtext;
		private ArrayList originalIrcString;
		private bool isBottomPreferred;
		private Regex AllCodeMatches;
		
		/// <summary>
		/// Win32 vertical scroll message and its scroll-to-bottom request, sent by ScrollToBottom.
		/// </summary>
		private const int WM_VSCROLL = 0x115;
		private readonly IntPtr SB_BOTTOM = (IntPtr)7;
		
		public RichIrcTextBox()
		{
			rtfeditedtext = new ArrayList();
			originalIrcString = new ArrayList();
			AllCodeMatches = new Regex(Parse.IrcAllColorCodes);
			InitializeComponent();
		}
		
		public bool IsBottomPreferred {
			get { return isBottomPreferred; }
			set { isBottomPreferred = value; }
		}
		
		public override Color ForeColor {
			get { return base.ForeColor; }
		}
		
		public override Color BackColor {
			get { return base.BackColor; }
		}
		
		public Color IrcForeColor {
			get { return base.ForeColor; }
			// Stored fragments embed this color's table index, so every line is reparsed after it
			// changes.
			set { base.ForeColor = value; RefreshIrcText(); }
		}
		
		public Color IrcBackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; RefreshIrcText(); }
		}
		
		public ArrayList RtfEditedText {
			get { return rtfeditedtext; }
			set { rtfeditedtext = value; }
		}
		
		public ArrayList OriginalIrcText {
			get { return originalIrcString; }
		}
		
		private string GetHeaderString()
		{
			// A single font entry f0, made default by \deff0, takes the control's current font
			// family.
			return @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 " + Font.FontFamily.Name + ";}}";
		}
		
		private string GetRtfFontStartString()
		{
			// RTF \fs counts half-points, so a 10 pt font gives \fs20; \cf selects the default
			// foreground index.
			return @"\viewkind4\uc1\pard\cf" + GetRichTextBoxColorFormat(false) + @"\f0\fs" +
				Math.Round(Font.Size * 2).ToString() + " ";
		}
		
		private string GetStartOfRtfText()
		{
			return GetHeaderString() + Parse.RtfColorsString + GetRtfFontStartString();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.White;
			this.ForeColor = System.Drawing.Color.Black;
			this.FontChanged += new System.EventHandler(this.ONFontChanged);
			this.TextChanged += new System.EventHandler(this.ScrollText_TextChanged);
		}
		
		private void ScrollText_TextChanged(Object sender, System.EventArgs e)
		{
			if (isBottomPreferred) {
				// Makes textbox stay at bottom.
				Point p = base.GetPositionFromCharIndex(TextLength - 1);
				// Follows new text only when the last character lies less than three line heights
				// below the visible area: with a 300 px client, 15 px lines and the last character
				// at y=320, 20 < 45 so it scrolls, while a view scrolled far back is left alone.
				int count = p.Y - base.ClientSize.Height;
				if (count < (base.FontHeight * 3)) {
					ScrollToBottom();
				}
			}
		}
		
		private void ScrollToBottom()
		{
			Message m = Message.Create(this.Handle, WM_VSCROLL, SB_BOTTOM, IntPtr.Zero);
			this.DefWndProc(ref m);
		}
		
		public void IrcWriteLine(string nline)
		{
			// nline = raw IRC text. No \n or \r.
			IrcParseLine(nline, false);
		}
		
		private void IrcParseLine(string nline, bool refresh)
		{
			// A refresh passes true so lines already in originalIrcString are not added again.
			if (!(refresh))
				originalIrcString.Add(nline);
			
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append(nline);
			
			// Remove strings.
			builder.Replace("\r\n", "");
			
			// Escape RTF characters.
			builder.Replace(@"\", @"\\");
			builder.Replace("{", "\\{");
			builder.Replace("}", "\\}");
			
			// Replace IRC Codes with Rtf.
			ReplaceIrcCodesWithRtf(ref builder);
			
			builder.Append(@"\par ");
			
			rtfeditedtext.Add(builder.ToString());
			UpdateIrcTextToWindow();
		}
		
		// Replaces IRC color codes with RTF color codes.
		private System.Text.StringBuilder ReplaceIrcCodesWithRtf(ref System.Text.StringBuilder line)
		{
			// Appending a Ctrl+O (plain) code makes every line end by resetting colors, size, bold
			// and underline, so formatting never carries into the next \par.
			char c = (char)15;
			line.Append(c);
			
			string ulregular = @"\ul"; // Regular underline IRC (^_)
			string ulnone = @"\ulnone"; // Closes any existing underline IRC (^_)
			string boldregular = @"\b"; // Regular bold IRC (^B)
			string boldnone = @"\b0"; // Closes any existing bold IRC (^B)
			
			bool bold = false;
			bool underline = false;
			
			int prevLen = 0;
			Match m = AllCodeMatches.Match(line.ToString());
			
			while (m.Success) {
				prevLen = line.Length;
				line.Remove(m.Index, m.Length);
				
				// The regex prefers the two-number color form, so Ctrl+C followed by 04,01 matches
				// whole and becomes \cf4\highlight1. The back-color branch must stay ahead of the
				// fore-color branch, because the one-number pattern also matches the start of a
				// two-number code.
				if (Regex.Match(m.Value, Parse.IrcBoldForm).Success) {
					if (!bold) { bold = true; line.Insert(m.Index, boldregular + " "); }
					else { bold = false; line.Insert(m.Index, boldnone + " "); }
				} else if (Regex.Match(m.Value, Parse.IrcUnderLineForm).Success) {
					if (!underline) { underline = true; line.Insert(m.Index, ulregular + " "); }
					else { underline = false; line.Insert(m.Index, ulnone + " "); }
				} else if (Regex.Match(m.Value, Parse.IrcPlainForm).Success) {
					string rtfsymbol = @"\cf" + GetRichTextBoxColorFormat(false) + @"\highlight" + GetRichTextBoxColorFormat(true) +
						@"\fs" + Math.Round(Font.Size * 2).ToString() + " ";
					if (bold) { bold = false; rtfsymbol += boldnone + " "; }
					if (underline) { underline = false; rtfsymbol += ulnone + " "; }
					line.Insert(m.Index, rtfsymbol);
				} else if (Regex.Match(m.Value, Parse.IrcBackColorForm).Success) {
					// Remove(0, 1) drops the Ctrl+C character, leaving digits such as 04,01 to
					// split.
					string[] rtfmatch = m.Value.Remove(0, 1).Split(',');
					int IrcFore = int.Parse(rtfmatch[0]);
					int IrcBack = int.Parse(rtfmatch[1]);
					
					// Numbers above 15 have no table entry, so they fall back to the control's own
					// color index.
					if (IrcFore > 15) IrcFore = GetRichTextBoxColorFormat(false);
					if (IrcBack > 15) IrcBack = GetRichTextBoxColorFormat(true);
					
					line.Insert(m.Index, @"\cf" + IrcFore + @"\highlight" + IrcBack + " ");
				} else if (Regex.Match(m.Value, Parse.IrcForeColorForm).Success) {
					int IrcFore = int.Parse(m.Value.Remove(0, 1));
					
					if (IrcFore > 15) IrcFore = GetRichTextBoxColorFormat(false);
					
					line.Insert(m.Index, @"\cf" + IrcFore + " ");
				} else if (Regex.Match(m.Value, Parse.IrcColorForm).Success) {
					string rtfsymbol = @"\cf" + GetRichTextBoxColorFormat(false) + @"\highlight" +
						GetRichTextBoxColorFormat(true) + " ";
					
					line.Insert(m.Index, rtfsymbol);
				}
				
				// The inserted RTF contains no control characters, so the next search can only
				// find codes not yet converted.
				m = AllCodeMatches.Match(line.ToString(), line.Length - prevLen);
			}
			
			return line;
		}
		
		/// <summary>
		/// Returns the table index of the control's fore or back color. System.Drawing Color
		/// equality also compares names, so a color built from the same ARGB values as a named
		/// color does not match it; any unmatched color, LightGray included, gives 15.
		/// </summary>
		public int GetRichTextBoxColorFormat (bool isbackcolor)
		{
			// \cf Rtf-colors are defined in IrcColors class.
			int value = 0;
			Color checker = System.Drawing.Color.White;
			if (isbackcolor)
				checker = this.BackColor;
			else
				checker = this.ForeColor;
			
			if (checker == System.Drawing.Color.White)
				value = 0;
			else if (checker == System.Drawing.Color.Black)
                        	value = 1;
			else if (checker == System.Drawing.Color.DarkBlue)
				value = 2;
			else if (checker == System.Drawing.Color.Green)
                        	value = 3;
			else if (checker == System.Drawing.Color.Red)
                        	value = 4;
			else if (checker == System.Drawing.Color.Brown)
				value = 5;
			else if (checker == System.Drawing.Color.Purple)
                        	value = 6;
			else if (checker == System.Drawing.Color.Orange)
                        	value = 7;
			else if (checker == System.Drawing.Color.Yellow)
                        	value = 8;
			else if (checker == System.Drawing.Color.Lime)
				value = 9;
			else if (checker == System.Drawing.Color.DarkCyan)
                        	value = 10;
			else if (checker == System.Drawing.Color.Cyan)
                        	value = 11;
			else if (checker == System.Drawing.Color.Blue)
                        	value = 12;
			else if (checker == System.Drawing.Color.Pink)
				value = 13;
			else if (checker == System.Drawing.Color.Gray)
                        	value = 14;
			else
				value = 15;
			
			return value;
		}
		
		private void UpdateIrcTextToWindow ()
		{
			if (RtfEditedText.Count > 0)
			{
				// Setting Rtf replaces the whole document and raises TextChanged, which runs the
				// scroll check; each write costs more as stored lines grow.
				this.Rtf = GetStartOfRtfText() + this.ConcatIrcText() + Parse.EndOfText;
			}
		}
		
		private string ConcatIrcText()
		{
			string[] builder = new String[rtfeditedtext.Count];
			for (int i = 0; i < rtfeditedtext.Count; i++) {
				builder[i] = (string)rtfeditedtext[i];
			}
			return String.Concat(builder);
		}
		
		public void RefreshIrcText ()
		{
			rtfeditedtext.Clear();
			for (int i = 0; i < originalIrcString.Count; i++) {
				string line = (string)originalIrcString[i];
				// Each reparsed line rewrites Rtf, so refreshing n lines sets the document n
				// times.
				IrcParseLine(line, true);
			}
		}
		
		private void ONFontChanged(Object sender, System.EventArgs e)
		{
			RefreshIrcText();
			// Reparsing replaces the document, so the view is sent back to the bottom afterwards.
			ScrollToBottom();
		}
	}
}
