using System.Drawing;
using System.Windows.Forms;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// Base of the shapes the whiteboard draws. Handles are numbered from 1; HitTest gives -1 for a
	/// miss, 0 for the body and n for handle n, handles counting only while the shape is selected.
	/// </summary>
	public abstract class DrawObject
	{
		private const int HandleSize = 7;

		public bool Selected { get; set; }

		public Color Stroke { get; set; } = Color.Black;

		public Color Fill { get; set; } = Color.White;

		public int StrokeWidth { get; set; } = 1;

		public string Identifier { get; set; }

		public abstract int HandleCount { get; }

		public abstract PointF GetHandle(int handleNumber);

		public abstract bool PointInObject(PointF point);

		/// <summary>
		/// The smallest rectangle holding the shape; a net rectangle selects the shapes whose
		/// bounds it holds.
		/// </summary>
		public abstract RectangleF GetBounds();

		public abstract void MoveHandleTo(Point point, int handleNumber);

		public abstract void Move(float deltaX, float deltaY);

		public abstract void Draw(Graphics g);

		public virtual void Normalize()
		{
		}

		public virtual Cursor GetHandleCursor(int handleNumber)
		{
			return Cursors.SizeAll;
		}

		public int HitTest(PointF point)
		{
			if (Selected)
			{
				for (int i = 1; i <= HandleCount; i++)
				{
					if (GetHandleRectangle(i).Contains(point))
						return i;
				}
			}
			return PointInObject(point) ? 0 : -1;
		}

		public RectangleF GetHandleRectangle(int handleNumber)
		{
			PointF p = GetHandle(handleNumber);
			return new RectangleF(p.X - HandleSize / 2, p.Y - HandleSize / 2, HandleSize, HandleSize);
		}

		/// <summary>
		/// Draws the handles of a selected shape.
		/// </summary>
		public void DrawTracker(Graphics g)
		{
			if (!Selected)
				return;
			for (int i = 1; i <= HandleCount; i++)
				g.FillRectangle(Brushes.Black, GetHandleRectangle(i));
		}
	}
}
