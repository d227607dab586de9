/*
 * Holds the settings for one symbol: an icon name, size, rotation, on/off flags, color, link, top
 * and left margins and a free text string. Each value starts from a field default and is read or
 * written through plain properties with no checks.
 */
using System;

namespace IconSelector
{
    public class SymbolsData
    {
        private String _icon = "fa-search";
        public String Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Size starts at 3. The setter accepts any int, including zero or negative values.
        /// </summary>
        private int _size = 3;
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Rotate starts at 0 and is stored as given, with no range check.
        /// </summary>
        private int _rotate = 0;
        public int Rotate
        {
            get { return _rotate; }
            set { _rotate = value; }
        }


        private Boolean _center = false;
        public Boolean Center
        {
            get { return _center; }
            set { _center = value; }
        }

        private Boolean _spin = false;
        public Boolean Spin
        {
            get { return _spin; }
            set { _spin = value; }
        }

        private Boolean _fixedwidth = false;
        public Boolean FixedWidth
        {
            get { return _fixedwidth; }
            set { _fixedwidth = value; }
        }

        /// <summary>
        /// ColorActive is its own flag. Color keeps its value whether or not this flag is set.
        /// </summary>
        private Boolean _coloractive = false;
        public Boolean ColorActive
        {
            get { return _coloractive; }
            set { _coloractive = value; }
        }

        /// <summary>
        /// The default is in hex form, but the setter does not check the string's format.
        /// </summary>
        private String _color = "#000000";
        public String Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Link and ModulData start as empty strings rather than null, though their setters accept
        /// null.
        /// </summary>
        private String _link = "";
        public String Link
        {
            get { return _link; }
            set { _link = value; }
        }

        // positionierung:
        private int _margintop = 0;        
        public int MarginTop
        {
            get { return _margintop; }
            set { _margintop = value; }
        }
        private int _marginleft = 0;
        public int MarginLeft
        {
            get { return _marginleft; }
            set { _marginleft = value; }
        }

        private String _moduldata = "";
        public String ModulData
        {
            get { return _moduldata; }
            set { _moduldata = value; }
        }



        /// <summary>
        /// All starting values come from the field initializers.
        /// </summary>
        public SymbolsData() : base()
        {

        }
    }

}
