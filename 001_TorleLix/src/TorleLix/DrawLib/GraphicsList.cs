using System.Collections.Generic;
using System.Drawing;

namespace TorleLix.DrawLib
{
	/// <summary>
	/// The shapes of a board, newest first: Add puts a shape at index 0.
	/// </summary>
	public class GraphicsList
	{
		private List<DrawObject> list = new List<DrawObject>();

		public DrawObject this[int index]
		{
			get { return list[index]; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		public int SelectionCount
		{
			get { return list.FindAll(o => o.Selected).Count; }
		}

		public void Add(DrawObject o)
		{
			list.Insert(0, o);
		}

		public void Remove(DrawObject o)
		{
			list.Remove(o);
		}

		/// <summary>
		/// The index-th selected shape, in list order.
		/// </summary>
		public DrawObject GetSelectedObject(int index)
		{
			return list.FindAll(o => o.Selected)[index];
		}

		public void UnselectAll()
		{
			foreach (DrawObject o in list)
				o.Selected = false;
		}

		/// <summary>
		/// Selects every shape that lies wholly inside the rectangle.
		/// </summary>
		public void SelectInRectangle(RectangleF rectangle)
		{
			foreach (DrawObject o in list)
			{
				if (rectangle.Contains(o.GetBounds()))
					o.Selected = true;
			}
		}
	}
}
