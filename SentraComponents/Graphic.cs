using System.Drawing;
using System.Drawing.Drawing2D;

namespace Utilities
{
    public static class Graphic
    {
        /// <summary>Returns a new bitmap of the given size with the image drawn scaled into it.</summary>
        public static Bitmap ResizeImage(Bitmap image, Size size)
        {
            Bitmap res = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height));
            }
            return res;
        }
    }
}
