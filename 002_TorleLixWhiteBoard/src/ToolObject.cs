/*
 * Shared base for the drawing tools: it holds the tool cursor, loads cursor and image resources by
 * name, and adds new objects with the canvas's current line size, line color and background color.
 * The subclasses' OnMouseDown calls AddNewObject, their OnMouseMove reshapes item 0 of
 * GraphicsList, and this OnMouseUp normalizes that item and releases mouse capture.
 */
using System;
using TorleLix.DrawLib;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace TorleLix.WhiteBoard
{
	public abstract class ToolObject : Tool
	{
		private Cursor cursor;

		protected ToolObject() : base()
		{
		}

		protected Cursor Cursor
		{
			get
			{
				return cursor;
			}
			set
			{
				cursor = value;
			}
		}

		public Image GetResourceImageByName(string resName)
		{
			// Returns null when the resource is missing or is not an Image, because of the as
			// cast.
			return WhiteBoardIcons.ToolbarImages.ResourceSource.GetObject(resName) as Image;
		}

		protected Stream GetResourceCursorByName(string resName)
		{
			// The resource must be stored as a byte array; if it is missing, the cast yields null
			// and new MemoryStream throws ArgumentNullException.
			byte[] cursorBytes = (byte[])WhiteBoardIcons.ToolbarImages.ResourceSource.GetObject(resName);
			return new MemoryStream(cursorBytes);
		}

		public override void OnMouseUp(DrawCanvas drawArea, MouseEventArgs e)
		{
			// Normalizes the object just drawn, so later hit tests and moves see its final bounds.
			drawArea.GraphicsList[0].Normalize();
			drawArea.Capture = false;
			drawArea.Refresh();
		}

		protected void AddNewObject(DrawCanvas drawArea, DrawObject o)
		{
			drawArea.GraphicsList.UnselectAll();
			// Pencil and eraser strokes are never left selected; every other new shape is selected
			// right after it is created.
			if ((drawArea.ActiveTool != DrawCanvas.DrawToolType.Pencil) && (drawArea.ActiveTool != DrawCanvas.DrawToolType.Eraser))
				o.Selected = true;
			o.StrokeWidth = drawArea.LineSize;
			o.Stroke = drawArea.LineColor;
			o.Fill = drawArea.BackgroundColor;
			// A fresh GUID gives each new object its own identifier; the overload below takes an
			// existing ID instead.
			o.Identifier = System.Guid.NewGuid().ToString();
			drawArea.GraphicsList.Add(o);
			// Capture keeps mouse moves and the release coming to the canvas during the drag, even
			// when the pointer leaves it.
			drawArea.Capture = true;
			drawArea.Refresh();
		}

		protected void AddNewObject(DrawCanvas drawArea, DrawObject o, string objectID)
		{
			drawArea.GraphicsList.UnselectAll();
			if ((drawArea.ActiveTool != DrawCanvas.DrawToolType.Pencil) && (drawArea.ActiveTool != DrawCanvas.DrawToolType.Eraser))
				o.Selected = true;
			o.StrokeWidth = drawArea.LineSize;
			o.Stroke = drawArea.LineColor;
			o.Fill = drawArea.BackgroundColor;
			o.Identifier = objectID;
			drawArea.GraphicsList.Add(o);
			drawArea.Capture = true;
			drawArea.Refresh();
		}
	}
}
