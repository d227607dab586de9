/*
 * Holds a paragraph's extension settings as plain properties with defaults, and offers a shallow
 * copy, a comparison and two loaders. Both FillData overloads return a new instance built from a
 * default one and never change the instance they are called on. The file overload reads a
 * Hashtable through Utils.ReadFile and hands it to the Hashtable overload. IsEqual compares two
 * instances by their PHPserializer output, not field by field.
 */
using SentraComponents;
using Utils = Imaging.SDK.Utils;

namespace Paragraph
{
	public class ExtParagraph
	{
        #region DECLARATIONS
        /// <summary>
        /// The defaults below are what a new instance holds, and so they are also what the failure
        /// path of FillData(string) returns.
        /// </summary>
        private bool _h2iconon = false;
        private int _h2iconwidth = 0;
        private int _h2iconmode = 0;
        private bool _extactive = false;
        private bool _moveh2 = false;
        private string _h2icon = "fa-search";
        private string _h2iconclass = "EmailLink";
        private string _h2iconimg = "";
        private string _H2IconCode = "";
        private string _box = "none";
        private bool _boxclose = true;
        private bool _boxlarge = false;
        /// <summary>
        /// Visible and AdvVisible are ints, not bools, so any integer can be stored; the class puts
        /// no range on them.
        /// </summary>
        private int _visible = 0;
        private int _advvisible = 0;        
        private string _actioncode = "";
        #endregion DECLARATIONS

        #region CONSTRUCTORS
        public ExtParagraph() 
        {
        }
        #endregion CONSTRUCTORS

        #region PROPERTIES
        public string H2Icon
        {
            get { return this._h2icon; }
            set { this._h2icon = value; }
        }

        public string H2IconClass
        {
            get { return this._h2iconclass; }
            set { this._h2iconclass = value; }
        }

        public string H2IconImg
        {
            get { return this._h2iconimg; }
            set { this._h2iconimg = value; }
        }

        public bool H2IconOn
        {
            get { return this._h2iconon; }
            set { this._h2iconon = value; }
        }

        public int H2IconWidth
        {
            get { return this._h2iconwidth; }
            set { this._h2iconwidth = value; }
        }

        public int H2IconMode
        {
            get { return this._h2iconmode; }
            set { this._h2iconmode = value; }
        }
        public bool ExtActive
        {
            get { return this._extactive; }
            set { this._extactive = value; }
        }
        public bool MoveH2
        {
            get { return this._moveh2; }
            set { this._moveh2 = value; }
        }
        public string H2IconCode
        {
            get { return this._H2IconCode; }
            set { this._H2IconCode = value; }
        }
        public string Box
        {
            get { return this._box; }
            set { this._box = value; }
        }
        public bool BoxClose
        {
            get { return this._boxclose; }
            set { this._boxclose = value; }
        }
        public bool BoxLarge
        {
            get { return this._boxlarge; }
            set { this._boxlarge = value; }
        }
        public int Visible
        {
            get { return this._visible; }
            set { this._visible = value; }
        }
        public int AdvVisible
        {
            get { return this._advvisible; }
            set { this._advvisible = value; }
        }
        public string ActionCode
        {
            get { return this._actioncode; }
            set { this._actioncode = value; }
        }
        #endregion PROPERTIES

        #region PUBLIC METHODS

        /// <summary>
        /// Every field is a bool, int or string, and strings are immutable, so the memberwise copy
        /// shares no mutable state with the original.
        /// </summary>
        public ExtParagraph Clone()
        {
            return (ExtParagraph)this.MemberwiseClone();
        }

        /// <summary>
        /// Props must be an ExtParagraph, or the cast throws InvalidCastException. Two instances
        /// count as equal when their serialized strings match, so equality covers whatever the
        /// serializer writes.
        /// </summary>
        public bool IsEqual(object Props)
        {
            PHPserializer ser = new PHPserializer();
            ExtParagraph conv = (ExtParagraph)Props;
            return (ser.Serialize(this) == ser.Serialize(conv));
        }

        /// <summary>
        /// Any exception from reading or converting is swallowed and a default instance is
        /// returned. A caller therefore cannot tell a missing or unreadable file from one that
        /// holds only defaults.
        /// </summary>
        public ExtParagraph FillData(string File)
        {
            System.Collections.Hashtable data = new System.Collections.Hashtable();
            try
            {
                // The empty table created above is replaced here; it only serves as the value
                // before the read succeeds.
                data = Utils.ReadFile(File);
                return FillData(data);
            }
            catch
            {
                return new ExtParagraph();
            }
        }

        public ExtParagraph FillData(System.Collections.Hashtable ht)
        {
            // A fresh instance is the target handed to HashtableToObject, so the instance FillData
            // is called on stays unchanged.
            ExtParagraph res = new ExtParagraph();
            res = (ExtParagraph)Utils.HashtableToObject(ht, res);
            return res;
        }


        #endregion
    }
}
