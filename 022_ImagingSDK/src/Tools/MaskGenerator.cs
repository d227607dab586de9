using System.Drawing;

namespace Imaging.SDK.Tools
{
    public static class MaskGenerator
    {
        /// <summary>
        /// Builds an opaque grayscale mask. Rows above Begin have the gray level Value (0..255);
        /// from Begin the level falls linearly to 0 at Height - End, and the last End rows are
        /// black.
        /// </summary>
        public static Bitmap Fade(int Width, int Height, int Begin, int End, int Value, Directions Direction)
        {
            Bitmap mask = new Bitmap(Width, Height);
            int stop = Height - End;
            using (Graphics g = Graphics.FromImage(mask))
            {
                g.Clear(Color.Black);
                for (int y = 0; y < stop; y++)
                {
                    int level = y < Begin ? Value : Value * (stop - y) / (stop - Begin);
                    level = GenericFunctions.CorrectRange(level, 0, 255);
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(level, level, level)))
                        g.FillRectangle(b, 0, y, Width, 1);
                }
            }
            return mask;
        }
    }
}
