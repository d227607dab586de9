using System;
using Seldaria.Backup;

namespace Seldaria
{
    /// <summary>The backup menu's recovery of the open project from its web server.</summary>
    public partial class Sentra
    {
        /// <summary>Replaces the open project (Settings.CurrentProjectWorkRoot) with the copy on its server and shows it.</summary>
        private void recoverFromServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProjectOpen) return;
            using (RecoverFromServer recover = new RecoverFromServer())
            {
                recover.ShowDialog(this);
                if (recover.Ret == "ok")
                {
                    ReadProject();
                    ShowPages("n0");
                }
            }
        }
    }
}
