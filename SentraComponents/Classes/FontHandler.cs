using System;
using System.Collections;
using System.Drawing.Text;
using System.IO;

namespace SentraComponents.Classes
{
    /// <summary>Collects the program's own font files: full path of the font file -> its family name.</summary>
    public class FontHandler
    {
        Hashtable _fonts = new Hashtable();

        /// <summary>Font file path -> family name. Setting null starts an empty list.</summary>
        public Hashtable FontArray
        {
            get { return _fonts; }
            set { _fonts = value ?? new Hashtable(); }
        }

        /// <summary>
        /// Adds every .ttf/.otf file of the folder (and of its subfolders when subFolders is true) with its
        /// family name. Files already in FontArray are kept as they are, files that aren't fonts are left
        /// out, and a missing folder adds nothing.
        /// </summary>
        public void ScanSentraFonts(string folder, bool subFolders)
        {
            if (!Directory.Exists(folder)) return;
            SearchOption opt = subFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string file in Directory.GetFiles(folder, "*.*", opt))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext != ".ttf" && ext != ".otf") continue;
                if (_fonts.ContainsKey(file)) continue;
                string family = FamilyName(file);
                if (family != null) _fonts.Add(file, family);
            }
        }

        // The family name the file declares; null where the file can't be read as a font.
        static string FamilyName(string file)
        {
            try
            {
                using (PrivateFontCollection pfc = new PrivateFontCollection())
                {
                    pfc.AddFontFile(file);
                    if (pfc.Families.Length > 0) return pfc.Families[0].Name;
                }
            }
            catch (Exception) { }
            return null;
        }
    }
}
