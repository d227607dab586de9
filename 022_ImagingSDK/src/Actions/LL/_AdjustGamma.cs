namespace Imaging.SDK.Actions.LL
{
    public static class _AdjustGamma
    {
        /// <summary>
        /// Redraws the image through GDI+ gamma correction into a new bitmap of the default 32bpp
        /// ARGB format.
        /// </summary>
        public static System.Drawing.Bitmap AdjustGamma(System.Drawing.Bitmap image, int Gamma)
        {
            //Get the ImageAttributes
            System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();

            //Calculate the gamma value
            float gamma = Gamma;
            // Maps Gamma to 1 + Gamma / 100, floored at 0.1. For example, 0 gives 1.0 and -100
            // gives 0.1.
            gamma /= 100;
            gamma++;
            if (gamma < 0.1)
                gamma = 0.1f;
            // Values above 1 are boosted by 1.2, and again if the result then passes 1.5. So 50
            // gives 1.5, then 1.8, then 2.16, and 100 gives 2.88.
            if (gamma > 1)
                gamma *= 1.2f;
            if (gamma > 1.5)
                gamma *= 1.2f;

            //Set the gamma value on the ImageAttributes
            attr.SetGamma(gamma);

            //Draw the image onto the new bitmap while applying the new gamma value.
            System.Drawing.Point[] points ={
                              new System.Drawing.Point(0, 0),
                              new System.Drawing.Point(image.Width, 0),
                              new System.Drawing.Point(0, image.Height)
                          };
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, image.Width, image.Height);

            System.Drawing.Bitmap s = new System.Drawing.Bitmap(image.Width, image.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(s))
            {
                // The three points are the destination's upper-left, upper-right and lower-left
                // corners, so the image is drawn at its own size.
                g.DrawImage(image, points, rect, System.Drawing.GraphicsUnit.Pixel, attr);
            }

            //Return the result.
            return s;
        }
    }
}
