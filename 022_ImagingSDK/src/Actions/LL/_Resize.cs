/*
 * Draws the whole picture stretched onto a new bitmap of the requested size, with the caller's
 * interpolation and the source's resolution.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Actions.LL
{
    public static class _Resize
    {
        /// <summary>
        /// Returns the picture scaled to Size with the given interpolation.
        /// </summary>
        public static Bitmap Resize(Bitmap Image, Size Size, InterpolationMode Mode)
        {
            // Each side is raised to at least 1 because a Bitmap cannot have zero size, so 0 x 40
            // becomes 1 x 40.
            Bitmap res = new Bitmap(System.Math.Max(1, Size.Width), System.Math.Max(1, Size.Height));
            SdkIntern.SameResolution(res, Image);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.InterpolationMode = Mode;
                // Samples at pixel centres so the scaled edges don't shift by half a pixel.
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(Image, new Rectangle(0, 0, res.Width, res.Height));
            }
            return res;
        }
    }
}
