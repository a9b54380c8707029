/*
 * Rectangle tool and base of the ellipse, image and text tools: a press adds a 1×1 shape, and
 * left-button moves drag handle 5 of the first listed object to the pointer, stretching the shape
 * from its press corner.
 */
using TorleLix.DrawLib;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolRectangle : ToolObject
	{
		public ToolRectangle() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curRectangle"));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawRectangle(e.X, e.Y, 1, 1));
		}

		public override void OnMouseMove(DrawCanvas drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
			// The count check avoids indexing an empty list.
			if ((e.Button == MouseButtons.Left) && (drawArea.GraphicsList.Count > 0))
			{
				System.Drawing.Point ptNew = new System.Drawing.Point(e.X, e.Y);
				// Handle 5 is dragged: a press at (10,10) and a move to (40,30) stretch the 1×1
				// rectangle so this handle sits at (40,30).
				drawArea.GraphicsList[0].MoveHandleTo(ptNew, 5);
				drawArea.Refresh();
			}
		}
	}
}
