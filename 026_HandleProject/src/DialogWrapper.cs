/*
 * Holds the state shared by a set of project dialogs and runs those dialogs. That state is the
 * language file, work folder, current project and its saved folder, recent-list file and flag
 * path. Each dialog method copies this state into a dialog, shows it modally, and on "ok" reads
 * the chosen path and project name back into SelectedPath and Project. OpenFromFile can first copy
 * the current working copy back to its saved folder. It then moves the lock file to the chosen
 * folder and copies that folder into the work folder, unless matching .startup markers show the
 * working copy is already current. Callers set WorkPath, CurrProject and CurrProjectPath before
 * opening, and paths are joined with backslashes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace HandleProject
{
    public class DialogWrapper
    {
        private bool _saverequired = false;
        private bool _isnewproject = false;
        /// <summary>
        /// Only the dialog methods change this, setting it to "ok" on success; nothing here sets it
        /// back to "cancel".
        /// </summary>
        private string _ret = "cancel";
        private string _projectpath = "cancel";
        private string _workpath = "";
        private string _project = string.Empty;
        private string _customfolder = string.Empty;
        private string _curropenproject = string.Empty;
        private string _customtext = string.Empty;
        private string _currproject = string.Empty;
        private string _currprojectpath = string.Empty;
        private string _languagefile = @".\lang\genctrl\en.ini";
        private string _selectedpath = string.Empty;
        /// <summary>
        /// File name handed to every dialog and to Lib.RecentUpdate; GetRecentList reads a file
        /// path given by its caller instead.
        /// </summary>
        private string _recent = "_x.txt";
        /// <summary>
        /// Built once per instance from the user's Personal (Documents) folder plus two fixed
        /// subfolders.
        /// </summary>
        private string _flagpath = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Sentra.Data" + "\\settings";

        public DialogWrapper()
        {
            
        }

        public bool SaveRequired
        {
            get { return _saverequired; }
            set { _saverequired = value; }
        }

        public bool IsNewProject
        {
            get { return _isnewproject; }
            set { _isnewproject = value; }
        }

        public string Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        public string ProjectPath
        {
            get { return _projectpath; }
            set { _projectpath = value; }
        }

        public string WorkPath
        {
            get { return _workpath; }
            set { _workpath = value; }
        }

        public string Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public string CustomFolder
        {
            get { return _customfolder; }
            set { _customfolder = value; }
        }

        public string CurrOpenProject
        {
            get { return _curropenproject; }
            set { _curropenproject = value; }
        }

        public string CustomText
        {
            get { return _customtext; }
            set { _customtext = value; }
        }

        public string CurrProject
        {
            get { return _currproject; }
            set { _currproject = value; }
        }

        public string CurrProjectPath
        {
            get { return _currprojectpath; }
            set { _currprojectpath = value; }
        }

        public string LanguageFile
        {
            get { return _languagefile; }
            set { _languagefile = value; }
        }

        public string SelectedPath
        {
            get { return _selectedpath; }
            set { _selectedpath = value; }
        }

        public string Recent
        {
            get { return _recent; }
            set { _recent = value; }
        }

        public string FlagPath
        {
            get { return _flagpath; }
            set { _flagpath = value; }
        }

        /// <summary>
        /// Whole seconds from 1970-01-01 to the local clock's now, as a decimal string;
        /// Convert.ToInt32 rounds TotalSeconds to the nearest second, so 1700000000.6 gives
        /// "1700000001".
        /// </summary>
        private static string Date2Timestamp()
        {
            DateTime thestart = new DateTime(1970, 1, 1);
            DateTime now = DateTime.Now;
            TimeSpan difference = new TimeSpan(now.Ticks - thestart.Ticks);
            return Convert.ToInt32(difference.TotalSeconds).ToString();
        }

        /// <summary>
        /// The argument is a project folder path. Returns false only when the user cancels the save
        /// prompt, and true after the project has been loaded.
        /// </summary>
        public bool OpenFromFile(string file)
        {
            // The localized "_saving" and "_loading" texts are read up front so the language
            // control can be disposed before any window opens.
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl();
            lc.LangFile = _languagefile;
            lc.Init();
            string _saving = lc.GetMessages("_saving");
            string _loading = lc.GetMessages("_loading");
            lc.Dispose();
            // The prompt appears only with unsaved changes. "cancel" returns before any lock or
            // copy step, and an answer other than "yes" skips the save but still opens the new
            // project.
            if (_saverequired)
            {
                ConfirmSave cs = new ConfirmSave();
                cs.LanguageFile = _languagefile;
                cs.ShowDialog();
                if (cs.Ret == "cancel")
                    return false;
                else if (cs.Ret == "yes")
                {
                    // di is the working copy under WorkPath\CurrProject and dd is that project's
                    // saved folder; the LoadSave window gets di as Source and dd as Destination.
                    DirectoryInfo di = new DirectoryInfo(_workpath + "\\" + _currproject);
                    LoadSave.Form1 ls = new LoadSave.Form1();
                    DirectoryInfo dd = new DirectoryInfo(_currprojectpath);
                    ls.label1.Text = _saving + " " + dd.Name;
                    ls.Source = di.FullName;
                    ls.Destination = dd.FullName;
                    ls.ShowDialog();
                    // Old markers in both folders are deleted first, so each ends up holding only
                    // the marker written below.
                    String[] files = Directory.GetFiles(di.FullName, "*.startup");
                    for (int f = 0; f < files.Length; f++)
                    {
                        File.Delete(files[f]);
                    }
                    files = Directory.GetFiles(dd.FullName, "*.startup");
                    for (int f = 0; f < files.Length; f++)
                    {
                        File.Delete(files[f]);
                    }
                    // The same timestamped name, e.g. "1700000000.startup", is written in the
                    // working copy and copied to the saved folder; a later open compares these
                    // names to decide whether the copy can be skipped.
                    String fname = Date2Timestamp() + ".startup";
                    TextWriter tw = new StreamWriter(di.FullName + "\\" + fname);
                    tw.Write("saved");
                    tw.Close();
                    tw.Dispose();
                    File.Copy(di.FullName+"\\"+fname, dd.FullName + "\\" + fname, true);
                }
                cs.Dispose();
            }
            // The lock file moves from the previously current project folder to the newly opened
            // one; an existing lock in the new folder is kept as is.
            if (File.Exists(_currprojectpath + "\\lock"))
            {
                File.Delete(_currprojectpath + "\\lock");
            }
            if (!File.Exists(file + "\\lock"))
            {
                StreamWriter lf = new StreamWriter(file + "\\lock");
                lf.WriteLine("lock");
                lf.Close();
            }
            // The project name is the folder's last segment, so "D:\Projects\Alpha" gives "Alpha"
            // and a working copy at WorkPath\Alpha. A path ending in a separator would give an
            // empty name.
            _selectedpath = file;
            _project = Path.GetFileName(file);
            DirectoryInfo d = new DirectoryInfo(_selectedpath);
            DirectoryInfo e = new DirectoryInfo(_workpath + "\\" + _project);
            bool canCache = false;
            // The copy is skipped only when the working copy holds exactly one marker and the
            // project folder holds a marker with the same name. The working copy's marker is
            // deleted either way, while the folder's marker is deleted only on a match.
            if (Directory.Exists(e.FullName))
            {
                String[] files = Directory.GetFiles(e.FullName, "*.startup");
                if (files.Length == 1)
                {
                    File.Delete(files[0]);
                    // FileInfo is built after the delete, but only its Name is read, so the
                    // missing file does not matter.
                    FileInfo fi = new FileInfo(files[0]);
                    if (File.Exists(d.FullName+"\\"+fi.Name))
                    {
                        File.Delete(d.FullName + "\\" + fi.Name);
                        canCache = true;
                    }
                }
            }
            if (!canCache)
            {
                // The full load runs the LoadSave window in the reverse direction: the project
                // folder is the Source and the working copy is the Destination.
                LoadSave.Form1 ls = new LoadSave.Form1();
                ls.label1.Text = _loading + " " + _project;
                ls.Source = d.FullName;
                ls.Destination = e.FullName;
                ls.ShowDialog();
            }
            // The opened folder is recorded in the recent list on every successful open, cached or
            // not.
            Lib lib = new Lib();
            lib.RecentUpdate(_recent, file);
            return true;
        }
        
        /// <summary>
        /// The dialog's ProjectPath always points at a fixed folder under Documents, not at this
        /// class's ProjectPath. On "ok" the chosen path and name are taken and IsNewProject is set;
        /// on cancel nothing here changes.
        /// </summary>
        public bool NewProject()
        {
            NewPrj np = new NewPrj();
            np.ProjectPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Sentra.Projects";
            np.CustomFolder = _customfolder;
            np.CustomText = _customtext;
            np.SaveRequired = _saverequired;
            np.LanguageFile = _languagefile;
            np.Recent = _recent;
            np.WorkPath = _workpath;
            np.CurrProject = _currproject;
            np.FlagPath = _flagpath;
            np.CurrProjectPath = _currprojectpath;
            np.ShowDialog();
            if (np.Ret == "ok")
            {
                _selectedpath = np.SelectedPath;
                _project = np.Project;
                this.Ret = "ok";
                this._isnewproject = true;
                np.Dispose();
                return true;
            }
            else
            {
                np.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Works like NewProject but also passes CurrOpenProject. A successful save-as likewise
        /// marks the result as a new project.
        /// </summary>
        public bool SaveAsProject()
        {
            SaveAsPrj np = new SaveAsPrj();
            np.ProjectPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Sentra.Projects";
            np.CustomFolder = _customfolder;
            np.CustomText = _customtext;
            np.SaveRequired = _saverequired;
            np.LanguageFile = _languagefile;
            np.Recent = _recent;
            np.WorkPath = _workpath;
            np.CurrOpenProject = _curropenproject;
            np.CurrProject = _currproject;
            np.FlagPath = _flagpath;
            np.CurrProjectPath = _currprojectpath;
            np.ShowDialog();
            if (np.Ret == "ok")
            {
                _selectedpath = np.SelectedPath;
                _project = np.Project;
                this.Ret = "ok";
                this._isnewproject = true;
                np.Dispose();
                return true;
            }
            else
            {
                np.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Unlike NewProject, success leaves IsNewProject untouched, so a true value from an
        /// earlier call persists.
        /// </summary>
        public bool OpenProject()
        {
            OpenPrj op = new OpenPrj();
            op.ProjectPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Sentra.Projects";
            op.CustomFolder = _customfolder;
            op.CustomText = _customtext;
            op.SaveRequired = _saverequired;
            op.LanguageFile = _languagefile;
            op.Recent = _recent;
            op.WorkPath = _workpath;
            op.FlagPath = _flagpath;
            op.CurrProject = _currproject;
            op.CurrProjectPath = _currprojectpath;
            op.ShowDialog();
            if (op.Ret == "ok")
            {
                _selectedpath = op.SelectedPath;
                _project = op.Project;
                this.Ret = "ok";
                op.Dispose();
                return true;
            }
            else
            {
                op.Dispose();
                return false;
            }
        }

        /// <summary>
        /// SaveRequired is passed as false whatever the field holds, and CurrProject and
        /// CurrProjectPath are not passed. IsNewProject is copied from the dialog, so it can come
        /// back true or false.
        /// </summary>
        public bool Startup()
        {
            Startup sp = new Startup();
            sp.LanguageFile = _languagefile;
            sp.CustomFolder = _customfolder;
            sp.CustomText = _customtext;
            sp.SaveRequired = false;
            sp.WorkPath = _workpath;
            sp.FlagPath = _flagpath;
            sp.Recent = _recent;
            sp.ShowDialog();
            if (sp.Ret == "ok")
            {
                _selectedpath = sp.SelectedPath;
                _project = sp.Project;
                _isnewproject = sp.IsNewProject;
                this.Ret = "ok";
                sp.Dispose();
                return true;
            }
            else
            {
                sp.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Copies the working copy of the project at SelectedPath back to SelectedPath, in the
        /// Loading window headed with the current project's name.
        /// </summary>
        public void Save()
        {
            // SaveMode tells the Loading window to save rather than load; WorkPath and
            // SelectedPath are its inputs and FlagPath is passed along.
            Loading ld = new Loading();
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl();
            ld.FlagPath = _flagpath;
            ld.SaveMode = true;
            lc.LangFile = _languagefile;
            lc.Init();
            // The header names CurrProject, while the folder passed for saving is SelectedPath, so
            // both must refer to the same project.
            ld.Header = lc.GetMessages("_saving") + " " + _currproject;
            ld.WorkPath = _workpath;
            ld.SelectedPath = _selectedpath;
            ld.ShowDialog();
            ld.Dispose();
            lc.Dispose();
        }

        /// <summary>
        /// Returns one entry per line in file order, blank lines included. A missing file yields an
        /// empty list, never null.
        /// </summary>
        public List<string> GetRecentList(string file)
        {
            List<string> reclist = new List<string>();
            if (File.Exists(file))
            {
                StreamReader recfile = new StreamReader(file);
                string readline = recfile.ReadLine();
                while (readline != null)
                {
                    reclist.Add(readline);
                    readline = recfile.ReadLine();
                }
                recfile.Close();
            }
            return reclist;
        }
    }
}
