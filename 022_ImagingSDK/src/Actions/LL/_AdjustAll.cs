/*
 * Shifts each channel by a shared brightness plus a per-channel offset, then optionally scales HSL
 * saturation, reading the source and writing a clone through raw pointers. Both bitmaps stay
 * locked as 32bpp ARGB for the whole pass and are unlocked before SdkIntern.FreeImageMemory runs
 * and the clone is returned.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustAll
    {
        public unsafe static System.Drawing.Bitmap AdjustAll(System.Drawing.Bitmap Image, int Red, int Green, int Blue, int Brightness, int Saturation)
        {
            // Indexed inputs are replaced by the bitmap SdkIntern.GetArgbCopy returns, and that
            // bitmap is what gets cloned and locked.
            if ((Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) Image = SdkIntern.GetArgbCopy(Image);
            System.Drawing.Bitmap NewImage = (System.Drawing.Bitmap)Image.Clone();

            // Saturation maps to a multiplier: 0 gives 1 (no change), 128 gives 1.5, -128 gives
            // 0.5, and -256 gives 0.
            float n = Saturation + 256;
            n /= 256;

            // The three channel offsets are limited to -255..255 through CorrectRange.
            Red = Tools.GenericFunctions.CorrectRange(Red, -255, 255);
            Green = Tools.GenericFunctions.CorrectRange(Green, -255, 255);
            Blue = Tools.GenericFunctions.CorrectRange(Blue, -255, 255);

            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int offset = ImageData.Stride;
            System.IntPtr Scan0 = ImageData.Scan0;
            System.IntPtr NewScan0 = NewImageData.Scan0;
            byte* pIn = (byte*)(void*)Scan0;
            byte* pOut = (byte*)(void*)NewScan0;
            // These are the padding bytes after a row's pixels; adding them after each row keeps
            // both pointers on row starts.
            int nOffset = offset - Image.Width * 4;
            int nPixel;
            for (int y = 0; y < Image.Height; ++y)
            {
                for (int x = 0; x < Image.Width; ++x)
                {
                    // In the locked layout each pixel is stored as B, G, R, A, so index 3 is alpha
                    // and index 2 is red.
                    pOut[3] = pIn[3];

                    // Brightness and the channel offset add together before clamping, so 200 + 30
                    // + 40 = 270 stores 255.
                    nPixel = pIn[2] + Brightness + Red;
                    if (nPixel > 255)
                        nPixel = 255;
                    else if (nPixel < 0)
                        nPixel = 0;
                    pOut[2] = (byte)nPixel;

                    nPixel = pIn[1] + Brightness + Green;
                    if (nPixel > 255)
                        nPixel = 255;
                    else if (nPixel < 0)
                        nPixel = 0;
                    pOut[1] = (byte)nPixel;

                    nPixel = pIn[0] + Brightness + Blue;
                    if (nPixel > 255)
                        nPixel = 255;
                    else if (nPixel < 0)
                        nPixel = 0;
                    pOut[0] = (byte)nPixel;

                    // This step is skipped when Saturation is 0. Otherwise the HSL conversion
                    // reads the already shifted output bytes, so saturation acts after brightness.
                    if (n != 1)
                    {
                        Imaging.SDK.ColorTools.HSL hsl = ColorTools.HSL.FromRGB(pOut[2], pOut[1], pOut[0]);
                        hsl.Saturation *= n;
                        System.Drawing.Color newcolor = hsl.RGB;
                        pOut[0] = newcolor.B;
                        pOut[1] = newcolor.G;
                        pOut[2] = newcolor.R;
                    }
                    pOut += 4;
                    pIn += 4;
                }
                pOut += nOffset;
                pIn += nOffset;
            }
            Image.UnlockBits(ImageData);
            NewImage.UnlockBits(NewImageData);
            SdkIntern.FreeImageMemory();
            return NewImage;
        }

    }
}
