/*
 * Keeps the project's web fonts in a static hashtable keyed by font name and stores them in a
 * serialized file. Save turns each font into a hashtable, and Load clears the table and rebuilds
 * it from that file.
 */
using System.Collections;
using Utilities;
using Utils = Imaging.SDK.Utils;

namespace DataObjects
{
    #region WebFonts
    public static class WebFonts
    {
        public static Hashtable ProjectWebFonts = new Hashtable();
        public static string ExtFontFile = "FontData.ser";

        public static void Add(ExtFontData data)
        {
            // Adding a name that already exists is ignored, so the first font registered under a
            // name wins.
            if (ProjectWebFonts.ContainsKey(data.Name) == false)
                ProjectWebFonts.Add(data.Name, data);
        }
        public static void Save()
        {
            Hashtable temps = new Hashtable();
            foreach (System.Collections.DictionaryEntry d in ProjectWebFonts)
            {
                Hashtable t = Utils.ObjectToHashtable(d.Value);
                temps.Add(d.Key, t);
            }
            Utils.SavePhpSerialized(temps, ExtFontFile);
        }
        public static void Load()
        {
            // The table is cleared before reading, so after a load it holds only what the file
            // contains, or nothing if the file is missing. ExtFontFile is a relative name, so it
            // resolves against the current directory.
            ProjectWebFonts.Clear();
            if (System.IO.File.Exists(ExtFontFile) == true)
            {
                Hashtable temps = Utils.ReadFile(ExtFontFile);
                foreach (System.Collections.DictionaryEntry d in temps)
                {
                    ExtFontData data = (ExtFontData)Utils.HashtableToObject((Hashtable)d.Value, new ExtFontData());
                    // Entries are keyed by each loaded font's Name, not by the stored key. Two
                    // entries with the same Name make Hashtable.Add throw ArgumentException.
                    ProjectWebFonts.Add(data.Name, data);
                }
            }
        }
    }
    #endregion
}
