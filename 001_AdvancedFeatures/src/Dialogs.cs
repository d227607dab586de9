/*
 * Builds small WinForms dialogs that edit option values, plus two plain image windows.
 * FeaturesDialog lays out caption–editor rows from top to bottom and puts OK and Cancel below
 * them. Its subclasses fill the rows from a cloned data object and copy the editor values back
 * only when OK is clicked. The caller sets LangFile and Data before showing a dialog. On load,
 * OnLoad creates Lg from LangFile, runs FillRows, then places and sizes the buttons from the final
 * RowTop. ShowSize and Viewer do not use this layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SentraComponents;

namespace AdvancedFeatures
{
    /// <summary>
    /// The frame of the small dialogs PropertyViewer opens: rows of a caption (a key of LangFile)
    /// and an editor, then OK and Cancel. OK calls TakeValues and closes with DialogResult.OK.
    /// </summary>
    public class FeaturesDialog : Form
    {
        /// <summary>
        /// Must be set before the form loads, because OnLoad builds Lg from it; Lg stays null until
        /// then, so Row and every FillRows work only when called from OnLoad.
        /// </summary>
        public string LangFile = "";
        protected LangCtrl.LangCtrl Lg;
        /// <summary>
        /// Y coordinate of the next free row: it starts at 10 and each Row call moves it down;
        /// OnLoad puts the buttons at RowTop + 5 and makes the client area RowTop + 40 high.
        /// </summary>
        protected int RowTop = 10;

        public FeaturesDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // With Manual, the form opens at its Location, which keeps its default unless the
            // caller sets it.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(300, 250);
        }

        protected override void OnLoad(EventArgs e)
        {
            Lg = new LangCtrl.LangCtrl(LangFile);
            // The rows must be laid out before the buttons, since the buttons' Top and the form
            // height are taken from the RowTop the rows leave behind.
            FillRows();
            Button ok = new Button();
            ok.Name = "ok";
            ok.Text = Lg.GetMessages("_ok");
            ok.SetBounds(10, RowTop + 5, 100, 25);
            // TakeValues runs before DialogResult is set, so the edited values are in data by the
            // time the modal dialog closes; this OK button has no DialogResult of its own, so it
            // closes the dialog only through this handler.
            ok.Click += delegate { TakeValues(); DialogResult = DialogResult.OK; };
            Button cancel = new Button();
            cancel.Text = Lg.GetMessages("_cancel");
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(120, RowTop + 5, 100, 25);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            int right = 230;
            // Width is the right edge of the widest control, but at least 230 so both buttons
            // (ending at 220) fit; for example a Num row ends at 135 + 80 = 215, leaving 230 and a
            // client width of 240, while Linkedit's 250-wide text box ends at 385, giving 395.
            foreach (Control c in Controls) right = Math.Max(right, c.Right);
            ClientSize = new Size(right + 10, RowTop + 40);
            base.OnLoad(e);
        }

        protected virtual void FillRows() { }
        protected virtual void TakeValues() { }

        /// <summary>
        /// Puts a caption label, read from the language file under key, at x = 10 and the control
        /// at x = 135 on the current row, names the control after key, and returns it with its own
        /// type so callers can keep and configure it.
        /// </summary>
        protected T Row<T>(string key, T c) where T : Control
        {
            Label l = new Label();
            l.Text = Lg.GetMessages(key);
            l.SetBounds(10, RowTop + 3, 120, 20);
            c.Left = 135;
            c.Top = RowTop;
            c.Name = key;
            Controls.Add(l);
            Controls.Add(c);
            // Each row takes at least 28 px, or the control height plus 6 when that is larger; for
            // example a 40 px control moves RowTop down by 46.
            RowTop += Math.Max(28, c.Height + 6);
            return c;
        }

        protected NumericUpDown Num(string key, int value, int min, int max)
        {
            NumericUpDown n = new NumericUpDown();
            n.Minimum = min;
            n.Maximum = max;
            // The value is clamped before it is assigned because NumericUpDown rejects values
            // outside Minimum..Maximum; for example 150 in 0..100 shows as 100, and that clamped
            // value is what OK writes back.
            n.Value = Math.Max(min, Math.Min(max, value));
            n.Width = 80;
            return Row(key, n);
        }

        protected ColorSelect ColorRow(string key, string value)
        {
            ColorSelect c = Row(key, new ColorSelect());
            c.SetLanguage(LangFile);
            // The colour is set after SetLanguage, and after Row has added the control to the
            // form.
            c.Value = value;
            return c;
        }
    }

    /// <summary>
    /// Edits the horizontal and vertical units and both the percent and the pixel offsets; both
    /// pairs are kept whichever unit is chosen.
    /// </summary>
    public class EditLocation : FeaturesDialog
    {
        private FeaturesLocation data = new FeaturesLocation();
        private ComboBox left, top;
        private NumericUpDown pcx, pcy, pxx, pxy;

        /// <summary>Set to a copy of the caller's option; after OK it holds the edited values.</summary>
        public FeaturesLocation Data
        {
            get { return data; }
            // Stores a Clone, which is a MemberwiseClone, so edits never touch the caller's
            // object; after Cancel the caller's object stays as it was, and after OK the caller
            // reads the edits back through Data.
            set { data = (FeaturesLocation)value.Clone(); }
        }

        private ComboBox Unit(string key, string value)
        {
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Items.AddRange(new object[] { "px", "%" });
            // Any unit other than "%" is shown as "px", so OK writes "px" back for an unknown
            // unit.
            c.SelectedItem = value == "%" ? "%" : "px";
            c.Width = 80;
            return Row(key, c);
        }

        protected override void FillRows()
        {
            left = Unit("_left_unit", data.LeftUnit);
            top = Unit("_top_unit", data.TopUnit);
            // Percent offsets are limited to -100..100 and pixel offsets to -5000..5000; Num
            // clamps stored values that lie outside these ranges.
            pcx = Num("_left_percent", data.LocationPercent.X, -100, 100);
            pcy = Num("_top_percent", data.LocationPercent.Y, -100, 100);
            pxx = Num("_left_pixel", data.LocationPixel.X, -5000, 5000);
            pxy = Num("_top_pixel", data.LocationPixel.Y, -5000, 5000);
        }

        protected override void TakeValues()
        {
            // The cast cannot get null because Unit always preselects an item in a DropDownList,
            // which cannot be cleared by typing.
            data.LeftUnit = (string)left.SelectedItem;
            data.TopUnit = (string)top.SelectedItem;
            data.LocationPercent = new Point((int)pcx.Value, (int)pcy.Value);
            data.LocationPixel = new Point((int)pxx.Value, (int)pxy.Value);
        }
    }

    public class EditBorder : FeaturesDialog
    {
        private FeaturesBorder data = new FeaturesBorder();
        private strBorderStyleSelector style;
        private ColorSelect color;
        private NumericUpDown width, opacity;

        public FeaturesBorder Data
        {
            get { return data; }
            set { data = (FeaturesBorder)value.Clone(); }
        }

        protected override void FillRows()
        {
            style = Row("_style", new strBorderStyleSelector());
            // The selector carries the chosen border style in its FontFamily property.
            style.FontFamily = data.Style;
            color = ColorRow("_color", data.Color);
            width = Num("_width", data.Width, 0, 100);
            opacity = Num("_opacity", data.Opacity, 0, 100);
        }

        protected override void TakeValues()
        {
            data.Style = style.FontFamily;
            data.Color = color.Value;
            data.Width = (int)width.Value;
            data.Opacity = (int)opacity.Value;
        }
    }

    public class EditRadius : FeaturesDialog
    {
        private FeaturesRadius data = new FeaturesRadius();
        private NumericUpDown tl, tr, br, bl, mode;

        public FeaturesRadius Data
        {
            get { return data; }
            set { data = (FeaturesRadius)value.Clone(); }
        }

        protected override void FillRows()
        {
            tl = Num("_top_left", data.TopLeft, 0, 1000);
            tr = Num("_top_right", data.TopRight, 0, 1000);
            br = Num("_bottom_right", data.BottomRight, 0, 1000);
            bl = Num("_bottom_left", data.BottomLeft, 0, 1000);
            // Mode is limited to 0..9; the four corner radii are limited to 0..1000.
            mode = Num("_mode", data.Mode, 0, 9);
        }

        protected override void TakeValues()
        {
            data.TopLeft = (int)tl.Value;
            data.TopRight = (int)tr.Value;
            data.BottomRight = (int)br.Value;
            data.BottomLeft = (int)bl.Value;
            data.Mode = (int)mode.Value;
        }
    }

    public class EditShadow : FeaturesDialog
    {
        private FeaturesShadow data = new FeaturesShadow();
        private NumericUpDown x, y, blur, spread, opacity;
        private ColorSelect color;
        private CheckBox inset;

        public FeaturesShadow Data
        {
            get { return data; }
            set { data = (FeaturesShadow)value.Clone(); }
        }

        protected override void FillRows()
        {
            x = Num("_pos_x", data.PosX, -200, 200);
            y = Num("_pos_y", data.PosY, -200, 200);
            blur = Num("_blur", data.Blur, 0, 200);
            spread = Num("_spread", data.Spread, -200, 200);
            color = ColorRow("_color", data.Color);
            opacity = Num("_opacity", data.Opacity, 0, 100);
            // A CheckBox row goes through the same Row layout as the numeric editors.
            inset = Row("_inset", new CheckBox());
            inset.Checked = data.InSet;
        }

        protected override void TakeValues()
        {
            data.PosX = (int)x.Value;
            data.PosY = (int)y.Value;
            data.Blur = (int)blur.Value;
            data.Spread = (int)spread.Value;
            data.Color = color.Value;
            data.Opacity = (int)opacity.Value;
            data.InSet = inset.Checked;
        }
    }

    /// <summary>
    /// Picks an image file of the image pool. SelFile is its name relative to Path2Images, or ""
    /// when nothing was chosen.
    /// </summary>
    public class ImageSelect : FeaturesDialog
    {
        /// <summary>
        /// Used as a prefix: the preview path is Path2Images plus the file name, so it must end
        /// with a directory separator to name the file.
        /// </summary>
        public string Path2Images = "";
        public string SelFile = "";
        private ListBox files;
        private PictureBox preview;

        protected override void FillRows()
        {
            Text = Lg.GetMessages("_select_image");
            files = new ListBox();
            files.SetBounds(10, 10, 200, 250);
            // A missing folder leaves the list empty; only files with one of these extensions are
            // listed, in any letter case, and only by their names.
            if (Directory.Exists(Path2Images))
                foreach (string f in Directory.GetFiles(Path2Images))
                    if (Array.IndexOf(new string[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }, Path.GetExtension(f).ToLower()) >= 0)
                        files.Items.Add(Path.GetFileName(f));
            preview = new PictureBox();
            preview.SetBounds(220, 10, 160, 160);
            preview.BorderStyle = BorderStyle.FixedSingle;
            // Each change of selection redraws the preview from the selected file.
            files.SelectedIndexChanged += delegate { PropertyViewer.Draw2PictureBox(preview, Path2Images + files.SelectedItem); };
            // A double click on an entry acts like OK, running TakeValues and closing;
            // AcceptButton is already set by OnLoad before any click can arrive.
            files.DoubleClick += delegate { if (files.SelectedItem != null) ((Button)AcceptButton).PerformClick(); };
            Controls.Add(files);
            Controls.Add(preview);
            // Moves the buttons below the 10 + 250 = 260 px list: they sit at 275 and the client
            // height becomes 310, while the preview's right edge of 380 makes the width 390.
            RowTop = 270;
        }

        protected override void TakeValues()
        {
            // No selection gives "", so the caller can tell that nothing was picked.
            SelFile = files.SelectedItem == null ? "" : (string)files.SelectedItem;
        }
    }

    /// <summary>
    /// Shows an image whose size is outside MinSize..MaxSize (0 = no limit). OK uses it anyway,
    /// Cancel drops it.
    /// </summary>
    public class ShowSize : Form
    {
        /// <summary>
        /// These are read only in the Load handler, so they must be set before the form is shown.
        /// </summary>
        public Size Dimension, MinSize, MaxSize;
        public Image Img;

        public ShowSize()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 260);
            PictureBox pb = new PictureBox();
            pb.SetBounds(10, 10, 280, 160);
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            Label l = new Label();
            l.SetBounds(10, 180, 280, 40);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(10, 225, 100, 25);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(190, 225, 100, 25);
            Controls.AddRange(new Control[] { pb, l, ok, cancel });
            CancelButton = cancel;
            // The picture and the size text are filled in when the form loads, not in the
            // constructor, because the fields are set after construction.
            Load += delegate
            {
                pb.Image = Img;
                l.Text = Dimension.Width + " x " + Dimension.Height + " px" + Environment.NewLine
                    + "min " + MinSize.Width + " x " + MinSize.Height + ", max " + MaxSize.Width + " x " + MaxSize.Height;
            };
        }
    }

    /// <summary>Shows an image zoomed to the window.</summary>
    public class Viewer : Form
    {
        /// <summary>
        /// Public so the caller can set the image to show.
        /// </summary>
        public PictureBox pictureBox1 = new PictureBox();

        public Viewer()
        {
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(500, 400);
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox1);
        }
    }
}
