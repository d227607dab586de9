using System.Collections.Generic;
using PluginIF;

namespace PelvoFen
{
    /// <summary>
    /// The image paragraph's editor: the ImageData fields in the grid, the image picked from the
    /// project's image pool, its crop placed on it and its link chosen among the pages.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        public Editor() : base(new ImageData(), "_editor_title")
        {
            AddButton("_select_link", delegate { SetField("LinkData", PickPage()); });
            AddButton("_crop_image", delegate { PickCrop(((ImageData)Settings).ImageFile); });
            AddButton("_select_image", delegate { SetField("ImageFile", PickImage()); });
        }

        /// <summary>The image the paragraph's data file names; works on an editor never shown.</summary>
        public List<string> GetUsedImagesDLL(PluginData data)
        {
            ImageData d = (ImageData)ReadData(data.DataFile, new ImageData());
            List<string> images = new List<string>();
            if (d.ImageFile != "") images.Add(d.ImageFile);
            return images;
        }
    }
}
