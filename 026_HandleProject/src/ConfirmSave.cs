using System.Drawing;
using System.Windows.Forms;

namespace HandleProject
{
    /// <summary>
    /// Asks whether the open project is saved before another one is opened: Ret is "yes", "no",
    /// or "cancel" (also when the window is closed).
    /// </summary>
    public class ConfirmSave : LangDialog
    {
        public ConfirmSave()
        {
            Tag = "_save";
            ClientSize = new Size(360, 110);
            Controls.Add(new Label { Tag = "_save_changes", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            AddButton("cancel", "_cancel", (s, e) => Close());
            AddButton("no", "_no", (s, e) => { Ret = "no"; Close(); });
            AddButton("yes", "_yes", (s, e) => { Ret = "yes"; Close(); });
            Controls.Add(buttons);
        }
    }
}
