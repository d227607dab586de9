using System.Drawing;
using System.Windows.Forms;

namespace Seldaria
{
    /// <summary>
    /// The choice of a plug-in for a new paragraph: the caller fills list with the plug-ins (icon
    /// from the main form's paragraph images, name, Tag = plug-in key). OK, or a double click, with
    /// an entry selected closes with DialogResult.OK.
    /// </summary>
    public class PluginSelect : Form
    {
        public ListView list = new ListView { Dock = DockStyle.Fill, View = View.List, MultiSelect = false, HideSelection = false };
        public Button ok = new Button { AutoSize = true };

        public PluginSelect(ImageList icons)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { AutoSize = true, DialogResult = DialogResult.Cancel, Text = Settings.MsgCancel };
            ok.Text = Settings.MsgOk;
            ok.Click += delegate { if (list.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };
            list.SmallImageList = icons;
            list.DoubleClick += delegate { ok.PerformClick(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 300);
        }
    }
}
