/*
 * Keeps process-wide state in static classes: session references, one clipboard slot per kind of
 * copied style, last-action slots, program options and the folder paths that other code builds on.
 * ProgramSetup takes its settings file from ProgramPathes.MyDocsFolder in a field initializer.
 * Creating the first ProgramSetup, including the one ProgramSettings.Setup holds, therefore runs
 * ProgramPathes' static initialization. ProgramSetup.Load reads that file into a fresh object and
 * swaps a copy into ProgramSettings.Setup, while Save writes whatever object it is handed.
 * ProjectSettings, Appearance and SupportedBrowser are plain records mapped from hashtables by the
 * imaging utilities, and FillData rebuilds the nested Browser separately.
 */
using Utils = Imaging.SDK.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DataObjects
{
    /// <summary>
    /// Session-wide references that start empty. WinSetup stays null until WindowSettings.Read
    /// assigns it, so code that reads it earlier has to handle null.
    /// </summary>
    public static class RunTimeSettings
    {
        public static bool ProjectReady = false;      
        public static  WindowSettings WinSetup = null;
        public static Control myMain = null;
    }

    /// <summary>
    /// One slot per kind of copied style, where null means nothing of that kind has been copied
    /// yet. Margin and padding share the PaddingData type but keep separate slots, so copying a
    /// margin never fills PaddingBuffer.
    /// </summary>
    public static class PasteBuffers
    {
        public static RadiusData RadiusBuffer = null;
        public static FontData FontBuffer = null;
        public static  BorderData BorderBuffer = null;
        public static ShadowData ShadowBuffer = null;
        public static PaddingData PaddingBuffer = null;
        public static PaddingData MarginBuffer = null;
        public static ColumnItemPaste ColumnItemBuffer = null;
        public static TextImagePaste TextImagebuffer = null;
        public static BackgroundData BackgroundBuffer = null;
  
        /// <summary>
        /// Resets all nine slots to null, the same state they start in. LastActionBuffers is a
        /// separate set of slots and is not touched here.
        /// </summary>
        public static void ClearAll()
        {
            RadiusBuffer  = null;
            FontBuffer = null;
            BorderBuffer = null;
            ShadowBuffer = null;
            PaddingBuffer = null;
            MarginBuffer = null;
            ColumnItemBuffer = null;
            TextImagebuffer = null;
            BackgroundBuffer = null;
        }
    }
    /// <summary>
    /// Paste for ColumnItem Controls
    /// Include files to copy for ColumnItem
    /// </summary>
    public class ColumnItemPaste
    {
        /// <summary>
        /// Starts as an empty string rather than null, so a new paste object can be read without a
        /// null check.
        /// </summary>
        private string _filestocopy = "";
        public string FilesToCopy
        {
            get { return _filestocopy; }
            set { _filestocopy = value; }
        }

        /// <summary>
        /// Starts as a fresh ColumnItem, so a newly created paste object never carries a null
        /// payload.
        /// </summary>
        private ColumnItem _data = new ColumnItem();
        public ColumnItem Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    /// <summary>
    /// Paste for TextImage Controls
    /// Include files to copy for TextImage
    /// </summary>
    public class TextImagePaste
    {
        private string _filestocopy = "";
        public string FilesToCopy
        {
            get { return _filestocopy; }
            set { _filestocopy = value; }
        }

        /// <summary>
        /// Starts as a full TextImage, whose constructor already applies the default margin of
        /// right 5 and bottom 5 with type "single".
        /// </summary>
        private ParagraphData.TextImage _data = new ParagraphData.TextImage();
        public ParagraphData.TextImage Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }



    /// <summary>
    /// Six slots, one per style kind, each holding the last applied value together with a command
    /// string. Unlike PasteBuffers they have no reset method, and they all use the untyped
    /// LastActionBuffersData, so Data has to be cast back to the style type before use.
    /// </summary>
    public static class LastActionBuffers
    {
        public static LastActionBuffersData RadiusBuffer = null;
        public static LastActionBuffersData FontBuffer = null;
        public static LastActionBuffersData BorderBuffer = null;
        public static LastActionBuffersData ShadowBuffer = null;
        public static LastActionBuffersData MarginBuffer = null;
        public static LastActionBuffersData PaddingBuffer = null;
    }

    public class LastActionBuffersData
    {
         /// <summary>
         /// Defaults to a bare object instead of null, so a new entry is non-null but matches no
         /// style type. Casting it, for example with (FontData)Data, throws InvalidCastException
         /// until a real value is stored.
         /// </summary>
         private  object _data = new object();
        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// "edit" is the command a new entry reports until Cmd is set.
        /// </summary>
        private string _cmd = "edit";
        public string Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
    }

    /// <summary>
    /// static object because independent from project
    /// </summary>
    #region Settings

    public static class ProgramSettings
    {
        /// <summary>
        /// Created with built-in defaults on first use. ProgramSetup.Load replaces this reference
        /// with a new instance instead of changing the old one, so any reference taken before the
        /// load keeps the old values.
        /// </summary>
        public static ProgramSetup Setup = new ProgramSetup();
    }

    /// <summary>
    /// Program options that do not depend on a project, with defaults set by the field
    /// initializers. Every property is a bool and the path field is a string, so the
    /// MemberwiseClone in Clone gives a copy that shares nothing mutable with its source.
    /// </summary>
    public class ProgramSetup
    {
        private  bool _ShowTooltips = true;
        public bool ShowTooltips
        {
            get { return _ShowTooltips; }
            set { _ShowTooltips = value; }
        }

        private bool _SoundOn = true;
        public bool SoundOn
        {
            get { return _SoundOn; }
            set { _SoundOn = value; }
        }
    
        private bool _ShowGradProUser = true;
        public bool ShowGradProUser
        {
            get { return _ShowGradProUser; }
            set { _ShowGradProUser = value; }
        }

        /// <summary>
        /// Defaults to false; the other four options default to true.
        /// </summary>
        private bool _ShowHandyInInch = false;
        public bool ShowHandyInInch
        {
            get { return _ShowHandyInInch; }
            set { _ShowHandyInInch = value; }
        }

        private bool _ShowConfirms = true;
        public bool ShowConfirms
        {
            get { return _ShowConfirms; }
            set { _ShowConfirms = value; }
        }

        /// <summary>
        /// This path is built from ProgramPathes.MyDocsFolder when each instance is created.
        /// </summary>
        string file = ProgramPathes.MyDocsFolder + "settings.dat";

        
        public ProgramSetup Clone()
        {
            return (ProgramSetup)MemberwiseClone();
        }
        /// <summary>
        /// Writes the object passed in, not this one, to this instance's settings path. Calling
        /// Save(ProgramSettings.Setup) on any ProgramSetup therefore stores the current options.
        /// </summary>
        public void Save(ProgramSetup data)
        {

            Utils.SavePhpSerialized(data, file);
            

        }
        /// <summary>
        /// Works on a fresh default instance and calls HashtableToObject only when the file exists,
        /// so a missing file leaves every option at its default. The result is cloned into
        /// ProgramSettings.Setup, and this instance's own properties are not changed.
        /// </summary>
        public void Load()
        {

            ProgramSetup data = new ProgramSetup();

            if (System.IO.File.Exists(file) == true)
            {
                System.Collections.Hashtable ht = Utils.ReadFile(file );

                data = (ProgramSetup)Utils.HashtableToObject(ht, data);
            }

            ProgramSettings.Setup = data.Clone();
        }

    }
    /// <summary>
    /// Static initializers run in the order they are written, so each path can be built from the
    /// fields above it. If a line were moved above the field it concatenates, it would read null
    /// and yield a relative path. For example, UserEyecatcher is MyDocsFolder +
    /// user-presets\images\eyecatcher\.
    /// </summary>
    public static class ProgramPathes
    {
        /// <summary>
        /// The user's Documents folder (SpecialFolder.Personal) plus a subfolder, ending in a
        /// hard-coded backslash separator.
        /// </summary>
        public static string MyDocsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\VTD-2015\\";

        /// <summary>
        /// Every folder ends with a separator, so the next name is appended without one.
        /// </summary>
        public static string UserPresets = MyDocsFolder + @"user-presets\";
        public static string UserGradient16 = UserPresets + @"gradient16\";
        public static string UserGradientPro = UserPresets + @"gradientpro\";
        public static string UserHatch = UserPresets + @"hatch\";
        public static string UserRadius = UserPresets + @"radius\";
        public static string UserShadow = UserPresets + @"shadow\";
        public static string UserPalettes = UserPresets + @"palettes\";
        public static string UserCalendars = UserPresets + @"cals\";
        public static string UserModules = UserPresets + @"modules\";
        public static string UserImages = UserPresets + @"images\";
        public static string UserEyecatcher = UserImages + @"eyecatcher\";
        public static string UserPattern = UserImages + @"pattern\";
        public static string UserBackground = UserImages + @"background\";
        public static string UserOther = UserImages + @"other\";

        /// <summary>
        /// These are built from VisualTemplateDesigner.Settings.MyExePath instead of MyDocsFolder,
        /// so system presets live in a separate tree from the user presets above.
        /// </summary>
        public static string SysGradient16= VisualTemplateDesigner.Settings.MyExePath + @".\presets\gradient16\";
        public static string SysGradientPro= VisualTemplateDesigner.Settings.MyExePath + @".\presets\gradientpro\";
        public static string SysGradientHatch= VisualTemplateDesigner.Settings.MyExePath + @".\presets\hatch\";
        public static string SysUserModules = VisualTemplateDesigner.Settings.MyExePath + @".\presets\modules\";

        /// <summary>
        /// HTML output and the work folder sit under LocalApplicationData, which is a different
        /// root from MyDocsFolder. HtmlImages nests inside HtmlPath as assets\ti\.
        /// </summary>
        public static string HtmlPath= Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString() + "\\VTD-2015\\htdocs\\";
        public static string HtmlImages = HtmlPath + @"assets\ti\";

        public static string WorkPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString() + "\\VTD-2015\\work\\";

    }
    /// <summary>
    /// Per-project options whose defaults come from the field initializers. FillData loads a file
    /// into a new instance and rebuilds the nested Browser object separately from the flat values.
    /// </summary>
    [Serializable()]
    public class ProjectSettings
    {
        private string _navigation = "default.def";
        public string Navigation
        {
            get { return _navigation; }
            set { _navigation = value; }
        }
        private string _structure = "";
        public string Structure
        {
            get { return _structure; }
            set { _structure = value; }
        }
        private string _structureglobal = "Ananda.style-wrapper.css.dat";
        public string StructureGlobal
        {
            get { return _structureglobal; }
            set { _structureglobal = value; }
        }

        private string _grid = "tcs";
        public string Grid
        {
            get { return _grid; }
            set { _grid = value; }
        }

        private string _author = "VTD";
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }
        private string _vtdversion = "";
        public string VtdVersion
        {
            get { return _vtdversion; }
            set { _vtdversion = value; }
        }

        private string _authorurl = "";
        public string AuthorUrl
        {
            get { return _authorurl; }
            set { _authorurl = value; }
        }

        private string _orgauthor = "";
        public string OrgAuthor
        {
            get { return _orgauthor; }
            set { _orgauthor = value; }
        }
        private string _orgauthorurl = "";
        public string OrgAuthorUrl
        {
            get { return _orgauthorurl; }
            set { _orgauthorurl = value; }
        }

        private string _license = "";
        public string License
        {
            get { return _license; }
            set { _license = value; }
        }
        private string _licenseurl = "";
        public string LicenseUrl
        {
            get { return _licenseurl; }
            set { _licenseurl = value; }
        }
        private bool _licensefile = false;
        public bool LicenseFile
        {
            get { return _licensefile; }
            set { _licensefile = value; }
        }
        private string _description = "";
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string _password = "";
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _userpassword = "";
        public string UserPassword
        {
            get { return _userpassword; }
            set { _userpassword = value; }
        }
        ///------------------------------------
        ///Data Access
        ///------------------------------------
        private string _datapassword = "";
        public string DataPassword
        {
            get { return _datapassword; }
            set { _datapassword = value; }
        }
        private string _hash = "";
        public string Hash
        {
            get { return _hash; }
            set { _hash = value; }
        }
     
        private bool _saveconfig = false;
        public bool SaveConfig
        {
            get { return _saveconfig; }
            set { _saveconfig = value; }
        }
     
        /// <summary>
        /// Defaults to 3. No bounds are applied, so zero or negative values are stored as given.
        /// </summary>
        private int _navidepth = 3;
        public int NaviDepth
        {
            get { return _navidepth; }
            set { _navidepth = value; }
        }

        private string _designname = "";
        public string DesignName
        {
            get { return _designname; }
            set { _designname = value; }
        }
        private string _designsubname = "default";
        public string DesignSubName
        {
            get { return _designsubname; }
            set { _designsubname = value; }
        }
        ///------------------------------------
        /// Supported Browser
        ///------------------------------------
        private SupportedBrowser _browser = new SupportedBrowser();
        public SupportedBrowser Browser
        {
            get { return _browser; }
            set { _browser = value; }
        }
        /// <summary>
        /// Starts at 0 and is only stored here; nothing in this class changes it.
        /// </summary>
        private int _AutoID = 0;
        public int AutoID
        {
            get { return _AutoID; }
            set { _AutoID = value; }
        }
        ///------------------------------------
        /// Set default for TCS groups
        ///------------------------------------
        private bool _vtdcopy = false;
        public bool VtdCopy
        {
            get { return _vtdcopy; }
            set { _vtdcopy = value; }
        }
        private bool _mtgroup = false;
        public bool MtGroup
        {
            get { return _mtgroup; }
            set { _mtgroup = value; }
        }
        private bool _tpgroup = false;
        public bool TpGroup
        {
            get { return _tpgroup; }
            set { _tpgroup = value; }
        }
        private bool _stgroup = false;
        public bool StGroup
        {
            get { return _stgroup; }
            set { _stgroup = value; }
        }

        private bool _synchheight = true;
        public bool SynchHeight
        {
            get { return _synchheight; }
            set { _synchheight = value; }
        }
        private bool _anchorcorrection = false;
        public bool AnchorCorrection
        {
            get { return _anchorcorrection; }
            set { _anchorcorrection = value; }
        }       

        private bool _tbrequired = false;
        public bool TbRequired
        {
            get { return _tbrequired; }
            set { _tbrequired = value; }
        }
        private bool _sbrequired = false;
        public bool SbRequired
        {
            get { return _sbrequired; }
            set { _sbrequired = value; }
        }
        private bool _torequired = false;
        public bool ToRequired
        {
            get { return _torequired; }
            set { _torequired = value; }
        }
        private bool _borequired = false;
        public bool BoRequired
        {
            get { return _borequired; }
            set { _borequired = value; }
        }

        private bool _tbhidden = false;
        public bool TbHidden
        {
            get { return _tbhidden; }
            set { _tbhidden = value; }
        }
        private bool _sbhidden = false;
        public bool SbHidden
        {
            get { return _sbhidden; }
            set { _sbhidden = value; }
        }
        private bool _tohidden = false;
        public bool ToHidden
        {
            get { return _tohidden; }
            set { _tohidden = value; }
        }
        private bool _bohidden = false;
        public bool BoHidden
        {
            get { return _bohidden; }
            set { _bohidden = value; }
        }


        private bool _tcschangeable = true;
        public bool TcsChangeable
        {
            get { return _tcschangeable; }
            set { _tcschangeable = value; }
        }

        /// <summary>
        /// Does not use this instance. It reads the file, maps the hashtable onto a new
        /// ProjectSettings, and then replaces data.Browser with a clone of a SupportedBrowser built
        /// from the nested "Browser" hashtable. If the "Browser" value is not a Hashtable, the cast
        /// throws InvalidCastException.
        /// </summary>
        public ProjectSettings FillData(string File)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ProjectSettings data = new ProjectSettings();

            ht = Utils.ReadFile(File);
            data = (ProjectSettings)Utils.HashtableToObject(ht, data);

            // The loop visits every key but acts only on "Browser". The string comparison is
            // case-sensitive, so a key spelled "browser" is not rebuilt.
            foreach (string k in ht.Keys)
            {
                if (k == "Browser")
                {
                    SupportedBrowser b = new SupportedBrowser();
                    b = (SupportedBrowser)Utils.HashtableToObject((System.Collections.Hashtable)ht[k], b);
                    data.Browser = b.Clone();
                }
            }
            return data;
        }

    }

    /// <summary>
    /// Two string settings that default to "None" and "Js". Clone uses MemberwiseClone, and because
    /// both fields are immutable strings, the copy shares nothing that can change.
    /// </summary>
    [Serializable()]
    public class Appearance
    {
        private string _action = "None";
        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        private string _mode = "Js";
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public Appearance Clone()
        {
            Appearance data = (Appearance)MemberwiseClone();
            return data;
        }
    }

    /// <summary>
    /// Five browser flags, of which only WebKit is on by default. All fields are bools, so the
    /// MemberwiseClone in Clone gives a fully independent copy, which is what FillData assigns to
    /// data.Browser.
    /// </summary>
    [Serializable()]
    public class SupportedBrowser
    {
        private bool _webkit = true;
        public bool WebKit
        {
            get { return _webkit; }
            set { _webkit = value; }
        }
        private bool _android = false;
        public bool Android
        {
            get { return _android; }
            set { _android = value; }
        }
        private bool _opera = false;
        public bool Opera
        {
            get { return _opera; }
            set { _opera = value; }
        }
        private bool _msie = false;
        public bool Msie
        {
            get { return _msie; }
            set { _msie = value; }
        }
        private bool _moz = false;
        public bool Moz
        {
            get { return _moz; }
            set { _moz = value; }
        }


        public SupportedBrowser Clone()
        {
            SupportedBrowser data = (SupportedBrowser)MemberwiseClone();
            return data;
        }
    }

        #endregion
}
