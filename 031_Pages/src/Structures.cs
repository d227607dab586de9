/*
 * Defines the main content records for pages, paragraphs, image decorations and error entries,
 * plus a static holder of project-wide settings. Each record class is a set of get/set properties
 * over private fields whose initializers supply the defaults. Paragraph, Page and Errors each
 * offer a Clone that makes a shallow copy, so a caller can edit one copy and keep the other
 * intact. Several flag-like values are stored as strings such as "0" and "False", or as ints,
 * rather than as bools, so callers must compare them as text or numbers. PublicProjectData works
 * differently from the rest: its static fields hold one set of values shared by all code in the
 * process.
 */
namespace Pages
{
    /// <summary>
    /// Every field is a string, bool or int, so the shallow Clone below produces a copy that shares
    /// no mutable state with the original.
    /// </summary>
    public class Paragraph
    {
        /// <summary>
        /// ID and OrgID are separate fields, and Clone copies both unchanged. A clone therefore
        /// keeps the same ID until the caller assigns a new one.
        /// </summary>
        private string _id = string.Empty;
        private string _orgid = string.Empty;
        private string _caption = string.Empty;
        private string _sort = string.Empty;
        private string _state = string.Empty;
        private string _parent = string.Empty;
        private bool _justrender = false;
        private bool _prespace = false;
        /// <summary>
        /// The numeric spacing value is stored apart from the PreSpace flag; setting either one
        /// leaves the other as it was.
        /// </summary>
        private int _prespaceval = 0;
        private bool _previewsplit = false;
        private string _modulid = string.Empty;
        /// <summary>
        /// Starts as "none", the same default as ImgDeco.DecoString, though nothing links the two.
        /// </summary>
        private string _imagedeco = "none";
        private string _plugpath = string.Empty;
        private string _plugid = string.Empty;
        private string _timecontrol = string.Empty;
        /// <summary>
        /// Creation, update and delete times are kept as strings and never parsed here, so any
        /// format, or an empty value, is accepted.
        /// </summary>
        private string _creationtime = string.Empty;
        private string _lastupdate = string.Empty;
        private string _deletetime = string.Empty;
        private string _contentmode = string.Empty;
        private string _htmltitle = string.Empty;
        private bool _htmltitlevisible = true;
        private bool _containssplit = false;
        private string _datatrash = string.Empty;
        /// <summary>
        /// These four are string flags that start as "0". Because they hold text, a check on them
        /// must compare strings; reading them as bools is not possible without conversion.
        /// </summary>
        private string _highlight = "0";
        private string _underline = "0";
        private string _border = "0";
        private string _nobg = "0";
        private bool _isserver = false;
        /// <summary>
        /// Teaser is an int defaulting to 0, separate from the TextSplitting bool and from the
        /// teaser paragraph and plugin strings; none of them updates the others.
        /// </summary>
        private int _teaser = 0;
        private bool _textsplitting = false;
        private string _teaserparagraph = string.Empty;
        private string _teaserplugin = string.Empty;
        private string _teaserpluginpath = string.Empty;
        private string _paraimage = string.Empty;
        private string _orgparaimage = string.Empty;
        private bool _extactive = false;

        public Paragraph()
        {
        }

