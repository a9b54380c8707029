/*
 * Copies one screen rectangle into a 32-bit ARGB bitmap, may draw a watermark image over it, and
 * saves the result as a PNG file.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TorleLix.Record
{
    public class RectangleCapture
    {
        public RectangleCapture()
        {
        }

        /// <summary>
        /// Passes a null watermark, so the capture is saved without any overlay.
        /// </summary>
        public static void Capture(Rectangle rect, string imagePath, string imageName)
        {
            Capture(rect, imagePath, imageName, null, 0, 0);
        }

        public static void Capture(Rectangle rect, string imagePath, string imageName, Bitmap watermark,int iLeft,int iTop)
        {

            // The bitmap matches the rectangle's size, so a zero width or height makes this
            // constructor throw before anything is captured.
            Bitmap rectBitmap = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

            Graphics rectGraphics = Graphics.FromImage(rectBitmap);


            try
            {
                // Copies from screen point (rect.X, rect.Y) into the bitmap's top-left corner, so
                // for a rectangle at (100, 50) that pixel becomes (0, 0).
                rectGraphics.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);

                // The watermark is drawn at its own size, at (iLeft, iTop) in the captured image
                // rather than on the screen.
                if (watermark != null)
                    rectGraphics.DrawImage(watermark, iLeft, iTop);

                // The path and name are joined with no separator, so imagePath must end with one.
                rectBitmap.Save(imagePath + imageName, ImageFormat.Png);
                rectBitmap.Dispose();
                rectGraphics.Dispose();
            }
            
            finally
            {
                // The graphics object and the bitmap may already be disposed here; calling Dispose
                // twice is allowed.
                if (rectGraphics != null)
                    rectGraphics.Dispose();
                rectBitmap.Dispose();
            }
        }
    }
}
