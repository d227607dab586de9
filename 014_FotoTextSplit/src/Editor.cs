namespace FotoTextSplit
{
    /// <summary>
    /// The editor of the image beside a text: the FotoTextSplitData fields in the grid, the image
    /// picked from the project's image pool, its crop placed on it and the button's link chosen
    /// among the pages.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        public Editor() : base(new FotoTextSplitData(), "_editor_title")
        {
            AddButton("_select_link", delegate { SetField("Link", PickPage()); });
            AddButton("_crop_image", delegate { PickCrop(((FotoTextSplitData)Settings).Image); });
            AddButton("_select_image", delegate { SetField("Image", PickImage()); });
        }
    }
}