        public string ID { get { return _id; } set { _id = value; } }
        public string OrgID { get { return _orgid; } set { _orgid = value; } }
        public string Caption { get { return _caption; } set { _caption = value; } }
        public string Sort { get { return _sort; } set { _sort = value; } }
        public string State { get { return _state; } set { _state = value; } }
        public string Parent { get { return _parent; } set { _parent = value; } }
        public bool JustRender { get { return _justrender; } set { _justrender = value; } }
        public bool PreSpace { get { return _prespace; } set { _prespace = value; } }
        public int PreSpaceVal { get { return _prespaceval; } set { _prespaceval = value; } }
        public bool PreviewSplit { get { return _previewsplit; } set { _previewsplit = value; } }
        public string ModulID { get { return _modulid; } set { _modulid = value; } }
        public string ImageDeco { get { return _imagedeco; } set { _imagedeco = value; } }
        public string PlugPath { get { return _plugpath; } set { _plugpath = value; } }
        public string PlugId { get { return _plugid; } set { _plugid = value; } }
        public string TimeControl { get { return _timecontrol; } set { _timecontrol = value; } }
        public string CreationTime { get { return _creationtime; } set { _creationtime = value; } }
        public string LastUpdate { get { return _lastupdate; } set { _lastupdate = value; } }
        public string DeleteTime { get { return _deletetime; } set { _deletetime = value; } }
        public string ContentMode { get { return _contentmode; } set { _contentmode = value; } }
        public string HtmlTitle { get { return _htmltitle; } set { _htmltitle = value; } }
        public bool HtmlTitleVisible { get { return _htmltitlevisible; } set { _htmltitlevisible = value; } }
        public bool ContainsSplit { get { return _containssplit; } set { _containssplit = value; } }
        public string DataTrash { get { return _datatrash; } set { _datatrash = value; } }
        public string HighLight { get { return _highlight; } set { _highlight = value; } }
        public string UnderLine { get { return _underline; } set { _underline = value; } }
        public string Border { get { return _border; } set { _border = value; } }
        public string NoBg { get { return _nobg; } set { _nobg = value; } }
        public bool IsServer { get { return _isserver; } set { _isserver = value; } }
        public int Teaser { get { return _teaser; } set { _teaser = value; } }
        public bool TextSplitting { get { return _textsplitting; } set { _textsplitting = value; } }
        public string TeaserParagraph { get { return _teaserparagraph; } set { _teaserparagraph = value; } }
        public string TeaserPlugin { get { return _teaserplugin; } set { _teaserplugin = value; } }
        public string TeaserPluginPath { get { return _teaserpluginpath; } set { _teaserpluginpath = value; } }
        public string ParaImage { get { return _paraimage; } set { _paraimage = value; } }
        public string OrgParaImage { get { return _orgparaimage; } set { _orgparaimage = value; } }
        public bool ExtActive { get { return _extactive; } set { _extactive = value; } }

