/*
 * Holds the footer's appearance settings (colors, corner radii, shadow, crop and area geometry,
 * image data) with built-in defaults, and stores them in the "FooterSettings" section of an INI
 * file. Load and Save both use reflection over the public properties, so each property name is its
 * INI key and each property added to the class is saved and loaded with no extra code. Load reads
 * only string, int and bool properties and leaves any key that is missing, empty or unparsable at
 * its current value. Clone gives a copy that can be edited without touching the original.
 */
using System;
using System.IO;
using System.Reflection;
using PluginHandler;
using Structures;

namespace Seldaria.Footer
{
    public class FooterSetupData
    {
        /// <summary>
        /// String fields must stay non-null, because Save calls ToString on every property value
        /// and a null would throw there.
        /// </summary>
        private string _image = "";
        private string _image64 = "";
        private string _textcolor = "#000000";
        private string _backgroundcolor = "#cccccc";
        private string _linkcolor = "#0000FF";
        private string _bordercolor = "#FFFFFF";
        private string _linkhovercolor = "#0000FF";
        private string _deco = "none";
        private string _shadowcolor = "#000000";
        private int _radiustop = 0;
        private int _radiusbottom = 0;
        private bool _shadow = false;
        private bool _autoheight = true;
        private bool _colored = false;
        private int _opacity = 0;
        private bool _crop = false;
        private int _cropx = 0;
        private int _cropy = 0;
        private int _cropw = 0;
        private int _croph = 200;
        private int _zoom = 100;
        private bool _area = false;
        private int _areax = 0;
        private int _areay = 0;
        private int _areaw = 0;
        private int _areah = 0;
        private int _imgw = 0;
        private int _imgh = 0;
        private int _heightadjust = 0;
        private int _borderwidth = 0;
        private int _tabindex = 0;
        private int _shadowx = 0;
        private int _shadowy = 0;
        private int _shadowblur = 3;
        private int _shadowspread = 0;
        private int _areaborderwidth = 0;
        private string _areabordercolor = "#aaaaaa";
        private int _arearadiustop = 0;
        private int _arearadiusbottom = 0;
        private int _margintop = 10;

        /// <summary>
        /// Every field is either a value type or an immutable string, so this shallow copy is fully
        /// independent of the source.
        /// </summary>
        public FooterSetupData Clone()
        {
            return (FooterSetupData)MemberwiseClone();
        }

        /// <summary>
        /// Returns the same instance so the call can be chained after construction; if the file
        /// does not exist, every field keeps its default.
        /// </summary>
        public FooterSetupData Load(string file)
        {
            if (System.IO.File.Exists(file))
            {
                IniParser ini = new IniParser(file);

                // Each public property becomes one lookup key, so the property list and the INI
                // keys must match by name.
                System.Reflection.PropertyInfo[] P = GetType().GetProperties();
                string RES;
                foreach (PropertyInfo pro in P)
                {
                    RES = "";
                    RES = ini.GetSetting("FooterSettings", pro.Name.Trim());
                    // A missing or empty key skips the property, leaving its default or the value
                    // set before Load.
                    if (!string.IsNullOrEmpty(RES))
                    {
                        try
                        {
                            // Types are matched by their full name; a property of any other type
                            // is never assigned from the file.
                            if (pro.PropertyType.ToString() == "System.String")
                            {
                                pro.SetValue(this, RES, null);
                            }
                            if (pro.PropertyType.ToString() == "System.Int32")
                            {
                                // An unparsable value such as "abc" makes Convert throw; the empty
                                // catch drops that one property and the loop goes on with the
                                // rest.
                                pro.SetValue(this, Convert.ToInt32(RES), null);
                            }
                            if (pro.PropertyType.ToString() == "System.Boolean")
                            {
                                // Convert.ToBoolean accepts "True" and "False" in any case, which
                                // matches what Save writes through bool.ToString.
                                pro.SetValue(this, Convert.ToBoolean(RES), null);
                            }
                        }
                        catch { }
                    }
                }
            }

            return this;
        }

