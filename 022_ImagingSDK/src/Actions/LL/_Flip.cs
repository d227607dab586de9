using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions.LL
{
    public static class _Flip
    {
        /// <summary>
        /// Returns a copy turned upside down. The rows are copied in reverse order
        /// (libgdiplus's RotateFlip leaves a bitmap that was drawn on unchanged).
        /// </summary>
        public unsafe static Bitmap Flip(Bitmap Image, FlipTypes Type)
        {
            Bitmap src = SdkIntern.GetArgbCopy(Image);
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            Rectangle rect = new Rectangle(0, 0, src.Width, src.Height);
            BitmapData s = src.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData d = res.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < src.Height; y++)
            {
                uint* from = (uint*)((byte*)s.Scan0 + (src.Height - 1 - y) * s.Stride);
                uint* to = (uint*)((byte*)d.Scan0 + y * d.Stride);
                for (int x = 0; x < src.Width; x++) to[x] = from[x];
            }
            src.UnlockBits(s);
            res.UnlockBits(d);
            src.Dispose();
            return res;
        }
    }
}
