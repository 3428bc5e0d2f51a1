// Stand-in for ObjectListView (namespace BrightIdeasSoftware): columns and cell renderers, with only the
// members that SopDownloadGui and LanleLia call. Written for those callers; not the library.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	public class OLVColumn : ColumnHeader
	{
		public string AspectName { get; set; }
		public bool Groupable { get; set; }
		public bool Sortable { get; set; }
		public bool IsEditable { get; set; }
		public bool Hideable { get; set; }
		public int MaximumWidth { get; set; }
		public int MinimumWidth { get; set; }
		public bool FillsFreeSpace { get; set; }
		public HorizontalAlignment HeaderTextAlign { get; set; }
		public bool Hyperlink { get; set; }
		public bool WordWrap { get; set; }
		public bool CheckBoxes { get; set; }
		public BaseRenderer Renderer { get; set; }
		public GroupKeyGetterDelegate GroupKeyGetter { get; set; }
		public GroupKeyToTitleConverterDelegate GroupKeyToTitleConverter { get; set; }

		/// <summary>The model's property or field named by AspectName.</summary>
		public object GetValue(object row)
		{
			if (row == null || string.IsNullOrEmpty(AspectName)) return null;
			// Only a property or field directly on the row is read, whereas ObjectListView also
			// follows dotted aspect names through nested properties and can call methods.
			PropertyInfo property = row.GetType().GetProperty(AspectName);
			if (property != null) return property.GetValue(row, null);
			FieldInfo field = row.GetType().GetField(AspectName);
			return field == null ? null : field.GetValue(row);
		}

		public string GetStringValue(object row)
		{
			object value = GetValue(row);
			return value == null ? "" : value.ToString();
		}
	}

	public abstract class BaseRenderer
	{
		public abstract void Render(Graphics g, Rectangle bounds, object value);
	}

	/// <summary>Draws the value as a progress bar between the minimum and maximum.</summary>
	public class BarRenderer : BaseRenderer
	{
		private readonly int minimum, maximum;

		public BarRenderer(int minimum, int maximum)
		{
			this.minimum = minimum;
			this.maximum = maximum;
		}

		public override void Render(Graphics g, Rectangle bounds, object value)
		{
			Rectangle frame = Rectangle.Inflate(bounds, -2, -3);
			double share = (Convert.ToDouble(value) - minimum) / Math.Max(1, maximum - minimum);
			int width = (int)(frame.Width * Math.Min(1.0, Math.Max(0.0, share)));
			g.FillRectangle(Brushes.White, frame);
			g.FillRectangle(Brushes.LimeGreen, frame.X, frame.Y, width, frame.Height);
			g.DrawRectangle(Pens.Gray, frame);
		}
	}

	/// <summary>Draws the image that the value maps to: an Image, or a key or index of ImageList.</summary>
	public class MappedImageRenderer : BaseRenderer
	{
		private readonly Hashtable map = new Hashtable();

		public MappedImageRenderer() { }

		public MappedImageRenderer(params object[] keysAndImages)
		{
			for (int i = 0; i + 1 < keysAndImages.Length; i += 2)
				map[keysAndImages[i]] = keysAndImages[i + 1];
		}

		public ImageList ImageList { get; set; }

		public Image GetImage(object value)
		{
			object mapped = value == null ? null : map.ContainsKey(value) ? map[value] : value;
			if (mapped is Image) return (Image)mapped;
			if (ImageList == null) return null;
			if (mapped is string && ImageList.Images.ContainsKey((string)mapped)) return ImageList.Images[(string)mapped];
			if (mapped is int && (int)mapped >= 0 && (int)mapped < ImageList.Images.Count) return ImageList.Images[(int)mapped];
			return null;
		}

		public override void Render(Graphics g, Rectangle bounds, object value)
		{
			Image image = GetImage(value);
			if (image != null)
				g.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
		}
	}
}
