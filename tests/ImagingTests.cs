/*
 * Checks Imaging.SDK's actions, colour tools and dialogs pixel by pixel on small generated
 * bitmaps. Picture fills a solid colour, while Ramp encodes each pixel's coordinates in its red
 * and green, so a moved pixel shows where it came from. Rgba asserts alpha and the three channels
 * of one pixel together. The dialog tests show a real modal dialog through Answer, which acts on
 * it once it is up and then clicks OK; the changed ImageElement is read afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Imaging.SDK.Actions;
using Imaging.SDK.ColorTools;
using Imaging.SDK.Controls;
using Imaging.SDK.Elements;
using Imaging.SDK.Tools;
using Xunit;
using Dialogs = Imaging.SDK.Dialogs;

namespace Tests
{
    public class ImagingTests
    {
        static readonly Color Orange = Color.FromArgb(255, 200, 100, 50);

        static Bitmap Picture(int w, int h, Color c)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        /// <summary>A w x h picture whose pixel x,y is (x, y, 100).</summary>
        static Bitmap Ramp(int w, int h)
        {
            Bitmap b = new Bitmap(w, h);
            for (int x = 0; x < w; x++)
                for (int y = 0; y < h; y++) b.SetPixel(x, y, Color.FromArgb(x, y, 100));
            return b;
        }

        static void Rgba(Bitmap b, int x, int y, int a, int r, int g, int bl)
        {
            Color c = b.GetPixel(x, y);
            // Comparing arrays reports all four channels in one failure message.
            Assert.Equal(new[] { a, r, g, bl }, new int[] { c.A, c.R, c.G, c.B });
        }

        [Fact]
        public void ColourFiltersGiveExactPixels()
        {
            Bitmap p = Picture(2, 1, Orange);
            p.SetPixel(1, 0, Color.FromArgb(128, 200, 100, 50));
            // 255 - 200 = 55, 255 - 100 = 155, 255 - 50 = 205; the half-transparent pixel keeps
            // its alpha of 128.
            Bitmap negative = new Negative().DoAction(p);
            Rgba(negative, 0, 0, 255, 55, 155, 205);
            Assert.Equal(128, negative.GetPixel(1, 0).A);
            Rgba(new ConvertToGrayscale().DoAction(p), 0, 0, 255, 124, 124, 124);
            // 0.393 R + 0.769 G + 0.189 B = 164.95 and so on; libgdiplus truncates.
            Bitmap sepia = new Sepia().DoAction(p);
            Rgba(sepia, 0, 0, 255, 164, 146, 114);
            // The translucent pixel keeps its alpha and is not mixed with its old colour.
            Rgba(sepia, 1, 0, 128, 163, 145, 113);
            // Channel offsets clamp at both ends: red 200 + 300 caps at 255, and blue 50 - 60
            // floors at 0.
            Rgba(new AdjustColor { Red = 300, Blue = -60 }.DoAction(p), 0, 0, 255, 255, 100, 0);
            // Saturation -256 leaves a gray at the HSL lightness, (200 + 50) / 2 = 125.
            Rgba(new AdjustSaturation { Saturation = -256 }.DoAction(p), 0, 0, 255, 125, 125, 125);
            Rgba(new AdjustHue { Angel = 180 }.DoAction(p), 0, 0, 255, 50, 150, 200);
            // Brightness adds 10 to every channel and Green adds another 20: 210, 130, 60.
            Rgba(new AdjustAll { Brightness = 10, Green = 20 }.DoAction(p), 0, 0, 255, 210, 130, 60);
        }

        [Fact]
        public void EffectsGrowThePictureWithATranslucentEdge()
        {
            Bitmap p = Picture(20, 10, Orange);
            Bitmap shadow = new DropShadow().DoAction(p);
            // The shadow canvas is 21 pixels wider and higher than 20 x 10. The picture stays
            // opaque at the top-left, and (30,25) lies in the translucent shadow.
            Assert.Equal(new Size(41, 31), shadow.Size);
            Rgba(shadow, 0, 0, 255, 200, 100, 50);
            Assert.InRange(shadow.GetPixel(30, 25).A, 1, 254);

            Bitmap glow = new Glow { Color = Color.White }.DoAction(p);
            // Glow adds 20 to each side's length; (10,10) must hold the picture's colour and
            // (5,15) a partly transparent glow.
            Assert.Equal(new Size(40, 30), glow.Size);
            Rgba(glow, 10, 10, 255, 200, 100, 50);
            Assert.InRange(glow.GetPixel(5, 15).A, 1, 254);

            Bitmap table = new GlasTable { Percentage = 50, Opacity = 100 }.DoAction(p);
            Assert.Equal(new Size(20, 15), table.Size);
            Assert.True(table.GetPixel(5, 10).A > table.GetPixel(5, 14).A);

            // Radius 5 with Width 0 keeps the size, clears the corner and leaves the centre
            // unchanged.
            Bitmap round = new Border { Radius = 5, Width = 0 }.DoAction(p);
            Assert.Equal(p.Size, round.Size);
            Assert.Equal(0, round.GetPixel(0, 0).A);
            Rgba(round, 10, 5, 255, 200, 100, 50);
        }

        [Fact]
        public void GeometryMovesPixelsWhereItSays()
        {
            Bitmap p = Ramp(6, 4);
            Bitmap crop = new Crop { Left = 2, Top = 1, Width = 3, Height = 4 }.DoAction(p);
            // Crop pixel (0,0) is source (2,1), hence colour (2,1,100). The crop reaches row 1 + 3
            // = 4, past the 4-row source, so its last row is transparent.
            Rgba(crop, 0, 0, 255, 2, 1, 100);
            Assert.Equal(0, crop.GetPixel(0, 3).A);
            // Turning 6 x 4 by 90 degrees gives 4 x 6 and moves source (0,0) to (3,0), the
            // top-right corner, which is a clockwise turn.
            Bitmap turned = Imaging.SDK.Actions.LL._Rotate.Rotate(p, 90, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor);
            Assert.Equal(new Size(4, 6), turned.Size);
            Rgba(turned, 3, 0, 255, 0, 0, 100);
            // A vertical flip fills row 0 from row 3, so (1,0) reads (1,3,100).
            Rgba(Imaging.SDK.Actions.LL._Flip.Flip(p, Imaging.SDK.FlipTypes.Vertical), 1, 0, 255, 1, 3, 100);
            // Fit keeps the 6:4 shape inside 80 x 40: the height limits it, and 6 * 40 / 4 = 60
            // wide.
            Assert.Equal(new Size(60, 40), new Resize { Width = 80, Height = 40, AspectRatio = Imaging.SDK.AspectRatio.Fit }.DoAction(p).Size);

            Canvas c = new Canvas { AutoCenter = false };
            c.Add(p);
            // With AutoCenter off, p is expected at the origin and the element at (4,3). The
            // canvas then spans 4 + 6 = 10 by 3 + 4 = 7, and (9,0) is covered by neither.
            c.Add(new CanvasElement { Image = p, X = 4, Y = 3 });
            Bitmap laid = c.GetImage();
            Assert.Equal(new Size(10, 7), laid.Size);
            Assert.Equal(0, laid.GetPixel(9, 0).A);
            // Cropping from (-2,-1) pads the picture with transparent pixels to 9 x 8;
            // RemoveTransparent with All trims it back to the 6 x 4 content.
            Bitmap trimmed = Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent(new Crop { Left = -2, Top = -1, Width = 9, Height = 8 }.DoAction(p), Imaging.SDK.RemoveTypes.All);
            Assert.Equal(p.Size, trimmed.Size);
        }

        [Fact]
        public void HslRoundTripsAndKeepsItsRanges()
        {
            foreach (Color c in new[] { Orange, Color.FromArgb(0, 0, 0), Color.FromArgb(255, 255, 255), Color.FromArgb(12, 200, 99), Color.FromArgb(90, 20, 240) })
                Assert.Equal(c.ToArgb(), HSL.FromRGB(c.R, c.G, c.B).RGB.ToArgb());
            // For 200,100,50: hue is 60 * (100 - 50) / 150 = 20, saturation 150 / 250 = 0.6,
            // lightness 0.49. Then hue 20 - 30 wraps to 350, 0.6 * 3 clamps to 1, and 0.49 - 2
            // clamps to 0.
            HSL h = HSL.FromRGB(200, 100, 50);
            h.Hue -= 30;
            h.Saturation *= 3;
            h.Luminance -= 2;
            Assert.Equal(new float[] { 350, 1, 0 }, new[] { h.Hue, h.Saturation, h.Luminance });
        }

        [Fact]
        public void CorrectRangeClamps()
        {
            Assert.Equal(new[] { 5, 0, 10 }, new[] { GenericFunctions.CorrectRange(5, 0, 10), GenericFunctions.CorrectRange(-1, 0, 10), GenericFunctions.CorrectRange(11, 0, 10) });
        }

        /// <summary>
        /// Searches depth first and returns the first control of type T in Controls order, or null.
        /// </summary>
        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>Shows the dialog, lets act work on it once it is up, then clicks its OK button.</summary>
        static DialogResult Answer(Form dialog, Action<Form> act)
        {
            // Shown fires during ShowDialog. BeginInvoke defers act until the dialog's own message
            // loop runs, and the AcceptButton click then closes the dialog so ShowDialog returns
            // its result.
            dialog.Shown += (s, e) => dialog.BeginInvoke((Action)(() =>
            {
                act(dialog);
                ((Button)dialog.AcceptButton).PerformClick();
            }));
            return dialog.ShowDialog();
        }

        /// <summary>
        /// A temp-folder path the tests never create, given to the dialogs as LangFile.
        /// </summary>
        static readonly string NoLang = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-lang.ini");

        [Fact]
        public void RotateDialogTurnsTheElementByTheKnobsAngle()
        {
            ImageElement el = new ImageElement { Image = Ramp(6, 4) };
            Dialogs.Rotate d = new Dialogs.Rotate { Element = el, LangFile = NoLang };
            // Turning the knob to 90 before OK must set Angle to 90 and turn the 6 x 4 element to
            // 4 x 6.
            Assert.Equal(DialogResult.OK, Answer(d, f => Find<KnobControl>(f).Value = 90));
            Assert.Equal(90, d.Angle);
            Assert.Equal(new Size(4, 6), el.Image.Size);
        }

        [Fact]
        public void SaturationDialogAppliesItsValue()
        {
            ImageElement el = new ImageElement { Image = Picture(8, 6, Orange) };
            Dialogs.AdjustSaturation d = new Dialogs.AdjustSaturation { Element = el, LangFile = NoLang, Saturation = -256 };
            Assert.Equal(DialogResult.OK, Answer(d, f => { }));
            Rgba(el.Image, 3, 3, 255, 125, 125, 125);
        }

        [Fact]
        public void CropDialogCutsTheFrameOut()
        {
            ImageElement el = new ImageElement { Image = Ramp(40, 30) };
            Rectangle frame = new Rectangle(20, 10, 12, 8);
            Dialogs.CropFixDialog d = new Dialogs.CropFixDialog { Element = el, LangFile = NoLang, Width = 12, Height = 8, CropElement = frame };
            Assert.Equal(DialogResult.OK, Answer(d, f => { }));
            Assert.Equal(new Size(12, 8), el.Image.Size);
            // The frame's corner (20,10) becomes the new top-left pixel, Ramp colour (20,10,100),
            // in a 12 x 8 result.
            Rgba(el.Image, 0, 0, 255, 20, 10, 100);
            Assert.Equal(frame.Location, d.CropElement.Location);

            // Shown shrunk by a fractional factor, the frame maps back where it was; a picture over 5000 px
            // wide opens without the question to enlarge it, which is declined here.
            using (Timer decline = new Timer { Interval = 200, Enabled = true })
            {
                decline.Tick += (s, e) => { foreach (Form q in Application.OpenForms) if (q is Imaging.SDK.StandardDialogs.ConfirmForm) q.DialogResult = DialogResult.No; };
                foreach (int w in new[] { 1000, 5200 })
                {
                    el = new ImageElement { Image = Picture(w, 600, Orange) };
                    d = new Dialogs.CropFixDialog { Element = el, LangFile = NoLang, Width = 100, Height = 50, CropElement = new Rectangle(500, 300, 100, 50) };
                    Assert.Equal(DialogResult.OK, Answer(d, f => { }));
                    Assert.Equal(new Size(100, 50), el.Image.Size);
                    // Only for the 1000-pixel picture is X checked to come back as 500.
                    if (w == 1000) Assert.Equal(500, d.CropElement.X);
                }
            }
        }
    }
}
