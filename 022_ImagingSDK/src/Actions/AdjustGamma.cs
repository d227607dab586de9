/*
 * Keeps one gamma setting and delegates the bitmap work to _AdjustGamma, which draws into a new
 * bitmap.
 */
using System.Drawing.Imaging;
using System.Drawing;

namespace Imaging.SDK.Actions
{
    public class AdjustGamma
    {
        public int Gamma
        {
            get { return _Gamma; }
            // Values pass through CorrectRange with bounds -100 and 100 before they are stored.
            set { _Gamma = Tools.GenericFunctions.CorrectRange(value, -100, 100); }
        }


        public AdjustGamma Clone()
        {
            return (AdjustGamma)MemberwiseClone();
        }


        public Bitmap DoAction(Bitmap Image)
        {

            return LL._AdjustGamma.AdjustGamma(Image, _Gamma);
        }
        private int _Gamma = 0;
    }
}
