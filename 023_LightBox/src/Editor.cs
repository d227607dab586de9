using System.Collections.Generic;
using System.Linq;
using PluginIF;

namespace LightBox
{
    /// <summary>
    /// The gallery's editor: its list of images, each picked from the project's image pool, with
    /// its crop placed on it and its link chosen among the pages. A new image starts as a copy of
    /// the selected one.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly List<Itemdata> _items = new List<Itemdata>();

        public Editor() : base(new LightBoxData(), "_editor_title")
        {
            UseItems(_items, () => Selected is Itemdata ? ((Itemdata)Selected).Clone() : new Itemdata());
            AddButton("_select_link", delegate { if (Selected is Itemdata) SetField("Link", PickPage()); });
            AddButton("_crop_image", delegate { if (Selected is Itemdata) PickCrop(((Itemdata)Selected).ImageFile); });
            AddButton("_select_image", delegate { if (Selected is Itemdata) SetField("ImageFile", PickImage()); });
        }

        protected override void DataRead()
        {
            _items.AddRange(ItemsFromString<Itemdata>(((LightBoxData)Settings).ItemData));
        }

        protected override void DataWrite()
        {
            ((LightBoxData)Settings).ItemData = ItemsToString(_items);
        }

        /// <summary>The images the paragraph's data file lists; works on an editor never shown.</summary>
        public List<string> GetUsedImagesDLL(PluginData data)
        {
            LightBoxData d = (LightBoxData)ReadData(data.DataFile, new LightBoxData());
            return ItemsFromString<Itemdata>(d.ItemData).Select(i => i.ImageFile).Where(i => i != "").Distinct().ToList();
        }
    }
}
