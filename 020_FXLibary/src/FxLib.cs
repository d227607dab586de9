/*
 * Builds small calendar tiles and applies image effects, mostly through the imaging SDK's actions,
 * text elements and canvases. The two calendar methods render the year, day and month strings into
 * separate bitmaps with TextElement.DoAction. They then place each bitmap on a Canvas at fixed
 * pixel offsets, centring it from its measured width, and flatten the canvas with GetImage. Most
 * effect methods cast the incoming Image to Bitmap, so callers must pass a Bitmap, and several
 * trim the transparent margins their effect adds with RemoveTransparent. The class has no fields,
 * so calls share no state and can be chained in any order, each output becoming the next input.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using Imaging.SDK.Actions;
using Imaging.SDK.Elements;



namespace FX_Libary
{
    public class FxLib
    {
        public FxLib()
        {}
        
        /// <summary>
        /// Picks a sheet background by cal.Bgc and stacks three centred text lines on it: the year
        /// at y=3 (9pt bold white with a black stroke), the day at y=19 (19pt bold black) and the
        /// month at y=41 (8pt, or 7pt for longer names). All three are centred on x=29.
        /// </summary>
        public Image MakeSimpleSheetCalender(Objects.CalSimple cal)
        {
           
            // Red is the fallback for any Bgc not matched below. The checks use exact,
            // case-sensitive ==, so "Blue" also stays red. Each if is independent, and at most one
            // string can match.
            Bitmap bmp=tester.Properties.Resources.sheet_red  ;
            if(cal.Bgc=="blue")bmp=tester.Properties.Resources.sheet_blue;
             if(cal.Bgc=="gold")bmp=tester.Properties.Resources.sheet_gold;
             if(cal.Bgc=="green")bmp=tester.Properties.Resources.sheet_green;
             if(cal.Bgc=="lime")bmp=tester.Properties.Resources.sheet_lime;

             if (cal.Bgc == "black") bmp = tester.Properties.Resources.sheet_black;

             // Fixes the background at 96 dpi before it becomes the first item on the canvas.
             bmp.SetResolution(96, 96);
            Canvas canvasBitmapCalendarDay = new Canvas();
            // With auto-centring off, the X and Y set on each element below decide where it lands.
            canvasBitmapCalendarDay.AutoCenter =false;
            canvasBitmapCalendarDay.Add(bmp);


            TextElement textElementCalendarDay = new TextElement();
            textElementCalendarDay.Text = cal.Year;
            System.Drawing.Font fontCalendarDay =
                new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);

            textElementCalendarDay.TextQuality =
                System.Drawing.Text.TextRenderingHint.AntiAlias;
            textElementCalendarDay.Font = fontCalendarDay;
            textElementCalendarDay.FontColor = System.Drawing.Color.White;
            textElementCalendarDay.StrokeWidth = 1;
            textElementCalendarDay.StrokeColor = System.Drawing.Color.Black;
            // The rendered bitmap is sized to the text, and its Width is what the centring below
            // uses.
            Bitmap bitmapCalendarDay = textElementCalendarDay.DoAction();

            CanvasElement canvasElementCalendarDay = new CanvasElement();
            canvasElementCalendarDay.Image = bitmapCalendarDay;
            canvasElementCalendarDay.Y = 3;
            // X = 29 - width/2 with integer division. A 25 px wide year gives 29 - 12 = 17. Text
            // wider than 58 px gets a negative X.
            int centerX = 29;
            canvasElementCalendarDay.X =
                centerX - bitmapCalendarDay.Width / 2;
            canvasBitmapCalendarDay.Add(canvasElementCalendarDay);




            // The day is the largest line, drawn without a stroke, in black on the sheet.
            TextElement textElementCalendarDay2 = new TextElement();
            textElementCalendarDay2.Text = cal.Day;
            System.Drawing.Font fontCalendarDay2 =
                new System.Drawing.Font("Arial", 19, System.Drawing.FontStyle.Bold);

            textElementCalendarDay2.TextQuality =
                System.Drawing.Text.TextRenderingHint.AntiAlias;
            textElementCalendarDay2.Font = fontCalendarDay2;
            textElementCalendarDay2.FontColor = System.Drawing.Color.Black;
            Bitmap bitmapCalendarDay2 = textElementCalendarDay2.DoAction();

            CanvasElement canvasElementCalendarDay2 = new CanvasElement();
            canvasElementCalendarDay2.Image = bitmapCalendarDay2;
            canvasElementCalendarDay2.Y = 19;
            centerX = 29;
            canvasElementCalendarDay2.X =
                centerX - bitmapCalendarDay2.Width / 2;
            canvasBitmapCalendarDay.Add(canvasElementCalendarDay2);


            TextElement textElementCalendarDay3 = new TextElement();
            textElementCalendarDay3.Text = cal.Mon;
            System.Drawing.Font fontCalendarDay3 =
                new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
            // Month strings longer than three characters drop to 7pt. "Mar" stays at 8pt and
            // "March" becomes 7pt. A null Mon throws here.
            if(cal.Mon.Length>3)fontCalendarDay3 =
                new System.Drawing.Font("Arial", 7, System.Drawing.FontStyle.Regular);

            textElementCalendarDay3.Font = fontCalendarDay3;
            textElementCalendarDay3.FontColor = System.Drawing.Color.Black;
            Bitmap bitmapCalendarDay3 = textElementCalendarDay3.DoAction();

            CanvasElement canvasElementCalendarDay3 = new CanvasElement();
            canvasElementCalendarDay3.Image = bitmapCalendarDay3;
            canvasElementCalendarDay3.Y = 41;
            centerX = 29;
            // Same centre line as the year and day, so all three lines share one vertical axis.
            canvasElementCalendarDay3.X =
                centerX - bitmapCalendarDay3.Width / 2;
            canvasBitmapCalendarDay.Add(canvasElementCalendarDay3);




            // Flattens the background and the three text elements into the image that is returned.
            bmp = canvasBitmapCalendarDay.GetImage();
            return bmp;
        }
        /// <summary>
        /// Draws a plain coloured tile with the Bgc colour and the Foc text colour. The tile is
        /// 60x50, or 60x60 when Quadrat is set, grown by Stretch on both sides. The corners are
        /// rounded by Roundness. The year is placed rotated down the right edge, and the month and
        /// day are stacked on the left. The two adjusters move all the text by half the stretch so
        /// it stays centred in the larger tile.
        /// </summary>
        public Image MakeSimpleCalender(Objects.CalSimple cal)
        {
            int hi=50;
            int wi=60;
            int adjuster = 0;
            int adjuster2 = 0;


            // Quadrat turns the 60x50 tile into a 60x60 square before stretching.
            if (cal.Quadrat)hi=60;
            hi += cal.Stretch;
            wi += cal.Stretch;
            // Integer halves, so a Stretch of 7 moves text by 3 px. With Stretch 10 and Quadrat
            // set, the tile is 70x70, the vertical offset is 5 + 5 = 10 and the horizontal offset
            // is 5. A Stretch of -50 or less makes a side zero or negative, and new Bitmap throws.
            adjuster = cal.Stretch/2;
            adjuster2 = cal.Stretch/2;


            // Only the vertical offset gets the extra 5 px. That splits the square tile's 10 extra
            // rows above and below the text.
            if (cal.Quadrat) adjuster += 5;

            Bitmap bit2 = new Bitmap(wi, hi);
            Graphics g = Graphics.FromImage(bit2);
            // FromHtml reads forms such as "#336699" or "Red" and throws on text it cannot parse.
            // The same applies to Foc below.
            g.Clear(ColorTranslator.FromHtml(cal.Bgc));

          
            TextElement textElementCalendarDay2 = new TextElement();
            textElementCalendarDay2.Text = cal.Day;
            System.Drawing.Font fontCalendarDay2 =
                new System.Drawing.Font("Arial", 19, System.Drawing.FontStyle.Bold);

            textElementCalendarDay2.Font = fontCalendarDay2;
            textElementCalendarDay2.FontColor =
                ColorTranslator.FromHtml(cal.Foc);
            Bitmap bitmapCalendarDay2 = textElementCalendarDay2.DoAction();

            TextElement textElementCalendarDay3 = new TextElement();
            textElementCalendarDay3.Text = cal.Mon;
            System.Drawing.Font fontCalendarDay3 =
                new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            // Month names over three characters drop from 12pt to 10pt bold to fit the left
            // column.
            if (cal.Mon.Length > 3)
            {
                fontCalendarDay3 =
                new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            }
            


            textElementCalendarDay3.Font = fontCalendarDay3;
            textElementCalendarDay3.FontColor = ColorTranslator.FromHtml(cal.Foc);
            Bitmap bitmapCalendarDay3 = textElementCalendarDay3.DoAction();

            TextElement textElementCalendarDay4 = new TextElement();
            textElementCalendarDay4.Text = cal.Year;
            textElementCalendarDay4.Font = new System.Drawing.Font("Arial", 13);
            textElementCalendarDay4.FontColor = ColorTranslator.FromHtml(cal.Foc);
            Bitmap bitmapCalendarDay4 = textElementCalendarDay4.DoAction();
            // Turns the year by 90 degrees so it runs vertically in the strip right of the month
            // and day.
            bitmapCalendarDay4 = Imaging.SDK.Actions.LL._Rotate.Rotate(bitmapCalendarDay4, 90, System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear);



            // Only Radius and a zero Width are set. The rounding is applied to the empty tile
            // before any text is placed on it.
            Border borderBitmapCalendarDay2 = new Border();
            borderBitmapCalendarDay2.Radius = cal.Roundness;
            borderBitmapCalendarDay2.Width = 0;
            bit2 = borderBitmapCalendarDay2.DoAction(bit2);

            Canvas canvasCalendarDay2 = new Canvas();
            canvasCalendarDay2.AutoCenter = false;
            canvasCalendarDay2.Add(bit2);

          
            CanvasElement canvasElementCalendarDay4 = new CanvasElement();
            canvasElementCalendarDay4.Image = bitmapCalendarDay4;
            // The year strip starts at x=37 plus the horizontal offset. With no stretch on a 60x50
            // tile, Y is -2.
            canvasElementCalendarDay4.X = 37+adjuster2;

            canvasElementCalendarDay4.Y = adjuster - 2;

            canvasCalendarDay2.Add(canvasElementCalendarDay4);



            

            CanvasElement canvasElementCalendarDay3 = new CanvasElement();
            canvasElementCalendarDay3.Image = bitmapCalendarDay3;
            // The month is centred on x=22 and the day on x=21. For a 30 px wide month with no
            // stretch, X = 22 - 15 = 7.
            int centerX = 22;
            canvasElementCalendarDay3.X =
                centerX - bitmapCalendarDay3.Width / 2 + adjuster2;
            canvasElementCalendarDay3.Y = 3+adjuster;
            canvasCalendarDay2.Add(canvasElementCalendarDay3);

            CanvasElement canvasElementCalendarDay2 = new CanvasElement();
            canvasElementCalendarDay2.Image = bitmapCalendarDay2;
            centerX = 21;
            canvasElementCalendarDay2.X =
                centerX - bitmapCalendarDay2.Width / 2 + adjuster2;
            // The day sits 17 px below the month line, both moved down by the same vertical
            // offset.
            canvasElementCalendarDay2.Y = 20 + adjuster;
            canvasCalendarDay2.Add(canvasElementCalendarDay2);




            bit2 = canvasCalendarDay2.GetImage();

            return bit2;
        }


        /// <summary>
        /// Wraps the image in a border whose width, HTML colour and corner radius come from deco.
        /// Edges is left at the action's default, unlike MakeRound.
        /// </summary>
        public Image MakeBorder(Image img,Objects.CalRound deco)
        {
            Border border = new Border();
            border.Width = deco.Width;
            border.Color = ColorTranslator.FromHtml(deco.Color);
            border.Radius=deco.Roundness;
            return border.DoAction((Bitmap)img);

        }


        /// <summary>
        /// Returns RectangleEdgeFilter.All whatever s holds.
        /// </summary>
        RectangleEdgeFilter MakeCorners( string  s)
        {
            return RectangleEdgeFilter.All;
        }
        /// <summary>
        /// Same settings as MakeBorder, with Edges set explicitly to all four sides.
        /// </summary>
        public Image MakeRound(Image img, Objects.CalRound r)
        {
            Border border = new Border();
            border.Width = r.Width;
            border.Radius = r.Roundness;
            border.Edges = RectangleEdgeFilter.All;
            border.Color = ColorTranslator.FromHtml(r.Color);
            
            return border.DoAction((Bitmap)img);

        }

        /// <summary>
        /// Puts the image in a photo frame. The frame is the image size plus deco.Width on each
        /// side plus 2 px, with deco.BoWidth added to the height for a deeper bottom strip. For a
        /// 100x80 image with Width 10 and BoWidth 20, the frame is 122x122. The padding is 10 left,
        /// 10 top, 11 right and 33 bottom.
        /// </summary>
        public Image MakePolaroid(Image img, Objects.CalDecoPolaroid deco)
        {
            Imaging.SDK.Actions.Polaroid polaroid = new Imaging.SDK.Actions.Polaroid();

            Imaging.SDK.Elements.Fill bitmapBackground = new Imaging.SDK.Elements.Fill();
            bitmapBackground.FillMode = Imaging.SDK.FillModes.Color;
            bitmapBackground.Color = ColorTranslator.FromHtml(deco.BackGround);

            polaroid.Background = bitmapBackground;
            polaroid.BorderColor = ColorTranslator.FromHtml(deco.Border);
            // The frame outline is fixed at 1 px whatever deco holds.
            polaroid.BorderWidth =1;
            polaroid.Width = img.Width+deco.Width*2+2;
            polaroid.Height = img.Height+(deco.Width*2+2)+deco.BoWidth;
            polaroid.Roundness = deco.Roundness;
            


            polaroid.ImagePadding.Bottom = deco.Width+deco.BoWidth+3;
            polaroid.ImagePadding.Left = deco.Width;
            polaroid.ImagePadding.Top = deco.Width;
            polaroid.ImagePadding.Right = deco.Width+1;
            return polaroid.DoAction((Bitmap)img);
        }


        /// <summary>
        /// Passes deco.Size as the percentage and deco.Opacity straight to the SDK's GlasTable
        /// action.
        /// </summary>
        public Image MakeGlasTable(Image img,Objects.CalDecoGlastable deco)
        {

            GlasTable gt = new GlasTable();
            gt.Percentage = deco.Size;
            gt.Opacity = deco.Opacity;

            return gt.DoAction((Bitmap)img);
        }
        /// <summary>
        /// Returns a greyscale copy of the image produced by the SDK action.
        /// </summary>
        public Image MakeFocusGray(Image img)
        {
            return new ConvertToGrayscale().DoAction((Bitmap)img);
        }

        /// <summary>
        /// Applies a reflection at angle 345, then a perspective view with Left orientation, then
        /// trims the transparent margins both steps leave. MakeLeft mirrors this with angle 195 and
        /// Right orientation.
        /// </summary>
        public Image MakeRight(Image img)
        {
            Imaging.SDK.Actions.PerspectiveReflection perReflection = new Imaging.SDK.Actions.PerspectiveReflection();
            perReflection.Angle = 345;
            
            
            img = perReflection.DoAction((Bitmap)img);

            Imaging.SDK.Actions.PerspectiveView perspectiveView = new Imaging.SDK.Actions.PerspectiveView();
            perspectiveView.Orientation = Imaging.SDK.ParspectiveOrientations.Left;
            img = perspectiveView.DoAction((Bitmap)img);
            img =
                Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent((Bitmap)img,
                    Imaging.SDK.RemoveTypes.All);



            return img;

        }

        public Image MakeSharpen(Image img)
        {
            // Each pixel at 11/3 minus 2/3 of each direct neighbour: flat areas stay, edges gain contrast.
            Imaging.SDK.ConvMatrix m = new Imaging.SDK.ConvMatrix();
            // Worked through with the weights below: a pixel of 100 with all four neighbours at
            // 100 stays (1100 - 800) / 3 = 100. A pixel of 100 with neighbours at 80 becomes (1100
            // - 640) / 3 = 153.
            m.TopMid = m.MidLeft = m.MidRight = m.BottomMid = -2;
            m.Pixel = 11;
            m.Factor = 3;
            // Any return value of Conv3x3 is not used. The method hands back the same img object
            // it was given.
            Imaging.SDK.SdkIntern.Conv3x3((Bitmap)img, m);
            return img;
        }
        /// <summary>
        /// Adds a perspective shadow with fixed settings (angle 20, opacity 40, length 30), then
        /// trims the transparent border around the result.
        /// </summary>
        public Image MakePerShadow(Image img)
        {
            Imaging.SDK.Actions.PerspetiveShadow persShadow = new Imaging.SDK.Actions.PerspetiveShadow();
            persShadow.Angle = 20;
            persShadow.Opacity = 40;
            persShadow.Length = 30;
            img = persShadow.DoAction((Bitmap)img);
            img =
                Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent((Bitmap)img,
                    Imaging.SDK.RemoveTypes.All);
            return img;

        }

        public Image MakeLeft(Image img)
        {
            Imaging.SDK.Actions.PerspectiveReflection perReflection = new Imaging.SDK.Actions.PerspectiveReflection();
            // Written as 15 + 180, the mirror of MakeRight's 345 about the vertical.
            perReflection.Angle = 15+180;
            img = perReflection.DoAction((Bitmap)img);

            Imaging.SDK.Actions.PerspectiveView perspectiveView = new Imaging.SDK.Actions.PerspectiveView();
            perspectiveView.Orientation = Imaging.SDK.ParspectiveOrientations.Right;
            img = perspectiveView.DoAction((Bitmap)img);
            img =
                Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent((Bitmap)img,
                    Imaging.SDK.RemoveTypes.All);

            
            return img;

        }

        /// <summary>
        /// Maps d.Size to the glow's Softness, with its colour parsed from d.Color.
        /// </summary>
        public Image MakeGlow(Image img,Objects.CalDecoGlow d)
        {
            Glow glow = new Glow();
            glow.Color = ColorTranslator.FromHtml(d.Color);
            glow.Opacity = d.Opacity;
            glow.Softness = d.Size;
            return glow.DoAction((Bitmap)img);


        }

        /// <summary>
        /// The cast does not copy, so SetResolution sets 96 dpi on the caller's own bitmap before
        /// the perspective is applied. d.Angel sets the tilt and the orientation is fixed to Right.
        /// </summary>
        public Image MakePerspectiveViewRight(Image img, Objects.CalViewRight d)
        {

            Bitmap bmp =(Bitmap) img;
            bmp.SetResolution(96, 96);
            Imaging.SDK.Actions.PerspectiveView perspectiveView = new Imaging.SDK.Actions.PerspectiveView();
            perspectiveView.Angel = d.Angel;
            perspectiveView.Orientation = Imaging.SDK.ParspectiveOrientations.Right;

            return perspectiveView.DoAction(bmp);
        }

        /// <summary>
        /// Same as MakePerspectiveViewRight, with Left orientation. It also changes the caller's
        /// bitmap to 96 dpi.
        /// </summary>
        public Image MakePerspectiveViewLeft(Image img, Objects.CalViewLeft d)
        {

            Bitmap bmp = (Bitmap)img;
            bmp.SetResolution(96, 96);
            Imaging.SDK.Actions.PerspectiveView perspectiveView = new Imaging.SDK.Actions.PerspectiveView();
            perspectiveView.Angel = d.Angel;
            perspectiveView.Orientation = Imaging.SDK.ParspectiveOrientations.Left;
            
            return perspectiveView.DoAction(bmp);
        }
        /// <summary>
        /// Maps deco.Angel to Angle, deco.Opacity to Opacity and deco.Size to Length. The result is
        /// not trimmed, unlike MakeRight and MakeLeft.
        /// </summary>
        public Image MakePerspectiveReflection(Image img, Objects.CalPerspetiveReflection deco)
        {
            Imaging.SDK.Actions.PerspectiveReflection perReflection = new Imaging.SDK.Actions.PerspectiveReflection();
            perReflection.Angle = deco.Angel;
            perReflection.Opacity = deco.Opacity;
            perReflection.Length = deco.Size;
            img = perReflection.DoAction((Bitmap)img);

            return img;

        }
        /// <summary>
        /// Lays the peel resource under the trimmed image so its corner shows at the image's
        /// bottom-right. Each side is handled in one of two ways depending on whether it is over
        /// 200 px. A side of 200 or less crops the peel from 200 minus that size, keeping the
        /// peel's far end. A longer side keeps the full 208 px and shifts the element by size minus
        /// 200.
        /// </summary>
        public Image MakePeel(Image img, Objects.DecoImage cal)
        {
            img =
                         Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent((Bitmap)img,
                             Imaging.SDK.RemoveTypes.All);
            Canvas _canvasPeelCalendar = new Canvas();
            CanvasElement _canvasPeelBitmap = new CanvasElement();
            Bitmap peelBitmap = tester.Properties.Resources.peel ;

            Size sizes = img.Size;
            // Both sides fit, so only the end of the peel is kept. A 150x120 image crops from (50,
            // 80) with size 157x127.
            if (sizes.Width <= 200 && sizes.Height <= 200)
            {
                
                     Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();
                     crop.Left = 200 - img.Width;
                     crop.Top = 200 - img.Height;
                     crop.Width = img.Width+7;
                     crop.Height = img.Height+7;
                    peelBitmap=crop.DoAction(peelBitmap);
                    
                    _canvasPeelBitmap.Image =peelBitmap;
                    
                    


                }
                // Wide image: the full 208 px peel width is kept and moved right. A width of 320
                // gives X = 120, so the peel ends at the image's right edge plus 8 px.
                if (sizes.Width > 200 && sizes.Height <= 200)
                {
                     Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();
                     crop.Top = 200 - img.Height;
                     crop.Width = 208;
                     crop.Height = img.Height+7;
                     peelBitmap = crop.DoAction(peelBitmap);

                     _canvasPeelBitmap.X = sizes.Width - 200;
                     _canvasPeelBitmap.Image = peelBitmap;
                }
            // Tall image: the vertical counterpart of the wide case, shifting Y by height minus
            // 200.
            if (sizes.Width <= 200 && sizes.Height > 200)
            {
                     Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();
                     
                     crop.Left = 200 - img.Width;
                     
                     crop.Width = img.Width+7;
                     crop.Height = 208;
                     peelBitmap = crop.DoAction(peelBitmap);
                     
                        _canvasPeelBitmap.Y = sizes.Height - 200;
                        _canvasPeelBitmap.Image = peelBitmap;
                    }

            // Both sides are over 200: a 208x208 crop from the origin, shifted on both axes.
            if (sizes.Width > 200 && sizes.Height > 200)
            {
                     Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();
                     _canvasPeelBitmap.X = sizes.Width - 200;
                     _canvasPeelBitmap.Y = sizes.Height - 200;
                     crop.Width = 208;
                     crop.Height = 208;
                     peelBitmap = crop.DoAction(peelBitmap);
                     _canvasPeelBitmap.Image =peelBitmap;
            }
           
            _canvasPeelCalendar.AutoCenter = false;
                    
                    Bitmap bmp =(Bitmap)img;
                        // The four branches cover every width/height combination, so the peel
                        // element's Image is always set here. The photo takes the peel bitmap's
                        // dpi before both go on the canvas.
                        bmp.SetResolution(_canvasPeelBitmap.Image.HorizontalResolution, _canvasPeelBitmap.Image.VerticalResolution);
                    _canvasPeelCalendar.Add(_canvasPeelBitmap);
                    // The image is added after the peel element and the canvas is auto-sized. The
                    // flattened result is trimmed of transparent margins again.
                    _canvasPeelCalendar.Add( bmp);
             _canvasPeelCalendar.AutoSize=true;

             return Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent(_canvasPeelCalendar.GetImage(),
                 Imaging.SDK.RemoveTypes.All);
            
        }
        
        /// <summary>
        /// Like MakePeel, but adds a second, left-hand peel made from the peelleft resource flipped
        /// vertically. That gives the trimmed image a curl on both lower corners. Each of the four
        /// size branches crops both peels to the image's extent and positions them before the image
        /// goes on top. The branches set AutoSize differently: off when both sides fit, on for a
        /// wide image, and left unset otherwise.
        /// </summary>
        public Image MakeDoublePeel(Image img,Objects.DecoImage cal)
            {
            img =
                    Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent((Bitmap) img,
                        Imaging.SDK.RemoveTypes.All);
            Canvas _canvasPeelCalendar = new Canvas();
                    CanvasElement _canvasPeelBitmap = new CanvasElement();
                    CanvasElement _canvasPeelBitmap2 = new CanvasElement();
                    Bitmap peelBitmap = tester.Properties.Resources.peel;
                    Bitmap peelBitmap2 = tester.Properties.Resources.peelleft;

                    peelBitmap2 =
                        Imaging.SDK.Actions.LL._Flip.Flip(peelBitmap2, Imaging.SDK.FlipTypes.Vertical);

                    Size sizes = img.Size;
                    // For a 150x120 image, both peels are cropped to 157x127 from row 80. The left
                    // one is taken from column 0 and placed at x = -7. The right one is taken from
                    // column 50.
                    if (sizes.Width <= 200 && sizes.Height <= 200)
                    {
                        
 
                        Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();

                        crop.Left = 0;
                        crop.Top = 200 - img.Height;
                     crop.Width = img.Width +7;
                     crop.Height = img.Height+7;
                     _canvasPeelBitmap2.Image =crop.DoAction(peelBitmap2);
                        _canvasPeelBitmap2.X = -7;

                     _canvasPeelCalendar.Add(_canvasPeelBitmap2);


                     Imaging.SDK.Actions.Crop cropa = new Imaging.SDK.Actions.Crop();
                        
                        cropa.Left = 200 - img.Width;
                        cropa.Top = 200 - img.Height;

                     cropa.Width = img.Width+7;
                     cropa.Height = img.Height+7;
                     _canvasPeelBitmap.Image = cropa.DoAction(peelBitmap);

                        _canvasPeelCalendar.Add(_canvasPeelBitmap);
                        _canvasPeelCalendar.AutoSize = false;




                    }
                    // Wide image: the left peel is cropped exactly to the image width at X = 0.
                    // The right peel keeps 208 px and moves to width minus 200.
                    if (sizes.Width > 200 && sizes.Height <= 200)
                    {


                        Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();

                        crop.Left = 0;
                        crop.Top = 200 - img.Height;
                        crop.Width = img.Width ;

                        crop.Height = img.Height+7;
                        _canvasPeelBitmap2.Image = crop.DoAction(peelBitmap2);

                       _canvasPeelBitmap2.X = 0;

                        _canvasPeelCalendar.Add(_canvasPeelBitmap2);

                        Imaging.SDK.Actions.Crop cropa = new Imaging.SDK.Actions.Crop();
                        cropa.Top = 200 - img.Height;
                        cropa.Width = 208;
                        cropa.Height = img.Height+7;
                        _canvasPeelBitmap.Image = cropa.DoAction(peelBitmap);
                        _canvasPeelBitmap.X = sizes.Width - 200;

                        _canvasPeelCalendar.Add(_canvasPeelBitmap);
                        _canvasPeelCalendar.AutoSize = true;
                    }
                           



                    // Tall image: the right peel is cropped to the image width plus 14. Both peels
                    // drop by height minus 200, and the left one is again placed at x = -7.
                    if (sizes.Width <= 200 && sizes.Height > 200)
                    {

                        Imaging.SDK.Actions.Crop cropa = new Imaging.SDK.Actions.Crop();
                        cropa.Left = 200 - img.Width;
                        cropa.Width = img.Width+14;
                        cropa.Height = 208;
                        _canvasPeelBitmap.Image = cropa.DoAction(peelBitmap);

                        _canvasPeelBitmap.Y = sizes.Height - 200;

                        _canvasPeelCalendar.Add(_canvasPeelBitmap);

                        Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();

                        crop.Left = 0;
                        crop.Top = 0;

                        crop.Width = img.Width;

                        crop.Height = 208;
                        _canvasPeelBitmap2.Image = crop.DoAction(peelBitmap2);

                        _canvasPeelBitmap2.Y = sizes.Height-200;
                        _canvasPeelBitmap2.X = -7;

                        _canvasPeelCalendar.Add(_canvasPeelBitmap2);
                    }

                    // Both sides are over 200: the right peel is 208x208 and the left 216x216,
                    // both cropped from the origin and moved down by height minus 200.
                    if (sizes.Width > 200 && sizes.Height > 200)
                    {

                        Imaging.SDK.Actions.Crop cropa = new Imaging.SDK.Actions.Crop();

                        cropa.Width = 208;
                        cropa.Height = 208;
                        _canvasPeelBitmap.Image = cropa.DoAction(peelBitmap);
                        _canvasPeelBitmap.X = sizes.Width - 200;
                        _canvasPeelBitmap.Y = sizes.Height - 200;

                        _canvasPeelCalendar.Add(_canvasPeelBitmap);

                        Imaging.SDK.Actions.Crop crop = new Imaging.SDK.Actions.Crop();

                        crop.Left = 0;
                        crop.Top = 0;

                        crop.Width = 216;

                        crop.Height = 216;
                        _canvasPeelBitmap2.Image = crop.DoAction(peelBitmap2);
                        _canvasPeelBitmap2.X = 0;
                        _canvasPeelBitmap2.Y = sizes.Height - 200;
                        _canvasPeelCalendar.Add(_canvasPeelBitmap2);
                    }


                    _canvasPeelCalendar.AutoCenter = false;
                    Bitmap bmp = (Bitmap) img;
                   // Every branch sets the right peel's Image, so reading its dpi here cannot hit
                   // an unset element. The image is added last, after both peels.
                   bmp.SetResolution(_canvasPeelBitmap.Image.HorizontalResolution, _canvasPeelBitmap.Image.VerticalResolution);
                    _canvasPeelCalendar.Add(bmp);
                      return Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent(_canvasPeelCalendar.GetImage(),
                     Imaging.SDK.RemoveTypes.All);
            }

        /// <summary>
        /// Only size.Width reaches the resize action, with the aspect-ratio mode set. size.Height
        /// is not read.
        /// </summary>
        public Image MakeResize(Image img, Size size)
        {
            Resize resize = new Resize();
            resize.Width = size.Width  ;
            resize.AspectRatio = Imaging.SDK.AspectRatio.CurrentAspectNoChange;
            return resize.DoAction((Bitmap)img);
        }


        /// <summary>
        /// Maps s.Size to the shadow distance, and scales softness by five, so a Softness of 3
        /// becomes 15. The shadow widens the bitmap, and RemoveTransparent then trims the unused
        /// margin.
        /// </summary>
        public Image MakeShadow(Image img, Objects.CalDecoShadow s)
        {
            DropShadow shadow = new DropShadow();
            shadow.Distance = s.Size;
            shadow.Opacity = s.Opacity;
            shadow.Softness = s.Softness * 5;
            shadow.Color = ColorTranslator.FromHtml(s.Color);
            shadow.Angel = s.Angel;
            


            img = shadow.DoAction((Bitmap)img);
            img =
                Imaging.SDK.Actions.LL._RemoveTransparent.RemoveTransparent((Bitmap)img,
                    Imaging.SDK.RemoveTypes.All);


            return img;

        }


        /// <summary>
        /// The same Offset is used for both X and Y, so the spotlight can only move along the
        /// diagonal.
        /// </summary>
        public Image MakeSpotLight(Image img,Objects.CalSpotLight a)
        {
            Spotlight spotlight = new Spotlight();

            spotlight.OriginalBrightness = a.B1;
            spotlight.OverlayBrightness = a.B2;
            spotlight.X = a.Offset;
            spotlight.Y = a.Offset;
           
             return spotlight.DoAction((Bitmap)img);
        }


        

        public Image MakeScale(Image img,Objects.CalScale r)
        {

            // r.Size is passed for both scale arguments, so width and height are scaled alike.
            img = Imaging.SDK.Actions.LL._Scale.Scale((Bitmap)img, r.Size, r.Size, System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear);

             return img;
        }

        /// <summary>
        /// Piles five rotated copies of one bitmap onto a canvas, at 354, 10, 348, 355 and 2
        /// degrees. Every copy is rotated from the original bmp, not from the previous result, so
        /// the angles do not add up. The one Rotate action is reused, and only its Angle changes
        /// between calls. The SetResolution call sets 96 dpi on the caller's bitmap.
        /// </summary>
        public Image MakeCollage(Image img)
        {
            Bitmap bmp =(Bitmap) img;
            bmp.SetResolution(96, 96);
            Imaging.SDK.Actions.Rotate rotate = new Imaging.SDK.Actions.Rotate();
            rotate.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            rotate.RotateType = Imaging.SDK.RotateTypes.Manual;
            rotate.Angle = 354;
            Canvas _canvasCollageImage = new Canvas();
            CanvasElement _canvasElement1 = new CanvasElement();
            _canvasElement1.Image = rotate.DoAction(bmp);
            _canvasCollageImage.Add(_canvasElement1);

             _canvasElement1 = new CanvasElement();
            rotate.Angle = 10;
            _canvasElement1.Image = rotate.DoAction(bmp);
            _canvasCollageImage.Add(_canvasElement1);
 
             _canvasElement1 = new CanvasElement();
            rotate.Angle = 348;
            _canvasElement1.Image = rotate.DoAction(bmp);
            _canvasCollageImage.Add(_canvasElement1);
 
            _canvasElement1 = new CanvasElement();
            rotate.Angle = 355;
            _canvasElement1.Image = rotate.DoAction(bmp);
            _canvasCollageImage.Add(_canvasElement1);


            _canvasElement1 = new CanvasElement();
            rotate.Angle = 2;
            _canvasElement1.Image = rotate.DoAction(bmp);
            _canvasCollageImage.Add(_canvasElement1);



            return _canvasCollageImage.GetImage();
        }



        /// <summary>
        /// Puts the image on a canvas filled with d.Bgc and given the image's own dpi, then
        /// flattens it. This fills the image's transparent areas with that colour.
        /// </summary>
        public Image MakeBackground(Image img,Objects.DecoImage d)
        {
            Canvas canvasTextImage_Image = new Canvas();
            canvasTextImage_Image.BackgroundColor = ColorTranslator.FromHtml(d.Bgc);
            canvasTextImage_Image.SetResolution(img.HorizontalResolution, img.VerticalResolution);
            canvasTextImage_Image.Add((Bitmap)img);
            return  canvasTextImage_Image.GetImage();
            
        }

        /// <summary>
        /// Loads an image from a file path. Image.FromFile throws when the file is missing or is
        /// not a valid image, and keeps the file open until the returned image is disposed.
        /// </summary>
        public Image MakeBorderBg(string ImageFile)
        {
            System.Drawing.Image ReturnImage = System.Drawing.Image.FromFile(ImageFile);

            return ReturnImage;
        }
    }
}
