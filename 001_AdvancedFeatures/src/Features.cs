/*
 * Defines option types read from an INI-style file. Each Read method takes a section name and an
 * IniParser, calls ReadItem for the name and caption, reads its own keys, and returns this, so a
 * call can be chained after new. A missing key falls back to a fixed default or to the field's
 * initial value. Clone gives the copies that the editing dialogs work on.
 */
using System;
using System.Drawing;
using Structures;

namespace AdvancedFeatures
{
    /// <summary>
    /// What every option of an option file (editor.ini) has. An option is read from its section by
    /// the Read method of its class: the section name is its Name, and the keys are the value
    /// file's (FeaturesUtils.ToIniString) plus Caption, Expandable, Min, Max, NoAnimated, MinSize,
    /// MaxSize and RepeatEnable. Missing keys give the defaults below.
    /// </summary>
    public class FeaturesItem
    {
        public string Name = "";
        public string Caption = "";
        public bool Visible = true;

        public object Clone()
        {
            // A shallow copy is enough here: every field of these classes is a string, bool, int,
            // Point or Size, so a copy shares nothing that can be changed in place.
            return MemberwiseClone();
        }

        protected void ReadItem(string section, IniParser ip)
        {
            // The section name is the option's identity.
            Name = section;
            Caption = Str(ip, section, "Caption", "");
        }

        protected static string Str(IniParser ip, string section, string key, string def)
        {
            // Only a missing key falls back to def; a key present with an empty value returns "".
            return ip.GetSetting(section, key) ?? def;
        }

        protected static bool Bool(IniParser ip, string section, string key)
        {
            return FeaturesUtils.ConvertToBoolean(ip.GetSetting(section, key));
        }

        protected static int Int(IniParser ip, string section, string key, int def)
        {
            string s = ip.GetSetting(section, key);
            // Missing or empty gives def; any other text that is not an integer throws
            // FormatException.
            return string.IsNullOrEmpty(s) ? def : Convert.ToInt32(s);
        }

        /// <summary>"x|y", "w|h" or a radius' "a|b|c|d".</summary>
        protected static int[] Ints(IniParser ip, string section, string key, string def)
        {
            // For example "10|20" gives [10, 20]. An empty part throws FormatException, and
            // callers index fixed positions, so the value needs at least as many parts as they
            // read.
            string[] s = Str(ip, section, key, def).Split('|');
            int[] r = new int[s.Length];
            for (int i = 0; i < s.Length; i++) r[i] = Convert.ToInt32(s[i]);
            return r;
        }
    }

    /// <summary>A group header ("Group.name"); Target is handed on to the host with EyeCatcherChanged.</summary>
    public class FeaturesHeader : FeaturesItem
    {
        public bool Expandable, HaveCheckBox, Value;
        public string Target = "";

        public FeaturesHeader ReadHeader(string section, IniParser ip)
        {
            ReadItem(section, ip);
            Expandable = Bool(ip, section, "Expandable");
            HaveCheckBox = Bool(ip, section, "CheckBox");
            Value = Bool(ip, section, "Value");
            Target = Str(ip, section, "Target", "");
            return this;
        }
    }

    public class FeaturesCheckBox : FeaturesItem
    {
        public bool Value;

        public FeaturesCheckBox ReadCheckBox(string section, IniParser ip)
        {
            ReadItem(section, ip);
            Value = Bool(ip, section, "Value");
            return this;
        }
    }

    public class FeaturesNumeric : FeaturesItem
    {
        /// <summary>
        /// Field defaults are 0..100; ReadNumeric overwrites all of them.
        /// </summary>
        public int Value, Default, Min, Max = 100;
        public bool Active;

        public FeaturesNumeric ReadNumeric(string section, IniParser ip)
        {
            ReadItem(section, ip);
            Default = Int(ip, section, "Default", 0);
            // Default is read first so that it can serve as Value's fallback: with Default=5 and
            // no Value key, Value is 5.
            Value = Int(ip, section, "Value", Default);
            Min = Int(ip, section, "Min", 0);
            Max = Int(ip, section, "Max", 100);
            Active = Bool(ip, section, "Active");
            return this;
        }
    }

    public class FeaturesComment : FeaturesItem
    {
        public FeaturesComment ReadComment(string section, IniParser ip)
        {
            ReadItem(section, ip);
            return this;
        }
    }

    /// <summary>An image of the image pool; a zero in MinSize or MaxSize means no limit on that side.</summary>
    public class FeaturesImage : FeaturesItem
    {
        public string File = "";
        public bool IsAnimated, Resize, NoAnimated;
        public Size Dimension, MinSize, MaxSize;

