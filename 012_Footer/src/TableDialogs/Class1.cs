/*
 * Defines plain data holders for table rows and cells, a plugin class that shows an Editor dialog
 * on the data it is given and reports fixed metadata, a flags enum of ellipsis trimming modes, and
 * a list of actions. The plugin keeps no state between calls.
 */
namespace TableDialogs
{
    /// <summary>
    /// A new row starts with Td set to 2 and an empty Cells list, so Cells is only null if someone
    /// assigns null to it.
    /// </summary>
    public class TrData
    {
        private int _td = 2;
        public int Td { get { return _td; } set { _td = value; } }
        private System.Collections.Generic.List<CellData> _cells = new System.Collections.Generic.List<CellData>();
        public System.Collections.Generic.List<CellData> Cells { get { return _cells; } set { _cells = value; } }
    }
    public class CellData
    {
        /// <summary>
        /// Align and Width both start at zero.
        /// </summary>
        private int _align = 0;
        public int Align { get { return _align; } set { _align = value; } }
        private float _width = 0;
        public float Width { get { return _width; } set { _width = value; } }
    }
}
namespace Footer
{
    /// <summary>This is the main class for the plugin</summary>
    public class FooterPlugin : PluginIF.SentraPlugin
    {
        public PluginIF.PluginData PlugEditor(PluginIF.PluginData inputString)
        {
            // ShowDialog blocks until the form closes, and only then is the form disposed; the
            // method returns the same object it was passed.
            Editor tmp = new Editor();
            tmp.Data = inputString;
            tmp.ShowDialog();
            tmp.Dispose();
            return inputString;

        }
        public string GetID()
        {
            return "A047C401-3043-4550-A3EF-9A089B6454A5";
        }
        public bool Init()
        {
            return true;
        }
        public System.Collections.Generic.List<string> GetUsedImages(PluginIF.PluginData inputString)
        {
            // Each call returns a new empty list, never null.
            System.Collections.Generic.List<string> tmp = new System.Collections.Generic.List<string>();
            return tmp;    
        }
        public System.Collections.Generic.List<string> GetUsedDownloads(PluginIF.PluginData inputString)
        {
            System.Collections.Generic.List<string> tmp = new System.Collections.Generic.List<string>();
            return tmp;   
        }
       
        public PluginIF.PluginData GetAllInfos()
        {
            // Builds a fresh metadata object on every call, with an empty UsedImages list.
            System.Collections.Generic.List<string> tmp = new System.Collections.Generic.List<string>();
            PluginIF.PluginData tmp2 = new PluginIF.PluginData();
            tmp2.UsedImages = tmp;
            tmp2.PluginVersion = "1.0.0.1";
            tmp2.RVersion = "0001";
            tmp2.Name = "_pluginname";
            tmp2.Description = "_description";
            // Language codes are separated by '|'.
            tmp2.Languages = "de|en";
            tmp2.Author = "Example Authors";
            tmp2.AuthorWWW = "http://www.vendor-one.example";
            tmp2.AuthorWWW1 = "http://www.vendor-two.example";
            tmp2.Editable = true;
            tmp2.CsvTrash = false;
            tmp2.Category = "image";
            tmp2.General = true;
            tmp2.Previewable = true;
            tmp2.Footer = true;
            tmp2.Header = true;
            tmp2.Responsive = true;
            tmp2.JustFooter = true;

            return tmp2;
        }

    }
}
namespace AutoEllipsis
{
    /// <summary>
    /// Flags lets values be combined. Middle is End | Start, which is 0x0003, so a bitwise test for
    /// End or for Start also matches Middle.
    /// </summary>
    [System.Flags]
    public enum EllipsisFormat
    {
        None = 0,

        // Trims characters to fit within the specified area.
        End = 0x0001,

        // Replaces the first part of the specified string.
        Start = 0x0002,

        // Replaces the middle part of the specified string.
        Middle = End | Start,

        // Replaces the middle part of the specified path.
        // Trims complete segment rather than partial.
        Path = 0x0004,

        // Complete words are removed rather than individual characters.
        Word = 0x0008
    }
}
namespace Footer
{
    public enum Actions
    {
        Edit,
        Delete,
        State,
        /// <summary>
        /// None comes last, so its value is 3, and a default Actions value is Edit rather than
        /// None.
        /// </summary>
        None
    }
}
