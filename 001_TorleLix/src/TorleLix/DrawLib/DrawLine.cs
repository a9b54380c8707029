/*
 * Keeps a segment as two points that the base-class handle logic edits: handle 1 moves the start,
 * any other number moves the end, Move shifts both, and hit testing measures distance to the
 * segment rather than using the bounding box.
 */
using System;
using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// A straight line; handle 1 is its start, handle 2 its end.
	/// </summary>
	public class DrawLine : DrawObject
	{
		private PointF startPoint;
		private PointF endPoint;

		public DrawLine(float x1, float y1, float x2, float y2)
		{
			startPoint = new PointF(x1, y1);
			endPoint = new PointF(x2, y2);
		}

		public PointF StartPoint
		{
			get { return startPoint; }
		}

		public PointF EndPoint
		{
			get { return endPoint; }
		}

		public override void Draw(Graphics g)
		{
			using (Pen pen = new Pen(Stroke, StrokeWidth))
				g.DrawLine(pen, startPoint, endPoint);
		}

		public override int HandleCount
		{
			get { return 2; }
		}

		public override PointF GetHandle(int handleNumber)
		{
			return handleNumber == 1 ? startPoint : endPoint;
		}

		public override void MoveHandleTo(Point point, int handleNumber)
		{
			if (handleNumber == 1)
				startPoint = point;
			else
				endPoint = point;
		}

		public override bool PointInObject(PointF point)
		{
			// Tolerance is half the pen plus 3 pixels, so a 1-pixel line is hit within 3.5 pixels.
			return IsNearSegment(point, startPoint, endPoint, StrokeWidth / 2f + 3);
		}

		public override RectangleF GetBounds()
		{
			// Normalized, so a line drawn right to left or bottom to top still gives a box that a
			// net rectangle can contain.
			return DrawRectangle.GetNormalizedRectangle(startPoint, endPoint);
		}

		public override void Move(float deltaX, float deltaY)
		{
			startPoint = new PointF(startPoint.X + deltaX, startPoint.Y + deltaY);
			endPoint = new PointF(endPoint.X + deltaX, endPoint.Y + deltaY);
		}

		/// <summary>
		/// Whether point lies within distance of the segment from a to b.
		/// </summary>
		public static bool IsNearSegment(PointF point, PointF a, PointF b, float distance)
		{
			float dx = b.X - a.X, dy = b.Y - a.Y;
			float lengthSquared = dx * dx + dy * dy;
			// t is the projection of point onto the segment as a fraction of its length, clamped
			// to 0..1 so the nearest point stays on the segment; a zero-length segment uses a.
			// From 0,0 to 10,0, point 15,2 gives t 1.5, clamped to 1, distance squared 25 + 4 =
			// 29.
			float t = lengthSquared == 0 ? 0 : ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / lengthSquared;
			t = Math.Max(0, Math.Min(1, t));
			float px = a.X + t * dx - point.X, py = a.Y + t * dy - point.Y;
			return px * px + py * py <= distance * distance;
		}
	}
}
