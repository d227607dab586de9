/*
 * Renders a text string into a new bitmap as a vector path. DoAction measures the text with the
 * current font, sizes a bitmap to that plus the stroke width, converts the text to a path in pixel
 * units, draws the outline when StrokeWidth is above 0 and fills it with FontColor or a vertical
 * gradient unless TextFillMode is Transparent. The properties only hold values; each call builds a
 * fresh bitmap from them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Imaging.SDK.Elements
{
    /// <summary>
    /// Text Element Class
    /// </summary>
    public class TextElement
    {
        private string _Text = "";
        private int _strokewidth = 0;
        private Color _strokecolor = Color.Black;
        private Color _fontcolor = Color.White;
        private Color _fontGradientcolor1 = ColorTranslator.FromHtml("#444444");
        private Color _fontGradientcolor2 = ColorTranslator.FromHtml("#bbbbbb");
        private TextFillModes _TextFillMode = TextFillModes.Color;
        private Font _font = new Font("Courier New", 30.25f, FontStyle.Regular);
        private System.Drawing.Text.TextRenderingHint _TextQuality = System.Drawing.Text.TextRenderingHint.SystemDefault;
        private StringAlignment _TextAlignment = StringAlignment.Center;

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// Font Stroke Width
        /// </summary>
        public int StrokeWidth
        {
            get { return _strokewidth; }
            set { _strokewidth = value; }
        }

        /// <summary>
        /// Stroke Color of Font
        /// </summary>
        public Color StrokeColor
        {
            get { return _strokecolor; }
            set { _strokecolor = value; }
        }

        /// <summary>
        /// Color of Font
        /// </summary>
        public Color FontColor
        {
            get { return _fontcolor; }
            set { _fontcolor = value; }
        }

        /// <summary>
        /// Gradient Color 1
        /// </summary>
        public Color FontGradientColor1
        {
            get { return _fontGradientcolor1; }
            set { _fontGradientcolor1 = value; }
        }

        /// <summary>
        /// Gradient Color 2
        /// </summary>
        public Color FontGradientColor2
        {
            get { return _fontGradientcolor2; }
            set { _fontGradientcolor2 = value; }
        }

        /// <summary>
        /// Fontcolor, gradient or transparent
        /// </summary>
        public TextFillModes TextFillMode
        {
            get { return _TextFillMode; }
            set { _TextFillMode = value; }
        }

        /// <summary>
        /// Font
        /// </summary>
        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        /// <summary>
        /// Text Rendering Quality
        /// </summary>
        public System.Drawing.Text.TextRenderingHint TextQuality
        {
            get { return _TextQuality; }
            set { _TextQuality = value; }
        }

        /// <summary>
        /// Text Alignment (Text.Near = 0, Text.Center = 1, Text.Far = 2)
        /// </summary>
        public StringAlignment TextAlignment
        {
            get { return _TextAlignment; }
            set { _TextAlignment = value; }
        }

        /// <summary>
        ///  Get Image
        /// </summary>
        /// <returns>result Image</returns>
        public Bitmap DoAction()
        {
            // Works on a clone, so disposing it at the end leaves the Font property usable.
            Font fnt = (Font)_font.Clone();
            string txt = _Text;
            int strokewidth = _strokewidth;

            Size sze = TextRenderer.MeasureText(txt, fnt, new Size(200, 30), TextFormatFlags.HorizontalCenter);

            // The stroke width is added to the measured size so the outline has room, e.g. 150 x
            // 45 with stroke 4 gives 154 x 49. The two-argument Bitmap constructor creates 32bpp
            // ARGB, so undrawn pixels stay transparent.
            Bitmap bmp = new Bitmap(sze.Width + strokewidth, sze.Height + strokewidth);
            Graphics gp = Graphics.FromImage(bmp);
            StringFormat format = new StringFormat();

            format.Alignment = _TextAlignment;
            format.LineAlignment = StringAlignment.Center;

            var pen = new Pen(_strokecolor, strokewidth);
            // Round joins keep thick outlines from forming pointed spikes at sharp glyph corners.
            pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            // Gradient band: one font height tall, starting one font height below the top; angle
            // 90 runs FontGradientColor1 down to FontGradientColor2.
            Rectangle rect = new Rectangle(0, fnt.Height, bmp.Width, fnt.Height);
            Brush brs = new SolidBrush(_fontcolor);
            if (_TextFillMode == TextFillModes.Gradient)
            {
                brs = new LinearGradientBrush(rect, _fontGradientcolor1, _fontGradientcolor2, 90);
            }
            Rectangle rectn = new Rectangle(0, 0, bmp.Width, bmp.Height);
            GraphicsPath path = new GraphicsPath();

            // GraphicsPath.AddString takes the em size in world units, here pixels, so points are
            // converted: 30.25 pt at 96 dpi gives 96 * 30.25 / 72 = 40.33 px.
            float fEmSize = gp.DpiY * fnt.Size / 72;
            // The path is laid out in the whole bitmap, aligned by TextAlignment horizontally and
            // centred vertically.
            path.AddString(txt, fnt.FontFamily, (int)fnt.Style, fEmSize, rectn, format);

            gp.SmoothingMode = SmoothingMode.AntiAlias;
            gp.PixelOffsetMode = PixelOffsetMode.HighQuality;
            gp.TextRenderingHint = _TextQuality;
            gp.FillRectangle(new SolidBrush(Color.Transparent), 0, 0, bmp.Width, bmp.Height);
            // The outline is drawn before the fill, so the fill covers its inner half and the
            // stroke shows mainly around the glyphs; in Transparent mode only the outline remains,
            // and with no stroke the bitmap stays empty.
            if (strokewidth > 0) gp.DrawPath(pen, path);
            if (_TextFillMode != TextFillModes.Transparent)
            {
                gp.FillPath(brs, path);
            }
            path.Dispose();
            brs.Dispose();
            brs.Dispose();
            fnt.Dispose();
            format.Dispose();
            gp.Dispose();
            // The caller owns the returned bitmap.
            return bmp;
        }
    }
}
