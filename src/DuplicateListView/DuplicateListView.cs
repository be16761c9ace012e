using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DupliDelete.DuplicateListView
{
	/// <summary>
	/// Shows GlobalBuffers.Duplicates by painting its own rows: a row for each group, then a row
	/// for each of its files, walked with a DrawIndex from group 0's row.
	/// </summary>
	public class DuplicateListView : Control
	{
		private const int HeaderHeight = 20;
		private const int RowHeight = 18;

		public ColumnGroupCollection Columns = new ColumnGroupCollection();

		/// <summary>
		/// Raised when a click on a check box has checked or unchecked files.
		/// </summary>
		public event EventHandler CheckedChanged;

		private VScrollBar vScrollBar;
		private Font groupFont;

		public DuplicateListView()
		{
			InitializeComponent();

			Columns.Add(new Column("", 24));
			Columns.Add(new Column("Name", 170));
			Columns.Add(new Column("Folder", 200));
			Columns.Add(new Column("Size", 75));
			Columns.Add(new Column("Date Modified", 130));
			Columns.Add(new Column("Status", 300));
		}

		private void InitializeComponent()
		{
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.SuspendLayout();
			// 
			// vScrollBar
			// 
			this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar.Maximum = 0;
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
			// 
			// DuplicateListView
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.vScrollBar);
			this.DoubleBuffered = true;
			this.Name = "DuplicateListView";
			this.ResizeRedraw = true;
			this.ResumeLayout(false);

			this.groupFont = new Font(this.Font, FontStyle.Bold);
		}

		/// <summary>
		/// Shows a new scan's results from the top of the list.
		/// </summary>
		public void ShowResults()
		{
			GlobalBuffers.Duplicates.DataRemoved += new EventHandler(Duplicates_DataRemoved);
			vScrollBar.Value = 0;
			UpdateScrollBar();
			Invalidate();
		}

		private void Duplicates_DataRemoved(object sender, EventArgs e)
		{
			UpdateScrollBar();
			Invalidate();
		}

		/// <summary>
		/// The scroll bar spans one row per group and one per file.
		/// </summary>
		private void UpdateScrollBar()
		{
			vScrollBar.LargeChange = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
			vScrollBar.Maximum = GlobalBuffers.Duplicates == null ? 0 : Math.Max(0, GlobalBuffers.Duplicates.GroupDuplicateTotal - 1);
		}

		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBar();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int last = Math.Max(0, vScrollBar.Maximum - vScrollBar.LargeChange + 1);
			int value = vScrollBar.Value - Math.Sign(e.Delta) * GlobalBuffers.WheelSkip;
			vScrollBar.Value = Math.Max(0, Math.Min(last, value));
		}

		/// <summary>
		/// The index of the given row counted from the top of the view, or null when no item is
		/// shown there.
		/// </summary>
		private DrawIndex ShownRow(int row)
		{
			if (GlobalBuffers.Duplicates == null || GlobalBuffers.Duplicates.Count == 0) return null;
			DrawIndex index = new DrawIndex(0, -1, GlobalBuffers.Duplicates);
			if (index.Increment(vScrollBar.Value + row) == DrawIndex.IndexReturnStatus.OutOfBounds) return null;
			return index;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			string[] headers = new string[Columns.Count];
			for (int c = 0; c < Columns.Count; c++) headers[c] = Columns[c].Text;
			e.Graphics.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
			DrawCells(e.Graphics, 0, HeaderHeight, Font, headers);

			DrawIndex index = ShownRow(0);
			if (index == null) return;

			for (int y = HeaderHeight; y < ClientSize.Height; y += RowHeight)
			{
				DuplicateObject item = index.ReturnDrawableItem();
				if (item.ObjectType == DuplicateObject.Type.Group)
				{
					DuplicateGroup group = item.DuplicateGroup;
					int state = group.GetGroupCheckState();
					e.Graphics.FillRectangle(SystemBrushes.ControlLight, 0, y, ClientSize.Width, RowHeight);
					DrawCheckBox(e.Graphics, y, state == 1 ? CheckBoxState.CheckedNormal : (state == 2 ? CheckBoxState.UncheckedNormal : CheckBoxState.MixedNormal));
					DrawCells(e.Graphics, y, RowHeight, groupFont, "", group.GroupName, group.Count + " files",
						FormatSizeString(group.TotalSize), "", StateText(group.State));
				}
				else
				{
					DuplicateFile file = item.DuplicateFile;
					DrawCheckBox(e.Graphics, y, file.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
					DrawCells(e.Graphics, y, RowHeight, Font, "", Path.GetFileName(file.Filename), Path.GetDirectoryName(file.Filename),
						FormatSizeString(file.Size), file.DateModified.ToString(), file.Link ? "Hard link" : "");
				}

				if (index.Increment() == DrawIndex.IndexReturnStatus.OutOfBounds) break;
			}
		}

		private void DrawCheckBox(Graphics g, int y, CheckBoxState state)
		{
			CheckBoxRenderer.DrawCheckBox(g, new Point((Columns[0].Width - 13) / 2, y + (RowHeight - 13) / 2), state);
		}

		/// <summary>
		/// Draws texts[c] in column c, cut to the column's width.
		/// </summary>
		private void DrawCells(Graphics g, int y, int height, Font font, params string[] texts)
		{
			int x = 0;
			for (int c = 0; c < Columns.Count; c++)
			{
				TextRenderer.DrawText(g, texts[c], font, new Rectangle(x + 2, y, Columns[c].Width - 4, height), ForeColor,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				x += Columns[c].Width;
			}
		}

		private static string StateText(DuplicateGroup.GroupState state)
		{
			if (state == DuplicateGroup.GroupState.TrueDuplicate) return "Same content";
			if (state == DuplicateGroup.GroupState.FalseDuplicate) return "Same name, but the sizes differ";
			return "Same name and size, content not compared";
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		/// <summary>
		/// A click on a file's check box toggles it; one on a group's checks all its files, unless
		/// all are checked already, and then unchecks them.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left || e.X >= Columns[0].Width || e.Y < HeaderHeight) return;

			DrawIndex index = ShownRow((e.Y - HeaderHeight) / RowHeight);
			if (index == null) return;

			DuplicateObject item = index.ReturnDrawableItem();
			if (item.ObjectType == DuplicateObject.Type.File)
			{
				item.DuplicateFile.Checked = !item.DuplicateFile.Checked;
			}
			else
			{
				bool check = item.DuplicateGroup.GetGroupCheckState() != 1;
				foreach (DuplicateFile file in item.DuplicateGroup) file.Checked = check;
			}

			Invalidate();
			if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Cuts to at most two decimals without rounding: 1,600,000 bytes gives "1.52 MB". A
		/// decimal separator other than "." leaves the full number. Sizes of 1024 TB or more return
		/// an empty string.
		/// </summary>
		public static string FormatSizeString(long size)
		{
			string ret_size = "";
			if (size < 1024 && size != 1)
				ret_size = size.ToString() + " bytes";
			else if (size == 1)
				ret_size = (size).ToString() + " byte";
			else if (size >= 1024 && size < 1048576)
				ret_size = (size / 1024).ToString() + " KB";
			else if (size >= 1048576 && size < 1073741824)
			{
				ret_size = (size / 1024.0 / 1024.0).ToString();
				ret_size = ret_size.Substring(0, ret_size.Contains(".") ? (ret_size.IndexOf(".") + (ret_size.IndexOf(".") > (ret_size.Length - 3) ? 2 : 3)) : ret_size.Length) + " MB";
			}
			else if (size >= 1073741824 && size < 1099511627776)
			{
				ret_size = (size / 1024.0 / 1024.0 / 1024.0).ToString();
				ret_size = ret_size.Substring(0, ret_size.Contains(".") ? (ret_size.IndexOf(".") + (ret_size.IndexOf(".") > (ret_size.Length - 3) ? 2 : 3)) : ret_size.Length) + " GB";
			}
			else if (size >= 1099511627776 && size < 1125899906842624)
			{
				ret_size = (size / 1024.0 / 1024.0 / 1024.0 / 1024.0).ToString();
				ret_size = ret_size.Substring(0, ret_size.Contains(".") ? (ret_size.IndexOf(".") + (ret_size.IndexOf(".") > (ret_size.Length - 3) ? 2 : 3)) : ret_size.Length) + " TB";
			}
			return ret_size;
		}
	}
}
