using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Imaging.SDK;

namespace PluginHandler
{
    /// <summary>
    /// The plain editor of a plug-in paragraph, shared by the plug-ins' Editor forms: a
    /// PropertyGrid over the plug-in's data object, read from and written to Data.DataFile in PHP
    /// serialize format, OK/Cancel, and a row of buttons for the dialogs the data's fields call
    /// for. Where the data holds a list of items, the list is shown on the left (the settings
    /// first, then each item) with add, delete and move buttons. Texts come from Data.PlugLang;
    /// the host's dialogs it opens take Data.ToolLang.
    /// </summary>
    public class DataEditor : Form
    {
        public PluginIF.PluginData Data { get; set; }
        /// <summary>"ok" once the data was written.</summary>
        public string Ret = "cancel";

        protected readonly object Settings;
        protected readonly PropertyGrid Grid = new PropertyGrid();
        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel();
        protected LangCtrl.LangCtrl Lang = new LangCtrl.LangCtrl();
        /// <summary>The items the data holds, or null when it holds none.</summary>
        protected IList Items;
        readonly ListBox _list = new ListBox();
        readonly FlowLayoutPanel _listButtons = new FlowLayoutPanel();
        Func<object> _newItem;
        readonly string _title;

        /// <param name="settings">the plug-in's data object, with its defaults</param>
        /// <param name="titleKey">the plug-in's language key of the window title</param>
        public DataEditor(object settings, string titleKey)
        {
            Settings = settings;
            _title = titleKey;
            Size = new Size(720, 560);
            StartPosition = FormStartPosition.CenterParent;
            Grid.Dock = DockStyle.Fill;
            Grid.ToolbarVisible = false;
            // No category header: the data classes have no categories, only the grid's default "Misc".
            Grid.PropertySort = PropertySort.Alphabetical;
            Buttons.Dock = DockStyle.Bottom;
            Buttons.Height = 36;
            Buttons.FlowDirection = FlowDirection.RightToLeft;
            _list.Dock = DockStyle.Fill;
            _list.SelectedIndexChanged += delegate { Show(_list.SelectedItem is ItemEntry ? ((ItemEntry)_list.SelectedItem).Item : Settings); };
            Panel left = new Panel();
            left.Dock = DockStyle.Left;
            left.Width = 250;
            left.Visible = false;
            left.Name = "left";
            _listButtons.Dock = DockStyle.Bottom;
            _listButtons.AutoSize = true;
            left.Controls.Add(_list);
            left.Controls.Add(_listButtons);
            Controls.Add(Grid);
            Controls.Add(left);
            Controls.Add(Buttons);
            AddButton("_cancel", delegate { Close(); });
            Button ok = AddButton("_ok", delegate { Accept(); });
            AcceptButton = ok;
        }

        /// <summary>Shows the list of items beside the settings; newItem makes an item with its defaults.</summary>
        protected void UseItems(IList items, Func<object> newItem)
        {
            Items = items;
            _newItem = newItem;
            Controls["left"].Visible = true;
            string[] keys = { "_add", "_delete", "_up", "_down" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button b = new Button();
                b.Tag = keys[i];
                b.Text = keys[i];
                // As wide as its text, wrapping into a second row where the four don't fit.
                b.AutoSize = true;
                b.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                int action = i;
                b.Click += delegate { ItemAction(action); };
                _listButtons.Controls.Add(b);
            }
        }

        void ItemAction(int action)
        {
            int i = _list.SelectedIndex - 1;
            if (action == 0)
            {
                Items.Insert(i + 1, _newItem());
                FillList(i + 2);
            }
            else if (i >= 0 && action == 1)
            {
                Items.RemoveAt(i);
                FillList(Math.Min(i + 1, Items.Count));
            }
            else if (i >= 0 && (action == 2 ? i > 0 : i < Items.Count - 1))
            {
                int j = action == 2 ? i - 1 : i + 1;
                object o = Items[i];
                Items[i] = Items[j];
                Items[j] = o;
                FillList(j + 1);
            }
        }

