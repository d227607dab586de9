/*
 * Defines serializable property objects for fonts, backgrounds, borders, corner radii and a
 * you-are-here element. Each object is a set of properties with fixed defaults, some of which are
 * nested sub-objects. Objects are built from hashtables, either read from files through
 * Utils.ReadFile or passed down by a parent. The whole table goes to Utils.HashtableToObject, and
 * then each nested sub-table is handled again; parents such as BodyData and YouAreHereData hand
 * their parts to the children's FillData. Clone copies with MemberwiseClone and then replaces
 * nested reference members with their own clones, and IsEqual compares the
 * Utils.PhpSerializedToString text of two objects.
 */
using System.Collections;
using System;
using System.Drawing;
using System.Windows.Forms;
using VisualTemplateDesigner;
using VisualTemplateDesigner.ImageHandler;
using VisualTemplateDesigner.InternClasses;
using VisualTemplateDesigner.InternClasses.Instances;
using System.IO;
using Utilities;
using Utils = Imaging.SDK.Utils;

namespace VisualTemplateDesigner
{
    namespace ImageHandler
    {
    }

    namespace WidgetClasses
    {
    }

}

#region DataObjects
namespace DataObjects
{
    // **************************************************************************************************
    // ***  DATA OBJECTS : *****************************************************************
    // **************************************************************************************************

    #region Settings
    

    #endregion


    #region Layout
        #region CharacterZeichen
        [Serializable()]
        public class FontData
        {
            /// <summary>
            /// FontData stores colours as hex strings such as "#000000", each with an on/off flag
            /// beside it. ColorActive starts true, while ColorTextDecoActive, ColorInheritActive
            /// and Active start false. The other string properties mostly start at "-" and
            /// LetterSpacing starts at 0.
            /// </summary>
            private int _tindex = 0;
            public int tIndex
            {
                get { return _tindex; }
                set { _tindex = value; }
            }


            private string _colortextdeco = "#000000";
            public string ColorTextDeco
            {
                get { return _colortextdeco; }
                set { _colortextdeco = value; }
            }

            private bool _colortextdecoactive = false;
            public bool ColorTextDecoActive
            {
                get { return _colortextdecoactive; }
                set { _colortextdecoactive = value; }
            }

            private string _textdecostyle = "-";
            public string TextDecoStyle
            {
                get { return _textdecostyle; }
                set { _textdecostyle = value; }
            }

            private string _color = "#000000";
            public string Color
            {
                get { return _color; }
                set { _color = value; }
            }

            /// <summary>
            /// ColorSave is a separate string from Color. Because both are strings, MemberwiseClone
            /// in Clone gives each copy its own value, and assigning one of them never changes the
            /// other.
            /// </summary>
            private string _colorsave = "#000000";
            public string ColorSave
            {
                get { return _colorsave; }
                set { _colorsave = value; }
            }

            private bool _coloractive = true;
            public bool ColorActive
            {
                get { return _coloractive; }
                set { _coloractive = value; }
            }

            private bool _colorinheritactive = false;
            public bool ColorInheritActive
            {
                get { return _colorinheritactive; }
                set { _colorinheritactive = value; }
            }

            private bool _active = false;
            public bool Active
            {
                get { return _active; }
                set { _active = value; }
            }

            private string _fontfamily = "-";
            public string FontFamily
            {
                get { return _fontfamily; }
                set { _fontfamily = value; }
            }

            private string _textdecoration = "-";
            public string TextDecoration
            {
                get { return _textdecoration; }
                set { _textdecoration = value; }
            }

            private string _fontstyle = "-";
            public string FontStyle
            {
                get { return _fontstyle; }
                set { _fontstyle = value; }
            }

            private string _fontvariant = "-";
            public string FontVariant
            {
                get { return _fontvariant; }
                set { _fontvariant = value; }
            }

            private string _texttransform = "-";
            public string TextTransform
            {
                get { return _texttransform; }
                set { _texttransform = value; }
            }

            private string _fontweight = "-";
            public string FontWeight
            {
                get { return _fontweight; }
                set { _fontweight = value; }
            }

            private int _letterspacing = 0;
            public int LetterSpacing
            {
                get { return _letterspacing; }
                set { _letterspacing = value; }
            }


            //  ** SUB DATAS
            private FontSizeData _fontsize = new FontSizeData();
            /// <summary>
            /// FontSize and LineHeight share the FontSizeData type but are two distinct objects.
            /// Clone and FillData both give each of them its own instance, so a change to the line
            /// height never reaches the font size.
            /// </summary>
            public FontSizeData FontSize
            {
                get { return _fontsize; }
                set { _fontsize = value; }
            }

