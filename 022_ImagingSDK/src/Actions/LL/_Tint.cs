/*
 * Tints an image by converting it to grayscale and then mapping each gray level to a color from a
 * horizontal gradient strip, 256 pixels wide. The strip runs from the tint color at the left to
 * white at the right. Pixels with alpha 0 keep their gray value, and alpha is always copied. The
 * intermediate grayscale bitmap is disposed before the tinted copy is returned.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _Tint
    {
        /// <summary>
        /// Builds a Width by Height gradient from Fade to White starting at column Begin. When
        /// Begin is positive a white band covers the left columns, and when End is positive a black
        /// band covers the last End columns.
        /// </summary>
        private static System.Drawing.Bitmap FadeToColor(int Width, int Height, int Begin, int End, System.Drawing.Color Fade)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Width, Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            System.Drawing.Rectangle rect1 = new System.Drawing.Rectangle(Begin, 0, Width - End, Height);
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(Begin, 0, Width - End - Begin, Height), Fade, System.Drawing.Color.White, 0F, false);
            g.FillRectangle(lgb, rect1);
            if (Begin > 0)
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), 0, 0, Begin + 1, Height);
            if (End > 0)
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Black), Width - End, 0, End, Height);
            return bmp;
        }
        public unsafe static System.Drawing.Bitmap Tint(System.Drawing.Bitmap Image, System.Drawing.Color TintColor)
        {
            // ConvertToGrayscale returns a new bitmap, so the caller's image is never locked or
            // disposed here.
            Image = _ConvertToGrayscale.ConvertToGrayscale(Image);
            System.Drawing.Bitmap NewImage = (System.Drawing.Bitmap)Image.Clone();
            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // With Begin and End both 0 only the gradient is drawn, so column 0 is the tint color
            // and column 255 is near white.
            System.Drawing.Bitmap bmp = FadeToColor(256, 2, 0, 0, TintColor);
            int offset = ImageData.Stride;
            System.IntPtr Scan0 = ImageData.Scan0;
            System.IntPtr NewScan0 = NewImageData.Scan0;
            byte* pIn = (byte*)(void*)Scan0;
            byte* pOut = (byte*)(void*)NewScan0;
            int nOffset = offset - Image.Width * 4;
            byte t;
            for (int y = 0; y < Image.Height; ++y)
            {
                for (int x = 0; x < Image.Width; ++x)
                {
                    // After the grayscale step B, G and R are equal, so blue alone gives the gray
                    // level; black (0) maps to the tint color itself.
                    t = pIn[0];
                    pOut[3] = pIn[3];
                    if (pIn[3] > 0)
                    {
                    System.Drawing.Color newColor = bmp.GetPixel(t, 1);
                    pOut[0] = newColor.B;
                    pOut[1] = newColor.G;
                    pOut[2] = newColor.R;
                        
                    }
                    pIn += 4;
                    pOut += 4;
                }
                pIn += nOffset;
                pOut += nOffset;
            }
            NewImage.UnlockBits(NewImageData);
            Image.UnlockBits(ImageData);
            Image.Dispose();
            return NewImage;
        }
    }
}
