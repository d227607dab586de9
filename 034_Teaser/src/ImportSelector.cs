/*
 * Dialog that lists the presets of Presets.MyData, one ticked row each, and on OK records which
 * rows stay ticked. The caller sets Presets and LangFile before showing it; Load fills the
 * localized texts and the rows, and button1 collects the indexes into Selected and sets Ret.
 * Cancel or the close box leave Ret "cancel" and Selected empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Teaser
{
    /// <summary>
    /// Lets the user tick which of the presets read from a file are imported (PresetHandler's
    /// import and factory presets). Ret is "ok" after OK; Selected holds the indexes of the ticked
    /// presets in Presets.MyData.
    /// </summary>
    public class ImportSelector : Form
    {
        private PresetData _presets = new PresetData();
        private string _langfile = "";
        /// <summary>
        /// Only button1_Click changes this, so any other way of closing reads as cancelled.
        /// </summary>
        private string _ret = "cancel";
        private List<int> _selected = new List<int>();
        private ListView listView1 = new ListView();
        private Button button1 = new Button();
        private Button button2 = new Button();

        public ImportSelector()
        {
            ClientSize = new Size(520, 340);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            listView1.SetBounds(0, 0, 520, 296);
            listView1.View = View.Details;
            // Together with the ticks set in Load, OK without changes imports every listed preset.
            listView1.CheckBoxes = true;
            listView1.FullRowSelect = true;
            listView1.Columns.Add("", 150);
            listView1.Columns.Add("", 110);
            listView1.Columns.Add("", 236);
            button1.SetBounds(12, 306, 120, 25);
            button2.SetBounds(388, 306, 120, 25);
            button2.DialogResult = DialogResult.Cancel;
            CancelButton = button2;
            Controls.AddRange(new Control[] { listView1, button1, button2 });
            button1.Click += button1_Click;
            Load += ImportSelector_Load;
        }

        public PresetData Presets
        {
            get { return _presets; }
            set { _presets = value; }
        }

        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        public string Ret
        {
            get { return _ret; }
        }

        public List<int> Selected
        {
            get { return _selected; }
        }

        private void ImportSelector_Load(object sender, EventArgs e)
        {
            using (LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl(_langfile))
            {
                Text = lang.GetMessages("_import");
                listView1.Columns[0].Text = lang.GetMessages("_name");
                listView1.Columns[1].Text = lang.GetMessages("_border_style");
                listView1.Columns[2].Text = lang.GetMessages("_description");
                button1.Text = lang.GetMessages("_ok");
                button2.Text = lang.GetMessages("_cancel");
            }
            // Rows follow MyData's order, so a row's Index is its preset's index there; an empty
            // MyData gives an empty list, and OK then returns an empty selection.
            foreach (PresetItem item in _presets.MyData)
            {
                ListViewItem it = new ListViewItem(new[] { item.Caption, item.BoxData.Name, item.Description });
                it.Checked = true;
                listView1.Items.Add(it);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem it in listView1.Items)
            {
                // Example: three presets with the second unticked give Selected = [0, 2].
                if (it.Checked) _selected.Add(it.Index);
            }
            _ret = "ok";
            // button1 sets no DialogResult, so ShowDialog doesn't report OK here; callers test Ret
            // instead.
            Close();
        }
    }
}
