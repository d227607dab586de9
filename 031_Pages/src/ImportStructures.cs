/*
 * Describes imported images and their categories as plain property bags that other code fills and
 * reads; no method here acts on the data. ImportImages carries an image's identity, file details,
 * captions, usage counts, size, validity date and two stamps. ImportCategories pairs an ID with a
 * name. Defaults come from field initializers and every setter stores its value unchecked, so a
 * default lasts only until a caller assigns something else, null included.
 */
namespace Pages
{
    /// <summary>
    /// A new image starts editable and marked as original, with AutoRelease and EncryptFileName
    /// off. These four booleans are independent, and nothing here enforces any combination of them.
    /// </summary>
    public class ImportImages
    {
        private bool _editable = true;
        private bool _autorelease = false;
        private bool _isoriginal = true;
        private bool _encryptfilename = false;
        private string _id = string.Empty;
        private string _filename = string.Empty;
        private string _caption = "";
        private string _description = "";
        private string _importmode = string.Empty;
        private string _source = string.Empty;
        private string _extension = string.Empty;
        private string _parent = string.Empty;
        private string _category = string.Empty;
        /// <summary>
        /// Counts and dimensions are plain ints starting at 0 with no check against negatives. A
        /// Width or Height of 0 therefore looks the same whether the size was measured or never
        /// set.
        /// </summary>
        private int _inuse = 0;
        private int _newused = 0;
        private int _width = 0;
        private int _height = 0;
        /// <summary>
        /// An int rather than a bool, so it can hold any count or code; 0 is its default and
        /// nothing limits the range.
        /// </summary>
        private int _haschilds = 0;
        /// <summary>
        /// Kept as text and never parsed in this class, so its format is whatever the caller
        /// stores.
        /// </summary>
        private string _validdate = string.Empty;
        /// <summary>
        /// Both stamps are strings that start as "0" rather than empty. A numeric parse of a fresh
        /// instance's stamp therefore yields zero instead of failing.
        /// </summary>
        private string _importstamp = "0";
        private string _exifstamp = "0";

        public ImportImages()
        {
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

        public bool AutoRelease
        {
            get
            {
                return _autorelease;
            }
            set
            {
                _autorelease = value;
            }
        }

        public bool IsOriginal
        {
            get
            {
                return _isoriginal;
            }
            set
            {
                _isoriginal = value;
            }
        }

        public bool EncryptFileName
        {
            get
            {
                return _encryptfilename;
            }
            set
            {
                _encryptfilename = value;
            }
        }

        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string FileName
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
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

        public string ImportMode
        {
            get
            {
                return _importmode;
            }
            set
            {
                _importmode = value;
            }
        }

        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }

        public string Extension
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        public string Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        public string Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }

        public int InUse
        {
            get
            {
                return _inuse;
            }
            set
            {
                _inuse = value;
            }
        }

        public int NewUsed
        {
            get
            {
                return _newused;
            }
            set
            {
                _newused = value;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public int HasChilds
        {
            get
            {
                return _haschilds;
            }
            set
            {
                _haschilds = value;
            }
        }

        public string ValidDate
        {
            get
            {
                return _validdate;
            }
            set
            {
                _validdate = value;
            }
        }

        public string ImportStamp
        {
            get
            {
                return _importstamp;
            }
            set
            {
                _importstamp = value;
            }
        }

        public string ExifStamp
        {
            get
            {
                return _exifstamp;
            }
            set
            {
                _exifstamp = value;
            }
        }
    }

    /// <summary>
    /// The properties appear before the fields they wrap. C# allows this order and it changes
    /// nothing at run time. Both values start as empty strings and accept any assignment.
    /// </summary>
    public class ImportCategories
    {
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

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

        private string _id = string.Empty;
        private string _name = string.Empty;

        public ImportCategories()
        {
        }
    }
}
