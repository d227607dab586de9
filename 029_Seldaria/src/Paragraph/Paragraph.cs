/*
 * Holds one paragraph's settings as plain get/set properties over private fields, with no logic
 * beyond storing values and a shallow Clone. Setters do no checking, so empty, null or
 * out-of-range values are stored and returned as given. Most fields are strings that default to
 * empty. Several flags are held as the string "0" while others are real bools, so callers must use
 * the type each property declares. Every field is a string, bool or int, which is why Clone yields
 * an independent copy.
 */
using System;
using System.Windows.Forms;
using Utilities;

namespace Paragraph
{
    public class Paragraph
    {
        #region Declarations
        /// <summary>
        /// ID and OrgID are separate fields and nothing here keeps them in step, so changing one
        /// leaves the other as it was.
        /// </summary>
        private string _id = String.Empty;
        private string _orgid = String.Empty;
        private string _caption = String.Empty;
        private string _sort = String.Empty;
        private string _state = String.Empty;
        private string _parent = String.Empty;
        private string _modulid = String.Empty;
        /// <summary>
        /// ImageDeco starts as "none" rather than empty, so code that tests for an empty value will
        /// not see a default instance as unset.
        /// </summary>
        private string _imagedeco = "none";
        private bool _justrender = false;
        /// <summary>
        /// PreSpace and PreSpaceVal are stored independently; PreSpaceVal keeps its value even
        /// while PreSpace is false.
        /// </summary>
        private bool _prespace = false;
        private int _prespaceval = 0;
        /// <summary>
        /// PreviewSplit and ContainsSplit are two unrelated bools here; no check ties one to the
        /// other.
        /// </summary>
        private bool _previewsplit = false;
        private bool _containssplit = false;
        private bool _isserver = false;
        /// <summary>
        /// Teaser is an int defaulting to 0, whereas TeaserParagraph, TeaserPlugin and
        /// TeaserPluginPath are strings; the class does not link these values to one another.
        /// </summary>
        private int _teaser = 0;
        private bool _textsplitting = false;
        private string _plugpath = String.Empty;
        private string _plugid = String.Empty;
        /// <summary>
        /// TimeControl and the three time fields are kept as strings and are never parsed here, so
        /// whatever format a caller stores comes back unchanged.
        /// </summary>
        private string _timecontrol = String.Empty;
        private string _creationtime = String.Empty;
        private string _lastupdate = String.Empty;
        private string _deletetime = String.Empty;
        private string _contentmode = String.Empty;
        private string _htmltitle = String.Empty;
        /// <summary>
        /// HtmlTitleVisible defaults to true, so a new instance reports the title as visible even
        /// while HtmlTitle is still empty.
        /// </summary>
        private bool _htmltitlevisible = true;
        private string _datatrash = String.Empty;
        /// <summary>
        /// These four flags are strings defaulting to "0". Comparing them with bools or ints
        /// requires converting first, and any other string is accepted unchanged.
        /// </summary>
        private string _highlight = "0";
        private string _underline = "0";
        private string _border = "0";
        private string _nobg = "0";
        private string _teaserparagraph = String.Empty;
        private string _teaserplugin = String.Empty;
        private string _teaserpluginpath = String.Empty;
        /// <summary>
        /// ParaImage and OrgParaImage are held apart in the same way as ID and OrgID; setting one
        /// does not update the other.
        /// </summary>
        private string _paraimage = string.Empty;
        private string _orgparaimage = string.Empty;
        /// <summary>
        /// ExtActive shares its name with a property of ExtParagraph, but the two classes hold
        /// separate fields and nothing shown copies one to the other.
        /// </summary>
        private bool _extactive = false;
        #endregion Declarations

        #region Constructors
        public Paragraph()
        {

        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Like every property here, the setter assigns the value as given, so assigning null
        /// replaces the empty-string default with null.
        /// </summary>
        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string OrgID
        {
            get
            {
                return this._orgid;
            }
            set
            {
                this._orgid = value;
            }
        }

        public string Caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                this._caption = value;
            }
        }

