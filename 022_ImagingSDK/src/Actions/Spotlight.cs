using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Lights a round spot on a picture: the picture is set to OriginalBrightness percent (100 =
    /// unchanged) and the spot, whose radius is half the picture's shorter side, to
    /// OverlayBrightness percent, blending softly over its outer half. X and Y move the spot's
    /// centre from the picture's centre, in pixels. Alpha is kept.
    /// </summary>
    public class Spotlight
    {
        private int _original = 40;
        public int OriginalBrightness
        {
            get { return _original; }
            set { _original = Tools.GenericFunctions.CorrectRange(value, 0, 200); }
        }

        private int _overlay = 100;
        public int OverlayBrightness
        {
            get { return _overlay; }
            set { _overlay = Tools.GenericFunctions.CorrectRange(value, 0, 200); }
        }

        public int X { get; set; }
        public int Y { get; set; }

        public unsafe Bitmap DoAction(Bitmap Image)
        {
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            double cx = res.Width / 2.0 + X, cy = res.Height / 2.0 + Y;
            double r = Math.Max(1, Math.Min(res.Width, res.Height) / 2.0);
            BitmapData d = res.LockBits(new Rectangle(0, 0, res.Width, res.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int y = 0; y < res.Height; y++)
            {
                byte* p = (byte*)d.Scan0 + y * d.Stride;
                for (int x = 0; x < res.Width; x++, p += 4)
                {
                    double dist = Math.Sqrt((x + 0.5 - cx) * (x + 0.5 - cx) + (y + 0.5 - cy) * (y + 0.5 - cy)) / r;
                    double t = Math.Min(1, Math.Max(0, dist * 2 - 1));
                    t = t * t * (3 - 2 * t);
                    double f = (_overlay + (_original - _overlay) * t) / 100;
                    for (int k = 0; k < 3; k++) p[k] = (byte)Math.Min(255, p[k] * f + 0.5);
                }
            }
            res.UnlockBits(d);
            return res;
        }
    }
}
