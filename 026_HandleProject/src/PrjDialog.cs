using System.Windows.Forms;

namespace HandleProject
{
    /// <summary>
    /// The members DialogWrapper sets on NewPrj, SaveAsPrj, OpenPrj and Startup and reads back,
    /// and their OK/Cancel buttons. OK calls Accept; when it returns true (it has set
    /// SelectedPath and Project) the dialog closes with Ret "ok".
    /// </summary>
    public class PrjDialog : LangDialog
    {
        /// <summary>
        /// The folder the projects are listed in and created in: Personal\Sentra.Projects unless
        /// the caller sets it.
        /// </summary>
        public string ProjectPath { get; set; } = new Lib().ProjectPath;
        /// <summary>
        /// A second projects folder, listed under the caption CustomText.
        /// </summary>
        public string CustomFolder { get; set; } = "";
        public string CustomText { get; set; } = "";
        public bool SaveRequired { get; set; }
        /// <summary>
        /// The recent list file (one project folder a line, Lib.RecentUpdate).
        /// </summary>
        public string Recent { get; set; } = "";
        public string WorkPath { get; set; } = "";
        public string CurrProject { get; set; } = "";
        public string FlagPath { get; set; } = "";
        public string CurrProjectPath { get; set; } = "";
        public string SelectedPath { get; set; } = "";
        public string Project { get; set; } = "";

        protected Button ok;

        protected void AddOkCancel(string okKey)
        {
            ok = AddButton("ok", okKey, (s, e) => { if (Accept()) { Ret = "ok"; Close(); } });
            AddButton("cancel", "_cancel", (s, e) => Close());
            Controls.Add(buttons);
        }

        protected virtual bool Accept()
        {
            return false;
        }
    }
}
