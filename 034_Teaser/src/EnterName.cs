/*
 * Dialog that takes a preset's name in a single-line box and its description in a multiline box,
 * and closes with OK. The caller sets LangFile, and optionally Caption and Description as starting
 * text, then shows it and reads both properties back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teaser
{
    /// <summary>
    /// Asks for the name and the description of a box style preset (PresetHandler, when a preset is
    /// saved or edited). LangFile is set before the dialog is shown.
    /// </summary>
    public class EnterName : Form
    {
        private string _langfile = "";
        private Label label1 = new Label();
        private Label label2 = new Label();
        private TextBox textBox1 = new TextBox();
        private TextBox textBox2 = new TextBox();
        private Button button1 = new Button();

        public EnterName()
        {
            ClientSize = new Size(360, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 336, 16);
            textBox1.SetBounds(12, 30, 336, 20);
            label2.SetBounds(12, 58, 336, 16);
            textBox2.SetBounds(12, 76, 336, 46);
            // AcceptsReturn stays false, so Enter in the description triggers OK instead of
            // breaking the line.
            textBox2.Multiline = true;
            button1.SetBounds(248, 134, 100, 25);
            // There is no cancel button; closing the window any other way gives
            // DialogResult.Cancel, which is how a caller tells the two apart.
            button1.DialogResult = DialogResult.OK;
            AcceptButton = button1;
            Controls.AddRange(new Control[] { label1, textBox1, label2, textBox2, button1 });
            Load += EnterName_Load;
        }

        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        public string Caption
        {
            // Reads and writes the text box itself, so the edited name is read straight from it
            // after the dialog closes.
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        public string Description
        {
            get { return textBox2.Text; }
            set { textBox2.Text = value; }
        }

        /// <summary>
        /// The texts are set on Load rather than in the constructor because LangFile is assigned
        /// only after construction.
        /// </summary>
        private void EnterName_Load(object sender, EventArgs e)
        {
            using (LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl(_langfile))
            {
                Text = lang.GetMessages("_preset_handler");
                label1.Text = lang.GetMessages("_name");
                label2.Text = lang.GetMessages("_description");
                button1.Text = lang.GetMessages("_ok");
            }
        }
    }
}
