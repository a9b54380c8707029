/*
 * Image tool built on ToolRectangle: a click drops a DrawImage at the press point, and a second
 * constructor places an image file with explicit bounds.
 */
using TorleLix.DrawLib;
using System.Windows.Forms;

namespace TorleLix.WhiteBoard
{
	public class ToolImage : ToolRectangle
	{
		public ToolImage() : base()
		{
			this.Cursor = new Cursor(this.GetResourceCursorByName("curBitmap"));
		}

		/// <summary>
		/// Adds the image straight away using the file and size given, without a mouse press.
		/// </summary>
		public ToolImage(DrawCanvas drawArea, string imgFile, float pX, float pY, float imgWidth, float imgHeight)
		{
			AddNewObject(drawArea, new DrawImage(imgFile, pX, pY, imgWidth, imgHeight));
		}

		public override void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e)
		{
			AddNewObject(drawArea, new DrawImage(e.X, e.Y));
		}
	}
}
