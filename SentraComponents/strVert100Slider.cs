/*
 * Draws a bar framed by a darker outline of ForeColor, filled from the left by the share that
 * Value gives. Setting Value repaints only when the clamped value changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace StrDesCtrls
{
    /// <summary>A thin progress bar for 0..100; the filled part grows from the left with Value.</summary>
    public class strVert100Slider : Control
    {
        int _value;

        public strVert100Slider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ForeColor = SystemColors.Highlight;
            Size = new Size(100, 10);
        }

        /// <summary>Percent shown, kept within 0..100.</summary>
        public int Value
        {
            get { return _value; }
            set
            {
                // Out-of-range values are clamped rather than rejected: -5 gives 0 and 140 gives
                // 100.
                int v = value < 0 ? 0 : value > 100 ? 100 : value;
                if (v == _value) return;
                _value = v;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One pixel less in each direction keeps the outline's right and bottom edges inside
            // the control.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush b = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(b, 0, 0, Width * _value / 100, Height);
            using (Pen p = new Pen(ControlPaint.Dark(ForeColor)))
                e.Graphics.DrawRectangle(p, r);
        }
    }
}
