using System;
using System.Drawing;

namespace VALVINOR.Expression
{
    // A class to pass on the icon and icon string
    public class OnIconChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are set only in the constructor and have no setters, so a handler sees the
        /// picture and text code exactly as the event raiser passed them.
        /// </summary>
        private Image iconImage;
        private string iconString;

        // Stores the Image and String
        public OnIconChangedEventArgs(Image img, String str)
        {
            // No null check here; a null image or string passes straight through to handlers.
            this.iconImage = img;
            this.iconString = str;
        }

        // Gives the Image back
        public Image GetIconImage
        {
            get { return this.iconImage; }
        }

        // Gives the String back
        public String GetIconString
        {
            get { return this.iconString; }
        }
    }
}
