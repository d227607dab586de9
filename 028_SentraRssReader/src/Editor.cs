namespace SentraRssReader
{
    /// <summary>The editor of an RSS reader paragraph.</summary>
    public class Editor : PluginHandler.DataEditor
    {
        public Editor() : base(new RssData(), "_title") { }
    }
}