            private FontSizeData _lineheight = new FontSizeData();
            public FontSizeData LineHeight
            {
                get { return _lineheight; }
                set { _lineheight = value; }
            }

            private TextShadowData _textshadow = new TextShadowData();
            public TextShadowData TextShadow
            {
                get { return _textshadow; }
                set { _textshadow = value; }
            }


            /// <summary>
            /// Field initializers run before this body, so _textshadow already holds a new
            /// TextShadowData here. Every FontData made this way, including the base objects
            /// FillData creates, starts with a shadow colour whose AllowTransparent is true.
            /// </summary>
            public FontData ()
            {
                _textshadow.ShadowColor.AllowTransparent = true;
            }


            /// <summary>
            /// Equality is by content: both objects are rendered by Utils.PhpSerializedToString and
            /// the two strings are compared. Two separate instances with identical settings
            /// therefore count as equal. The cast throws InvalidCastException when data is of
            /// another type.
            /// </summary>
            public bool IsEqual (object data)
            {
                FontData compdata = (FontData)data;
                return Utils.PhpSerializedToString(this) == Utils.PhpSerializedToString(compdata);
            }

            /// <summary>
            /// MemberwiseClone copies every string, int and bool, but TextShadow, FontSize and
            /// LineHeight would still point at this object's instances. Each is therefore replaced
            /// by its own Clone, so editing the copy's shadow or sizes leaves the source untouched.
            /// </summary>
            public FontData Clone()
            {
                FontData temp = (FontData)this.MemberwiseClone();
                temp.TextShadow = this.TextShadow.Clone();
                temp.FontSize = this.FontSize.Clone();
                temp.LineHeight = this.LineHeight.Clone();
                return temp;
            }

            /// <summary>
            /// Returns a new FontData built from ht and does not change this instance. The whole
            /// table is applied first. Then the three nested keys are handled again from their own
            /// sub-tables, because each holds a separate object. Keys must be strings and the
            /// nested values must be Hashtables, or the casts throw InvalidCastException. A missing
            /// key leaves the constructor default.
            /// </summary>
            public FontData FillData (Hashtable ht)
            {
                FontData basedata = new FontData();
                basedata = (FontData)Utils.HashtableToObject(ht, basedata);

                foreach (string i in ht.Keys)
                {
                    if (i == "FontSize")
                    {
                        // FontSize and LineHeight each start from a fresh FontSizeData rather than
                        // the member already on basedata, so the whole-table pass has no part in
                        // their result.
                        FontSizeData bs = new FontSizeData();
                        bs = (FontSizeData)Utils.HashtableToObject((Hashtable)ht[i], bs);
                        basedata.FontSize = bs;
                    }
                    if (i == "LineHeight")
                    {
                        FontSizeData bs = new FontSizeData();
                        bs = (FontSizeData)Utils.HashtableToObject((Hashtable)ht[i], bs);
                        basedata.LineHeight = bs;
                    }
                    if (i == "TextShadow")
                    {
                        // The shadow of the new FontData keeps its transparent-capable colour
                        // unless the colour's own sub-table says otherwise.
                        TextShadowData bs = basedata.TextShadow;
                        bs = (TextShadowData)Utils.HashtableToObject((Hashtable)ht[i], bs);
                        // After the shadow's own table is applied, its ShadowColor sub-table is
                        // applied separately onto the existing ShadowColor object. That object is
                        // the one whose AllowTransparent the constructor set.
                        bs.ShadowColor = (ColorData)Utils.HashtableToObject(((Hashtable)ht[i])["ShadowColor"] as Hashtable, bs.ShadowColor);
                        basedata.TextShadow = bs;
                    }
                }

                return basedata;
            }
        }
        #endregion

        #region BackGround
        [Serializable()]
        public class BackgroundProperties
        {
            /// <summary>
            /// Every BackgroundProperties member is a string. Scroll, Repeat, Position and Size
            /// default to "-", while UserPosition and UserSize carry two-part defaults.
            /// </summary>
            private string _scroll = "-";
            public string Scroll
            {
                get { return _scroll; }
                set { _scroll = value; }
            }

            private string _repeat = "-";
            public string Repeat
            {
                get { return _repeat; }
                set { _repeat = value; }
            }

            private string _position = "-";
            public string Position
            {
                get { return _position; }
                set { _position = value; }
            }

