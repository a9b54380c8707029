/*
 * Ellipse tool that reuses ToolRectangle's drag and release handling; only the cursor and the 1×1
 * DrawEllipse made at the press point differ.
 */
using TorleLix.DrawLib;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolEllipse : ToolRectangle
	{
		public ToolEllipse() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curEllipse"));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawEllipse(e.X, e.Y, 1, 1));
		}
	}
}
