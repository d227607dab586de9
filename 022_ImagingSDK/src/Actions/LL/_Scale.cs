using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Actions.LL
{
    public static class _Scale
    {
        /// <summary>
        /// Returns the picture scaled to PercentX percent of its width and PercentY of its height.
        /// </summary>
        public static Bitmap Scale(Bitmap Image, int PercentX, int PercentY, InterpolationMode Mode)
        {
            return _Resize.Resize(Image, new Size(Image.Width * PercentX / 100, Image.Height * PercentY / 100), Mode);
        }
    }
}
