/*
 * Draws a horizontal slider for an integer within [Min, Max] and lets the user change it by
 * dragging the thumb or clicking the bar. GetAdornPosition maps the value to a thumb x-offset in
 * 0..Width-12, and painting, hit-testing and the click handler all use that mapping with the same
 * 12-pixel thumb width. A press on the thumb starts a drag that MouseMove turns back into a value
 * until MouseUp, while a press elsewhere steps the value. ValueChanged is raised from the mouse
 * handlers only, so setting Value from code repaints without raising it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Imaging.SDK.Controls
{
    public partial class IntegerSlider: UserControl
    {        

        #region property variables

        /// <summary>
        /// True from a press on the thumb until the next mouse up; while set, mouse moves drag the
        /// value instead of only updating the cursor.
        /// </summary>
        bool xActive = false;
        /// <summary>
        /// Last mouse x seen by the press and move handlers.
        /// </summary>
        int CurrentMouse = 0;
        bool _zoomer = false;
        int _value = 0;
        /// <summary>
        /// Min and Max are stored as given; the value is clamped to them only in GetAdornPosition
        /// and in the click handler.
        /// </summary>
        int _min = -100;
        int _max = 100;
        /// <summary>
        /// Step used for a Shift-click on the bar; a plain click steps by 10.
        /// </summary>
        int _tickfrequency = 1;
        Color _ColorGradientLeft = Color.Gainsboro;
        Color _ColorGradientRight = Color.DarkGray;
        #endregion
        #region creation

        /// <summary>
        /// The designer call turns on double buffering and hooks Paint; the handlers added here
        /// supply mouse and resize behaviour.
        /// </summary>
        public IntegerSlider()
        {
            InitializeComponent();
                   
            this.MouseDown += new MouseEventHandler(IntegerSlider_MouseDown);
            this.MouseUp += new MouseEventHandler(IntegerSlider_MouseUp);
            this.MouseMove += new MouseEventHandler(IntegerSlider_MouseMove);
            this.Resize += new EventHandler(IntegerSlider_Resize);

            
        }
        #endregion
        #region Events

        /// <summary>
        /// The int argument carries the new value.
        /// </summary>
        public delegate void ValueChangedHandler(object sender, int e);
        public event ValueChangedHandler ValueChanged;

        #endregion
        #region Control Events

        /// <summary>
        /// Thumb position and bar width both depend on Width, so a resize needs a full repaint.
        /// </summary>
        private void IntegerSlider_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void IntegerSlider_MouseUp(object sender, MouseEventArgs e)
        {
            xActive = false;
        }
                
        /// <summary>
        /// The hit area is the 12x12 square at the thumb's offset. Example: thumb at 210, plain
        /// click at x=100, value 0 becomes -10.
        /// </summary>
        private void IntegerSlider_MouseDown(object sender, MouseEventArgs e)
        {
            int mposition = GetAdornPosition();
            int ajustment = 10;
            Rectangle rMover = new Rectangle(mposition, 0, 12, 12);
            if (rMover.Contains(e.Location))
            {
                xActive = true;
            }
            else
            {
                // ModifierKeys must equal Shift exactly, so Shift together with Ctrl or Alt falls
                // back to the step of 10.
                if (Control.ModifierKeys == Keys.Shift)
                {
                    ajustment = _tickfrequency;
                }
                // Clicks within 20 px either side of the thumb's left edge leave the value
                // unchanged, yet ValueChanged below still fires.
                if (e.Location.X < mposition-20)
                {
                    _value -= ajustment;
                }
                else if (e.Location.X > mposition+20)
                {
                    _value += ajustment;
                }
                if (_value < _min) _value = _min;
                if (_value > _max) _value = _max;
                this.Invalidate();
                if (ValueChanged != null)
                {
                    ValueChanged(this, _value);
                }
            }
            // Recorded in both branches, so a drag that begins with this press starts from this x.
            CurrentMouse = e.X;
        }

        #endregion
        #region Settings

        /// <summary>
        /// When true, Paint covers part of the bar with a white triangle.
        /// </summary>
        public bool Zoomer
        {
            get { return _zoomer; }
            set { _zoomer = value; }
        }

        /// <summary>
        /// Stores without clamping or raising ValueChanged; an out-of-range value is pulled into
        /// range the next time GetAdornPosition runs, such as during the repaint requested here.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; this.Invalidate();}
        }
        /// <summary>
        /// Changing Min or Max does not repaint, so the thumb moves only on the next paint.
        /// </summary>
        public int Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public int Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public int TickFrequency
        {
            get { return _tickfrequency; }
            set { _tickfrequency = value; }
        }
        public Color ColorGradientLeft
        {
            get { return _ColorGradientLeft; }
            set { _ColorGradientLeft = value; }
        }
        public Color ColorGradientRight
        {
            get { return _ColorGradientRight; }
            set { _ColorGradientRight = value; }
        }
        #endregion
        #region Functions

        /// <summary>
        /// Clamps _value into [Min, Max] as a side effect, then scales it linearly onto
        /// 0..Width-12, leaving room for the 12-px thumb. Example: Width 433, range -100..100,
        /// value 0 gives 100/200*421 = 210.5, truncated to 210.
        /// </summary>
        private int GetAdornPosition()
        {
            if (_value < _min) _value = _min;
            if (_value > _max) _value = _max;
            float fSpan = this.Width-12;            
            float fRange = _max - _min;
            float fMove = _value - _min;
            fMove = fMove / fRange * fSpan;
            return (int)fMove;
        }

        #endregion
        #region MouseMove

        private void IntegerSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (xActive)
            {
                Cursor = Cursors.Hand;

                int xa = CurrentMouse - e.X;
                // Subtracting 6 puts the thumb's centre under the cursor. The result is clamped to
                // the track, turned into a percentage of it and then into a value. Example: Width
                // 433, range -100..100, e.X 216 gives 210/421*100 = 49.88 %, and -100 + 99.76 =
                // -0.24 truncates toward zero to 0.
                int xxa = e.X - 6;
                if (xxa < 0) xxa = 0;
                if (xxa > this.Width - 12) xxa = this.Width - 12;
                float xaa = (xxa / (float)(this.Width - 12))*100;
                float xa1 = (_max - _min);
                float xa2 = (xa1 / 100) * xaa;
                xa2 += _min;
                _value = (int)xa2;
                                
                // Raised on every move while dragging, even when the computed value has not
                // changed.
                if (ValueChanged != null)
                {
                    ValueChanged(this, _value);
                }
                
                this.Invalidate();
            }
            else
            {
                // When not dragging, only the cursor changes, to a hand over the thumb's 12x12
                // area.
                int mposition = GetAdornPosition();
                Rectangle rMover = new Rectangle(mposition, 0, 12, 12);
                if (rMover.Contains(e.Location))
                {
                    Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
            CurrentMouse = e.X;
        }

        #endregion
        #region Paint

        private void IntegerSlider_Paint(object sender, PaintEventArgs e)
        {
            // This call also clamps a value that was set out of range through Value.
            int mposition = GetAdornPosition();
            Point [] OML = new Point [3];
            // The triangle runs from the bar's top-left down to Height-16 and across to the right
            // end at the top. It is filled white after the gradient, so it hides the upper-left
            // part of the bar.
            if (_zoomer)
            {
                OML[0].X = 5;
                OML[0].Y = 1;

                OML[1].X = 5;
                OML[1].Y = Height - 16;

                OML[2].X = Width - 4;
                OML[2].Y = 1;
            }

            Rectangle gr = new Rectangle(2, Height-2, Width-4, Height-4);            
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            //set the slider bar
            LinearGradientBrush flb = new LinearGradientBrush(gr, _ColorGradientRight, _ColorGradientLeft, 180);            
            // A white 12-px-high bar with a grey outline, then the gradient strip inset 2 px
            // inside it. With angle 180 the brush's first colour, ColorGradientRight, lies at the
            // right end.
            e.Graphics.FillRectangle(new SolidBrush(Color.White), 4, 0, Width-8, 12);
            e.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 1), 4, 0, Width-9, 11);
            e.Graphics.FillRectangle(flb, new Rectangle(6, 2, Width-13, 7));
            if (_zoomer)
            {
                e.Graphics.FillPolygon(new SolidBrush(Color.White), OML);
            }

            GraphicsPath gp = new GraphicsPath();
            //set the mover
            Point[] p = new Point[5];
            // Pentagon pointing up, with its apex at mposition+6, y 5 and its base from
            // mposition+2 to +10 at y 13, inside the width of the 12-px hit area.
            p[0].X = 6 + mposition;
            p[0].Y = 5;
            p[1].X = 11 + mposition;
            p[1].Y = 10;
            p[2].X = 10 + mposition;
            p[2].Y = 13;
            p[3].X = 2 + mposition;
            p[3].Y = 13;
            p[4].X = 1 + mposition;
            p[4].Y = 10;
            gp.AddPolygon(p);
            gp.CloseFigure();
            e.Graphics.FillPath(new SolidBrush(Color.Gainsboro), gp);
            e.Graphics.DrawPath(new Pen(Color.Gray, 1), gp);
        }
        

        #endregion
       
    }
}
