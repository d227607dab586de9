using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PluginIF;

namespace Footer
{
    /// <summary>
    /// The footer plug-in's dialog: the column strip over the block grid. The column widths and the
    /// grid's cell data are read from Data.DataFile and written back there on OK. A Plugin block
    /// keeps its own data file in the footer's paragraph folder; editing it runs that plug-in's
    /// editor as the host does. A Header, HTML, Text or UserLinks block keeps its text in its Data.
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
            columnSelector1.GridEdit += (s, e) => EditColumns();
            buttonInsert.Click += (s, e) => Insert();
            buttonOK.Click += (s, e) => File.WriteAllText(_data.DataFile, new SentraComponents.PHPserializer().Serialize(
                new Hashtable { { "ColumnWidthes", footerEditPanel1.ColumnWidthes }, { "CellData", footerEditPanel1.GetCellData() } }));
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
            if (File.Exists(_data.DataFile))
            {
                Hashtable ht = (Hashtable)new SentraComponents.PHPserializer().Deserialize(File.ReadAllText(_data.DataFile));
                footerEditPanel1.ColumnWidthes = columnSelector1.ColumnWidthes = (string)ht["ColumnWidthes"];
                footerEditPanel1.CellData = (string)ht["CellData"];
            }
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
            if (e.Action == Actions.Edit && new[] { "Header", "HTML", "Text", "UserLinks" }.Contains(e.ModulData.Type)) EditText(e.ModulData);
        }

        /// <summary>Shows the controls in a plain dialog with OK and Cancel; true after OK.</summary>
        private bool Ask(string title, params Control[] controls)
        {
            using (Form f = new Form())
            {
                Button ok = new Button { Text = _lg.GetMessages("_ok"), DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = _lg.GetMessages("_cancel"), DialogResult = DialogResult.Cancel };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                f.Text = title;
                f.StartPosition = FormStartPosition.CenterParent;
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                f.Controls.AddRange(controls);
                f.Controls.Add(buttons);
                return f.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>Edits a built-in block's text (its Data) and stores it in the grid on OK.</summary>
        private void EditText(ModulProperties mp)
        {
            TextBox box = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Lines = mp.Data.Split('\n') };
            if (!Ask(_lg.GetMessages(mp.Caption), box)) return;
            // Line breaks are kept as "\n", as the data file writes them.
            mp.Data = box.Text.Replace("\r\n", "\n");
            footerEditPanel1.UpdateSelectedModul(mp);
        }

        /// <summary>
        /// Asks for the number of columns (at most six, as many as the panel holds) and their widths
        /// in percent, and lays out the panel and the column strip anew on OK.
        /// </summary>
        private void EditColumns()
        {
            string[] w = footerEditPanel1.ColumnWidthes.Split('|');
            NumericUpDown count = new NumericUpDown { Minimum = 1, Maximum = 6, Value = w.Length, Width = 50 };
            NumericUpDown[] widths = new NumericUpDown[6];
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Fill };
            p.Controls.Add(new Label { Text = _lg.GetMessages("_columns"), AutoSize = true });
            p.Controls.Add(count);
            p.SetFlowBreak(count, true);
            p.Controls.Add(new Label { Text = _lg.GetMessages("_widths"), AutoSize = true });
            for (int i = 0; i < 6; i++)
            {
                widths[i] = new NumericUpDown { Maximum = 100, Width = 50, Value = i < w.Length ? Convert.ToInt16(w[i]) : 0, Visible = i < w.Length };
                p.Controls.Add(widths[i]);
            }
            count.ValueChanged += (s, e) => { for (int i = 0; i < 6; i++) widths[i].Visible = i < count.Value; };
            if (!Ask(_lg.GetMessages("_columns"), p)) return;
            footerEditPanel1.Columns = (int)count.Value;
            footerEditPanel1.ColumnWidthes = columnSelector1.ColumnWidthes = string.Join("|", widths.Take(footerEditPanel1.Columns).Select(n => n.Value.ToString()));
            footerEditPanel1.PanelUpdate();
            columnSelector1.SelectorInit(footerEditPanel1.Columns);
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
