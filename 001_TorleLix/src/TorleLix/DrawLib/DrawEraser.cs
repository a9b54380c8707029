using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// A rectangle filled with Fill, the canvas background, covering what lies under it.
	/// </summary>
	public class DrawEraser : DrawRectangle
	{
		public DrawEraser(float x, float y, float width, float height) : base(x, y, width, height)
		{
		}

		public override void Draw(Graphics g)
		{
			using (Brush brush = new SolidBrush(Fill))
				g.FillRectangle(brush, GetNormalizedRectangle(Rectangle));
		}
	}
}
