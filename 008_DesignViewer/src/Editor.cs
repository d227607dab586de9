/*
 * Keeps the item list in _items, which is handed to UseItems with a factory for new entries:
 * DataRead parses ItemData into it, and DataWrite stores it back as a string.
 */
using System.Collections.Generic;

namespace DesignViewer
{
    /// <summary>
    /// The design viewer's editor: the DesignViewerData options and its list of Items (image,
    /// caption, link), kept serialized in ItemData.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly List<Items> _items = new List<Items>();

        public Editor() : base(new DesignViewerData(), "_dv_title")
        {
            UseItems(_items, () => new Items());
            // Each button acts only while an Items entry is selected.
            AddButton("_link", delegate { if (Selected is Items) SetField("Url", PickPage()); });
            AddButton("_image", delegate { if (Selected is Items) SetField("ImageFile", PickImage()); });
        }

        protected override string ItemCaption(object item, int index)
        {
            Items i = (Items)item;
            // Counts from one, e.g. index 0 with an empty caption and image "a.png" gives "1
            // a.png".
            return (index + 1) + " " + (i.Caption != "" ? i.Caption : i.ImageFile);
        }

        protected override void DataRead()
        {
            // Clearing first makes each read replace the list instead of appending to it.
            _items.Clear();
            _items.AddRange(ItemsFromString<Items>(((DesignViewerData)Settings).ItemData));
        }

        protected override void DataWrite()
        {
            ((DesignViewerData)Settings).ItemData = ItemsToString(_items);
        }
    }
}
