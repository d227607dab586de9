/*
 * Replaces the color of each visible pixel in a clone with a weighted gray, reading the source and
 * writing the clone through pointers into 32bpp ARGB locks. Pixels with alpha 0 or 1 keep the
 * clone's original color, while alpha itself is always copied. After unlocking,
 * SdkIntern.FreeImageMemory runs and the clone is returned.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _ConvertToGrayscale
    {
        public unsafe static System.Drawing.Bitmap ConvertToGrayscale(System.Drawing.Bitmap Image)
        {
            // Indexed inputs become the bitmap from SdkIntern.GetArgbCopy, which is then cloned
            // and read.
            if ((Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) Image = SdkIntern.GetArgbCopy(Image);
            System.Drawing.Bitmap NewImage = (System.Drawing.Bitmap)Image.Clone();
            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int offset = ImageData.Stride;
            System.IntPtr Scan0 = ImageData.Scan0;
            System.IntPtr NewScan0 = NewImageData.Scan0;
            byte* pIn = (byte*)(void*)Scan0;
            byte* pOut = (byte*)(void*)NewScan0;
            int nOffset = offset - Image.Width * 4;
            byte r, g, b, a;
            for (int y = 0; y < Image.Height; ++y)
            {
                for (int x = 0; x < Image.Width; ++x)
                {
                    a = pIn[3];
                    b = pIn[0];
                    g = pIn[1];
                    r = pIn[2];

                    pOut[3] = pIn[3];
                    if (a > 1)
                    {
                        // The weights sum to 1, so the result stays within 0..255: r 200, g 100
                        // and b 50 give 59.8 + 58.7 + 5.7 = 124.2, stored as 124.
                        pOut[2] = (byte)(0.299 * r + 0.587 * g + 0.114 * b);
                        // Green and blue copy red, so all three channels hold the same gray.
                        pOut[1] = pOut[2];
                        pOut[0] = pOut[2];
                    }
                    pIn += 4;
                    pOut += 4;
                }
                pIn += nOffset;
                pOut += nOffset;
            }
            NewImage.UnlockBits(NewImageData);
            Image.UnlockBits(ImageData);
            SdkIntern.FreeImageMemory();
            return NewImage;
        }
    }
}
