/*
 * Holds one project's settings as public static fields and moves them between those fields and an
 * XML project file. ReadProjectData restores built-in defaults for most fields, then walks the
 * root element's children and converts each recognised element name into its field. ProjectWrite
 * fills in a missing ProjectId and HashSalt, copies six flags from the selected design's entry in
 * Settings.Designs, and writes the fields back as child elements under an array root. Because the
 * fields are static, every instance and the rest of the program share one set of values, so
 * reading a file replaces the settings process-wide. Element names on disk do not always match
 * field names, such as LinkMode for LinkTextMode and MetaAuthor for Author, so the read switch and
 * the write sequence must use the same names.
 */
using System;

using System.Text;
using System.IO;
using System.Xml;
using System.Security.Cryptography;

using Structures;


namespace Seldaria
{
  /// <summary>
  /// Every setting is a static field, so an instance only serves as a handle for calling
  /// ReadProjectData and ProjectWrite; two instances read and change the same values.
  /// </summary>
  public class ProjectProps
    {

    /// <summary>
    /// Read back with InnerXml, so after a load this still carries the CDATA markers it was written
    /// with; ProjectWrite strips them before writing it out again.
    /// </summary>
    public static string Awe5Code = "";
    public static bool Awe5Active = false;

    /// <summary>
    /// Both version strings start from the running program's Settings values. ReadProjectData
    /// resets them to the same values and has no case for the CurrentVersion or CurrentFileVersion
    /// elements, so versions stored in a file are never loaded and each save writes the running
    /// program's versions.
    /// </summary>
    public static string CurrentVersion = Settings.CurrentVersion;
    public static string CurrentFileVersion = Settings.CurrentFileVersion;

    /// <summary>
    /// These dates are kept as strings and are never parsed here. ReadProjectData resets them to
    /// "0" before reading, so a file without these elements yields "0" rather than an empty string.
    /// </summary>
    public static string BeginDate = string.Empty;
    public static string LastSave = string.Empty;
    public static string LastUpload = string.Empty;
    /// <summary>
    /// ReadProjectData does not reset this, so a file without a PreTitle element leaves the
    /// previous project's value in place. It is escaped by WriteString on save and unescaped
    /// through Sonderzeichen on load.
    /// </summary>
    public static string PreTitle = string.Empty;

    public static string MailProvider = "";

    /// <summary>
    /// Neither language code is read from or written to the project file by ReadProjectData or
    /// ProjectWrite, so loading a project leaves them untouched.
    /// </summary>
    public static string TransLatorSrc = "de";
    public static string TransLatorDest = "en";

    /// <summary>
    /// Defaults to the Basic design folder under Settings.MyExePath. ReadProjectData does not reset
    /// it, and ProjectWrite stores it as an absolute path through DirectoryInfo.FullName.
    /// </summary>
    public static string Template = Settings.MyExePath + @"\designs\Basic";
    /// <summary>
    /// Used by ProjectWrite as the key into Settings.Designs. Neither Design nor SubDesign is reset
    /// by ReadProjectData, so both carry over when a loaded file lacks the element, while
    /// DesignVersion is cleared.
    /// </summary>
    public static string Design = "Basic";
    public static string DesignVersion = "";
    public static string SubDesign = "Orange";

    /// <summary>
    /// Stored as int but parsed with Convert.ToInt16, so a file value outside -32768 to 32767
    /// throws OverflowException during the load.
    /// </summary>
    public static int NavDepth = 2;


    public static bool UseDecoPng = false;

    public static bool UseDesignFont = false;
    /// <summary>
    /// Is set if the 'classic' php routine are used
    /// </summary>
    public static bool CommonPHP = false;
    public static bool Robots = false;


    /// <summary>
    /// ProjectWrite overwrites these design flags from the current design's Settings.Designs entry
    /// before writing, so a value loaded from the file lasts only until the next save.
    /// </summary>
    public static bool DesignResponsive = false;
    public static bool DesigneFluid = false;
    public static bool LazyLoad = false;


    //OpenGraph protocol  1.0
    public static bool OG = false;

    public static string FTPFile = string.Empty;
    /// <summary>
    /// Pipe-separated setting that is stored and reloaded as one opaque string; ReadProjectData
    /// restores this same default before reading, so a file without the element gets it back.
    /// </summary>
    public static string GoogleMap = "0|5|4|0|0|";
    /// <summary>
    /// Like GoogleMap, passed through as a single string, with this default restored on each read.
    /// </summary>
    public static string ParaLinks = "0|Paragraphs|Paragraph|Top|End|False|False|3||||";


