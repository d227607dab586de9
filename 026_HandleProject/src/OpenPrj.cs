using System;
using System.IO;
using System.Windows.Forms;

namespace HandleProject
{
    /// <summary>
    /// Lists the projects to open: the existing folders of the recent list, the folders of
    /// ProjectPath and those of CustomFolder (under the caption CustomText). OK or a double click
    /// returns the chosen folder as SelectedPath and its name as Project.
    /// </summary>
    public class OpenPrj : PrjDialog
    {
        protected ListView list = new ListView { Name = "list", Dock = DockStyle.Fill, View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public OpenPrj()
        {
            Tag = "_open_project";
            list.Columns.Add("", 370);
            list.DoubleClick += (s, e) => ok.PerformClick();
            Controls.Add(list);
            AddOkCancel("_open");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AddProjects(new DialogWrapper().GetRecentList(Recent).ToArray(), lng.GetMessages("_recent"));
            if (Directory.Exists(ProjectPath))
                AddProjects(Folders(ProjectPath), lng.GetMessages("_projects"));
            if (CustomFolder != "" && Directory.Exists(CustomFolder))
                AddProjects(Folders(CustomFolder), CustomText);
        }

        static string[] Folders(string path)
        {
            string[] folders = Directory.GetDirectories(path);
            Array.Sort(folders, StringComparer.CurrentCultureIgnoreCase);
            return folders;
        }

        void AddProjects(string[] folders, string caption)
        {
            ListViewGroup group = new ListViewGroup(caption);
            list.Groups.Add(group);
            foreach (string folder in folders)
                if (Directory.Exists(folder))
                    list.Items.Add(new ListViewItem(Path.GetFileName(folder), group) { Tag = folder, ToolTipText = folder });
        }

        protected override bool Accept()
        {
            if (list.SelectedItems.Count == 0)
                return false;
            SelectedPath = (string)list.SelectedItems[0].Tag;
            Project = list.SelectedItems[0].Text;
            return true;
        }
    }
}
