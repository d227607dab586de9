using System.Drawing;

namespace Imaging.SDK.Actions.LL
{
    public static class _Flip
    {
        /// <summary>
        /// Returns a copy turned upside down.
        /// </summary>
        public static Bitmap Flip(Bitmap Image, FlipTypes Type)
        {
            Bitmap res = SdkIntern.GetArgbCopy(Image);
            res.RotateFlip(RotateFlipType.RotateNoneFlipY);
            return res;
        }
    }
}
