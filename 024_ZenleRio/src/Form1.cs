using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Imaging.SDK;
using PluginHandler;
using PluginIF;
using ZenleRio;

namespace WindowsApplication1
{
    /// <summary>
    /// The image map's editor: shows the paragraph's image (picked from the project's image pool),
    /// lets rectangles be drawn on it with the mouse as the map's areas, a click selects an area,
    /// whose title and link (a page of the project) are set beside it. OK writes ImageMapData to
    /// Data.DataFile. Texts come from Data.PlugLang.
    /// </summary>
    public class Form1 : Form
    {
        public PluginData Data { get; set; }
        /// <summary>"ok" once the data was written.</summary>
        public string Ret = "cancel";

        readonly ImageMapData _map = new ImageMapData();
        readonly List<MapArea> _areas = new List<MapArea>();
        readonly PictureBox _picture = new PictureBox();
        readonly PropertyGrid _grid = new PropertyGrid();
        readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();
        LangCtrl.LangCtrl _lang;
        Point _start;
        Rectangle _drawing;

        public Form1()
        {
            Size = new Size(820, 600);
            StartPosition = FormStartPosition.CenterParent;
            Panel view = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
            _picture.SizeMode = PictureBoxSizeMode.AutoSize;
            _picture.MouseDown += PictureDown;
            _picture.MouseMove += PictureMove;
            _picture.MouseUp += PictureUp;
            _picture.Paint += PicturePaint;
            view.Controls.Add(_picture);
            _grid.Dock = DockStyle.Right;
            _grid.Width = 240;
            _grid.ToolbarVisible = false;
            _grid.PropertySort = PropertySort.Alphabetical;
            _grid.PropertyValueChanged += delegate { _picture.Invalidate(); };
            _buttons.Dock = DockStyle.Bottom;
            _buttons.Height = 36;
            _buttons.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(view);
            Controls.Add(_grid);
            Controls.Add(_buttons);
            CancelButton = AddButton("_cancel", delegate { Close(); });
            AcceptButton = AddButton("_ok", delegate { Accept(); });
            AddButton("_delete", delegate { _areas.Remove(Selected); ShowArea(null); });
            AddButton("_select_link", delegate { if (Selected != null) Selected.Link = PickPage() ?? Selected.Link; _grid.Refresh(); });
            AddButton("_select_image", delegate { _map.ImageFile = PickImage() ?? _map.ImageFile; ShowImage(); });
        }

        Button AddButton(string key, EventHandler click)
        {
            Button b = new Button { Tag = key, Text = key, AutoSize = true };
            b.Click += click;
            _buttons.Controls.Add(b);
            return b;
        }

        MapArea Selected { get { return _grid.SelectedObject as MapArea; } }

        void ShowArea(MapArea area)
        {
            _grid.SelectedObject = area;
            _picture.Invalidate();
        }

        protected override void OnLoad(EventArgs e)
        {
            _lang = new LangCtrl.LangCtrl(Data.PlugLang);
            Text = _lang.GetMessages("_editor_title");
            foreach (Control c in _buttons.Controls) c.Text = _lang.GetMessages((string)c.Tag);
            DataEditor.ReadData(Data.DataFile, _map);
            _areas.AddRange(DataEditor.ItemsFromString<MapArea>(_map.ItemData));
            _areas.ForEach(a => DataEditor.UseCaptions(a, _lang));
            ShowImage();
            base.OnLoad(e);
            if (Data.SilentMode) Accept();
        }

        void ShowImage()
        {
            string file = (Data.Path2Images + _map.ImageFile).Replace('\\', Path.DirectorySeparatorChar);
            if (_map.ImageFile == "" || !File.Exists(file)) return;
            using (Image img = Image.FromFile(file)) _picture.Image = new Bitmap(img);
        }

        void PictureDown(object sender, MouseEventArgs e)
        {
            _start = e.Location;
            _drawing = Rectangle.Empty;
        }

        void PictureMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            _drawing = Rectangle.FromLTRB(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Max(_start.X, e.X), Math.Max(_start.Y, e.Y));
            _picture.Invalidate();
        }

        /// <summary>A drawn rectangle becomes a new area; a click selects the topmost area under it.</summary>
        void PictureUp(object sender, MouseEventArgs e)
        {
            PictureMove(sender, e);
            if (_drawing.Width > 4 && _drawing.Height > 4)
            {
                _areas.Add(new MapArea { X = _drawing.X, Y = _drawing.Y, Width = _drawing.Width, Height = _drawing.Height });
                DataEditor.UseCaptions(_areas.Last(), _lang);
                _drawing = Rectangle.Empty;
                ShowArea(_areas.Last());
            }
            else
            {
                _drawing = Rectangle.Empty;
                ShowArea(_areas.LastOrDefault(a => AreaRect(a).Contains(e.Location)));
            }
        }

        static Rectangle AreaRect(MapArea a)
        {
            return new Rectangle(a.X, a.Y, a.Width, a.Height);
        }

        void PicturePaint(object sender, PaintEventArgs e)
        {
            foreach (MapArea a in _areas)
            {
                Color c = a == Selected ? Color.Red : Color.Blue;
                using (Brush fill = new SolidBrush(Color.FromArgb(60, c))) e.Graphics.FillRectangle(fill, AreaRect(a));
                using (Pen pen = new Pen(c, 2)) e.Graphics.DrawRectangle(pen, AreaRect(a));
                e.Graphics.DrawString(a.Title, Font, Brushes.White, a.X + 3, a.Y + 3);
            }
            if (!_drawing.IsEmpty) e.Graphics.DrawRectangle(Pens.Yellow, _drawing);
        }

        /// <summary>Writes the data file and closes with Ret "ok".</summary>
        void Accept()
        {
            _map.ItemData = DataEditor.ItemsToString(_areas);
            Utils.SavePhpSerialized(Utils.ObjectToHashtable(_map), Data.DataFile);
            Ret = "ok";
            Close();
        }

        /// <summary>Lets the user pick an image of the project's image pool; returns its file name, or null.</summary>
        string PickImage()
        {
            using (ImageBrowser ib = new ImageBrowser { LangFile = Data.ToolLang, ImagePath = Data.Path2Images, Path2Images = Data.Path2Images, HideFilter = true })
            {
                ib.ShowDialog(this);
                return ib.Ret == "ok" && ib.SelectedImage != null ? Path.GetFileName(ib.SelectedImage.Replace('\\', '/')) : null;
            }
        }

        /// <summary>Lets the user pick a page of the project; returns its key, or null.</summary>
        string PickPage()
        {
            using (FastLinks.Pageselector ps = new FastLinks.Pageselector { LangFile = Data.ToolLang, PageStructure = Data.PageStructure })
            {
                ps.ShowDialog(this);
                return ps.Ret == "ok" ? ps.Page : null;
            }
        }

        /// <summary>The image the paragraph's data file names; works on a form never shown.</summary>
        public List<string> GetUsedImagesDLL(PluginData data)
        {
            ImageMapData d = (ImageMapData)DataEditor.ReadData(data.DataFile, new ImageMapData());
            List<string> images = new List<string>();
            if (d.ImageFile != "") images.Add(d.ImageFile);
            return images;
        }
    }
}
