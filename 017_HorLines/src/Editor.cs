namespace HorLines
{
    /// <summary>The horizontal line's editor: the HorLinesData settings.</summary>
    public class Editor : PluginHandler.DataEditor
    {
        public Editor() : base(new HorLinesData(), "_hline_title")
        {
        }
    }
}
