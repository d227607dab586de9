using System.Drawing;

namespace Imaging.SDK.Elements
{
    /// <summary>
    /// The picture a dialog works on; the dialog replaces Image with its result. Locked turns off
    /// the dialogs' live preview.
    /// </summary>
    public class ImageElement
    {
        public Bitmap Image { get; set; }
        public bool Locked { get; set; }
        public int Width { get { return Image.Width; } }
        public int Height { get { return Image.Height; } }
        public bool IsLandscape { get { return Image.Width > Image.Height; } }
        public bool IsSquare { get { return Image.Width == Image.Height; } }
    }
}
