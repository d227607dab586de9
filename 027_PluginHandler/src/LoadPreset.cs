/*
 * Shows the 32 preset slots of a preset file in a list and reports which one the user picked. The
 * caller sets LangFile and PresetFile before showing the form. On Load the captions come from the
 * language file, then the preset file is read. A missing file is created with 32 empty slots, and
 * a file with fewer than ten sections is extended. Each row shows a two-digit slot number and that
 * slot's PresetHeader text. After the form closes, Ret is "ok" with the 1-based slot in Selected,
 * or "cancel".
 */
using System;
using System.Windows.Forms;
using LangCtrl;
using Structures;
using System.IO;

namespace PluginHandler
{
    public partial class LoadPreset : Form
    {
        public LoadPreset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays "cancel" unless OK is pressed; closing the window any other way leaves it so.
        /// </summary>
        string _ret = "cancel";
        public string Ret
        {
            get
            {
                return _ret;
            }
            set
            {
                _ret = value;
            }
        }

        /// <summary>
        /// After OK, holds the chosen slot as text from "1" to "32", without the leading zero shown
        /// in the list, which matches the section names in the preset file.
        /// </summary>
        string _selected = "";
        public string Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }

        private string _langfile = "";
        public string LangFile
        {
            get
            {
                return _langfile;
            }
            set
            {
                _langfile = value;
            }
        }

        private string _presetfile = string.Empty;
        public string PresetFile
        {
            get
            {
                return _presetfile;
            }
            set
            {
                _presetfile = value;
            }
        }

        /// <summary>
        /// Adds empty PresetHeader keys for sections 9 to 32 and writes the file back; since
        /// AddSetting replaces an existing key, any header already stored in those sections becomes
        /// empty.
        /// </summary>
        private void ExtendPresets(IniParser ini)
        {
           ini.AddSetting("9", "PresetHeader","");
           ini.AddSetting("10", "PresetHeader", "");
           ini.AddSetting("11", "PresetHeader", "");
           ini.AddSetting("12", "PresetHeader", "");
           ini.AddSetting("13", "PresetHeader", "");
           ini.AddSetting("14", "PresetHeader", "");
           ini.AddSetting("15", "PresetHeader", "");
           ini.AddSetting("16", "PresetHeader", "");
           ini.AddSetting("17", "PresetHeader", "");
           ini.AddSetting("18", "PresetHeader", "");
           ini.AddSetting("19", "PresetHeader", "");
           ini.AddSetting("20", "PresetHeader", "");
           ini.AddSetting("21", "PresetHeader", "");
           ini.AddSetting("22", "PresetHeader", "");
           ini.AddSetting("23", "PresetHeader", "");
           ini.AddSetting("24", "PresetHeader", "");
           ini.AddSetting("25", "PresetHeader", "");
           ini.AddSetting("26", "PresetHeader", "");
           ini.AddSetting("27", "PresetHeader", "");
           ini.AddSetting("28", "PresetHeader", "");
           ini.AddSetting("29", "PresetHeader", "");
           ini.AddSetting("30", "PresetHeader", "");
           ini.AddSetting("31", "PresetHeader", "");
           ini.AddSetting("32", "PresetHeader", "");
           ini.SaveSettings();
        }

        private void LoadPreset_Load(object sender, EventArgs e)
        {
            //load language
            LangCtrl.LangCtrl lng = new LangCtrl.LangCtrl();
            //set file
            lng.LangFile = _langfile;
            // Init runs after LangFile is set, and the captions below are read before lng is
            // disposed.
            lng.Init();

            //setNewText
            button1.Text = lng.GetMessages("_ok");
            button2.Text = lng.GetMessages("_cancel");
            decription.Text = lng.GetMessages("_description");
            this.Text = lng.GetMessages("_load");

            lng.Dispose();
            listView1.Items.Clear();
            if (System.IO.File.Exists(_presetfile))
            {
                IniParser ini = new IniParser(_presetfile);
                string[] sections = ini.AllSections();
                // AllSections counts only sections that hold keys: a file with Common and slots 1
                // to 8 has nine, below ten, so slots 9 to 32 are added.
                if (sections.Length<10) ExtendPresets(ini);
                sections = ini.AllSections();
                // Slots 1 to 32: the number column is padded to two digits (7 shows as "07") while
                // the lookup uses the bare section name "7".
                for (int i = 1; i < 33; ++i)
                {
                    string s1 = i.ToString();
                    if (i < 10) s1 = "0" + s1;
                    string[] s = new string[2];
                    s[0] = s1;
                    s[1] = ini.GetSetting(i.ToString(), "PresetHeader");
                    ListViewItem item = new ListViewItem(s);
                    listView1.Items.Add(item);
                }
            }
            else
            {
                // A missing file is created with 32 empty slots, so every row gets an empty
                // description and OK stays disabled.
                CreatePresets(_presetfile);
                for (int i = 1; i < 33; ++i)
                {
                    string s1 = i.ToString();
                    if (i < 10) s1 = "0" + s1;
                    string[] s = new string[2];
                    s[0] = s1;
                    s[1] = "";
                    ListViewItem item = new ListViewItem(s);
                    listView1.Items.Add(item);
                }
            }
            // A double-click presses OK only when it is enabled, that is when the selected slot
            // has a description.
            listView1.MouseDoubleClick +=new MouseEventHandler(listView1_MouseDoubleClick);
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (button1.Enabled) button1.PerformClick();
        }

