using System;
using Seldaria.Backup;

namespace Seldaria
{
    /// <summary>The backup menu's recovery of the open project from its web server.</summary>
    public partial class Sentra
    {
        protected override void OnLoad(EventArgs e)
        {
            recoverFromServerToolStripMenuItem.Click += new EventHandler(recoverFromServerToolStripMenuItem_Click);
            base.OnLoad(e);
        }

        /// <summary>Replaces the open project (Settings.CurrentProjectWorkRoot) with the copy on its server.</summary>
        private void recoverFromServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (RecoverFromServer recover = new RecoverFromServer())
            {
                recover.ShowDialog(this);
            }
        }
    }
}
