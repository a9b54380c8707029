/*
 * Draws the shaft through DrawLine, then fills a triangle whose tip is EndPoint and whose two back
 * corners lie 30 degrees either side of the shaft, on the side toward StartPoint.
 */
using System;
using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// A line with a filled head at its end.
	/// </summary>
	public class DrawArrow : DrawLine
	{
		public DrawArrow(float x1, float y1, float x2, float y2) : base(x1, y1, x2, y2)
		{
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			double angle = Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);
			// Head sides grow with the pen: StrokeWidth 1 gives 10, StrokeWidth 5 gives 18.
			float length = 8 + StrokeWidth * 2;
			PointF left = new PointF(EndPoint.X - length * (float)Math.Cos(angle - Math.PI / 6), EndPoint.Y - length * (float)Math.Sin(angle - Math.PI / 6));
			PointF right = new PointF(EndPoint.X - length * (float)Math.Cos(angle + Math.PI / 6), EndPoint.Y - length * (float)Math.Sin(angle + Math.PI / 6));
			using (Brush brush = new SolidBrush(Stroke))
				g.FillPolygon(brush, new PointF[] { EndPoint, left, right });
		}
	}
}
