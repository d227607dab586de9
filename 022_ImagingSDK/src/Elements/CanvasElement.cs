using System.Drawing;

namespace Imaging.SDK.Elements
{
    /// <summary>
    /// A picture placed on a Canvas at X, Y (may be negative: that part is cut off).
    /// </summary>
    public class CanvasElement
    {
        public Bitmap Image { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }
}