        /// <summary>One list row: the item and what it shows.</summary>
        class ItemEntry
        {
            public object Item;
            public string Caption;
            public override string ToString() { return Caption; }
        }

        /// <summary>The text an item shows in the list; a plug-in may name a better field.</summary>
        protected virtual string ItemCaption(object item, int index)
        {
            return (index + 1).ToString();
        }

        void FillList(int select)
        {
            _list.Items.Clear();
            _list.Items.Add(Lang.GetMessages("_settings"));
            for (int i = 0; i < Items.Count; i++)
            {
                ItemEntry e = new ItemEntry();
                e.Item = Items[i];
                e.Caption = ItemCaption(Items[i], i);
                _list.Items.Add(e);
            }
            _list.SelectedIndex = Math.Max(0, Math.Min(select, _list.Items.Count - 1));
        }

        /// <summary>Adds a button whose text is the language key's text.</summary>
        protected Button AddButton(string key, EventHandler click)
        {
            Button b = new Button();
            b.Tag = key;
            b.Text = key;
            b.AutoSize = true;
            b.Click += click;
            Buttons.Controls.Add(b);
            return b;
        }

        readonly HashSet<object> _named = new HashSet<object>();

        /// <summary>Shows the object in the grid, each property under its name's text in the plug-in's language file.</summary>
        void Show(object o)
        {
            if (_named.Add(o)) UseCaptions(o, Lang);
            Grid.SelectedObject = o;
        }

        /// <summary>Lets a grid show the object's properties under their names' texts in the language file.</summary>
        public static void UseCaptions(object o, LangCtrl.LangCtrl lang)
        {
            TypeDescriptor.AddProvider(new Captions(TypeDescriptor.GetProvider(o), lang), o);
        }

        class Captions : TypeDescriptionProvider
        {
            readonly LangCtrl.LangCtrl _lang;
            public Captions(TypeDescriptionProvider parent, LangCtrl.LangCtrl lang) : base(parent) { _lang = lang; }
            public override ICustomTypeDescriptor GetTypeDescriptor(Type type, object instance) { return new Named(base.GetTypeDescriptor(type, instance), _lang); }
        }

