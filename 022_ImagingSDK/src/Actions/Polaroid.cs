using System.Drawing;
using System.Drawing.Drawing2D;
using Imaging.SDK.Elements;

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Puts a picture on a card of Width x Height (a polaroid frame): the card is painted with
    /// Background, its corners are rounded by Roundness and its edge is drawn BorderWidth wide in
    /// BorderColor. The picture fills the card less ImagePadding on each side.
    /// </summary>
    public class Polaroid
    {
        /// <summary>
        /// Space between the card's edges and the picture, in pixels.
        /// </summary>
        public class Padding
        {
            public int Left { get; set; }
            public int Top { get; set; }
            public int Right { get; set; }
            public int Bottom { get; set; }
        }

        public Fill Background { get; set; } = new Fill(Color.White);
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public int Width { get; set; }
        public int Height { get; set; }
        public int Roundness { get; set; }
        public Padding ImagePadding { get; } = new Padding();

        public Bitmap DoAction(Bitmap Image)
        {
            Bitmap card = new Bitmap(System.Math.Max(1, Width), System.Math.Max(1, Height));
            SdkIntern.SameResolution(card, Image);
            using (Graphics g = Graphics.FromImage(card))
            using (SolidBrush brush = new SolidBrush(Background.Color))
            {
                g.FillRectangle(brush, 0, 0, card.Width, card.Height);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(Image, new Rectangle(ImagePadding.Left, ImagePadding.Top,
                    card.Width - ImagePadding.Left - ImagePadding.Right, card.Height - ImagePadding.Top - ImagePadding.Bottom));
            }
            return LL._Border.Border(card, Roundness, BorderWidth, BorderColor, false, RectangleEdgeFilter.All);
        }
    }
}
