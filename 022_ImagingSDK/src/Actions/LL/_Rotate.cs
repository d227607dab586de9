using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Actions.LL
{
    public static class _Rotate
    {
        /// <summary>
        /// Returns the picture turned clockwise by Angle degrees on a canvas just large enough to
        /// hold it; the corners around it are transparent.
        /// </summary>
        public static Bitmap Rotate(Bitmap Image, float Angle, InterpolationMode Mode)
        {
            double rad = Angle * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(rad)), sin = Math.Abs(Math.Sin(rad));
            // The small allowance keeps rounding noise (cos 90 is not exactly 0) from adding a pixel.
            int w = (int)Math.Ceiling(Image.Width * cos + Image.Height * sin - 1e-6);
            int h = (int)Math.Ceiling(Image.Width * sin + Image.Height * cos - 1e-6);
            Bitmap res = new Bitmap(Math.Max(1, w), Math.Max(1, h));
            SdkIntern.SameResolution(res, Image);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.InterpolationMode = Mode;
                g.TranslateTransform(w / 2f, h / 2f);
                g.RotateTransform(Angle);
                g.DrawImage(Image, new RectangleF(-Image.Width / 2f, -Image.Height / 2f, Image.Width, Image.Height));
            }
            return res;
        }
    }
}
