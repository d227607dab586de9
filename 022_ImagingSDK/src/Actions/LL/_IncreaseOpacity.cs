using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions.LL
{
    public static class _IncreaseOpacity
    {
        /// <summary>
        /// Raises every pixel's alpha by Percent of itself (capped at 255), so a faint blurred
        /// layer becomes denser while transparent pixels stay transparent.
        /// </summary>
        public unsafe static Bitmap IncreaseOpacity(Bitmap Image, int Percent)
        {
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            BitmapData d = res.LockBits(new Rectangle(0, 0, res.Width, res.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int y = 0; y < res.Height; y++)
            {
                byte* p = (byte*)d.Scan0 + y * d.Stride;
                for (int x = 0; x < res.Width; x++, p += 4)
                    p[3] = (byte)System.Math.Min(255, p[3] * (100 + Percent) / 100);
            }
            res.UnlockBits(d);
            return res;
        }
    }
}
