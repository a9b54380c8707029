/*
 * Event data that carries two strings, a drawn object and a draw command; it is created empty and
 * filled through the setters.
 */
using System;

namespace TorleLix.WhiteBoard
{
	public class OnWhiteBoardDrawEventArgs : EventArgs
	{
		private string drawObject;

		private string drawCommand;

		public OnWhiteBoardDrawEventArgs()
		{
		}

		public string DrawObject
		{
			get
			{
				return drawObject;
			}
			set
			{
				drawObject = value;
			}
		}

		public string DrawCommand
		{
			get
			{
				return drawCommand;
			}
			set
			{
				drawCommand = value;
			}
		}
	}
}
