/*
 * Builds a perspective shadow for a bitmap and draws it on a Canvas together with the original
 * image. The image's silhouette in the shadow colour is padded, flipped and faded with a vertical
 * gradient mask. It is then skewed into a trapezoid by _Transform, blurred and widened. The
 * property setters clamp their inputs, and DoAction copies the fields into locals, so each call's
 * geometry comes from one snapshot. The angle sets how wide the shadow's base spreads, through its
 * cosine. It also sets how long the faded part is, through its distance from the horizontal axis.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Imaging.SDK.Elements;
using Imaging.SDK.Tools;
using Imaging.SDK.Actions.LL;

#endregion

namespace Imaging.SDK.Actions
{
    ///<summary>
    /// Creates the specified image with a perspetive shadow.
    ///</summary>
    ///<example>
    ///<code>
    /// <![CDATA[
    /// using Imaging.SDK.Actions;
    ///
    /// Imaging.SDK.Actions.PerspetiveShadow Shadow = new Imaging.SDK.Actions.PerspetiveShadow();
    /// Shadow.Angle = 268;
    /// Shadow.Opacity = 50;
    /// Shadow.Color = Color.Black;
    /// Shadow.HighQuality = false;
    /// Shadow.Length = 50;
    /// Shadow.Softness = 5;
    /// Shadow.OffsetY = 0;
    /// Shadow.WidthPercentage = 150;
    /// Bitmap sBitmap = new Bitmap(OpenFileDialog1.OpenFile());
    /// sBitmap = Shadow.DoAction(sBitmap);
    /// PictureBox1.Image = sBitmap;
    /// ]]>
    ///</code>
    ///</example>
    public class PerspetiveShadow
    {
        /// <summary>
        /// Used as the blur radius, and divided by four as the transparent padding and as the
        /// image's extra x offset; 5 gives padding 1.
        /// </summary>
        private int _softness = 5;
        ///<summary>
        /// Defines the smoothness of the shadow Min=0, Max=30
        ///</summary>
        public int Softness
        {
            get { return _softness; }
            set
            {
                _softness = value;
                if (_softness < 0) _softness = 0;
                if (_softness > 30) _softness = 30;
            }
        }

        private int _opacity = 50;
        ///<summary>
        /// Defines the opacity of the shadow Min=0, Max=100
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

        /// <summary>
        /// Only a lower bound is enforced, so large positive values push the shadow further down
        /// the canvas without limit.
        /// </summary>
        private int _offsetY = 0;
        ///<summary>
        /// Defines the shadow offsetY Min=-500, Max=auto
        ///</summary>
        public int OffsetY
        {
            get { return _offsetY; }
            set
            {
                _offsetY = value;
                if (_offsetY < -500) _offsetY = -500;
            }
        }

        private int _angle = 268;
        ///<summary>
        /// Defines the shadow angle Min=0, Max=360
        ///</summary>
        public int Angle
        {
            get { return _angle; }
            set
            {
                _angle = value;
                if (_angle < 0) _angle = 0;
                if (_angle > 360) _angle = 360;
            }
        }

        private Color _Color = Color.Black;
        ///<summary>
        /// Defines the shadow Color
        ///</summary>
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        private int _length = 50;
        ///<summary>
        /// Defines shadow length Min=0, Max=300
        ///</summary>
        public int Length
        {
            get { return _length; }
            set
            {
                _length = value;
                if (_length < 0) _length = 0;
                if (_length > 300) _length = 300;
            }
        }

        private bool _highquality = false;
        ///<summary>
        /// Defines if the shadow will be smoothed
        ///</summary>
        public bool HighQuality
        {
            get { return _highquality; }
            set { _highquality = value; }
        }

        /// <summary>
        /// At 150 the extra spread equals half the image width; see the width step in DoAction.
        /// </summary>
        private int _WidthPercentage = 150;
        ///<summary>
        /// Defines the shadow-width in Percentage Min=100, Max=300
        ///</summary>
        public int WidthPercentage
        {
            get { return _WidthPercentage; }
            set
            {
                _WidthPercentage = value;
                if (_WidthPercentage < 100) _WidthPercentage = 100;
                if (_WidthPercentage > 300) _WidthPercentage = 300;
            }
        }

        private double ConvertToRadians(int angle)
        {
            return (Math.PI / 180) * (angle);
        }

        /// <summary>
        /// Do the perspetive shadow action.
        /// </summary>
        ///<param name="Image">Sets the Image to do the action.</param>
        ///<returns>Returns the processed Image.</returns>
        public Bitmap DoAction(Bitmap Image)
        {
            int space = 2;
            int _angle = this._angle;
            int _softness = this._softness;
            int _yset = 0;
            int _opacity = this._opacity;
            // Maps 0–100 onto 0–255 for the fade mask; 50 gives 127.5, truncated to 127 where it
            // is passed on.
            double _mopacity = 2.55 * _opacity;

            // Extra width beyond 100 percent, in pixels, halved: a 200-pixel-wide image at 150
            // percent gives 100, so xadjust and width both start at 50.
            double myshdwidth = this._WidthPercentage;
            myshdwidth = myshdwidth - 100;
            myshdwidth = Image.Width * myshdwidth / 100;
            int xadjust = (int)myshdwidth / 2;
            int width = (int)myshdwidth / 2;

            // 360 and 0 are the same direction, and folding makes 360 take the same downward path
            // as 0 instead of counting as greater than 180.
            if (_angle == 360)
                _angle = 0;

            // cos(angle)+1 ranges over 0..2 and scales the spread: 0 degrees doubles it and 180
            // removes it. 268 gives about 0.965, so width 50 becomes 48 and mywidthdiff is about
            // -1.75; xadjust then becomes 50 - (int)(-3.5) = 53.
            double ang = ConvertToRadians(_angle);
            ang = Math.Cos(ang);
            ang += 1;
            double mywidth = width * ang;
            double mywidthdiff = mywidth - width;
            double oldwidth = width;
            width = (int)mywidth;
            xadjust -= (int)(mywidthdiff * 2);

            // mye starts as Length percent of the image height, e.g. a 100-pixel-high image at
            // Length 50 gives 50.
            double y = Image.Height * (double)_length;
            double mye = y / 100;
            bool isDown = false;
            // Angles below 180 mark the shadow as falling downward, which later flips it back and
            // bottom-aligns it with the image.
            if (_angle < 180)
            {
                isDown = true;
            }

            bool moreThen90 = false;
            // Folds the angle into 0..90 as its distance from horizontal: 268 becomes 88 and 120
            // becomes 60.
            if (_angle > 180)
                _angle -= 180;

            if (_angle > 90)
            {
                moreThen90 = true;
                _angle -= 90;
                _angle *= -1;
                _angle += 90;
            }

            // Scales the fade length by the folded angle times 1.12: 88 gives 98.56, so mye
            // becomes 0.5 × 98.56 ≈ 49.3 and y ≈ 50.7 for a 100-pixel image. At 0 or 180 degrees,
            // or at Length 0, mye is 0 and the clamp below sets y to Height - 2.
            double myfactor2 = _angle;
            myfactor2 = myfactor2*(1.12);
            mye = ((mye/100)*myfactor2);

            y = Image.Height - mye;
            if (y >= Image.Height)
                y = Image.Height - 2;

            // The silhouette paints the shape in the shadow colour over transparency; the padding
            // gives the later blur room to spread.
            Bitmap origShdwClone = (Bitmap)Image.Clone();
            origShdwClone = _Shilhuette.Shilhuette(Image, _Color, Color.Transparent);
            origShdwClone = _Border.Border(origShdwClone, 0, _softness / 4, Color.Transparent,true,RectangleEdgeFilter.All);

            // Turns the shadow upside down, fades it between rows 0 and y up to the mapped
            // opacity, then trims transparent rows from the bottom.
            origShdwClone = _Flip.Flip(origShdwClone, FlipTypes.Vertical);
            Bitmap origShadowGrayScale = MaskGenerator.Fade(origShdwClone.Width, origShdwClone.Height, 0, (int)y, (int)_mopacity, Directions.Vertical);
            origShdwClone = MaskFunctions.Mask(origShdwClone, origShadowGrayScale);
            origShdwClone = _RemoveTransparent.RemoveTransparent(origShdwClone, RemoveTypes.Bottom);

            // Skew corners: the top edge runs from xset to just past the image width, and the
            // bottom edge runs from mywidthdiff out to the shadow width plus the spread. space
            // adds 2 pixels on the right, and both bottom corners sit at the trimmed shadow
            // height.
            Point[] destPara = new Point[4];
            int xset = xadjust;
            if (xset < 0) xset = 0;

            int myadd = 0;
            int myadd2 = 0;
            int myadd3 = 0;

            // A cosine term below 1 (angles between 90 and 270) shrinks the spread and pulls the
            // top edge left: the 268-degree example gives width 47, myadd3 0 and xset 53/2 = 26.
            if (ang < 1)
            {
                width += (int)(mywidthdiff);
                myadd3 = (int)mywidthdiff;
                myadd3 /= 2;
                xset = xset/2 - myadd3;
            }


            destPara[0].X = xset;
            destPara[0].Y = 0;
            destPara[1].X = Image.Width + xset + space;
            destPara[1].Y = 0;
            destPara[2].X = (origShdwClone.Width) + (xset + width + myadd3) + space;
            destPara[2].Y = origShdwClone.Height - _yset;
            // A negative spread difference would put the bottom-left corner off the canvas, so it
            // is floored at 0; the floored value is also used for the image offset below.
            if ((int)mywidthdiff < 0)
                mywidthdiff = 0;

            destPara[3].X = (int)mywidthdiff;
            destPara[3].Y = origShdwClone.Height - _yset;
            origShdwClone = _Transform.Transform(origShdwClone, destPara, _highquality);

            // Blurs with the softness, then widens the result by softness/2 pixels at the same
            // height.
            origShdwClone = _GaussianBlur.GaussianBlur(origShdwClone, _softness);
            origShdwClone = _Resize.Resize(origShdwClone, new Size((origShdwClone.Width) + (_softness / 2), origShdwClone.Height), InterpolationMode.Low);

            Canvas MyCanvas = new Canvas();

            CanvasElement shdw = new CanvasElement();

            // Downward shadows are flipped back and placed so their bottom meets the image's
            // bottom; the others hang below the image. OffsetY moves both cases.
            if (isDown)
            {
                origShdwClone = _Flip.Flip(origShdwClone, FlipTypes.Vertical);
            }
            shdw.Image = origShdwClone;
            shdw.X = 0;
            shdw.Y = Image.Height + _offsetY;
            if (isDown)
            {
                shdw.Y = Image.Height - origShdwClone.Height + _offsetY;
            }
            MyCanvas.Add(shdw);

            //Original Pic

            shdw = new CanvasElement();
            shdw.Image = Image;
            // The original image shifts right by how far the skewed top edge starts past the
            // bottom-left corner, never negatively. In the example that is 26 - 0 = 26, plus
            // softness/4 = 1, giving x 27.
            if (destPara[0].X > destPara[3].X)
                myadd = destPara[0].X - (int)mywidthdiff;
            else if (destPara[0].X < destPara[3].X)
                myadd = destPara[0].X - destPara[3].X;

            if (!(destPara[0].X > 0))
                myadd = 0;

            if (!(myadd > 0))
                myadd = 0;

            shdw.X = myadd + (_softness / 4);
            shdw.Y = 0;
            MyCanvas.Add(shdw);
            MyCanvas.AutoCenter = false;

            origShdwClone = MyCanvas.GetImage();

            return origShdwClone;
        }
    }
}