        public FeaturesImage ReadImage(string section, IniParser ip)
        {
            ReadItem(section, ip);
            File = Str(ip, section, "File", "");
            IsAnimated = Bool(ip, section, "Animated");
            Resize = Bool(ip, section, "Resize");
            NoAnimated = Bool(ip, section, "NoAnimated");
            // The "Size" key fills Dimension; MinSize and MaxSize default to 0|0, which means no
            // limit.
            int[] s = Ints(ip, section, "Size", "0|0");
            Dimension = new Size(s[0], s[1]);
            s = Ints(ip, section, "MinSize", "0|0");
            MinSize = new Size(s[0], s[1]);
            s = Ints(ip, section, "MaxSize", "0|0");
            MaxSize = new Size(s[0], s[1]);
            return this;
        }
    }

    public class FeaturesBackground : FeaturesImage
    {
        public string Color = "#FFFFFF", Repeat = "no-repeat";
        public int Opacity = 100;
        public bool RepeatEnable;

        /// <summary>
        /// Hides the base method instead of overriding it, so a call through a FeaturesImage
        /// reference reads only the image keys.
        /// </summary>
        public new FeaturesBackground ReadImage(string section, IniParser ip)
        {
            base.ReadImage(section, ip);
            // Passing the current field as the fallback keeps its initial value when the key is
            // missing.
            Color = Str(ip, section, "Color", Color);
            Repeat = Str(ip, section, "Repeat", Repeat);
            Opacity = Int(ip, section, "Opacity", Opacity);
            RepeatEnable = Bool(ip, section, "RepeatEnable");
            return this;
        }
    }

    public class FeaturesLocation : FeaturesItem
    {
        public string LeftUnit = "px", TopUnit = "px";
        public Point LocationPercent, LocationPixel;

        public FeaturesLocation ReadLocation(string section, IniParser ip)
        {
            ReadItem(section, ip);
            LeftUnit = Str(ip, section, "LeftUnit", LeftUnit);
            TopUnit = Str(ip, section, "TopUnit", TopUnit);
            int[] p = Ints(ip, section, "Percent", "0|0");
            LocationPercent = new Point(p[0], p[1]);
            p = Ints(ip, section, "Pixel", "0|0");
            LocationPixel = new Point(p[0], p[1]);
            return this;
        }
    }

    public class FeaturesShadow : FeaturesItem
    {
        public int PosX, PosY, Blur, Spread, Opacity = 100;
        public string Color = "#000000";
        public bool Active, InSet;

        /// <summary>Data is "PosX|PosY|Blur|Spread|Color", as in the value file.</summary>
        public FeaturesShadow ReadShadow(string section, IniParser ip)
        {
            ReadItem(section, ip);
            // The fallback is built from Color's initial value; for example "2|3|5|0|#333333"
            // gives PosX 2, PosY 3, Blur 5, Spread 0 and Color #333333. Fewer than five parts
            // throws IndexOutOfRangeException.
            string[] d = Str(ip, section, "Data", "0|0|0|0|" + Color).Split('|');
            PosX = Convert.ToInt32(d[0]); PosY = Convert.ToInt32(d[1]);
            Blur = Convert.ToInt32(d[2]); Spread = Convert.ToInt32(d[3]);
            Color = d[4];
            // Opacity has its own key and is not part of Data.
            Opacity = Int(ip, section, "Opacity", Opacity);
            Active = Bool(ip, section, "Active");
            InSet = Bool(ip, section, "InSet");
            return this;
        }
    }

    public class FeaturesBorder : FeaturesItem
    {
        public string Style = "solid", Color = "#000000";
        public int Width = 1, Opacity = 100;
        public bool Active;

        public FeaturesBorder ReadBorder(string section, IniParser ip)
        {
            ReadItem(section, ip);
            Style = Str(ip, section, "Style", Style);
            Color = Str(ip, section, "Color", Color);
            Width = Int(ip, section, "Width", Width);
            Opacity = Int(ip, section, "Opacity", Opacity);
            Active = Bool(ip, section, "Active");
            return this;
        }
    }

    public class FeaturesRadius : FeaturesItem
    {
        public int TopLeft, TopRight, BottomRight, BottomLeft, Mode;
        public bool Active;

        /// <summary>Data is "TopLeft|TopRight|BottomRight|BottomLeft", as in the value file.</summary>
        public FeaturesRadius ReadRadius(string section, IniParser ip)
        {
            ReadItem(section, ip);
            // Data must have four parts; the fallback gives all four corners 0.
            int[] d = Ints(ip, section, "Data", "0|0|0|0");
            TopLeft = d[0]; TopRight = d[1]; BottomRight = d[2]; BottomLeft = d[3];
            Mode = Int(ip, section, "Mode", 0);
            Active = Bool(ip, section, "Active");
            return this;
        }
    }

    public class FeaturesLink : FeaturesItem
    {
        public string Link = "";
        public bool Active;

        public FeaturesLink ReadLink(string section, IniParser ip)
        {
            ReadItem(section, ip);
            Link = Str(ip, section, "Link", "");
            Active = Bool(ip, section, "Active");
            return this;
        }
    }

    /// <summary>The style strBorderStyleSelector hands on with FontFamilyChanged.</summary>
    public class FontChangedArgs : EventArgs
    {
        public string FontFamily = "";
    }
}
