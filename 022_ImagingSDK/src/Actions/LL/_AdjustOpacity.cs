/*
 * Returns a 32-bit ARGB copy whose alpha bytes are scaled in place through locked bits; the colour
 * bytes stay as they are.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustOpacity
    {
        /// <summary>
        /// Scales every pixel's alpha to Percent (0..100) of itself.
        /// </summary>
        public unsafe static Bitmap AdjustOpacity(Bitmap Image, int Percent)
        {
            Percent = Tools.GenericFunctions.CorrectRange(Percent, 0, 100);
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            BitmapData d = res.LockBits(new Rectangle(0, 0, res.Width, res.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int y = 0; y < res.Height; y++)
            {
                // Rows are Stride bytes apart, which can be more than Width * 4.
                byte* p = (byte*)d.Scan0 + y * d.Stride;
                // Alpha is byte 3 of each 4-byte pixel; integer division rounds down, e.g. alpha
                // 255 at 50 percent gives 127.
                for (int x = 0; x < res.Width; x++, p += 4)
                    p[3] = (byte)(p[3] * Percent / 100);
            }
            res.UnlockBits(d);
            return res;
        }
    }
}
