using System;
using System.Drawing;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Shows a picture turned about its vertical axis by Angel degrees (0..80): it gets narrower
    /// by the cosine, and the edge on the Orientation side recedes (Left: the left edge is the
    /// far, shorter one). The corners outside the turned picture are transparent.
    /// </summary>
    public class PerspectiveView
    {
        public ParspectiveOrientations Orientation { get; set; }

        private int _angel = 30;
        public int Angel
        {
            get { return _angel; }
            set { _angel = Tools.GenericFunctions.CorrectRange(value, 0, 80); }
        }

        public Bitmap DoAction(Bitmap Image)
        {
            double rad = _angel * Math.PI / 180;
            int w = Math.Max(1, (int)Math.Round(Image.Width * Math.Cos(rad)));
            int h = Image.Height;
            // The far edge loses a quarter of the sine of the angle at its top and at its bottom.
            int s = (int)Math.Round(h * Math.Sin(rad) / 4);
            Point[] quad = Orientation == ParspectiveOrientations.Left
                ? new[] { new Point(0, s), new Point(w, 0), new Point(w, h), new Point(0, h - s) }
                : new[] { new Point(0, 0), new Point(w, s), new Point(w, h - s), new Point(0, h) };
            return LL._Transform.Transform(Image, quad, true);
        }
    }
}
