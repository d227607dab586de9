using System;
using System.Drawing;
using System.Windows.Forms;

namespace Imaging.SDK.Dialogs
{
    /// <summary>
    /// Small "processing" window shown while a dialog works; label1 holds the message and
    /// Trigger blinks a cursor behind it (about twice a second, however often it is called).
    /// </summary>
    public class Wait : Form
    {
        public Label label1 = new Label();
        private readonly Label cursor = new Label();
        private DateTime last = DateTime.MinValue;

        public Wait()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(220, 50);
            label1.SetBounds(10, 15, 180, 20);
            label1.TextAlign = ContentAlignment.MiddleRight;
            cursor.SetBounds(190, 15, 20, 20);
            cursor.Text = "_";
            Controls.Add(label1);
            Controls.Add(cursor);
        }

        public void Trigger()
        {
            if ((DateTime.Now - last).TotalMilliseconds < 500) return;
            last = DateTime.Now;
            cursor.Visible = !cursor.Visible;
            Refresh();
        }
    }
}