    public static string HTTPLang = string.Empty;
    public static string Author = string.Empty;
    public static string MetaLang = string.Empty;
    public static string MetaCustom = string.Empty;
    public static int MetaRobots = 1;

    public static string ErrorReport = string.Empty;
    public static string Canonical = string.Empty;

    public static string Resource = "Deutsch";

    /// <summary>
    /// ResourceMode starts true and is reset to true on read. LinkTextMode is stored under the
    /// element name LinkMode and is not reset, so it keeps its old value when a file lacks that
    /// element.
    /// </summary>
    public static bool ResourceMode = true;
    public static bool LinkTextMode = false;
    /// <summary>
    /// A short parsed with Convert.ToInt16; ReadProjectData does not reset it.
    /// </summary>
    public static short LinkTitle = 1;
    public static bool IndexMode = false;
    public static bool Cache = false;
    public static bool Optimize = false;
    public static bool ErrorPage = false;

    /// <summary>
    /// Not reset by ReadProjectData, so it carries over from the previous project when the file
    /// omits it.
    /// </summary>
    public static bool Css1File = false;

    public static bool UserCalendar = false;

    public static bool ImgFooterSupport = false;
    public static bool UserHead = false;

    /// <summary>
    /// HTML5, Jquery, T_required and S_required are among the six flags ProjectWrite copies from
    /// the design entry, so loaded values are replaced on save.
    /// </summary>
    public static bool HTML5 = false;
    public static bool T_required = false;
    public static bool S_required = false;

    public static bool Jquery = false;

    public static bool OptimizeImages = false;

    public static bool Footer = true;
    public static bool FooterImg = false;

    public static bool CssGzip = false;
    public static bool JsGzip = false;
    public static bool PageGzip = false;


/// <summary>
/// Reset on each read to false and Europe/Berlin, then replaced by the file's TzoneOn and TimeZone
/// elements when present.
/// </summary>
public static bool TzoneOn = false;
public static string TimeZone = "Europe/Berlin";

    public static bool UseSessionDir = false;
    public static bool UserHtAccess = false;
    public static bool SmilieBox = true;


    /// <summary>
    /// An int parsed as Int16 on read, so a stored quality must fit in a short.
    /// </summary>
    public static int ImgQuality = 75;
    public static int TabIdx = 0;


    /// <summary>
    /// 0 - no compression
    /// 1 - only paragraphs between &lt !CSS1-START section and &lt !CSS1-END section
    /// 2 - all style contents 
    /// </summary>
    public static short CssCompress = 0;


    /// <summary>
    /// PreViewStart is never read or written by this class. BrowserStart is read and written but
    /// not reset, so it keeps the previous project's value when missing.
    /// </summary>
    public static int PreViewStart = 1;
    public static int BrowserStart = 1;

    /// <summary>
    /// Not reset by ReadProjectData; a file without a Favicon element keeps the earlier value.
    /// </summary>
    public static int Favicon = 0;

    //Fonts
    public static string Fontstyle = string.Empty;
    public static string Fontsize = string.Empty;

    //Common pages
    public static string CommonPages = string.Empty;
    public static string CommonPagesData = string.Empty;

    /// <summary>
    /// ReadProjectData resets this to a fixed literal, but no element in the project file sets or
    /// stores it.
    /// </summary>
    public static string ID = string.Empty;

    public static bool Move2Top = false;
    public static bool TplTooltip = false;
    public static bool ClassTooltip = false;
    public static bool RemoveLink = false;


    public static bool PrettyPhoto = false;
    /// <summary>
    /// These PrettyPhoto options are all strings, including the numeric and boolean-looking ones,
    /// and are written and read verbatim with no conversion step that could fail.
    /// </summary>
    public static string PrettyPhotoDesign = "pd";
    public static string PrettyPhotoOpacity = "8";
    public static string PrettyPhotoColor = "#000000";
    public static string PrettyPhotoAuto = "true";
    public static string PrettyPhotoTime = "5000";
    

    public static bool PieSupport = false;
    public static bool SwfObject = false;
    public static bool LiveThumb = false;

    public static bool PluginDataSave = false;

    /// <summary>
    /// ReadProjectData resets these to the same values as the initializers, so a file without
    /// backup elements behaves like a new project.
    /// </summary>
    public static bool AutoBackup = false;
    public static int AutoBackupPurge = 5;
    public static string AutoBackupPath = string.Empty;
    public static bool AutoBackupAsk = true;

    /// <summary>
    /// Empty until ProjectWrite generates them on the first save. After that they are stored in the
    /// file and loaded back, so a project keeps the same id and salt across later saves.
    /// </summary>
    public static string ProjectId = string.Empty;
    public static string HashSalt = string.Empty;

