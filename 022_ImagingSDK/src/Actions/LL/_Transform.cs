using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions.LL
{
    public static class _Transform
    {
        /// <summary>
        /// Warps the picture into the quadrilateral Points (top-left, top-right, bottom-right,
        /// bottom-left, in pixels of the result) by a perspective mapping. The result reaches from
        /// 0,0 to the largest X and Y of the points; outside the quadrilateral it is transparent.
        /// HighQuality samples bilinearly, otherwise the nearest pixel is taken.
        /// </summary>
        public unsafe static Bitmap Transform(Bitmap Image, Point[] Points, bool HighQuality)
        {
            // Mapping of the unit square onto the quadrilateral: x = (a u + b v + c) / (g u + h v + 1),
            // y = (d u + e v + f) / (g u + h v + 1).
            double x0 = Points[0].X, y0 = Points[0].Y, x1 = Points[1].X, y1 = Points[1].Y;
            double x2 = Points[2].X, y2 = Points[2].Y, x3 = Points[3].X, y3 = Points[3].Y;
            double dx1 = x1 - x2, dx2 = x3 - x2, dx3 = x0 - x1 + x2 - x3;
            double dy1 = y1 - y2, dy2 = y3 - y2, dy3 = y0 - y1 + y2 - y3;
            double g = 0, h = 0, det = dx1 * dy2 - dx2 * dy1;
            if ((dx3 != 0 || dy3 != 0) && det != 0)
            {
                g = (dx3 * dy2 - dx2 * dy3) / det;
                h = (dx1 * dy3 - dx3 * dy1) / det;
            }
            double a = x1 - x0 + g * x1, b = x3 - x0 + h * x3, c = x0;
            double d = y1 - y0 + g * y1, e = y3 - y0 + h * y3, f = y0;
            // The inverse (adjugate) maps a pixel of the result back to u, v.
            double A = e - f * h, B = c * h - b, C = b * f - c * e;
            double D = f * g - d, E = a - c * g, F = c * d - a * f;
            double G = d * h - e * g, H = b * g - a * h, I = a * e - b * d;

            int w = 1, hh = 1;
            foreach (Point p in Points) { w = Math.Max(w, p.X); hh = Math.Max(hh, p.Y); }
            Bitmap src = SdkIntern.GetArgbCopy(Image);
            Bitmap res = new Bitmap(w, hh, PixelFormat.Format32bppArgb);
            SdkIntern.SameResolution(res, Image);
            BitmapData sd = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData rd = res.LockBits(new Rectangle(0, 0, w, hh), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int sw = src.Width, sh = src.Height;
            for (int y = 0; y < hh; y++)
            {
                byte* q = (byte*)rd.Scan0 + y * rd.Stride;
                for (int x = 0; x < w; x++, q += 4)
                {
                    double px = x + 0.5, py = y + 0.5;
                    double W = G * px + H * py + I;
                    double u = (A * px + B * py + C) / W, v = (D * px + E * py + F) / W;
                    q[0] = q[1] = q[2] = q[3] = 0;
                    if (!(u >= 0 && u < 1 && v >= 0 && v < 1)) continue;
                    double sx = u * sw - 0.5, sy = v * sh - 0.5;
                    if (!HighQuality)
                    {
                        int nx = Math.Min(sw - 1, Math.Max(0, (int)Math.Round(sx)));
                        int ny = Math.Min(sh - 1, Math.Max(0, (int)Math.Round(sy)));
                        byte* s = (byte*)sd.Scan0 + ny * sd.Stride + nx * 4;
                        for (int k = 0; k < 4; k++) q[k] = s[k];
                        continue;
                    }
                    int ix = (int)Math.Floor(sx), iy = (int)Math.Floor(sy);
                    double fx = sx - ix, fy = sy - iy;
                    int xa = Math.Max(0, ix), xb = Math.Min(sw - 1, ix + 1);
                    int ya = Math.Max(0, iy), yb = Math.Min(sh - 1, iy + 1);
                    byte* s00 = (byte*)sd.Scan0 + ya * sd.Stride + xa * 4, s10 = (byte*)sd.Scan0 + ya * sd.Stride + xb * 4;
                    byte* s01 = (byte*)sd.Scan0 + yb * sd.Stride + xa * 4, s11 = (byte*)sd.Scan0 + yb * sd.Stride + xb * 4;
                    for (int k = 0; k < 4; k++)
                        q[k] = (byte)Math.Round((s00[k] * (1 - fx) + s10[k] * fx) * (1 - fy) + (s01[k] * (1 - fx) + s11[k] * fx) * fy);
                }
            }
            src.UnlockBits(sd);
            res.UnlockBits(rd);
            src.Dispose();
            return res;
        }
    }
}