        /// <summary>
        /// A shallow copy; since all fields are immutable strings or value types, edits to the
        /// clone never reach the original.
        /// </summary>
        public Paragraph Clone()
        {
            return (Paragraph)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A new Page starts with Filename "index.php", AweName "fa-search", TitleOnLink "0", a fixed
    /// pipe-separated GoogleMap string, and all other text empty. Like the other records, it is
    /// only storage and performs no checks.
    /// </summary>
    public class Page
    {
        private int _topvisible = 0;
        /// <summary>
        /// A short, so only values from -32768 to 32767 fit; assigning a larger int requires an
        /// explicit cast, which wraps the value.
        /// </summary>
        private short _favicon = 0;
        private string _id = string.Empty;
        private bool _justrender = false;
        private bool _isnew = false;
        private bool _useawe5 = false;
        private string _awe5code = "";
        private bool _showawe = false;
        private string _awename = "fa-search";
        private bool _issticky = false;
        private string _caption = string.Empty;
        private string _author = string.Empty;
        private string _addtext = string.Empty;
        private string _path = string.Empty;
        /// <summary>
        /// The only path-related field with a non-empty default; Path itself starts empty.
        /// </summary>
        private string _filename = "index.php";
        private string _parent = string.Empty;
        /// <summary>
        /// Exposed through the property spelled IsExpandend, and callers must use that exact name.
        /// </summary>
        private bool _isexpanded = false;
        private string _state = string.Empty;
        /// <summary>
        /// State, StateSave and StateMode are three independent strings; saving a state into
        /// StateSave is left to callers.
        /// </summary>
        private string _statesave = string.Empty;
        private string _statemode = string.Empty;
        private string _sort = string.Empty;
        /// <summary>
        /// The NewAbsLink/NewAbsUrl pair and the AbsLink/AbsUrl pair are stored side by side with
        /// no code here copying one pair into the other.
        /// </summary>
        private bool _newabslink = false;
        private string _newabsurl = string.Empty;
        private bool _abslink = false;
        private string _absurl = string.Empty;
        private string _absmode = string.Empty;
        private string _title = string.Empty;
        private string _h1 = string.Empty;
        private string _stateindex = string.Empty;
        private string _keywords = string.Empty;
        private string _description = string.Empty;
        private string _eyecatcher = "";
        private string _eyecatcherid = "";
        private string _image = string.Empty;
        private string _imagealt = string.Empty;
        private string _icon = string.Empty;
        private string _language = string.Empty;
        private string _logon = string.Empty;
        private string _logonmask = string.Empty;
        private string _logongroups = string.Empty;
        private bool _grouppage = false;
        private bool _printable = false;
        private bool _hidefromnavi = false;
        /// <summary>
        /// An int starting at 0, separate from the static PublicProjectData.Robots, which also
        /// starts at 0.
        /// </summary>
        private int _metarobots = 0;
        private string _addmeta = string.Empty;
        private string _addheader = string.Empty;
        private string _addbody = string.Empty;
        private string _addbottom = string.Empty;
        private string _addnavitext = string.Empty;
        private string _navigroup = string.Empty;
        private string _titleonlink = "0";
        private string _linktitletext = string.Empty;
        private string _mode = string.Empty;
        private string _lastupdate = string.Empty;
        private string _resource = string.Empty;
        private bool _resourcemode = false;
        private bool _hideparaflyout = false;
        /// <summary>
        /// The bar settings here are ints, while the matching Designs properties are bools; this
        /// class does not map between them.
        /// </summary>
        private int _topbar = 0;
        private int _bottombar = 0;
        private int _topicbar = 0;
        private int _sidebar = 0;
        private int _headerbar = 0;
        private int _footerbar = 0;
        private string _shorttext = string.Empty;
        /// <summary>
        /// Starts as a fixed pipe-separated string rather than empty, matching neither
        /// PublicProjectData.GoogleMap, which starts empty, nor any value set elsewhere.
        /// </summary>
        private string _googlemap = "1|0|0|0|0|";
        /// <summary>
        /// Category is an int while Cat is a string. They are separate fields, so setting one
        /// leaves the other at its default.
        /// </summary>
        private int _category = 0;
        private string _cat = "";
        private string _orgdate = "";
        private bool _useorgdate = false;
        private bool _sequence = false;
        private int _hotpage = 0;
        private int _colorder = 0;

        public Page()
        {
        }

        public int TopVisible { get { return _topvisible; } set { _topvisible = value; } }
        public short Favicon { get { return _favicon; } set { _favicon = value; } }
        public string ID { get { return _id; } set { _id = value; } }
        public bool JustRender { get { return _justrender; } set { _justrender = value; } }
        public bool IsNew { get { return _isnew; } set { _isnew = value; } }
        public bool UseAwe5 { get { return _useawe5; } set { _useawe5 = value; } }
        public string Awe5Code { get { return _awe5code; } set { _awe5code = value; } }
        public bool ShowAwe { get { return _showawe; } set { _showawe = value; } }
        public string AweName { get { return _awename; } set { _awename = value; } }
        public bool IsSticky { get { return _issticky; } set { _issticky = value; } }
        public string Caption { get { return _caption; } set { _caption = value; } }
        public string Author { get { return _author; } set { _author = value; } }
        public string AddText { get { return _addtext; } set { _addtext = value; } }
        public string Path { get { return _path; } set { _path = value; } }
        public string Filename { get { return _filename; } set { _filename = value; } }
        public string Parent { get { return _parent; } set { _parent = value; } }
        public bool IsExpandend { get { return _isexpanded; } set { _isexpanded = value; } }
        public string State { get { return _state; } set { _state = value; } }
        public string StateSave { get { return _statesave; } set { _statesave = value; } }
        public string StateMode { get { return _statemode; } set { _statemode = value; } }
        public string Sort { get { return _sort; } set { _sort = value; } }
        public bool NewAbsLink { get { return _newabslink; } set { _newabslink = value; } }
        public string NewAbsUrl { get { return _newabsurl; } set { _newabsurl = value; } }
        public bool AbsLink { get { return _abslink; } set { _abslink = value; } }
        public string AbsUrl { get { return _absurl; } set { _absurl = value; } }
        public string AbsMode { get { return _absmode; } set { _absmode = value; } }
        public string Title { get { return _title; } set { _title = value; } }
        public string H1 { get { return _h1; } set { _h1 = value; } }
        public string StateIndex { get { return _stateindex; } set { _stateindex = value; } }
        public string Keywords { get { return _keywords; } set { _keywords = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public string EyeCatcher { get { return _eyecatcher; } set { _eyecatcher = value; } }
        public string EyeCatcherID { get { return _eyecatcherid; } set { _eyecatcherid = value; } }
        public string Image { get { return _image; } set { _image = value; } }
        public string ImageAlt { get { return _imagealt; } set { _imagealt = value; } }
        public string Icon { get { return _icon; } set { _icon = value; } }
        public string Language { get { return _language; } set { _language = value; } }
        public string Logon { get { return _logon; } set { _logon = value; } }
        public string LogonMask { get { return _logonmask; } set { _logonmask = value; } }
        public string LogonGroups { get { return _logongroups; } set { _logongroups = value; } }
        public bool GroupPage { get { return _grouppage; } set { _grouppage = value; } }
        public bool Printable { get { return _printable; } set { _printable = value; } }
        public bool HideFromNavi { get { return _hidefromnavi; } set { _hidefromnavi = value; } }
        public int MetaRobots { get { return _metarobots; } set { _metarobots = value; } }
        public string AddMeta { get { return _addmeta; } set { _addmeta = value; } }
        public string AddHeader { get { return _addheader; } set { _addheader = value; } }
        public string AddBody { get { return _addbody; } set { _addbody = value; } }
        public string AddBottom { get { return _addbottom; } set { _addbottom = value; } }
        public string AddNaviText { get { return _addnavitext; } set { _addnavitext = value; } }
        public string NaviGroup { get { return _navigroup; } set { _navigroup = value; } }
        public string TitleOnLink { get { return _titleonlink; } set { _titleonlink = value; } }
        public string LinkTitleText { get { return _linktitletext; } set { _linktitletext = value; } }
        public string Mode { get { return _mode; } set { _mode = value; } }
        public string LastUpdate { get { return _lastupdate; } set { _lastupdate = value; } }
        public string Resource { get { return _resource; } set { _resource = value; } }
        public bool ResourceMode { get { return _resourcemode; } set { _resourcemode = value; } }
        public bool HideParaFlyout { get { return _hideparaflyout; } set { _hideparaflyout = value; } }
        public int TopBar { get { return _topbar; } set { _topbar = value; } }
        public int BottomBar { get { return _bottombar; } set { _bottombar = value; } }
        public int TopicBar { get { return _topicbar; } set { _topicbar = value; } }
        public int SideBar { get { return _sidebar; } set { _sidebar = value; } }
        public int HeaderBar { get { return _headerbar; } set { _headerbar = value; } }
        public int FooterBar { get { return _footerbar; } set { _footerbar = value; } }
        public string ShortText { get { return _shorttext; } set { _shorttext = value; } }
        public string GoogleMap { get { return _googlemap; } set { _googlemap = value; } }
        public int Category { get { return _category; } set { _category = value; } }
        public string Cat { get { return _cat; } set { _cat = value; } }
        public string OrgDate { get { return _orgdate; } set { _orgdate = value; } }
        public bool UseOrgDate { get { return _useorgdate; } set { _useorgdate = value; } }
        public bool Sequence { get { return _sequence; } set { _sequence = value; } }
        public int HotPage { get { return _hotpage; } set { _hotpage = value; } }
        public int ColOrder { get { return _colorder; } set { _colorder = value; } }

        /// <summary>
        /// Shallow copy; all fields are strings or value types, so the clone can be edited freely
        /// without affecting this page.
        /// </summary>
        public Page Clone()
        {
            return (Page)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A pair of strings: DecoString defaults to "none" and Preview to empty, and neither is
    /// checked when set.
    /// </summary>
    public class ImgDeco
    {
        private string _decostring = "none";
        private string _preview = "";

        public ImgDeco()
        {
        }

        public string DecoString
        {
            get
            {
                return _decostring;
            }
            set
            {
                _decostring = value;
            }
        }

        public string Preview
        {
            get
            {
                return _preview;
            }
            set
            {
                _preview = value;
            }
        }
    }

    /// <summary>
    /// Marked Serializable, so serializers that rely on this attribute, such as binary formatting,
    /// write its private fields. Renaming or retyping a field changes that serialized form.
    /// </summary>
    [System.Serializable()]
    public class Errors
    {
        private int _type = 0;
        private string _subtype = string.Empty;
        private string _page = string.Empty;
        private string _subpage = string.Empty;
        private string _paragraph = string.Empty;
        private string _subparagraph = string.Empty;
        private string _container = string.Empty;
        private string _infotext = string.Empty;
        private string _recovermodes = string.Empty;
        private string _filename = string.Empty;
        private string _editorinfo = string.Empty;
        private string _reserve = string.Empty;
        /// <summary>
        /// Holds text, starting as "False", rather than a bool, so a solved check must compare
        /// strings.
        /// </summary>
        private string _solved = "False";
        /// <summary>
        /// Starts at 0; nothing in this class assigns or checks it, so any numbering depends on the
        /// callers.
        /// </summary>
        private int _index = 0;

        public int Type { get { return _type; } set { _type = value; } }
        public string SubType { get { return _subtype; } set { _subtype = value; } }
        public string Page { get { return _page; } set { _page = value; } }
        public string SubPage { get { return _subpage; } set { _subpage = value; } }
        public string Paragraph { get { return _paragraph; } set { _paragraph = value; } }
        public string SubParagraph { get { return _subparagraph; } set { _subparagraph = value; } }
        public string Container { get { return _container; } set { _container = value; } }
        public string InfoText { get { return _infotext; } set { _infotext = value; } }
        public string RecoverModes { get { return _recovermodes; } set { _recovermodes = value; } }
        public string Filename { get { return _filename; } set { _filename = value; } }
        public string EditorInfo { get { return _editorinfo; } set { _editorinfo = value; } }
        public string Reserve { get { return _reserve; } set { _reserve = value; } }
        public string Solved { get { return _solved; } set { _solved = value; } }
        public int Index { get { return _index; } set { _index = value; } }

        /// <summary>
        /// Returns a shallow copy whose fields are all strings or ints, so the two Errors objects
        /// share no mutable state.
        /// </summary>
        public Errors Clone()
        {
            return (Errors)this.MemberwiseClone();
        }

        public Errors()
        {
        }
    }

    /// <summary>
    /// Static class with public mutable fields: each value lives once per process and is visible to
    /// every reader. Nothing here resets the fields or coordinates access to them.
    /// </summary>
    public static class PublicProjectData
    {
        public static string GoogleMap = "";
        /// <summary>
        /// Starts as "TCS", the same text as the Designs._designcols default, but this is a
        /// separate field that changing a Designs instance does not update.
        /// </summary>
        public static string ColOrder = "TCS";
        public static bool MtGroup = false;
        public static bool ToGroup = false;
        public static bool StGroup = false;
        /// <summary>
        /// These ints start at 0 and are assigned and read only by code outside this class.
        /// </summary>
        public static int PageTabIndex = 0;
        public static int Robots = 0;
        public static int LinkTitle = 0;
    }
}