    public static bool StructureLock = false;
    public static bool AdvancedTree = false;

    public static int JqueryRequired = 0;

    /// <summary>
    /// Written as CDATA and read back with InnerText, which returns the contents without the CDATA
    /// markers.
    /// </summary>
    public static string ProjectName = "My homepage";

    /// <summary>
    /// One shared generator, created when the class is first used, that supplies the random bytes
    /// for RandomString.
    /// </summary>
    static RandomNumberGenerator random = RandomNumberGenerator.Create();

    /// <summary>
    /// Undoes the &amp;, &lt; and &gt; escaping that WriteString applied to PreTitle and Author,
    /// because those two are read with InnerXml, which returns the escaped form.
    /// </summary>
    string Sonderzeichen(string s)
    {
        s = s.Replace("&amp;", "&");
        s = s.Replace("&lt;", "<");
        s = s.Replace("&gt;", ">");
        return s;
    
    }
    /// <summary>
    /// Loads the whole file first, then resets most fields to defaults and assigns each recognised
    /// root child. Load runs before any field changes, so a missing or malformed file throws with
    /// all fields unchanged. A conversion failure inside the loop throws after earlier fields are
    /// already set, which leaves the settings partly from the file and partly from defaults or the
    /// previous project.
    /// </summary>
    public void ReadProjectData(string file)
        {
        
        XmlDocument doc = new XmlDocument();
        // With no resolver, external DTDs and entities referenced by the file are not fetched
        // during Load.
        doc.XmlResolver = null;
        doc.Load(file);
        // The document element is the array root that ProjectWrite creates; the loop only walks
        // its direct children.
        XmlNode root = doc.DocumentElement;

            //reset the values
        Cache = false;
        Optimize = false;

        // The reset list covers most fields but leaves out Template, Design, SubDesign, PreTitle,
        // LinkTextMode, LinkTitle, Css1File, CssCompress, BrowserStart, Favicon, PreViewStart and
        // the translator languages, which keep their current values when the file omits them.
        BeginDate = "0";
        LastSave = "0";
        LastUpload = "0";
        ErrorReport = "0";

        // A file without FontStyle or FontSize gives Tahoma and 12 after a read, while the field
        // initializers start both empty.
        Fontstyle = "Tahoma";
        Fontsize = "12";

        NavDepth = 2;
        MetaLang = "de";
        MetaCustom = "";
        Author = "";

        MailProvider = "";

        MetaRobots = 1;
        Robots = false;

        // This fixed value replaces whatever ID held before; no case below reads ID from the file.
        ID = "STR_1234:";

        TabIdx = 0;
        LazyLoad = false;

        Resource = "Deutsch";
        ResourceMode = true;

        Jquery = false;
        HTML5 = false;
        S_required = false;
        T_required = false;

        OptimizeImages = false;

        Footer = true;
        FooterImg = false;
        ErrorPage = false;
        ImgFooterSupport = false;

        CommonPages = "";
        UseDesignFont = false;

        CommonPagesData = "";

        // Clearing these means a file that lacks them gets freshly generated values on its next
        // save.
        ProjectId = string.Empty;
        HashSalt = string.Empty;

        FTPFile = "";
        SmilieBox = true;
        UserHtAccess = false;

        CommonPHP = false;

        GoogleMap = "0|5|4|0|0|";

        ParaLinks = "0|Paragraphs|Paragraph|Top|End|False|False|3||||";


        StructureLock = false;

        JqueryRequired = 0;
        Move2Top = false;

        SwfObject = false;
        TplTooltip = false;
        AdvancedTree = false;

        LiveThumb = false;


        UserCalendar = false;
        PieSupport = false;
        DesigneFluid = false;
        DesignResponsive = false;
        ClassTooltip = false;
        PrettyPhoto = false;
        RemoveLink = false;

        //Defante Values
        TimeZone = "Europe/Berlin";
        TzoneOn = false;
        DesignVersion = "";
        // Taken from Settings again because no case below reads the version elements back, so a
        // later save writes the running program's versions.
        CurrentVersion = Settings.CurrentVersion;
        CurrentFileVersion = Settings.CurrentFileVersion;

        JsGzip = false;
        CssGzip = false;
        PageGzip = false;

        UseDecoPng = false;

        AutoBackup = false;
        AutoBackupAsk = true;
        AutoBackupPath = "";
        AutoBackupPurge = 5;
        PluginDataSave = false;

        UseSessionDir = false;

        Canonical = string.Empty;

        ImgQuality = 75;

        OG = false;
        PrettyPhotoDesign = "pd";
        PrettyPhotoOpacity = "8";
        PrettyPhotoColor = "#000000";
        PrettyPhotoAuto = "true";
        PrettyPhotoTime = "5000";

        UserHead = false;

        // Also the initializer value, so a file without ProjectName shows this default name.
        ProjectName = "My homepage";

        Awe5Active = false;
        Awe5Code = "";


        // Node names are matched exactly and case-sensitively. Whitespace and comment nodes,
        // unknown names and the version elements fall through without effect. If an element
        // appears twice, the later one wins.
        foreach (XmlNode node in root)
            switch (node.Name)
            {
                
                // Convert.ToBoolean accepts True or False in any case with surrounding whitespace,
                // which matches what bool.ToString writes in ProjectWrite; any other text,
                // including an empty element, throws FormatException.
                case "OG":
                    OG = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Awe5Active":
                    Awe5Active = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Awe5Code":
                    // InnerXml keeps the CDATA section markup that ProjectWrite wrote, so the
                    // field holds the markers until ProjectWrite strips them again.
                    Awe5Code = node.InnerXml;
                    break;
                case "UseSessionDir":
                    UseSessionDir = Convert.ToBoolean(node.InnerXml);
                    break;
                case "OptimizeImages":
                    OptimizeImages = Convert.ToBoolean(node.InnerXml);
                    break;
                case "UseDesignFont":
                    UseDesignFont = Convert.ToBoolean(node.InnerXml);
                    break;
                case "LazyLoad":
                    LazyLoad = Convert.ToBoolean(node.InnerXml);
                    break;
                case "MailProvider":
                    // InnerText decodes entities, so plain string settings like this need no
                    // unescaping step, unlike PreTitle, MetaAuthor and MetaCustom, which are read
                    // with InnerXml.
                    MailProvider = node.InnerText;
                    break;
                case "UserHtAccess":
                    UserHtAccess = Convert.ToBoolean(node.InnerXml);
                    break;
                case "DesignResponsive":
                    DesignResponsive = Convert.ToBoolean(node.InnerXml);
                    break;
                case "DesigneFluid":
                    DesigneFluid = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Footer":
                    Footer = Convert.ToBoolean(node.InnerXml);
                    break;
                case "FooterImg":
                    FooterImg = Convert.ToBoolean(node.InnerXml);
                    break;
                case "SmilieBox":
                    SmilieBox = Convert.ToBoolean(node.InnerXml);
                    break;
                case "ImgFooterSupport":
                    ImgFooterSupport = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Robots":
                    Robots = Convert.ToBoolean(node.InnerXml);
                    break;
                case "TzoneOn":
                    TzoneOn = Convert.ToBoolean(node.InnerXml);
                    break;
                case "ErrorPage":
                    ErrorPage = Convert.ToBoolean(node.InnerXml);
                    break;
                case "UserCalendar":
                    UserCalendar = Convert.ToBoolean(node.InnerXml);
                    break;
                case "UseDecoPng":
                    UseDecoPng = Convert.ToBoolean(node.InnerXml);
                    break;
                case "ProjectName":
                    // InnerText yields the CDATA contents without the markers, so the name
                    // round-trips as written.
                    ProjectName = Convert.ToString(node.InnerText);
                    break;
                case "CommonPHP":
                    CommonPHP = Convert.ToBoolean(node.InnerText);
                    break;
                case "CssCompress":
                    // Convert.ToInt16 throws FormatException on non-numeric text and
                    // OverflowException outside -32768 to 32767.
                    CssCompress = Convert.ToInt16(node.InnerXml);
                    break;
                case "GoogleMap":
                    GoogleMap = node.InnerText;
                    break;
                case "TimeZone":
                    TimeZone = node.InnerText;
                    break;
                case "Canonical":
                    Canonical = node.InnerText;
                    break;
                case "UserHead":
                    UserHead = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Jquery":
                    Jquery = Convert.ToBoolean(node.InnerXml);
                    break;
                case "HTML5":
                    HTML5 = Convert.ToBoolean(node.InnerXml);
                    break;
                case "T_required":
                    T_required = Convert.ToBoolean(node.InnerXml);
                    break;
                case "S_required":
                    S_required = Convert.ToBoolean(node.InnerXml);
                    break;
                case "ImgQuality":
                       // ImgQuality is an int but is parsed as Int16, so a stored value must fit
                       // in a short.
                       ImgQuality = Convert.ToInt16(node.InnerXml);
                    break;
                case "ParaLinks":
                    ParaLinks = node.InnerText;
                    break;
                case "LinkTitle":
                    LinkTitle = Convert.ToInt16(node.InnerXml);
                    break;
                case "TabIdx":
                    TabIdx = Convert.ToInt16(node.InnerXml);
                    break;
                case "AutoBackup":
                    AutoBackup = Convert.ToBoolean(node.InnerXml);
                    break;
                case "PluginDataSave":
                    PluginDataSave = Convert.ToBoolean(node.InnerXml);
                    break;
                case "AutoBackupAsk":
                    AutoBackupAsk = Convert.ToBoolean(node.InnerXml);
                    break;
                case "AutoBackupPath":
                    AutoBackupPath = node.InnerText;
                    break;
                case "AutoBackupPurge":
                    AutoBackupPurge = Convert.ToInt16(node.InnerXml);
                    break;
                case "BrowserStart":
                    BrowserStart = Convert.ToInt16(node.InnerXml);
                    break;

                case "LinkMode":
                    // The element is named LinkMode on disk, matching the name ProjectWrite uses
                    // for LinkTextMode.
                    LinkTextMode = Convert.ToBoolean(node.InnerXml);
                    break;


                case "Css1File":
                    Css1File = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Cache":
                    Cache = Convert.ToBoolean(node.InnerXml);
                    break;
                case "Optimize":
                    Optimize = Convert.ToBoolean(node.InnerXml);
                    break;
                case "JsGzip":
                    JsGzip = Convert.ToBoolean(node.InnerXml);
                    break;
                case "CssGzip":
                    CssGzip = Convert.ToBoolean(node.InnerXml);
                    break;
                case "PageGzip":
                    PageGzip = Convert.ToBoolean(node.InnerXml);
                    break;
                case "ProjectId":
                    ProjectId = node.InnerText;
                    break;
                case "HashSalt":
                    HashSalt = node.InnerText;
                    break;
                case "FTPFile":
                    FTPFile = node.InnerText;
                    break;

                case "PrettyPhotoDesign":
                    PrettyPhotoDesign = node.InnerText;
                    break;
                case "PrettyPhotoOpacity":
                    PrettyPhotoOpacity = node.InnerText;
                    break;
                case "PrettyPhotoColor":
                    PrettyPhotoColor = node.InnerText;
                    break;
                case "PrettyPhotoAuto":
                    PrettyPhotoAuto = node.InnerText;
                    break;
                case "PrettyPhotoTime":
                    PrettyPhotoTime = node.InnerText;
                    break;


                case "Template":
                    Template = node.InnerText;
                    break;
                case "Design":
                    Design = node.InnerText;
                    break;
                case "DesignVersion":
                    DesignVersion = node.InnerText;
                    break;
                case "SubDesign":
                    SubDesign = node.InnerText;
                    break;
                case "ErrorReport":
                    ErrorReport = node.InnerText;
                    break;
                case "BeginDate":
                    BeginDate = node.InnerText;
                    break;
                case "LastSave":
                    LastSave = node.InnerText;
                    break;
                // Both LastUpdate and LastUpload fill LastUpload, while ProjectWrite only writes
                // LastUpload; if both occur, the later element wins.
                case "LastUpdate":
                case "LastUpload":
                    LastUpload = node.InnerText;
                    break;
                case "FontStyle":
                    Fontstyle = node.InnerText;
                    break;
                case "FontSize":
                    Fontsize = node.InnerText;
                    break;


                case "MetaRobots":
                    MetaRobots = Convert.ToInt16(node.InnerXml);
                    break;
                case "Favicon":
                    Favicon = Convert.ToInt16(node.InnerXml);
                    break;
                case "MetaLang":
                    MetaLang = node.InnerText;
                    break;
                case "PreTitle":
                    // InnerXml returns the escaped form that WriteString produced, so
                    // Sonderzeichen turns &amp;, &lt; and &gt; back into characters.
                    PreTitle = Sonderzeichen(node.InnerXml);
                    break;
                case "MetaAuthor":
                    // The MetaAuthor element feeds the Author field.
                    Author = Sonderzeichen(node.InnerXml);
                    break;
                case "Resource":
                    Resource = node.InnerText;
                    break;

                case "CommonPages":
                    CommonPages = node.InnerText;
                    break;

                case "CommonPagesData":
                    CommonPagesData = node.InnerText;
                    break;

                case "ResourceMode":
                    ResourceMode = Convert.ToBoolean(node.InnerXml);
                    break;
                case "MetaCustom":
                    // Turns back the &, < and > escapes that WriteString added, so markup entered for
                    // MetaCustom is restored.
                    string s = node.InnerXml; //Fucking HTML char replacer
                    s = s.Replace("&gt;",">");
                    s = s.Replace("&lt;","<");
                    // Replacing &amp; last keeps a user's literal &lt; intact: WriteString stored
                    // it as &amp;lt;, the two earlier replacements leave that alone, and this step
                    // yields &lt; again.
                    s = s.Replace("&amp;","&");
                    MetaCustom = s;
                    break;
                case "NavDepth":
                    // NavDepth is an int parsed as Int16, with the same range limit as ImgQuality.
                    NavDepth = Convert.ToInt16(node.InnerXml);
                    break;

                case "StructureLock":
                    StructureLock = Convert.ToBoolean(node.InnerXml);
                        break;
                case "AdvancedTree":
                        AdvancedTree = Convert.ToBoolean(node.InnerXml);
                        break;
                case "Move2Top":
                    Move2Top = Convert.ToBoolean(node.InnerXml);
                    break;
                case "PieSupport":
                    PieSupport = Convert.ToBoolean(node.InnerXml);
                    break;
                case "TplTooltip":
                    TplTooltip = Convert.ToBoolean(node.InnerXml);
                    break;

                 case "PrettyPhoto":
                    PrettyPhoto = Convert.ToBoolean(node.InnerXml);
                    break;

                 case "ClassTooltip":
                    ClassTooltip = Convert.ToBoolean(node.InnerXml);
                    break;
                 case "SwfObject":
                    SwfObject = Convert.ToBoolean(node.InnerXml);
                    break;
                 case "RemoveLink":
                    RemoveLink = Convert.ToBoolean(node.InnerXml);
                    break;
                 case "LiveThumb":
                    LiveThumb = Convert.ToBoolean(node.InnerXml);
                    break;
                 case "JqueryRequired":
                    JqueryRequired  = Convert.ToInt16(node.InnerXml);
                    break;

           }
        
        }
     /// <summary>
     /// Builds size uppercase letters, one random byte per letter. The byte modulo 26 is added to
     /// 65, the code of A; for example byte 200 gives 200 % 26 = 18, and 65 + 18 = 83, which is S.
     /// A size of 0 returns an empty string.
     /// </summary>
     private string RandomString(int size)
     {
        StringBuilder builder = new StringBuilder();
        // One-byte buffer that each GetBytes call in the loop refills.
        byte[] data = new byte[1];
        for (int i = 0; i < size; i++)
        {
           random.GetBytes(data);
           char  ch = Convert.ToChar(65 + data[0] % 26);
           builder.Append(ch);
        }
        return builder.ToString();
     }

