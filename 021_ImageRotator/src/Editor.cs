using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PluginIF;

namespace ImageRotator
{
    /// <summary>
    /// The slider's editor: its settings and its slides, each with an image picked from the
    /// project's image pool, its crop placed on it and its link chosen among the pages. The tool
    /// bar sets the slider's format (in ModeTranslator's order), its size, and the selected slide's
    /// transition (one of Transistions.trans).
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly List<Items> _items = new List<Items>();
        readonly ModeTranslator _modes = new ModeTranslator();
        readonly ToolStrip _bar = new ToolStrip();
        readonly ToolStripComboBox _format = new ToolStripComboBox();
        readonly ToolStripNumericUpDown _width = new ToolStripNumericUpDown();
        readonly ToolStripNumericUpDown _height = new ToolStripNumericUpDown();
        readonly ToolStripComboBox _transition = new ToolStripComboBox();
        bool _syncing;

        ImageRotatorData Slider { get { return (ImageRotatorData)Settings; } }

        public Editor() : base(new ImageRotatorData(), "_editor_title")
        {
            UseItems(_items, () => new Items());
            AddButton("_select_link", delegate { if (Selected is Items) SetField("LinkData", PickPage()); });
            AddButton("_crop_image", delegate { if (Selected is Items) PickCrop(((Items)Selected).ImageFile); });
            AddButton("_select_image", delegate { if (Selected is Items) SetField("ImageFile", PickImage()); });

            _format.DropDownStyle = _transition.DropDownStyle = ComboBoxStyle.DropDownList;
            _transition.Items.AddRange(new Transistions().trans);
            for (int i = 0; i < 12; i++) _format.Items.Add("_format" + i);
            _width.NumericUpDownControl.Maximum = _height.NumericUpDownControl.Maximum = 10000;
            _width.NumericUpDownControl.MinimumSize = _height.NumericUpDownControl.MinimumSize = new System.Drawing.Size(64, 0);
            _format.SelectedIndexChanged += delegate { Change(() => Slider.Format = _modes.IndexToMode(_format.SelectedIndex)); };
            _width.ValueChanged += delegate { Change(() => Slider.SliderWidth = (int)_width.Value); };
            _height.ValueChanged += delegate { Change(() => Slider.SliderHeight = (int)_height.Value); };
            _transition.SelectedIndexChanged += delegate { Change(() => ((Items)Selected).Transition = _transition.SelectedIndex); };
            Grid.SelectedObjectsChanged += delegate { Sync(); };
            Grid.PropertyValueChanged += delegate { Sync(); };
            ToolStripItem[] tools = { _format, _width, _height, _transition };
            string[] keys = { "_format", "_width", "_height", "_transition" };
            for (int i = 0; i < tools.Length; i++)
            {
                _bar.Items.Add(new ToolStripLabel { Tag = keys[i] });
                _bar.Items.Add(tools[i]);
            }
            Controls.Add(_bar);
        }

        /// <summary>A change made in the tool bar, written into the data and shown in the grid.</summary>
        void Change(Action set)
        {
            if (_syncing) return;
            set();
            Grid.Refresh();
        }

        /// <summary>Shows the data's values in the tool bar.</summary>
        void Sync()
        {
            _syncing = true;
            _format.SelectedIndex = Slider.Format >= 0 && Slider.Format < _format.Items.Count ? _modes.ModeToIndex(Slider.Format) : -1;
            _width.Value = Slider.SliderWidth;
            _height.Value = Slider.SliderHeight;
            Items slide = Selected as Items;
            _transition.Enabled = slide != null;
            _transition.SelectedIndex = slide == null ? -1 : Math.Min(slide.Transition, _transition.Items.Count - 1);
            _syncing = false;
        }

        /// <summary>Takes the slides out of the data, and the tool bar's texts from the language file
        /// (the formats by their place in the list, which ModeTranslator maps to the stored mode).</summary>
        protected override void DataRead()
        {
            _items.AddRange(ItemsFromString<Items>(Slider.ItemData));
            foreach (ToolStripItem label in _bar.Items.OfType<ToolStripLabel>()) label.Text = Lang.GetMessages((string)label.Tag);
            for (int i = 0; i < 12; i++) _format.Items[i] = Lang.GetMessages((string)_format.Items[i]);
        }

        protected override void DataWrite()
        {
            Slider.ItemData = ItemsToString(_items);
        }

        /// <summary>The images of the active and inactive slides; works on an editor never shown.</summary>
        public List<string> GetUsedImagesDLL(PluginData data)
        {
            ImageRotatorData d = (ImageRotatorData)ReadData(data.DataFile, new ImageRotatorData());
            return ItemsFromString<Items>(d.ItemData).Select(i => i.ImageFile).Where(i => i != "").Distinct().ToList();
        }
    }
}
