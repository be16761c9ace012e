/*
 * Draws a details list view by hand, showing the columns listed in CheckColumns as checkboxes
 * whose states live in each item's Tag as a bool array indexed by subitem. OnMouseMove records
 * which checkbox the pointer is over, OnDrawItem draws that one in the hot style, and DefWndProc
 * flips its bool on a left button press. The horizontal scroll position, read after each
 * WM_HSCROLL, offsets both drawing and hit testing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Collections.Generic;

namespace DupliDelete.CheckboxListview
{
    public class CheckboxListview : ListView
    {
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>
        /// Matched with IndexOf, so order and duplicates make no difference.
        /// </summary>
        public List<int> CheckColumns = new List<int>();

        Rectangle ClipRect;
        Font DrawFont = new Font("Microsoft Sans Serif", 8.25f);

        /// <summary>
        /// The two indexes below are meaningful only while MouseOverCheck is true.
        /// </summary>
        bool MouseOverCheck = false;
        int MouseOverCheckIndex = -1;
        int MouseOverCheckSubitem = -1;

        //set this to true if we're in antyhing but AbstractDuplicateData.GenerateDrawIndex()
        public bool InSearch = false;

        /// <summary>
        /// Subtracted from every column's x so drawing and hit tests follow scrolled columns.
        /// </summary>
        int horizontalScrollValue = 0;

        //constructors
        public CheckboxListview()
        {
            // Avoids flicker, since each mouse move over an item invalidates the whole control.
            this.DoubleBuffered = true;
            Sorting = SortOrder.Ascending;
        }



        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            int tempIndex = 0;
            int cx = -horizontalScrollValue;
            // Contents start a seventh of the row height below the top; a 17 pixel row gives 17 /
            // 7 = 2.
            int cy = e.Bounds.Y + e.Bounds.Size.Height / 7;
            bool[] checkoxes_state = null;

            // Now lets make the selection datum
            if (e.Item.Selected && this.Focused)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else if (!this.Focused && e.Item.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            };



            // Items with a subitem in CheckColumns need a bool array Tag at least as long as their
            // subitem count.
            if (this.Items[e.Item.Index].Tag != null)
                checkoxes_state = (bool[])this.Items[e.Item.Index].Tag;

            for (tempIndex = 0; tempIndex < this.Items[e.Item.Index].SubItems.Count; tempIndex++)
            {
                if (this.CheckColumns.IndexOf(tempIndex) != -1)
                {

                    if (MouseOverCheck && MouseOverCheckIndex == e.ItemIndex && MouseOverCheckSubitem == tempIndex)
                    {
                        if (checkoxes_state[tempIndex])
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(cx + this.Columns[tempIndex].Width / 4 * 2 - 7, cy), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot);
                        else
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(cx + this.Columns[tempIndex].Width / 4 * 2 - 7, cy), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedHot);
                    }
                    else
                    {
                        if (checkoxes_state[tempIndex])
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(cx + this.Columns[tempIndex].Width / 4 * 2 - 7, cy), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                        else
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(cx + this.Columns[tempIndex].Width / 4 * 2 - 7, cy), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    }
                }
                else
                {
                    // Clipped to the column width and 16 pixels high so long text does not spill
                    // into the next column.
                    ClipRect = new Rectangle(cx, cy, Columns[tempIndex].Width, 16);
                    e.Graphics.SetClip(ClipRect);

                    if (e.Item.Selected && this.Focused)
                    {
                        e.Graphics.DrawString(Items[e.Item.Index].SubItems[tempIndex].Text, this.DrawFont, Brushes.White, cx + 2, cy);
                    }
                    else if (e.Item.Selected && !this.Focused)
                    {
                        e.Graphics.DrawString(Items[e.Item.Index].SubItems[tempIndex].Text, this.DrawFont, Brushes.Black, cx + 2, cy);
                    }
                    else
                        e.Graphics.DrawString(Items[e.Item.Index].SubItems[tempIndex].Text, this.DrawFont, Brushes.Black, cx + 2, cy);

                    e.Graphics.ResetClip();
                }
                // x advances by every column's width, so subitem i starts at the sum of the widths
                // of the columns before it.
                cx += Columns[tempIndex].Width;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int j = 0;
            ListViewItem item = GetItemAt(e.X, e.Y);

            int tempX = -horizontalScrollValue;
            int tempY = e.Y;

            if (item != null)
            {
                for (j = 0; j < item.SubItems.Count; j++)
                {
                    if (this.CheckColumns.IndexOf(j) != -1)
                    {
                        // Same left edge as OnDrawItem and 13 pixels wide, e.g. 43 to 56 for a 100
                        // pixel column; only X is tested here.
                        if (e.X >= tempX + Columns[j].Width / 4 * 2 - 7 && e.X <= tempX + Columns[j].Width / 4 * 2 - 7 + 13)
                        {
                            MouseOverCheck = true;
                            MouseOverCheckIndex = item.Index;
                            MouseOverCheckSubitem = j;
                            break;
                        }
                        else
                            MouseOverCheck = false;
                    }
                    tempX += Columns[j].Width;
                };
                Invalidate();
            }
            else
                MouseOverCheck = false;
        }

        protected override void DefWndProc(ref Message m)
        {
            // The press toggles the bool and is not passed to base, so the native list view
            // handling of that press is skipped.
            if (MouseOverCheck && m.Msg == 0x0201) //WM_LBUTTONDOWN
            {
                bool[] checkoxes_state = (bool[])Items[MouseOverCheckIndex].Tag;
                checkoxes_state[MouseOverCheckSubitem] = !checkoxes_state[MouseOverCheckSubitem];
                Invalidate();
            }
            else if (m.Msg == 0x0114) //WM_HSCROLL
            {
                // Base runs first so the scroll position is updated before GetScrollPos reads it;
                // bar 0 is the horizontal bar.
                base.DefWndProc(ref m);
                horizontalScrollValue = GetScrollPos(Handle, 0); //get horizontal scroll position
                Invalidate();
            }
            else
                base.DefWndProc(ref m);
        }

        /// <summary>
        /// Without the base call, the SelectedIndexChanged event is never raised.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {

        }

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.View = System.Windows.Forms.View.Details;
            this.SelectedIndexChanged += new System.EventHandler(this.CheckboxListview_SelectedIndexChanged);
            this.ResumeLayout(false);
        }

        private void CheckboxListview_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
