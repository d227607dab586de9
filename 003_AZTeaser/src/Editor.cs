using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Imaging.SDK;
using PluginIF;

namespace AZ_Teaser
{
    /// <summary>
    /// The A-Z teaser's editor: its settings (AZ_TeaserData) in a property grid and the page choice
    /// (Compilation). Reads Data.DataFile when it exists and writes it on OK.
    /// </summary>
    public class Editor : Form
    {
        private PluginData _data = null;
        private AZ_TeaserData _cdata = new AZ_TeaserData();
        private LangCtrl.LangCtrl _lg;
        private PropertyGrid propertyGrid1 = new PropertyGrid();
        private Button buttonPages = new Button();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public Editor()
        {
            ClientSize = new Size(480, 520);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            propertyGrid1.SetBounds(8, 8, 464, 430);
            propertyGrid1.ToolbarVisible = false;
            buttonPages.SetBounds(8, 446, 464, 25);
            buttonOK.SetBounds(8, 484, 125, 25);
            buttonCancel.SetBounds(347, 484, 125, 25);
            buttonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { propertyGrid1, buttonPages, buttonOK, buttonCancel });
            buttonPages.Click += buttonPages_Click;
            buttonOK.Click += buttonOK_Click;
            Load += Editor_Load;
        }

        public PluginData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private void Editor_Load(object sender, EventArgs e)
        {
            _lg = new LangCtrl.LangCtrl(_data.PlugLang);
            Text = _lg.GetMessages("_az_teaser");
            buttonPages.Text = _lg.GetMessages("_teaser_comp_edit");
            buttonOK.Text = _lg.GetMessages("_ok");
            buttonCancel.Text = _lg.GetMessages("_cancel");
            if (File.Exists(_data.DataFile))
                Utils.HashtableToObject(Utils.ReadFile(_data.DataFile), _cdata);
            propertyGrid1.SelectedObject = _cdata;
        }

        private void buttonPages_Click(object sender, EventArgs e)
        {
            Compilation comp = new Compilation();
            comp.Data = _data;
            comp.cData = _cdata;
            comp.Lg = _lg;
            comp.ShowDialog();
            comp.Dispose();
            propertyGrid1.Refresh();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Utils.SavePhpSerialized(Utils.ObjectToHashtable(_cdata), _data.DataFile);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _lg != null) _lg.Dispose();
            base.Dispose(disposing);
        }
    }
}
