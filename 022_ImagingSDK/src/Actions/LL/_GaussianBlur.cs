using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Imaging.SDK.Actions.LL
{
    public static class _GaussianBlur
    {
        /// <summary>
        /// Blurs all four channels. The blur reaches about the square root of Amount pixels to
        /// each side (0 leaves the picture as it is), which fits the margins the effects leave
        /// for it: Glow Softness / 3 for an Amount of 5 * Softness, PerspetiveShadow Softness / 4
        /// for Softness.
        /// </summary>
        public static Bitmap GaussianBlur(Bitmap Image, int Amount)
        {
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            Rectangle rect = new Rectangle(0, 0, res.Width, res.Height);
            BitmapData d = res.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Rows are copied one by one, so the arrays hold exactly width * 4 bytes a row.
            int row = res.Width * 4;
            byte[] src = new byte[row * res.Height];
            byte[] dst = new byte[src.Length];
            for (int y = 0; y < res.Height; y++)
                Marshal.Copy(d.Scan0 + y * d.Stride, src, y * row, row);
            // SdkIntern squares the radius into the kernel's reach; the tiny addition keeps the
            // square from falling just below a whole number.
            SdkIntern.GaussianBlur(res.Width, res.Height, System.Math.Pow(System.Math.Max(0, Amount), 0.25) + 1e-9, ref src, ref dst);
            for (int y = 0; y < res.Height; y++)
                Marshal.Copy(dst, y * row, d.Scan0 + y * d.Stride, row);
            res.UnlockBits(d);
            return res;
        }
    }
}
