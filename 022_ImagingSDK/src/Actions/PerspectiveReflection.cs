using System;
using System.Drawing;
using Imaging.SDK.Elements;
using Imaging.SDK.Tools;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Adds a fading mirror image below a picture, laid down in the direction Angle (degrees,
    /// 270 = straight down, 345 leans it to the right, 195 to the left): its near edge is the
    /// picture's bottom edge, its far edge Length percent of the picture's height away in that
    /// direction. Opacity (0..100) is the reflection's opacity at the picture's edge.
    /// </summary>
    public class PerspectiveReflection
    {
        private int _angle = 270;
        public int Angle
        {
            get { return _angle; }
            set { _angle = Tools.GenericFunctions.CorrectRange(value, 0, 360); }
        }

        private int _opacity = 50;
        public int Opacity
        {
            get { return _opacity; }
            set { _opacity = Tools.GenericFunctions.CorrectRange(value, 0, 100); }
        }

        private int _length = 50;
        public int Length
        {
            get { return _length; }
            set { _length = Tools.GenericFunctions.CorrectRange(value, 0, 100); }
        }

        public Bitmap DoAction(Bitmap Image)
        {
            int len = Image.Height * _length / 100;
            Canvas c = new Canvas { AutoCenter = false };
            c.SetResolution(Image.HorizontalResolution, Image.VerticalResolution);
            if (len < 1)
            {
                c.Add(Image);
                return c.GetImage();
            }
            Bitmap mirror = LL._Flip.Flip(Image, FlipTypes.Vertical);
            Bitmap mask = MaskGenerator.Fade(Image.Width, Image.Height, 0, Image.Height - len, (int)(2.55 * _opacity), Directions.Vertical);
            mirror = MaskFunctions.Mask(mirror, mask);
            mirror = new Crop { Width = Image.Width, Height = len }.DoAction(mirror);

            double rad = _angle * Math.PI / 180;
            int dx = (int)Math.Round(len * Math.Cos(rad));
            int dy = Math.Max(1, (int)Math.Round(len * Math.Abs(Math.Sin(rad))));
            int ox = Math.Max(0, -dx);
            Point[] quad = { new Point(ox, 0), new Point(ox + Image.Width, 0), new Point(ox + Image.Width + dx, dy), new Point(ox + dx, dy) };
            mirror = LL._Transform.Transform(mirror, quad, true);

            c.Add(new CanvasElement { Image = Image, X = ox });
            c.Add(new CanvasElement { Image = mirror, Y = Image.Height });
            return c.GetImage();
        }
    }
}
