/*
 * Keeps a tint color, red unless changed, and passes it with the image to _Tint.Tint, which
 * returns a new tinted bitmap.
 */
using System.Drawing;

namespace Imaging.SDK.Actions
{
    public class Tint
    {
        public Color TintColor
        {
            get { return _TintColor; }
            set { _TintColor = value; }
        }

        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            return LL._Tint.Tint(Image, _TintColor);
        }
        private Color _TintColor = Color.Red;
    }
}
