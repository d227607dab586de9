/*
 * Scales the HSL saturation of every visible pixel in a clone of the image, editing the clone in
 * place through a single lock. The source bitmap itself is never locked.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustSaturation
    {
        public unsafe static System.Drawing.Bitmap AdjustSaturation(System.Drawing.Bitmap Image, int Saturation)
        {
            if ((Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) Image = SdkIntern.GetArgbCopy(Image);
            System.Drawing.Bitmap NewImage = (System.Drawing.Bitmap)Image.Clone();

            // The multiplier is (Saturation + 256) / 256: 0 gives 1, -128 gives 0.5, and 256 gives
            // 2.
            float n = Saturation + 256;
            n /= 256;

            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int offset = NewImageData.Stride;
            System.IntPtr Scan0 = NewImageData.Scan0;
            byte* p = (byte*)(void*)Scan0;
            int nOffset = offset - Image.Width * 4;
            for (int y = 0; y < Image.Height; ++y)
            {
                for (int x = 0; x < Image.Width; ++x)
                {
                    // Pixels with alpha 0 or 1 are left as cloned, skipping the HSL conversion for
                    // them.
                    if (p[3] > 1)
                    {
                        Imaging.SDK.ColorTools.HSL hsl = ColorTools.HSL.FromRGB(p[2], p[1], p[0]);
                        // Even when n is 1, each visible pixel is still converted to HSL and back.
                        hsl.Saturation *= n;
                        System.Drawing.Color newcolor = hsl.RGB;
                        p[0] = newcolor.B;
                        p[1] = newcolor.G;
                        p[2] = newcolor.R;
                    }
                    p += 4;
                }
                p += nOffset;
            }
            NewImage.UnlockBits(NewImageData);
            SdkIntern.FreeImageMemory();
            return NewImage;
        }
    }
}
