/*
 * Turns a list of feature settings objects into a scrolling column of row panels inside panel1,
 * one row per object, and each row keeps a clone of its object in Tag. Controls that a handler
 * needs are named with a prefix such as _check_, _control_, _active_, _edit_ or _zoom_ followed by
 * the row Name, so handlers reach their row by stripping the prefix or through Parent, change the
 * Tag and store it back. The caller sets the language, calls DrawElements, then calls SetValues to
 * load saved values, and later calls UpdateValues to copy the Tags into the list slots that
 * SetValues recorded. Header checkboxes raise EyeCatcherChanged and show or hide the rows of their
 * group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Structures;
using SentraComponents;
using Links;
using Pages;

namespace AdvancedFeatures
{
    /// <summary>
    /// The edited values live only in the Tag objects of panel1's row panels. The control's own
    /// fields hold layout counters, language handles, paths, and the name-to-position map that
    /// UpdateValues needs.
    /// </summary>
    public class PropertyViewer : UserControl
    {
        /// <summary>
        /// Path of the main language file. DrawElements and SetLanguage build Lg from it, and it is
        /// handed to the location, border, radius and shadow dialogs and to each ColorSelect.
        /// DrawElements reads it, so it must be set before the first draw.
        /// </summary>
        public string LangFile;
        /// <summary>
        /// Language file given to ImageSelect, and also used for the delete-or-edit prompt in
        /// linkedit_MouseClick.
        /// </summary>
        private string _editorlangfile;
        /// <summary>
        /// Language file handed only to the Linkedit dialog.
        /// </summary>
        private string _linklangfile;
        /// <summary>
        /// Uses explicit add and remove accessors that combine subscribers into the private
        /// delegate h. It is raised only from cb_CheckedChanged, with the header's updated
        /// FeaturesHeader as the argument.
        /// </summary>
        public event EyeCatcherChangedHandler EyeCatcherChanged
        {
            add { h += value; }
            remove { h -= value; }
        }
        public delegate void EyeCatcherChangedHandler(object sender, FeaturesHeader e);

        /// <summary>
        /// Stays null until the first subscriber is added, which is why cb_CheckedChanged checks it
        /// before invoking it.
        /// </summary>
        private EyeCatcherChangedHandler h;
        /// <summary>
        /// Every Draw method calls Lg.GetMessages, so Lg must exist before any row is drawn.
        /// DrawElements and SetLanguage create it from LangFile, and linkedit_MouseClick replaces
        /// it with one built from the editor language file.
        /// </summary>
        LangCtrl.LangCtrl Lg;
        /// <summary>
        /// Running sum of the heights of the rows drawn so far; each new row's Top is set from it.
        /// DrawElements resets it to 0. For example, after a header (25) and a checkbox row (25),
        /// the next row gets Top 50.
        /// </summary>
        private int Index = 0;
        /// <summary>
        /// Holds the last header panel that DrawHeader built. DrawElements gives it focus after
        /// drawing.
        /// </summary>
        private Panel FirstHeader = null;
        /// <summary>
        /// Set to true while SetValues and UpdateValues run. Only cb_CheckedChanged checks it, so
        /// loading a header value neither raises EyeCatcherChanged nor expands or collapses the
        /// group.
        /// </summary>
        private bool Updating = false;

        /// <summary>
        /// Maps a row panel's Name to the position of its value in the list last passed to
        /// SetValues. UpdateValues uses it to write each Tag back into that slot. SetValues clears
        /// it and fills it again.
        /// </summary>
        private Hashtable myIndexes = new Hashtable();
        /// <summary>
        /// Image file names are appended to this by plain concatenation, so ".\\image_pool\\" +
        /// "logo.png" gives ".\\image_pool\\logo.png". Any replacement value must end with a path
        /// separator. A relative path like the default is resolved against the process's current
        /// directory.
        /// </summary>
        private string _path2images = ".\\image_pool\\";
        /// <summary>
        /// Passed unchanged to the Linkedit dialog.
        /// </summary>
        private string _path2paragraphs = "";
        /// <summary>
        /// Static, so one dictionary is shared by every PropertyViewer in the process. Setting
        /// PageStructure on one instance changes what every instance's link editor receives.
        /// </summary>
        private static Dictionary<string, Page> _pagestructure = new Dictionary<string, Page>();

        public PropertyViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. It replaces the static dictionary that all instances share.
        /// </summary>
        public Dictionary<string, Page> PageStructure
        {
            set { _pagestructure = value; }
        }

        public string Path2Images
        {
            get { return _path2images; }
            set { _path2images = value; }
        }

        public string Path2Paragraphs
        {
            get { return _path2paragraphs; }
            set { _path2paragraphs = value; }
        }

        public string EditorLangFile
        {
            get { return _editorlangfile; }
            set { _editorlangfile = value; }
        }

        public string LinkLangFile
        {
            get { return _linklangfile; }
            set { _linklangfile = value; }
        }

        /// <summary>
        /// Loads an image file into the PictureBox and returns the image's pixel size. It returns
        /// an empty Size (0x0) when the name is null or empty, when the file does not exist (the
        /// box is then cleared), or when loading throws before the size is recorded. Callers test
        /// IsEmpty to detect a failed load.
        /// </summary>
        public static Size Draw2PictureBox(PictureBox box, string file)
        {
            Size ret = new Size();
            try
            {
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    box.Image = null;
                    return ret;
                }

                // The file is decoded, saved into a memory stream in its own format, and turned
                // back into an Image from the byte array. The displayed image is therefore built
                // from memory and not from the file stream, which is closed a few lines later.
                MemoryStream ms = new MemoryStream();
                Stream fs = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                Image img = Image.FromStream(fs);
                img.Save(ms, img.RawFormat);
                byte[] bitmapData = ms.ToArray();
                TypeConverter tc = TypeDescriptor.GetConverter(typeof(System.Drawing.Image));
                Image image = (Image)tc.ConvertFrom(bitmapData);

                // The old image is detached before the new one is assigned.
                box.Image = null;
                box.Image = image;
                ret.Width = image.Width;
                ret.Height = image.Height;

                // The image is shown at its own size only when it is smaller than the box in both
                // directions; otherwise it is scaled to fit. A 10x10 icon in the 19x19 preview box
                // is centered without scaling, while a 640x480 picture, or a 10x30 one, is zoomed.
                if (image.Width < box.Width && image.Height < box.Height)
                    box.SizeMode = PictureBoxSizeMode.CenterImage;
                else
                    box.SizeMode = PictureBoxSizeMode.Zoom;

                // The streams are closed only after the new Image was built from the byte array,
                // so the displayed image does not need them.
                ms.Close();
                ms.Dispose();
                fs.Close();
                fs.Dispose();
            }
            catch
            {
                // Any exception makes the method return whatever size was recorded so far, which
                // is 0x0 if the failure came before the image was assigned.
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Treats an image as animated when its first frame dimension has more than one frame. A
        /// 12-frame GIF returns true; a single-frame PNG returns false. The image must be non-null
        /// and report at least one frame dimension.
        /// </summary>
        public static bool Imageisanimated(Image i)
        {
            FrameDimension fd = new FrameDimension(i.FrameDimensionsList[0]);
            int frames = i.GetFrameCount(fd);
            if (frames > 1) return true;
            return false;
        }

        /// <summary>
        /// Builds a 25-pixel blue header row named after the element. The row holds an optional
        /// checkbox, the translated caption and, for expandable headers, an arrow picture. The
        /// row's own Name, with Group. changed to Item., is the prefix that identifies the rows it
        /// shows and hides.
        /// </summary>
        private void DrawHeader(Object obj)
        {
            FeaturesHeader e = (FeaturesHeader)obj;

            // The inner 1-pixel panel is docked to the header's bottom, so it draws a thin line
            // along the lower edge of the header.
            Panel p = new Panel();
            p.Dock = DockStyle.Bottom;
            p.AutoSize = true;
            p.Width = panel1.Width;
            p.Height = 1;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.White;
            p.Left = 0;
            p.Top = 25;

            Panel hp = new Panel();
            hp.Controls.Add(p);
            hp.Dock = DockStyle.Top;
            hp.Width = panel1.Width;
            hp.Height = 25;
            hp.BackColor = Color.DodgerBlue;
            hp.ForeColor = Color.White;
            hp.Left = 0;
            hp.Top = Index;
            
            // The checkbox is always created but is hidden unless HaveCheckBox is set.
            // cb_CheckedChanged finds the header again by stripping _check_ from the checkbox's
            // name.
            CheckBox cb = new CheckBox();
            cb.Checked = e.Value;
            cb.Visible = e.HaveCheckBox;
            cb.Name = "_check_" + e.Name;
            cb.Left = hp.Width - 40;
            cb.Width = 20;
            hp.Controls.Add(cb);

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Font = verdanaFont;
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            // The label's Tag holds the group's expanded state as a bool. It starts false
            // (collapsed, arrow picture aufw); la_MouseClick and cb_CheckedChanged flip or set it.
            l.Tag = false;
            l.Top = 5;
            hp.Controls.Add(l);
            hp.Name = e.Name;

            // Only expandable headers react to clicks. The label, the arrow and, further down, the
            // panel itself all route to la_MouseClick.
            if (e.Expandable)
            {
                l.MouseClick += new MouseEventHandler(la_MouseClick);
                l.Cursor = Cursors.Hand;

                PictureBox box = new PictureBox();
                box.BorderStyle = BorderStyle.None;
                box.SizeMode = PictureBoxSizeMode.StretchImage;
                box.MouseClick += new MouseEventHandler(la_MouseClick);
                box.Image = AdvancedFeatures.Properties.Resources.aufw;
                box.Width = 10;
                box.Height = 10;
                box.Top = 7;
                box.Name = "_open_" + e.Name;
                box.Cursor = Cursors.Hand;
                box.Left = 3;
                hp.Controls.Add(box);
            }

            // The row keeps a clone, so edits change the row's copy and not the object the caller
            // passed in.
            hp.Tag = e.Clone();
            panel1.Controls.Add(hp);
            Index += hp.Height;
            if (e.Expandable)
            {
                hp.Cursor = Cursors.Hand;
                hp.MouseClick += new MouseEventHandler(la_MouseClick);
            }

            // The handler is attached only after Checked is set from e.Value, so drawing the row
            // does not raise EyeCatcherChanged or change the visibility of the group.
            cb.CheckedChanged += new EventHandler(cb_CheckedChanged);
            FirstHeader = hp;
        }

        /// <summary>
        /// Runs when a header checkbox changes. It stores the new Value in the header's Tag and
        /// raises EyeCatcherChanged. Checking the box shows the group's rows and unchecking it
        /// hides them, and the label's expanded flag is kept in step with that.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            if (Updating) return;
            CheckBox cb = (CheckBox)sender;
            Label l = null;
            // The lookup goes through panel1's direct children only and needs exactly one match.
            // For example, _check_Group.Text resolves to the panel named Group.Text.
            Control[] cr = panel1.Controls.Find(cb.Name.Replace("_check_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel gr = (Panel)cr[0];
                    FeaturesHeader tag = (FeaturesHeader)gr.Tag;
                    // The Tag is modified and then assigned back, which keeps the stored value
                    // correct whether FeaturesHeader is a class or a struct.
                    tag.Value = cb.Checked;
                    gr.Tag = tag;
                    if (h != null)
                    {
                        h(this, tag);
                    }
                    // A header named Group.Text controls the rows whose names begin with
                    // Item.Text., such as Item.Text.Color.
                    string fd = gr.Name.Replace("Group.", "Item.");
                    foreach (Control c in gr.Controls)
                    {
                        if (c is Label)
                        {
                            l = (Label)c;
                        }
                    }
                    // Setting the flag to the checked state means the next click on the header
                    // collapses a group that checking has just opened, and vice versa.
                    l.Tag = cb.Checked;
                    // DoExpand hides rows when its first argument is true, so passing !Checked
                    // shows the group's rows when the box is checked.
                    DoExpand(!cb.Checked, gr, l, fd);
                }
            }
        }

        /// <summary>
        /// Toggles a header group when its panel, label or arrow is clicked. Each of the three
        /// sender types leads to the same header panel, its caption label and the Item. prefix.
        /// Every matching row is then shown or hidden according to the label's flag, and the flag
        /// is inverted afterwards.
        /// </summary>
        private void la_MouseClick(object sender, MouseEventArgs e)
        {
            string find = "";
            Panel mother = null;
            Label l = null;
            if ((sender.GetType() == typeof(Panel)))
            {
                mother = (Panel)sender;
                FeaturesHeader tag = (FeaturesHeader)mother.Tag;
                // The handler is attached to a panel only when the header is expandable, so this
                // check just repeats that condition.
                if (!tag.Expandable) return;
                foreach (Control c in mother.Controls)
                {
                    if (c is Label)
                    {
                        l = (Label)c;
                    }
                }

                // All three branches derive the prefix the same way: a header named Group.Layout
                // gives Item.Layout, and the loop below matches names starting with Item.Layout
                // followed by a dot.
                find = mother.Name.Replace("Group.", "Item.");
            }

            if ((sender.GetType() == typeof(Label)))
            {
                l = (Label)sender;
                mother = (Panel)l.Parent;
                find = mother.Name.Replace("Group.", "Item.");
            }

            if ((sender.GetType() == typeof(PictureBox)))
            {
                PictureBox b = (PictureBox)sender;
                mother = (Panel)b.Parent;
                find = mother.Name.Replace("Group.", "Item.");
                foreach (Control c in mother.Controls)
                {
                    if (c is Label)
                    {
                        l = (Label)c;
                    }
                }
            }

            // Only rows directly inside panel1 are examined. The match is by name prefix, so a
            // group's rows can sit anywhere in the column.
            foreach (Control c in panel1.Controls)
            {
                if (c is Panel)
                {
                    Panel pan = (Panel)c;
                    if (pan.Name.StartsWith(find + "."))
                    {
                        // This lookup is reached only through an expandable header, which always
                        // has the _open_ arrow picture, so cr[0] is present.
                        Control[] cr = mother.Controls.Find("_open_" + mother.Name, true);
                        PictureBox picture = (PictureBox)cr[0];
                        // A true flag means the group is currently open: its rows are hidden and
                        // the arrow is switched back to aufw. A false flag opens the group and
                        // shows zu1.
                        if ((bool)l.Tag)
                        {
                            pan.Visible = false;
                            picture.Image = AdvancedFeatures.Properties.Resources.aufw;
                        }
                        else
                        {
                            pan.Visible = true;
                            picture.Image = AdvancedFeatures.Properties.Resources.zu1;
                        }
                    }
                }
            }

            // The flag is inverted after all rows are updated, so every row in the group is judged
            // by the same state.
            bool rr = (bool)l.Tag;
            l.Tag = !rr;
        }

        /// <summary>
        /// Shows or hides every row in panel1 whose name starts with the given prefix plus a dot,
        /// and updates the header's arrow when there is one. For example, state true with the
        /// prefix Item.Text hides Item.Text.Color and Item.Text.Size.
        /// </summary>
        private void DoExpand(bool state, Panel pan, Label l, string find)
        {
            foreach (Control c in panel1.Controls)
            {
                if (c is Panel)
                {
                    Panel pa = (Panel)c;
                    if (pa.Name.StartsWith(find + "."))
                    {
                        // Only an expandable header has the "_open_" arrow picture.
                        Control[] cr = pan.Controls.Find("_open_" + pan.Name, true);
                        PictureBox picture = cr.Length > 0 ? (PictureBox)cr[0] : null;
                        if (state)
                        {
                            pa.Visible = false;
                            if (picture != null) picture.Image = AdvancedFeatures.Properties.Resources.aufw;
                        }
                        else
                        {
                            pa.Visible = true;
                            if (picture != null) picture.Image = AdvancedFeatures.Properties.Resources.zu1;
                        }
                    }
                }
            }

            // After the rows are toggled, panel1's height is reset to the control's height so that
            // its scrolling area is sized to the control.
            panel1.Height = this.Height;
        }

        /// <summary>
        /// Adds a 1-pixel blue line as a row that is not docked; its position comes only from
        /// Index. The element is stored in Tag as is, without cloning.
        /// </summary>
        private void DrawSpacer(Object obj)
        {
            Panel p = new Panel();
            p.Width = panel1.Width;
            p.Height = 1;
            p.BackColor = Color.DodgerBlue;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;
            p.Tag = obj;
            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Builds a row for a location setting: a translated caption plus an edit icon named _edit_
        /// with the row Name. The value itself is edited only in the EditLocation dialog that
        /// box_MouseClick opens.
        /// </summary>
        private void DrawLocation(Object obj)
        {
            FeaturesLocation e = (FeaturesLocation)obj;

            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.AutoSize = true;
            p.Height = 25;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Controls.Add(l);

            PictureBox box = new PictureBox();
            box.Image = null;
            box.BorderStyle = BorderStyle.None;
            box.SizeMode = PictureBoxSizeMode.Zoom;
            box.Image = AdvancedFeatures.Properties.Resources.EditInformationHS;
            box.Width = 16;
            box.Height = 16;
            box.Top = 4;
            box.Name = "_edit_" + e.Name;
            box.Cursor = Cursors.Hand;
            // Controls are placed relative to the row width measured once at creation time: the
            // edit icon at 68 pixels from the right edge and checkboxes at 40.
            box.Left = p.Width - 68;
            box.MouseClick += new MouseEventHandler(box_MouseClick);
            p.Controls.Add(box);
            p.Name = e.Name;
            p.Tag = e.Clone();
            p.Visible = e.Visible;
            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Opens EditLocation with the row's current FeaturesLocation. Only an OK result replaces
        /// the row's Tag with the dialog's Data.
        /// </summary>
        private void box_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox b = (PictureBox)sender;
            Panel p = (Panel)b.Parent;
            FeaturesLocation tag = (FeaturesLocation)p.Tag;
            EditLocation el = new EditLocation();
            el.Data = tag;
            el.LangFile = LangFile;
            // The dialog is centered on the mouse pointer; Cursor.Position is in screen
            // coordinates.
            el.Left = (Cursor.Position.X - (el.Width / 2));
            el.Top = (Cursor.Position.Y - (el.Height / 2));
            el.ShowDialog();
            if (el.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                p.Tag = el.Data;
            }
        }

        /// <summary>
        /// Builds a caption-only gray row. It has no handlers, but its clone is still kept in Tag,
        /// so UpdateValues returns it.
        /// </summary>
        private void DrawComment(Object obj)
        {
            FeaturesComment e = (FeaturesComment)obj;

            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.BackColor = Color.LightGray;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Controls.Add(l);
            p.Name = e.Name;
            p.Visible = e.Visible;
            p.Tag = e.Clone();
            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Builds a labelled checkbox row. The checkbox is named _control_ with the row Name, and
        /// bx_CheckedChanged copies its state into the row's FeaturesCheckBox Value.
        /// </summary>
        private void DrawCheckbox(Object obj)
        {
            FeaturesCheckBox e = (FeaturesCheckBox)obj;

            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Visible = e.Visible;
            p.Tag = e.Clone();
            p.Controls.Add(l);
            p.Name = e.Name;

            CheckBox b = new CheckBox();
            b.Name = "_control_" + e.Name;
            // The handler is attached before Checked is set. When e.Value is true it fires at
            // once, but the row is not yet in panel1, so the lookup cannot reach this row and its
            // Tag keeps the value it was cloned with.
            b.CheckedChanged += new EventHandler(bx_CheckedChanged);
            b.Left = p.Width - 40;
            b.Checked = e.Value;
            b.Width = 20;
            p.Controls.Add(b);
            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Copies a value checkbox's state into its row Tag. It finds the row by removing _control_
        /// from the sender's name and changes nothing unless exactly one Panel with that name is
        /// found.
        /// </summary>
        private void bx_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_control_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesCheckBox tag = (FeaturesCheckBox)p.Tag;
                    tag.Value = c.Checked;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Builds a row with a NumericUpDown named _control_ for the value and a checkbox named
        /// _active_ for the Active flag, both keyed to the row Name.
        /// </summary>
        private void DrawNumeric(Object obj)
        {
            FeaturesNumeric e = (FeaturesNumeric)obj;

            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Visible = e.Visible;
            p.Tag = e.Clone();
            p.Controls.Add(l);
            p.Name = e.Name;

            NumericUpDown b = new NumericUpDown();
            b.Name = "_control_" + e.Name;
            b.ValueChanged += new EventHandler(bx_ValueChanged);
            b.Left = p.Width - 140;
            b.Top = 2;
            b.Minimum = e.Min;
            b.Maximum = e.Max;
            b.TextAlign = HorizontalAlignment.Center;

            // NumericUpDown throws when Value lies outside Minimum..Maximum. The exception is
            // swallowed, so the control keeps its previous value kept inside the range. For
            // example, with Min 0, Max 100 and Value 150 the box shows 0, while the Tag still
            // holds 150.
            try
            {
                b.Value = e.Value;
            }
            catch { }
            try
            {
                b.Minimum = e.Min;
                b.Maximum = e.Max;

            }
            catch { }
            b.Width = 90;

            p.Controls.Add(b);

            // Attached before Checked is set, like the value control. Any event raised while
            // drawing finds no row in panel1 yet.
            CheckBox c = new CheckBox();
            c.Name = "_active_" + e.Name;
            c.CheckedChanged += new EventHandler(num_checkes);
            c.Left = p.Width - 40;
            c.Checked = e.Active;
            c.Width = 20;
            p.Controls.Add(c);
            
            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Stores the spin box value in the row's FeaturesNumeric. The decimal is cast to int,
        /// which drops any fraction.
        /// </summary>
        private void bx_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown c = (NumericUpDown)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_control_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesNumeric tag = (FeaturesNumeric)p.Tag;
                    tag.Value = (int)c.Value;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Copies the _active_ checkbox state into the Active flag of the row's FeaturesNumeric,
        /// using the same prefix-strip lookup as the value handler.
        /// </summary>
        private void num_checkes(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_active_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesNumeric tag = (FeaturesNumeric)p.Tag;
                    tag.Active = c.Checked;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Builds an image row with three pictures, all handled by ed_MouseClick, which tells them
        /// apart by name prefix: a 19x19 preview (_zoom_), an insert icon (_edit_) and a delete
        /// icon (_del_). The preview starts empty; SetValues loads the stored file into it.
        /// </summary>
        private void DrawImage(Object obj)
        {
            FeaturesImage e = (FeaturesImage)obj;

            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Visible = e.Visible;
            p.Tag = e.Clone();
            p.Controls.Add(l);
            p.Name = e.Name;

            // The preview's name is the key the handlers use to find it from the other two icons,
            // by swapping the prefix.
            PictureBox pb = new PictureBox();
            pb.Image = null;
            pb.BorderStyle = BorderStyle.FixedSingle;
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            pb.Width = 19;
            pb.Height = 19;
            pb.Top = 3;
            pb.Name = "_zoom_" + e.Name;
            pb.Cursor = Cursors.Hand;
            pb.Left = p.Width - 43;
            pb.MouseClick += new MouseEventHandler(ed_MouseClick);
            p.Controls.Add(pb);


            PictureBox pb1 = new PictureBox();
            pb1.Image = AdvancedFeatures.Properties.Resources.InsertPictureHS;
            pb1.BorderStyle = BorderStyle.None;
            pb1.Width = 16;
            pb1.Height = 16;
            pb1.Top = 4;
            pb1.Left = p.Width - 68;
            pb1.Name = "_edit_" + e.Name;
            pb1.Cursor = Cursors.Hand;
            pb1.MouseClick += new MouseEventHandler(ed_MouseClick);
            p.Controls.Add(pb1);

            PictureBox pb2 = new PictureBox();
            pb2.Image = AdvancedFeatures.Properties.Resources.DeleteHS;
            pb2.BorderStyle = BorderStyle.None;
            pb2.Width = 16;
            pb2.Height = 16;
            pb2.Top = 4;
            pb2.Left = p.Width - 88;
            pb2.Name = "_del_" + e.Name;
            pb2.Cursor = Cursors.Hand;
            pb2.MouseClick += new MouseEventHandler(ed_MouseClick);
            p.Controls.Add(pb2);

            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Handles the three image-row buttons. Choosing a new image may be undone: if it doesn't
        /// load, if it is animated while NoAnimated is set, or if it falls outside MinSize/MaxSize
        /// and the user cancels, the earlier preview comes back and the Tag file stays unchanged.
        /// </summary>
        private void ed_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            // Holds a copy of the preview as it was before the new pick. It is put back when the
            // new image is rejected, and disposed at the end.
            Image before = null; 

            if (box.Name.StartsWith("_edit_"))
            {
                ImageSelect im = new ImageSelect();
                im.Path2Images = _path2images;
                im.LangFile = _editorlangfile;
                im.AllowDrop = false;
                // The selector is centered on the pointer, moved 100 pixels down, and kept from
                // starting left of or above the screen origin.
                im.Left = (Cursor.Position.X - (im.Width / 2));
                if (im.Left < 0) im.Left = 0;
                im.Top = (Cursor.Position.Y - (im.Height / 2)) + 100;
                if (im.Top < 0) im.Top = 0;
                im.ShowDialog();

                // An empty SelFile means nothing was chosen, and the row is left untouched.
                if (im.SelFile != "")
                {

                    string find = box.Name.Replace("_edit_", "_zoom_");
                    Panel p = (Panel)box.Parent;
                    FeaturesImage tag = (FeaturesImage)p.Tag;

                    // For a row named Item.Logo, the clicked _edit_Item.Logo leads to the preview
                    // _zoom_Item.Logo in the same row.
                    PictureBox pbox = (PictureBox)p.Controls[find];
                    if (pbox.Image != null)
                        before = (Image)pbox.Image.Clone();

                    // A file that doesn't load leaves the row as it was.
                    if (Draw2PictureBox(pbox, _path2images + im.SelFile).IsEmpty)
                    {
                        pbox.Image = before;
                        return;
                    }
                    // The animation check runs on the image that was just loaded into the preview,
                    // before any limits are applied.
                    bool isanimated = Imageisanimated(pbox.Image);
                    if (tag.NoAnimated && isanimated)
                    {
                        MessageBox.Show("NoAni");
                        if (before != null)
                            pbox.Image = (Image)before.Clone();
                        else
                            pbox.Image = null;
                    }
                    else
                    {
                        bool er = false;
                        // Only the else branch acts: er is set when the width falls outside the
                        // limits. With MinSize.Width 100 and MaxSize.Width 800, widths 100 to 800
                        // pass and a width of 1024 fails. A bound of 0 means that side has no
                        // limit.
                        if (((tag.MaxSize.Width > 0 && pbox.Image.Width <= tag.MaxSize.Width) || tag.MaxSize.Width == 0) && ((tag.MinSize.Width > 0 && pbox.Image.Width >= tag.MinSize.Width) || (tag.MinSize.Width == 0))) ;
                        else
                        {
                            er = true;
                        }

                        // The height is checked the same way and independently; failing either
                        // check sets er.
                        if (((tag.MaxSize.Height > 0 && pbox.Image.Height <= tag.MaxSize.Height) || tag.MaxSize.Height == 0) && ((tag.MinSize.Height > 0 && pbox.Image.Height >= tag.MinSize.Height) || (tag.MinSize.Height == 0))) ;
                        else
                        {
                            er = true;
                        }
                        // Resize is cleared on every accepted pick and set again only when the
                        // user confirms an image whose size is outside the limits.
                        tag.Resize = false;
                        if (er)
                        {
                            // ShowSize is shown with the image and both limits. Cancel puts back
                            // the earlier preview (or none), and any other result keeps the image
                            // and sets Resize.
                            ShowSize ss = new ShowSize();
                            ss.Dimension = pbox.Image.Size;
                            ss.MinSize = tag.MinSize;
                            ss.MaxSize = tag.MaxSize;
                            ss.Img = pbox.Image;
                            ss.ShowDialog();
                            if (ss.DialogResult == DialogResult.Cancel)
                            {
                                if (before != null)
                                    pbox.Image = (Image)before.Clone();
                                else
                                    pbox.Image = null;
                            }
                            else
                            {
                                tag.Resize = true;
                            }
                        }

                        // File, Dimension and IsAnimated are updated only when an image is still
                        // shown. After a cancel without an earlier preview, the Tag keeps its old
                        // file.
                        if (pbox.Image != null)
                        {
                            tag.IsAnimated = isanimated;
                            tag.Dimension = new System.Drawing.Size(pbox.Image.Width, pbox.Image.Height);
                            tag.File = im.SelFile;
                        }
                    }
                    // A fresh clone is stored on every pick, including a rejected one, which
                    // leaves the old values in it.
                    p.Tag = tag.Clone();

                    // The preview now holds either the new image or a clone of before, so before
                    // itself can be disposed.
                    if (before != null) before.Dispose();
                }
            }

            // Deleting clears the file name in the Tag and empties the preview. Dimension and the
            // other image fields keep their values.
            if (box.Name.StartsWith("_del_"))
            {
                string find = box.Name.Replace("_del_", "_zoom_");
                Panel p = (Panel)box.Parent;
                FeaturesImage tag = (FeaturesImage)p.Tag;
                tag.File = "";
                p.Tag = tag.Clone();
                PictureBox pbox = (PictureBox)p.Controls[find];
                // Passing null makes Draw2PictureBox clear the box and return without loading
                // anything.
                Draw2PictureBox(pbox, null);
            }
            // Clicking a filled preview shows that image in the Viewer dialog. Clicking an empty
            // preview behaves like clicking the insert icon of the same row.
            if (box.Name.StartsWith("_zoom_"))
            {
                if (box.Image != null)
                {
                    Viewer v = new Viewer();
                    v.Left = (Cursor.Position.X - (v.Width / 2));
                    v.Top = (Cursor.Position.Y - (v.Height / 2));
                    v.pictureBox1.Image = box.Image;
                    v.ShowDialog();
                }
                else
                {
                    // The recursive call passes null mouse arguments, which works only because
                    // this handler never reads them.
                    Panel p = (Panel)box.Parent;
                    string find = box.Name.Replace("_zoom_", "_edit_");
                    foreach (Control c in p.Controls)
                    {
                        if (c.Name == find)
                        {
                            ed_MouseClick(c, null);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a border row with the translated caption, an edit icon named _border_ that opens
        /// EditBorder, and an Active checkbox named _active_. The checkbox starts unchecked here;
        /// SetValues sets it from the stored Active flag.
        /// </summary>
        private void DrawBorder(Object obj)
        {
            FeaturesBorder e = (FeaturesBorder)obj;

            // Panel
            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.AutoSize = true;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Controls.Add(l);

            // Bearbeiten-Button
            PictureBox box = new PictureBox();
            box.Image = null;
            box.BorderStyle = BorderStyle.None;
            box.BackColor = Color.White;
            box.SizeMode = PictureBoxSizeMode.CenterImage;
            box.Image = AdvancedFeatures.Properties.Resources.EditInformationHS;
            box.MouseClick += new System.Windows.Forms.MouseEventHandler(borderedit_MouseClick);
            box.Width = 16;
            box.Height = 16;
            box.Top = 4;
            box.Name = "_border_" + e.Name;
            box.Cursor = Cursors.Hand;
            box.Left = p.Width - 68;
            p.Controls.Add(box);
            p.Name = e.Name;
            p.Tag = e.Clone();
            p.Visible = e.Visible;

            // Checkbox
            CheckBox b = new CheckBox();
            b.Name = "_active_" + e.Name;
            b.CheckedChanged += new EventHandler(bbx_checkes);
            b.Left = p.Width - 40;
            b.Width = 20;
            p.Controls.Add(b);
            
            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Copies the _active_ checkbox state into the Active flag of the row's FeaturesBorder,
        /// using the usual lookup by stripping the prefix.
        /// </summary>
        private void bbx_checkes(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_active_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesBorder tag = (FeaturesBorder)p.Tag;
                    tag.Active = c.Checked;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Opens EditBorder with the row's current border settings. The name check keeps the
        /// handler to the _border_ icon, and only an OK result replaces the row's Tag.
        /// </summary>
        private void borderedit_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox b = (PictureBox)sender;
            if (b.Name.StartsWith("_border_"))
            {
                Panel p = (Panel)b.Parent;
                FeaturesBorder tag = (FeaturesBorder)p.Tag;
                EditBorder eb = new EditBorder();
                eb.Data = tag;
                eb.LangFile = LangFile;
                eb.Left = (Cursor.Position.X - (eb.Width / 2));
                eb.Top = (Cursor.Position.Y - (eb.Height / 2));
                eb.ShowDialog();
                if (eb.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    p.Tag = eb.Data;
                }
            }
        }

        /// <summary>
        /// Builds a radius row in the same layout as the border row: a caption, an edit icon named
        /// _radius_ that opens EditRadius, and an Active checkbox that starts unchecked until
        /// SetValues loads it.
        /// </summary>
        private void DrawRadius(Object obj)
        {
            FeaturesRadius e = (FeaturesRadius)obj;

            // Panel
            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.AutoSize = true;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Controls.Add(l);

            // Bearbeiten-Button
            PictureBox box = new PictureBox();
            box.Image = null;
            box.BorderStyle = BorderStyle.None;
            box.BackColor = Color.White;
            box.SizeMode = PictureBoxSizeMode.CenterImage;
            box.Image = AdvancedFeatures.Properties.Resources.EditInformationHS;
            box.MouseClick += new System.Windows.Forms.MouseEventHandler(radedit_MouseClick);
            box.Width = 16;
            box.Height = 16;
            box.Top = 4;
            box.Name = "_radius_" + e.Name;
            box.Cursor = Cursors.Hand;
            box.Left = p.Width - 68;
            p.Controls.Add(box);
            p.Name = e.Name;
            p.Tag = e.Clone();
            p.Visible = e.Visible;

            // Checkbox
            CheckBox b = new CheckBox();
            b.Name = "_active_" + e.Name;
            b.CheckedChanged += new EventHandler(rad_checkes);
            b.Left = p.Width - 40;
            b.Width = 20;
            p.Controls.Add(b);

            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Stores the _active_ checkbox state in the row's FeaturesRadius Active flag.
        /// </summary>
        private void rad_checkes(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_active_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesRadius tag = (FeaturesRadius)p.Tag;
                    tag.Active = c.Checked;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Opens EditRadius on the row's radius settings and replaces the Tag only when the dialog
        /// returns OK.
        /// </summary>
        private void radedit_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox b = (PictureBox)sender;
            if (b.Name.StartsWith("_radius_"))
            {
                Panel p = (Panel)b.Parent;
                FeaturesRadius tag = (FeaturesRadius)p.Tag;
                EditRadius er = new EditRadius();
                er.Data = tag;
                er.LangFile = LangFile;
                er.Left = (Cursor.Position.X - (er.Width / 2));
                er.Top = (Cursor.Position.Y - (er.Height / 2));
                er.ShowDialog();
                if (er.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    p.Tag = er.Data;
                }
            }
        }

        // Shadow
        private void DrawShadow(Object obj)
        {
            // Builds a shadow row in the same layout as the border row: a caption, an edit icon
            // named _shadow_ that opens EditShadow, and an Active checkbox that starts unchecked
            // until SetValues loads it.
            FeaturesShadow e = (FeaturesShadow)obj;

            // Panel
            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.AutoSize = true;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Controls.Add(l);

            // Bearbeiten-Button
            PictureBox box = new PictureBox();
            box.Image = null;
            box.BorderStyle = BorderStyle.None;
            box.BackColor = Color.White;
            box.SizeMode = PictureBoxSizeMode.CenterImage;
            box.Image = AdvancedFeatures.Properties.Resources.EditInformationHS;
            box.MouseClick += new System.Windows.Forms.MouseEventHandler(shadowedit_MouseClick);
            box.Width = 16;
            box.Height = 16;
            box.Top = 4;
            box.Name = "_shadow_" + e.Name;
            box.Cursor = Cursors.Hand;
            box.Left = p.Width - 68;
            p.Controls.Add(box);
            p.Name = e.Name;
            p.Tag = e.Clone();
            p.Visible = e.Visible;

            // Checkbox
            CheckBox b = new CheckBox();
            b.Name = "_active_" + e.Name;
            b.CheckedChanged += new EventHandler(sha_checkes);
            b.Left = p.Width - 40;
            b.Width = 20;
            p.Controls.Add(b);

            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Stores the _active_ checkbox state in the row's FeaturesShadow Active flag.
        /// </summary>
        private void sha_checkes(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_active_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesShadow tag = (FeaturesShadow)p.Tag;
                    tag.Active = c.Checked;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Opens EditShadow on the row's shadow settings and keeps the dialog's Data only on OK.
        /// </summary>
        private void shadowedit_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox b = (PictureBox)sender;
            if (b.Name.StartsWith("_shadow_"))
            {
                Panel p = (Panel)b.Parent;
                FeaturesShadow tag = (FeaturesShadow)p.Tag;
                EditShadow es = new EditShadow();
                es.Data = tag;
                es.LangFile = LangFile;
                es.Left = (Cursor.Position.X - (es.Width / 2));
                es.Top = (Cursor.Position.Y - (es.Height / 2));
                es.ShowDialog();
                if (es.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    p.Tag = es.Data;
                }
            }
        }

        // Background
        private void DrawBackground(Object obj)
        {
            // Builds a background row. It has the same preview, insert and delete pictures as an
            // image row, handled by bg_MouseClick, plus a color picker, an optional repeat list
            // and an opacity box. The color, repeat and opacity controls are found through Parent
            // by their handlers, and by name in SetValues.
            FeaturesBackground e = (FeaturesBackground)obj;

            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.AutoSize = true;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Visible = e.Visible;
            p.Tag = e.Clone();
            p.Controls.Add(l);
            p.Name = e.Name;

            PictureBox pb = new PictureBox();
            pb.Image = null;
            pb.BorderStyle = BorderStyle.FixedSingle;
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            pb.Width = 19;
            pb.Height = 19;
            pb.Top = 3;
            pb.Name = "_zoom_" + e.Name;
            pb.Cursor = Cursors.Hand;
            pb.Left = p.Width - 43;
            pb.MouseClick += new MouseEventHandler(bg_MouseClick);
            p.Controls.Add(pb);


            PictureBox pb1 = new PictureBox();
            pb1.Image = AdvancedFeatures.Properties.Resources.InsertPictureHS;
            pb1.BorderStyle = BorderStyle.None;
            pb1.Width = 16;
            pb1.Height = 16;
            pb1.Top = 4;
            pb1.Left = p.Width - 68;
            pb1.Name = "_edit_" + e.Name;
            pb1.Cursor = Cursors.Hand;
            pb1.MouseClick += new MouseEventHandler(bg_MouseClick);
            p.Controls.Add(pb1);

            PictureBox pb2 = new PictureBox();
            pb2.Image = AdvancedFeatures.Properties.Resources.DeleteHS;
            pb2.BorderStyle = BorderStyle.None;
            pb2.Width = 16;
            pb2.Height = 16;
            pb2.Top = 4;
            pb2.Left = p.Width - 88;
            pb2.Name = "_del_" + e.Name;
            pb2.Cursor = Cursors.Hand;
            pb2.MouseClick += new MouseEventHandler(bg_MouseClick);
            p.Controls.Add(pb2);

            // The row is added to panel1 before the color, repeat and opacity controls are
            // attached to it.
            panel1.Controls.Add(p);

            // Colorselect
            ColorSelect cc = new ColorSelect();
            // The picker's value comes from the element before its ColorChange handler is
            // attached.
            cc.EnableTransparent(true);
            cc.Value = e.Color;
            cc.Top = 1;
            cc.Left = p.Width - 160;
            cc.Width = 40;
            cc.Name = "_color_" + e.Name;
            cc.SetLanguage(LangFile);
            cc.ColorChange += new ColorSelect.ColorChangeHandler(col_ColorChange);
            p.Controls.Add(cc);

            // Combobox
            ComboBox co = new ComboBox();
            // The repeat list offers the four CSS background-repeat keywords and only lets the
            // user pick from them. It is added to the row only when RepeatEnable is set, and
            // SetValues selects it only in that case.
            co.Name = "_repeat_" + e.Name;
            co.Items.Add("no-repeat");
            co.Items.Add("repeat");
            co.Items.Add("repeat-x");
            co.Items.Add("repeat-y");
            co.DropDownStyle = ComboBoxStyle.DropDownList;
            co.Top = 1;
            co.Left = p.Width - 265;
            co.Width = 100;
            co.SelectedIndexChanged += new EventHandler(comb_SelectedIndexChanged);
            if (e.RepeatEnable) p.Controls.Add(co);

            // Opacity
            NumericUpDown nu = new NumericUpDown();
            // The opacity box keeps the NumericUpDown defaults: range 0 to 100, starting at 0,
            // until SetValues loads the stored value.
            nu.Width = 50;
            nu.TextAlign = HorizontalAlignment.Center;
            nu.Left = p.Width - 320;
            // Without the repeat list the opacity box moves 100 pixels to the right into the free
            // space, from Width-320 to Width-220.
            if (!e.RepeatEnable) nu.Left = nu.Left + 100;
            nu.Top = 2;
            nu.Name = "_opacity_" + e.Name;
            System.Windows.Forms.ToolTip tt = new ToolTip();
            tt.SetToolTip(nu, Lg.GetMessages("_opacity"));
            nu.ValueChanged += new EventHandler(num_ValueChanged);
            p.Controls.Add(nu);

            Index += p.Height;
        }

        /// <summary>
        /// Writes the opacity box value into the background Tag. Updating is not checked here, so
        /// when SetValues loads the opacity this handler writes back the value that was just
        /// loaded.
        /// </summary>
        private void num_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown co = (NumericUpDown)sender;
            Panel p = (Panel)co.Parent;
            FeaturesBackground tag = (FeaturesBackground)p.Tag;
            tag.Opacity = (int)co.Value;
            p.Tag = tag;
        }

        /// <summary>
        /// Stores the chosen repeat keyword in the background Tag; SelectedItem is one of the four
        /// strings that DrawBackground added.
        /// </summary>
        private void comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox co = (ComboBox)sender;
            Panel p = (Panel)co.Parent;
            FeaturesBackground tag = (FeaturesBackground)p.Tag;
            tag.Repeat = (string)co.SelectedItem;
            p.Tag = tag;
        }

        /// <summary>
        /// Stores the color reported by ColorChangeArgs.Parameter in the background Tag. The row is
        /// reached through the picker's Parent.
        /// </summary>
        private void col_ColorChange(Object sender, ColorChangeArgs col)
        {
            ColorSelect cs = (ColorSelect)sender;
            Panel p = (Panel)cs.Parent;
            FeaturesBackground tag = (FeaturesBackground)p.Tag;
            tag.Color = col.Parameter();
            p.Tag = tag;
        }

        /// <summary>
        /// Works the same way as ed_MouseClick but edits a FeaturesBackground: it applies the same
        /// NoAnimated and MinSize/MaxSize checks, puts back the earlier preview when a pick is
        /// rejected, and clears the file on delete. Only the wording of the animation message
        /// differs.
        /// </summary>
        private void bg_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            Image before = null;

            if (box.Name.StartsWith("_edit_"))
            {
                ImageSelect im = new ImageSelect();
                im.Path2Images = _path2images;
                im.LangFile = _editorlangfile;
                im.AllowDrop = false;
                im.Left = (Cursor.Position.X - (im.Width / 2));
                if (im.Left < 0) im.Left = 0;
                im.Top = (Cursor.Position.Y - (im.Height / 2)) + 100;
                if (im.Top < 0) im.Top = 0;
                im.ShowDialog();

                if (im.SelFile != "")
                {
                    string find = box.Name.Replace("_edit_", "_zoom_");
                    Panel p = (Panel)box.Parent;
                    FeaturesBackground tag = (FeaturesBackground)p.Tag;
                    PictureBox pbox = (PictureBox)p.Controls[find];
                    if (pbox.Image != null)
                        before = (Image)pbox.Image.Clone();

                    // An empty size means the file could not be loaded or was missing, and the
                    // earlier preview is put back as it was.
                    if (Draw2PictureBox(pbox, _path2images + im.SelFile).IsEmpty)
                    {
                        pbox.Image = before;
                        return;
                    }
                    bool isanimated = Imageisanimated(pbox.Image);
                    if (tag.NoAnimated && isanimated)
                    {
                        MessageBox.Show("Animated Image not allowed");
                        if (before != null)
                            pbox.Image = (Image)before.Clone();
                        else
                            pbox.Image = null;
                    }
                    else
                    {
                        bool er = false;
                        // The same bounds rule as for image rows applies: a bound of 0 means no
                        // limit, and a failure in width or height opens ShowSize.
                        if (((tag.MaxSize.Width > 0 && pbox.Image.Width <= tag.MaxSize.Width) || tag.MaxSize.Width == 0) && ((tag.MinSize.Width > 0 && pbox.Image.Width >= tag.MinSize.Width) || (tag.MinSize.Width == 0))) ;
                        else
                        {
                            er = true;
                        }

                        if (((tag.MaxSize.Height > 0 && pbox.Image.Height <= tag.MaxSize.Height) || tag.MaxSize.Height == 0) && ((tag.MinSize.Height > 0 && pbox.Image.Height >= tag.MinSize.Height) || (tag.MinSize.Height == 0))) ;
                        else
                        {
                            er = true;
                        }
                        tag.Resize = false;
                        if (er)
                        {
                            ShowSize ss = new ShowSize();
                            ss.Dimension = pbox.Image.Size;
                            ss.MinSize = tag.MinSize;
                            ss.MaxSize = tag.MaxSize;
                            ss.Img = pbox.Image;
                            ss.ShowDialog();
                            if (ss.DialogResult == DialogResult.Cancel)
                            {
                                if (before != null)
                                    pbox.Image = (Image)before.Clone();
                                else
                                    pbox.Image = null;
                            }
                            else
                            {
                                tag.Resize = true;
                            }
                        }

                        if (pbox.Image != null)
                        {
                            tag.IsAnimated = isanimated;
                            tag.Dimension = new System.Drawing.Size(pbox.Image.Width, pbox.Image.Height);
                            tag.File = im.SelFile;
                        }
                    }
                    p.Tag = tag.Clone();

                    if (before != null) before.Dispose();
                }
            }

            if (box.Name.StartsWith("_del_"))
            {
                string find = box.Name.Replace("_del_", "_zoom_");
                Panel p = (Panel)box.Parent;
                FeaturesBackground tag = (FeaturesBackground)p.Tag;
                tag.File = "";
                p.Tag = tag.Clone();
                PictureBox pbox = (PictureBox)p.Controls[find];
                Draw2PictureBox(pbox, null);
            }
            if (box.Name.StartsWith("_zoom_"))
            {
                if (box.Image != null)
                {
                    Viewer v = new Viewer();
                    v.Left = (Cursor.Position.X - (v.Width / 2));
                    v.Top = (Cursor.Position.Y - (v.Height / 2));
                    v.pictureBox1.Image = box.Image;
                    v.ShowDialog();
                }
                else
                {
                    Panel p = (Panel)box.Parent;
                    string find = box.Name.Replace("_zoom_", "_edit_");
                    foreach (Control c in p.Controls)
                    {
                        if (c.Name == find)
                        {
                            bg_MouseClick(c, null);
                            break;
                        }
                    }
                }
            }
        }

        // Links
        private void DrawLink(Object obj)
        {
            // Builds a link row: a caption, a link icon named _link_ that opens the link editor,
            // and an Active checkbox that starts unchecked. The icon's green background marks a
            // row whose Link is not empty.
            FeaturesLink e = (FeaturesLink)obj;
            Panel p = new Panel();
            p.Dock = DockStyle.Top;
            p.Width = panel1.Width;
            p.Height = 25;
            p.AutoSize = true;
            p.BackColor = Color.WhiteSmoke;
            p.ForeColor = Color.Black;
            p.Left = 0;
            p.Top = Index;

            Font verdanaFont = new Font("Arial", 8.25F, FontStyle.Bold);
            Label l = new Label();
            l.Text = Lg.GetMessages(e.Caption);
            l.AutoSize = true;
            l.Left = 15;
            l.Top = 5;
            p.Controls.Add(l);

            // Bearbeiten-Button
            PictureBox box = new PictureBox();
            box.Image = null;
            box.BorderStyle = BorderStyle.None;
            box.BackColor = Color.White;
            box.SizeMode = PictureBoxSizeMode.CenterImage;
            box.Image = AdvancedFeatures.Properties.Resources.Link;
            box.MouseClick += new System.Windows.Forms.MouseEventHandler(linkedit_MouseClick);
            box.Width = 16;
            box.Height = 16;
            box.Top = 4;
            if (e.Link != "")
                box.BackColor = Color.LightGreen;

            box.Name = "_link_" + e.Name;
            box.Cursor = Cursors.Hand;
            box.Left = p.Width - 68;
            p.Controls.Add(box);
            p.Name = e.Name;
            p.Tag = e.Clone();
            p.Visible = e.Visible;

            // Checkbox
            CheckBox b = new CheckBox();
            b.Name = "_active_" + e.Name;
            b.CheckedChanged += new EventHandler(link_checkes);
            b.Left = p.Width - 40;
            b.Width = 20;
            p.Controls.Add(b);

            panel1.Controls.Add(p);
            Index += p.Height;
        }

        /// <summary>
        /// Stores the _active_ checkbox state in the row's FeaturesLink Active flag.
        /// </summary>
        private void link_checkes(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            Control[] cr = panel1.Controls.Find(c.Name.Replace("_active_", ""), false);
            if (cr.Length == 1)
            {
                if (cr[0].GetType() == typeof(Panel))
                {
                    Panel p = (Panel)cr[0];
                    FeaturesLink tag = (FeaturesLink)p.Tag;
                    tag.Active = c.Checked;
                    p.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Edits the row's link in two steps. An existing link first brings up a prompt where Yes
        /// deletes it; otherwise the Linkedit dialog opens with the current text, the shared page
        /// structure and the paths. On "ok" the new text is stored and the icon turns green.
        /// </summary>
        private void linkedit_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click starts editing; other mouse buttons are ignored.
            if (e.Button != MouseButtons.Left) return;
            PictureBox b = (PictureBox)sender;
            if (b.Name.StartsWith("_link_"))
            {
                Panel p = (Panel)b.Parent;
                FeaturesLink tag = (FeaturesLink)p.Tag;
                Linkedit le = new Linkedit();
                le.LangFile = _linklangfile;
                le.LinkText = tag.Link;
                // An empty link is replaced by a fixed placeholder string before the editor opens.
                // A non-empty link first triggers the delete-or-edit question.
                if (le.LinkText == "")
                    le.LinkText = "||||||||||||||||||||||||||||||||||||";
                else
                {
                    Confirm c = new Confirm();
                    // Lg is rebuilt from the editor language file for this prompt and keeps using
                    // that file afterwards, until SetLanguage or DrawElements builds it again from
                    // LangFile.
                    Lg = new LangCtrl.LangCtrl(_editorlangfile);
                    c.Header = Lg.GetMessages("_info");
                    c.Yes = Lg.GetMessages("_delete");
                    c.No = Lg.GetMessages("_edit");
                    c.Message = Lg.GetMessages("_link???");
                    c.ShowDialog();

                    // "yes" is the answer whose caption is the _delete message: the link is
                    // cleared, the icon goes back to white and the editor does not open. Any other
                    // answer goes on to the editor.
                    if (c.Ret == "yes")
                    {
                        tag.Link = "";
                        p.Tag = tag;
                        b.BackColor = System.Drawing.Color.White;
                        return;
                    }
                }
                // HideSpecialLinks is always set to true for links edited from this control.
                le.HideSpecialLinks = true;
                le.PageStructure = _pagestructure;
                le.Path2Paragraphs = _path2paragraphs;
                le.Path2Images = _path2images;
                le.ShowDialog();
                if (le.Ret == "ok")
                {
                    // Every = is stored as {{equal}}, so "a=1" is kept as "a{{equal}}1". SetValues
                    // later copies the stored form as is.
                    tag.Link = le.LinkText.Replace("=", "{{equal}}");
                    p.Tag = tag;
                    b.BackColor = System.Drawing.Color.LightGreen;
                }
            }
        }
        
        // Setting language
        public void SetLanguage(string file)
        {
            // Rebuilds Lg at once, so rows drawn afterwards use the new captions. Rows that
            // already exist keep the text they were drawn with until DrawElements runs again.
            LangFile = file;
            Lg = new LangCtrl.LangCtrl(LangFile);
        }

        /// <summary>
        /// Does the same as the EditorLangFile setter.
        /// </summary>
        public void SetEditorLanguage(string file)
        {
            _editorlangfile = file;
        }

        /// <summary>
        /// Does the same as the LinkLangFile setter.
        /// </summary>
        public void SetLinkLanguage(string file)
        {
            _linklangfile = file;
        }

        // Set/Update values
        public void UpdateValue(int index, object data)
        {
            Updating = true;
            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(Label)) continue;
                Panel g = (Panel)c;
            }
            Updating = false;
        }

        /// <summary>
        /// Writes the current row Tags into the list and returns that same list. A row whose name
        /// SetValues recorded overwrites its slot; any other row is appended in panel1's control
        /// order. For example, comment rows are never recorded by SetValues, so their Tags are
        /// appended each time. The list must be at least as long as the one last passed to
        /// SetValues.
        /// </summary>
        public List<object> UpdateValues(List<object> values)
        {
            Updating = true;
            int findex = -1;
            foreach (Control c in panel1.Controls)
            {
                // The only Label directly in panel1 is the "no settings" message, so every other
                // child is treated as a row panel.
                if (c.GetType() == typeof(Label)) continue;
                Panel g = (Panel)c;
                if (myIndexes.ContainsKey(g.Name))
                {
                    findex = (int)myIndexes[g.Name];
                    values[findex] = g.Tag;
                }
                else
                {
                    values.Add(g.Tag);
                }
            }
            Updating = false;
            return values;
        }

        /// <summary>
        /// Loads saved values into rows that are already drawn, matching them by Name and exact
        /// type. For each row it copies only the fields listed in its block into the row's Tag,
        /// keeping fields such as captions, limits and flags, updates the visible controls, and
        /// records the list position in myIndexes. Values with no matching row, and comment values,
        /// are skipped and not recorded.
        /// </summary>
        public void SetValues(List<object> values)
        {
            Updating = true;
            // The map is rebuilt from scratch, so positions from an earlier list cannot leak into
            // UpdateValues.
            myIndexes.Clear();
            for (int i = 0; i < values.Count; i++)
            {
                // Exact type comparison means a subclass of a feature type matches none of these
                // blocks.
                if (values[i].GetType() == typeof(FeaturesNumeric))
                {
                    FeaturesNumeric tag = (FeaturesNumeric)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesNumeric tagg = (FeaturesNumeric)c.Tag;
                                    tagg.Value = tag.Value;
                                    tagg.Active = tag.Active;
                                    c.Tag = tagg;

                                    // Setting nu.Value outside the box's range throws. The outer
                                    // catch then skips the Active checkbox and the index record,
                                    // although the Tag has already been updated, so UpdateValues
                                    // appends that row instead of writing it into its slot.
                                    Control[] cr = c.Controls.Find("_control_" + tag.Name, false);
                                    NumericUpDown nu = (NumericUpDown)cr[0];
                                    nu.Value = tag.Value;
                                    cr = c.Controls.Find("_active_" + tag.Name, false);
                                    CheckBox cb = (CheckBox)cr[0];
                                    cb.Checked = tag.Active;

                                    try
                                    {
                                        // Dictionary-style Add throws on a duplicate key; the
                                        // exception is swallowed, so when two values share a name
                                        // the first position recorded is kept.
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                // Only Value is copied. Setting the checkbox fires bx_CheckedChanged, which stores
                // the same value in the Tag again.
                if (values[i].GetType() == typeof(FeaturesCheckBox))
                {
                    FeaturesCheckBox tag = (FeaturesCheckBox)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesCheckBox tagg = (FeaturesCheckBox)c.Tag;
                                    tagg.Value = tag.Value;
                                    c.Tag = tagg;

                                    Control[] cr = c.Controls.Find("_control_" + tag.Name, false);
                                    CheckBox nu = (CheckBox)cr[0];
                                    nu.Checked = tag.Value;
                                    try
                                    {
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                if (values[i].GetType() == typeof(FeaturesHeader))
                {
                    FeaturesHeader tag = (FeaturesHeader)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            // Unlike the other row types, this block has no try around the cast,
                            // so a non-header panel carrying the same name would throw out of
                            // SetValues.
                            if (c.Name == tag.Name)
                            {
                                FeaturesHeader tagg = (FeaturesHeader)c.Tag;
                                tagg.Value = tag.Value;
                                c.Tag = tagg;
                                // The header checkbox exists even when it is hidden, but it is
                                // updated only when the incoming value says HaveCheckBox.
                                if (tag.HaveCheckBox)
                                {
                                    Control[] cr = c.Controls.Find("_check_" + tag.Name, false);
                                    CheckBox nu = (CheckBox)cr[0];
                                    nu.Checked = tag.Value;
                                }
                                try
                                {
                                    myIndexes.Add(c.Name, i);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                // Location rows have no control that shows the value, so only the Tag fields are
                // copied.
                if (values[i].GetType() == typeof(FeaturesLocation))
                {
                    FeaturesLocation tag = (FeaturesLocation)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesLocation tagg = (FeaturesLocation)c.Tag;
                                    tagg.TopUnit = tag.TopUnit;
                                    tagg.LeftUnit = tag.LeftUnit;
                                    tagg.LocationPercent = tag.LocationPercent;
                                    tagg.LocationPixel = tag.LocationPixel;
                                    c.Tag = tagg;

                                    try
                                    {
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                // Copies the four corner values, the mode and the Active flag, and sets the
                // _active_ checkbox to match.
                if (values[i].GetType() == typeof(FeaturesRadius))
                {
                    FeaturesRadius tag = (FeaturesRadius)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesRadius tagg = (FeaturesRadius)c.Tag;
                                    tagg.Active = tag.Active;
                                    tagg.TopRight = tag.TopRight;
                                    tagg.TopLeft = tag.TopLeft;
                                    tagg.BottomLeft = tag.BottomLeft;
                                    tagg.BottomRight = tag.BottomRight;
                                    tagg.Mode = tag.Mode;
                                    c.Tag = tagg;

                                    Control[] cr = c.Controls.Find("_active_" + tag.Name, false);
                                    CheckBox nu = (CheckBox)cr[0];
                                    nu.Checked = tag.Active;

                                    try
                                    {
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                // Copies every shadow field and sets the _active_ checkbox to match.
                if (values[i].GetType() == typeof(FeaturesShadow))
                {
                    FeaturesShadow tag = (FeaturesShadow)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesShadow tagg = (FeaturesShadow)c.Tag;
                                    tagg.Active = tag.Active;
                                    tagg.PosX = tag.PosX;
                                    tagg.PosY = tag.PosY;
                                    tagg.Color = tag.Color;
                                    tagg.Blur = tag.Blur;
                                    tagg.Spread = tag.Spread;
                                    tagg.Opacity = tag.Opacity;
                                    tagg.InSet = tag.InSet;
                                    c.Tag = tagg;

                                    Control[] cr = c.Controls.Find("_active_" + tag.Name, false);
                                    CheckBox nu = (CheckBox)cr[0];
                                    nu.Checked = tag.Active;

                                    try
                                    {
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                if (values[i].GetType() == typeof(FeaturesLink))
                {
                    FeaturesLink tag = (FeaturesLink)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesLink tagg = (FeaturesLink)c.Tag;
                                    tagg.Active = tag.Active;
                                    tagg.Link = tag.Link;
                                    c.Tag = tagg;

                                    Control[] cr = c.Controls.Find("_active_" + tag.Name, false);
                                    CheckBox nu = (CheckBox)cr[0];
                                    nu.Checked = tag.Active;

                                    try
                                    {
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }

                                    // The icon is colored green when the loaded link is non-empty;
                                    // an empty link leaves the icon's color as it was.
                                    cr = c.Controls.Find("_link_" + tag.Name, false);
                                    PictureBox pb = (PictureBox)cr[0];
                                    if(tag.Link != "")
                                        pb.BackColor = System.Drawing.Color.LightGreen;
                                }
                                catch { }
                            }
                        }
                    }
                }
                // Copies the width, style, color, opacity and Active flag, and sets the checkbox
                // to match.
                if (values[i].GetType() == typeof(FeaturesBorder))
                {
                    FeaturesBorder tag = (FeaturesBorder)values[i];
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Panel)
                        {
                            if (c.Name == tag.Name)
                            {
                                try
                                {
                                    FeaturesBorder tagg = (FeaturesBorder)c.Tag;
                                    tagg.Active = tag.Active;
                                    tagg.Width = tag.Width;
                                    tagg.Style = tag.Style;
                                    tagg.Color = tag.Color;
                                    tagg.Opacity = tag.Opacity;
                                    c.Tag = tagg;

                                    Control[] cr = c.Controls.Find("_active_" + tag.Name, false);
                                    CheckBox nu = (CheckBox)cr[0];
                                    nu.Checked = tag.Active;

                                    try
                                    {
                                        myIndexes.Add(c.Name, i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                if (values[i].GetType() == typeof(FeaturesImage))
                {
                    FeaturesImage tag = (FeaturesImage)values[i];
                    // Image and background rows are found with Find on panel1's direct children.
                    // The first panel with the name is used, and its type is confirmed by the cast
                    // inside the try.
                    Control[] crt = panel1.Controls.Find(tag.Name, false);
                    if (crt.Length > 0)
                    {
                        try
                        {
                            FeaturesImage tagg = (FeaturesImage)crt[0].Tag;
                            tagg.File = tag.File;
                            tagg.Dimension = tag.Dimension;
                            tagg.IsAnimated = tag.IsAnimated;
                            tagg.Resize = tag.Resize;
                            crt[0].Tag = tagg;

                            if(!string.IsNullOrEmpty(tagg.File))
                            {
                                // Both an empty File and the literal text "null" are treated as no
                                // file, so the preview is not touched.
                                if (tagg.File != "null")
                                {
                                    Control[] cr = crt[0].Controls.Find("_zoom_" + tag.Name, false);
                                    PictureBox b = (PictureBox)cr[0];
                                    if (!string.IsNullOrEmpty(tagg.File))
                                    {
                                        // A named file that does not exist under Path2Images shows
                                        // the error resource in the preview, so the row looks
                                        // different from an empty one.
                                        if (!System.IO.File.Exists(_path2images + tag.File))
                                            b.Image = AdvancedFeatures.Properties.Resources.error;
                                        else
                                            Draw2PictureBox(b, _path2images + tag.File);
                                    }

                                }
                            }

                            try
                            {
                                myIndexes.Add(crt[0].Name, i);
                            }
                            catch
                            {
                            }
                        }
                        catch { }
                    }
                }
                // Copies the file, size, animation flag, opacity, repeat, color and Resize fields,
                // then loads the preview and sets the color, repeat and opacity controls from the
                // merged Tag.
                if (values[i].GetType() == typeof(FeaturesBackground))
                {
                    FeaturesBackground tag = (FeaturesBackground)values[i];
                    Control[] crt = panel1.Controls.Find(tag.Name, false);
                    if (crt.Length > 0)
                    {
                        try
                        {
                            FeaturesBackground tagg = (FeaturesBackground)crt[0].Tag;
                            tagg.File = tag.File;
                            tagg.Dimension = tag.Dimension;
                            tagg.IsAnimated = tag.IsAnimated;
                            tagg.Opacity = tag.Opacity;
                            tagg.Repeat = tag.Repeat;
                            tagg.Color = tag.Color;
                            tagg.Resize = tag.Resize;
                            crt[0].Tag = tagg;

                            if (!string.IsNullOrEmpty(tagg.File))
                            {
                                if (tagg.File != "null")
                                {
                                    Control[] cr = crt[0].Controls.Find("_zoom_" + tag.Name, false);
                                    PictureBox b = (PictureBox)cr[0];
                                    if (!string.IsNullOrEmpty(tagg.File))
                                    {
                                        // Unlike image rows, a missing background file leaves the
                                        // preview empty rather than showing the error picture.
                                        if (!System.IO.File.Exists(_path2images + tag.File))
                                            b.Image = null;
                                        else
                                            Draw2PictureBox(b, _path2images + tag.File);
                                    }
                                }
                            }

                            try
                            {
                                myIndexes.Add(crt[0].Name, i);
                            }
                            catch
                            {
                            }

                            // The index is recorded before these controls are set, so a later
                            // failure here (for example an opacity outside 0 to 100) still leaves
                            // the row recorded for UpdateValues.
                            Control[] crc = crt[0].Controls.Find("_color_" + tag.Name, false);
                            ColorSelect col = (ColorSelect)crc[0];
                            col.Value = tagg.Color;

                            if (tagg.RepeatEnable)
                            {
                                Control[] crr = crt[0].Controls.Find("_repeat_" + tag.Name, false);
                                ComboBox re = (ComboBox)crr[0];
                                re.SelectedItem = tagg.Repeat;
                            }

                            Control[] crp = crt[0].Controls.Find("_opacity_" + tag.Name, false);
                            NumericUpDown op = (NumericUpDown)crp[0];
                            op.Value = tagg.Opacity;
                        }
                        catch { }
                    }
                }
            }
            // Header checkbox events fire normally again from this point on.
            Updating = false;
        }

        /// <summary>
        /// Rebuilds every row from the given list, discarding the previous rows without reading
        /// them. It must run before SetValues, and LangFile must be set beforehand. An empty list
        /// shows only a large gray "no settings" caption.
        /// </summary>
        public void DrawElements(List<object> ele)
        {
            // Lg is built again from LangFile on every draw, which undoes the switch to the editor
            // language that linkedit_MouseClick makes.
            Lg = new LangCtrl.LangCtrl(LangFile);
            panel1.Controls.Clear();
            Index = 0;

            Label no = new Label();
            no.Text = Lg.GetMessages("_no_settings");
            // Only an empty list shows the message label, and UpdateValues skips that label.
            if (ele.Count < 1)
            {
                no.AutoSize = true;
                no.ForeColor = Color.Gray;
                Font verdanaFont = new Font("Arial", 20F);
                no.Font = verdanaFont;
                no.Left = 20;
                no.Top = 20;
                panel1.Controls.Add(no);
            }
            else
            {
                // Top-docked controls added later are placed above those added earlier, so walking
                // the list backwards puts element 0 at the top. Each element is passed to the Draw
                // method that matches its exact type.
                for (int i = ele.Count - 1; i >= 0; i--)
                {
                    if (ele[i].GetType() == typeof(FeaturesHeader))
                    {
                        DrawHeader(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesCheckBox))
                    {
                        DrawCheckbox(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesComment))
                    {
                        DrawComment(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesImage))
                    {
                        DrawImage(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesLocation))
                    {
                        DrawLocation(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesBorder))
                    {
                        DrawBorder(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesShadow))
                    {
                        DrawShadow(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesRadius))
                    {
                        DrawRadius(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesBackground))
                    {
                        DrawBackground(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesLink))
                    {
                        DrawLink(ele[i]);
                    }
                    if (ele[i].GetType() == typeof(FeaturesNumeric))
                    {
                        DrawNumeric(ele[i]);
                    }
                }
                // FirstHeader is the header drawn last, so it is the first element of the list.
                // A list without any FeaturesHeader selects none.
                if (FirstHeader != null) FirstHeader.Select();
            }
            // Scrolling is turned back on after each rebuild so that rows taller than the control
            // can be reached.
            panel1.AutoScroll = true;
        }

        /// <summary>
        /// Creates panel1, anchored to all four sides so it grows and shrinks with the control,
        /// with a white background and a Tahoma 7.8 font. It also creates a context menu with a
        /// single link-delete item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.linkdeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 237);
            this.panel1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linkdeleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(138, 26);
            // 
            // linkdeleteToolStripMenuItem
            // 
            this.linkdeleteToolStripMenuItem.Image = global::AdvancedFeatures.Properties.Resources.DeleteHS;
            this.linkdeleteToolStripMenuItem.Name = "linkdeleteToolStripMenuItem";
            this.linkdeleteToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.linkdeleteToolStripMenuItem.Text = "Link-delete";
            // 
            // PropertyViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "PropertyViewer";
            this.Size = new System.Drawing.Size(353, 237);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for designer-created components, among them the context menu; Dispose releases
        /// it.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem linkdeleteToolStripMenuItem;

        /// <summary>
        /// Releases the designer components when disposing is true, then lets UserControl dispose
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
