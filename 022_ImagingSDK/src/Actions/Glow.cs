#region

using System.Drawing;
using Imaging.SDK.Elements;
using Imaging.SDK.Tools;
using System.Drawing.Drawing2D;
using Imaging.SDK.Actions.LL;

#endregion

namespace Imaging.SDK.Actions
{
    ///<summary>
    /// Creates the specified image with a Glow.
    ///</summary>
    ///<example>
    ///<code>
    /// <![CDATA[
    /// using Imaging.SDK.Actions;
    ///
    /// Imaging.SDK.Actions.Glow Glw = new Imaging.SDK.Actions.Glow();
    /// Glw.Color = Color.DeepPink;
    /// Glw.Opacity = 100;
    /// Glw.Softness = 20;
    ///
    /// Bitmap sBitmap = new Bitmap(OpenFileDialog1.OpenFile());
    /// sBitmap = Glw.DoAction(sBitmap);
    /// PictureBox1.Image = sBitmap;
    /// ]]>
    ///</code>
    ///</example>
    public class Glow
    {
        private int _softness = 30;
        ///<summary>
        /// Defines the smoothness of the Glow Min=0, Max=50
        ///</summary>
        public int Softness
        {
            get { return _softness; }
            set
            {
                _softness = value;
                if (_softness < 0) _softness = 0;
                if (_softness > 50) _softness = 50;
            }
        }

        private int _opacity = 100;
        ///<summary>
        /// Defines the opacity of the Glow Min=0, Max=100
        ///</summary>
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

        private Color _Color = Color.Black;
        ///<summary>
        /// Defines the Glow Color
        ///</summary>
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }


        /// <summary>
        /// Do the Glow action.
        /// </summary>
        ///<param name="Image">Sets the Image to do the action.</param>
        ///<returns>Returns the processed Image.</returns>
        public Bitmap DoAction(Bitmap Image)
        {
            Bitmap result = new Bitmap(Image);
            Bitmap org = _Shilhuette.Shilhuette(Image, _Color, Color.Transparent);
            // The border grows with a third of Softness and the blur with five times it. The
            // default 30 gives a 10 px border and a blur of 150; Softness 0 gives neither.
            org = _FastBorder.FastBorder(org, _softness/3, Color.Transparent);
            org = _GaussianBlur.GaussianBlur(org, _softness*5);
            org = _Tint.Tint(org, _Color);
            org = _IncreaseOpacity.IncreaseOpacity(org, 70);
            // At 100 the opacity step is skipped and the raised opacity is kept as is.
            if (_opacity < 100) org = _AdjustOpacity.AdjustOpacity(org, _opacity);

            Canvas can = new Canvas();
            // This changes the resolution of the caller's bitmap to match the glow layer, so both
            // layers share one resolution on the canvas.
            Image.SetResolution(org.HorizontalResolution, org.VerticalResolution);
            // The glow is added before the picture.
            can.Add(org);
            can.Add(Image);

            result = can.GetImage();
            return result;
        }
    }
}
