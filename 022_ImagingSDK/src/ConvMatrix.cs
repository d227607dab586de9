namespace Imaging.SDK
{
    /// <summary>
    /// Weights of a 3x3 convolution (SdkIntern.Conv3x3): the sum of the weighted neighbours is
    /// divided by Factor and Offset is added. The defaults leave the image unchanged.
    /// </summary>
    public class ConvMatrix
    {
        public int TopLeft = 0, TopMid = 0, TopRight = 0;
        public int MidLeft = 0, Pixel = 1, MidRight = 0;
        public int BottomLeft = 0, BottomMid = 0, BottomRight = 0;
        public int Factor = 1;
        public int Offset = 0;
    }
}
