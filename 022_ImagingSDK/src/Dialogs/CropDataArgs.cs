/*
 * Carries one RectangleF, all zeros by default. RectangleF is a struct, so change it by assigning
 * a whole new rectangle.
 */
namespace Imaging.SDK.Dialogs
{
    public class CropDataArgs
    {
        public System.Drawing.RectangleF DrawRectangle
        {
            get { return _drawrectangle; }
            set { _drawrectangle = value; }
        }

        private System.Drawing.RectangleF _drawrectangle = new System.Drawing.RectangleF();
    }
}
