using System;
using System.IO;

namespace HandleProject
{
    /// <summary>
    /// The copy window headed with Header. In SaveMode it copies the working copy
    /// WorkPath\&lt;folder name of SelectedPath&gt; back to SelectedPath, otherwise SelectedPath
    /// into that working copy.
    /// </summary>
    public class Loading : LoadSave.Form1
    {
        public string FlagPath { get; set; } = "";
        public bool SaveMode { get; set; }
        public string Header { get; set; } = "";
        public string WorkPath { get; set; } = "";
        public string SelectedPath { get; set; } = "";

        protected override void OnLoad(EventArgs e)
        {
            string work = Path.Combine(WorkPath, Path.GetFileName(SelectedPath));
            label1.Text = Header;
            Source = SaveMode ? work : SelectedPath;
            Destination = SaveMode ? SelectedPath : work;
            base.OnLoad(e);
        }
    }
}
