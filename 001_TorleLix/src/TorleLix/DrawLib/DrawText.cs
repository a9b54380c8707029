using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// Text drawn inside its rectangle in its font, colour and format; until it has text, the
	/// rectangle outline.
	/// </summary>
	public class DrawText : DrawRectangle
	{
		public DrawText(float x, float y) : base(x, y, 1, 1)
		{
		}

		public string Text { get; set; }

		public Font Font { get; set; } = SystemFonts.DefaultFont;

		public Color TextColor { get; set; } = Color.Black;

		public StringFormat Format { get; set; } = new StringFormat();

		public override void Draw(Graphics g)
		{
			if (string.IsNullOrEmpty(Text))
			{
				base.Draw(g);
				return;
			}
			using (Brush brush = new SolidBrush(TextColor))
				g.DrawString(Text, Font, brush, GetNormalizedRectangle(Rectangle), Format);
		}
	}
}
