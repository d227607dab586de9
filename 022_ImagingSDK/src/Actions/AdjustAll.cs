/*
 * Holds five integer settings for a combined color adjustment and hands them, in one call, to the
 * low-level _AdjustAll routine, which returns a new bitmap.
 */
namespace Imaging.SDK.Actions
{
    public class AdjustAll
    {
        public int Saturation
        {
            get { return _Saturation; }
            set { _Saturation = value; }
        }

        public int Brightness
        {
            get { return _Brightness; }
            set { _Brightness = value; }
        }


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
        /// MemberwiseClone copies all five int fields, so the clone's settings change independently
        /// of this instance.
        /// </summary>
        public AdjustAll Clone()
        {
            return (AdjustAll)MemberwiseClone();
        }

        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            // The argument order differs from the property order: red, green, blue, brightness,
            // then saturation.
            return LL._AdjustAll.AdjustAll(Image, _Red, _Green, _Blue, _Brightness, _Saturation);
        }

        private int _Saturation = 0;
        private int _Brightness = 0;
        private int _Red = 0;
        private int _Green = 0;
        private int _Blue = 0;
    }
}
