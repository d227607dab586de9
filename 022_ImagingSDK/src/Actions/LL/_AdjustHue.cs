/*
 * Rotates every pixel's hue through an HSL round trip while leaving alpha unchanged, and writes
 * the results into a new bitmap of the source's size. The source is only read. After both unlocks,
 * SdkIntern.FreeImageMemory runs and the new bitmap is returned.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustHue
    {
        public unsafe static System.Drawing.Bitmap AdjustHue(System.Drawing.Bitmap Image, int Angle)
        {
            int w = Image.Width;
            int h = Image.Height;
            // The angle is converted to float once, and the same value is added to every pixel's
            // Hue.
            float n = Angle;
            System.Console.WriteLine(n.ToString());
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, w, h);
            // The new bitmap takes the source pixel format (32bpp ARGB for indexed sources), but both
            // bitmaps are locked as 32bpp ARGB, so the loop sees the same layout in each.
            System.Drawing.Bitmap NewImage = new System.Drawing.Bitmap(w, h, (Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : Image.PixelFormat);
            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // This is the row padding, applied to both pointers after each row because both locked
            // images share width and format.
            int nOffset = ImageData.Stride - w * 4;
            byte* p = (byte*)(void*)ImageData.Scan0;
            byte* np = (byte*)(void*)NewImageData.Scan0;
            for (int y = 0; y < h; ++y)
            {
                for (int x = 0; x < w; ++x)
                {

                    // In the locked 32bpp ARGB layout, bytes 2, 1 and 0 are red, green and blue,
                    // so they are passed in RGB order.
                    Imaging.SDK.ColorTools.HSL hsl = ColorTools.HSL.FromRGB(p[2], p[1], p[0]);
                    hsl.Hue += n;
                    System.Drawing.Color newcolor = hsl.RGB;
                    np[0] = newcolor.B;
                    np[1] = newcolor.G;
                    np[2] = newcolor.R;
                    // The target is a fresh bitmap, so alpha must be copied explicitly; otherwise
                    // it would keep whatever the new bitmap started with.
                    np[3] = p[3];
                    
                    p += 4;
                    np += 4;

                }
                np += nOffset;
                p += nOffset;
            }

            Image.UnlockBits(ImageData);
            NewImage.UnlockBits(NewImageData);
            SdkIntern.FreeImageMemory();
            return NewImage;
        }
    }
}
