using System.Collections;
using Utils = Imaging.SDK.Utils;

namespace DataObjects
{
    // The style parts that the data objects are built from. Each is saved with its owner
    // (PHP-serialized) and read back through FillData or HashtableToObject; Clone gives a copy
    // that shares nothing that can be changed.

    /// <summary>
    /// A colour as an HTML string, and whether it may be transparent.
    /// </summary>
    public class ColorData
    {
        private string _color = "#000000";
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        private bool _allowtransparent = false;
        public bool AllowTransparent
        {
            get { return _allowtransparent; }
            set { _allowtransparent = value; }
        }

        public ColorData Clone()
        {
            return (ColorData)MemberwiseClone();
        }
    }

    /// <summary>
    /// A size (font size or line height) with its CSS unit.
    /// </summary>
    public class FontSizeData
    {
        private int _size = 0;
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        private string _unit = "px";
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public FontSizeData Clone()
        {
            return (FontSizeData)MemberwiseClone();
        }
    }

    /// <summary>
    /// A text shadow: offset, blur and colour.
    /// </summary>
    public class TextShadowData
    {
        private int _x = 0;
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y = 0;
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        private int _blur = 0;
        public int Blur
        {
            get { return _blur; }
            set { _blur = value; }
        }

        private ColorData _shadowcolor = new ColorData();
        public ColorData ShadowColor
        {
            get { return _shadowcolor; }
            set { _shadowcolor = value; }
        }

        public TextShadowData Clone()
        {
            TextShadowData temp = (TextShadowData)MemberwiseClone();
            temp.ShadowColor = ShadowColor.Clone();
            return temp;
        }
    }

    /// <summary>
    /// A box shadow: offset, blur, spread, inside or outside, and colour.
    /// </summary>
    public class ShadowData
    {
        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        private int _x = 0;
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y = 0;
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        private int _blur = 0;
        public int Blur
        {
            get { return _blur; }
            set { _blur = value; }
        }

        private int _spread = 0;
        public int Spread
        {
            get { return _spread; }
            set { _spread = value; }
        }

        private bool _inset = false;
        public bool Inset
        {
            get { return _inset; }
            set { _inset = value; }
        }

        private ColorData _color = new ColorData();
        public ColorData Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public ShadowData Clone()
        {
            ShadowData temp = (ShadowData)MemberwiseClone();
            temp.Color = Color.Clone();
            return temp;
        }

        /// <summary>
        /// Returns a new ShadowData from the table: the flat settings, then the colour from its
        /// sub-table.
        /// </summary>
        public ShadowData FillData(Hashtable ht)
        {
            ShadowData basedata = (ShadowData)Utils.HashtableToObject(ht, new ShadowData());
            basedata.Color = (ColorData)Utils.HashtableToObject(ht["Color"] as Hashtable, basedata.Color);
            return basedata;
        }
    }

    /// <summary>
    /// A box border: one BorderItemData (style, size, colour) per side.
    /// </summary>
    public class BorderData
    {
        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        private BorderItemData _top = new BorderItemData();
        public BorderItemData Top
        {
            get { return _top; }
            set { _top = value; }
        }

        private BorderItemData _right = new BorderItemData();
        public BorderItemData Right
        {
            get { return _right; }
            set { _right = value; }
        }

        private BorderItemData _bottom = new BorderItemData();
        public BorderItemData Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        private BorderItemData _left = new BorderItemData();
        public BorderItemData Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public BorderData Clone()
        {
            BorderData temp = (BorderData)MemberwiseClone();
            temp.Top = Top.Clone();
            temp.Right = Right.Clone();
            temp.Bottom = Bottom.Clone();
            temp.Left = Left.Clone();
            return temp;
        }

        /// <summary>
        /// Returns a new BorderData from the table: the flat settings, then each side from its
        /// sub-table (a missing side keeps its default).
        /// </summary>
        public BorderData FillData(Hashtable ht)
        {
            BorderData basedata = (BorderData)Utils.HashtableToObject(ht, new BorderData());
            if (ht["Top"] is Hashtable) basedata.Top = basedata.Top.FillData((Hashtable)ht["Top"]);
            if (ht["Right"] is Hashtable) basedata.Right = basedata.Right.FillData((Hashtable)ht["Right"]);
            if (ht["Bottom"] is Hashtable) basedata.Bottom = basedata.Bottom.FillData((Hashtable)ht["Bottom"]);
            if (ht["Left"] is Hashtable) basedata.Left = basedata.Left.FillData((Hashtable)ht["Left"]);
            return basedata;
        }
    }

    /// <summary>
    /// Padding or margin: the four sides in pixels, and how they are set ("all": one value for
    /// every side, "single": each side on its own).
    /// </summary>
    public class PaddingData
    {
        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        private string _type = "all";
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _top = 0;
        public int top
        {
            get { return _top; }
            set { _top = value; }
        }

        private int _right = 0;
        public int right
        {
            get { return _right; }
            set { _right = value; }
        }

        private int _bottom = 0;
        public int bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        private int _left = 0;
        public int left
        {
            get { return _left; }
            set { _left = value; }
        }

        public PaddingData Clone()
        {
            return (PaddingData)MemberwiseClone();
        }

        /// <summary>
        /// Returns a new PaddingData from the table; this instance is not changed.
        /// </summary>
        public PaddingData FillData(Hashtable ht)
        {
            return (PaddingData)Utils.HashtableToObject(ht, new PaddingData());
        }
    }

    /// <summary>
    /// An image file, relative to the project's image folder.
    /// </summary>
    public class ImageObject
    {
        private string _file = "";
        public string File
        {
            get { return _file; }
            set { _file = value; }
        }

        public ImageObject Clone()
        {
            return (ImageObject)MemberwiseClone();
        }
    }

    /// <summary>
    /// The data of a column item control (the paste buffer's payload). Its settings are not part
    /// of this library.
    /// </summary>
    public class ColumnItem
    {
    }

    /// <summary>
    /// The command that goes with a buffered object. Its settings are not part of this library.
    /// </summary>
    public class CommandData
    {
    }
}
