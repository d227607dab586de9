using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PluginHandler;

namespace Seldaria
{
    /// <summary>
    /// The main form. On load it runs the start-up (SentraInit), reads the preview settings and the
    /// installed browsers; its language, design reload and design manager menus work through the
    /// same SentraInit.
    /// </summary>
    public partial class Sentra : Form
    {
        /// <summary>The loaded plug-ins, keyed by plug-in ID ("p999" + GetID() for an advanced one).</summary>
        public static Dictionary<string, Pages.Plugins> xPlugins = new Dictionary<string, Pages.Plugins>();

        /// <summary>Copies a folder tree, overwriting existing files.</summary>
        public static void CopyFolder(string sourceFolder, string destFolder)
        {
            new HandleProject.Lib().CopyFolder(sourceFolder, destFolder);
        }

        /// <summary>The fonts found in the exe's defaults\fonts folder.</summary>
        public System.Collections.Hashtable SentraFonts;

        readonly bool trial;
        SentraInit init;

        /// <summary>The designs the last scan rejected, with the reason.</summary>
        public List<DesignLoadErrors> DesignErrors { get { return init.DesignErrors; } }

        public Sentra(bool trial)
        {
            InitializeComponent();
            WireProject();
            this.trial = trial;
            // The built-in paragraph kinds come first; plug-in icons are added behind them.
            parapghImages.Images.AddRange(new Image[] { Properties.Resources.ParaText, Properties.Resources.ParaHTML,
                Properties.Resources.ParaTab, Properties.Resources.ParaSplit, Properties.Resources.ParaSlider,
                Properties.Resources.ParaAccordion, Properties.Resources.ParaWells, Properties.Resources.ParaShadow });
        }

        private void Sentra_Load(object sender, EventArgs e)
        {
            init = new SentraInit(this);
            init.ShowDialog();
            if (init.Ret == "false")
            {
                ShowDesignErrors();
            }
            new ApacheProps.PropertyIO().ReadProperies(Settings.PreviewSetFile);
            DetectBrowser.ReadBrowser();
            ShowTexts();
        }

        /// <summary>Settings.MsgStartupFailure and each rejected design with its reason from s_errors.ini.</summary>
        void ShowDesignErrors()
        {
            LangCtrl.LangCtrl errors = new LangCtrl.LangCtrl(Settings.ErrorLang);
            string msg = Settings.MsgStartupFailure;
            foreach (DesignLoadErrors de in init.DesignErrors)
            {
                msg += Environment.NewLine + de.Template + (de.Design != "" ? "/" + de.Design : "") + ": " + errors.GetMessages("_" + de.ErrorType);
            }
            MessageBox.Show(this, msg, Settings.MsgWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The texts SentraInit doesn't set: the paragraph kinds, the plug-in list and the language
        /// menu (one entry a folder of language\, named by its sentra.ini).
        /// </summary>
        void ShowTexts()
        {
            groupText.Text = Settings.MsgParaText;
            groupShadow.Text = Settings.MsgParaShadow;
            groupTab.Text = Settings.MsgParaTab;
            groupSplit.Text = Settings.MsgParaSplit;
            groupSlider.Text = Settings.MsgParaSlider;
            groupAccordion.Text = Settings.MsgParaAccordion;
            groupWells.Text = Settings.MsgParaWells;

            LangCtrl.LangCtrl list = new LangCtrl.LangCtrl(Settings.SentraLang);
            pluginGroup.Text = list.GetMessages("_plugins");
            columnName.Text = list.GetMessages("_plugin_name");
            columnVersion.Text = list.GetMessages("_version");
            columnCategory.Text = list.GetMessages("_category");
            pluginList.Items.Clear();
            foreach (Pages.Plugins p in xPlugins.Values)
            {
                ListViewItem item = new ListViewItem(new string[] { PluginName(p), p.Version, p.Category }, p.ImgIndex);
                item.Tag = p.ID;
                pluginList.Items.Add(item);
            }

            spracheToolStripMenuItem.DropDownItems.Clear();
            string[] dirs = Directory.GetDirectories(Settings.LangRoot);
            Array.Sort(dirs);
            foreach (string dir in dirs)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(new LangCtrl.LangCtrl(dir + "\\sentra.ini").GetMessages("_lang_name"));
                item.Tag = Path.GetFileName(dir);
                item.Checked = Settings.Language == (string)item.Tag;
                item.Click += new EventHandler(languageItem_Click);
                spracheToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>The plug-in's name in its language file for the interface language.</summary>
        static string PluginName(Pages.Plugins p)
        {
            TranslateLangKeys xlang = new TranslateLangKeys();
            xlang.LangFile = "./plugins/" + (p.Advanced == "adv" ? "advanced/" : "simple/") + p.Path + "/languages/" + p.PlugLang + ".ini";
            return xlang.GetTranslated(p.Name);
        }

        /// <summary>Writes the chosen language to lang.ini and translates the program again.</summary>
        private void languageItem_Click(object sender, EventArgs e)
        {
            string code = (string)((ToolStripItem)sender).Tag;
            File.WriteAllText(Settings.LanguageFile, code + Environment.NewLine);
            Settings.SeldariaLang = Settings.LangRoot + "\\" + code + "\\seldaria.ini";
            init.LanguageLoading();
            // The plug-ins' and the designs' language files are chosen by the interface language.
            init.RefreshPlugins();
            foreach (Pages.Designs d in Settings.Designs.Values) d.Language = Settings.Language;
            ShowTexts();
            // Under Mono an item back from the overflow lies over the first one until the strip is laid out again.
            treeToolStrip.PerformLayout();
        }

        private void reloadDesignsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!init.InitDesigns(false))
            {
                ShowDesignErrors();
            }
        }

        private void designmanagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (DesignManager dm = new DesignManager())
            {
                if (dm.ShowDialog(this) == DialogResult.OK)
                {
                    reloadDesignsToolStripMenuItem_Click(sender, e);
                }
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            notes.Visible = !notes.Visible;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
