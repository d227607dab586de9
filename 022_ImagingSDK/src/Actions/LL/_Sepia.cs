/*
 * Redraws the image into a clone through a GDI+ color matrix that mixes red, green and blue into
 * sepia tones while keeping alpha.
 */
namespace Imaging.SDK.Actions.LL
{
    public static class _Sepia
    {
        public static System.Drawing.Bitmap Sepia(System.Drawing.Bitmap Image)
        {
            if ((Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) Image = SdkIntern.GetArgbCopy(Image);
            // Row i holds what input channel i contributes to output R, G, B and A. A gray of 100
            // becomes about 135, 120, 94, while white saturates red and green at 255 and leaves
            // blue near 239.
            float[][] matrix = {new float[] {0.393f,0.349f,0.272f,0,0}
                          ,new float[] {0.769f,0.686f,0.534f,0,0}
                          ,new float[] {0.189f,0.168f,0.131f,0,0}
                          ,new float[] {0f,0f,0f,1,0}
                          ,new float[] {0f,0f,0f,0f,1f}};

            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(matrix);
            System.Drawing.Imaging.ImageAttributes att = new System.Drawing.Imaging.ImageAttributes();
            att.SetColorMatrix(cm);
            System.Drawing.Bitmap output = (System.Drawing.Bitmap)Image.Clone();
            using (System.Drawing.Graphics gp = System.Drawing.Graphics.FromImage(output))
            {
                // SourceCopy makes drawn pixels replace the clone's contents instead of blending
                // over them, which matters wherever alpha is below 255.
                gp.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                gp.DrawImage(Image, new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, System.Drawing.GraphicsUnit.Pixel, att);
            }
            SdkIntern.FreeImageMemory();
            return output;
        }
    }
}
