using System.Collections.Generic;
using System.Drawing;

namespace Imaging.SDK.Elements
{
    /// <summary>
    /// Lays pictures over each other in the order they were added. The layout is made in
    /// GetImage, so the settings may change after Add.
    /// AutoCenter: the canvas is as large as the largest element and every element is centred
    /// on it (X and Y move it from the centre).
    /// Otherwise elements stand at X, Y from the top-left corner, and the canvas reaches to the
    /// farthest element (AutoSize) or has the size of the first element.
    /// </summary>
    public class Canvas
    {
        private readonly List<CanvasElement> elements = new List<CanvasElement>();
        private float dpiX = 96, dpiY = 96;

        public bool AutoCenter { get; set; } = true;
        public bool AutoSize { get; set; } = true;
        public Color BackgroundColor { get; set; } = Color.Transparent;

        public void Add(Bitmap Image)
        {
            Add(new CanvasElement { Image = Image });
        }

        public void Add(CanvasElement Element)
        {
            elements.Add(Element);
        }

        public void SetResolution(float X, float Y)
        {
            dpiX = X;
            dpiY = Y;
        }

        public Bitmap GetImage()
        {
            int w = 1, h = 1;
            foreach (CanvasElement e in elements)
            {
                if (AutoCenter)
                {
                    w = System.Math.Max(w, e.Image.Width);
                    h = System.Math.Max(h, e.Image.Height);
                }
                else if (AutoSize || e == elements[0])
                {
                    w = System.Math.Max(w, e.X + e.Image.Width);
                    h = System.Math.Max(h, e.Y + e.Image.Height);
                }
            }
            Bitmap res = new Bitmap(w, h);
            // A resolution of 0 (what libgdiplus gives new bitmaps) is taken as 96 dpi.
            res.SetResolution(dpiX > 0 ? dpiX : 96, dpiY > 0 ? dpiY : 96);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.Clear(BackgroundColor);
                foreach (CanvasElement e in elements)
                {
                    int x = e.X, y = e.Y;
                    if (AutoCenter)
                    {
                        x += (w - e.Image.Width) / 2;
                        y += (h - e.Image.Height) / 2;
                    }
                    g.DrawImage(e.Image, new Rectangle(x, y, e.Image.Width, e.Image.Height));
                }
            }
            return res;
        }
    }
}
