using System;
using System.Drawing;
using System.Windows.Forms;

namespace Imaging.SDK.StandardDialogs
{
    public enum ButtonSets
    {
        YesNo
    }

    public enum ConfirmIcons
    {
        Info
    }

    /// <summary>
    /// Asks a question (Message) with Yes and No buttons; the button texts come from LangFile
    /// (keys _yes and _no). DialogResult tells the answer.
    /// </summary>
    public class ConfirmForm : Form
    {
        private readonly Label label = new Label();
        private readonly PictureBox icon = new PictureBox();
        private readonly Button yes = new Button();
        private readonly Button no = new Button();

        public ButtonSets ButtonSet { get; set; }
        public ConfirmIcons ConfirmIcon { get; set; }
        public string LangFile { get; set; } = "";
        public string Message { get; set; } = "";

        public ConfirmForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(400, 150);
            icon.SetBounds(15, 15, 32, 32);
            icon.Image = SystemIcons.Information.ToBitmap();
            label.SetBounds(60, 15, 325, 90);
            yes.SetBounds(220, 115, 80, 25);
            yes.DialogResult = DialogResult.Yes;
            no.SetBounds(305, 115, 80, 25);
            no.DialogResult = DialogResult.No;
            AcceptButton = yes;
            CancelButton = no;
            Controls.AddRange(new Control[] { icon, label, yes, no });
            Load += ConfirmForm_Load;
        }

        private void ConfirmForm_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl(LangFile);
            yes.Text = lc.GetMessages("_yes");
            no.Text = lc.GetMessages("_no");
            label.Text = Message;
        }
    }
}
