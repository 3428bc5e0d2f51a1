using System.Drawing;
using Lanmevo.UserControls.IrcTextBox;
using Xunit;

namespace Tests
{
	// IRC codes become RTF, and a colour change redraws the kept lines.
	public class IrcTextBoxTests
	{
		const string C = "\u0003", B = "\u0002", U = "\u001F", O = "\u000F";

		[Fact]
		public void IrcWriteLineTurnsCodesIntoRtf()
		{
			using (var box = new RichIrcTextBox())
			{
				box.IrcWriteLine("a" + C + "4b" + C + "3,12c" + C + "99d" + B + "e" + B + "f" + U + "g" + U + "h" + O + "i\\{}");
				string reset = @"\cf1\highlight0\fs" + System.Math.Round(box.Font.Size * 2) + " ";
				Assert.Equal(@"a\cf4 b\cf3\highlight12 c\cf1 d\b e\b0 f\ul g\ulnone h" + reset + @"i\\\{\}" + reset + @"\par ",
					(string)box.RtfEditedText[0]);
				Assert.StartsWith("abcdefghi\\{}", box.Text);
			}
			using (var digits = new RichIrcTextBox())
			{
				// A first line that begins with a digit stays apart from the font size before it.
				digits.IrcWriteLine("5 goals");
				Assert.StartsWith("5 goals", digits.Text);
			}
		}

		[Fact]
		public void ColourChangeRebuildsEveryKeptLine()
		{
			using (var box = new RichIrcTextBox())
			{
				box.IrcWriteLine("one");
				box.IrcWriteLine(B + "two");
				box.IrcForeColor = Color.Red;
				Assert.Equal(new object[] { "one", B + "two" }, box.OriginalIrcText.ToArray());
				Assert.Equal(2, box.RtfEditedText.Count);
				Assert.All(box.RtfEditedText.ToArray(), line => Assert.Contains(@"\cf4\highlight0", (string)line));
			}
		}
	}
}
