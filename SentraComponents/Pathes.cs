using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pathes
{
    /// <summary>Paths the main program sets at start-up for the libraries and plug-ins.</summary>
    public static class SystemPathes
    {
        public static string ToolLang = "";
        public static string EditLang = "";
        public static string ImageEditLang = "";
        public static string HelpFile = "";
        public static string ScintillaSetupFile = "";
        public static string Path2Presets = "";
        public static string StartPath = "";
        public static string HTMLEditPropertiesSave = "";
        /// <summary>The help folder; {{Lang}} stands for the language code.</summary>
        public static string HelpFileTemplate = AppDomain.CurrentDomain.BaseDirectory + "help\\{{Lang}}\\";
    }

    /// <summary>The loaded plug-ins and their icons, shared with the plug-ins.</summary>
    public static class SystemProperties
    {
        public static LangCtrl.LangCtrl HelpIndexes;
        public static Dictionary<string, Pages.Plugins> xPlugins = new Dictionary<string, Pages.Plugins>();
        public static ImageList xPluginImages;
    }

    public static class ImageEditorPathes
    {
        public static string HistoryPath = "";
        public static string PresetPath = "";
    }

    /// <summary>The browsers a preview can be shown in; BrowserHash is the chosen one's path ("intern" for the built-in one).</summary>
    public static class InstalledBrowser
    {
        public static List<Browser> BrowserList = new List<Browser>();
        public static string BrowserHash = "";
    }

    public class Browser
    {
        public string Name = "";
        public string Path = "";
        public string IconPath = "";
        public Image Icon;
    }
}
