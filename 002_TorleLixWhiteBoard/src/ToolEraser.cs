/*
 * Eraser tool: a press adds a 1×1 DrawEraser, and dragging with the left button pulls handle 5 of
 * the first listed object, as ToolRectangle does.
 */
using TorleLix.DrawLib;
using System.Drawing;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolEraser : ToolObject
	{
		public ToolEraser() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curRectangle"));
		}

		/// <summary>
		/// Adds an eraser area with the given bounds at once, without mouse input; this constructor
		/// does not set the tool's cursor.
		/// </summary>
		public ToolEraser(DrawCanvas drawArea, float pX, float pY, float rectWidth, float rectHeight)
		{
			AddNewObject(drawArea, new DrawEraser(pX, pY, rectWidth, rectHeight));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawEraser(e.X, e.Y, 1, 1));
		}

		public override void OnMouseMove(DrawCanvas drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
			// The count check keeps index 0 from failing when GraphicsList is empty.
			if ((e.Button == MouseButtons.Left) && (drawArea.GraphicsList.Count > 0))
			{
				Point ptNew = new Point(e.X, e.Y);
				drawArea.GraphicsList[0].MoveHandleTo(ptNew, 5);
				drawArea.Refresh();
			}
		}
	}
}
