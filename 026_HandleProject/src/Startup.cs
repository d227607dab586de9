namespace HandleProject
{
    /// <summary>
    /// The start dialog: OpenPrj's list (IsNewProject false) and a button that creates a new
    /// project through NewPrj (IsNewProject true).
    /// </summary>
    public class Startup : OpenPrj
    {
        public bool IsNewProject { get; set; }

        public Startup()
        {
            Tag = "_startup";
            AddButton("new", "_new_project", (s, e) => NewProject());
        }

        void NewProject()
        {
            NewPrj np = new NewPrj();
            np.ProjectPath = ProjectPath;
            np.LanguageFile = LanguageFile;
            np.ShowDialog(this);
            if (np.Ret == "ok")
            {
                SelectedPath = np.SelectedPath;
                Project = np.Project;
                IsNewProject = true;
                Ret = "ok";
                Close();
            }
            np.Dispose();
        }
    }
}
