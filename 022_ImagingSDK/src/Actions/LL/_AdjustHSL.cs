/*
 * Rotates hue by Angle and adds Luminace/100 and Saturation/100 to each pixel's HSL luminance and
 * saturation, writing into a new bitmap of the same size. The source is locked read-only and the
 * target read-write, both as 32bpp ARGB. The target takes the source format unless that format is
 * indexed, in which case it is 32bpp ARGB.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustHSL
    {
        public unsafe static System.Drawing.Bitmap AdjustHSL(System.Drawing.Bitmap Image, int Angle,int Luminace,int Saturation)
        {
            int w = Image.Width;
            int h = Image.Height;
            float n = Angle;
            // Integer percentages become fractions: 20 adds 0.2 and -50 subtracts 0.5.
            float variation_luminance = Luminace / 100f;
            float variation_saturation = Saturation / 100f;
            System.Console.WriteLine(n.ToString());
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, w, h);
            System.Drawing.Bitmap NewImage = new System.Drawing.Bitmap(w, h, (Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : Image.PixelFormat);
            System.Drawing.Imaging.BitmapData ImageData = Image.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData NewImageData = NewImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // One padding value serves both pointers because both locks share width and format.
            int nOffset = ImageData.Stride - w * 4;
            byte* p = (byte*)(void*)ImageData.Scan0;
            byte* np = (byte*)(void*)NewImageData.Scan0;
            for (int y = 0; y < h; ++y)
            {
                for (int x = 0; x < w; ++x)
                {

                    Imaging.SDK.ColorTools.HSL hsl = ColorTools.HSL.FromRGB(p[2], p[1], p[0]);
                    hsl.Hue += n;
                    hsl.Luminance += variation_luminance;
                    hsl.Saturation += variation_saturation;

                    System.Drawing.Color newcolor = hsl.RGB;
                    np[0] = newcolor.B;
                    np[1] = newcolor.G;
                    np[2] = newcolor.R;
                    // Alpha comes straight from the source. The target is freshly created, so
                    // every byte of each pixel has to be written here.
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
