/*
 * Holds the settings of a design viewer and the fields of one displayed entry as two plain data
 * classes. Both keep each value in a private field with a default initializer and expose it
 * through a public get/set property that stores and returns it unchanged. Neither class validates,
 * converts or links its values, so any rules about them must be enforced by the code that fills
 * them.
 */
using System.Windows.Forms;

using SentraComponents;
using PluginIF;

namespace DesignViewer
{
    /// <summary>
    /// Every setting is a public read/write property, so reflection-based tools such as a property
    /// grid or serializer see each one unless it is hidden. A new instance starts with LinkText
    /// "Link", BtnStyle "default", Presention 1, and every other string empty, every bool false and
    /// ColCount 0.
    /// </summary>
    public class DesignViewerData
    {
        /// <summary>
        /// String fields start as "" rather than null, but the setters accept null unchanged, so
        /// getters can still return null after a caller assigns it.
        /// </summary>
        private string _moduldata = "";
        private bool _animation = false;
        private bool _captionasribbon = false;
        private bool _insertspace = false;
        private bool _lazyload = false;
        private string _itemdata = "";
        /// <summary>
        /// No range check is made, so zero or negative counts are stored as given.
        /// </summary>
        private int _colcount = 0;
        /// <summary>
        /// Starts at 1, unlike the other numeric default, and the setter accepts any int without
        /// checking it.
        /// </summary>
        private int _presention = 1;
        private string _linktext = "Link";
        private bool _speciallink = false;
        private bool _linkisbtn = false;
        private string _btnsize = "";
        private string _btnstyle = "default";

        public string ModulData
        {
            get
            {
                return _moduldata;
            }
            set
            {
                _moduldata = value;
            }
        }
        public bool Animation
        {
            get
            {
                return _animation;
            }
            set
            {
                _animation = value;
            }
        }
        public bool CaptionAsRibbon
        {
            get
            {
                return _captionasribbon;
            }
            set
            {
                _captionasribbon = value;
            }
        }
        public bool InsertSpace
        {
            get
            {
                return _insertspace;
            }
            set
            {
                _insertspace = value;
            }
        }
        public bool LazyLoad
        {
            get
            {
                return _lazyload;
            }
            set
            {
                _lazyload = value;
            }
        }
        /// <summary>Written by the editor from its item list, so the grid doesn't show it.</summary>
        [System.ComponentModel.Browsable(false)]
        public string ItemData
        {
            get
            {
                return _itemdata;
            }
            set
            {
                _itemdata = value;
            }
        }
        public int ColCount
        {
            get
            {
                return _colcount;
            }
            set
            {
                _colcount = value;
            }
        }
        /// <summary>
        /// The property name keeps the field's spelling, so renaming it would change the name that
        /// reflection-based callers and stored data see.
        /// </summary>
        public int Presention
        {
            get
            {
                return _presention;
            }
            set
            {
                _presention = value;
            }
        }
        public string LinkText
        {
            get
            {
                return _linktext;
            }
            set
            {
                _linktext = value;
            }
        }
        public bool SpecialLink
        {
            get
            {
                return _speciallink;
            }
            set
            {
                _speciallink = value;
            }
        }
        public bool LinkIsBtn
        {
            get
            {
                return _linkisbtn;
            }
            set
            {
                _linkisbtn = value;
            }
        }
        public string BtnSize
        {
            get
            {
                return _btnsize;
            }
            set
            {
                _btnsize = value;
            }
        }
        public string BtnStyle
        {
            get
            {
                return _btnstyle;
            }
            set
            {
                _btnstyle = value;
            }
        }
    }
    /// <summary>
    /// Describes one entry with an image path, caption, URL and two flags, all defaulting to empty
    /// strings or false. Nothing in this class ties an instance to DesignViewerData or turns it
    /// into the ItemData string.
    /// </summary>
    public class Items
    {
        private string _imagefile = "";
        private bool _active = false;
        private bool _new = false;
        private string _caption = "";
        private string _url = "";

        public string ImageFile
        {
            get
            {
                return _imagefile;
            }
            set
            {
                _imagefile = value;
            }
        }
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
            }
        }
        /// <summary>
        /// The name New compiles as a property because C# keywords are case-sensitive and only
        /// lowercase new is reserved.
        /// </summary>
        public bool New
        {
            get
            {
                return _new;
            }
            set
            {
                _new = value;
            }
        }
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }
        /// <summary>
        /// Stored exactly as given, with no check that the text is a well-formed address.
        /// </summary>
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
    }
}
