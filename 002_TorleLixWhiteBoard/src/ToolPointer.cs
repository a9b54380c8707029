/*
 * Selection tool driven by a small state machine. OnMouseDown picks a mode in priority order:
 * resizing a handle of a selected object, moving the object hit in its body, or a rubber-band net
 * selection. OnMouseMove then resizes, moves or grows the net rectangle, and OnMouseUp selects
 * what the net covers and normalizes the resized object. lastPoint and startPoint carry the drag
 * positions between these calls, so each drag must begin with OnMouseDown.
 */
using System;
using TorleLix.DrawLib;
using System.Drawing;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolPointer : Tool
	{
		/// <summary>
		/// The object being resized; set only in resize mode and cleared on mouse up.
		/// </summary>
		private DrawObject tmpDrawObject;
		
		private int tmpHandleNumber;
		
		/// <summary>
		/// Current drag mode; every press first resets it to Idle.
		/// </summary>
		private PointerState selectMode = PointerState.Idle;
		
		/// <summary>
		/// Last mouse position, used to find the step of each move.
		/// </summary>
		private PointF lastPoint = new PointF(0, 0);
		
		/// <summary>
		/// Press position; the net rectangle always spans from here to lastPoint.
		/// </summary>
		private PointF startPoint = new PointF(0, 0);

		public ToolPointer() : base()
		{
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			this.selectMode = PointerState.Idle;
			drawArea.moveFlag = false;
			PointF ptNew = new Point(e.X, e.Y);
			int numSel = drawArea.GraphicsList.SelectionCount;
			for (int i = 0; i < numSel; i++)
			{
				DrawObject o = drawArea.GraphicsList.GetSelectedObject(i);
				// A positive result is a handle number, and 0 means the point lies inside the
				// object's body.
				int handleNumber = o.HitTest(ptNew);
				if (handleNumber > 0)
				{
					this.selectMode = PointerState.ResizeHandle;
					drawArea.moveFlag = false;
					drawArea.resizeHandleNumber = handleNumber;
					tmpDrawObject = o;
					this.tmpHandleNumber = handleNumber;
					// Only the object being resized stays selected.
					drawArea.GraphicsList.UnselectAll();
					o.Selected = true;
					break;
				}
			}
			if (this.selectMode == PointerState.Idle)
			{
				int nCount = drawArea.GraphicsList.Count;
				DrawObject o = null;
				for (int i = 0; i < nCount; i++)
				{
					// The first object in list order whose body contains the point wins.
					if (drawArea.GraphicsList[i].HitTest(ptNew) == 0)
					{
						o = drawArea.GraphicsList[i];
						break;
					}
				}
				if (o != null)
				{
					this.selectMode = PointerState.MoveSelection;
					drawArea.moveFlag = true;
					drawArea.resizeHandleNumber = 0;
					// Without Ctrl, clicking an unselected object replaces the selection; clicking
					// one that is already selected keeps the group, so all of it moves together.
					if ((Control.ModifierKeys & Keys.Control) == 0 && !o.Selected)
						drawArea.GraphicsList.UnselectAll();
					o.Selected = true;
					drawArea.Cursor = Cursors.SizeAll;
				}
			}
			if (this.selectMode == PointerState.Idle)
			{
				// Holding Ctrl keeps the existing selection and adds to it.
				if ((Control.ModifierKeys & Keys.Control) == 0)
					drawArea.GraphicsList.UnselectAll();
				this.selectMode = PointerState.NetSelect;
				drawArea.moveFlag = false;
				drawArea.DrawNetRectangle = true;
			}
			lastPoint.X = e.X;
			lastPoint.Y = e.Y;
			startPoint.X = e.X;
			startPoint.Y = e.Y;
			drawArea.Capture = true;
			// Starts as a zero-size rectangle at the press point.
			drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
			drawArea.Refresh();
		}

		public override void OnMouseMove(DrawCanvas drawArea, MouseEventArgs e)
		{
			Point ptNew = new Point(e.X, e.Y);
			// With no button held, only the cursor changes, to the cursor of the first handle
			// under the pointer.
			if (e.Button == MouseButtons.None)
			{
				Cursor c = null;
				for (int i = 0; i < drawArea.GraphicsList.Count; i++)
				{
					int handleNumber =  drawArea.GraphicsList[i].HitTest(ptNew);
					if (handleNumber > 0)
					{
						c = drawArea.GraphicsList[i].GetHandleCursor(handleNumber);
						break;
					}
				}
				if (c == null) c = Cursors.Default;
				drawArea.Cursor = c;
			}
			else if (e.Button == MouseButtons.Left)
			{
				// The step since the last event, not since the press: a press at (10,10), then
				// moves to (13,14) and (15,14), give steps (3,4) and (2,0).
				float xDelta = e.X - lastPoint.X;
				float yDelta = e.Y - lastPoint.Y;
				// The canvas's running totals add up every step of the drag in any mode.
				drawArea.xDistance += xDelta;
				drawArea.yDistance += yDelta;
				lastPoint.X = e.X;
				lastPoint.Y = e.Y;
				if (this.selectMode == PointerState.ResizeHandle)
				{
					if (tmpDrawObject != null)
					{
						tmpDrawObject.MoveHandleTo(ptNew, tmpHandleNumber);
						drawArea.SetDirty();
						drawArea.Refresh();
					}
				}
				if (this.selectMode == PointerState.MoveSelection)
				{
					int numSel = drawArea.GraphicsList.SelectionCount;
					for (int i = 0; i < numSel; i++)
					{
						// Every selected object moves by the same step.
						drawArea.GraphicsList.GetSelectedObject(i).Move(xDelta, yDelta);
					}
					drawArea.Cursor = Cursors.SizeAll;
					drawArea.SetDirty();
					drawArea.Refresh();
				}
				if (this.selectMode == PointerState.NetSelect)
				{
					// Normalized, so dragging up or left from the start still gives a positive
					// width and height.
					drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
					drawArea.Refresh();
				}
			}
		}

		public override void OnMouseUp(DrawCanvas drawArea, MouseEventArgs e)
		{
			if (this.selectMode == PointerState.NetSelect)
			{
				// Selects the objects the net rectangle covers; with Ctrl held at the press, the
				// earlier selection stays as well.
				drawArea.GraphicsList.SelectInRectangle(drawArea.NetRectangle);
				this.selectMode = PointerState.Idle;
				drawArea.DrawNetRectangle = false;
			}
			if (tmpDrawObject != null)
			{
				// Normalizes the resized object once, at release.
				tmpDrawObject.Normalize();
				tmpDrawObject = null;
			}
			drawArea.Capture = false;
			drawArea.Refresh();
		}

		private enum PointerState
		{
			Idle,
			NetSelect,
			MoveSelection,
			ResizeHandle
		}
	}
}
