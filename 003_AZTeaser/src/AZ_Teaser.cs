/*
 * Implements a plugin that the host drives through the SentraPlugin members: GetAllInfos reports
 * fixed metadata and capability flags, PlugEditor opens a modal Editor over the host's PluginData
 * and hands that same object back, and the image and download queries report no files.
 * AZ_TeaserData is a separate settings holder whose fields start with default values and whose
 * properties read and write them directly. No state is kept between calls, and each PlugEditor
 * call creates and disposes its own form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;

namespace AZ_Teaser
{
    /// <summary>
    /// Settings holder whose properties pass straight through to their fields with no checks, so
    /// null, empty or out-of-range values such as a negative UseVal are stored as given.
    /// </summary>
    public class AZ_TeaserData
    {
        #region Variables

        private bool _twocolumns = false;
        private bool _manualmode = false;
        private int _pagetyp = 0;
        private string _cdata = "0001";
        private string _manualdata = "";
        /// <summary>
        /// Font size is kept as text, not a number, so any reader has to parse it before doing
        /// arithmetic.
        /// </summary>
        private string _fontsize = "100";
        private string _selectmode = "allpages";
        /// <summary>
        /// Colours are stored as short CSS-style hex strings, for example "#999" for a mid grey.
        /// </summary>
        private string _bordercolor = "#999";
        private string _discolor = "#666";
        private string _bgpreview = "#fff";
        private string _txtcolor = "#666";
        private string _numcolor = "#ccc";
        private string _selcolor = "#444";
        private string _txtnoentries = "No entries.";
        private string _addlinks = "";

        private int _listmode = 0;

        private bool _useorglcolor = true;
        private bool _usecut = false;
        private int _useval = 100;

        private bool _showcount = true;

        private bool _targettop = false;
        private bool _usecookie = false;
        private bool _showdescription = false;
        private bool _showdescriptionhidden = false;

        #endregion Variables
        #region public Properties

        public bool TwoColumns { get { return _twocolumns; } set { _twocolumns = value; } }
        public bool ManualMode { get { return _manualmode; } set { _manualmode = value; } }
        public int PageTyp { get { return _pagetyp; } set { _pagetyp = value; } }
        public string Cdata { get { return _cdata; } set { _cdata = value; } }
        public string ManualData { get { return _manualdata; } set { _manualdata = value; } }
        public string FontSize { get { return _fontsize; } set { _fontsize = value; } }
        public string SelectMode { get { return _selectmode; } set { _selectmode = value; } }
        public string BorderColor { get { return _bordercolor; } set { _bordercolor = value; } }
        public string DisColor { get { return _discolor; } set { _discolor = value; } }
        public string BgPreview { get { return _bgpreview; } set { _bgpreview = value; } }
        public string TxtColor { get { return _txtcolor; } set { _txtcolor = value; } }
        public string NumColor { get { return _numcolor; } set { _numcolor = value; } }
        public string SelColor { get { return _selcolor; } set { _selcolor = value; } }
        public string TxtNoEntries { get { return _txtnoentries; } set { _txtnoentries = value; } }
        public string AddLinks { get { return _addlinks; } set { _addlinks = value; } }

        public int ListMode { get { return _listmode; } set { _listmode = value; } }

        public bool UseOrgLcolor { get { return _useorglcolor; } set { _useorglcolor = value; } }
        public bool UseCut { get { return _usecut; } set { _usecut = value; } }
        public int UseVal { get { return _useval; } set { _useval = value; } }

        public bool ShowCount { get { return _showcount; } set { _showcount = value; } }

        public bool TargetTop { get { return _targettop; } set { _targettop = value; } }

        public bool UseCookie { get { return _usecookie; } set { _usecookie = value; } }
        public bool ShowDescription { get { return _showdescription; } set { _showdescription = value; } }
        public bool ShowDescriptionHidden { get { return _showdescriptionhidden; } set { _showdescriptionhidden = value; } }


        #endregion
    }

    public class AZ_Teaser : SentraPlugin
    {
        /// <summary>
        /// Sets the editor's Data before showing it, because the form works on that object while it
        /// is open.
        /// </summary>
        public PluginData PlugEditor(PluginData inputString)
        {
            Editor newForm = new Editor();

            newForm.Data = inputString;

            // ShowDialog blocks until the form closes, and WinForms does not dispose a modal form
            // on close, so Dispose releases its resources explicitly.
            newForm.ShowDialog();
            newForm.Dispose();

            // The input object itself is returned rather than a copy, so the host sees whatever
            // the dialog changed on that instance.
            return inputString;
        }
        /// <summary>
        /// Returns the same constant on every call, so the host always gets one fixed identity for
        /// this plugin.
        /// </summary>
        public string GetID()
        {
            return "2269c59d-7381-4d43-aea2-05b140d05ac8";
        }

        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// Always returns a new empty list, whatever the input, so no image files are reported;
        /// GetUsedDownloads below does the same for downloads.
        /// </summary>
        public List<string> GetUsedImages(PluginData inputString)
        {
            List<string> list = new List<string>();

            return list;
        }
        public List<string> GetUsedDownloads(PluginData inputString)
        {
            List<string> list = new List<string>();

            return list;
        }

        /// <summary>
        /// Read afresh on every access from the assembly that holds this class.
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public PluginData GetAllInfos()
        {
            PluginData newData = new PluginData();

            newData.PluginVersion = string.Format(" {0}", AssemblyVersion);
            newData.RVersion = "0001";
            newData.Name = "_az_teaser";
            newData.Description = "_az_description";
            // Two language codes joined by a pipe character.
            newData.Languages = "de|en";
            newData.Author = "Plugin Authors";
            newData.AuthorWWW = "https://www.plugin-vendor.example";

            // Marks the plugin as editable and previewable and allows it in the footer, while
            // General and Header are switched off.
            newData.Editable = true;
            newData.Previewable = true;
            newData.General = false;
            newData.Footer = true;
            newData.Header = false;

            newData.Category = "sitemap";

            return newData;
        }

    }

}
