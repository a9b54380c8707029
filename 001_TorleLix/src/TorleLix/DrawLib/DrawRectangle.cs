/*
 * Stores one rectangle that handle drags may leave with a negative width or height; drawing, hit
 * testing and bounds go through GetNormalizedRectangle, and Normalize writes the normalized form
 * back. Handles sit at the corners and edge midpoints, and the handle number decides which edges a
 * drag moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// A rectangle outline. Handles 1 to 8 run clockwise from the top-left corner, so 5 is the
	/// bottom-right corner.
	/// </summary>
	public class DrawRectangle : DrawObject
	{
		private RectangleF rectangle;

		public DrawRectangle(float x, float y, float width, float height)
		{
			rectangle = new RectangleF(x, y, width, height);
		}

		public RectangleF Rectangle
		{
			get { return rectangle; }
		}

		public static RectangleF GetNormalizedRectangle(PointF p1, PointF p2)
		{
			// Orders the coordinates, so the points 10,20 and 4,5 give the box from 4,5 to 10,20
			// whatever the drag direction.
			return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
		}

		public static RectangleF GetNormalizedRectangle(RectangleF r)
		{
			return GetNormalizedRectangle(r.Location, new PointF(r.Right, r.Bottom));
		}

		public override void Draw(Graphics g)
		{
			using (Pen pen = new Pen(Stroke, StrokeWidth))
			{
				RectangleF r = GetNormalizedRectangle(rectangle);
				g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
			}
		}

		public override int HandleCount
		{
			get { return 8; }
		}

		public override PointF GetHandle(int handleNumber)
		{
			// Taken from the stored rectangle, not the normalized one, so after a flip each handle
			// number stays with the edge it was dragged onto.
			float xCenter = rectangle.X + rectangle.Width / 2;
			float yCenter = rectangle.Y + rectangle.Height / 2;
			switch (handleNumber)
			{
				case 1: return new PointF(rectangle.Left, rectangle.Top);
				case 2: return new PointF(xCenter, rectangle.Top);
				case 3: return new PointF(rectangle.Right, rectangle.Top);
				case 4: return new PointF(rectangle.Right, yCenter);
				case 5: return new PointF(rectangle.Right, rectangle.Bottom);
				case 6: return new PointF(xCenter, rectangle.Bottom);
				case 7: return new PointF(rectangle.Left, rectangle.Bottom);
				default: return new PointF(rectangle.Left, yCenter);
			}
		}

		public override Cursor GetHandleCursor(int handleNumber)
		{
			switch (handleNumber)
			{
				// Opposite corners share a diagonal cursor and the top and bottom midpoints the
				// vertical one; handles 4 and 8 fall through to horizontal.
				case 1: case 5: return Cursors.SizeNWSE;
				case 2: case 6: return Cursors.SizeNS;
				case 3: case 7: return Cursors.SizeNESW;
				default: return Cursors.SizeWE;
			}
		}

		public override void MoveHandleTo(Point point, int handleNumber)
		{
			float left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom;
			// Corner handles move two edges and midpoints move one: handle 5 sets right and
			// bottom, handle 8 only left. Dragging left past right leaves a negative width until
			// Normalize.
			if (handleNumber == 1 || handleNumber == 7 || handleNumber == 8)
				left = point.X;
			if (handleNumber >= 3 && handleNumber <= 5)
				right = point.X;
			if (handleNumber >= 1 && handleNumber <= 3)
				top = point.Y;
			if (handleNumber >= 5 && handleNumber <= 7)
				bottom = point.Y;
			rectangle = new RectangleF(left, top, right - left, bottom - top);
		}

		public override bool PointInObject(PointF point)
		{
			return GetNormalizedRectangle(rectangle).Contains(point);
		}

		public override RectangleF GetBounds()
		{
			return GetNormalizedRectangle(rectangle);
		}

		public override void Move(float deltaX, float deltaY)
		{
			// rectangle is a field, so its X and Y can be changed in place.
			rectangle.X += deltaX;
			rectangle.Y += deltaY;
		}

		public override void Normalize()
		{
			rectangle = GetNormalizedRectangle(rectangle);
		}
	}
}
