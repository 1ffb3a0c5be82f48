/*
 * Loads an image file into a Bitmap that no longer depends on the file, or returns null if the
 * path is missing or unreadable as an image.
 */
using System.Drawing;
using System.IO;

namespace SolvoTra.IODDCatalog.Classes
{
    public static class Helper
    {
        /// <summary>
        /// Load an image by given path
        /// </summary>
        /// <returns>a bitmap object if succeeded, otherwise null</returns>
        public static Image LoadImageFromFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                Image img = null;
                try
                {
                    // Copying into a new Bitmap lets this file-backed one be disposed, so the
                    // returned image does not keep the file open.
                    using (Bitmap tempImg = new Bitmap(filePath))
                    {
                        img = new Bitmap(tempImg);
                    }
                    return img;
                }
                catch
                {
                    img = null;
                }
                return img;
            }
            return null;
        }


    }
}
