using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PluginIF;

namespace Footer
{
    /// <summary>
    /// The footer plug-in's dialog: the column strip over the block grid. The grid's cell data is
    /// read from Data.DataFile and written back there on OK. A Plugin block keeps its own data file
    /// in the footer's paragraph folder; editing it runs that plug-in's editor as the host does.
    /// </summary>
    public class Editor : Form
    {
        private PluginData _data;
        private LangCtrl.LangCtrl _lg;
        /// <summary>The blocks the insert list offers, in the order of its entries.</summary>
        private List<ModulProperties> _blocks = new List<ModulProperties>();
        private ColumnSelector columnSelector1 = new ColumnSelector();
        private FooterEditPanel footerEditPanel1 = new FooterEditPanel();
        private ComboBox comboBox1 = new ComboBox();
        private Button buttonInsert = new Button();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public PluginData Data
        {
            set { _data = value; }
            get { return _data; }
        }

        public Editor()
        {
            ClientSize = new Size(960, 420);
            StartPosition = FormStartPosition.CenterScreen;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Width = ClientSize.Width, Height = 36 };
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.SetBounds(6, 8, 260, 21);
            buttonInsert.SetBounds(272, 6, 100, 24);
            buttonOK.SetBounds(ClientSize.Width - 212, 6, 100, 24);
            buttonCancel.SetBounds(ClientSize.Width - 106, 6, 100, 24);
            buttonOK.Anchor = buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.AddRange(new Control[] { comboBox1, buttonInsert, buttonOK, buttonCancel });
            columnSelector1.Dock = DockStyle.Top;
            footerEditPanel1.Dock = DockStyle.Fill;
            Controls.Add(footerEditPanel1);
            Controls.Add(columnSelector1);
            Controls.Add(bottom);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            columnSelector1.ColumnChanged += (s, i) => footerEditPanel1.SelectPanel(i);
            footerEditPanel1.ColumnChanged += (s, i) => columnSelector1.SelectColumn(i);
            footerEditPanel1.ActionRequest += footerEditPanel1_ActionRequest;
            buttonInsert.Click += (s, e) => Insert();
            buttonOK.Click += (s, e) => File.WriteAllText(_data.DataFile, footerEditPanel1.GetCellData());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _lg = new LangCtrl.LangCtrl(_data.PlugLang);
            Text = _lg.GetMessages("_title");
            buttonInsert.Text = _lg.GetMessages("_insert");
            buttonOK.Text = _lg.GetMessages("_ok");
            buttonCancel.Text = _lg.GetMessages("_cancel");
            foreach (string t in new[] { "Header", "HTML", "Text", "UserLinks", "CommonPagesVertical", "MainTopic", "HR", "Empty" })
            {
                AddBlock(new ModulProperties { Type = t, Caption = "_" + t.ToLower() }, _lg.GetMessages("_" + t.ToLower()));
            }
            foreach (KeyValuePair<string, Pages.Plugins> p in Pathes.SystemProperties.xPlugins)
            {
                // Advanced plug-ins that may stand in a footer, other than this one.
                if (p.Value.Advanced != "adv" || !p.Value.Footer || p.Key == "p999" + new FooterPlugin().GetID()) continue;
                PluginHandler.TranslateLangKeys tl = new PluginHandler.TranslateLangKeys();
                tl.LangFile = PluginFolder(p.Value) + "/languages/" + p.Value.PlugLang + ".ini";
                string name = tl.GetTranslated(p.Value.Name);
                AddBlock(new ModulProperties { Type = "Plugin", Caption = name, PluginID = p.Key, PluginPath = p.Value.Path }, name);
            }
            comboBox1.SelectedIndex = 0;
            columnSelector1.ColumnText = _lg.GetMessages("_column") + " ";
            footerEditPanel1.Lg = _lg;
            footerEditPanel1.Data = _data;
            footerEditPanel1.CellData = File.Exists(_data.DataFile) ? File.ReadAllText(_data.DataFile) : "";
            footerEditPanel1.PanelInit();
            columnSelector1.SelectorInit(footerEditPanel1.Columns);
        }

        private void AddBlock(ModulProperties mp, string text)
        {
            _blocks.Add(mp);
            comboBox1.Items.Add(text);
        }

        private static string PluginFolder(Pages.Plugins p)
        {
            return Path.Combine(Pathes.SystemPathes.StartPath, "plugins", "advanced", p.Path);
        }

        /// <summary>Appends the chosen block to the selected column; a Plugin block gets a data file of its own.</summary>
        private void Insert()
        {
            ModulProperties mp = _blocks[comboBox1.SelectedIndex].Clone();
            if (mp.Type == "Plugin") mp.DataFile = Path.GetFileNameWithoutExtension(_data.DataFile) + "_" + Guid.NewGuid().ToString("N") + ".dat";
            footerEditPanel1.Insert(mp);
        }

        private void footerEditPanel1_ActionRequest(object sender, ActionEventArgs e)
        {
            if (e.Action == Actions.Delete) footerEditPanel1.DeleteModul();
            if (e.Action == Actions.State) footerEditPanel1.ChangeStatus(!e.ModulData.Enabled);
            if (e.Action == Actions.Edit && e.ModulData.Type == "Plugin") EditPlugin(e.ModulData);
        }

        /// <summary>
        /// Runs an installed advanced plug-in's editor on the block's files, as the host does for a
        /// paragraph: the call data filled from the footer's, the current directory the plug-in's
        /// folder while its editor is open.
        /// </summary>
        private void EditPlugin(ModulProperties mp)
        {
            Pages.Plugins p;
            if (!Pathes.SystemProperties.xPlugins.TryGetValue(mp.PluginID, out p) || p.Advanced != "adv") return;
            string dir = Path.GetFullPath(PluginFolder(p));
            PluginData pd = new PluginData();
            pd.DataFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_data.DataFile)), mp.DataFile);
            pd.CsvFile = Path.ChangeExtension(pd.DataFile, ".csv");
            pd.PlugLang = Path.Combine(dir, "languages", p.PlugLang + ".ini");
            pd.EditorLang = _data.EditorLang;
            pd.ToolLang = _data.ToolLang;
            pd.PageStructure = _data.PageStructure;
            pd.MyID = mp.PluginID;
            pd.Path2Images = _data.Path2Images;
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(dir);
                foreach (Type t in Assembly.LoadFrom(Path.Combine(dir, p.EditScript)).GetTypes())
                {
                    if (t.IsInterface || !typeof(SentraPlugin).IsAssignableFrom(t)) continue;
                    SentraPlugin plugin = (SentraPlugin)Activator.CreateInstance(t);
                    if ("p999" + plugin.GetID() == mp.PluginID) plugin.PlugEditor(pd);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }
    }
}
