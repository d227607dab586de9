using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImportDialogs
{
    /// <summary>
    /// Imports an image file of the user's choice into Importpath, under its own file name. Ret is
    /// "ok" once a file was imported, and FileNameOrg lists the names of the imported files.
    /// </summary>
    public class ImageBrowser : Form
    {
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private PictureBox pictureBox1;

        private string _ret = "cancel";
        private readonly List<string> _imported = new List<string>();

        public ImageBrowser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(330, 20);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.button3.Location = new System.Drawing.Point(348, 10);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(30, 23);
            this.button3.Text = "...";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.pictureBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.pictureBox1.Location = new System.Drawing.Point(12, 42);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(366, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(12, 254);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(154, 25);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(224, 254);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(154, 25);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(390, 291);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageBrowser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ImageBrowser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>"ok" once a file was imported, otherwise "cancel".</summary>
        public string Ret
        {
            get { return _ret; }
        }

        /// <summary>The file names of the imported files, as they now stand in Importpath.</summary>
        public string[] FileNameOrg
        {
            get { return _imported.ToArray(); }
        }

        public string LanguageFile { get; set; } = "";

        /// <summary>The settings files of the image browser and of the import; held for the caller.</summary>
        public string ImageBrowserSetupFile { get; set; } = "";
        public string ImageImportSetupFile { get; set; } = "";

        /// <summary>The folder the images are imported into.</summary>
        public string Importpath { get; set; } = "";

        /// <summary>If true, the dialog closes as soon as a file is imported; otherwise it stays open
        /// for further files.</summary>
        public bool AutoPublish { get; set; }

        /// <summary>If true, the imported image is scaled to 16x16.</summary>
        public bool Force16x16 { get; set; }

        /// <summary>The file patterns offered, e.g. "*.png;*.gif"; "None" offers all image files.</summary>
        public string Filter { get; set; } = "None";

        private void ImageBrowser_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl(LanguageFile);
            button1.Text = lc.GetMessages("_ok");
            button2.Text = lc.GetMessages("_cancel");
            this.Text = lc.GetMessages("_own_image");
            lc.Dispose();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Images|" + (Filter == "None" || Filter == "" ? "*.jpg;*.jpeg;*.png;*.bmp;*.gif" : Filter);
            if (ofd.ShowDialog(this) == DialogResult.OK) textBox1.Text = ofd.FileName;
            ofd.Dispose();
        }

        /// <summary>Shows the chosen file; OK is enabled only for a file that loads as an image.</summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = null;
            string file = textBox1.Text.Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                if (File.Exists(file)) pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
            }
            catch (ArgumentException)
            {
            }
            button1.Enabled = pictureBox1.Image != null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string src = Path.GetFullPath(textBox1.Text.Replace('\\', Path.DirectorySeparatorChar));
            string dir = Importpath.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(dir);
            string name = Path.GetFileName(src);
            string dest = Path.GetFullPath(Path.Combine(dir, name));
            if (Force16x16)
            {
                using (Bitmap small = Utilities.Graphic.ResizeImage(new Bitmap(pictureBox1.Image), new Size(16, 16)))
                    small.Save(dest, pictureBox1.Image.RawFormat);
            }
            else if (src != dest) File.Copy(src, dest, true);
            _imported.Add(name);
            _ret = "ok";
            if (AutoPublish) Close();
        }
    }
}
