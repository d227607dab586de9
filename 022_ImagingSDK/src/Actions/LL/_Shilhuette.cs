using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions.LL
{
    public static class _Shilhuette
    {
        /// <summary>
        /// Returns the outline of the picture: every pixel that is not fully transparent takes
        /// Foreground's colour with its own alpha; fully transparent pixels become Background.
        /// </summary>
        public unsafe static Bitmap Shilhuette(Bitmap Image, Color Foreground, Color Background)
        {
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            BitmapData d = res.LockBits(new Rectangle(0, 0, res.Width, res.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int y = 0; y < res.Height; y++)
            {
                byte* p = (byte*)d.Scan0 + y * d.Stride;
                for (int x = 0; x < res.Width; x++, p += 4)
                {
                    Color c = p[3] > 0 ? Color.FromArgb(p[3], Foreground) : Background;
                    p[0] = c.B;
                    p[1] = c.G;
                    p[2] = c.R;
                    p[3] = c.A;
                }
            }
            res.UnlockBits(d);
            return res;
        }
    }
}
