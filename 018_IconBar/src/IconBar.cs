using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;

namespace IconBar
{
    /// <summary>
    /// An implementation of a special comparer for the list view
    /// </summary>
    public class ToolStripItemComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Comparing the strings
        /// </summary>
        /// <param name="x">The first value</param>
        /// <param name="y">The second value</param>
        /// <returns>Results like the string comparer do</returns>
        public int Compare(object x, object y)
        {
            // Both arguments are cast before any comparison is made, so a mixed list fails here
            // rather than sorting partially.
            ToolStripItem toolStripItem1 = (ToolStripItem)x;
            ToolStripItem toolStripItem2 = (ToolStripItem)y;

            // Compares the item captions case-insensitively, so items differing only in letter
            // case sort as equal. The casts throw InvalidCastException if the list holds anything
            // that is not a ToolStripItem, and a null item throws when its Text is read.
            return string.Compare(toolStripItem1.Text, toolStripItem2.Text, true);
        }
    }

    /// <summary>
    /// This class is the plugin base for the communication between the sentra editor and the plugin
    /// </summary>
    public class IconBar : SentraPlugin
    {
        /// <summary>
        /// This method is called if the editor of this plugin or file necessary
        /// </summary>
        /// <param name="inputString">The informations are given to the plugin if neccessary for that plugin</param>
        /// <returns>The same string like the parameter is normally, if not the plugin itself calls the function to save the data</returns>
        public PluginData PlugEditor(PluginData inputString)
        {
            // A new editor form is created on every call, so no state carries over from one
            // editing session to the next.
            Editor edit = new Editor();
            // The data has to be assigned before ShowDialog, so the editor can load the current
            // bar settings when it opens.
            edit.Data = inputString;
            // ShowDialog blocks until the editor window closes, so the host only gets the data
            // back after the user has finished editing.
            edit.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so the form is disposed
            // explicitly here to release its window handle.
            edit.Dispose();

            // The same object that went into the dialog comes back out. Any changes the editor
            // made through edit.Data show up here only if Data keeps this instance and does not
            // swap in a copy.
            return inputString;
        }

        /// <summary>
        /// Returns the global unique identifier for this plugin
        /// </summary>
        /// <returns>A string with the GUID</returns>
        public string GetID() {
            // This ID is only for information, it can be ...
            // ... unique if SentraTemplate features are requested ...
            // ... only to define to the overall system if the example was used.
            return "432B7FB5-84AC-4964-B6E4-10AE7CAE1124";
        }

        /// <summary>
        /// This method is called after the loading of the plugin
        /// </summary>
        /// <returns>Must be in all cases "true" or nothing will work</returns>
        public bool Init() {
            // The host treats false as a failed load, so this must stay true as long as the plugin
            // needs no setup.
            return true;
        }

        /// <summary>
        /// Asks the plugin which images are requested at the moment
        /// </summary>
        /// <param name="inputString">The data used by the plugin that can help to use features like the placeholder</param>
        /// <returns>A list of strings contains the images</returns>
        public List<string> GetUsedImages(PluginData inputString)
        {
            // The bar asks the host to publish no images, so this always returns an empty list
            // rather than null. That way callers can iterate over it without a null check.
            List<string> usedpics = new List<string>();

            return usedpics;
        }

        /// <summary>
        /// Asks the plugin which download items are requested at the moment
        /// </summary>
        /// <param name="inputString">The data used by the plugin that can help to use features like the placeholder</param>
        /// <returns>A list of strings contains the download items</returns>
        public List<string> GetUsedDownloads(PluginData inputString)
        {
            // Downloads work the same way: the list is always empty, never null.
            List<string> useddls = new List<string>();

            return useddls;
        }

        /// <summary>
        /// Returns all parameters for a plugin what it is
        /// </summary>
        /// <returns>A special data field with all informations</returns>
        public PluginData GetAllInfos()
        {
            // A new info object is built on every call, so callers can change the result without
            // affecting later calls.
            PluginData plg = new PluginData();

            // The version of the DLL is given here to ...
            // ... find plugin verions in the list of installed components.
            plg.PluginVersion = "1.3.0.0";

            // This is the version of the iconbar plugin. It is going to be used in
            // ... correlation with the file version number "r3" and the plugin version number "RVersion".
            // To indentify the true identity of the plugin working with a special file.
            plg.RVersion = "0001";

            // Name and descriptive text are only display values and are used to
            // ... detect the source 
            plg.Name = "_iconbar";
            // Name and Description hold keys with a leading underscore rather than finished text,
            // and they are kept in that form.
            plg.Description = "_description";

            // The category is set as seperated words. It is used for filter and is used as category
            // ... in the normal component installer.
            plg.Category = "community social diverses";

            // The name of the author is obvious and will be the one that is
            // ... displayed in the list.
            plg.Author = "Northwind Works";

            // If "Previewable" is true then the file is able to have a window to preview its data as bitmap.
            // ... The window needs on this organisation unit a caller button and that is given by this information.
            // ... On "Automatic publish" this window is used for file and the given bitmap is used as miniature on startup.
            plg.Previewable = true;

            // If the plugin has a homepage of the author or somebody else the URL can be given here.
            // ... It is used to call the website if clicked on the description text in editor.
            plg.AuthorWWW = "";

            // If the plugin can be changed by editor set to true, if not use false.
            // This option is used by the plugin to identify if the editor should be called.
            // It is also set ready, readonly or invisible by this property in the template editor.
            plg.Editable = true;

            // This flag value set the plugin to be useful for the general site (not a single page dependend plugin)
            // ... and therefore it can be found in the RPLGEDIT part of the SDT system
            plg.General = false;

            // Optional headers/footers are available
            plg.Footer = true;

            // Previewable, Editable and Footer are true while General is false, so the host offers
            // this plugin per page, with a preview and the editor, rather than site-wide.
            return plg;
        }
    }

    /// <summary>
    /// Special interloper
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles have to be enabled before any form is created, or the controls are
            // drawn in the classic style.
            Application.EnableVisualStyles();
            // This has to be called before the first window is created, otherwise WinForms throws
            // InvalidOperationException. Passing false selects GDI-based text rendering.
            Application.SetCompatibleTextRenderingDefault(false);
            // When the program runs on its own, it opens the editor with no data assigned, so the
            // editor has to cope with Data left unset.
            Application.Run(new Editor());
        }
    }

    /// <summary>
    /// Implements the data structures of an iconbar object in the template object
    /// </summary>
    public class IconBarData
    {
        /// <summary>
        /// True if the bar is placed on the top of the window, false if on the bottom
        /// </summary>
        public bool DesignPos { get { return _designpos; } set { _designpos = value; } }

        /// <summary>
        /// Typical size for the icons in px (0 for the default)
        /// </summary>
        public int DesignSize { get { return _designsize; } set { _designsize = value; } }

        /// <summary>
        /// Designstyle for the bar (normally not used)
        /// </summary>
        public int DesignStyle { get { return _designstyle; } set { _designstyle = value; } }

        /// <summary>
        /// Typical size for the Paragraphs (0 for the default)
        /// </summary>
        public int ParaSize { get { return _parasize; } set { _parasize = value; } }

        /// <summary>
        /// Designstyle for the paragraphs (0 for the default)
        /// </summary>
        public int ParaStyle { get { return _parastyle; } set { _parastyle = value; } }

        /// <summary>
        /// Designstyle for the paragraphs in text mode (0 for the default)
        /// </summary>
        public int ParaMode { get { return _paramode; } set { _paramode = value; } }

        /// <summary>
        /// True if the user can't change the contents
        /// </summary>
        public bool HideUserText { get { return _HideUserText; } set { _HideUserText = value; } }

        /// <summary>
        /// (bool) True if the bar is allowed to wrap ion small widths
        /// </summary>
        public bool AllowWrap { get { return _allowwrap; } set { _allowwrap = value; } }

        /// <summary>
        /// (bool) True if the paragraph is placed above or below for the text mode
        /// </summary>
        public bool ParagraphPos { get { return _paragraphpos; } set { _paragraphpos = value; } }

        /// <summary>
        /// (bool) True if the icon use buttons, false if they use text only (similar to tabs in HTML)
        /// </summary>
        public bool ButtonMode { get { return _buttonmode; } set { _buttonmode = value; } }

        /// <summary>
        /// Stringified true or false if the paragraph line is left aligned (still given)
        /// </summary>
        public string ParaAlign { get { return _paraalign; } set { _paraalign = value; } }

        /// <summary>
        /// All iconbar data by stringified structures
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string IconData { get { return _icondata; } set { _icondata = value; } }

        /// <summary>
        /// Modal data for modal windows inside the bar
        /// </summary>
        public string ModalData { get { return _modaldata; } set { _modaldata = value; } }

        /// <summary>
        /// Colour for the text and some bar parts
        /// </summary>
        public string GlobalColor { get { return _globalcolor; } set { _globalcolor = value; } }

        /// <summary>
        /// Background for small parts of the bar 
        /// </summary>
        public string GlobalBackground { get { return _globalbackground; } set { _globalbackground = value; } }

        /// <summary>
        /// The template language file to check for available standard texts
        /// </summary>
        public string TemplateLang { get { return _TemplateLang; } set { _TemplateLang = value; } }

        /// <summary>
        /// Texts by stringified structures to fit language to designers needs
        /// </summary>
        public string Texts { get { return _Texts; } set { _Texts = value; } }

        /// <summary>
        /// These field initializers set the defaults for a new bar. Every size, style and mode is
        /// 0, meaning "use the default", and every flag is false except _paragraphpos.
        /// </summary>
        private bool _designpos = false;
        private int _designsize = 0;
        private int _designstyle = 0;
        private int _parasize = 0;
        private int _parastyle = 0;
        private int _paramode = 0;
        private bool _HideUserText = false;
        private bool _allowwrap = false;
        /// <summary>
        /// Paragraph placement defaults to true, unlike the other flags.
        /// </summary>
        private bool _paragraphpos = true;
        private bool _buttonmode = false;

        /// <summary>
        /// An empty _paraalign means that no alignment has been stored yet.
        /// </summary>
        private string _paraalign = "";
        /// <summary>
        /// A new bar starts with no items, because _icondata is empty until the editor writes its
        /// item list.
        /// </summary>
        private string _icondata = "";
        /// <summary>
        /// New bars start with "search" as their modal data.
        /// </summary>
        private string _modaldata = "search";
        /// <summary>
        /// The global colours use the three-digit CSS hex form. For example, "#888" expands to
        /// #888888.
        /// </summary>
        private string _globalcolor = "#000";
        private string _globalbackground = "#888";
        /// <summary>
        /// New bars check the "de" language file for standard texts until another one is set.
        /// </summary>
        private string _TemplateLang = "de";
        private string _Texts = "";
    }

    /// <summary>
    /// A single item in the iconbar
    /// </summary>
    public class IconBarDataItem
    {
        /// <summary>
        /// The item type
        /// </summary>
        public string Type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// The given link details depending on the item type
        /// </summary>
        public string LinkData { get { return _linkdata; } set { _linkdata = value; } }

        /// <summary>
        /// The given link title (normally abstract from href)
        /// </summary>
        public string LinkTitle { get { return _linktitle; } set { _linktitle = value; } }

        /// <summary>
        /// A special type for the item
        /// </summary>
        public string SubType { get { return _subtype; } set { _subtype = value; } }

        /// <summary>
        /// Color for the background as HEX
        /// </summary>
        public string BackColor { get { return _backcolor; } set { _backcolor = value; } }

        /// <summary>
        /// Color for the foreground as HEX
        /// </summary>
        public string ForeColor { get { return _forecolor; } set { _forecolor = value; } }

        /// <summary>
        /// Special use depending on user input only (modes of the link like new window)
        /// </summary>
        public int HrefMode { get { return _hrefmode; } set { _hrefmode = value; } }

        /// <summary>
        /// Possible icon name (Usually Font/Awesome glyph strings)
        /// </summary>
        public string Icon { get { return _icon; } set { _icon = value; } }

        /// <summary>
        /// The caption of the item
        /// </summary>
        public string Text { get { return _text; } set { _text = value; } }

        /// <summary>
        /// The link for the item (towards internal, external pages or similar)
        /// </summary>
        public string Href { get { return _href; } set { _href = value; } }

        /// <summary>
        /// HTML attributes that has to be loaded for the link
        /// </summary>
        public string Attributes { get { return _attributes; } set { _attributes = value; } }

        /// <summary>
        /// Special style for the link
        /// </summary>
        public string IconClass { get { return _iconclass; } set { _iconclass = value; } }

        /// <summary>
        /// True if normal colors are used (instead of default template colors)
        /// </summary>
        public bool CustomColors { get { return _customcolors; } set { _customcolors = value; } }

        /// <summary>
        /// True if visibility is set by IconBarDataItem.VisibilityClass
        /// </summary>
        public bool Visible { get { return _visible; } set { _visible = value; } }

        /// <summary>
        /// Visibility class for HTML5
        /// </summary>
        public int VisibilityClass { get { return _visibilityclass; } set { _visibilityclass = value; } }

        /// <summary>
        /// Add/sub icon display size depending on global settings in IconBarData.DesignSize
        /// </summary>
        public int AweAdd { get { return _aweadd; } set { _aweadd = value; } }

        /// <summary>
        /// Deep copy of the object to allow structured copy and paste
        /// </summary>
        /// <returns>The copy of the current object instance</returns>
        public IconBarDataItem Clone()
        {
            // MemberwiseClone makes a shallow copy. That is enough for this class, because every
            // field is either a value type or an immutable string, so a change to the copy never
            // reaches the original item.
            return (IconBarDataItem)MemberwiseClone();
        }

        /// <summary>
        /// A new item starts as a social link of subtype facebook, showing fa-search, so it is
        /// valid before the user edits anything.
        /// </summary>
        private string _type = "social";
        private string _linkdata = "";
        private string _linktitle = "";
        private string _subtype = "facebook";
        /// <summary>
        /// Item colours use the six-digit hex form. The default is white text (#ffffff) on black
        /// (#000000), and these colours apply only when CustomColors is true.
        /// </summary>
        private string _backcolor = "#000000";
        private string _forecolor = "#ffffff";
        private int _hrefmode = 0;
        private string _icon = "fa-search";
        private string _text = "";
        /// <summary>
        /// Href defaults to "#", so a new item still produces a link that points nowhere rather
        /// than an empty href.
        /// </summary>
        private string _href = "#";
        private string _attributes = "";
        private string _iconclass = "";

        private bool _customcolors = false;
        /// <summary>
        /// Items are visible by default, and VisibilityClass 0 leaves the visibility unrestricted.
        /// </summary>
        private bool _visible = true;

        private int _visibilityclass = 0;
        /// <summary>
        /// AweAdd is an offset applied to IconBarData.DesignSize. For example, a DesignSize of 24
        /// with an AweAdd of -4 gives 20.
        /// </summary>
        private int _aweadd = 0;
    }
}