            private string _userposition = "0px 0px";
            public string UserPosition
            {
                get { return _userposition; }
                set { _userposition = value; }
            }
            
            private string _size = "-";
            public string Size
            {
                get { return _size; }
                set { _size = value; }
            }

            private string _usersize = "100% 100%";
            public string UserSize
            {
                get { return _usersize; }
                set { _usersize = value; }
            }

            /// <summary>
            /// All members are immutable strings, so MemberwiseClone alone gives a copy that later
            /// edits to the source cannot change.
            /// </summary>
            public BackgroundProperties Clone()
            {
                return (BackgroundProperties)this.MemberwiseClone();
            }
        }

        [Serializable()]
        public class BackgroundDecoData
        {
            /// <summary>
            /// Holds three groups of settings, Grad16, Hatch and GradPro, and each group has a file
            /// name and a code-file name. The Grad16 and Hatch groups also carry colours and an int
            /// mode starting at 0.
            /// </summary>
            private string _gradientcss = "";
            public string GradientCss
            {
                get { return _gradientcss; }
                set { _gradientcss = value; }
            }
            
            private string _grad16file = "";
            public string Grad16File
            {
                get { return _grad16file; }
                set { _grad16file = value; }
            }

            private int _grad16bgmode = 0;
            public int Grad16BgMode
            {
                get { return _grad16bgmode; }
                set { _grad16bgmode = value; }
            }

            private string _grad16endcolor = "#000000";
            public string Grad16EndColor
            {
                get { return _grad16endcolor; }
                set { _grad16endcolor = value; }
            }

            private string _grad16begincolor = "#ffffff";
            public string Grad16BeginColor
            {
                get { return _grad16begincolor; }
                set { _grad16begincolor = value; }
            }
            
            private string _grad16codefile = "";
            public string Grad16CodeFile
            {
                get { return _grad16codefile; }
                set { _grad16codefile = value; }
            }

            private string _hatchfile = "";
            public string HatchFile
            {
                get { return _hatchfile; }
                set { _hatchfile = value; }
            }

            private string _hatchbg = "#ffffff";
            public string HatchBg
            {
                get { return _hatchbg; }
                set { _hatchbg = value; }
            }

            private int _hatchbgmode = 0;
            public int HatchBgMode
            {
                get { return _hatchbgmode; }
                set { _hatchbgmode = value; }
            }

            private string _hatchcodefile = "";
            public string HatchCodeFile
            {
                get { return _hatchcodefile; }
                set { _hatchcodefile = value; }
            }

            private string _gradprofile = "";
            public string GradProFile
            {
                get { return _gradprofile; }
                set { _gradprofile = value; }
            }

            private string _gradprocodefile = "";
            public string GradProCodeFile
            {
                get { return _gradprocodefile; }
                set { _gradprocodefile = value; }
            }

            /// <summary>
            /// Only strings and ints are stored here, so the shallow MemberwiseClone is already a
            /// full copy.
            /// </summary>
            public BackgroundDecoData Clone()
            {
                return (BackgroundDecoData)this.MemberwiseClone();
            }

            /// <summary>
            /// Expects the enclosing table, not the deco table itself: only the value under
            /// "BackDeco" is read, and every other key is ignored. When that key is missing, the
            /// result is a BackgroundDecoData with its defaults. This instance is never changed.
            /// </summary>
            public BackgroundDecoData FillDecoData(Hashtable ht)
            {
                BackgroundDecoData basedata = new BackgroundDecoData();
                foreach (string i in ht.Keys)
                {

                    if (i == "BackDeco")
                    {
                        basedata = (BackgroundDecoData)Utils.HashtableToObject((Hashtable)ht[i], basedata);
                    }
                }

                return basedata;
            }
        }

        [Serializable()]
        public class BackgroundData
        {
            /// <summary>
            /// BackColor, BackDeco, BackGroundImage and ImageProperties are nested objects. Clone
            /// and FillData(Hashtable) handle each of them separately from the plain string, int
            /// and bool fields.
            /// </summary>
            private ColorData _backcolor = new ColorData();
            public ColorData BackColor
            {
                get { return _backcolor; }
                set { _backcolor = value; }
            }

            private string _clip = "-";
            public string Clip
            {
                get { return _clip; }
                set { _clip = value; }
            }

            private string _hash = "";
            public string Hash
            {
                get { return _hash; }
                set { _hash = value; }
            }

