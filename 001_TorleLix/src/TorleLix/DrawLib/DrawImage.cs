using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// A picture stretched over its rectangle; until it has one, the rectangle outline.
	/// </summary>
	public class DrawImage : DrawRectangle
	{
		private Image image;

		public DrawImage(float x, float y) : base(x, y, 1, 1)
		{
		}

		public DrawImage(string fileName, float x, float y, float width, float height) : base(x, y, width, height)
		{
			LoadFile(fileName);
		}

		public void LoadFile(string fileName)
		{
			image = Image.FromFile(fileName);
		}

		public override void Draw(Graphics g)
		{
			if (image == null)
				base.Draw(g);
			else
				g.DrawImage(image, GetNormalizedRectangle(Rectangle));
		}
	}
}
