#region

using System;
using System.Drawing;
using Imaging.SDK.Tools;
using Imaging.SDK.Elements;
using Imaging.SDK.Actions.LL;

#endregion

namespace Imaging.SDK.Actions
{
    ///<summary>
    /// Creates the specified image with a DropShadow.
    ///</summary>
    ///<example>
    ///<code>
    /// <![CDATA[
    /// using Imaging.SDK.Actions;
    ///
    /// Imaging.SDK.Actions.DropShadow Sdw = new Imaging.SDK.Actions.DropShadow();
    /// Sdw.Angel = 315;
    /// Sdw.Color = Color.DeepPink;
    /// Sdw.Distance = 0;
    /// Sdw.Opacity = 50;
    /// Sdw.ShadowAdjust = new Point(0, 0);
    /// Sdw.Softness = 10;
    ///
    /// Bitmap sBitmap = new Bitmap(OpenFileDialog1.OpenFile());
    /// sBitmap = Sdw.DoAction(sBitmap);
    /// PictureBox1.Image = sBitmap;
    /// ]]>
    ///</code>
    ///</example>
    public class DropShadow
    {

        private Point _shadowadjust = new Point(0, 0);
        ///<summary>
        /// Defines the shadow ajustment in x and y
        ///</summary>
        public Point ShadowAdjust
        {
            get { return _shadowadjust; }
            set { _shadowadjust = value; }
        }

        private int _distance = 10;
        ///<summary>
        /// Sets the distace of the shadow Min=0,Max=3000
        ///</summary>
        public int Distance
        {
            get { return _distance; }
            set
            {
                _distance = value;
                if (_distance < 0) _distance = 0;
                if (_distance > 3000) _distance = 3000;
            }
        }

        private int _softness = 30;
        ///<summary>
        /// Defines the smoothness of the shadow Min=0, Max=50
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

        private int _angel = 315;
        ///<summary>
        /// Defines the angle of the shadow Min=0, Max=360
        ///</summary>
        public int Angel
        {
            get { return _angel; }
            set
            {
                _angel = value;
                if (_angel < 0) _angel = 0;
                if (_angel > 360) _angel = 360;
            }
        }

        private int _opacity = 50;
        ///<summary>
        /// Ddefines the opacity of the shadow Min=0, Max=100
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
        /// defines the Color of the shadow
        ///</summary>
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        private double ConvertToRadians(int angle)
        {
            return (Math.PI/180)*(angle);
        }

        /// <summary>
        /// Do the DropShadow action.
        /// </summary>
        ///<param name="Image">Sets the Image to do the action.</param>
        ///<returns>Returns the processed Image.</returns>
        public Bitmap DoAction(Bitmap Image)
        {
            double angel = ConvertToRadians(_angel);
            double _xdis = Math.Cos(angel);
            angel = Math.Sin(angel)*-1;
            // x comes from the negated sine and y from the cosine. The default of 315 degrees with
            // distance 10 gives sin -0.707 and cos 0.707, so x = y = 7 after truncation. At 90
            // degrees x = -10 and y = 0; 0 and 360 both put the shadow Distance pixels straight
            // down.
            int x = (int) (_distance*angel);
            int y = (int) (_distance*_xdis);
            Bitmap org = _Shilhuette.Shilhuette(Image, _Color, Color.Transparent);
            // The 30 px margin is fixed and does not grow with Softness, whose blur radius is
            // Softness*2, up to 100.
            org = _FastBorder.FastBorder(org, 30, Color.Transparent);
            org = _GaussianBlur.GaussianBlur(org, _softness*2);
            org = _Tint.Tint(org, _Color);
            org = _IncreaseOpacity.IncreaseOpacity(org, 15);
            if (_opacity < 100) org = _AdjustOpacity.AdjustOpacity(org, _opacity);
            
            org = _RemoveTransparent.RemoveTransparent(org, RemoveTypes.All);


            Canvas can = new Canvas();
            can.AutoCenter = false;
            CanvasElement cc = new CanvasElement();
            cc.Image = org;
            // ShadowAdjust is added after the angle offset and clamped together with it. A
            // negative adjustment larger than the offset simply stops at 0 and does not move the
            // picture.
            cc.X = x + _shadowadjust.X;
            if (cc.X < 0) cc.X = 0;
            cc.Y = y + _shadowadjust.Y;
            if (cc.Y < 0) cc.Y = 0;
            can.Add(cc);

            cc = new CanvasElement();
            cc.Image = Image;
            // For a negative offset the picture, not the shadow, moves by its size, e.g. 10 px
            // right at 90 degrees. This keeps every position non-negative.
            if (x < 0) cc.X = x*-1;
            if (y < 0) cc.Y = y*-1;

            can.Add(cc);
            // The result takes the source picture's resolution, not that of the shadow layer.
            can.SetResolution(Image.HorizontalResolution, Image.VerticalResolution);
            return can.GetImage();
        }
    }
}
