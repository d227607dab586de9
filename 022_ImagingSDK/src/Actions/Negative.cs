/*
 * Stateless wrapper that returns the inverted copy built by _Negative.Negativ.
 */
namespace Imaging.SDK.Actions
{
    public class Negative
    {
        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            return LL._Negative.Negativ(Image);
        }
    }
}