            private string _origin = "-";
            public string Origin
            {
                get { return _origin; }
                set { _origin = value; }
            }

            private BackgroundDecoData _backdeco = new BackgroundDecoData();
            public BackgroundDecoData BackDeco
            {
                get { return _backdeco; }
                set { _backdeco = value; }
            }

            /// <summary>
            /// The field _gradpromode is exposed under the name BackProMode and defaults to
            /// "percent". GradProPx beside it defaults to 200.
            /// </summary>
            private string _gradpromode = "percent";
            public string BackProMode
            {
                get { return _gradpromode; }
                set { _gradpromode = value; }
            }

            private int _gradpropx = 200;
            public int GradProPx
            {
                get { return _gradpropx; }
                set { _gradpropx = value; }
            }

            private string _backgroundmode = "Color";
            public string BackGroundMode
            {
                get { return _backgroundmode; }
                set { _backgroundmode = value; }
            }

            private ImageObject _backgroundimage = new ImageObject();
            public ImageObject BackGroundImage
            {
                get { return _backgroundimage; }
                set { _backgroundimage = value; }
            }

            private bool _active = false;
            public bool Active
            {
                get { return _active; }
                set { _active = value; }
            }

            private BackgroundProperties _imageproperties = new BackgroundProperties();
            public BackgroundProperties ImageProperties
            {
                get { return _imageproperties; }
                set { _imageproperties = value; }
            }

            /// <summary>
            /// BackColor and BackDeco are cloned without a check, so they must not be null.
            /// BackGroundImage and ImageProperties are tested first. Because temp is still a
            /// shallow copy at that point, the tests see the source's own references, and a null
            /// member stays null in the copy.
            /// </summary>
            public BackgroundData Clone()
            {
                BackgroundData temp = (BackgroundData)this.MemberwiseClone();
                temp.BackColor = this.BackColor.Clone();
                temp.BackDeco = this.BackDeco.Clone();
                if (temp.BackGroundImage != null) temp.BackGroundImage = this.BackGroundImage.Clone();
                if (temp.ImageProperties != null) temp.ImageProperties = this.ImageProperties.Clone();
                
                return temp;
            }


            /// <summary>
            /// The path is a plain concatenation of Settings.MyProjectWorkPath and file, so file is
            /// relative to the work path and any separator must already be present in one of them.
            /// The table read is then passed to the Hashtable overload.
            /// </summary>
            public BackgroundData FillData(string file)
            {
                ColorData cd = new ColorData();

                Hashtable ht = Utils.ReadFile(Settings.MyProjectWorkPath + file);
                
                return FillData(ht);
            }

            /// <summary>
            /// Returns a new BackgroundData built in two passes: the whole table first, then the
            /// four nested keys. Unlike FontData.FillData, each nested member already on backdata
            /// is the target handed to Utils.HashtableToObject; no fresh instance is used.
            /// Non-string keys or non-Hashtable nested values make the casts throw.
            /// </summary>
            public BackgroundData FillData(Hashtable ht)
            {
                BackgroundData backdata = new BackgroundData();
                backdata = (BackgroundData)Utils.HashtableToObject(ht, backdata);
                
                foreach (string i in ht.Keys)
                {
                    if (i == "BackColor")
                    {
                        backdata.BackColor = (ColorData)Utils.HashtableToObject((Hashtable)ht[i], backdata.BackColor);
                    }
                    if (i == "BackDeco")
                    {
                        backdata.BackDeco = (BackgroundDecoData)Utils.HashtableToObject((Hashtable)ht[i], backdata.BackDeco);
                    }
                    if (i == "BackGroundImage")
                    {
                        backdata.BackGroundImage = (ImageObject)Utils.HashtableToObject((Hashtable)ht[i], backdata.BackGroundImage);
                    }
                    if (i == "ImageProperties")
                    {
                        backdata.ImageProperties = (BackgroundProperties)Utils.HashtableToObject((Hashtable)ht[i], backdata.ImageProperties);
                    }
                }

                return backdata;
            }

        }
        #endregion

        #region You are here
        /// <summary>
        /// Pairs a text colour with a link colour as two ColorData objects. The constructor sets
        /// them to "#000000" and "#00ff00". Field initializers run before the constructor body, so
        /// both objects exist even though their fields are declared below it.
        /// </summary>
        public class YouAreHere
        {
            public YouAreHere()
            {
                LinkColor.Color = "#00ff00";
                Color.Color = "#000000";
            }

