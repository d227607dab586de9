using System.Collections.Generic;
using System.Linq;
using PluginIF;

namespace Vegas
{
    /// <summary>
    /// The background slideshow's editor: its options and its list of images, each picked from the
    /// project's image pool. A new image starts as a copy of the selected one.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly List<ImageItem> _items = new List<ImageItem>();

        public Editor() : base(new VegasData(), "_editor_title")
        {
            UseItems(_items, () => Selected is ImageItem ? ((ImageItem)Selected).Clone() : new ImageItem());
            AddButton("_select_image", delegate { if (Selected is ImageItem) SetField("Img", PickImage()); });
        }

        protected override void DataRead()
        {
            _items.AddRange(ItemsFromString<ImageItem>(((VegasData)Settings).ItemData));
        }

        protected override void DataWrite()
        {
            ((VegasData)Settings).ItemData = ItemsToString(_items);
        }

        /// <summary>The images the paragraph's data file lists; works on an editor never shown.</summary>
        public List<string> GetUsedImagesDLL(PluginData data)
        {
            VegasData d = (VegasData)ReadData(data.DataFile, new VegasData());
            return ItemsFromString<ImageItem>(d.ItemData).Select(i => i.Img).Where(i => i != "").Distinct().ToList();
        }
    }
}
