/*
 * Drives the FxLib effects end to end on small solid-colour bitmaps and checks each result only by
 * its size and a few sampled pixels. Picture builds the input, At reads a pixel back from the
 * returned Image, and Same compares colours as whole ARGB values, so alpha counts too. Each effect
 * runs on the FxLib held in fx, and no test reads another test's output.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using FX_Libary;
using FX_Libary.Objects;
using Xunit;

namespace Tests
{
    public class FxLibTests
    {
        /// <summary>
        /// Opaque, with three different channel values (200, 100, 50), so a swapped or dropped
        /// channel shows up in any comparison.
        /// </summary>
        static readonly Color Orange = Color.FromArgb(255, 200, 100, 50);
        readonly FxLib fx = new FxLib();

        /// <summary>
        /// The Graphics is disposed at once; the bitmap is returned to the caller undisposed.
        /// </summary>
        static Bitmap Picture(int w, int h, Color c)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        /// <summary>
        /// The cast means At only works on results that really are Bitmaps; any other Image type
        /// throws InvalidCastException.
        /// </summary>
        static Color At(Image i, int x, int y)
        {
            return ((Bitmap)i).GetPixel(x, y);
        }

        /// <summary>
        /// Compares ToArgb integers rather than Color values, because Color equality also compares
        /// names: Color.Blue and FromArgb(0, 0, 255) share one ARGB value but are not Equal.
        /// </summary>
        static void Same(Color expected, Color c)
        {
            Assert.Equal(expected.ToArgb(), c.ToArgb());
        }

        [Fact]
        public void CalendarsDrawTheDateOnTheSheetOrBadge()
        {
            // Blue is one of the sheet names the calendar knows; (4,14) is expected in the
            // coloured band and (5,55) on the near-white paper below it.
            Image sheet = fx.MakeSimpleSheetCalender(new CalSimple { Bgc = "blue", Day = "24", Mon = "Dec", Year = "2024" });
            Assert.Equal(new Size(58, 60), sheet.Size);
            Same(Color.FromArgb(40, 96, 176), At(sheet, 4, 14));
            Same(Color.FromArgb(250, 250, 250), At(sheet, 5, 55));
            // Counts pixels with red under 100 in the 38 x 20 box x 10..47, y 20..39; more than 40
            // of them means the day number was drawn there.
            int dark = 0;
            for (int x = 10; x < 48; x++)
                for (int y = 20; y < 40; y++) if (At(sheet, x, y).R < 100) dark++;
            Assert.True(dark > 40, "day digits drawn: " + dark);
            // A sheet name that is not known keeps the red sheet.
            Same(Color.FromArgb(200, 40, 45), At(fx.MakeSimpleSheetCalender(new CalSimple { Bgc = "pink", Day = "1", Mon = "May", Year = "2024" }), 4, 14));

            // With Quadrat set the badge is expected to be 70 x 70, and Roundness 8 clears the
            // corner (0,0). The left edge at (2,35) takes the hex Bgc, 0x33/0x66/0x99 =
            // 51/102/153.
            Image badge = fx.MakeSimpleCalender(new CalSimple { Bgc = "#336699", Foc = "white", Day = "24", Mon = "December", Year = "2024", Quadrat = true, Roundness = 8, Stretch = 10 });
            Assert.Equal(new Size(70, 70), badge.Size);
            Assert.Equal(0, At(badge, 0, 0).A);
            Same(Color.FromArgb(0x33, 0x66, 0x99), At(badge, 2, 35));
        }

        [Fact]
        public void FramesSurroundThePicture()
        {
            // The 4-pixel blue border is drawn inside the picture, so the size stays 20 x 10, x =
            // 1 lies inside the band and (10,5) keeps the orange.
            Image border = fx.MakeBorder(Picture(20, 10, Orange), new CalRound { Color = "#0000FF", Width = 4, Roundness = 0 });
            Assert.Equal(new Size(20, 10), border.Size);
            Same(Color.Blue, At(border, 1, 5));
            Same(Orange, At(border, 10, 5));
            // Roundness 5 is expected to cut the top-left corner to alpha 0.
            Assert.Equal(0, At(fx.MakeRound(Picture(20, 10, Orange), new CalRound { Color = "red", Roundness = 5 }), 0, 0).A);

            // 20 + 2 * 3 + 2 wide, 10 + (2 * 3 + 2) + 6 high; the picture sits 3 pixels in.
            Image polaroid = fx.MakePolaroid(Picture(20, 10, Orange), new CalDecoPolaroid { BackGround = "white", Border = "black", BoWidth = 6, Width = 3 });
            Assert.Equal(new Size(28, 24), polaroid.Size);
            // Column 0 is the black Border line. The check only requires red under 160 there, not
            // exact black.
            Assert.True(At(polaroid, 0, 12).R < 160, "frame line");
            // (2,2) is in the white margin before the picture, which covers x 3..22 and y 3..12.
            // (14,20) is in the deeper white strip below it.
            Same(Color.White, At(polaroid, 2, 2));
            Same(Orange, At(polaroid, 10, 6));
            Same(Color.White, At(polaroid, 14, 20));

            // Size 50 adds a reflection half as high, 10 + 5 = 15. Its first row, y = 10, is
            // translucent, and y = 14 is more transparent still, so the mirror fades downward.
            Image glas = fx.MakeGlasTable(Picture(20, 10, Orange), new CalDecoGlastable { Size = 50, Opacity = 100 });
            Assert.Equal(new Size(20, 15), glas.Size);
            Assert.InRange(At(glas, 5, 10).A, 150, 254);
            Assert.True(At(glas, 5, 14).A < At(glas, 5, 10).A);
        }

        [Fact]
        public void ShadowsAndLightChangeTheSurroundingsOrTheBrightness()
        {
            // Shadow, glow and the perspective shadow are only checked to grow the canvas beyond
            // 20 x 10.
            Image shadow = fx.MakeShadow(Picture(20, 10, Orange), new CalDecoShadow { Size = 5, Opacity = 80, Softness = 1, Angel = 315, Color = "black" });
            Assert.True(shadow.Width > 20 && shadow.Height > 10);
            Assert.True(fx.MakeGlow(Picture(20, 10, Orange), new CalDecoGlow { Color = "yellow", Opacity = 100, Size = 9 }).Width > 20);
            Assert.True(fx.MakePerShadow(Picture(20, 10, Orange)).Width > 20);

            // The picture at 50 %, the spot in the centre at 100 %.
            Image spot = fx.MakeSpotLight(Picture(40, 40, Color.FromArgb(200, 200, 200)), new CalSpotLight { B1 = 50, B2 = 100, Offset = 0 });
            // At 100 % the centre (20,20) keeps its 200; at 50 % the corner (0,0) gives 100.
            Assert.Equal(200, At(spot, 20, 20).R);
            Assert.Equal(100, At(spot, 0, 0).R);
            // Offset moves the spot along the diagonal.
            Image moved = fx.MakeSpotLight(Picture(40, 40, Color.FromArgb(200, 200, 200)), new CalSpotLight { B1 = 50, B2 = 100, Offset = 10 });
            // With Offset 10 the full-brightness point is expected at (30,30), 10 pixels further
            // along each axis, while (8,8) stays below 150.
            Assert.Equal(200, At(moved, 30, 30).R);
            Assert.True(At(moved, 8, 8).R < 150);
        }

        [Fact]
        public void PerspectiveTurnsThePictureAndAddsAReflection()
        {
            // At Angel 60 the 40-pixel width is expected to shrink to 20 while the height stays
            // 40. In the left view the top-left pixel is transparent and the right column is full
            // height, so the picture narrows toward the left; the right view mirrors this.
            Image left = fx.MakePerspectiveViewLeft(Picture(40, 40, Orange), new CalViewLeft { Angel = 60 });
            Assert.Equal(new Size(20, 40), left.Size);
            Assert.Equal(0, At(left, 0, 1).A);
            Same(Orange, At(left, 19, 1));
            Image right = fx.MakePerspectiveViewRight(Picture(40, 40, Orange), new CalViewRight { Angel = 60 });
            Assert.Equal(0, At(right, 19, 1).A);
            Same(Orange, At(right, 0, 1));

            // Straight down: a mirror 50 % as high, fading from full opacity.
            Image reflection = fx.MakePerspectiveReflection(Picture(20, 20, Orange), new CalPerspetiveReflection { Angel = 270, Opacity = 100, Size = 50 });
            // 20 + 50 % of 20 = 30 high. The first mirrored row (y = 20) is almost opaque and the
            // last (y = 29) nearly clear, while the colour itself is not faded (R stays 200).
            Assert.Equal(new Size(20, 30), reflection.Size);
            Assert.True(At(reflection, 10, 20).A > 200 && At(reflection, 10, 29).A < 60);
            Assert.Equal(Orange.R, At(reflection, 10, 21).R);

            // Only bounds are checked here: the turned picture must be taller than 40 and narrower
            // than 80, and MakeLeft must give exactly the size MakeRight gives.
            Image turned = fx.MakeRight(Picture(40, 40, Orange));
            Assert.True(turned.Height > 40 && turned.Width < 80);
            Assert.Equal(turned.Size, fx.MakeLeft(Picture(40, 40, Orange)).Size);
        }

        [Fact]
        public void PeelsShadeTheLowerCorners()
        {
            // The peel pads the picture and leaves its centre unchanged. At x = 51 the shadow is
            // denser at y = 41, beside the lower right corner, than at y = 2 near the top.
            Image peel = fx.MakePeel(Picture(50, 40, Orange), new DecoImage());
            Assert.True(peel.Width > 50 && peel.Height > 40);
            Same(Orange, At(peel, 25, 20));
            Assert.True(At(peel, 51, 41).A > 100, "shadow beside the lower right corner");
            Assert.True(At(peel, 51, 2).A < At(peel, 51, 41).A, "the shadow widens towards the corner");

            // Wider than 200: the left corner comes from the flipped peelleft art.
            Image both = fx.MakeDoublePeel(Picture(240, 100, Orange), new DecoImage());
            // y = 101 is just below the 100-pixel picture. Both ends (x = 10 and x = 230) carry
            // shadow, while the middle (x = 120) stays fully transparent.
            Assert.True(both.Height > 100);
            Assert.True(At(both, 10, 101).A > 100, "shadow under the lower left corner");
            Assert.True(At(both, 230, 101).A > 100, "shadow under the lower right corner");
            Assert.Equal(0, At(both, 120, 101).A);
        }

        [Fact]
        public void SizesAndCompositions()
        {
            // 40 x 30 fitted into 20 x 999 keeps the 4:3 shape. The width limits it, 30 * 20 / 40
            // = 15, and the 999 height is never reached.
            Assert.Equal(new Size(20, 15), fx.MakeResize(Picture(40, 30, Orange), new Size(20, 999)).Size);
            Assert.Equal(new Size(20, 15), fx.MakeScale(Picture(40, 30, Orange), new CalScale { Size = 50 }).Size);

            // The collage is only checked to be larger, with a transparent corner and the
            // picture's colour in its middle.
            Image collage = fx.MakeCollage(Picture(40, 30, Orange));
            Assert.True(collage.Width > 40 && collage.Height > 30);
            Assert.Equal(0, At(collage, 0, 0).A);
            Same(Orange, At(collage, collage.Width / 2, collage.Height / 2));

            Image rounded = fx.MakeRound(Picture(20, 10, Orange), new CalRound { Color = "white", Roundness = 5 });
            // The rounded picture has transparent corners. MakeBackground is expected to fill them
            // with Bgc (#00FF00 equals Color.Lime) and leave the centre orange.
            Image bg = fx.MakeBackground(rounded, new DecoImage { Bgc = "#00FF00" });
            Same(Color.Lime, At(bg, 0, 0));
            Same(Orange, At(bg, 10, 5));

            // MakeBorderBg takes a file path rather than an Image, so the picture is saved to a
            // fixed temp file first; the result keeps the 7 x 5 size.
            string file = Path.Combine(Path.GetTempPath(), "fxlib-test.png");
            Picture(7, 5, Orange).Save(file);
            Assert.Equal(new Size(7, 5), fx.MakeBorderBg(file).Size);
        }

        [Fact]
        public void FocusGrayTakesTheColourAndSharpenRaisesTheEdges()
        {
            // The orange must become a gray with equal channels that is strictly between 50 and
            // 200, so neither black nor white.
            Color gray = At(fx.MakeFocusGray(Picture(10, 10, Orange)), 5, 5);
            Assert.True(gray.R == gray.G && gray.G == gray.B && gray.R > 50 && gray.R < 200, gray.ToString());

            // Left half dark, right half light: flat areas stay, each side of the edge moves away from the other.
            Bitmap edge = Picture(20, 10, Color.FromArgb(60, 60, 60));
            // Paints the right half (x 10..19) light, so the edge lies between columns 9 and 10.
            using (Graphics g = Graphics.FromImage(edge))
            using (Brush light = new SolidBrush(Color.FromArgb(180, 180, 180))) g.FillRectangle(light, 10, 0, 10, 10);
            Image sharp = fx.MakeSharpen(edge);
            // Flat areas keep their values, while column 9, just left of the edge, drops below 60
            // and column 10 rises above 180.
            Assert.Equal(60, At(sharp, 5, 5).R);
            Assert.Equal(180, At(sharp, 15, 5).R);
            Assert.True(At(sharp, 9, 5).R < 60 && At(sharp, 10, 5).R > 180);
            // Every inner row like the middle one, down to the last; the left and right columns as they were.
            System.Func<int, string> row = y => string.Join(",", Enumerable.Range(0, 20).Select(x => At(sharp, x, y).R));
            // row(y) joins the red values of the 20 pixels in row y with commas, so whole rows can
            // be compared as strings; each of rows 1..8 must equal row 5.
            Assert.All(Enumerable.Range(1, 8), y => Assert.Equal(row(5), row(y)));
            Assert.True(row(5).StartsWith("60,") && row(5).EndsWith(",180"), row(5));
        }
    }
}
