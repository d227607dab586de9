using System.IO;

namespace HandleProject
{
    /// <summary>
    /// NewPrj that proposes a free name after the open project and fills the new folder with a
    /// copy of the open project's working copy WorkPath\CurrProject.
    /// </summary>
    public class SaveAsPrj : NewPrj
    {
        /// <summary>
        /// The open project (its name or folder); the proposed name is taken from it, else from
        /// CurrProject.
        /// </summary>
        public string CurrOpenProject { get; set; } = "";

        public SaveAsPrj()
        {
            Tag = "_save_as";
        }

        protected override string BaseName()
        {
            return Path.GetFileName(CurrOpenProject != "" ? CurrOpenProject : CurrProject);
        }

        protected override void Create(string path)
        {
            LoadSave.Form1 ls = new LoadSave.Form1();
            ls.label1.Text = lng.GetMessages("_saving") + " " + Path.GetFileName(path);
            ls.Source = Path.Combine(WorkPath, CurrProject);
            ls.Destination = path;
            ls.ShowDialog(this);
            ls.Dispose();
        }
    }
}
