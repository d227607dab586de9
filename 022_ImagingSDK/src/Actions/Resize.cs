using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Scales a picture keeping its aspect ratio: Fit fits it into Width x Height, HeightBased
    /// takes Height, CurrentAspectNoChange takes Width.
    /// </summary>
    public class Resize
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public AspectRatio AspectRatio { get; set; }

        public Bitmap DoAction(Bitmap Image)
        {
            double f;
            if (AspectRatio == AspectRatio.HeightBased)
                f = (double)Height / Image.Height;
            else if (AspectRatio == AspectRatio.CurrentAspectNoChange)
                f = (double)Width / Image.Width;
            else
                f = System.Math.Min((double)Width / Image.Width, (double)Height / Image.Height);
            Size size = new Size((int)System.Math.Round(Image.Width * f), (int)System.Math.Round(Image.Height * f));
            return LL._Resize.Resize(Image, size, InterpolationMode.HighQualityBicubic);
        }
    }
}
