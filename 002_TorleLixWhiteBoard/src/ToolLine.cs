/*
 * Line tool: a press adds a one-pixel DrawLine, and each left-button move drags handle 2 of the
 * first listed object to the pointer.
 */
using System.Drawing;
using System.Windows.Forms;
using TorleLix.DrawLib;

namespace TorleLix.WhiteBoard
{
	public class ToolLine : ToolObject
	{
		public ToolLine() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curLine"));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawLine(e.X, e.Y, e.X+1, e.Y+1));
		}

		public override void OnMouseMove(DrawCanvas drawArea,MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
			if (e.Button == MouseButtons.Left)
			{
				Point ptNew = new Point(e.X, e.Y);
				// Item 0 is read as the line that OnMouseDown just added.
				drawArea.GraphicsList[0].MoveHandleTo(ptNew, 2);
				drawArea.Refresh();
			}
		}
	}
}
