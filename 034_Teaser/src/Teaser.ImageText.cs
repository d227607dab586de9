using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Structures;
using PluginIF;
using PluginHandler;
using SentraComponents;
using Imaging.SDK;
using Imaging.SDK.Elements;

namespace Teaser
{
    /// <summary>
    /// Each Make* method stacks text bitmaps over the template at fixed pixel spots on one Canvas,
    /// so coordinates only fit templates of the size they were laid out for; the returned image
    /// comes from canvas.GetImage(), not from the input.
    /// </summary>
    public class ImageText
    {
        /// <summary>
        /// Small Image, no Background
        /// That is what I think it is.
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <param name="TextText">Middle Text Top to add.</param>
        /// <param name="TextMore">Middle Text Bottom to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeSmallLeft(Image file, string HeaderText, string TextText, string TextMore)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            // AutoSize and AutoCenter are set before anything is added, so every element is placed
            // with the same canvas settings.
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            // The cast needs a Bitmap; passing any other Image subtype throws InvalidCastException
            // here.
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            // This 100 x 100 bitmap is overwritten by the first DoAction result and never drawn.
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            // Three trailing spaces are added to every line before rendering, which widens the
            // bitmap and moves centered lines a little to the left; an empty or null text still
            // renders as these spaces.
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            // Only Text changes after this, so every later line reuses the Arial 6 black
            // near-aligned settings of this one TextElement.
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 12;
            // Centering rule: X = 63 - width/2 puts the line's middle at x = 63; a 40 px wide line
            // starts at 43, and any line wider than 126 px gets a negative X.
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            // TextMore is rendered before TextText even though it sits lower; the canvas receives
            // lines in this order, not in top-to-bottom order.
            text.Text = TextMore + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // Y = 103 keeps the bottom line below the middle line at Y = 77, leaving 26 px between
            // them.
            newImage.Y = 103;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextText + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // The middle line sits at Y = 77 here; the other layouts differ from this one mainly
            // in this Y value.
            newImage.Y = 77;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            return canvas.GetImage();
        }

        /// <summary>
        /// Funktion ist das gleiche wie MakeSmallLeft. Nicht gelöscht, da es nicht schaden kann.
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <param name="TextText">Middle Text Top to add.</param>
        /// <param name="TextMore">Middle Text Bottom to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeSmallRight(Image file, string HeaderText, string TextText, string TextMore)
        {
            // Returns exactly the MakeSmallLeft result, so both layouts share the same
            // coordinates.
            return MakeSmallLeft(file, HeaderText, TextText, TextMore);
        }

        /// <summary>
        /// Image with Background in the middle of the image
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <param name="TextText">Middle Text Top to add.</param>
        /// <param name="TextMore">Middle Text Bottom to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeNoImage(Image file, string HeaderText, string TextText, string TextMore)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 12;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextMore + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 103;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextText + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // The only difference from MakeSmallLeft is this middle line at Y = 57 instead of 77.
            newImage.Y = 57;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            return canvas.GetImage();
        }

        /// <summary>
        /// Large Image with background
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <param name="TextText">Middle Text Top to add.</param>
        /// <param name="TextMore">Middle Text Bottom to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeLargeTop(Image file, string HeaderText, string TextText, string TextMore, string TextInfo, string TextInfo1)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 12;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextMore + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // The bottom line here is at Y = 102, one pixel above the 103 used by the other
            // layouts.
            newImage.Y = 102;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextText + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // From here on lines are left-aligned at X = 50 instead of centered, so long text
            // grows to the right from that edge.
            newImage.Y = 50;
            newImage.X = 50;
            canvas.Add(newImage);
            //additional text
            text.Text = TextInfo + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 60;
            newImage.X = 50;
            canvas.Add(newImage);
            text.Text = TextInfo1 + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 70;
            newImage.X = 50;
            canvas.Add(newImage);
            return canvas.GetImage();
        }

        /// <summary>
        /// Large Image with background
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <param name="TextText">Middle Text Top to add.</param>
        /// <param name="TextMore">Middle Text Bottom to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeLargeMiddle(Image file, string HeaderText, string TextText, string TextMore)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 12;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextMore + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 103;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextText + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // Y = 76 is one pixel above the middle line in MakeSmallLeft; otherwise the layout
            // matches it.
            newImage.Y = 76;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            return canvas.GetImage();
        }

        /// <summary>
        /// Image on Top of image
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeTop(Image file, string HeaderText)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            // Only the header is drawn, at Y = 18 rather than the 12 used by the multi-line
            // layouts.
            newImage.Y = 18;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            return canvas.GetImage();
        }

        /// <summary>
        /// Image on Bottom of image
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeBottom(Image file, string HeaderText)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            // The single line goes to Y = 95, near the bottom line position of the other layouts.
            newImage.Y = 95;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            return canvas.GetImage();
        }

        /// <summary>
        /// Image with size and background, also Second Middle Text
        /// </summary>
        /// <param name="file">File to add Text to.</param>
        /// <param name="HeaderText">Top Text to add.</param>
        /// <param name="TextText">Middle Text Top to add.</param>
        /// <param name="TextMore">Middle Text Bottom to add.</param>
        /// <returns>Modified Image</returns>
        public static Image MakeLargeBottom(Image file, string HeaderText, string TextText, string TextMore)
        {
            Canvas canvas = new Canvas();
            CanvasElement cImage = new CanvasElement();
            canvas.AutoSize = true; // Ausmass der elemente ( nur in senkr. autocenter false )
            canvas.AutoCenter = false; // automatische anpassung an vergrösserung ( anpassung in waagerecht )
            cImage.Image = (Bitmap)file;
            canvas.Add(cImage);
            Bitmap ret = new Bitmap(100, 100);
            TextElement text = new TextElement();
            text.Text = HeaderText + "   ";
            text.TextAlignment = StringAlignment.Near;
            text.Font = new Font("Arial", 6);
            text.FontColor = Color.Black;
            ret = text.DoAction();
            CanvasElement newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 12;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextMore + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            newImage.Y = 103;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            text.Text = TextText + "   ";
            ret = text.DoAction();
            newImage = new CanvasElement();
            newImage.Image = ret;
            // The middle line is at Y = 39, above the other layouts' middle lines, while the
            // header at 12 and the bottom line at 103 stay the same.
            newImage.Y = 39;
            newImage.X = 63 - (ret.Width / 2);
            canvas.Add(newImage);
            return canvas.GetImage();
        }

    }
}
