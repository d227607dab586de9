/*
 * Holds a hue rotation in Angel and passes it to _AdjustHue, which shifts each pixel's hue.
 */
namespace Imaging.SDK.Actions
{
	public class AdjustHue
	{
        public int Angel
        {
            get { return _Angel; }
            set { _Angel = value; }
        }


        public AdjustHue Clone()
        {
            return (AdjustHue)MemberwiseClone();
        }

        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            // Out-of-range angles are stored back clamped to -180..180, so 270 becomes 180.
            if (_Angel < -180) _Angel = -180;
            if (_Angel > 180) _Angel = 180;
            return LL._AdjustHue.AdjustHue(Image, _Angel);
        }

		private int _Angel = 0;
	}
}
