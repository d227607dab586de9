/*
 * Stores red, green and blue offsets and applies them through _AdjustColor, limiting each to
 * -255..255 just before the call.
 */
using Imaging.SDK.Actions.LL;

namespace Imaging.SDK.Actions
{
    public class AdjustColor
    {
        public int Red
        {
            get { return _Red; }
            set { _Red = value; }
        }

        public int Green
        {
            get { return _Green; }
            set { _Green = value; }
        }

        public int Blue
        {
            get { return _Blue; }
            set { _Blue = value; }
        }

        /// <summary>
        /// This is a shallow copy, but every field is an int, so nothing is shared between the two
        /// instances.
        /// </summary>
        public AdjustColor Clone()
        {
            return (AdjustColor)MemberwiseClone();
        }

        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            // The limits are written back to the fields, so after a call a property set to 300
            // reads 255 and one set to -400 reads -255.
            if (_Red < -255)
                _Red = -255;
            if (_Green < -255)
                _Green = -255;
            if (_Blue < -255)
                _Blue = -255;
            if (_Red > 255)
                _Red = 255;
            if (_Green > 255)
                _Green = 255;
            if (_Blue > 255)
                _Blue = 255;
            return _AdjustColor.AdjustColor(Image, _Red, _Green, _Blue);
        }


        private int _Red = 0;
        private int _Green = 0;
        private int _Blue = 0;
        private int i = 0;

    }
}
