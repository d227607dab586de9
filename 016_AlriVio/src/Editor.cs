namespace AlriVio
{
    /// <summary>The guestbook's editor: the SeldariaGbData settings.</summary>
    public class Editor : PluginHandler.DataEditor
    {
        public Editor() : base(new SeldariaGbData(), "_gb_title")
        {
        }
    }
}
