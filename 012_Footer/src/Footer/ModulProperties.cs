namespace Footer
{
    /// <summary>
    /// One block of the footer grid. A slot is in use when Active is true; Column and Index are
    /// its place in the grid. Strings start empty so a fresh slot can be saved and compared.
    /// </summary>
    public class ModulProperties
    {
        public bool Active { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Deleted { get; set; }
        /// <summary>Set for a Plugin block whose plug-in is not installed.</summary>
        public bool Error { get; set; }
        /// <summary>A key of the panel's language file, or a plug-in's translated name.</summary>
        public string Caption { get; set; } = "";
        /// <summary>Space-separated language keys shown in brackets after the caption.</summary>
        public string Description { get; set; } = "";
        public string Data { get; set; } = "";
        /// <summary>Header, HTML, Plugin, Empty, UserLinks, Text, HR, CommonPagesVertical or MainTopic.</summary>
        public string Type { get; set; } = "";
        /// <summary>A Plugin block's key in Pathes.SystemProperties.xPlugins.</summary>
        public string PluginID { get; set; } = "";
        public string PluginPath { get; set; } = "";
        /// <summary>left, right, center or off.</summary>
        public string Align { get; set; } = "left";
        /// <summary>A Plugin block's data file, a name in the footer paragraph's folder.</summary>
        public string DataFile { get; set; } = "";
        /// <summary>The icon as Base64, '=' written as "{{EQUAL}}".</summary>
        public string Image { get; set; } = "";
        public int Index { get; set; }
        public int Column { get; set; }
        public int Instance { get; set; }
        public int Visible { get; set; }
        public int ImgIndex { get; set; }

        public ModulProperties Clone()
        {
            return (ModulProperties)MemberwiseClone();
        }
    }

    /// <summary>What the panel asks its host to do with the block at [X, Y]; ModulData is a copy of it.</summary>
    public class ActionEventArgs : System.EventArgs
    {
        public Actions Action { get; set; } = Actions.None;
        public int X { get; set; }
        public int Y { get; set; }
        public ModulProperties ModulData { get; set; }
    }
}