        class Named : CustomTypeDescriptor
        {
            readonly LangCtrl.LangCtrl _lang;
            public Named(ICustomTypeDescriptor parent, LangCtrl.LangCtrl lang) : base(parent) { _lang = lang; }
            public override PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                List<PropertyDescriptor> res = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor p in base.GetProperties(attributes))
                    res.Add(_lang.GetAll().ContainsKey(p.Name) ? TypeDescriptor.CreateProperty(p.ComponentType, p, new DisplayNameAttribute(_lang.GetMessages(p.Name))) : p);
                return new PropertyDescriptorCollection(res.ToArray());
            }
        }

        /// <summary>The object the grid shows: the settings or the selected item.</summary>
        protected object Selected
        {
            get { return Grid.SelectedObject; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Data != null)
            {
                Lang = new LangCtrl.LangCtrl(Data.PlugLang);
                ReadData(Data.DataFile, Settings);
                DataRead();
            }
            Text = Lang.GetMessages(_title);
            foreach (Control c in Buttons.Controls) c.Text = Lang.GetMessages((string)c.Tag);
            foreach (Control c in _listButtons.Controls) c.Text = Lang.GetMessages((string)c.Tag);
            Show(Settings);
            if (Items != null) FillList(0);
            base.OnLoad(e);
            if (Data != null && Data.SilentMode) Accept();
        }

        /// <summary>Fills the object from a PHP-serialized data file; a missing file leaves its defaults.</summary>
        public static object ReadData(string file, object into)
        {
            if (!File.Exists(file)) return into;
            return Utils.HashtableToObject(Utils.ReadFile(file), into);
        }

        /// <summary>Called after the data file was read, e.g. to turn a serialized item string into Items.</summary>
        protected virtual void DataRead() { }

        /// <summary>Called before the data file is written, e.g. to serialize Items back into the data.</summary>
        protected virtual void DataWrite() { }

        /// <summary>Writes the data file and closes with Ret "ok".</summary>
        protected void Accept()
        {
            Grid.SelectedObject = null;
            if (Data != null)
            {
                DataWrite();
                Utils.SavePhpSerialized(Utils.ObjectToHashtable(Settings), Data.DataFile);
            }
            Ret = "ok";
            Close();
        }

        /// <summary>A list of items as one PHP-serialized string (an array of the items' fields).</summary>
        public static string ItemsToString(IList items)
        {
            ArrayList list = new ArrayList();
            foreach (object o in items) list.Add(Utils.ObjectToHashtable(o));
            return Utils.PhpSerializedToString(list);
        }

        /// <summary>The items of a string ItemsToString made, each filled into a new object.</summary>
        public static List<T> ItemsFromString<T>(string data) where T : new()
        {
            List<T> res = new List<T>();
            if (string.IsNullOrEmpty(data)) return res;
            Hashtable ht = (Hashtable)new SentraComponents.PHPserializer().Deserialize(data);
            for (int i = 0; ht.ContainsKey(i); i++) res.Add((T)Utils.HashtableToObject((Hashtable)ht[i], new T()));
            return res;
        }

        /// <summary>Lets the user pick an image of the project's image pool; returns its file name, or null.</summary>
        protected string PickImage()
        {
            using (ImageBrowser ib = new ImageBrowser())
            {
                ib.LangFile = Data.ToolLang;
                ib.ImagePath = Data.Path2Images;
                ib.Path2Images = Data.Path2Images;
                // An own image is imported at its size, not as a 16x16 icon.
                ib.HideFilter = true;
                ib.ShowDialog(this);
                if (ib.Ret != "ok" || ib.SelectedImage == null) return null;
                return Path.GetFileName(ib.SelectedImage.Replace('\\', '/'));
            }
        }

        /// <summary>Lets the user pick a page of the project; returns its key, or null.</summary>
        protected string PickPage()
        {
            using (FastLinks.Pageselector ps = new FastLinks.Pageselector())
            {
                ps.LangFile = Data.ToolLang;
                ps.PageStructure = Data.PageStructure;
                ps.ShowDialog(this);
                return ps.Ret == "ok" ? ps.Page : null;
            }
        }

        /// <summary>
        /// Lets the user place the shown object's crop (CropW x CropH at CropX/CropY of the image
        /// zoomed to Zoom %) on an image of the pool with 022's CropFixDialog; on OK the position and
        /// the zoom are set and CropActive turned on. The dialog's texts come from Data.PlugLang.
        /// </summary>
        protected void PickCrop(string image)
        {
            object o = Selected;
            string file = (Data.Path2Images + image).Replace('\\', Path.DirectorySeparatorChar);
            if (o == null || string.IsNullOrEmpty(image) || !File.Exists(file)) return;
            Func<string, int> get = p => (int)o.GetType().GetProperty(p).GetValue(o, null);
            using (Image src = Image.FromFile(file))
            using (Imaging.SDK.Dialogs.CropFixDialog dlg = new Imaging.SDK.Dialogs.CropFixDialog())
            {
                dlg.Element = new Imaging.SDK.Elements.ImageElement { Image = new Bitmap(src) };
                dlg.LangFile = Data.PlugLang;
                dlg.Width = get("CropW");
                dlg.Height = get("CropH");
                dlg.X = get("CropX");
                dlg.Y = get("CropY");
                dlg.Zoom = get("Zoom");
                dlg.CropElement = new Rectangle(dlg.X, dlg.Y, dlg.Width, dlg.Height);
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                SetField("CropX", dlg.CropElement.X);
                SetField("CropY", dlg.CropElement.Y);
                SetField("Zoom", dlg.Zoom);
                SetField("CropActive", true);
            }
        }

        /// <summary>Sets a property of the shown object and shows the change.</summary>
        protected void SetField(string property, object value)
        {
            object o = Selected;
            if (o == null || value == null) return;
            o.GetType().GetProperty(property).SetValue(o, value, null);
            Grid.Refresh();
        }
    }
}
