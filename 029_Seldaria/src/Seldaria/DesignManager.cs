/*
 * Opens as a modal dialog. On Load, Manage mode builds Designs from the two design folders through
 * ReadDesigns, while Update mode keeps the list the caller set. Each design becomes a list row
 * whose Tag holds its DesignManagerData. ItemCheck keeps rows without a bundled folder unchecked.
 * The install button then works on those same Tag objects: it copies each checked design, updates
 * its flags, and hands the installed ones to DesignManagerChecker.SaveDesignData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Seldaria
{
    /// <summary>
    /// Lists the bundled designs (designs\ beside the exe) and the installed ones
    /// (Settings.MyTemplates), and copies the checked bundled designs into MyTemplates, recording
    /// each in the DesignManagerFile. In Update mode it offers only the given Designs, checked.
    /// </summary>
    public partial class DesignManager : Form
    {
        public enum DesignMangerModes { Manage, Update }

        public DesignMangerModes DesignMangerMode { get; set; } = DesignMangerModes.Manage;
        /// <summary>The designs to offer in Update mode.</summary>
        public List<DesignManagerData> Designs { get; set; } = new List<DesignManagerData>();

        /// <summary>
        /// Created in DesignManager_Load and used there for the captions and for each row's state
        /// text.
        /// </summary>
        LangCtrl.LangCtrl lang;

        public DesignManager()
        {
            InitializeComponent();
        }

        static string BundledPath(string name)
        {
            return Settings.MyExePath + "\\designs\\" + name;
        }

        /// <summary>The config.ini build without dots ("1.2.3" is 123); 0 when missing or not a number.</summary>
        static long Build(string designPath)
        {
            try
            {
                // A build that Convert can't read, such as "1.2a", throws, and the catch turns it
                // into 0.
                return Convert.ToInt64(new LangCtrl.LangCtrl(designPath + "\\config.ini").GetMessages("build").Replace(".", ""));
            }
            catch
            {
                return 0;
            }
        }

        static bool IsVtd(string designPath)
        {
            // TryParse leaves vtd false unless the text parses as a boolean, so only a design
            // whose config.ini sets VTD to true is listed.
            bool.TryParse(new LangCtrl.LangCtrl(designPath + "\\config.ini").GetMessages("VTD"), out bool vtd);
            return vtd;
        }

        static string[] Folders(string path)
        {
            // A missing folder gives an empty array, so the loops over it do nothing; sorting
            // keeps the rows in name order.
            string[] dirs = Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
            Array.Sort(dirs);
            return dirs;
        }

        /// <summary>Every bundled VTD design with its state, then the installed designs that aren't bundled.</summary>
        List<DesignManagerData> ReadDesigns()
        {
            List<DesignManagerData> list = new List<DesignManagerData>();
            foreach (string dir in Folders(Settings.MyExePath + "\\designs"))
            {
                if (!IsVtd(dir)) continue;
                DesignManagerData d = new DesignManagerData();
                d.Name = Path.GetFileName(dir);
                d.Built = Build(dir).ToString();
                string installed = Settings.MyTemplates + "\\" + d.Name;
                d.IsLoaded = Directory.Exists(installed);
                // A bundled build of 124 against an installed build of 123 gives Newer. An
                // installed copy whose build reads as 0 counts as older than any bundled build
                // above 0.
                d.Newer = d.IsLoaded && Build(dir) > Build(installed);
                list.Add(d);
            }
            foreach (string dir in Folders(Settings.MyTemplates))
            {
                // Names that also exist as a bundled folder were already listed by the first loop
                // and are skipped here.
                if (Directory.Exists(BundledPath(Path.GetFileName(dir)))) continue;
                DesignManagerData d = new DesignManagerData();
                d.Name = Path.GetFileName(dir);
                d.Built = Build(dir).ToString();
                d.IsLoaded = true;
                list.Add(d);
            }
            return list;
        }

        private void DesignManager_Load(object sender, EventArgs e)
        {
            lang = new LangCtrl.LangCtrl(Settings.ToolLang);
            Text = lang.GetMessages("_design_manager");
            label1.Text = lang.GetMessages("_dm_info");
            columnHeader1.Text = lang.GetMessages("_dm_name");
            columnHeader2.Text = lang.GetMessages("_dm_build");
            columnHeader3.Text = lang.GetMessages("_dm_state");
            button1.Text = lang.GetMessages("_dm_install");
            button2.Text = Settings.MsgCancel;

            if (DesignMangerMode == DesignMangerModes.Manage)
            {
                Designs = ReadDesigns();
            }
            foreach (DesignManagerData d in Designs)
            {
                // Newer wins over installed, and installed wins over not installed.
                string state = d.Newer ? "_dm_newer" : d.IsLoaded ? "_dm_installed" : "_dm_not_installed";
                // Without a bundled folder the row always shows the own-design state, even for an
                // Update-mode entry marked newer.
                if (!Directory.Exists(BundledPath(d.Name))) state = "_dm_own";
                ListViewItem item = new ListViewItem(new string[] { d.Name, d.Built, lang.GetMessages(state) });
                item.Tag = d;
                item.Checked = DesignMangerMode == DesignMangerModes.Update;
                listView1.Items.Add(item);
            }
        }

        /// <summary>Only bundled designs can be installed; an own design's check stays off.</summary>
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            DesignManagerData d = (DesignManagerData)listView1.Items[e.Index].Tag;
            // With NewValue forced to Unchecked, button1_Click never tries to copy a design that
            // has no bundled source.
            if (!Directory.Exists(BundledPath(d.Name))) e.NewValue = CheckState.Unchecked;
        }

        /// <summary>Copies the checked designs into MyTemplates and records them as loaded with their build.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            List<DesignManagerData> installed = new List<DesignManagerData>();
            foreach (ListViewItem item in listView1.CheckedItems)
            {
                DesignManagerData d = (DesignManagerData)item.Tag;
                Sentra.CopyFolder(BundledPath(d.Name), Settings.MyTemplates + "\\" + d.Name);
                // These flags are changed on the object held in the row's Tag, which is also the
                // object in Designs.
                d.IsLoaded = true;
                d.Newer = false;
                installed.Add(d);
            }
            // Only the designs copied in this click are passed; if nothing was checked, the list
            // is empty.
            DesignManagerChecker.SaveDesignData(installed);
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
