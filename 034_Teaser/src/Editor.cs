using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Imaging.SDK;
using PluginHandler;
using SentraComponents;

namespace Teaser
{
    /// <summary>
    /// The teaser's editor: its settings (TeaserData) in the shared plain editor with a preview of
    /// the layout that ImagePosition picks (ImageText), the page choice (Compilation), the box
    /// style (BoxEdit) and the box style presets (PresetHandler). The box style is kept in
    /// BoxInfo, PHP-serialized.
    /// </summary>
    public class Editor : DataEditor
    {
        private TeaserData _idata;
        private BoxItem _item = new BoxItem();
        private PictureBox pictureBox1 = new PictureBox();

        public Editor() : this(new TeaserData())
        {
        }

        private Editor(TeaserData data) : base(data, "_teaser")
        {
            _idata = data;
            pictureBox1.Dock = DockStyle.Right;
            pictureBox1.Width = 252;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox1);
            // Docked after the button row, so that the row keeps the whole width.
            Controls.SetChildIndex(pictureBox1, 1);
            Grid.PropertyValueChanged += delegate { ShowPreview(); };
            AddButton("_preset_handler", buttonPresets_Click);
            AddButton("_boxeditor", buttonBox_Click);
            AddButton("_teaser_comp_edit", buttonPages_Click);
        }

        protected override void DataRead()
        {
            if (_idata.BoxInfo != "")
                Utils.HashtableToObject((Hashtable)new PHPserializer().Deserialize(_idata.BoxInfo), _item);
            ShowPreview();
        }

        protected override void DataWrite()
        {
            _idata.BoxInfo = Utils.PhpSerializedToString(Utils.ObjectToHashtable(_item));
        }

        /// <summary>
        /// The default style of box number n: BoxEdit's defaults, and the name PresetHandler shows
        /// for a preset of that box.
        /// </summary>
        private BoxItem Def(int n)
        {
            BoxItem def = new BoxItem();
            def.Name = Lang.GetMessages("_border_style") + " " + n;
            return def;
        }

        private void ShowPreview()
        {
            string head = Lang.GetMessages("_preview_caption");
            string text = Lang.GetMessages("_preview_text");
            string more = Lang.GetMessages("_preview_more");
            switch (_idata.ImagePosition)
            {
                case 0: pictureBox1.Image = ImageText.MakeSmallLeft(Properties.Resources.SmallLeft, head, text, more); break;
                case 1: pictureBox1.Image = ImageText.MakeSmallRight(Properties.Resources.SmallRight, head, text, more); break;
                case 2: pictureBox1.Image = ImageText.MakeNoImage(Properties.Resources.NoImage, head, text, more); break;
                case 3: pictureBox1.Image = ImageText.MakeLargeTop(Properties.Resources.LargeTop, head, text, more, Lang.GetMessages("_preview_author"), Lang.GetMessages("_preview_date")); break;
                case 4: pictureBox1.Image = ImageText.MakeLargeMiddle(Properties.Resources.LargeMiddle, head, text, more); break;
                case 5: pictureBox1.Image = ImageText.MakeLargeBottom(Properties.Resources.LargeBottom, head, text, more); break;
                case 6: pictureBox1.Image = ImageText.MakeTop(Properties.Resources.Top, head); break;
                case 7: pictureBox1.Image = ImageText.MakeBottom(Properties.Resources.Bottom, head); break;
                default: pictureBox1.Image = null; break;
            }
        }

        private void buttonPages_Click(object sender, EventArgs e)
        {
            using (Compilation comp = new Compilation())
            {
                comp.Data = Data;
                comp.iData = _idata;
                comp.Lg = Lang;
                comp.ShowDialog(this);
            }
            Grid.Refresh();
        }

        /// <summary>BoxEdit changes the box it is given at once, so it gets a copy that counts only on OK.</summary>
        private void buttonBox_Click(object sender, EventArgs e)
        {
            using (BoxEdit edit = new BoxEdit())
            {
                edit.Lg = Lang;
                edit.LangFile = Data.PlugLang;
                edit.Item = _item.Clone();
                edit.Default = Def(_idata.BorderNumber);
                edit.BoxMode = _idata.BoxMode;
                edit.ShowDialog(this);
                if (edit.Ret == "ok") _item = edit.Item;
            }
        }

        /// <summary>The presets are kept in the host's plug-in presets folder; a chosen preset sets the box and its number.</summary>
        private void buttonPresets_Click(object sender, EventArgs e)
        {
            List<BoxItem> defs = new List<BoxItem>();
            for (int i = 0; i <= 20; i++) defs.Add(Def(i));
            _item.Name = Def(_idata.BorderNumber).Name;
            using (PresetHandler presets = new PresetHandler())
            {
                presets.Data = Data;
                presets.Idx = _idata.BorderNumber;
                presets.LangFile = Data.PlugLang;
                presets.PresetFile = Pathes.SystemPathes.Path2Presets + "teaser.txp";
                presets.Item = _item.Clone();
                presets.Defs = defs;
                presets.ShowDialog(this);
                if (presets.Ret == "ok")
                {
                    _item = presets.Item;
                    _idata.BorderNumber = presets.Idx;
                    Grid.Refresh();
                }
            }
        }
    }
}
