/*
 * Text tool built on ToolRectangle: a press places a DrawText at the pointer, and dragging sizes
 * it like a rectangle.
 */
using TorleLix.DrawLib;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolText : ToolRectangle
	{
		public ToolText() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curText"));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawText(e.X, e.Y));
		}
	}
}
