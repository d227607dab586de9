/*
 * Builds a reflection under an image: a vertically flipped copy is faded by a generated mask,
 * trimmed at the bottom, and placed below the original on a canvas, with OffsetY pixels between
 * them. The three properties clamp what they are given, so DoAction reads Opacity and Percentage
 * in 0–100 and OffsetY of at least 0.
 */
using System.Drawing;


namespace Imaging.SDK.Actions
{
    /// <summary>
    /// Glastisch Effekt
    /// </summary>
    public class GlasTable
    {
        private int _opacity = 50;
        private int _offsetY = 0;
        private int _percetage = 50;

        /// <summary>
        /// Deckkraft (0, max. 100 = 100%)
        /// </summary>
        public int Opacity
        {
            get { return _opacity; }
            set
            {
                _opacity = value;
                if (_opacity < 0) _opacity = 0;
                if (_opacity > 100) _opacity = 100;
            }
        }

        /// <summary>
        /// Spiegelung Abstand
        /// </summary>
        public int OffsetY
        {
            get { return _offsetY; }
            set
            {
                _offsetY = value;
                if (_offsetY < 0) _offsetY = 0;
            }
        }

        /// <summary>
        /// Reflection Height in Percent (0 ... max 100%)
        /// </summary>
        public int Percentage
        {
            get { return _percetage; }
            set
            {
                _percetage = value;
                if (_percetage < 0) _percetage = 0;
                if (_percetage > 100) _percetage = 100;
            }
        }
         
        public Bitmap DoAction(Bitmap Image)
        {
            int per = _percetage;
            int perv = _opacity;

            // Maps Opacity 0–100 onto 0–255 for the mask; the default 50 gives 127.5, which is
            // passed on as 127.
            double percentageV = (double)2.55 * perv;
            double perce = Image.Height * (double)per;
            perce = perce / 100;
            // Row passed to the mask generator: the height minus Percentage of it, e.g. height 200
            // at 30% gives 200 - 60 = 140.
            perce = Image.Height - perce;



            // Zerlegen:
            // Flip einfach:
            Bitmap matrix = (Bitmap)Image.Clone();
            matrix = SDK.Actions.LL._Flip.Flip(matrix, FlipTypes.Vertical);


            Bitmap mask = Imaging.SDK.Tools.MaskGenerator.Fade(matrix.Width, matrix.Height, 0, (int)perce, (int)percentageV, Directions.Vertical);

            // Gives the mask the reflection's resolution before the two are combined.
            mask.SetResolution(matrix.HorizontalResolution, matrix.VerticalResolution);

            matrix = Imaging.SDK.Tools.MaskFunctions.Mask(matrix, mask);

            matrix = SDK.Actions.LL._RemoveTransparent.RemoveTransparent(matrix, RemoveTypes.Bottom);
            // Remove Transparent

            var c = new Imaging.SDK.Elements.Canvas();
            c.Add(Image);
            var ce = new Elements.CanvasElement();
            ce.Image = matrix;
            ce.X = 0;
            // The reflection starts right below the original, OffsetY pixels further down;
            // AutoCenter is turned off so these coordinates are kept.
            ce.Y = Image.Height + _offsetY;
            c.Add(ce);

            c.AutoCenter = false;
            c.SetResolution(Image.HorizontalResolution, Image.VerticalResolution);
            matrix = c.GetImage();
            return matrix;
        }

    }



}
