/*
 * Opens the design editor for the open project's design and subdesign, passing it the design
 * table, page structure, language files and the project's image, download and temp folders, then
 * marks the project for saving when DesignEdit returns true.
 */
using System;
using PluginHandler;

namespace Seldaria
{
    /// <summary>The design menu's options editor of the project's design and substyle.</summary>
    public partial class Sentra
    {
        /// <summary>Runs 027 TemplateEdit.DesignEdit; its OK writes the project's template_save ini.</summary>
        private void designBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without an open project, or when its design is not a key of Settings.Designs, the
            // handler returns before building an editor.
            if (!ProjectOpen || !Settings.Designs.ContainsKey(ProjectProps.Design)) return;
            // The trailing backslash lets the pool names join directly, e.g. a work root W gives
            // W\image_pool\.
            string root = Settings.CurrentProjectWorkRoot + "\\";
            TemplateEdit te = new TemplateEdit();
            te.ProjectPath = Settings.CurrentProjectWorkRoot;
            te.Template = ProjectProps.Design;
            te.SubTemplate = ProjectProps.SubDesign;
            te.DesignStructure = Settings.Designs;
            te.PageStructure = ProjectPages;
            te.LangEditorFile = Settings.EditorLang;
            te.LangFile = Settings.ToolLang;
            te.Path2Images = root + "image_pool\\";
            te.Path2Paragraphs = Settings.ParagraphFolder;
            te.Path2Downloads = root + "download_pool\\";
            te.Path2Temp = Settings.MySentraDocs + "\\temp\\";
            // A false result leaves SaveRequired unchanged.
            if (te.DesignEdit()) Projects().SaveRequired = true;
        }
    }
}
