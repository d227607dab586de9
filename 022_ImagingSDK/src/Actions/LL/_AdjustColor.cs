/*
 * Adds fixed red, green and blue offsets to every pixel of a clone of the image, clamping each
 * result to 0..255, and leaves alpha as the clone copied it. Source and clone are both locked as
 * 32bpp ARGB and accessed through byte pointers. They are unlocked before
 * SdkIntern.FreeImageMemory runs and the clone is returned.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustColor
    {
        public unsafe static System.Drawing.Bitmap AdjustColor(System.Drawing.Bitmap Image, int Red, int Green, int Blue)
        {
            // Indexed inputs are swapped for the bitmap SdkIntern.GetArgbCopy returns before
            // cloning.
            if ((Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) Image = SdkIntern.GetArgbCopy(Image);
            System.Drawing.Bitmap NewImage = (System.Drawing.Bitmap)Image.Clone();

            // The offsets are limited to -255..255 through CorrectRange, whichever caller supplied
            // them.
            Red = Tools.GenericFunctions.CorrectRange(Red, -255, 255);
            Green = Tools.GenericFunctions.CorrectRange(Green, -255, 255);
            Blue = Tools.GenericFunctions.CorrectRange(Blue, -255, 255);

            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int offset = ImageData.Stride;
            System.IntPtr Scan0 = ImageData.Scan0;
            System.IntPtr NewScan0 = NewImageData.Scan0;
            byte* pIn = (byte*)(void*)Scan0;
            byte* pOut = (byte*)(void*)NewScan0;
            // This is the padding at each row end. The loop adds it to both pointers, which can
            // share one value because both locks use the same width and format.
            int nOffset = offset - Image.Width * 4;
            int nPixel;
            for (int y = 0; y < Image.Height; ++y)
            {
                for (int x = 0; x < Image.Width; ++x)
                {
                    // Each value is clamped below with Max and then above with Min: 250 + 20 = 270
                    // stores 255, and 10 - 30 = -20 stores 0.
                    nPixel = pIn[2] + Red;
                    nPixel = System.Math.Max(nPixel, 0);
                    pOut[2] = (byte)System.Math.Min(255, nPixel);
                    nPixel = pIn[1] + Green;
                    nPixel = System.Math.Max(nPixel, 0);
                    pOut[1] = (byte)System.Math.Min(255, nPixel);
                    nPixel = pIn[0] + Blue;
                    nPixel = System.Math.Max(nPixel, 0);
                    pOut[0] = (byte)System.Math.Min(255, nPixel);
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
