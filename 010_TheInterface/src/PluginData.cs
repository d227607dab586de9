namespace TheInterface
{
    // Parameter class between main app and plugin
    public class PluginData
    {
        // Property with get and set accessors.
        public string ID {
            get => _id;
            set => _id = value;
        }

        public bool Edit
        {
            get => _edit;
            set => _edit = value;
        }

        public string Path2Images {
            get => _path2images;
            set => _path2images = value;
        }

        public PluginData()
        {
        }

        /// <summary>
        /// Empty-string defaults keep ID and Path2Images non-null until a caller assigns null;
        /// setters store any value unchecked.
        /// </summary>
        private string _id = "";
        private string _path2images = "";
        private bool _edit = false;
    }
}
