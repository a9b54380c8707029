/*
 * Holds a freehand line as an ordered point list that starts with two points and grows through
 * AddPoint. Handles map one to one onto the points, hit testing checks each consecutive segment
 * with DrawLine.IsNearSegment, and the bounds are the union of all the points.
 */
using System.Collections.Generic;
using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// A freehand line through its points; each point is a handle, the last one handle HandleCount.
	/// </summary>
	public class DrawPolygon : DrawObject
	{
		private List<PointF> points = new List<PointF>();

		public DrawPolygon(float x1, float y1, float x2, float y2)
		{
			points.Add(new PointF(x1, y1));
			points.Add(new PointF(x2, y2));
		}

		public void AddPoint(Point point)
		{
			points.Add(point);
		}

		public override void Draw(Graphics g)
		{
			using (Pen pen = new Pen(Stroke, StrokeWidth))
				g.DrawLines(pen, points.ToArray());
		}

		public override int HandleCount
		{
			get { return points.Count; }
		}

		public override PointF GetHandle(int handleNumber)
		{
			// Handle numbers are 1-based, so handle 1 is points[0]; a number outside 1..Count
			// throws from the list.
			return points[handleNumber - 1];
		}

		public override void MoveHandleTo(Point point, int handleNumber)
		{
			points[handleNumber - 1] = point;
		}

		public override bool PointInObject(PointF point)
		{
			for (int i = 1; i < points.Count; i++)
			{
				if (DrawLine.IsNearSegment(point, points[i - 1], points[i], StrokeWidth / 2f + 3))
					return true;
			}
			return false;
		}

		public override RectangleF GetBounds()
		{
			// Each point becomes a zero-size rectangle, and the union grows to cover them all:
			// points 2,5 and 8,1 give the box from 2,1 to 8,5.
			RectangleF bounds = DrawRectangle.GetNormalizedRectangle(points[0], points[0]);
			foreach (PointF p in points)
				bounds = RectangleF.Union(bounds, DrawRectangle.GetNormalizedRectangle(p, p));
			return bounds;
		}

		public override void Move(float deltaX, float deltaY)
		{
			for (int i = 0; i < points.Count; i++)
				points[i] = new PointF(points[i].X + deltaX, points[i].Y + deltaY);
		}
	}
}
