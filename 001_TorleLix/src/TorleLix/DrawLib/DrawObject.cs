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

		private bool selected;
		private Color stroke = Color.Black;
		private Color fill = Color.White;
		private int strokeWidth = 1;
		private string identifier;

		public bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}

		public Color Stroke
		{
			get { return stroke; }
			set { stroke = value; }
		}

		public Color Fill
		{
			get { return fill; }
			set { fill = value; }
		}

		public int StrokeWidth
		{
			get { return strokeWidth; }
			set { strokeWidth = value; }
		}

		public string Identifier
		{
			get { return identifier; }
			set { identifier = value; }
		}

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
			if (selected)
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
			if (!selected)
				return;
			for (int i = 1; i <= HandleCount; i++)
				g.FillRectangle(Brushes.Black, GetHandleRectangle(i));
		}
	}
}
