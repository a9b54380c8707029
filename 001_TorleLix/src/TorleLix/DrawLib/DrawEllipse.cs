/*
 * Outlines the ellipse inscribed in the normalized rectangle and hit-tests its whole interior, not
 * only the outline.
 */
using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// An ellipse outline inside its rectangle.
	/// </summary>
	public class DrawEllipse : DrawRectangle
	{
		public DrawEllipse(float x, float y, float width, float height) : base(x, y, width, height)
		{
		}

		public override void Draw(Graphics g)
		{
			using (Pen pen = new Pen(Stroke, StrokeWidth))
				g.DrawEllipse(pen, GetNormalizedRectangle(Rectangle));
		}

		public override bool PointInObject(PointF point)
		{
			RectangleF r = GetNormalizedRectangle(Rectangle);
			float rx = r.Width / 2, ry = r.Height / 2;
			if (rx <= 0 || ry <= 0)
				return false;
			// Dividing the offset from the centre by each radius turns the ellipse into the unit
			// circle: in a 100 by 50 box at 0,0, point 100,25 gives 1,0, on the edge.
			float dx = (point.X - r.X - rx) / rx, dy = (point.Y - r.Y - ry) / ry;
			return dx * dx + dy * dy <= 1;
		}
	}
}
