/*
 * A modal WinForms dialog that lets the user pick an image from the folder in ImagePath, shown as
 * tiles in a FileView control, or bring in an own image through a separate import dialog. The
 * caller sets the properties before showing the form, and the Load handler reads them. It
 * localizes the button texts, fills the ImageList at the requested size, sets up the own-image
 * button and points the view at the folder. Choosing a tile, or a successful import, sets
 * SelectedImage and changes Ret to "ok"; in every other case Ret keeps its initial "cancel".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PluginHandler
{

    /// <summary>
    /// This class will display a dialog and let the user choose an image. The images
    /// are read from the folder given by ImagePath
    /// </summary>
    public class ImageBrowser : Form
    {
        private Button button1;
        private Button button2;
        private ImageList Images;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as "cancel" and is set to "ok" only by button1_Click when a tile is selected, or
        /// by button3_Click when the import dialog reports "ok".
        /// </summary>
        private string _ret = "cancel";
        private string _imagepath = "";
        private Boolean _creatormode = false;
        private Boolean _hideuserimg = false;
        private string _filter = "None";
        private Boolean _hidefilter = false;
        /// <summary>
        /// Width and height are kept as strings and parsed with Convert.ToInt16 in their setters
        /// and in LoadImages, so a non-numeric value throws FormatException there.
        /// </summary>
        private string _imagewidth = "16";
        private string _imageheight = "16";
        private string _selectedimage = "";
        private string _langfile = "";
        private string _path2images = "";
        private string _imageimportsetupfile = "";
        private string _imagebrowsersetupfile = "";

        private LogicNP.FileViewControl.FileView fileView1;
        private Button button3;
        
        /// <summary>
        /// Receives the full path of every file loaded by LoadImages, appended in sorted order.
        /// </summary>
        private List<string> m_ImageList;

        protected override void Dispose(bool disposing)
        {
            // The container owns the ImageList and the FileView, so disposing it releases both
            // together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Images = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.fileView1 = new LogicNP.FileViewControl.FileView(this.components);
            this.SuspendLayout();
            // 
            // Images
            // 
            this.Images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.Images.ImageSize = new System.Drawing.Size(16, 16);
            this.Images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(12, 396);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(154, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(416, 396);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(154, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(12, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Eigene Grafiken";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // fileView1
            // 
            this.fileView1.AllowDiveIntoFolders = false;
            this.fileView1.AllowDragDrop = false;
            this.fileView1.AllowDragDropItemOrdering = false;
            this.fileView1.AllowFileExecution = false;
            this.fileView1.AllowItemRenaming = false;
            this.fileView1.AllowMultipleSelection = false;
            this.fileView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileView1.AutoSort = false;
            this.fileView1.AutoUpdate = false;
            this.fileView1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fileView1.DefaultKeyHandling = false;
            this.fileView1.EnableColumnIcons = true;
            this.fileView1.EnableVistaTheme = false;
            this.fileView1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileView1.Location = new System.Drawing.Point(13, 46);
            this.fileView1.Name = "fileView1";
            this.fileView1.ShowBackgroundMenu = false;
            this.fileView1.ShowContextMenus = false;
            this.fileView1.ShowFolders = false;
            this.fileView1.ShowHiddenItems = false;
            this.fileView1.ShowInfoTips = false;
            this.fileView1.ShowSortColumnShaded = false;
            this.fileView1.ShowSpecialFolders = false;
            this.fileView1.ShowUIDialogs = false;
            this.fileView1.Size = new System.Drawing.Size(557, 331);
            this.fileView1.TabIndex = 4;
            this.fileView1.Text = "fileView1";
            this.fileView1.ViewStyle = LogicNP.FileViewControl.ViewStyles.Tile;
            // 
            // ImageBrowser
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(585, 444);
            this.ControlBox = false;
            this.Controls.Add(this.fileView1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImageBrowser";
            this.Load += new System.EventHandler(this.ImageBrowser_Load);
            this.ResumeLayout(false);

        }




        /// <summary>
        /// Constructor.
        /// </summary>
        public ImageBrowser()
        {
            // The controls must exist before the list is created or any property handler touches
            // them.
            InitializeComponent();
            m_ImageList = new List<string>();
        }

        /// <summary>
        /// returns 'ok', if a image was selected, otherwise 'cancel'
        /// </summary>
        public string Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        /// <summary>
        /// defines the path or relative directory, where the images are stored
        /// </summary>
        public string ImagePath
        {
            get { return _imagepath; }
            set { _imagepath = value; }
        }

        /// <summary>
        /// True, if this dialog is used by the Creator. In this mode the button to
        /// import own images is disabled
        /// </summary>
        public Boolean CreatorMode
        {
            get { return _creatormode; }
            set { _creatormode = value; }
        }

        /// <summary>
        /// If true the button to import a user defined image is switched off
        /// </summary>
        public Boolean HideUserImg
        {
            get { return _hideuserimg; }
            set { _hideuserimg = value; }
        }

        /// <summary>
        /// A image filter, that is compatible with *.* Filter systems
        /// </summary>
        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// if false, the import dialog is forced to 16x16 images.
        /// </summary>
        public Boolean HideFilter
        {
            get { return _hidefilter; }
            set { _hidefilter = value; }
        }
        
        /// <summary>
        /// width of displayed images, maximum is 256
        /// </summary>
        public string ImageWidth
        {
            get { return _imagewidth; }
            set 
            { 
                _imagewidth = value;
                // The value is clamped only from above: "300" is stored as "256" and "100" is
                // kept, while a value beyond the Int16 range (over 32767) throws OverflowException
                // instead.
                if (Convert.ToInt16(_imagewidth) > 256) _imagewidth = "256";
            }
        }

        /// <summary>
        /// height of displayed images maximum is 256
        /// </summary>
        public string ImageHeight
        {
            get { return _imageheight; }
            set 
            { 
                _imageheight = value;
                // Same clamp as ImageWidth: for example, "512" becomes "256".
                if (Convert.ToInt16(_imageheight) > 256) _imageheight = "256";
            }
        }

        /// <summary>
        /// Path of the selected image
        /// </summary>
        public string SelectedImage
        {
            get { return _selectedimage; }
            set { _selectedimage = value; }
        }

        /// <summary>
        /// defines the langfile
        /// </summary>
        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        /// <summary>
        /// defines the path to the images (user images)
        /// </summary>
        public string Path2Images
        {
            get { return _path2images; }
            set { _path2images = value; }
        }

        /// <summary>
        /// the name of the ImageConvert SetupFile
        /// </summary>
        public string ImageImportSetupFile
        {
            get { return _imageimportsetupfile; }
            set { _imageimportsetupfile = value; }
        }

        /// <summary>
        /// the name oby the ImageBrowser SetupFile
        /// </summary>
        public string ImageBrowserSetupFile
        {
            get { return _imagebrowsersetupfile; }
            set { _imagebrowsersetupfile = value; }
        }


        /// <summary>
        /// Returns a sorted list of files from the folder with the specified 
        /// filter.
        /// </summary>
        /// <param name="imageFolder"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public string[] GetFiles(string imageFolder, string filter)
        {
            List<string> successfulFiles = new List<string>();
            // Each ';'-separated pattern runs its own Directory.GetFiles, so a file that matches
            // two patterns is listed twice. The final Array.Sort merges all results into one order
            // by full path. For example, "*.png;*.gif" with b.png and a.gif yields a.gif, then
            // b.png.
            string[] files = filter.Split(';');
            foreach (string file in files )
            {
                successfulFiles.AddRange(Directory.GetFiles(imageFolder, file));
            }
            
            string[] ret = new string[successfulFiles.Count];
            successfulFiles.CopyTo(ret);
            Array.Sort(ret);
            return ret;
        }

        /// <summary>
        /// Loads image informations to the image object
        /// </summary>
        /// <param name="imageFoilder"></param>
        private void LoadImages(string imageFoilder)
        {
            // A missing folder returns at once, leaving the ImageList contents and size untouched.
            if (!Directory.Exists(imageFoilder) )
            {
                return;
            }
            Images.Images.Clear();


            // The ImageSize is set after Clear and before any Add, so every image is stored at the
            // requested size, for example 32x32 for "32" and "32".
            Images.ImageSize = new System.Drawing.Size(Convert.ToInt16(_imagewidth), Convert.ToInt16(_imageheight));


            string[] files = GetFiles(imageFoilder, "*.jpg;*.png;*.bmp;*.gif");

            foreach (string file in files)
            {
                // Each image is cloned into the list and the loaded original is disposed, so the
                // file is not held open by Image.FromFile. Keys are file names with extension,
                // taken from DirectoryInfo.Name.
                Image image = Image.FromFile(file.Replace('\\', Path.DirectorySeparatorChar));
                DirectoryInfo fi = new DirectoryInfo(file);
                Images.Images.Add(fi.Name, (Image)image.Clone());
                image.Dispose();

                // add file to file list
                m_ImageList.Add(file);
            }

        }

        private void ImageBrowser_Load(object sender, EventArgs e)
        {
            // The language control reads LangFile and supplies the localized text for each key; it
            // is disposed once the four texts are set.
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl();
            lc.LangFile = _langfile;
            lc.Init();
            button1.Text = lc.GetMessages("_ok");
            button2.Text = lc.GetMessages("_cancel");
            button3.Text = lc.GetMessages("_own_image");
            this.Text = lc.GetMessages("_select_image"); ;
            lc.Dispose();

            LoadImages(_imagepath);

            // HideUserImg hides the button entirely, while CreatorMode leaves it visible but
            // disabled.
            button3.Visible = !_hideuserimg;
            if (_creatormode) button3.Enabled = false;

            fileView1.DrawItem += new LogicNP.FileViewControl.DrawItemEventHandler(fileView1_DrawItem);

            // DirectoryInfo turns a relative ImagePath into an absolute one against the current
            // directory. The handlers are attached before CurrentFolder is assigned, so
            // AfterItemAdd already sees the items added when the folder loads.
            DirectoryInfo di = new DirectoryInfo(_imagepath);

            fileView1.MouseDoubleClick += new MouseEventHandler(fileView1_MouseDoubleClick);
            fileView1.AfterItemAdd += new LogicNP.FileViewControl.AfterItemAddEventHandler(fileView1_AfterItemAdd);

            fileView1.CurrentFolder = di.FullName;
        }

        void fileView1_DrawItem(object sender, LogicNP.FileViewControl.DrawItemEventArgs e)
        {
            // Every tile is drawn with the same background color; no other drawing property is
            // changed.
            e.BackColor = Color.Gainsboro;
            

        }

        void fileView1_AfterItemAdd(object sender, LogicNP.FileViewControl.FileViewEventArgs e)
        {
            // Items ending in ".db" are removed first. Any remaining item that Image.FromFile
            // cannot open is removed as well, so only loadable images stay in the view.
            if (e.Item.Path.EndsWith(".db")) e.Item.Delete();

            try
            {
                Image image = Image.FromFile(e.Item.Path);
                image.Dispose();
            }
            catch
            {
                e.Item.Delete();
            }
        }

        void fileView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The selection is counted by enumerating it, so a double-click on empty space does
            // nothing. Otherwise it runs the same path as the OK button, which closes the form.
            int count = 0;
            foreach (LogicNP.FileViewControl.ListItem li in fileView1.SelectedItems)
            {
                count++;
            }
            if (count > 0) button1.PerformClick();
        }

        /// <summary>
        /// button1 has DialogResult Cancel, so ShowDialog reports Cancel even after a choice;
        /// callers must read Ret and SelectedImage instead. With multiple selection off, the loop
        /// runs at most once.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach(LogicNP.FileViewControl.ListItem li in fileView1.SelectedItems)
            {
                FileInfo fi = new FileInfo(li.Path);
                // The result is built from ImagePath as given, not from the tile's full path. With
                // ImagePath "icons", the tile "C:\app\icons\a.png" gives "icons\a.png". With no
                // selection, Ret stays "cancel".
                _selectedimage = _imagepath + "\\" + fi.Name;
                _ret = "ok";
            }
            Close();
        }

        /// <summary>
        /// An individual image is selected, all supporzed formats can be seletetd. Furthermore an image
        /// conferter is used.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on while the import dialog is open and is reset at the end of
            // this handler.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The working directory is saved before the import dialog runs and restored after it,
            // whether or not an image was imported.
            string tmpcurrentfolder = Directory.GetCurrentDirectory();

            // start image converter;
            ImportDialogs.ImageBrowser dlg = new ImportDialogs.ImageBrowser();
            dlg.LanguageFile = _langfile;
            dlg.ImageBrowserSetupFile = _imagebrowsersetupfile;
            dlg.ImageImportSetupFile = _imageimportsetupfile;
            dlg.Importpath = _path2images;

            dlg.AutoPublish = true;
            // Force16x16 is set only when HideFilter is false; otherwise the import dialog keeps
            // its own default.
            if (!_hidefilter) dlg.Force16x16 = true;
            dlg.Filter = _filter;

            dlg.ShowDialog();

            if (dlg.Ret == "ok")
            {
                // Path2Images is joined to the first imported name with no separator added. For
                // example, "user\" and "a.png" give "user\a.png", but "user" and "a.png" give
                // "usera.png".
                _selectedimage = _path2images + dlg.FileNameOrg[0];
                _ret = "ok";
                // Close does not leave the handler, so the dialog is still disposed, the directory
                // restored and the cursor reset afterwards.
                Close();
            }

            dlg.Dispose();

            // its important that the original folder is unchanged
            Directory.SetCurrentDirectory(tmpcurrentfolder);

            this.Cursor = System.Windows.Forms.Cursors.Default;           
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
           
           
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

      
      
    }
}
