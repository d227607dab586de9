namespace ZenleRio
{
    public class ImageMapData
    {
        /// <summary>
        /// The MapArea list as one serialized string. Starts as an empty string rather than null,
        /// so ItemData never returns null unless null is assigned.
        /// </summary>
        string _itemdata = "";

        public string ItemData
        {
            set { _itemdata = value; }
            get { return _itemdata; }
        }

        /// <summary>The image of the project's image pool that the areas lie on.</summary>
        string _imagefile = "";

        public string ImageFile
        {
            set { _imagefile = value; }
            get { return _imagefile; }
        }

        int _mode = 0;

        public int Mode
        {
            set { _mode = value; }
            get { return _mode; }
        }

        public ImageMapData()
        {
        }
    }
}
