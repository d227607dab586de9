using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions.LL
{
    public static class _RemoveTransparent
    {
        /// <summary>
        /// Trims the fully transparent rows and columns: on every side (All) or only at the bottom
        /// (Bottom). A picture with nothing visible is trimmed to one row (and one column for All).
        /// </summary>
        public unsafe static Bitmap RemoveTransparent(Bitmap Image, RemoveTypes Type)
        {
            Bitmap src = SdkIntern.GetArgbCopy(Image);
            int left = src.Width, top = src.Height, right = -1, bottom = -1;
            BitmapData d = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < src.Height; y++)
            {
                byte* p = (byte*)d.Scan0 + y * d.Stride;
                for (int x = 0; x < src.Width; x++, p += 4)
                {
                    if (p[3] == 0) continue;
                    if (x < left) left = x;
                    if (x > right) right = x;
                    if (y < top) top = y;
                    bottom = y;
                }
            }
            src.UnlockBits(d);
            Rectangle keep = Type == RemoveTypes.All
                ? new Rectangle(left, top, right - left + 1, bottom - top + 1)
                : new Rectangle(0, 0, src.Width, bottom + 1);
            if (bottom < 0) keep = new Rectangle(0, 0, Type == RemoveTypes.All ? 1 : src.Width, 1);
            Bitmap res = src.Clone(keep, PixelFormat.Format32bppArgb);
            src.Dispose();
            return res;
        }
    }
}
