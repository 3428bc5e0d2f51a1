/*
 * Holds one System.Drawing color per IRC color name, in the same sixteen-slot order as the RTF
 * color table in IrcRtfColor and the indexes returned by GetRichTextBoxColorFormat. Several slots
 * use a different .NET shade than their name suggests, so the IRC name identifies the slot.
 */
using System;

// Summary:
//	Sets IRC colors to System.Drawing.Color.
namespace Lanmevo.UserControls.IrcTextBox
{
	[Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class IrcColor
	{
		public static System.Drawing.Color White = System.Drawing.Color.White;
		public static System.Drawing.Color Black = System.Drawing.Color.Black;
		/// <summary>
		/// IRC Blue is the darker shade while IRC LightBlue below is Color.Blue; Cyan and LightCyan
		/// split the same way, and LightRed is plain Color.Red.
		/// </summary>
		public static System.Drawing.Color Blue = System.Drawing.Color.DarkBlue;
		public static System.Drawing.Color Green = System.Drawing.Color.Green;
		public static System.Drawing.Color LightRed = System.Drawing.Color.Red;
		public static System.Drawing.Color Brown = System.Drawing.Color.Brown;
		public static System.Drawing.Color Purple = System.Drawing.Color.Purple;
		public static System.Drawing.Color Orange = System.Drawing.Color.Orange;
		public static System.Drawing.Color Yellow = System.Drawing.Color.Yellow;
		public static System.Drawing.Color LightGreen = System.Drawing.Color.Lime;
		public static System.Drawing.Color Cyan = System.Drawing.Color.DarkCyan;
		public static System.Drawing.Color LightCyan = System.Drawing.Color.Cyan;
		public static System.Drawing.Color LightBlue = System.Drawing.Color.Blue;
		public static System.Drawing.Color Pink = System.Drawing.Color.Pink;
		public static System.Drawing.Color Gray = System.Drawing.Color.Gray;
		public static System.Drawing.Color LightGray = System.Drawing.Color.LightGray;
	}
}
