using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Tools
{
    public static class MaskFunctions
    {
        /// <summary>
        /// Returns a copy of Image whose alpha is multiplied by the mask's gray level / 255 (the
        /// mask's red channel, pixel for pixel; the mask is at least as large as the image).
        /// </summary>
        public unsafe static Bitmap Mask(Bitmap Image, Bitmap Mask)
        {
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            Rectangle rect = new Rectangle(0, 0, res.Width, res.Height);
            BitmapData d = res.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            BitmapData m = Mask.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < res.Height; y++)
            {
                byte* p = (byte*)d.Scan0 + y * d.Stride;
                byte* q = (byte*)m.Scan0 + y * m.Stride;
                for (int x = 0; x < res.Width; x++, p += 4, q += 4)
                    p[3] = (byte)(p[3] * q[2] / 255);
            }
            res.UnlockBits(d);
            Mask.UnlockBits(m);
            return res;
        }
    }
}
