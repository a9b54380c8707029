using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// Text drawn inside its rectangle in its font, colour and format; until it has text, the
	/// rectangle outline.
	/// </summary>
	public class DrawText : DrawRectangle
	{
		private string text;
		private Font font = SystemFonts.DefaultFont;
		private Color textColor = Color.Black;
		private StringFormat format = new StringFormat();

		public DrawText(float x, float y) : base(x, y, 1, 1)
		{
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public Font Font
		{
			get { return font; }
			set { font = value; }
		}

		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; }
		}

		public StringFormat Format
		{
			get { return format; }
			set { format = value; }
		}

		public override void Draw(Graphics g)
		{
			if (string.IsNullOrEmpty(text))
			{
				base.Draw(g);
				return;
			}
			using (Brush brush = new SolidBrush(textColor))
				g.DrawString(text, font, brush, GetNormalizedRectangle(Rectangle), format);
		}
	}
}