        public string Sort
        {
            get
            {
                return this._sort;
            }
            set
            {
                this._sort = value;
            }
        }

        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }

        public string Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }

        public bool JustRender
        {
            get
            {
                return this._justrender;
            }
            set
            {
                this._justrender = value;
            }
        }

        public bool PreSpace
        {
            get
            {
                return this._prespace;
            }
            set
            {
                this._prespace = value;
            }
        }

        /// <summary>
        /// Accepts any int, including negative values; nothing here bounds it.
        /// </summary>
        public int PreSpaceVal
        {
            get
            {
                return this._prespaceval;
            }
            set
            {
                this._prespaceval = value;
            }
        }

        public bool PreviewSplit
        {
            get
            {
                return this._previewsplit;
            }
            set
            {
                this._previewsplit = value;
            }
        }

        public string ModulID
        {
            get
            {
                return this._modulid;
            }
            set
            {
                this._modulid = value;
            }
        }

        public string ImageDeco
        {
            get
            {
                return this._imagedeco;
            }
            set
            {
                this._imagedeco = value;
            }
        }

        public string PlugPath
        {
            get
            {
                return this._plugpath;
            }
            set
            {
                this._plugpath = value;
            }
        }

        public string PlugId
        {
            get
            {
                return this._plugid;
            }
            set
            {
                this._plugid = value;
            }
        }

        public string TimeControl
        {
            get
            {
                return this._timecontrol;
            }
            set
            {
                this._timecontrol = value;
            }
        }

        public string CreationTime
        {
            get
            {
                return this._creationtime;
            }
            set
            {
                this._creationtime = value;
            }
        }

        public string LastUpdate
        {
            get
            {
                return this._lastupdate;
            }
            set
            {
                this._lastupdate = value;
            }
        }

        public string DeleteTime
        {
            get
            {
                return this._deletetime;
            }
            set
            {
                this._deletetime = value;
            }
        }
        /// <summary>
        /// Stored as free text; the class does not restrict it to any set of values.
        /// </summary>
        public string ContentMode
        {
            get
            {
                return this._contentmode;
            }
            set
            {
                this._contentmode = value;
            }
        }

        public string HtmlTitle
        {
            get
            {
                return this._htmltitle;
            }
            set
            {
                this._htmltitle = value;
            }
        }

        public bool HtmlTitleVisible
        {
            get
            {
                return this._htmltitlevisible;
            }
            set
            {
                this._htmltitlevisible = value;
            }
        }

        public bool ContainsSplit
        {
            get
            {
                return this._containssplit;
            }
            set
            {
                this._containssplit = value;
            }
        }

        public string DataTrash
        {
            get
            {
                return this._datatrash;
            }
            set
            {
                this._datatrash = value;
            }
        }
        /// <summary>
        /// The raw string is returned, so "0", "" and null are all distinct results for a caller
        /// that checks this flag.
        /// </summary>
        public string HighLight
        {
            get
            {
                return this._highlight;
            }
            set
            {
                this._highlight = value;
            }
        }

        public string UnderLine
        {
            get
            {
                return this._underline;
            }
            set
            {
                this._underline = value;
            }
        }

        public string Border
        {
            get
            {
                return this._border;
            }
            set
            {
                this._border = value;
            }
        }

        public string NoBg
        {
            get
            {
                return this._nobg;
            }
            set
            {
                this._nobg = value;
            }
        }

        /// <summary>
        /// A plain flag that defaults to false; setting it changes no other field.
        /// </summary>
        public bool IsServer
        {
            get
            {
                return this._isserver;
            }
            set
            {
                this._isserver = value;
            }
        }

        public int Teaser
        {
            get
            {
                return this._teaser;
            }
            set
            {
                this._teaser = value;
            }
        }

        public bool TextSplitting
        {
            get
            {
                return this._textsplitting;
            }
            set
            {
                this._textsplitting = value;
            }
        }

        public string TeaserParagraph
        {
            get
            {
                return this._teaserparagraph;
            }
            set
            {
                this._teaserparagraph = value;
            }
        }

        public string TeaserPlugin
        {
            get
            {
                return this._teaserplugin;
            }
            set
            {
                this._teaserplugin = value;
            }
        }

        public string TeaserPluginPath
        {
            get
            {
                return this._teaserpluginpath;
            }
            set
            {
                this._teaserpluginpath = value;
            }
        }
        public string ParaImage
        {
            get
            {
                return this._paraimage;
            }
            set
            {
                this._paraimage = value;
            }
        }
        public string OrgParaImage
        {
            get
            {
                return this._orgparaimage;
            }
            set
            {
                this._orgparaimage = value;
            }
        }
        public bool ExtActive
        {
            get
            {
                return this._extactive;
            }
            set
            {
                this._extactive = value;
            }
        }
        #endregion Public Properties

        #region Public methods


        /// <summary>
        /// MemberwiseClone copies each field, and none refers to a mutable object, so later changes
        /// to the copy never reach the original.
        /// </summary>
        public Paragraph Clone()
        {
            return (Paragraph)this.MemberwiseClone();
        }

        #endregion Public methods
    }
}
