/*
 * Keeps a saturation offset and forwards it to _AdjustSaturation, which scales each pixel's HSL
 * saturation by (Saturation + 256) / 256.
 */
namespace Imaging.SDK.Actions
{
    public class AdjustSaturation
    {
        public int Saturation
        {
            get { return _Saturation; }
            set { _Saturation = value; }
        }

        public AdjustSaturation Clone()
        {
            return (AdjustSaturation)MemberwiseClone();
        }

        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            // A value of 0 gives a scale of exactly 1.
            return LL._AdjustSaturation.AdjustSaturation(Image, _Saturation);
        }

        private int _Saturation = 0;
    }
}
