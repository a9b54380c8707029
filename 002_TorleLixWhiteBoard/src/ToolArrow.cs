/*
 * Arrow tool: a mouse press adds a one-pixel DrawArrow through the base AddNewObject helper, and
 * each left-button move drags handle 2 of the list's first object to the pointer.
 */
using TorleLix.DrawLib;
using System.Drawing;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolArrow : ToolObject
	{
		public ToolArrow() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curLine"));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawArrow(e.X, e.Y, e.X+1, e.Y+1));
		}

		public override void OnMouseMove(DrawCanvas drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
			if (e.Button == MouseButtons.Left)
			{
				Point ptNew = new Point(e.X, e.Y);
				// Reads item 0 of GraphicsList as the arrow being drawn, so it depends on where
				// GraphicsList.Add places new objects.
				drawArea.GraphicsList[0].MoveHandleTo(ptNew, 2);
				drawArea.Refresh();
			}
		}
	}
}
