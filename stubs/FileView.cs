// Stand-in for LogicNP FileView (LogicNP.FileViewControl), a commercial Windows shell file list that
// can't be had here. It is a plain ListView that lists the files of CurrentFolder, each with a
// thumbnail when the file is an image. Only the members that PluginHandler.ImageBrowser calls are
// here. The shell's own features (context menus, drag and drop, renaming, running files, diving into
// folders, sorting, auto update, shell dialogs, themes) are not part of it: their switches are kept
// as set and change nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LogicNP.FileViewControl
{
    public enum ViewStyles { Tile }

    public delegate void DrawItemEventHandler(object sender, DrawItemEventArgs e);
    public delegate void AfterItemAddEventHandler(object sender, FileViewEventArgs e);

    /// <summary>One listed file.</summary>
    public class ListItem : ListViewItem
    {
        public ListItem(string path) : base(System.IO.Path.GetFileName(path))
        {
            Path = path;
        }

        public string Path { get; private set; }

        /// <summary>Takes the item out of the list; the file itself stays.</summary>
        public void Delete()
        {
            if (ListView != null) Remove();
        }
    }

    public class FileViewEventArgs : EventArgs
    {
        public FileViewEventArgs(ListItem item) { Item = item; }
        public ListItem Item { get; private set; }
    }

    public class DrawItemEventArgs : EventArgs
    {
        public DrawItemEventArgs(Color backColor) { BackColor = backColor; }
        public Color BackColor { get; set; }
    }

    public class FileView : ListView
    {
        const int Thumb = 64;
        string _folder = "";

        public FileView(IContainer container)
        {
            container.Add(this);
            LargeImageList = new ImageList(container);
            LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            LargeImageList.ImageSize = new Size(Thumb, Thumb);
            TileSize = new Size(Thumb + 120, Thumb + 8);
            MultiSelect = false;
        }

        public bool AllowDiveIntoFolders { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool AllowDragDropItemOrdering { get; set; }
        public bool AllowFileExecution { get; set; }
        public bool AllowItemRenaming { get; set; }
        public bool AutoSort { get; set; }
        public bool AutoUpdate { get; set; }
        public bool DefaultKeyHandling { get; set; }
        public bool EnableColumnIcons { get; set; }
        public bool EnableVistaTheme { get; set; }
        public bool ShowBackgroundMenu { get; set; }
        public bool ShowContextMenus { get; set; }
        public bool ShowInfoTips { get; set; }
        public bool ShowSortColumnShaded { get; set; }
        public bool ShowSpecialFolders { get; set; }
        public bool ShowUIDialogs { get; set; }

        public bool AllowMultipleSelection
        {
            get { return MultiSelect; }
            set { MultiSelect = value; }
        }

        /// <summary>Lists subfolders before the files (without thumbnails).</summary>
        public bool ShowFolders { get; set; } = true;
        public bool ShowHiddenItems { get; set; }

        public ViewStyles ViewStyle
        {
            get { return ViewStyles.Tile; }
            set { View = View.Tile; }
        }

        /// <summary>Raised once for each listed item; the handler may change its background.</summary>
        public new event DrawItemEventHandler DrawItem;
        /// <summary>Raised after an item is added; the handler may Delete it again.</summary>
        public event AfterItemAddEventHandler AfterItemAdd;

        public new List<ListItem> SelectedItems
        {
            get
            {
                List<ListItem> res = new List<ListItem>();
                foreach (ListItem li in base.SelectedItems) res.Add(li);
                return res;
            }
        }

        /// <summary>Setting it lists the folder again.</summary>
        public string CurrentFolder
        {
            get { return _folder; }
            set
            {
                _folder = value;
                Fill(value.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }

        void Fill(string folder)
        {
            Items.Clear();
            LargeImageList.Images.Clear();
            if (!Directory.Exists(folder)) return;
            List<string> paths = new List<string>();
            if (ShowFolders) paths.AddRange(Directory.GetDirectories(folder));
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files);
            paths.AddRange(files);
            foreach (string path in paths)
            {
                if (!ShowHiddenItems && (File.GetAttributes(path) & FileAttributes.Hidden) != 0) continue;
                ListItem item = new ListItem(path);
                Items.Add(item);
                if (AfterItemAdd != null) AfterItemAdd(this, new FileViewEventArgs(item));
                if (item.ListView == null) continue;
                Image thumb = Thumbnail(path);
                if (thumb != null)
                {
                    LargeImageList.Images.Add(path, thumb);
                    item.ImageKey = path;
                }
                if (DrawItem != null)
                {
                    DrawItemEventArgs e = new DrawItemEventArgs(BackColor);
                    DrawItem(this, e);
                    item.BackColor = e.BackColor;
                }
            }
        }

        /// <summary>The image scaled to fit the tile, centred; null when the file is no image.</summary>
        static Image Thumbnail(string path)
        {
            if (!File.Exists(path)) return null;
            try
            {
                using (Image img = Image.FromFile(path))
                {
                    float f = Math.Min(1f, Math.Min((float)Thumb / img.Width, (float)Thumb / img.Height));
                    int w = Math.Max(1, (int)(img.Width * f)), h = Math.Max(1, (int)(img.Height * f));
                    Bitmap b = new Bitmap(Thumb, Thumb);
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.DrawImage(img, (Thumb - w) / 2, (Thumb - h) / 2, w, h);
                    }
                    return b;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
