using System;
using System.Windows.Forms;
using System.Drawing;

namespace DupliDelete
{
	/// <summary>
	/// Tree view that raises NodeAddClicked when the mouse is pressed and released inside a strip
	/// near the right edge.
	/// </summary>
	public class IndeterminableTreeview : TreeView
	{
		public delegate void NodeAddClickedDelegate(NodeClickedArgs e);
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "IndeterminableTreeview";
			this.Size = new System.Drawing.Size(440, 280);
			this.ResumeLayout(false);
		}
		
		private System.ComponentModel.IContainer components = null;
		private bool MouseDownOnAdd = false;
		private TreeNode AddButtonNode = null;
		public event NodeAddClickedDelegate NodeAddClicked;

		public IndeterminableTreeview()
		{
			InitializeComponent();
		}
		
		private void IndeterminableTreeview_Load(object sender, EventArgs e)
		{

		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// The add strip spans from 60 to 20 pixels left of the control's right edge, whatever
			// the node.
			if (e.X >= this.Width - 60 && e.X <= this.Width - 20)
			{
				MouseDownOnAdd = true;
				DrawAddButton(e);
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Cleared on every release, even outside the strip, so a press cannot stay latched.
			bool pressed = MouseDownOnAdd;
			MouseDownOnAdd = false;
			DrawAddButton(e);
			// Fires only when both the press and the release are in the strip.
			if (pressed && e.X >= this.Width - 60 && e.X <= this.Width - 20) //Clicked add button
			{
				// May be null when the release is below the last node; handlers get that null.
				TreeNode clicked = GetNodeAt(e.Location);
				if (NodeAddClicked != null) NodeAddClicked(new NodeClickedArgs(clicked));
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			DrawAddButton(e);
		}

		/// <summary>
		/// Draws the add button, a "+" in the strip, on the row of the node under the mouse, pressed
		/// while the mouse is down on it. Pending repaints are done first, so they don't paint over it.
		/// </summary>
		private void DrawAddButton(MouseEventArgs e)
		{
			TreeNode node = GetNodeAt(0, e.Y);
			if (node != AddButtonNode)
			{
				AddButtonNode = node;
				Invalidate();
			}
			Update();
			if (node == null) return;

			NodeHeight position = ResolveItemPosition(node);
			if (position == null) return;
			int end = position.End == 0 ? Height : position.End;

			using (Graphics g = CreateGraphics())
			{
				ButtonRenderer.DrawButton(g, new Rectangle(this.Width - 60, position.Start, 40, end - position.Start), "+", Font, false,
					MouseDownOnAdd ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
			}
		}

		/// <summary>
		/// Scans pixel rows at x = 0 to find the rows a node occupies; returns null when the node
		/// is not visible.
		/// </summary>
		public NodeHeight ResolveItemPosition(TreeNode node)
		{
			NodeHeight yPos = new NodeHeight();
			int i = 0;
			while (GetNodeAt(0, i) != node && i < Height) { i++; } //Find first line of node
			if (GetNodeAt(0, i) == node)
			{
				yPos.Start = i;
				while (GetNodeAt(0, i) == node && i < Height) { i++; } //Find last line of node
				// End stays 0 when the node still reaches the bottom edge of the control.
				if (GetNodeAt(0, i) != node)
				{
					yPos.End = i;
				}

				return yPos;
			}
			else return null;
		}

		public class NodeClickedArgs : EventArgs
		{
			public TreeNode Node;
			public NodeClickedArgs(TreeNode node)
			{
				Node = node;
			}
		}

		public class NodeHeight
		{
			public int Start;
			public int End;
			public NodeHeight(int start, int end)
			{
				Start = start;
				End = end;
			}
			public NodeHeight() { }
		}
	}
}
