using System.Collections.Generic;
using System.Linq;
using PluginIF;

namespace Supersized
{
    /// <summary>
    /// The full-screen slideshow's editor: its options and its slides, each with an image picked
    /// from the project's image pool, a title and a link chosen among the pages.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly List<Slide> _slides = new List<Slide>();

        public Editor() : base(new SupersizedData(), "_editor_title")
        {
            UseItems(_slides, () => new Slide());
            AddButton("_select_link", delegate { if (Selected is Slide) SetField("Link", PickPage()); });
            AddButton("_select_image", delegate { if (Selected is Slide) SetField("Image", PickImage()); });
        }

        protected override void DataRead()
        {
            _slides.AddRange(ItemsFromString<Slide>(((SupersizedData)Settings).ItemData));
        }

        protected override void DataWrite()
        {
            ((SupersizedData)Settings).ItemData = ItemsToString(_slides);
        }

        /// <summary>The images the paragraph's data file lists; works on an editor never shown.</summary>
        public List<string> GetUsedImagesDLL(PluginData data)
        {
            SupersizedData d = (SupersizedData)ReadData(data.DataFile, new SupersizedData());
            return ItemsFromString<Slide>(d.ItemData).Select(s => s.Image).Where(i => i != "").Distinct().ToList();
        }
    }
}
