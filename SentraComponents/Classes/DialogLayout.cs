using System.Drawing;
using System.Windows.Forms;

namespace SentraComponents.Classes.ClassLib
{
    /// <summary>Lays out the message dialogs: the message on top, the buttons in a row below it on the right.</summary>
    internal static class DialogLayout
    {
        const int Gap = 12;

        internal static void Build(Form form, Label message, params Button[] buttons)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AcceptButton = buttons[0];
            form.Controls.Add(message);
            form.Controls.AddRange(buttons);
            // The texts are set after construction, so the sizes are worked out when the form opens.
            form.Load += delegate
            {
                Size text = TextRenderer.MeasureText(message.Text, message.Font, new Size(360, 0), TextFormatFlags.WordBreak);
                message.Bounds = new Rectangle(Gap, Gap, System.Math.Max(text.Width, 240), System.Math.Max(text.Height, 20));
                int x = message.Right, y = message.Bottom + Gap;
                for (int i = buttons.Length - 1; i >= 0; i--)
                {
                    Size b = TextRenderer.MeasureText(buttons[i].Text, buttons[i].Font);
                    buttons[i].Size = new Size(System.Math.Max(b.Width + 20, 80), 25);
                    x -= buttons[i].Width;
                    buttons[i].Location = new Point(x, y);
                    x -= 6;
                }
                form.ClientSize = new Size(message.Right + Gap, y + 25 + Gap);
            };
        }
    }
}
