using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoadSave
{
    /// <summary>
    /// Copies the folder Source into Destination (created when missing, files overwritten) with
    /// Lib.CopyFolderStream as soon as it is shown, under the caller's label1 and a running
    /// progress bar, and closes itself when the copy is done.
    /// </summary>
    public class Form1 : Form
    {
        public Label label1 = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
        public string Source { get; set; } = "";
        public string Destination { get; set; } = "";

        public Form1()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 64);
            Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Height = 24, Style = ProgressBarStyle.Marquee });
            Controls.Add(label1);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new HandleProject.Lib().CopyFolderStream(Source, Destination);
            Close();
        }
    }
}
