using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Imaging.SDK;
using PluginIF;
using SentraComponents;

namespace Teaser
{
    /// <summary>
    /// The teaser's editor: its settings (TeaserData) in a property grid with a preview of the
    /// layout that ImagePosition picks (ImageText), the page choice (Compilation), the box style
    /// (BoxEdit) and the box style presets (PresetHandler). Reads Data.DataFile when it exists and
    /// writes it on OK; the box style goes into BoxInfo, PHP-serialized.
    /// </summary>
    public class Editor : Form
    {
        private PluginData _data = null;
        private TeaserData _idata = new TeaserData();
        private BoxItem _item = new BoxItem();
        private LangCtrl.LangCtrl _lg;
        private PropertyGrid propertyGrid1 = new PropertyGrid();
        private PictureBox pictureBox1 = new PictureBox();
        private Button buttonPages = new Button();
        private Button buttonBox = new Button();
        private Button buttonPresets = new Button();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public Editor()
        {
            ClientSize = new Size(720, 520);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            propertyGrid1.SetBounds(8, 8, 440, 470);
            propertyGrid1.ToolbarVisible = false;
            pictureBox1.SetBounds(460, 8, 252, 240);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            buttonPages.SetBounds(460, 260, 252, 25);
            buttonBox.SetBounds(460, 292, 252, 25);
            buttonPresets.SetBounds(460, 324, 252, 25);
            buttonOK.SetBounds(8, 486, 125, 25);
            buttonCancel.SetBounds(587, 486, 125, 25);
            buttonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { propertyGrid1, pictureBox1, buttonPages, buttonBox, buttonPresets, buttonOK, buttonCancel });
            buttonPages.Click += buttonPages_Click;
            buttonBox.Click += buttonBox_Click;
            buttonPresets.Click += buttonPresets_Click;
            buttonOK.Click += buttonOK_Click;
            propertyGrid1.PropertyValueChanged += delegate { ShowPreview(); };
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
            Text = _lg.GetMessages("_teaser");
            buttonPages.Text = _lg.GetMessages("_teaser_comp_edit");
            buttonBox.Text = _lg.GetMessages("_boxeditor");
            buttonPresets.Text = _lg.GetMessages("_preset_handler");
            buttonOK.Text = _lg.GetMessages("_ok");
            buttonCancel.Text = _lg.GetMessages("_cancel");
            if (File.Exists(_data.DataFile))
                Utils.HashtableToObject(Utils.ReadFile(_data.DataFile), _idata);
            if (_idata.BoxInfo != "")
                Utils.HashtableToObject((Hashtable)new PHPserializer().Deserialize(_idata.BoxInfo), _item);
            propertyGrid1.SelectedObject = _idata;
            ShowPreview();
        }

        /// <summary>
        /// The default style of box number n: BoxEdit's defaults, and the name PresetHandler shows
        /// for a preset of that box.
        /// </summary>
        private BoxItem Def(int n)
        {
            BoxItem def = new BoxItem();
            def.Name = _lg.GetMessages("_border_style") + " " + n;
            return def;
        }

        private void ShowPreview()
        {
            string head = _lg.GetMessages("_preview_caption");
            string text = _lg.GetMessages("_preview_text");
            string more = _lg.GetMessages("_preview_more");
            switch (_idata.ImagePosition)
            {
                case 0: pictureBox1.Image = ImageText.MakeSmallLeft(Properties.Resources.SmallLeft, head, text, more); break;
                case 1: pictureBox1.Image = ImageText.MakeSmallRight(Properties.Resources.SmallRight, head, text, more); break;
                case 2: pictureBox1.Image = ImageText.MakeNoImage(Properties.Resources.NoImage, head, text, more); break;
                case 3: pictureBox1.Image = ImageText.MakeLargeTop(Properties.Resources.LargeTop, head, text, more, _lg.GetMessages("_preview_author"), _lg.GetMessages("_preview_date")); break;
                case 4: pictureBox1.Image = ImageText.MakeLargeMiddle(Properties.Resources.LargeMiddle, head, text, more); break;
                case 5: pictureBox1.Image = ImageText.MakeLargeBottom(Properties.Resources.LargeBottom, head, text, more); break;
                case 6: pictureBox1.Image = ImageText.MakeTop(Properties.Resources.Top, head); break;
                case 7: pictureBox1.Image = ImageText.MakeBottom(Properties.Resources.Bottom, head); break;
                default: pictureBox1.Image = null; break;
            }
        }

        private void buttonPages_Click(object sender, EventArgs e)
        {
            Compilation comp = new Compilation();
            comp.Data = _data;
            comp.iData = _idata;
            comp.Lg = _lg;
            comp.ShowDialog();
            comp.Dispose();
            propertyGrid1.Refresh();
        }

        /// <summary>BoxEdit changes the box it is given at once, so it gets a copy that counts only on OK.</summary>
        private void buttonBox_Click(object sender, EventArgs e)
        {
            BoxEdit edit = new BoxEdit();
            edit.Lg = _lg;
            edit.LangFile = _data.PlugLang;
            edit.Item = _item.Clone();
            edit.Default = Def(_idata.BorderNumber);
            edit.BoxMode = _idata.BoxMode;
            edit.ShowDialog();
            if (edit.Ret == "ok") _item = edit.Item;
            edit.Dispose();
        }

        /// <summary>The presets are kept in the host's plug-in presets folder; a chosen preset sets the box and its number.</summary>
        private void buttonPresets_Click(object sender, EventArgs e)
        {
            List<BoxItem> defs = new List<BoxItem>();
            for (int i = 0; i <= 20; i++) defs.Add(Def(i));
            _item.Name = Def(_idata.BorderNumber).Name;
            PresetHandler presets = new PresetHandler();
            presets.Data = _data;
            presets.Idx = _idata.BorderNumber;
            presets.LangFile = _data.PlugLang;
            presets.PresetFile = Pathes.SystemPathes.Path2Presets + "teaser.txp";
            presets.Item = _item.Clone();
            presets.Defs = defs;
            presets.ShowDialog();
            if (presets.Ret == "ok")
            {
                _item = presets.Item;
                _idata.BorderNumber = presets.Idx;
                propertyGrid1.Refresh();
            }
            presets.Dispose();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _idata.BoxInfo = Utils.PhpSerializedToString(Utils.ObjectToHashtable(_item));
            Utils.SavePhpSerialized(Utils.ObjectToHashtable(_idata), _data.DataFile);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _lg != null) _lg.Dispose();
            base.Dispose(disposing);
        }
    }
}
