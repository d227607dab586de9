using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Actions.LL
{
    public static class _Border
    {
        /// <summary>
        /// Rounds the corners by Radius (transparent outside them) and draws a frame Width pixels
        /// wide in Color along the edge. Outside puts the frame around the picture on a canvas
        /// Width larger on every side; otherwise it is drawn over the picture's edge.
        /// </summary>
        public static Bitmap Border(Bitmap Image, int Radius, int Width, Color Color, bool Outside, RectangleEdgeFilter Edges)
        {
            int grow = Outside ? Width : 0;
            Bitmap res = new Bitmap(Image.Width + 2 * grow, Image.Height + 2 * grow);
            SdkIntern.SameResolution(res, Image);
            using (Bitmap src = SdkIntern.GetArgbCopy(Image))
            using (Graphics g = Graphics.FromImage(res))
            using (TextureBrush tb = new TextureBrush(src, WrapMode.Clamp))
            using (GraphicsPath all = RoundRect(0, 0, res.Width, res.Height, Radius))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                tb.TranslateTransform(grow, grow);
                g.FillPath(tb, all);
                if (Width > 0 && Color.A > 0)
                    using (Pen pen = new Pen(Color, Width))
                    using (GraphicsPath frame = RoundRect(Width / 2f, Width / 2f, res.Width - Width, res.Height - Width, Math.Max(0, Radius - Width / 2f)))
                        g.DrawPath(pen, frame);
            }
            return res;
        }

        private static GraphicsPath RoundRect(float x, float y, float w, float h, float r)
        {
            GraphicsPath p = new GraphicsPath();
            float dia = Math.Min(2 * r, Math.Min(w, h));
            if (dia <= 0)
            {
                p.AddRectangle(new RectangleF(x, y, w, h));
                return p;
            }
            p.AddArc(x, y, dia, dia, 180, 90);
            p.AddArc(x + w - dia, y, dia, dia, 270, 90);
            p.AddArc(x + w - dia, y + h - dia, dia, dia, 0, 90);
            p.AddArc(x, y + h - dia, dia, dia, 90, 90);
            p.CloseFigure();
            return p;
        }
    }
}
