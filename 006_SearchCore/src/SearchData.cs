using System.Windows.Forms;

namespace SearchCore {
    /// <summary>
    /// Class implements Search data
    /// </summary>
    public class SearchData {
        #region Properties

        /// <summary>
        /// Property gets or sets index h2 header
        /// </summary>
        public bool IndexH2 { get { return _indexh2; } set { _indexh2 = value; } }

        /// <summary>
        /// Defaults to true, so h2 headings are indexed unless a caller turns this off; h1 headings
        /// are not indexed by default.
        /// </summary>
        private bool _indexh2 = true;

        /// <summary>
        /// Property gets or sets index h1 header
        /// </summary>
        public bool IndexH1 { get { return _indexh1; } set { _indexh1 = value; } }

        private bool _indexh1 = false;

        /// <summary>
        /// Property gets or sets flag of hide standard pages from output
        /// </summary>
        public bool HideStandard { get { return _hidestandard; } set { _hidestandard = value; } }

        private bool _hidestandard = false;

        /// <summary>
        /// Property gets or sets flag of hide protected pages from output
        /// </summary>
        public bool HideProtected { get { return _hideprotected; } set { _hideprotected = value; } }

        /// <summary>
        /// Defaults to true, so protected pages are hidden from results unless a caller clears this
        /// flag, while standard pages stay visible by default.
        /// </summary>
        private bool _hideprotected = true;

        /// <summary>
        /// Property gets or sets flag of Search on page
        /// </summary>
        public bool SearchOnPage { get { return _searchonpage; } set { _searchonpage = value; } }

        /// <summary>
        /// Defaults to true, together with autocomplete; the other feature flags in this class
        /// start as false.
        /// </summary>
        private bool _searchonpage = true;

        /// <summary>
        /// Property gets or sets flag of autocomplete
        /// </summary>
        public bool AutoComplete { get { return _autocomplete; } set { _autocomplete = value; } }

        private bool _autocomplete = true;

        /// <summary>
        /// Property gets or sets flag of add to white list words from autocomplete 
        /// </summary>
        public bool AddWhiteList { get { return _addwhitelist; } set { _addwhitelist = value; } }

        private bool _addwhitelist = false;

        /// <summary>
        /// Property gets or sets flag of add to private list words from autocomplete or not
        /// </summary>
        public bool AddPrivate { get { return _addprivate; } set { _addprivate = value; } }

        private bool _addprivate = false;

        /// <summary>
        /// Property gets or sets flag advanced search
        /// </summary>
        public bool Advanced { get { return _advanced; } set { _advanced = value; } }

        private bool _advanced = false;

        /// <summary>
        /// Property gets or sets flag of generate Did you mean
        /// </summary>
        public bool DidYouMean { get { return _didyoumean; } set { _didyoumean = value; } }
        private bool _didyoumean = false;

        /// <summary>
        /// Property gets or sets flag of using placeholder
        /// </summary>
        public bool PlaceholderScript { get { return _placeholderscript; } set { _placeholderscript = value; } }

        private bool _placeholderscript = false;

        /// <summary>
        /// Property gets or sets flag of generate result page navigation
        /// </summary>
        public bool NaviSearch { get { return _navisearch; } set { _navisearch = value; } }

        private bool _navisearch = false;


        /// <summary>
        /// Property gets or sets flag ModalSearch
        /// </summary>
        public bool ModalSearch { get { return _modalsearch; } set { _modalsearch = value; } }

        private bool _modalsearch = false;

        /// <summary>
        /// Property gets or sets flag show header
        /// </summary>
        public bool ShowHeader { get { return _showheader; } set { _showheader = value; } }

        private bool _showheader = false;


        /// <summary>
        /// Property gets or sets flag show close
        /// </summary>
        public bool ShowClose { get { return _showclose; } set { _showclose = value; } }

        private bool _showclose = false;

        /// <summary>
        /// Property gets or sets flag top pages
        /// </summary>
        public bool TopPages { get { return _toppages; } set { _toppages = value; } }

        private bool _toppages = false;

        /// <summary>
        /// Property sets or gets search string
        /// </summary>
        public string TXT { get { return _txt; } set { _txt = value; } }

        /// <summary>
        /// Starts as an empty string rather than null, so reading the search text before it is set
        /// yields an empty value.
        /// </summary>
        private string _txt = "";

        /// <summary>
        /// Property sets or gets check language
        /// </summary>
        public string UserLang { get { return _userlang; } set { _userlang = value; } }

        /// <summary>
        /// Defaults to "de" until a caller sets a user language.
        /// </summary>
        private string _userlang = "de";


        /// <summary>
        /// Property gets or sets minimal search for searchstrings
        /// </summary>
        public int MinChar { get { return _minchar; } set { _minchar = value; } }

        /// <summary>
        /// Both minimum lengths default to 3 and are stored separately, so changing this value
        /// leaves SearchMinChar unchanged. No range check is made on either, so zero or negative
        /// values are kept as given.
        /// </summary>
        private int _minchar = 3;

        /// <summary>
        /// Property gets or sets minimal search for searchstrings
        /// </summary>
        public int SearchMinChar { get { return _searchminchar; } set { _searchminchar = value; } }

        private int _searchminchar = 3;

        /// <summary>
        /// Property gets or sets count search results per page
        /// </summary>
        public int PerPage { get { return _perpage; } set { _perpage = value; } }

        /// <summary>
        /// Defaults to 5 results per page. The setter accepts any integer, including zero or
        /// negative values, without validation.
        /// </summary>
        private int _perpage = 5;
        #endregion
    }
}
