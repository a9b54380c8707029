using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorleLix.DrawLib;

namespace TorleLix.WhiteBoard
{
	/// <summary>
	/// The whiteboard control. It hands its mouse events to the tool ActiveTool names, paints the
	/// shapes of GraphicsList, and raises OnWhiteBoardDraw when a mouse action that changed the
	/// board ends.
	/// </summary>
	public class DrawCanvas : UserControl
	{
		public enum DrawToolType
		{
			Pointer,
			Line,
			Arrow,
			Rectangle,
			Ellipse,
			Pencil,
			Eraser,
			Text,
			Image
		}

		// Set by ToolPointer: whether the last press moves the selection, the handle it resizes,
		// and how far the mouse has been dragged since the last finished action.
		public bool moveFlag;
		public int resizeHandleNumber;
		public float xDistance;
		public float yDistance;

		private Tool[] tools;
		private GraphicsList graphicsList = new GraphicsList();
		private bool dirty;

		public event EventHandler<OnWhiteBoardDrawEventArgs> OnWhiteBoardDraw;

		public DrawCanvas()
		{
			// One tool for each DrawToolType, in the order of its values.
			tools = new Tool[] { new ToolPointer(), new ToolLine(), new ToolArrow(), new ToolRectangle(), new ToolEllipse(),
				new ToolPolygon(), new ToolEraser(), new ToolText(), new ToolImage() };
			LineSize = 1;
			LineColor = Color.Black;
			BackColor = Color.White;
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public GraphicsList GraphicsList
		{
			get { return graphicsList; }
		}

		public DrawToolType ActiveTool { get; set; }

		public int LineSize { get; set; }

		public Color LineColor { get; set; }

		public Color BackgroundColor
		{
			get { return BackColor; }
			set { BackColor = value; }
		}

		public RectangleF NetRectangle { get; set; }

		public bool DrawNetRectangle { get; set; }

		/// <summary>
		/// Marks that the shapes were moved or resized, so the ending mouse action is reported.
		/// </summary>
		public void SetDirty()
		{
			dirty = true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The newest shape is at index 0, so painting from the end puts it on top.
			for (int i = graphicsList.Count - 1; i >= 0; i--)
			{
				graphicsList[i].Draw(e.Graphics);
				graphicsList[i].DrawTracker(e.Graphics);
			}
			if (DrawNetRectangle)
			{
				using (Pen pen = new Pen(Color.Black))
				{
					pen.DashStyle = DashStyle.Dash;
					e.Graphics.DrawRectangle(pen, NetRectangle.X, NetRectangle.Y, NetRectangle.Width, NetRectangle.Height);
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				tools[(int)ActiveTool].OnMouseDown(this, e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			tools[(int)ActiveTool].OnMouseMove(this, e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left)
				return;
			tools[(int)ActiveTool].OnMouseUp(this, e);
			OnWhiteBoardDrawEventArgs args = new OnWhiteBoardDrawEventArgs();
			if (ActiveTool == DrawToolType.Pointer)
			{
				if (dirty && graphicsList.SelectionCount > 0)
				{
					args.DrawObject = graphicsList.GetSelectedObject(0).Identifier;
					for (int i = 1; i < graphicsList.SelectionCount; i++)
						args.DrawObject += "," + graphicsList.GetSelectedObject(i).Identifier;
					args.DrawCommand = moveFlag ? "Move " + xDistance + " " + yDistance : "Resize " + resizeHandleNumber;
				}
			}
			else if (FinishNewObject())
			{
				args.DrawObject = graphicsList[0].Identifier;
				args.DrawCommand = ActiveTool.ToString();
			}
			dirty = false;
			xDistance = 0;
			yDistance = 0;
			if (args.DrawCommand != null && OnWhiteBoardDraw != null)
				OnWhiteBoardDraw(this, args);
		}

		/// <summary>
		/// Asks for the text or the picture of a box the text or image tool has placed; Cancel
		/// takes the box away. Returns whether the new shape stays.
		/// </summary>
		private bool FinishNewObject()
		{
			bool keep = true;
			if (ActiveTool == DrawToolType.Text)
			{
				using (PropertiesText dialog = new PropertiesText())
				{
					keep = dialog.ShowDialog(this) == DialogResult.OK;
					if (keep)
					{
						DrawText text = (DrawText)graphicsList[0];
						text.Text = dialog.InputText;
						text.Font = dialog.FontText;
						text.TextColor = dialog.FontColor;
						text.Format = dialog.TextAnchor;
					}
				}
			}
			else if (ActiveTool == DrawToolType.Image)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Filter = DrawLib.DrawLib.GRAPHICS_EXTS;
					keep = dialog.ShowDialog(this) == DialogResult.OK;
					if (keep)
						((DrawImage)graphicsList[0]).LoadFile(dialog.FileName);
				}
			}
			if (!keep)
				graphicsList.Remove(graphicsList[0]);
			Refresh();
			return keep;
		}
	}
}
