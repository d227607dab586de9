using System;
using System.Drawing;
using System.Windows.Forms;

namespace HandleProject
{
    /// <summary>
    /// Base of the project dialogs: the language file DialogWrapper hands on, Ret ("cancel" until
    /// a button sets another answer) and the button row. On load every control whose Tag holds a
    /// genctrl.ini key, the form included, gets that key's text.
    /// </summary>
    public class LangDialog : Form
    {
        public string LanguageFile { get; set; } = "";
        public string Ret { get; set; } = "cancel";

        protected LangCtrl.LangCtrl lng = new LangCtrl.LangCtrl();
        protected FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };

        public LangDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 320);
        }

        /// <summary>
        /// Adds a button to the row; the first one added stands rightmost.
        /// </summary>
        protected Button AddButton(string name, string key, EventHandler click)
        {
            Button b = new Button { Name = name, Tag = key, AutoSize = true };
            b.Click += click;
            buttons.Controls.Add(b);
            return b;
        }

        protected override void OnLoad(EventArgs e)
        {
            lng.LangFile = LanguageFile;
            Localize(this);
            base.OnLoad(e);
        }

        void Localize(Control c)
        {
            if (c.Tag is string key)
                c.Text = lng.GetMessages(key);
            foreach (Control child in c.Controls)
                Localize(child);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                lng.Dispose();
            base.Dispose(disposing);
        }
    }
}