    /// <summary>
    /// Writes the fields to file, replacing its contents. Before writing, it assigns any missing
    /// ProjectId and HashSalt and refreshes the design flags, so calling it changes those static
    /// fields as a side effect; Awe5Code is also changed in place. The element order is fixed, but
    /// ReadProjectData matches by name, so the order does not matter for loading.
    /// </summary>
    public void ProjectWrite(string file)
        {
        // The id is generated once and kept from then on, since ReadProjectData loads it back.
        if (string.IsNullOrEmpty(ProjectId))
            {
            string s= Convert.ToInt64( DateTime.Now.Ticks).ToString();
            // The tick count is printed in decimal and ten digits starting at index 5 are taken;
            // for a tick string 123456789012345678 that gives 6789012345 and the id c6789012345.
            // The string needs at least 15 digits or Substring throws ArgumentOutOfRangeException.
            ProjectId = "c"+ s.Substring(5,10);
            }

        if (string.IsNullOrEmpty(HashSalt))
        {
            // The salt becomes hs- followed by eight letters from RandomString, for example
            // hs-QKZMABTE; it is only generated when empty, so a loaded salt survives later saves.
            string s = RandomString(8);
            HashSalt = "hs-"+ s;
        }

         // These six flags follow the current design's Settings.Designs entry at save time,
         // replacing any value loaded from the file or set elsewhere.
         DesigneFluid = Settings.Designs[Design].Fluid;
         DesignResponsive = Settings.Designs[Design].Responsive;
         HTML5 = Settings.Designs[Design].HTML5;
         Jquery = Settings.Designs[Design].Jquery;
         T_required = Settings.Designs[Design].TopicRequired;
         S_required = Settings.Designs[Design].SideRequired;



        // A null encoding makes XmlTextWriter write UTF-8 and omit the encoding attribute from the
        // declaration; an existing file at this path is overwritten.
        XmlTextWriter textWriter = new XmlTextWriter(file, null);
        textWriter.WriteStartDocument();
        // Each setting becomes a child of one array root. The newline text after each element only
        // puts one element per line, and ReadProjectData's switch ignores such nodes.
        textWriter.WriteStartElement("array");
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Awe5Code");
        // Removes the markers that a read through InnerXml left in the value, because WriteCData
        // throws ArgumentException on text containing ]]>. The static field itself is rewritten,
        // not just the copy that gets saved.
        Awe5Code = Awe5Code.Replace("<![CDATA[","");
        Awe5Code = Awe5Code.Replace("]]>","");
        textWriter.WriteCData(Awe5Code.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Awe5Active");
        // Booleans are written with bool.ToString as True or False, the form Convert.ToBoolean
        // reads back.
        textWriter.WriteString(Awe5Active.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        
        textWriter.WriteStartElement("OG");
        textWriter.WriteString(OG.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        
        textWriter.WriteStartElement("CssCompress");
        textWriter.WriteString(CssCompress.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        textWriter.WriteStartElement("OptimizeImages");
        textWriter.WriteString(OptimizeImages.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        textWriter.WriteStartElement("UseDesignFont");
        textWriter.WriteString(UseDesignFont.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        textWriter.WriteStartElement("LazyLoad");
        textWriter.WriteString(LazyLoad.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        
        textWriter.WriteStartElement("DesigneFluid");
        textWriter.WriteString(DesigneFluid.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        
        textWriter.WriteStartElement("MailProvider");
        textWriter.WriteString(MailProvider.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        
        textWriter.WriteStartElement("DesignResponsive");
        textWriter.WriteString(DesignResponsive.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
 
        textWriter.WriteStartElement("ImgFooterSupport");
        textWriter.WriteString(ImgFooterSupport.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
               
        textWriter.WriteStartElement("SmilieBox");
        textWriter.WriteString(SmilieBox.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
       
        textWriter.WriteStartElement("TabIdx");
        textWriter.WriteString(TabIdx.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("UserHtAccess");
        textWriter.WriteString(UserHtAccess.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("Footer");
        textWriter.WriteString(Footer.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("FooterImg");
        textWriter.WriteString(FooterImg.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("Robots");
        textWriter.WriteString(Robots.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("UserCalendar");
        textWriter.WriteString(UserCalendar.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        
        textWriter.WriteStartElement("ErrorPage");
        textWriter.WriteString(ErrorPage.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 

        textWriter.WriteStartElement("ProjectName");
        // CDATA keeps markup characters in the name unescaped on disk; the read side uses
        // InnerText, which drops the markers.
        textWriter.WriteCData(ProjectName);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("UseSessionDir");
        textWriter.WriteString(UseSessionDir.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Jquery");
        textWriter.WriteString(Jquery.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("CommonPHP");
        textWriter.WriteString(CommonPHP.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("HTML5");
        textWriter.WriteString(HTML5.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("S_required");
        textWriter.WriteString(S_required.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("T_required");
        textWriter.WriteString(T_required.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("UseDecoPng");
        textWriter.WriteString(UseDecoPng.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("TimeZone");
        textWriter.WriteString(TimeZone.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("TzoneOn");
        textWriter.WriteString(TzoneOn.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("GoogleMap");
        textWriter.WriteString(GoogleMap);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");


        textWriter.WriteStartElement("ParaLinks");
        textWriter.WriteString(ParaLinks);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("ImgQuality");
        textWriter.WriteString(ImgQuality.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("UserHead");
        textWriter.WriteString(UserHead.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("AutoBackup");
        textWriter.WriteString(AutoBackup.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("PluginDataSave");
        textWriter.WriteString(PluginDataSave.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Canonical");
        textWriter.WriteString(Canonical.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("AutoBackupAsk");
        textWriter.WriteString(AutoBackupAsk.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("AutoBackupPath");
        textWriter.WriteString(AutoBackupPath.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("AutoBackupPurge");
        textWriter.WriteString(AutoBackupPurge.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
       //Need for backup to allow the import to detect the engiel
        textWriter.WriteStartElement("Cache");
        textWriter.WriteString(Cache.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n"); 
        textWriter.WriteStartElement("Optimize");
        textWriter.WriteString(Optimize.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");         
        
        // LinkTextMode is saved under the element name LinkMode, the name ReadProjectData looks
        // for.
        textWriter.WriteStartElement("LinkMode");
        textWriter.WriteString(LinkTextMode.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");         

        textWriter.WriteStartElement("Css1File");
        textWriter.WriteString(Css1File.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("CssGzip");
        textWriter.WriteString(CssGzip.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");  
        
        textWriter.WriteStartElement("JsGzip");
        textWriter.WriteString(JsGzip.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");  

        textWriter.WriteStartElement("PageGzip");
        textWriter.WriteString(PageGzip.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");  

        textWriter.WriteStartElement("BrowserStart");
        textWriter.WriteString(BrowserStart.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Template");
        // FullName makes the stored path absolute, resolving a relative Template against the
        // process's current directory at save time.
        DirectoryInfo di = new DirectoryInfo(Template);
        textWriter.WriteString(di.FullName);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        // These come from fields that ReadProjectData resets to Settings values and never reads
        // back, so the elements record the program version that last saved the file.
        textWriter.WriteStartElement("CurrentVersion");
        textWriter.WriteString(CurrentVersion);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
       
        textWriter.WriteStartElement("CurrentFileVersion");
        textWriter.WriteString(CurrentFileVersion);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("PrettyPhotoDesign");
        textWriter.WriteString(PrettyPhotoDesign);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("PrettyPhotoOpacity");
        textWriter.WriteString(PrettyPhotoOpacity);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("PrettyPhotoColor");
        textWriter.WriteString(PrettyPhotoColor);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("PrettyPhotoAuto");
        textWriter.WriteString(PrettyPhotoAuto);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        textWriter.WriteStartElement("PrettyPhotoTime");
        textWriter.WriteString(PrettyPhotoTime);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Design");
        textWriter.WriteString(Design);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        
        textWriter.WriteStartElement("DesignVersion");
        textWriter.WriteString(DesignVersion);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        
        textWriter.WriteStartElement("SubDesign");
        textWriter.WriteString(SubDesign);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");



        textWriter.WriteStartElement("BeginDate");
        textWriter.WriteString(BeginDate);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        // Saving the generated id and salt is what lets ReadProjectData restore them, so they stay
        // stable across saves.
        textWriter.WriteStartElement("ProjectId");
        textWriter.WriteString(ProjectId);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");  

        textWriter.WriteStartElement("HashSalt");
        textWriter.WriteString(HashSalt);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("LastSave");
        textWriter.WriteString(LastSave);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("CommonPages");
        textWriter.WriteString(CommonPages);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("CommonPagesData");
        textWriter.WriteString(CommonPagesData);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("LastUpload");
        textWriter.WriteString(LastUpload);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("ErrorReport");
        textWriter.WriteString(ErrorReport);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("LinkTitle");
        textWriter.WriteString(LinkTitle.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("FontSize");
        textWriter.WriteString(Fontsize);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("NavDepth");
        textWriter.WriteString(NavDepth.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("MetaLang");
        textWriter.WriteString(MetaLang);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Resource");
        textWriter.WriteString(Resource);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
        
        textWriter.WriteStartElement("FTPFile");
        textWriter.WriteString(FTPFile);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("ResourceMode");
        textWriter.WriteString(ResourceMode.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        // Author is saved as MetaAuthor, the name ReadProjectData matches.
        textWriter.WriteStartElement("MetaAuthor");
        textWriter.WriteString(Author);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("MetaCustom");
        // WriteString escapes the markup here. ReadProjectData restores &, < and > when reading.
        textWriter.WriteString(MetaCustom);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("MetaRobots");
        textWriter.WriteString(MetaRobots.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("Favicon");
        textWriter.WriteString(Favicon.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        // WriteString escapes &, < and > here; Sonderzeichen restores them when the file is read.
        textWriter.WriteStartElement("PreTitle");
        textWriter.WriteString(PreTitle);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("FontStyle");
        textWriter.WriteString(Fontstyle);
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("StructureLock");
        textWriter.WriteString(StructureLock.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("AdvancedTree");
        textWriter.WriteString(AdvancedTree.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("JqueryRequired");
        textWriter.WriteString(JqueryRequired.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");


        textWriter.WriteStartElement("Move2Top");
        textWriter.WriteString(Move2Top.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("PieSupport");
        textWriter.WriteString(PieSupport.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("TplTooltip");
        textWriter.WriteString(TplTooltip.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("ClassTooltip");
        textWriter.WriteString(ClassTooltip.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("RemoveLink");
        textWriter.WriteString(RemoveLink.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("SwfObject");
        textWriter.WriteString(SwfObject.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("LiveThumb");
        textWriter.WriteString(LiveThumb.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");

        textWriter.WriteStartElement("PrettyPhoto");
        textWriter.WriteString(PrettyPhoto.ToString());
        textWriter.WriteEndElement();
        textWriter.WriteString("\n");
      





        //Done

        textWriter.WriteEndElement();
        // Close writes out the remaining buffered XML and releases the file before its timestamp
        // is set.
        textWriter.Close();
        // The modification time is set after closing, once no further writes will change it.
        File.SetLastWriteTime(file, DateTime.Now); 
        }
    }

}