            private ColorData _color = new ColorData();
            public ColorData Color
            {
                get { return _color; }
                set { _color = value; }
            }

            private ColorData _linkcolor = new ColorData();
            public ColorData LinkColor
            {
                get { return _linkcolor; }
                set { _linkcolor = value; }
            }

            /// <summary>
            /// Compares the two serialized strings, so content decides equality, not identity. The
            /// cast throws if data is not a YouAreHere.
            /// </summary>
            public bool IsEqual(object data)
            {
                YouAreHere dat = (YouAreHere)data;
                return Utils.PhpSerializedToString(this) == Utils.PhpSerializedToString(dat);
            }

            /// <summary>
            /// Right after MemberwiseClone, temp's colours still point at this instance's objects.
            /// Cloning them through temp gives the same result as cloning through this, and
            /// afterwards neither colour is shared.
            /// </summary>
            public YouAreHere Clone()
            {
                YouAreHere temp = (YouAreHere)this.MemberwiseClone();
                temp.LinkColor = temp.LinkColor.Clone();
                temp.Color = temp.Color.Clone();
                return temp;
            }

            /// <summary>
            /// Reads Settings.MyProjectWorkPath + File, and the two keys are treated differently.
            /// Color is replaced by a clone of the ColorData read from its sub-table. LinkColor
            /// keeps the constructor's object and takes only the read Color string, so its other
            /// members stay at their defaults. Example: a file holding only LinkColor "#0000ff"
            /// yields Color "#000000" and LinkColor "#0000ff".
            /// </summary>
            public YouAreHere FillData(string File)
            {
                Hashtable ht = new Hashtable();
                YouAreHere basedata = new YouAreHere();

                ht = Utils.ReadFile(Settings.MyProjectWorkPath + File);

                foreach (string i in ht.Keys)
                {
                    if (i == "Color")
                    {
                        ColorData col = new ColorData();
                        col = (ColorData)Utils.HashtableToObject((Hashtable)ht[i], col);
                        basedata.Color = col.Clone();
                    }
                    if (i == "LinkColor")
                    {
                        ColorData col = new ColorData();
                        col = (ColorData)Utils.HashtableToObject((Hashtable)ht[i], col);
                        basedata.LinkColor.Color = col.Color;
                    }
                }

                return basedata;
            }
        }
        #endregion

        #endregion



    #region Body

    /// <summary>
    /// BodyData combines one BackgroundData and one FontData. Clone and FillData hand each part to
    /// that part's own method, so the body adds no rules of its own.
    /// </summary>
    [Serializable()]
    public class BodyData
        {
            private BackgroundData _background = new BackgroundData();
            public BackgroundData Background
            {
                get { return _background; }
                set { _background = value; }
            }

            private FontData _font = new FontData();
            public FontData Font
            {
                get { return _font; }
                set { _font = value; }
            }
            /// <summary>
            /// Serializes both objects, background and font included, and compares the text. The
            /// cast throws when data is not a BodyData.
            /// </summary>
            public bool IsEqual(object data)
            {
                BodyData compdata = (BodyData)data;
                return Utils.PhpSerializedToString(this) == Utils.PhpSerializedToString(compdata);
            }

            /// <summary>
            /// Both parts are replaced with their own clones, so the copy shares neither the
            /// background nor the font with the source.
            /// </summary>
            public BodyData Clone()
            {
                BodyData temp = (BodyData)this.MemberwiseClone();
                temp.Background = this.Background.Clone();
                temp.Font = this.Font.Clone();
                return temp;
            }

            /// <summary>
            /// Reads Settings.MyProjectWorkPath + File and uses only "Background" and "Font". Each
            /// is built by its own FillData(Hashtable) and then cloned before it is assigned. A
            /// missing key keeps the default part; for example, a file with only Font gives a
            /// default BackgroundData.
            /// </summary>
            public BodyData FillData(string File)
            {
                Hashtable ht = new Hashtable();
                BodyData basedata = new BodyData();

                ht = Utils.ReadFile(Settings.MyProjectWorkPath + File);

                foreach (string i in ht.Keys)
                {
                    if (i == "Background")
                    {
                        BackgroundData bg = new BackgroundData();
                        bg = bg.FillData((Hashtable)ht[i]);
                        basedata.Background = bg.Clone();
                    }
                    if (i == "Font")
                    {
                        FontData bg = new FontData();
                        bg = bg.FillData((Hashtable)ht[i]);
                        basedata.Font = bg.Clone();
                    }


                }

                return basedata;
            }
        }
        #endregion


