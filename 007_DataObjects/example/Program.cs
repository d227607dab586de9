using System;
using System.Collections;
using System.IO;
using DataObjects;

namespace DataObjectsExample
{
    /// <summary>
    /// Example of the data library: saves the program settings and a set of web fonts into the
    /// program's documents folder (VTD-2015 in the personal folder), reads them back and prints
    /// the values read.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            Directory.CreateDirectory(ProgramPathes.MyDocsFolder);

            ProgramSetup setup = new ProgramSetup { ShowTooltips = false, SoundOn = false, ShowHandyInInch = true };
            setup.Save(setup);
            new ProgramSetup().Load();
            ProgramSetup read = ProgramSettings.Setup;
            Console.WriteLine("program settings (" + ProgramPathes.MyDocsFolder + "settings.dat):");
            Console.WriteLine("  ShowTooltips=" + read.ShowTooltips + " SoundOn=" + read.SoundOn + " ShowGradProUser=" + read.ShowGradProUser
                + " ShowHandyInInch=" + read.ShowHandyInInch + " ShowConfirms=" + read.ShowConfirms);

            WebFonts.ExtFontFile = ProgramPathes.MyDocsFolder + "FontData.ser";
            WebFonts.ProjectWebFonts.Clear();
            WebFonts.Add(new ExtFontData { Name = "Open Sans", IsGoogle = true, InUse = 3 });
            WebFonts.Add(new ExtFontData { Name = "Lato", IsGoogle = true, InUse = 1 });
            WebFonts.Add(new ExtFontData { Name = "Georgia", IsGoogle = false, InUse = 0 });
            WebFonts.Save();
            WebFonts.Load();
            Console.WriteLine("web fonts (" + WebFonts.ExtFontFile + "):");
            foreach (DictionaryEntry d in WebFonts.ProjectWebFonts)
            {
                ExtFontData f = (ExtFontData)d.Value;
                Console.WriteLine("  " + f.Name + ": IsGoogle=" + f.IsGoogle + " InUse=" + f.InUse);
            }
            return 0;
        }
    }
}
