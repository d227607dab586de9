/*
 * Inverts the red, green and blue of every pixel into a clone of the image, copying alpha
 * unchanged, through pointers into both bitmaps locked as 32bpp ARGB. The source is only read.
 * After unlocking, SdkIntern.FreeImageMemory runs and the clone is returned.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _Negative
    {
        public unsafe static System.Drawing.Bitmap Negativ(System.Drawing.Bitmap Image)
        {
            // Indexed inputs are first replaced by the bitmap SdkIntern.GetArgbCopy returns.
            if ((Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) Image = SdkIntern.GetArgbCopy(Image);
            System.Drawing.Bitmap NewImage = (System.Drawing.Bitmap)Image.Clone();
            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int offset = ImageData.Stride;
            System.IntPtr Scan0 = ImageData.Scan0;
            System.IntPtr NewScan0 = NewImageData.Scan0;
            byte* pIn = (byte*)(void*)Scan0;
            byte* pOut = (byte*)(void*)NewScan0;
            // This is the row padding, added to both pointers after each row because both locks
            // share width and format.
            int nOffset = offset - Image.Width * 4;
            byte max = 255;
            for (int y = 0; y < Image.Height; ++y)
            {
                for (int x = 0; x < Image.Width; ++x)
                {
                    pOut[3] = pIn[3];
                    // Each channel becomes 255 minus itself, so 30 becomes 225 and 0 becomes 255;
                    // the result never leaves 0..255.
                    pOut[0] = (byte)(max - pIn[0]);
                    pOut[1] = (byte)(max - pIn[1]);
                    pOut[2] = (byte)(max - pIn[2]);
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