    #region YouAreHere

    /// <summary>
    /// Chr defaults to "?", IsBold to false and Padding to 5. YouAreHereData's constructor changes
    /// Chr to "|" on its own spacer.
    /// </summary>
    [Serializable()]
    public class SpacerCharacter
    {

        private string _chr = "?";
        public string Chr
        {
            get { return _chr; }
            set { _chr = value; }
        }

        private bool _isbold = false;
        public bool IsBold
        {
            get { return _isbold; }
            set { _isbold = value; }
        }

        private int _padding = 5;
        public int Padding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        /// <summary>
        /// A string, a bool and an int are all this holds, so MemberwiseClone is a complete copy.
        /// </summary>
        public SpacerCharacter Clone()
        {
            return (SpacerCharacter)this.MemberwiseClone();
        }
    }



    [Serializable()]
    public class ExtFontData
    {

        private string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private bool _isgoogle = false;
        public bool IsGoogle
        {
            get { return _isgoogle; }
            set { _isgoogle = value; }
        }


        private int _inuse = 0;
        public int InUse
        {
            get { return _inuse; }
            set { _inuse = value; }
        }



    }

    /// <summary>
    /// Groups the style of a you-are-here element. It has four FontData roles (caption, link, link
    /// hover, spacer), a normal and a hover background, plus border, radius, shadow, spacer
    /// character, appearance and layout integers.
    /// </summary>
    [Serializable()]
    public class YouAreHereData
    {
        /// <summary>
        /// Runs after the field initializers, so it overrides defaults on members that already
        /// exist. The spacer character becomes "|" instead of "?", and the normal background colour
        /// becomes "#ffffff". HoverBackGround keeps the ColorData default.
        /// </summary>
        public YouAreHereData()
        {
            Caption.FontFamily = "-";
            SpacerChr.Chr = "|";
            BackGround.BackColor.Color = "#ffffff";
        }
       

        private ShadowData _shadow = new ShadowData();
        public ShadowData Shadow
        {
            get { return _shadow; }
            set { _shadow = value; }
        }

        private FontData _caption = new FontData();
        public FontData Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        
        private FontData _link = new FontData();
        public FontData Link
        {
            get { return _link; }
            set { _link = value; }
        }

        private FontData _linkhover = new FontData();
        public FontData LinkHover
        {
            get { return _linkhover; }
            set { _linkhover = value; }
        }

        private FontData _FONT_Spacer = new FontData();
        public FontData FONT_Spacer
        {
            get { return _FONT_Spacer; }
            set { _FONT_Spacer = value; }
        }

        private string _align = "center";
        public string Align
        {
            get { return _align; }
            set { _align = value; }
        }

        private SpacerCharacter _spacerchr = new SpacerCharacter();
        public SpacerCharacter SpacerChr
        {
            get { return _spacerchr; }
            set { _spacerchr = value; }
        }

        private bool _showcaption = true;
        public bool ShowCaption
        {
            get { return _showcaption; }
            set { _showcaption = value; }
        }

        /// <summary>
        /// Layout integers start at Width 100, Height 30, LeftMargin, TopMargin, BottomMargin and
        /// YouareMargin of 10, and Hpadding 0.
        /// </summary>
        private int _hpadding = 0;
        public int Hpadding
        {
            get { return _hpadding; }
            set { _hpadding = value; }
        }

        private int _width = 100;
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private int _height = 30;
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private int _leftmargin = 10;
        public int LeftMargin
        {
            get { return _leftmargin; }
            set { _leftmargin = value; }
        }

        private int _topmargin = 10;
        public int TopMargin
        {
            get { return _topmargin; }
            set { _topmargin = value; }
        }

        private int _bottommargin = 10;
        public int BottomMargin
        {
            get { return _bottommargin; }
            set { _bottommargin = value; }
        }

        private int _youaremargin = 10;
        public int YouareMargin
        {
            get { return _youaremargin; }
            set { _youaremargin = value; }
        }

        
        private string _classid = "0";
        public string ClassID
        {
            get { return _classid; }
            set { _classid = value; }
        }

        private bool _activeaslink = true;
        public bool ActiveAsLink
        {
            get { return _activeaslink; }
            set { _activeaslink = value; }
        }

        private RadiusData _radius = new RadiusData();
        public RadiusData Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        private BorderData _border = new BorderData();
        public BorderData Border
        {
            get { return _border; }
            set { _border = value; }
        }

