/*
 * Holds one font setting as plain mutable properties backed by fields, with no validation or logic
 * of its own. Each optional override (class, font size, color, CSS) is a boolean flag next to a
 * value, and the getters return the value whatever the flag says, so code reading a value must
 * check its flag itself. A new entry starts inactive, with every override off, a size of 12 and a
 * color string in "#rrggbb" hex form.
 */
namespace Seldaria
{
    public class FontEntry
    {
        string _classname = string.Empty;
        int _classindex = 0;
        string _folder = string.Empty;
        string _fontname = string.Empty;
        bool _fontmode = false;
        bool _active = false;

        /// <summary>
        /// Turning a flag off does not clear the value paired with it, so turning the flag back on
        /// brings the earlier value back.
        /// </summary>
        bool _ownclass = false;
        string _class = string.Empty;

        bool _ownfontsize = false;
        /// <summary>
        /// The setter does no range check, so zero or negative sizes are stored as given.
        /// </summary>
        int _fontsize = 12;

        bool _owncolor = false;
        /// <summary>
        /// The color is stored as text and never parsed, so any string is accepted.
        /// </summary>
        string _color = "#ff0000";

        bool _owncss = false;
        string _css = string.Empty;

        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }
        public int ClassIndex
        {
            get { return _classindex; }
            set { _classindex = value; }
        }

        public string Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }

        public string FontName
        {
            get { return _fontname; }
            set { _fontname = value; }
        }
        public bool FontMode
        {
            get { return _fontmode; }
            set { _fontmode = value; }
        }

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        public bool OwnClass
        {
            get { return _ownclass; }
            set { _ownclass = value; }
        }
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        public bool OwnFontSize
        {
            get { return _ownfontsize; }
            set { _ownfontsize = value; }
        }
        public int FontSize
        {
            get { return _fontsize; }
            set { _fontsize = value; }
        }

        public bool OwnColor
        {
            get { return _owncolor; }
            set { _owncolor = value; }
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public bool OwnCss
        {
            get { return _owncss; }
            set { _owncss = value; }
        }
        public string Css
        {
            get { return _css; }
            set { _css = value; }
        }
    }
}