        public void Save(string file)
        {
            // Creates the file first so that it exists before IniParser is given its path.
            if (!System.IO.File.Exists(file))
            {
                TextWriter TWR = new StreamWriter(file);
                TWR.Write(" ");
                TWR.Close();
                TWR.Dispose();
            }
            IniParser ini = new IniParser(file);
            // The same property list as Load, so every key written here is one that Load looks
            // for.
            System.Reflection.PropertyInfo[] P = GetType().GetProperties();

            //CHECK TYPE AND CONVERT INTO STRING
            foreach (PropertyInfo pro in P)
            {
                // Int values are written with ToString under the current culture and read back
                // with Convert.ToInt32 in Load.
                ini.AddSetting("FooterSettings", pro.Name, pro.GetValue(this, null).ToString());
            }

            // Settings added above reach the file only through this call.
            ini.SaveSettings();
        }

        /***********************
         * PROPERTIES
         **********************/

        public string Image { get { return _image; } set { _image = value; } }
        /// <summary>
        /// Renaming any of these properties changes its INI key, so files saved before the rename
        /// no longer fill that property.
        /// </summary>
        public string Image64 { get { return _image64; } set { _image64 = value; } }
        public string TextColor { get { return _textcolor; } set { _textcolor = value; } }
        public string BackgroundColor { get { return _backgroundcolor; } set { _backgroundcolor = value; } }
        public string LinkColor { get { return _linkcolor; } set { _linkcolor = value; } }
        public string BorderColor { get { return _bordercolor; } set { _bordercolor = value; } }
        public string LinkHoverColor { get { return _linkhovercolor; } set { _linkhovercolor = value; } }
        public string Deco { get { return _deco; } set { _deco = value; } }
        public string ShadowColor { get { return _shadowcolor; } set { _shadowcolor = value; } }
        public int RadiusTop { get { return _radiustop; } set { _radiustop = value; } }
        public int RadiusBottom { get { return _radiusbottom; } set { _radiusbottom = value; } }
        public bool Shadow { get { return _shadow; } set { _shadow = value; } }
        public bool AutoHeight { get { return _autoheight; } set { _autoheight = value; } }
        public bool Colored { get { return _colored; } set { _colored = value; } }
        public int Opacity { get { return _opacity; } set { _opacity = value; } }
        public bool Crop { get { return _crop; } set { _crop = value; } }
        public int CropX { get { return _cropx; } set { _cropx = value; } }
        public int CropY { get { return _cropy; } set { _cropy = value; } }
        public int CropW { get { return _cropw; } set { _cropw = value; } }
        public int CropH { get { return _croph; } set { _croph = value; } }
        public int Zoom { get { return _zoom; } set { _zoom = value; } }
        public bool Area { get { return _area; } set { _area = value; } }
        public int AreaX { get { return _areax; } set { _areax = value; } }
        public int AreaY { get { return _areay; } set { _areay = value; } }
        public int AreaW { get { return _areaw; } set { _areaw = value; } }
        public int AreaH { get { return _areah; } set { _areah = value; } }
        public int ImgW { get { return _imgw; } set { _imgw = value; } }
        public int ImgH { get { return _imgh; } set { _imgh = value; } }
        public int HeightAdjust { get { return _heightadjust; } set { _heightadjust = value; } }
        public int BorderWidth { get { return _borderwidth; } set { _borderwidth = value; } }
        public int TabIndex { get { return _tabindex; } set { _tabindex = value; } }
        public int ShadowX { get { return _shadowx; } set { _shadowx = value; } }
        public int ShadowY { get { return _shadowy; } set { _shadowy = value; } }
        public int ShadowBlur { get { return _shadowblur; } set { _shadowblur = value; } }
        public int ShadowSpread { get { return _shadowspread; } set { _shadowspread = value; } }
        public int AreaBorderWidth { get { return _areaborderwidth; } set { _areaborderwidth = value; } }
        public string AreaBorderColor { get { return _areabordercolor; } set { _areabordercolor = value; } }
        public int AreaRadiusTop { get { return _arearadiustop; } set { _arearadiustop = value; } }
        public int AreaRadiusBottom { get { return _arearadiusbottom; } set { _arearadiusbottom = value; } }
        /// <summary>
        /// Unlike most numeric settings, MarginTop defaults to 10 rather than 0.
        /// </summary>
        public int MarginTop { get { return _margintop; } set { _margintop = value; } }
    }
}
