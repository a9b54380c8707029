using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TorleLix.WhiteBoard
{
    /// <summary>
    /// Represents the abstract class for tools
    /// </summary>
    /// <remarks>
    /// All custom tools must inherit from this class.
    /// </remarks>
    public abstract class Tool
    {
        /// <summary>
        /// The constructor is protected, so only derived tools can create an instance. The three
        /// handlers below are empty virtual methods, so a tool overrides only the mouse events it
        /// reacts to and the rest do nothing.
        /// </summary>
        protected Tool()
        {
        }

        /// <summary>
        /// Occurs when the mouse button is pressed over a DrawArea
        /// </summary>
        /// <param name="drawArea"></param>
        /// <param name="e"></param>
        public virtual void OnMouseDown(DrawCanvas drawArea, MouseEventArgs e) { }

        /// <summary>
        /// Occurs when the mouse pointer is moved
        /// </summary>
        /// <param name="drawArea"></param>
        /// <param name="e"></param>
        public virtual void OnMouseMove(DrawCanvas drawArea, MouseEventArgs e) { }

        /// <summary>
        /// Occurs when the mouse button is released
        /// </summary>
        /// <param name="drawArea"></param>
        /// <param name="e"></param>
        public virtual void OnMouseUp(DrawCanvas drawArea, MouseEventArgs e) { }
    }
}
