using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK
{
    /// <summary>
    /// Internal helpers shared by the image actions. Pixel code here assumes 32bpp ARGB, i.e. 4
    /// bytes per pixel in B, G, R, A order.
    /// </summary>
    class SdkIntern
    {
        /// <summary>
        /// Free ImageMemory
        /// erzwingt you Garbage Collection.
        /// ACHTUNG: geht auf die Performance !!!
        /// besser VOR dem  DoAction();
        /// oder nur vereinzelt ausführen.
        /// </summary> 
        internal static void FreeImageMemory()
        {
            // Bitmaps hold unmanaged GDI+ memory that is only released when they are finalized.
            // Waiting for finalizers makes sure that memory is freed before this returns. This
            // blocks the calling thread.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Get a Copy of an Image as Format32bppArgb
        /// </summary>
        /// <param name="sourceImage"></param>
        /// <returns></returns>
        internal static Bitmap GetArgbCopy(Bitmap sourceImage)
        {
            // The copy is always 32bpp ARGB, whatever the source format, so later pixel loops can
            // rely on a 4-byte layout.
            Bitmap bmpNew = new Bitmap(sourceImage.Width, sourceImage.Height, PixelFormat.Format32bppArgb);
            SameResolution(bmpNew, sourceImage);
            using (Graphics graphics = Graphics.FromImage(bmpNew))
            {
                // The source and destination rectangles are equal and given in pixels, so pixels
                // map 1:1 and the source DPI causes no scaling.
                graphics.DrawImage(sourceImage, new Rectangle(0, 0, bmpNew.Width, bmpNew.Height),
                    new Rectangle(0, 0, bmpNew.Width, bmpNew.Height), GraphicsUnit.Pixel);
                graphics.Flush();
            }
            // The caller owns the returned bitmap and must dispose it.
            return bmpNew;
        }


        /// <summary>
        /// Gives Target the resolution of Source, or 96 dpi where Source has none (libgdiplus
        /// leaves new bitmaps at 0, which SetResolution refuses).
        /// </summary>
        internal static void SameResolution(Bitmap Target, Bitmap Source)
        {
            Target.SetResolution(Source.HorizontalResolution > 0 ? Source.HorizontalResolution : 96,
                Source.VerticalResolution > 0 ? Source.VerticalResolution : 96);
        }

        // CODE 2 (3x3)
        /// <summary>
        /// 3 x 3 Konvulution
        /// </summary>
        /// <param name="b"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        unsafe
        internal static bool Conv3x3(Bitmap b, ConvMatrix m)
        {
            // Avoid divide by zero errors
            if (0 == m.Factor) return false;

            // All samples are read from this unmodified clone. Without it, values already written
            // into b would feed into the sums of later pixels.
            Bitmap workbitmap = (Bitmap)b.Clone();

            // Locking as Format32bppArgb gives 4 bytes per pixel, whatever b's stored format is.
            BitmapData bmData = b.LockBits(new Rectangle(0, 0, b.Width, b.Height),
                                           ImageLockMode.ReadWrite,
                                           PixelFormat.Format32bppArgb);

            BitmapData old = workbitmap.LockBits(new Rectangle(0, 0, workbitmap.Width, workbitmap.Height),
                                           ImageLockMode.ReadWrite,
                                           PixelFormat.Format32bppArgb);


            int stride = bmData.Stride;
            // Byte distance to the third row of the 3x3 block.
            int stride2 = stride * 2;

            System.IntPtr Scan0 = bmData.Scan0;
            System.IntPtr pold = old.Scan0;
            int nVal = 0;

            // offsets for borders: the row's end, which the inner loop doesn't step (the last two pixels and any padding)
            int nOffset = bmData.Stride - (b.Width - 2) * 4;
            // Width and height minus 2, because each step reads a 3x3 block, so the outer
            // one-pixel border is never written. For example, a 10x10 image has its inner 8x8
            // updated.
            int widthm1 = b.Width - 2;
            int heightm1 = b.Height - 2;


            // process each pixel for red, green, blue (not Alpha)
            // 0 = blue, 1 = green, 2 = red; neighbouring pixels are 4 bytes apart
            byte* p = (byte*)(void*)Scan0;
            byte* ppold = (byte*)(void*)pold;

            // RED

            for (int y = 0; y < heightm1; ++y)
            {
                for (int x = 0; x < widthm1; ++x)
                {
                    // Weighted sum divided by Factor, then Offset is added. The integer division
                    // truncates toward zero.
                    nVal = ((ppold[2] * m.TopLeft) +
                            (ppold[2 + 4] * m.TopMid) +
                            (ppold[2 + 8] * m.TopRight) +
                            (ppold[2 + stride] * m.MidLeft) +
                            (ppold[2 + stride + 4] * m.Pixel) +
                            (ppold[2 + stride + 8] * m.MidRight) +
                            (ppold[2 + stride2] * m.BottomLeft) +
                            (ppold[2 + stride2 + 4] * m.BottomMid) +
                            (ppold[2 + stride2 + 8] * m.BottomRight)) / m.Factor +
                            m.Offset;

                    // Clamp before the byte cast. Otherwise the value would wrap, e.g. 260 would
                    // become 4.
                    if (nVal < 0) nVal = 0;
                    if (nVal > 255) nVal = 255;

                    p[2 + stride + 4] = (byte)nVal;

                    // GREEN
                    nVal = ((ppold[1] * m.TopLeft) +
                            (ppold[1 + 4] * m.TopMid) +
                            (ppold[1 + 8] * m.TopRight) +
                            (ppold[1 + stride] * m.MidLeft) +
                            (ppold[1 + stride + 4] * m.Pixel) +
                            (ppold[1 + stride + 8] * m.MidRight) +
                            (ppold[1 + stride2] * m.BottomLeft) +
                            (ppold[1 + stride2 + 4] * m.BottomMid) +
                            (ppold[1 + stride2 + 8] * m.BottomRight)) / m.Factor +
                            m.Offset;

                    if (nVal < 0) nVal = 0;
                    if (nVal > 255) nVal = 255;

                    p[1 + stride + 4] = (byte)nVal;

                    // BLUE
                    nVal = ((ppold[0] * m.TopLeft) +
                            (ppold[0 + 4] * m.TopMid) +
                            (ppold[0 + 8] * m.TopRight) +
                            (ppold[0 + stride] * m.MidLeft) +
                            (ppold[0 + stride + 4] * m.Pixel) +
                            (ppold[0 + stride + 8] * m.MidRight) +
                            (ppold[0 + stride2] * m.BottomLeft) +
                            (ppold[0 + stride2 + 4] * m.BottomMid) +
                            (ppold[0 + stride2 + 8] * m.BottomRight)) / m.Factor +
                            m.Offset;

                    if (nVal < 0) nVal = 0;
                    if (nVal > 255) nVal = 255;

                    p[0 + stride + 4] = (byte)nVal;

                    // Both pointers advance in lockstep. The two bitmaps are the same size and are
                    // locked in the same format, so their strides match.
                    p += 4;
                    ppold += 4;
                }
                p += nOffset;
                ppold += nOffset;
            }

            b.UnlockBits(bmData);
            workbitmap.UnlockBits(old);

            // Returns true when b was changed in place. It returns false only for Factor 0, and
            // then b is untouched.
            return true;
        }

        // From Code Project CODE 1 (http://www.codeproject.com/Articles/1734/Fast-Blurring-of-Images)
        // Kernell
        internal static double[] CreateKernel(int gaussianWidth, int blurDiam)
        {
            // The kernel is filled from both ends toward the middle. With blurDiam =
            // (gaussianWidth - 1) / 2, the two ends meet at the centre; e.g. width 9, blurDiam 4.
            // The values are not normalized here. For kernels wider than 400 the sine of the
            // outermost tap turns negative; it is taken as 0 (its square root would be NaN).
            double[] m_Kernel = new double[gaussianWidth];
            double dLambda = gaussianWidth;
            double dTemp = dLambda / (2 * 127.5);
            for (int i = 0; i <= blurDiam; i++)
            {
                m_Kernel[gaussianWidth - 1 - i] = m_Kernel[i] = (Math.Sqrt(Math.Max(0, Math.Sin(((i + 1) * (Math.PI / 2) - dTemp) / dLambda))) * 255);
            }

            return m_Kernel;
        }

        /// <summary>
        /// src and dst hold 4 bytes per pixel and must be at least width * height * 4 long, which
        /// is why pos &lt;&lt; 2 equals pos * 4.
        /// </summary>
        internal static void GaussianBlur(int width, int height, double radius, ref byte[] src, ref byte[] dst)
        {
            int dx;
            int pos;
            int offset;

            // radius is squared and truncated: radius 1.5 gives 2.25, so approx is 2 and the
            // kernel width is 5.
            int approx = (int)Math.Pow(radius, 2);
            int gaussianWidth = approx * 2 + 1;
            double[] m_Kernel = CreateKernel(gaussianWidth, approx);

            double dTotal = 0;
            for (int i = 0; i < gaussianWidth; i++) dTotal += m_Kernel[i];
            // Weights now sum to 1, so overall brightness is kept.
            for (int i = 0; i < gaussianWidth; i++) m_Kernel[i] /= dTotal; // Normalize kernell

            // Holds the row pass, so the column pass reads only horizontally blurred values. Sums
            // are kept as doubles and rounded once per pixel, so small contributions add up.
            double[] temp = new double[src.Length];
            double[] sum = new double[4];

            // first pass - apply on rows
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    pos = (y * width) + x;
                    sum[0] = sum[1] = sum[2] = sum[3] = 0;
                    for (int i = 0; i < gaussianWidth; i++)
                    {
                        dx = i - approx;
                        offset = pos + dx;
                        // Samples outside the row fall back to the centre pixel.
                        if ((x + dx < 0) || (x + dx >= width))
                        {
                            offset = pos;
                        }
                        for (int c = 0; c < 4; c++) sum[c] += src[(offset << 2) + c] * m_Kernel[i];
                    }
                    for (int c = 0; c < 4; c++) temp[(pos << 2) + c] = sum[c];
                }
            }

            // second pass - apply on columns
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    pos = (y * width) + x;
                    sum[0] = sum[1] = sum[2] = sum[3] = 0;
                    for (int i = 0; i < gaussianWidth; i++)
                    {
                        dx = i - approx;
                        // A vertical step of dx rows moves dx * width pixels.
                        offset = pos + (dx * width);
                        if ((y + dx < 0) || (y + dx >= height))
                        {
                            offset = pos;
                        }
                        for (int c = 0; c < 4; c++) sum[c] += temp[(offset << 2) + c] * m_Kernel[i];
                    }
                    // dst is assigned, whatever it held before.
                    for (int c = 0; c < 4; c++) dst[(pos << 2) + c] = (byte)Math.Min(255, Math.Round(sum[c]));
                }
            }
        }



    }
}
