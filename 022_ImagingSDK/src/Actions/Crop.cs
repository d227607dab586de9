using System.Drawing;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Cuts the Width x Height area at Left, Top out of a picture; parts of the area outside the
    /// picture stay transparent.
    /// </summary>
    public class Crop
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public Bitmap DoAction(Bitmap Image)
        {
            Bitmap res = new Bitmap(System.Math.Max(1, Width), System.Math.Max(1, Height));
            SdkIntern.SameResolution(res, Image);
            Rectangle part = Rectangle.Intersect(new Rectangle(Left, Top, Width, Height), new Rectangle(0, 0, Image.Width, Image.Height));
            if (part.Width > 0 && part.Height > 0)
                using (Graphics g = Graphics.FromImage(res))
                {
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    g.DrawImage(Image, new Rectangle(part.X - Left, part.Y - Top, part.Width, part.Height), part, GraphicsUnit.Pixel);
                }
            return res;
        }
    }
}
