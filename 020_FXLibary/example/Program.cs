using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FX_Libary;
using FX_Libary.Objects;

namespace FxLibExample
{
    /// <summary>
    /// Example of the decoration library: applies each Make* method of FxLib to the picture given
    /// on the command line (each to a fresh copy) and writes the results as PNG files named after
    /// the method into the output folder (default: the current folder). The two calendars are
    /// drawn from a date alone. Text is measured through WinForms, so it needs a display (Xvfb).
    /// </summary>
    static class Program
    {
        static string outDir;
        static Bitmap picture;

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: FxLibExample.exe <picture> [output folder]");
                return 1;
            }
            outDir = args.Length > 1 ? args[1] : ".";
            Directory.CreateDirectory(outDir);
            using (Bitmap file = new Bitmap(args[0]))
                picture = Imaging.SDK.Utils.ConvertTo32bpp(file);
            FxLib fx = new FxLib();

            Save(fx.MakeSimpleSheetCalender(new CalSimple { Bgc = "blue", Day = "24", Mon = "Dec", Year = "2024" }), "MakeSimpleSheetCalender");
            Save(fx.MakeSimpleCalender(new CalSimple { Bgc = "#2E7D32", Foc = "white", Day = "24", Mon = "Dec", Year = "2024", Quadrat = true, Roundness = 8, Stretch = 10 }), "MakeSimpleCalender");
            Save(fx.MakeBorder(Copy(), new CalRound { Color = "#1565C0", Roundness = 20, Width = 6 }), "MakeBorder");
            Save(fx.MakeRound(Copy(), new CalRound { Color = "white", Roundness = 30, Width = 0 }), "MakeRound");
            Save(fx.MakePolaroid(Copy(), new CalDecoPolaroid { BackGround = "#FAFAF0", Border = "#999999", BoWidth = 30, Roundness = 4, Width = 10 }), "MakePolaroid");
            Save(fx.MakeGlasTable(Copy(), new CalDecoGlastable { Size = 40, Opacity = 60 }), "MakeGlasTable");
            Save(fx.MakeFocusGray(Copy()), "MakeFocusGray");
            Save(fx.MakeSharpen(Copy()), "MakeSharpen");
            Save(fx.MakeRight(Copy()), "MakeRight");
            Save(fx.MakeLeft(Copy()), "MakeLeft");
            Save(fx.MakePerShadow(Copy()), "MakePerShadow");
            Save(fx.MakeGlow(Copy(), new CalDecoGlow { Color = "gold", Opacity = 90, Size = 15 }), "MakeGlow");
            Save(fx.MakePerspectiveViewRight(Copy(), new CalViewRight { Angel = 35 }), "MakePerspectiveViewRight");
            Save(fx.MakePerspectiveViewLeft(Copy(), new CalViewLeft { Angel = 35 }), "MakePerspectiveViewLeft");
            Save(fx.MakePerspectiveReflection(Copy(), new CalPerspetiveReflection { Angel = 300, Opacity = 60, Size = 40 }), "MakePerspectiveReflection");
            Save(fx.MakePeel(Copy(), new DecoImage()), "MakePeel");
            Save(fx.MakeDoublePeel(Copy(), new DecoImage()), "MakeDoublePeel");
            Save(fx.MakeResize(Copy(), new Size(picture.Width / 2, 0)), "MakeResize");
            Save(fx.MakeShadow(Copy(), new CalDecoShadow { Size = 8, Opacity = 60, Softness = 3, Angel = 315, Color = "black" }), "MakeShadow");
            Save(fx.MakeSpotLight(Copy(), new CalSpotLight { B1 = 35, B2 = 120, Offset = 10 }), "MakeSpotLight");
            Save(fx.MakeScale(Copy(), new CalScale { Size = 150 }), "MakeScale");
            Save(fx.MakeCollage(Copy()), "MakeCollage");
            // The background shows where the picture is transparent: here in its rounded corners.
            Save(fx.MakeBackground(fx.MakeRound(Copy(), new CalRound { Color = "white", Roundness = 30 }), new DecoImage { Bgc = "#E65100" }), "MakeBackground");
            Save(fx.MakeBorderBg(args[0]), "MakeBorderBg");
            return 0;
        }

        static Image Copy()
        {
            return (Bitmap)picture.Clone();
        }

        static void Save(Image image, string name)
        {
            string file = Path.Combine(outDir, name + ".png");
            image.Save(file, ImageFormat.Png);
            Console.WriteLine("wrote " + file + " (" + image.Width + "x" + image.Height + ")");
        }
    }
}
