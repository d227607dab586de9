namespace PelvoFen
{
    /// <summary>The editor of a poll; the style of its result bars is chosen in the StyleSelector.</summary>
    public class Editor : PluginHandler.DataEditor
    {
        public Editor() : base(new PelvoFenData(), "_title")
        {
            AddButton("_style", delegate { ChooseStyle(); });
        }

        void ChooseStyle()
        {
            using (StyleSelector s = new StyleSelector())
            {
                s.Style = ((PelvoFenData)Settings).GraphicStyle;
                s.LangFile = Data == null ? "" : Data.PlugLang;
                s.ShowDialog(this);
                if (s.Ret == "ok") SetField("GraphicStyle", s.Style);
            }
        }
    }
}
