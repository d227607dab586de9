using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Imaging.SDK.Actions;
using Rotate = Imaging.SDK.Dialogs.Rotate;
using AdjustSaturation = Imaging.SDK.Dialogs.AdjustSaturation;
using CropFixDialog = Imaging.SDK.Dialogs.CropFixDialog;
using Imaging.SDK.Elements;

namespace ImagingExample
{
    /// <summary>
    /// Example of the imaging library: loads the picture given on the command line, writes it
    /// with a sepia tone, a drop shadow and a glow, then opens the rotate, saturation and
    /// fixed-size crop dialogs on it and writes what each returns with OK. All results are PNG
    /// files in the output folder (default: the current folder).
    /// </summary>
    static class Program
    {
        static string outDir;

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: ImagingExample.exe <picture> [output folder]");
                return 1;
            }
            outDir = args.Length > 1 ? args[1] : ".";
            Directory.CreateDirectory(outDir);
            string lang = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImagingExample.ini");
            Bitmap picture;
            using (Bitmap file = new Bitmap(args[0]))
                picture = Imaging.SDK.Utils.ConvertTo32bpp(file);

            Save(new Sepia().DoAction(picture), "sepia");
            Save(new DropShadow().DoAction(picture), "dropshadow");
            Save(new Glow { Color = Color.DeepPink, Softness = 20 }.DoAction(picture), "glow");

            Application.EnableVisualStyles();
            // Each dialog gets the unchanged picture; it replaces Element.Image on OK.
            ImageElement element = new ImageElement { Image = (Bitmap)picture.Clone() };
            using (Rotate rotate = new Rotate { Element = element, LangFile = lang })
                if (rotate.ShowDialog() == DialogResult.OK) Save(element.Image, "rotate");

            element = new ImageElement { Image = (Bitmap)picture.Clone() };
            using (AdjustSaturation saturation = new AdjustSaturation { Element = element, LangFile = lang })
                if (saturation.ShowDialog() == DialogResult.OK) Save(element.Image, "saturation");

            // A crop of half the picture's size, its frame starting in the middle of the top-left quarter.
            element = new ImageElement { Image = (Bitmap)picture.Clone() };
            Rectangle frame = new Rectangle(picture.Width / 4, picture.Height / 4, picture.Width / 2, picture.Height / 2);
            using (CropFixDialog crop = new CropFixDialog { Element = element, LangFile = lang, Width = frame.Width, Height = frame.Height, CropElement = frame })
                if (crop.ShowDialog() == DialogResult.OK) Save(element.Image, "crop");
            return 0;
        }

        static void Save(Bitmap image, string name)
        {
            string file = Path.Combine(outDir, name + ".png");
            image.Save(file, ImageFormat.Png);
            Console.WriteLine("wrote " + file + " (" + image.Width + "x" + image.Height + ")");
        }
    }
}
