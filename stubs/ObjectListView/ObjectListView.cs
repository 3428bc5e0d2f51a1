// Stand-in for ObjectListView (namespace BrightIdeasSoftware): a plain ListView that shows model objects,
// with only the members that SopDownloadGui and LanleLia call. Written for those callers; not the library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	public delegate object GroupKeyGetterDelegate(object rowObject);
	public delegate string GroupKeyToTitleConverterDelegate(object groupKey);
	public delegate bool BooleanCheckStateGetterDelegate(object rowObject);
	public delegate bool BooleanCheckStatePutterDelegate(object rowObject, bool newValue);

	public class HyperlinkClickedEventArgs : EventArgs
	{
		public ListViewItem Item { get; set; }
		public OLVColumn Column { get; set; }
		public object Model { get; set; }
		public bool Handled { get; set; }
	}

	public class TextOverlay
	{
		public string Text { get; set; }
	}

	public class ObjectListView : ListView, ISupportInitialize
	{
		public enum ColumnSelectBehaviour { None, InlineMenu, Submenu, ModelDialog }

		private List<object> objects = new List<object>();
		private List<object> shown = new List<object>();
		private string emptyListMsg;
		private bool building;

		public ObjectListView()
		{
			AllColumns = new List<OLVColumn>();
			OverlayText = new TextOverlay();
			ShowGroups = true;
		}

		public List<OLVColumn> AllColumns { get; private set; }
		public TextOverlay OverlayText { get; private set; }
		private OLVColumn primarySortColumn;
		private SortOrder primarySortOrder;

		/// <summary>Setting the sort column or order sorts the rows that are shown.</summary>
		public OLVColumn PrimarySortColumn
		{
			// Clicking a column header does not sort here and Sortable is never read, whereas
			// ObjectListView sorts by the clicked column.
			get { return primarySortColumn; }
			set { primarySortColumn = value; if (objects.Count > 0) BuildList(); }
		}

		public SortOrder PrimarySortOrder
		{
			get { return primarySortOrder; }
			set { primarySortOrder = value; if (objects.Count > 0) BuildList(); }
		}
		public Color AlternateRowBackColor { get; set; }
		public bool UseAlternatingBackColors { get; set; }
		public bool UseHyperlinks { get; set; }
		public bool UseTranslucentSelection { get; set; }
		/// <summary>
		/// These options are only stored: Ctrl+C, Ctrl+A and the right-click column and filter
		/// menus do nothing here, whereas ObjectListView copies, selects all and shows those menus
		/// when they are on.
		/// </summary>
		public bool CopySelectionOnControlC { get; set; }
		public bool CopySelectionOnControlCUsesDragSource { get; set; }
		public bool SelectAllOnControlA { get; set; }
		public bool SelectColumnsOnRightClick { get; set; }
		public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
		public bool ShowFilterMenuOnRightClick { get; set; }
		public bool ShowImagesOnSubItems { get; set; }
		public BooleanCheckStateGetterDelegate BooleanCheckStateGetter { get; set; }
		public BooleanCheckStatePutterDelegate BooleanCheckStatePutter { get; set; }
		public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;

		public string EmptyListMsg
		{
			get { return emptyListMsg; }
			set { emptyListMsg = value; Invalidate(); }
		}

		public object SelectedObject
		{
			get { return SelectedIndices.Count == 1 ? GetModelObject(SelectedIndices[0]) : null; }
		}

		public void BeginInit() { }
		public void EndInit() { }

		public object GetModelObject(int index)
		{
			return index >= 0 && index < shown.Count ? shown[index] : null;
		}

		public void SetObjects(IEnumerable collection)
		{
			if (InvokeRequired) { Invoke(new Action<IEnumerable>(SetObjects), collection); return; }
			objects = collection == null ? new List<object>() : collection.Cast<object>().ToList();
			BuildList();
		}

		/// <summary>Makes one row per model object, sorted by the primary column and grouped where that column groups.</summary>
		public void BuildList()
		{
			if (InvokeRequired) { Invoke(new MethodInvoker(BuildList)); return; }
			IEnumerable<object> rows = objects;
			if (PrimarySortColumn != null && PrimarySortOrder != SortOrder.None)
				rows = Ordered(rows, o => PrimarySortColumn.GetValue(o));
			OLVColumn groupColumn = ShowGroups ? AllColumns.FirstOrDefault(c => c.GroupKeyGetter != null) : null;
			var groups = new List<ListViewGroup>();
			var groupOf = new Dictionary<object, ListViewGroup>();
			if (groupColumn != null)
			{
				rows = Ordered(rows, o => groupColumn.GroupKeyGetter(o)).ToList();
				foreach (object row in rows)
				{
					object key = groupColumn.GroupKeyGetter(row);
					if (key != null && !groupOf.ContainsKey(key))
					{
						string title = groupColumn.GroupKeyToTitleConverter != null ? groupColumn.GroupKeyToTitleConverter(key) : key.ToString();
						groupOf[key] = new ListViewGroup(title);
						groups.Add(groupOf[key]);
					}
				}
			}
			int selected = SelectedIndices.Count == 1 ? SelectedIndices[0] : -1;
			building = true;
			BeginUpdate();
			Items.Clear();
			Groups.Clear();
			Groups.AddRange(groups.ToArray());
			shown = rows.ToList();
			foreach (object row in shown)
			{
				ListViewItem item = new ListViewItem(Columns.Cast<ColumnHeader>().Select(c => Cell(c, row)).ToArray());
				if (groupColumn != null)
				{
					object key = groupColumn.GroupKeyGetter(row);
					if (key != null) item.Group = groupOf[key];
				}
				if (CheckBoxes && BooleanCheckStateGetter != null) item.Checked = BooleanCheckStateGetter(row);
				if (UseAlternatingBackColors && Items.Count % 2 == 1) item.BackColor = AlternateRowBackColor;
				Items.Add(item);
			}
			if (selected >= 0 && selected < Items.Count) Items[selected].Selected = true;
			EndUpdate();
			building = false;
			FillFreeSpace();
			Invalidate();
		}

		private IEnumerable<object> Ordered(IEnumerable<object> rows, Func<object, object> key)
		{
			return PrimarySortOrder == SortOrder.Descending ? rows.OrderByDescending(key, Comparer<object>.Default) : rows.OrderBy(key, Comparer<object>.Default);
		}

		private static string Cell(ColumnHeader column, object row)
		{
			OLVColumn olv = column as OLVColumn;
			return olv == null ? "" : olv.GetStringValue(row);
		}

		private void FillFreeSpace()
		{
			OLVColumn filler = Columns.OfType<OLVColumn>().FirstOrDefault(c => c.FillsFreeSpace);
			if (filler == null) return;
			int others = Columns.Cast<ColumnHeader>().Where(c => c != filler).Sum(c => c.Width);
			filler.Width = Math.Max(30, ClientSize.Width - others - 4);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			FillFreeSpace();
		}

		/// <summary>Rebuilding the rows keeps the selection without raising the event again.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!building) base.OnSelectedIndexChanged(e);
		}

		/// <summary>Once the check has finished, hands it to the putter, then shows the state that the getter gives.</summary>
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			if (building) return;
			base.OnItemCheck(ice);
			object row = GetModelObject(ice.Index);
			bool value = ice.NewValue == CheckState.Checked;
			if (row != null && BooleanCheckStatePutter != null)
				BeginInvoke(new MethodInvoker(delegate
				{
					// The putter's return value is ignored and every row's box is set again from
					// the getter, whereas ObjectListView uses the value the putter returns as the
					// row's new check state.
					BooleanCheckStatePutter(row, value);
					building = true;
					for (int i = 0; i < Items.Count && BooleanCheckStateGetter != null; i++)
						Items[i].Checked = BooleanCheckStateGetter(shown[i]);
					building = false;
				}));
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			ListViewHitTestInfo hit = HitTest(e.Location);
			if (!UseHyperlinks || hit.Item == null || hit.SubItem == null) return;
			OLVColumn column = Columns[hit.Item.SubItems.IndexOf(hit.SubItem)] as OLVColumn;
			// Handled is never read and nothing happens after the handlers run, whereas
			// ObjectListView opens the link's URL when no handler sets Handled.
			if (column != null && column.Hyperlink && HyperlinkClicked != null)
				HyperlinkClicked(this, new HyperlinkClickedEventArgs { Item = hit.Item, Column = column, Model = GetModelObject(hit.Item.Index) });
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			if (View != View.Details) e.DrawDefault = true;
			base.OnDrawItem(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			base.OnDrawSubItem(e);
			OLVColumn column = Columns[e.ColumnIndex] as OLVColumn;
			object row = GetModelObject(e.ItemIndex);
			bool selected = e.Item.Selected;
			using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : e.Item.BackColor))
				e.Graphics.FillRectangle(back, e.Bounds);
			if (column != null && column.CheckBoxes && CheckBoxes)
			{
				CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 4, e.Bounds.Y + 1),
					e.Item.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
				return;
			}
			if (column != null && column.Renderer != null && row != null)
			{
				column.Renderer.Render(e.Graphics, e.Bounds, column.GetValue(row));
				return;
			}
			Color fore = selected ? SystemColors.HighlightText : (column != null && column.Hyperlink && UseHyperlinks ? Color.Blue : ForeColor);
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
			if (column != null && column.TextAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
			TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, fore, flags);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string message = !string.IsNullOrEmpty(OverlayText.Text) ? OverlayText.Text : (Items.Count == 0 ? EmptyListMsg : null);
			if (!string.IsNullOrEmpty(message))
				TextRenderer.DrawText(e.Graphics, message, Font, ClientRectangle, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
