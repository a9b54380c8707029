/*
 * Freehand polygon tool: a press creates a DrawPolygon and left-button moves extend it. A new
 * vertex is added only after the pointer has moved at least 15 pixels from the last one; smaller
 * moves just drag the newest vertex, which keeps the point count down. Releasing clears the
 * polygon reference and hands off to the base OnMouseUp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorleLix.DrawLib;

namespace TorleLix.WhiteBoard
{
	public class ToolPolygon : ToolObject
	{
		/// <summary>
		/// Compared against squared distance, so no square root is needed.
		/// </summary>
		private const int MinDistanceSquared = 15 * 15;

		/// <summary>
		/// Position of the last added vertex, the reference for the distance test.
		/// </summary>
		private int lastX;
		private int lastY;

		private DrawPolygon newPolygon;

		public ToolPolygon() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curPencil"));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			this.newPolygon = new DrawPolygon(e.X, e.Y, e.X+1, e.Y+1);
			AddNewObject(drawArea, this.newPolygon);
			lastX = e.X;
			lastY = e.Y;
		}

		public override void OnMouseMove(DrawCanvas drawArea,MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
			if (e.Button != MouseButtons.Left) return;
			if (this.newPolygon == null) return;

			Point ptNew = new Point(e.X, e.Y);
			// With the last vertex at (0,0), a move to (9,12) gives 81+144=225, which is not below
			// 225, so a point is added; a move to (9,11) gives 202, so the last vertex is dragged
			// instead.
			int d = (e.X - lastX)*(e.X - lastX) + (e.Y - lastY)*(e.Y - lastY);
			try
			{
				if (d < MinDistanceSquared)
				{
					// Passing HandleCount as the handle number moves the polygon's last point.
					this.newPolygon.MoveHandleTo(ptNew, this.newPolygon.HandleCount);
				}
				else
				{
					this.newPolygon.AddPoint(ptNew);
					lastX = e.X;
					lastY = e.Y;
				}

				drawArea.Refresh();
			}
			catch (Exception ex)
			{
                // Errors while editing the polygon are logged at low priority rather than escaping
                // the mouse handler.
                ErrH.Log(Interop.NativeLibraryLoader.DecodeBase64Text(@"VABvAG8AbABQAG8AbAB5AGcAbwBuAA=="), Interop.NativeLibraryLoader.DecodeBase64Text(@"TwBuAE0AbwB1AHMAZQA="), ex.ToString(), ErrH._LogPriority.Low);
			}
		}

		public override void OnMouseUp(DrawCanvas drawArea, MouseEventArgs e)
		{
			// Cleared so that moves after the release, with no new press, leave the finished
			// polygon alone.
			this.newPolygon = null;
			base.OnMouseUp (drawArea, e);
		}
	}
}
