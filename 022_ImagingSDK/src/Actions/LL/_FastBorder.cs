using System.Drawing;

namespace Imaging.SDK.Actions.LL
{
    public static class _FastBorder
    {
        /// <summary>
        /// Returns the picture on a canvas Size pixels larger on every side, filled with Color.
        /// </summary>
        public static Bitmap FastBorder(Bitmap Image, int Size, Color Color)
        {
            Bitmap res = new Bitmap(Image.Width + 2 * Size, Image.Height + 2 * Size);
            SdkIntern.SameResolution(res, Image);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.Clear(Color);
                g.DrawImage(Image, new Rectangle(Size, Size, Image.Width, Image.Height));
            }
            return res;
        }
    }
}
