using System.Collections.Generic;

namespace PluginIF
{
    // Parameter class between main app and plugin
    public class PluginData
    {
        // Property with get and set accessors.
        public string ID {
            get => _id;
            set => _id = value;
        }

        public bool Edit
        {
            get => _edit;
            set => _edit = value;
        }

        public string Path2Images {
            get => _path2images;
            set => _path2images = value;
        }

        // Descriptor: filled by the plug-in in GetAllInfos and read by the host (SentraInit).
        public string PluginVersion { get; set; } = "";
        /// <summary>The interface version the plug-in requires; the host skips it when above IVersion.</summary>
        public string RVersion { get; set; } = "";
        /// <summary>The host's interface version. No plug-in sets it.</summary>
        public string IVersion { get; set; } = "0001";
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public string Languages { get; set; } = "";
        public string Author { get; set; } = "";
        public string AuthorWWW { get; set; } = "";
        public string AuthorWWW1 { get; set; } = "";
        public string Category { get; set; } = "";
        public string UpdatePath { get; set; } = "";
        public string UpdateAttr { get; set; } = "";
        public List<string> UsedImages { get; set; } = new List<string>();
        public bool Editable { get; set; }
        public bool Previewable { get; set; }
        public bool General { get; set; }
        public bool Footer { get; set; }
        public bool Header { get; set; }
        public bool HeaderAdv { get; set; }
        public bool Responsive { get; set; }
        public bool CsvTrash { get; set; }
        public bool CsvDatTrash { get; set; }
        public bool HideFromSelector { get; set; }
        /// <summary>Only core plug-ins set it false.</summary>
        public bool Removeable { get; set; } = true;
        public bool JustFooter { get; set; }
        public bool JustHeader { get; set; }
        public bool Serverscript { get; set; }
        public bool OnlinePlugin { get; set; }
        public bool AllowNavigation { get; set; }
        public bool FlashRequired { get; set; }
        public bool UseFlash { get; set; }
        public bool UseH2Text { get; set; }
        public bool IeNet { get; set; }
        public bool HideIfMobile { get; set; }
        public bool HideShadow { get; set; }
        public bool CanFullWidth { get; set; }

        // Call parameters: filled by the host before PlugEditor; the editor reads and writes the
        // files they name itself.
        public string PlugLang { get; set; } = "";
        public string EditorLang { get; set; } = "";
        public string ToolLang { get; set; } = "";
        public string DataFile { get; set; } = "";
        public string CsvFile { get; set; } = "";
        public string PreFile { get; set; } = "";
        public string CssFile { get; set; } = "";
        public string PresetFile { get; set; } = "";
        public bool VTD { get; set; }
        /// <summary>The editor confirms without being shown.</summary>
        public bool SilentMode { get; set; }
        public Dictionary<string, Pages.Page> PageStructure { get; set; } = new Dictionary<string, Pages.Page>();
        /// <summary>The error the host reports for this paragraph, or null.</summary>
        public PluginErrors Errors { get; set; }
        /// <summary>The paragraph's key; the host sets it.</summary>
        public string MyID { get; set; } = "";
        /// <summary>Set by the plug-in itself.</summary>
        public string MyOwnID { get; set; } = "";

        public PluginData()
        {
        }

        /// <summary>
        /// Empty-string defaults keep ID and Path2Images non-null until a caller assigns null;
        /// setters store any value unchecked.
        /// </summary>
        private string _id = "";
        private string _path2images = "";
        private bool _edit = false;
    }
}

namespace PluginIF
{
    /// <summary>An error the host found in a paragraph; Para1 is the key of the page it concerns.</summary>
    public class PluginErrors
    {
        public string Para1 { get; set; } = "";
    }
}
