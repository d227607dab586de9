using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HandleProject
{
    /// <summary>
    /// Asks for the name of a new project, proposing the first free one in ProjectPath, and on OK
    /// creates the folder ProjectPath\name (SelectedPath; Project is the name). A taken or
    /// invalid name keeps the dialog open with a message.
    /// </summary>
    public class NewPrj : PrjDialog
    {
        protected TextBox name = new TextBox { Name = "name", Dock = DockStyle.Top };
        Label message = new Label { Dock = DockStyle.Fill, ForeColor = Color.DarkRed };

        public NewPrj()
        {
            Tag = "_new_project";
            ClientSize = new Size(380, 120);
            Controls.Add(message);
            AddOkCancel("_ok");
            Controls.Add(name);
            Controls.Add(new Label { Tag = "_project_name", Dock = DockStyle.Top, Height = 20 });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string first = BaseName(), free = first;
            for (int n = 2; Directory.Exists(Path.Combine(ProjectPath, free)); n++)
                free = first + " " + n;
            name.Text = free;
        }

        protected virtual string BaseName()
        {
            return lng.GetMessages("_new_project");
        }

        protected override bool Accept()
        {
            string project = name.Text.Trim();
            string path = Path.Combine(ProjectPath, project);
            if (project == "" || project.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                message.Text = lng.GetMessages("_invalid_name");
            else if (Directory.Exists(path))
                message.Text = lng.GetMessages("_project_exists");
            else
            {
                Create(path);
                SelectedPath = path;
                Project = project;
                return true;
            }
            return false;
        }

        protected virtual void Create(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
