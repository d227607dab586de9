using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SentraComponents
{
    /// <summary>
    /// A colour field: a box that shows the colour and its text ("#RRGGBB", or "transparent" where that is
    /// enabled). Clicking it opens the colour dialog, or, with transparency enabled, a menu offering the dialog
    /// or "transparent". Every change of Value raises ColorChange.
    /// </summary>
    public class ColorSelect : UserControl
    {
        public delegate void ColorChangeHandler(object sender, ColorChangeArgs col);
        public event ColorChangeHandler ColorChange;

        readonly Label _box = new Label();
        readonly ContextMenuStrip _menu = new ContextMenuStrip();
        readonly ToolStripMenuItem _pick = new ToolStripMenuItem();
        readonly ToolStripMenuItem _transparent = new ToolStripMenuItem();
        string _value = "";
        string _langfile = "";
        bool _allowTransparent;

        public ColorSelect()
        {
            _box.Dock = DockStyle.Fill;
            _box.BorderStyle = BorderStyle.FixedSingle;
            _box.TextAlign = ContentAlignment.MiddleCenter;
            _box.Cursor = Cursors.Hand;
            _box.Click += delegate
            {
                if (_allowTransparent) _menu.Show(_box, 0, _box.Height);
                else PickColor();
            };
            _pick.Click += delegate { PickColor(); };
            _transparent.Click += delegate { Value = "transparent"; };
            _menu.Items.AddRange(new ToolStripItem[] { _pick, _transparent });
            Controls.Add(_box);
            Size = new Size(81, 21);
            LangFile = "";
        }

        /// <summary>When true, every change of Value is written to the debug output.</summary>
        public bool Debug { get; set; }

        /// <summary>The colour as "#RRGGBB" or "transparent"; other text shows as no colour.</summary>
        public string Value
        {
            get { return _value; }
            set
            {
                string v = value ?? "";
                if (v == _value) return;
                _value = v;
                Color? c = Parse(v);
                _box.BackColor = c ?? SystemColors.Control;
                _box.ForeColor = c.HasValue && c.Value.GetBrightness() < 0.5f ? Color.White : Color.Black;
                _box.Text = v.Trim();
                if (Debug) System.Diagnostics.Debug.WriteLine(Name + ": " + v);
                if (ColorChange != null) ColorChange(this, new ColorChangeArgs(v));
            }
        }

        /// <summary>The language file that the menu texts come from (keys _color, _transparent).</summary>
        public string LangFile
        {
            get { return _langfile; }
            set
            {
                _langfile = value;
                using (LangCtrl.LangCtrl lg = new LangCtrl.LangCtrl(value))
                {
                    _pick.Text = lg.GetMessages("_color");
                    _transparent.Text = lg.GetMessages("_transparent");
                }
            }
        }

        public void SetLanguage(string langFile)
        {
            LangFile = langFile;
        }

        /// <summary>Whether "transparent" may be chosen.</summary>
        public void EnableTransparent(bool enable)
        {
            _allowTransparent = enable;
        }

        void PickColor()
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.FullOpen = true;
                dlg.Color = Parse(_value) ?? Color.White;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Value = "#" + dlg.Color.R.ToString("X2") + dlg.Color.G.ToString("X2") + dlg.Color.B.ToString("X2");
            }
        }

        static Color? Parse(string v)
        {
            int rgb;
            if (v.Length == 7 && v[0] == '#' && int.TryParse(v.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                return Color.FromArgb(unchecked((int)0xFF000000) | rgb);
            return null;
        }
    }

    /// <summary>Carries the colour that a ColorSelect changed to.</summary>
    public class ColorChangeArgs : EventArgs
    {
        readonly string _color;

        public ColorChangeArgs(string color)
        {
            _color = color;
        }

        /// <summary>The new colour: "#RRGGBB" or "transparent".</summary>
        public string Parameter()
        {
            return _color;
        }
    }
}
