/*
 * Holds design settings as plain mutable objects. DesignUpdate pairs a name with a new-or-not
 * flag, and Designs gathers a design's descriptive text, build data and many layout switches
 * behind get/set properties. Each property reads and writes one backing field with no checks, so
 * setting one property never changes another. Every field gets its default in its declaration: a
 * freshly built Designs already has NavDepth 2, Language "de", DesignCols "TCS" and every switch
 * false. Nothing here loads, saves or validates data; callers fill the properties and may take a
 * shallow copy through Clone before editing one.
 */
using System;
using System.Collections.Generic;

namespace Pages
{
    /// <summary>
    /// Two-field record whose Name starts as an empty string rather than null and whose IsNew
    /// starts false, so a new instance can be read before either is assigned.
    /// </summary>
    public class DesignUpdate
    {
        private string _name = "";
        private bool _isnew = false;

        /// <summary>
        /// Empty parameterless constructor, so all initial state comes from the field initializers
        /// above.
        /// </summary>
        public DesignUpdate()
        {
        }

        /// <summary>
        /// The setter stores whatever it is given, null included, so the empty-string default holds
        /// only until the first assignment.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool IsNew
        {
            get
            {
                return _isnew;
            }
            set
            {
                _isnew = value;
            }
        }
    }

    /// <summary>
    /// Each property passes straight through to its own field. Any relation between pairs such as
    /// CanOnePage and IsOnePage, TopRequired and TopBar, or Modal and ModalSearch is left to the
    /// code that sets them, since nothing here ties them together.
    /// </summary>
    public class Designs
    {
        /// <summary>
        /// Starts empty, and nothing in this class checks the selected style against the Substyles
        /// list.
        /// </summary>
        private string _selstyle = string.Empty;
        /// <summary>
        /// Created eagerly, so Substyles is never null on a new instance. The setter can still
        /// replace it with null, or with a list that other code also holds.
        /// </summary>
        private List<string> _substyles = new List<string>();
        private string _author = "";
        private string _orgauthor = "";
        private string _version = string.Empty;
        private string _description = "";
        private string _license = "";
        private string _licenseurl = "";
        private bool _licensefile = false;
        private string _vendorurl = "";
        private string _orgvendorurl = "";
        /// <summary>
        /// Defaults to the literal "???" while _build defaults to 0. The two are stored separately,
        /// and nothing keeps the text and the number in step.
        /// </summary>
        private string _builtstring = "???";
        private long _build = 0;
        /// <summary>
        /// Starts at 2 and is a plain int with no range check, so zero or negative depths are
        /// stored as given.
        /// </summary>
        private int _navdepth = 2;
        private bool _editable = false;
        private string _path2template = string.Empty;
        /// <summary>
        /// Defaults to "de", whereas Page.Language starts empty; the two are unrelated fields.
        /// </summary>
        private string _language = "de";
        private bool _navisearch = false;
        private bool _html5 = false;
        private bool _responsive = false;
        private bool _fluid = false;
        private bool _topicrequired = false;
        private bool _siderequired = false;
        private bool _iconbar = false;
        private bool _canicons = false;
        private bool _modal = false;
        private bool _modalsearch = false;
        private bool _toprequired = false;
        private bool _bottomrequired = false;
        private bool _canfullwidth = false;
        private bool _canonepage = false;
        private bool _isonepage = false;
        private bool _jquery = false;
        /// <summary>
        /// A bool here, while Page.ColOrder is an int and PublicProjectData.ColOrder is a string;
        /// these files contain no conversion between them.
        /// </summary>
        private bool _colorder = false;
        /// <summary>
        /// Its default "TCS" equals the initial value of PublicProjectData.ColOrder. They are
        /// separate strings, so assigning one leaves the other unchanged.
        /// </summary>
        private string _designcols = "TCS";
        private bool _topicbar = false;
        private bool _topbar = false;
        private bool _sidebar = false;
        private bool _bottombar = false;
        private bool _groupmt = false;
        private bool _groupt = false;
        private bool _groupst = false;
        private bool _imgfooter = false;
        private bool _vtd = false;
        private string _vtdversion = "0.0.0.0";
        private bool _canfont = false;
        private bool _canfontsize = false;

        public Designs()
        {
        }

        public string SelStyle
        {
            get
            {
                return _selstyle;
            }
            set
            {
                _selstyle = value;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so a caller's Add or Remove changes this
        /// Designs object directly, and any clone that shares the list as well.
        /// </summary>
        public List<string> Substyles
        {
            get
            {
                return _substyles;
            }
            set
            {
                _substyles = value;
            }
        }

        public string Author
        {
            get
            {
                return _author;
            }
            set
            {
                _author = value;
            }
        }

        public string OrgAuthor
        {
            get
            {
                return _orgauthor;
            }
            set
            {
                _orgauthor = value;
            }
        }

        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string License
        {
            get
            {
                return _license;
            }
            set
            {
                _license = value;
            }
        }

        public string LicenseUrl
        {
            get
            {
                return _licenseurl;
            }
            set
            {
                _licenseurl = value;
            }
        }

        public bool LicenseFile
        {
            get
            {
                return _licensefile;
            }
            set
            {
                _licensefile = value;
            }
        }

        public string VendorUrl
        {
            get
            {
                return _vendorurl;
            }
            set
            {
                _vendorurl = value;
            }
        }

        public string OrgVendorUrl
        {
            get
            {
                return _orgvendorurl;
            }
            set
            {
                _orgvendorurl = value;
            }
        }

        public string BuiltString
        {
            get
            {
                return _builtstring;
            }
            set
            {
                _builtstring = value;
            }
        }

        /// <summary>
        /// A long rather than an int, kept apart from BuiltString; setting one does not update the
        /// other.
        /// </summary>
        public long Build
        {
            get
            {
                return _build;
            }
            set
            {
                _build = value;
            }
        }

        /// <summary>
        /// No clamping happens on either side, so callers that use the depth as a loop bound must
        /// guard against zero or negative values themselves.
        /// </summary>
        public int NavDepth
        {
            get
            {
                return _navdepth;
            }
            set
            {
                _navdepth = value;
            }
        }

        public bool Editable
        {
            get
            {
                return _editable;
            }
            set
            {
                _editable = value;
            }
        }

        public string Path2Template
        {
            get
            {
                return _path2template;
            }
            set
            {
                _path2template = value;
            }
        }

        public string Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
            }
        }

