using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Turns a picture clockwise by Angle degrees (see LL._Rotate).
    /// </summary>
    public class Rotate
    {
        public RotateTypes RotateType { get; set; }
        public int Angle { get; set; }
        public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.HighQualityBicubic;

        public Bitmap DoAction(Bitmap Image)
        {
            return LL._Rotate.Rotate(Image, Angle, InterpolationMode);
        }
    }
}