        private BackgroundData _hoverbackground = new BackgroundData();
        public BackgroundData HoverBackGround
        {
            get { return _hoverbackground; }
            set { _hoverbackground = value; }
        }


        private BackgroundData _background = new BackgroundData();
        public BackgroundData BackGround
        {
            get { return _background; }
            set { _background = value; }
        }
        
        private Appearance _appearance = new Appearance();
        public Appearance Appearance
        {
            get { return _appearance; }
            set { _appearance = value; }
        }

        /// <summary>
        /// Equality is decided by the serialized text of the whole object, nested members included.
        /// A cast to YouAreHereData throws for another type.
        /// </summary>
        public bool IsEqual(object data)
        {
            YouAreHereData compdata = (YouAreHereData)data;
            return Utils.PhpSerializedToString(this) == Utils.PhpSerializedToString(compdata);
        }



        /// <summary>
        /// MemberwiseClone shares all reference members. SpacerChr, Radius, Border, Shadow,
        /// BackGround, HoverBackGround, Caption, Link, LinkHover, FONT_Spacer and Appearance are
        /// then replaced with their own copies.
        /// </summary>
        public YouAreHereData Clone()
        {
            // The order of the following replacements does not matter, because each one reads from
            // this and not from temp.
            YouAreHereData temp = (YouAreHereData)this.MemberwiseClone();
            temp.Caption = this.Caption.Clone();
            temp.Link = this.Link.Clone();
            temp.LinkHover = this.LinkHover.Clone();
            temp.FONT_Spacer = this.FONT_Spacer.Clone();
            temp.HoverBackGround = this.HoverBackGround.Clone();
            temp.SpacerChr = this.SpacerChr.Clone();
            temp.Radius = this.Radius.Clone();
            temp.Border = this.Border.Clone();
            temp.Shadow = this.Shadow.Clone();
            temp.BackGround = this.BackGround.Clone();
            temp.Appearance = this.Appearance.Clone();
            return temp;
        }

        
        /// <summary>
        /// Unlike the other file readers here, File goes to Utils.ReadFile as given, with no
        /// Settings.MyProjectWorkPath prefix, so the caller supplies the complete path. The whole
        /// table is applied first; then each known nested key is rebuilt from its sub-table and a
        /// clone is assigned. Appearance has no branch, so it is whatever the whole-table pass
        /// leaves.
        /// </summary>
        public YouAreHereData FillData(string File)
        {
            Hashtable ht = new Hashtable();
            YouAreHereData basedata = new YouAreHereData();

            ht = Utils.ReadFile(File);
            basedata = (YouAreHereData)Utils.HashtableToObject(ht, basedata);
            foreach (string i in ht.Keys)
            {
                if (i == "Link")
                {
                    FontData bg = new FontData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.Link = bg.Clone();
                }
                if (i == "LinkHover")
                {
                    FontData bg = new FontData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.LinkHover = bg.Clone();
                }
                if (i == "Caption")
                {
                    FontData bg = new FontData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.Caption = bg.Clone();
                }
                if (i == "Shadow")
                {
                    ShadowData bg = new ShadowData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.Shadow = bg.Clone();
                }
                if (i == "FONT_Spacer")
                {
                    FontData bg = new FontData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.FONT_Spacer = bg.Clone();
                }
                // Radius and SpacerChr have no nested objects, so a single Utils.HashtableToObject
                // pass onto a new instance builds each of them.
                if (i == "Radius")
                {
                    RadiusData bg = new RadiusData();
                    bg = (RadiusData)Utils.HashtableToObject((Hashtable)ht[i], bg);
                    basedata.Radius = bg.Clone();
                }
                // The new SpacerCharacter starts with Chr "?", not the "|" set by the constructor.
                // When the key is present, the spacer's starting value therefore comes from
                // SpacerCharacter's own defaults.
                if (i == "SpacerChr")
                {
                    SpacerCharacter bg = new SpacerCharacter();
                    bg = (SpacerCharacter)Utils.HashtableToObject((Hashtable)ht[i], bg);
                    basedata.SpacerChr = bg.Clone();
                }
                if (i == "Border")
                {
                    BorderData bg = new BorderData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.Border = bg.Clone();
                }
                // The new BackgroundData starts with ColorData's default back colour, not the
                // constructor's "#ffffff". When "BackGround" is present, the white default is
                // replaced by whatever this path produces.
                if (i == "BackGround")
                {
                    BackgroundData bg = new BackgroundData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.BackGround = bg.Clone();
                }
                if (i == "HoverBackGround")
                {
                    BackgroundData bg = new BackgroundData();
                    bg = bg.FillData((Hashtable)ht[i]);
                    basedata.HoverBackGround = bg.Clone();
                }

            }

            return basedata;
        }
    }
    
