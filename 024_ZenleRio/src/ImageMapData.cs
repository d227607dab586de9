namespace ZenleRio
{
    public class ImageMapData
    {
        /// <summary>
        /// Starts as an empty string rather than null, so ItemData never returns null unless null
        /// is assigned.
        /// </summary>
        string _itemdata = "";

        public string ItemData
        {
            set { _itemdata = value; }
            get { return _itemdata; }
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
