using System.IO;

namespace SearchCore
{
    /// <summary>
    /// The search paragraph's editor: the SearchData options, and the white and black word lists,
    /// which it keeps in files beside the data file (one word per line).
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        string _white = "";
        string _black = "";

        public Editor() : base(new SearchData(), "_search_title")
        {
            AddButton("_blacklist", delegate
            {
                using (BlackList bl = new BlackList())
                {
                    bl.LangFile = Data.PlugLang;
                    bl.Words = _black;
                    bl.ShowDialog(this);
                    if (bl.Ret == "ok") _black = bl.Words;
                }
            });
            AddButton("_whitelist", delegate
            {
                using (WhiteList wl = new WhiteList())
                {
                    wl.LangFile = Data.PlugLang;
                    wl.Words = _white;
                    wl.ShowDialog(this);
                    if (wl.Ret == "ok") _white = wl.Words;
                }
            });
        }

        /// <summary>The file beside the data file that holds the named word list.</summary>
        string WordFile(string list)
        {
            return Data.DataFile + "." + list;
        }

        protected override void DataRead()
        {
            if (File.Exists(WordFile("whitelist"))) _white = File.ReadAllText(WordFile("whitelist"));
            if (File.Exists(WordFile("blacklist"))) _black = File.ReadAllText(WordFile("blacklist"));
        }

        protected override void DataWrite()
        {
            File.WriteAllText(WordFile("whitelist"), _white);
            File.WriteAllText(WordFile("blacklist"), _black);
        }
    }
}
