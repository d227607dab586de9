/*
 * Holds the program's folder paths, language-file paths and translated message texts as static
 * members that the whole program reads. The base folders come from the assembly's location and the
 * user's Personal folder, and the data folders hang off MySentraDocs. Every string field starts as
 * "" and keeps that value until something assigns it, so a read that comes too early gets an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Seldaria
{
    /// <summary>
    /// The program's paths, language files and translated messages. Program and SentraInit set
    /// most of them; the paths read before anything sets them are computed from the exe folder and
    /// the user's Personal folder.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Computed again on each read as the folder holding the assembly file.
        /// </summary>
        public static string MyExePath { get { return Path.GetDirectoryName(typeof(Settings).Assembly.Location); } }
        public static string MyWorkPath { get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); } }
        /// <summary>
        /// Unlike its neighbours this is a field. It is computed once when the class initializes
        /// and can be reassigned, and the properties below follow any new value because they
        /// rebuild their paths on every read.
        /// </summary>
        public static string MySentraDocs = MyWorkPath + "\\Sentra.Data";
        public static string MySeldariaDocs { get { return MySentraDocs; } }
        /// <summary>
        /// Each path below is built by appending to another, so MyImageEditHistory resolves to
        /// MySentraDocs\imageedit\history.
        /// </summary>
        public static string MyFlagPath { get { return MySentraDocs + "\\settings"; } }
        public static string MyImageEditPath { get { return MySentraDocs + "\\imageedit"; } }
        public static string MyImageEditHistory { get { return MyImageEditPath + "\\history"; } }
        public static string MyImageEditPresets { get { return MyImageEditPath + "\\presets"; } }
        public static string MySyncPath { get { return MySentraDocs + "\\sync"; } }
        public static string DesignManagerFile { get { return MyFlagPath + "\\designmanager.ini"; } }

        public static string ShowingVersion = "1.0";
        public static string CurrentVersion = "1.0";
        public static string CurrentFileVersion = "1.0";

        /// <summary>True until SentraInit has finished the start-up.</summary>
        public static bool StartUp = true;
        /// <summary>The number of built-in images in the paragraph image list, before plug-in icons.</summary>
        public static int ImageCount = 0;
        /// <summary>
        /// When the interface language changes, Sentra sets the Language of every design in this
        /// table.
        /// </summary>
        public static Dictionary<string, Pages.Designs> Designs = new Dictionary<string, Pages.Designs>();

        /// <summary>
        /// Language is the name of a folder under LangRoot. Sentra writes the chosen name and a
        /// newline to LanguageFile, and sets SeldariaLang to LangRoot\name\seldaria.ini.
        /// </summary>
        public static string LanguageFile = "", Language = "", SeldariaLang = "", SentraLang = "", EditorLang = "",
            ApacheLang = "", ToolLang = "", GenLang = "", FtpLang = "", ErrorLang = "", PropLang = "", ImageEditLang = "";

        public static string MyTemplates = "", LangRoot = "", PHPBinPath = "", ProjectRoot = "", ImageCopyPath = "";
        public static string ImageImportSetupFile = "", ImageBrowserSetupFile = "", DLImportSetupFile = "",
            DLBrowserSetupFile = "", PreviewSetFile = "", FolderProgsFile = "", NoTemplImage = "", PrePluginHTML = "";
        public static string DefaultDesign = "", DefaultSubDesign = "";

        /// <summary>The open project's folder and its paragraph folder.</summary>
        public static string CurrentProjectWorkRoot = "", ParagraphFolder = "";

        /// <summary>
        /// Translated texts that the form reads, for example for its headings and for the warning
        /// about rejected designs.
        /// </summary>
        public static string MsgAlreadyOpen = "", MsgCancel = "", MsgClose = "", MsgDefaultEyecatcher = "",
            MsgDefaultFooter = "", MsgDelete = "", MsgFirstStart = "", MsgInfo = "", MsgInvalidVersion = "",
            MsgLoading = "", MsgMain2Sub = "", MsgMaxDepth = "", MsgNewPage = "", MsgNoBar = "", MsgNoImage = "",
            MsgNotes = "", MsgOk = "", MsgOwnBar = "", MsgParaAccDescription = "", MsgParaAccordion = "",
            MsgParaHTML = "", MsgParaHTMLDescription = "", MsgParaShadow = "", MsgParaSlider = "",
            MsgParaSliderDescription = "", MsgParaSplit = "", MsgParaSplitDescription = "",
            MsgParaTXTDescription = "", MsgParaTab = "", MsgParaTabDescription = "", MsgParaText = "",
            MsgParaWells = "", MsgParaWellsDescription = "", MsgParentBar = "", MsgPreparePreview = "",
            MsgProperties = "", MsgRename = "", MsgSaveing = "", MsgStartupFailure = "", MsgSub2Main = "",
            MsgTrashCreated = "", MsgUndefined = "", MsgWarning = "", MsgYouSure = "";
    }
}
