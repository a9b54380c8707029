/*
 * Looks up an image by name in the ResourceImages resource set.
 */
namespace VALVINOR.ResourceLib
{
    public class ClassImages
    {
        public static System.Drawing.Image GetImagesByName(string imageName)
        {
            // Yields null when no resource has that name or it isn't an Image.
            return ResourceLib.ResourceImages.ResourceManager.GetObject(imageName) as System.Drawing.Image;
        }
    }
}