        public bool NaviSearch
        {
            get
            {
                return _navisearch;
            }
            set
            {
                _navisearch = value;
            }
        }

        public bool HTML5
        {
            get
            {
                return _html5;
            }
            set
            {
                _html5 = value;
            }
        }

        public bool Responsive
        {
            get
            {
                return _responsive;
            }
            set
            {
                _responsive = value;
            }
        }

        public bool Fluid
        {
            get
            {
                return _fluid;
            }
            set
            {
                _fluid = value;
            }
        }

        public bool TopicRequired
        {
            get
            {
                return _topicrequired;
            }
            set
            {
                _topicrequired = value;
            }
        }

        public bool SideRequired
        {
            get
            {
                return _siderequired;
            }
            set
            {
                _siderequired = value;
            }
        }

        public bool IconBar
        {
            get
            {
                return _iconbar;
            }
            set
            {
                _iconbar = value;
            }
        }

        public bool CanIcons
        {
            get
            {
                return _canicons;
            }
            set
            {
                _canicons = value;
            }
        }

        public bool Modal
        {
            get
            {
                return _modal;
            }
            set
            {
                _modal = value;
            }
        }

        public bool ModalSearch
        {
            get
            {
                return _modalsearch;
            }
            set
            {
                _modalsearch = value;
            }
        }

        public bool TopRequired
        {
            get
            {
                return _toprequired;
            }
            set
            {
                _toprequired = value;
            }
        }

        public bool BottomRequired
        {
            get
            {
                return _bottomrequired;
            }
            set
            {
                _bottomrequired = value;
            }
        }

        public bool CanFullWidth
        {
            get
            {
                return _canfullwidth;
            }
            set
            {
                _canfullwidth = value;
            }
        }

        public bool CanOnePage
        {
            get
            {
                return _canonepage;
            }
            set
            {
                _canonepage = value;
            }
        }

        public bool IsOnePage
        {
            get
            {
                return _isonepage;
            }
            set
            {
                _isonepage = value;
            }
        }

        public bool Jquery
        {
            get
            {
                return _jquery;
            }
            set
            {
                _jquery = value;
            }
        }

        public bool ColOrder
        {
            get
            {
                return _colorder;
            }
            set
            {
                _colorder = value;
            }
        }

        /// <summary>
        /// Holds any string, unchecked; replacing the "TCS" default with null or an empty string is
        /// accepted.
        /// </summary>
        public string DesignCols
        {
            get
            {
                return _designcols;
            }
            set
            {
                _designcols = value;
            }
        }

        public bool TopicBar
        {
            get
            {
                return _topicbar;
            }
            set
            {
                _topicbar = value;
            }
        }

        public bool TopBar
        {
            get
            {
                return _topbar;
            }
            set
            {
                _topbar = value;
            }
        }

        public bool SideBar
        {
            get
            {
                return _sidebar;
            }
            set
            {
                _sidebar = value;
            }
        }

        public bool BottomBar
        {
            get
            {
                return _bottombar;
            }
            set
            {
                _bottombar = value;
            }
        }

        public bool GroupMT
        {
            get
            {
                return _groupmt;
            }
            set
            {
                _groupmt = value;
            }
        }

        public bool GroupT
        {
            get
            {
                return _groupt;
            }
            set
            {
                _groupt = value;
            }
        }

        public bool GroupST
        {
            get
            {
                return _groupst;
            }
            set
            {
                _groupst = value;
            }
        }

        public bool ImgFooter
        {
            get
            {
                return _imgfooter;
            }
            set
            {
                _imgfooter = value;
            }
        }

        public bool VTD
        {
            get
            {
                return _vtd;
            }
            set
            {
                _vtd = value;
            }
        }

        /// <summary>
        /// Stored independently of the VTD flag, so the version string keeps its value even while
        /// VTD is false.
        /// </summary>
        public string VtdVersion
        {
            get
            {
                return _vtdversion;
            }
            set
            {
                _vtdversion = value;
            }
        }

        public bool CanFont
        {
            get
            {
                return _canfont;
            }
            set
            {
                _canfont = value;
            }
        }

        public bool CanFontSize
        {
            get
            {
                return _canfontsize;
            }
            set
            {
                _canfontsize = value;
            }
        }

        /// <summary>
        /// MemberwiseClone copies each field's value. Strings, flags and numbers therefore become
        /// independent in the copy, but _substyles points to the same List object in both, so
        /// adding a substyle to the clone also adds it to the original. Assign a new list to the
        /// clone's Substyles to separate them.
        /// </summary>
        public Designs Clone()
        {
            return (Designs)this.MemberwiseClone();
        }
    }
}