        /// <summary>
        /// Writes a one-line file first if none exists, then loads it, sets Common Version to 0.00
        /// and empty PresetHeader keys for slots 1 to 32, overwriting any stored headers, and
        /// saves; other sections already in the file are kept.
        /// </summary>
        public void CreatePresets(string file)
        {
            if (!System.IO.File.Exists(file))
            {
                System.IO.StreamWriter ist = new System.IO.StreamWriter(file);
                ist.WriteLine("");
                ist.Close();
                ist.Dispose();
            }
            IniParser ini = new IniParser(file);
            ini.AddSetting("Common", "Version", "0.00");
            ini.AddSetting("1", "PresetHeader", "");
            ini.AddSetting("2", "PresetHeader", "");
            ini.AddSetting("3", "PresetHeader", "");
            ini.AddSetting("4", "PresetHeader", "");
            ini.AddSetting("5", "PresetHeader", "");
            ini.AddSetting("6", "PresetHeader", "");
            ini.AddSetting("7", "PresetHeader", "");
            ini.AddSetting("8", "PresetHeader", "");
            ini.AddSetting("9", "PresetHeader", "");
            ini.AddSetting("10", "PresetHeader", "");
            ini.AddSetting("11", "PresetHeader", "");
            ini.AddSetting("12", "PresetHeader", "");
            ini.AddSetting("13", "PresetHeader", "");
            ini.AddSetting("14", "PresetHeader", "");
            ini.AddSetting("15", "PresetHeader", "");
            ini.AddSetting("16", "PresetHeader", "");
            ini.AddSetting("17", "PresetHeader", "");
            ini.AddSetting("18", "PresetHeader", "");
            ini.AddSetting("19", "PresetHeader", "");
            ini.AddSetting("20", "PresetHeader", "");
            ini.AddSetting("21", "PresetHeader", "");
            ini.AddSetting("22", "PresetHeader", "");
            ini.AddSetting("23", "PresetHeader", "");
            ini.AddSetting("24", "PresetHeader", "");
            ini.AddSetting("25", "PresetHeader", "");
            ini.AddSetting("26", "PresetHeader", "");
            ini.AddSetting("27", "PresetHeader", "");
            ini.AddSetting("28", "PresetHeader", "");
            ini.AddSetting("29", "PresetHeader", "");
            ini.AddSetting("30", "PresetHeader", "");
            ini.AddSetting("31", "PresetHeader", "");
            ini.AddSetting("32", "PresetHeader", "");
            ini.SaveSettings();
        }

       

        /// <summary>
        /// With MultiSelect off at most one row is selected; OK is enabled only for a row whose
        /// description is not empty, so empty slots cannot be chosen.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection lvic = listView1.SelectedItems;
            if (lvic.Count > 0)
            {
                if (lvic[0].SubItems[1].Text == "")
                {
                    button1.Enabled = false;
                }
                else
                {
                    button1.Enabled = true;
                }
            }
            else button1.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection lvic = listView1.SelectedIndices;
            // Rows are added in slot order, so row index 4 becomes slot "5"; OK is enabled only
            // while a row is selected, so index 0 exists.
            int one=lvic[0];
            ++one;
            _selected = one.ToString();
            _ret = "ok";
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Reports cancel and closes; Selected keeps its previous value.
            _ret = "cancel";
            Close();
        }
    }
}
