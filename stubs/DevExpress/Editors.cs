// Stand-in for the DevExpress editors (LabelControl, PanelControl, ImageComboBoxEdit) that LanleLia's forms use,
// on plain Windows Forms controls, with only the members those forms call. Not the commercial library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		public LookAndFeelStyle Style { get; set; }
		public bool UseDefaultLookAndFeel { get; set; }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ok, Ellipsis, Undo, Redo, Delete, Minus, Plus, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, OK, Search, Clear }

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public ButtonPredefines Kind { get; set; }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() { return Description; }
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>A label; with AllowHtmlString its text is shown without the markup tags.</summary>
	public class LabelControl : Label
	{
		public bool AllowHtmlString { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			// With AllowHtmlString the tags are only stripped and each <br> becomes a line break,
			// whereas DevExpress draws the text with the bold, colour and other formatting the
			// tags set.
			string text = AllowHtmlString ? Regex.Replace(Regex.Replace(Text, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "") : Text;
			using (Brush back = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(back, ClientRectangle);
			TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
		}
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
	}

	public class AppearanceObject
	{
		public AppearanceObject() { Options = new AppearanceOptions(); }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public LinearGradientMode GradientMode { get; set; }
		public Image Image { get; set; }
		public AppearanceOptions Options { get; private set; }
	}

	/// <summary>A panel that draws its Appearance colours when their options are on.</summary>
	public class PanelControl : Panel, ISupportInitialize
	{
		public PanelControl()
		{
			Appearance = new AppearanceObject();
			LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
		}

		public AppearanceObject Appearance { get; private set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; }
		public new BorderStyles BorderStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (!Appearance.Options.UseBackColor) { base.OnPaintBackground(e); return; }
			using (Brush back = new SolidBrush(Appearance.BackColor))
				e.Graphics.FillRectangle(back, ClientRectangle);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Only a one-pixel frame is drawn, for any style but NoBorder, and LookAndFeel is
			// never read, whereas DevExpress paints the border in the chosen style or skin.
			if (BorderStyle == BorderStyles.NoBorder) return;
			using (Pen border = new Pen(Appearance.Options.UseBorderColor ? Appearance.BorderColor : SystemColors.ControlDark))
				e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
		}
	}

	public class ImageComboItemCollection : List<ImageComboBoxItem>
	{
		internal event EventHandler Changed;

		/// <summary>
		/// Only AddRange raises Changed, so items added or removed any other way never reach the
		/// drop-down, whereas DevExpress refreshes the editor whenever Items changes.
		/// </summary>
		public new void AddRange(IEnumerable<ImageComboBoxItem> items)
		{
			base.AddRange(items);
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	public class RepositoryItemImageComboBox : ISupportInitialize
	{
		public RepositoryItemImageComboBox()
		{
			Buttons = new List<EditorButton>();
			Items = new ImageComboItemCollection();
			LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
		}

		public List<EditorButton> Buttons { get; private set; }
		public ImageComboItemCollection Items { get; private set; }
		public ImageList SmallImages { get; set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; }
		public string AccessibleDescription { get; set; }
		public string AccessibleName { get; set; }
		public bool AutoHeight { get; set; }
		public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }
		public string NullValuePrompt { get; set; }
		public bool NullValuePromptShowForEmptyValue { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A drop-down list of descriptions with images; EditValue is the selected item's value.</summary>
	public class ImageComboBoxEdit : ComboBox
	{
		private object editValue;

		public ImageComboBoxEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			Properties = new RepositoryItemImageComboBox();
			Properties.Items.Changed += delegate {
				Items.Clear();
				Items.AddRange(Properties.Items.ToArray());
				EditValue = editValue;
			};
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItemImageComboBox Properties { get; private set; }

		public object EditValue
		{
			get { return SelectedItem is ImageComboBoxItem ? ((ImageComboBoxItem)SelectedItem).Value : editValue; }
			set
			{
				// A value that no item holds leaves the selection as it was, and the getter then
				// still returns the selected item's value, whereas DevExpress keeps the assigned
				// EditValue.
				editValue = value;
				int index = Properties.Items.FindIndex(i => Equals(i.Value, value));
				if (index >= 0 && index != SelectedIndex) SelectedIndex = index;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0) return;
			ImageComboBoxItem item = (ImageComboBoxItem)Items[e.Index];
			int x = e.Bounds.X + 2;
			if (Properties.SmallImages != null && item.ImageIndex >= 0 && item.ImageIndex < Properties.SmallImages.Images.Count)
			{
				e.Graphics.DrawImage(Properties.SmallImages.Images[item.ImageIndex], x, e.Bounds.Y + (e.Bounds.Height - Properties.SmallImages.ImageSize.Height) / 2);
				x += Properties.SmallImages.ImageSize.Width + 4;
			}
			TextRenderer.DrawText(e.Graphics, item.Description, Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter);
		}
	}
}
