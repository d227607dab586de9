using System;
using System.Windows.Forms;

namespace Seldaria
{
    /// <summary>
    /// The notes panel beside the page tree: a header with a close button over a text area.
    /// Header and TxtClose take the translated texts; TextUpdate shows them.
    /// </summary>
    public class Notes : UserControl
    {
        readonly Label header = new Label();
        readonly Button close = new Button();
        readonly TextBox text = new TextBox();

        public string Header { get; set; } = "";
        public string TxtClose { get; set; } = "";

        public Notes()
        {
            text.Multiline = true;
            text.ScrollBars = ScrollBars.Vertical;
            text.Dock = DockStyle.Fill;
            close.Dock = DockStyle.Right;
            close.AutoSize = true;
            close.Click += delegate { Visible = false; };
            header.Dock = DockStyle.Fill;
            header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 26;
            top.Controls.Add(header);
            top.Controls.Add(close);
            Controls.Add(text);
            Controls.Add(top);
        }

        public void TextUpdate()
        {
            header.Text = Header;
            close.Text = TxtClose;
        }
    }
}
