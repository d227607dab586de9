namespace Pages
{
    /// <summary>
    /// One entry of the host's plug-in table (Sentra.xPlugins, keyed by the plug-in ID): filled
    /// by SentraInit from a simple plug-in's descriptor or an advanced plug-in's GetAllInfos.
    /// Strings start empty, so a half-filled entry can still be listed.
    /// </summary>
    public class Plugins
    {
        public string Name { get; set; } = "";
        public string ID { get; set; } = "";
        public string Path { get; set; } = "";
        public string Category { get; set; } = "";
        public string Description { get; set; } = "";
        public string Lang { get; set; } = "";
        public string PlugLang { get; set; } = "";
        public string Version { get; set; } = "";
        public string Author { get; set; } = "";
        public string Authorwww { get; set; } = "";
        public string Authorwww1 { get; set; } = "";
        public string EditScript { get; set; } = "";
        /// <summary>"adv" for a plug-in DLL from plugins\advanced, "" for a simple plug-in.</summary>
        public string Advanced { get; set; } = "";
        public string CookieCat { get; set; } = "";
        public string UpdatePath { get; set; } = "";
        public string UpdateAttr { get; set; } = "";
        /// <summary>Index of the plug-in's icon in the host's paragraph image list.</summary>
        public int ImgIndex { get; set; } = 0;
        public bool Previewable { get; set; }
        public bool Editable { get; set; }
        public bool General { get; set; }
        public bool Footer { get; set; }
        public bool Header { get; set; }
        public bool HeaderAdv { get; set; }
        public bool HideShadow { get; set; }
        public bool Responsive { get; set; }
        public bool CsvTrash { get; set; }
        public bool CsvDatTrash { get; set; }
        public bool GoesOnline { get; set; }
        public bool FlashRequired { get; set; }
        public bool HideIfMobile { get; set; }
        public bool JustFooter { get; set; }
        public bool JustHeader { get; set; }
        public bool Serverscript { get; set; }
        public bool UseH2Text { get; set; }
        public bool HideFromSelector { get; set; }
        public bool Removeable { get; set; } = true;
        public bool IeNet { get; set; }
        public bool CanFullWidth { get; set; }
        public bool AllowNaviagtion { get; set; }
    }

    /// <summary>The project's FTP access as read from its ftp.xml.</summary>
    public class FTPproperties
    {
        public string FtpHost { get; set; } = "";
        public string Port { get; set; } = "21";
        public string FtpUser { get; set; } = "";
        public string FtpPass { get; set; } = "";
        /// <summary>The project's folder on the server.</summary>
        public string RemoteDir { get; set; } = "/";
        /// <summary>The web address of RemoteDir, where the server's scripts run.</summary>
        public string HttpUrl { get; set; } = "";
    }
}