    #endregion
   
    
    /// <summary>
    /// Couples an arbitrary payload object with a CommandData. Data starts as a bare non-null
    /// object and Cmd as a new CommandData, and the class has no copy or comparison methods.
    /// </summary>
    public class BufferData
    {
        private object _data = new Object();
        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private CommandData _cmd = new CommandData();
        public CommandData Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
    }

    
    
    /// <summary>
    /// Holds an active flag, an int Mode, four corner integers starting at 0 and an EditMode string
    /// starting at "edit". Being made only of value types and one string, it is fully copied by
    /// MemberwiseClone.
    /// </summary>
    public class RadiusData
    {

        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        private int _mode = 0;
        public int Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        private int _topleft = 0;
        public int TopLeft
        {
            get { return _topleft; }
            set { _topleft = value; }
        }

        private int _topright = 0;
        public int TopRight
        {
            get { return _topright; }
            set { _topright = value; }
        }

        private int _bottomright = 0;
        public int BottomRight
        {
            get { return _bottomright; }
            set { _bottomright = value; }
        }

        private int _bottomleft = 0;
        public int BottomLeft
        {
            get { return _bottomleft; }
            set { _bottomleft = value; }
        }

        private string _editmode = "edit";
        public string EditMode
        {
            get { return _editmode; }
            set { _editmode = value; }
        }

        /// <summary>
        /// A single pass onto a new instance is enough because nothing here is nested. The result
        /// is a fresh object and this instance stays unchanged.
        /// </summary>
        public RadiusData FillData(Hashtable ht)
        {
            RadiusData basedata = new RadiusData();
            basedata = (RadiusData)Utils.HashtableToObject(ht, basedata);
            return basedata;
        }

        /// <summary>
        /// Compares serialized text, so two radius objects with equal corners and flags are equal.
        /// The cast throws for another type.
        /// </summary>
        public bool IsEqual(object data)
        {
            RadiusData compdata = (RadiusData)data;
            return Utils.PhpSerializedToString(this) == Utils.PhpSerializedToString(compdata);
        }
        public RadiusData Clone()
        {
            return (RadiusData)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Describes one border with style "solid", size 1, a ColorInherit flag and two ColorData
    /// objects, Color and ColorSave. FillData and Clone handle the two colours separately, so
    /// afterwards they are distinct instances.
    /// </summary>
    public class BorderItemData
    {
        private string _style = "solid";
        public string Style
        {
            get { return _style; }
            set { _style = value; }
        }

        private int _size = 1;
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        private bool _colorinherit = false;
        public bool ColorInherit
        {
            get { return _colorinherit; }
            set { _colorinherit = value; }
        }

        private ColorData _colorsave = new ColorData();
        public ColorData ColorSave
        {
            get { return _colorsave; }
            set { _colorsave = value; }
        }

        private ColorData _color = new ColorData();
        public ColorData Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// After the whole-table pass, each colour present in the table is rebuilt from a fresh
        /// ColorData and its sub-table. A missing colour key keeps the default object.
        /// Non-Hashtable colour values make the cast throw.
        /// </summary>
        public BorderItemData FillData(Hashtable ht)
        {
            BorderItemData basedata = new BorderItemData();
            basedata = (BorderItemData)Utils.HashtableToObject(ht, basedata);
            foreach (string i in ht.Keys)
            {
                if (i == "Color")
                {
                    ColorData bs = new ColorData();
                    bs = (ColorData)Utils.HashtableToObject((Hashtable)ht[i], bs);
                    basedata.Color = bs;
                }
                if (i == "ColorSave")
                {
                    ColorData bs = new ColorData();
                    bs = (ColorData)Utils.HashtableToObject((Hashtable)ht[i], bs);
                    basedata.ColorSave = bs;
                }
            }
            return basedata;
        }

        /// <summary>
        /// Both ColorData members are replaced with clones, so changing the copy's colour or saved
        /// colour leaves the source untouched.
        /// </summary>
        public BorderItemData Clone()
        {
            BorderItemData temp = (BorderItemData)this.MemberwiseClone();
            temp.Color = this.Color.Clone();
            temp.ColorSave = this.ColorSave.Clone();
            return temp;
        }
    }


}
#endregion
