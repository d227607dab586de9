using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using HandleProject;
using PluginIF;

namespace Seldaria
{
    /// <summary>
    /// The open project: its folders through 026 DialogWrapper (storage in Settings.ProjectRoot, the
    /// working copy in Settings.MySyncPath), its settings (ProjectProps, project.xml), its page tree
    /// (pages.xml) and its plug-in paragraphs (paragraphs.xml; each one's data files in the
    /// paragraph folder), the XML sitemap and the image browser.
    /// </summary>
    public partial class Sentra
    {
        /// <summary>The open project's pages, keyed by page ID; the root page is "n0".</summary>
        public Dictionary<string, Pages.Page> ProjectPages = new Dictionary<string, Pages.Page>();
        /// <summary>The open project's paragraphs; Parent is the page key, PlugId the plug-in's key.</summary>
        public List<Paragraph.Paragraph> ProjectParagraphs = new List<Paragraph.Paragraph>();
        /// <summary>What the paragraphs' plug-ins named at the last save.</summary>
        public List<string> UsedImages = new List<string>(), UsedDownloads = new List<string>();

        readonly DialogWrapper projects = new DialogWrapper();

        const string ProjectFile = "project.xml", PagesFile = "pages.xml", ParagraphsFile = "paragraphs.xml";

        void WireProject()
        {
            Load += delegate { ShowRecent(); };
            neuesProjektToolStripMenuItem.Click += delegate { if (Projects().NewProject()) OpenProject(projects.SelectedPath, true); };
            openToolStripMenuItem.Click += delegate { if (Projects().OpenProject()) OpenProject(projects.SelectedPath, false); };
            speichernToolStripMenuItem.Click += delegate { SaveProject(); };
            saveasToolStripMenuItem.Click += saveasToolStripMenuItem_Click;
            neueSeiteToolStripMenuItem.Click += neueSeiteToolStripMenuItem_Click;
            newToolStripButton.Click += neueSeiteToolStripMenuItem_Click;
            newUnterseiteToolStripMenuItem.Click += newUnterseiteToolStripMenuItem_Click;
            toolStripButton23.Click += newUnterseiteToolStripMenuItem_Click;
            pageTree.AfterSelect += delegate { ShowParagraphs(null); };
            neuerAbsatzToolStripMenuItem.Click += neuerAbsatzToolStripMenuItem_Click;
            toolStripButton58.Click += neuerAbsatzToolStripMenuItem_Click;
            neuToolStripMenuItem.Click += neuerAbsatzToolStripMenuItem_Click;
            editToolStripMenuItem.Click += editToolStripMenuItem_Click;
            toolStripButton29.Click += editToolStripMenuItem_Click;
            paragraphList.DoubleClick += editToolStripMenuItem_Click;
            copyitemToolStripMenuItem.Click += copyitemToolStripMenuItem_Click;
            toolStripButton73.Click += copyitemToolStripMenuItem_Click;
            xmlsitemapToolStripMenuItem.Click += xmlsitemapToolStripMenuItem_Click;
            grafikBrowserToolStripMenuItem.Click += grafikBrowserToolStripMenuItem_Click;
            designBearbeitenToolStripMenuItem.Click += designBearbeitenToolStripMenuItem_Click;
            recoverFromServerToolStripMenuItem.Click += recoverFromServerToolStripMenuItem_Click;
        }

        /// <summary>The wrapper with the folders and the language the program uses now.</summary>
        DialogWrapper Projects()
        {
            projects.LanguageFile = Settings.GenLang;
            projects.WorkPath = Settings.MySyncPath;
            projects.FlagPath = Settings.MyFlagPath;
            projects.Recent = Settings.MyFlagPath + "\\recent.txt";
            return projects;
        }

        /// <summary>True while a project is open.</summary>
        bool ProjectOpen { get { return Settings.CurrentProjectWorkRoot != ""; } }

        /// <summary>
        /// Opens the project stored at path (offering to save the open one first): its working copy
        /// becomes Settings.CurrentProjectWorkRoot. A new project gets the default settings and its
        /// root page. Returns false when the save question was cancelled.
        /// </summary>
        bool OpenProject(string path, bool isNew)
        {
            DialogWrapper dw = Projects();
            if (dw.SaveRequired)
            {
                WriteProject();
            }
            if (!dw.OpenFromFile(path))
            {
                return false;
            }
            dw.CurrProjectPath = path;
            dw.CurrProject = dw.Project;
            Settings.CurrentProjectWorkRoot = dw.WorkPath + "\\" + dw.Project;
            Settings.ParagraphFolder = Settings.CurrentProjectWorkRoot + "\\paragraphs";
            Directory.CreateDirectory(Settings.ParagraphFolder);
            Directory.CreateDirectory(Settings.CurrentProjectWorkRoot + "\\image_pool");
            string root = Settings.CurrentProjectWorkRoot + "\\";
            // A project folder that was never saved holds no settings yet: it starts as a new one.
            isNew = isNew || !File.Exists(root + ProjectFile);
            dw.SaveRequired = isNew;
            if (isNew)
            {
                // An empty settings file gives every setting its default.
                File.WriteAllText(root + ProjectFile, "<array/>");
                new ProjectProps().ReadProjectData(root + ProjectFile);
                ProjectProps.ProjectName = dw.Project;
                if (Settings.Designs.ContainsKey(Settings.DefaultDesign))
                {
                    ProjectProps.Design = Settings.DefaultDesign;
                    ProjectProps.SubDesign = Settings.DefaultSubDesign;
                }
                ProjectPages = new Dictionary<string, Pages.Page>();
                ProjectPages.Add("n0", new Pages.Page { ID = "n0", Caption = dw.Project, Sort = "0", State = "0", Mode = "0" });
                ProjectParagraphs = new List<Paragraph.Paragraph>();
            }
            else
            {
                ReadProject();
            }
            Text = "Seldaria - " + dw.Project;
            ShowRecent();
            ShowPages("n0");
            return true;
        }

        /// <summary>Reads the settings, pages and paragraphs of the working copy.</summary>
        void ReadProject()
        {
            string root = Settings.CurrentProjectWorkRoot + "\\";
            new ProjectProps().ReadProjectData(root + ProjectFile);
            ProjectPages = Read<List<Pages.Page>>(root + PagesFile).ToDictionary(p => p.ID);
            ProjectParagraphs = Read<List<Paragraph.Paragraph>>(root + ParagraphsFile);
        }

        static T Read<T>(string file)
        {
            using (StreamReader r = new StreamReader(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(r);
            }
        }

        static void Write<T>(string file, T data)
        {
            using (StreamWriter w = new StreamWriter(file))
            {
                new XmlSerializer(typeof(T)).Serialize(w, data);
            }
        }

        /// <summary>Writes the settings, pages and paragraphs into the working copy.</summary>
        void WriteProject()
        {
            string root = Settings.CurrentProjectWorkRoot + "\\";
            new ProjectProps().ProjectWrite(root + ProjectFile);
            Write(root + PagesFile, ProjectPages.Values.ToList());
            Write(root + ParagraphsFile, ProjectParagraphs);
        }

        /// <summary>
        /// Asks each paragraph's plug-in for the images and downloads it uses, writes the working
        /// copy and copies it back to the project's storage folder.
        /// </summary>
        void SaveProject()
        {
            if (!ProjectOpen) return;
            UsedImages.Clear();
            UsedDownloads.Clear();
            foreach (Paragraph.Paragraph p in ProjectParagraphs)
            {
                if (!xPlugins.ContainsKey(p.PlugId) || xPlugins[p.PlugId].Advanced != "adv") continue;
                PluginData data = ParagraphData(p);
                UsedImages.AddRange(RunPlugin(p.PlugId, sp => sp.GetUsedImages(data)) ?? new List<string>());
                UsedDownloads.AddRange(RunPlugin(p.PlugId, sp => sp.GetUsedDownloads(data)) ?? new List<string>());
            }
            WriteProject();
            DialogWrapper dw = Projects();
            dw.SelectedPath = dw.CurrProjectPath;
            dw.Save();
            dw.SaveRequired = false;
        }

        /// <summary>Copies the open project under a new name and goes on with the copy.</summary>
        private void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProjectOpen) return;
            WriteProject();
            DialogWrapper dw = Projects();
            dw.CurrOpenProject = dw.CurrProject;
            if (dw.SaveAsProject())
            {
                dw.SaveRequired = false;
                OpenProject(dw.SelectedPath, false);
            }
        }

        /// <summary>The recent projects as entries of the recent menu, before its own items.</summary>
        void ShowRecent()
        {
            foreach (ToolStripItem old in zuletztVerwendeteToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Where(i => i.Tag is string).ToArray())
            {
                zuletztVerwendeteToolStripMenuItem.DropDownItems.Remove(old);
            }
            int n = 0;
            foreach (string path in Projects().GetRecentList(projects.Recent).Where(Directory.Exists))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Path.GetFileName(path)) { Tag = path, ToolTipText = path };
                item.Click += delegate { OpenProject(path, false); };
                zuletztVerwendeteToolStripMenuItem.DropDownItems.Insert(n++, item);
            }
        }

        #region Pages
        /// <summary>Fills the page tree from the root page "n0" down and selects the page key.</summary>
        void ShowPages(string key)
        {
            pageTree.BeginUpdate();
            pageTree.Nodes.Clear();
            if (ProjectPages.ContainsKey("n0"))
            {
                pageTree.Nodes.Add(PageNode("n0"));
            }
            pageTree.ExpandAll();
            pageTree.EndUpdate();
            TreeNode[] found = pageTree.Nodes.Find(key, true);
            pageTree.SelectedNode = found.Length > 0 ? found[0] : null;
            ShowParagraphs(null);
        }

        TreeNode PageNode(string key)
        {
            TreeNode node = new TreeNode(ProjectPages[key].Caption) { Name = key };
            foreach (Pages.Page child in ProjectPages.Values.Where(p => p.Parent == key).OrderBy(p => Convert.ToInt32(p.Sort)))
            {
                node.Nodes.Add(PageNode(child.ID));
            }
            return node;
        }

        /// <summary>The key of the selected page, or the root page's.</summary>
        string SelectedPage { get { return pageTree.SelectedNode != null ? pageTree.SelectedNode.Name : "n0"; } }

        /// <summary>Adds a page named Settings.MsgNewPage as the last child of parent.</summary>
        void AddPage(string parent)
        {
            int depth = 0;
            for (string p = parent; p != "n0"; p = ProjectPages[p].Parent) depth++;
            // The page selector and the sitemap show four levels below the root page.
            if (depth >= 4)
            {
                MessageBox.Show(this, Settings.MsgMaxDepth, Settings.MsgInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int number = ProjectPages.Keys.Select(k => Convert.ToInt32(k.Substring(1))).Max() + 1;
            int sort = ProjectPages.Values.Where(p => p.Parent == parent).Select(p => Convert.ToInt32(p.Sort)).DefaultIfEmpty(0).Max() + 1;
            Pages.Page page = new Pages.Page { ID = "n" + number, Caption = Settings.MsgNewPage, Parent = parent, Sort = sort.ToString(), State = "0", Mode = "0", IsNew = true };
            ProjectPages.Add(page.ID, page);
            projects.SaveRequired = true;
            ShowPages(page.ID);
        }

        /// <summary>A new page beside the selected one (below the root page when that is selected).</summary>
        private void neueSeiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProjectOpen) AddPage(SelectedPage == "n0" ? "n0" : ProjectPages[SelectedPage].Parent);
        }

        private void newUnterseiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProjectOpen) AddPage(SelectedPage);
        }
        #endregion

        #region Paragraphs
        /// <summary>Lists the selected page's paragraphs with their plug-ins' icons and selects the ID.</summary>
        void ShowParagraphs(string id)
        {
            paragraphList.Items.Clear();
            foreach (Paragraph.Paragraph p in ProjectParagraphs.Where(p => p.Parent == SelectedPage).OrderBy(p => Convert.ToInt32(p.Sort)))
            {
                ListViewItem item = new ListViewItem(p.Caption, xPlugins.ContainsKey(p.PlugId) ? xPlugins[p.PlugId].ImgIndex : 0) { Tag = p.ID };
                paragraphList.Items.Add(item);
                // Selected only once the list holds the item: Mono's list view fails on a selected
                // item added beyond its laid-out rows.
                item.Selected = p.ID == id;
            }
        }

        Paragraph.Paragraph SelectedParagraph
        {
            get { return paragraphList.SelectedItems.Count == 0 ? null : ProjectParagraphs.Find(p => p.ID == (string)paragraphList.SelectedItems[0].Tag); }
        }

        /// <summary>The folder of an advanced plug-in.</summary>
        static string PluginFolder(Pages.Plugins plugin)
        {
            return Path.GetFullPath(Path.Combine("plugins", "advanced", plugin.Path));
        }

        /// <summary>The call parameters of the paragraph's plug-in editor (PLAN: "How a plug-in paragraph is edited").</summary>
        PluginData ParagraphData(Paragraph.Paragraph p)
        {
            Pages.Plugins plugin = xPlugins[p.PlugId];
            PluginData data = new PluginData();
            data.DataFile = Settings.ParagraphFolder + "\\" + p.ID + ".dat";
            data.CsvFile = data.DataFile + ".csv";
            data.PlugLang = PluginFolder(plugin) + "\\languages\\" + plugin.PlugLang + ".ini";
            data.EditorLang = Settings.EditorLang;
            data.ToolLang = Settings.ToolLang;
            data.PageStructure = ProjectPages;
            data.MyID = p.PlugId;
            data.Path2Images = Settings.CurrentProjectWorkRoot + "\\image_pool\\";
            return data;
        }

        /// <summary>
        /// Runs call on a new instance of the plug-in with the key, with the plug-in's folder as the
        /// current directory, which is restored afterwards.
        /// </summary>
        static T RunPlugin<T>(string key, Func<SentraPlugin, T> call)
        {
            string folder = PluginFolder(xPlugins[key]);
            Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, xPlugins[key].EditScript));
            foreach (Type type in assembly.GetTypes())
            {
                if (Array.IndexOf(type.GetInterfaces(), typeof(SentraPlugin)) < 0) continue;
                SentraPlugin plugin = (SentraPlugin)Activator.CreateInstance(type);
                if ("p999" + plugin.GetID() != key) continue;
                string cwd = Directory.GetCurrentDirectory();
                try
                {
                    Directory.SetCurrentDirectory(folder);
                    return call(plugin);
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                }
            }
            return default(T);
        }

        /// <summary>A paragraph ID that no paragraph and no file of the paragraph folder has yet.</summary>
        string NewParagraphID()
        {
            string id;
            do
            {
                id = "a" + DateTime.Now.Ticks;
            } while (ProjectParagraphs.Exists(p => p.ID == id) || Directory.GetFiles(Settings.ParagraphFolder, id + ".*").Length > 0);
            return id;
        }

        /// <summary>
        /// Lets the user choose a plug-in and runs its editor on a new data file; the paragraph is
        /// added to the selected page when the editor has written that file.
        /// </summary>
        private void neuerAbsatzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProjectOpen) return;
            string key;
            using (PluginSelect select = new PluginSelect(parapghImages))
            {
                foreach (Pages.Plugins plugin in xPlugins.Values.Where(p => p.Advanced == "adv" && !p.HideFromSelector))
                {
                    select.list.Items.Add(new ListViewItem(PluginName(plugin), plugin.ImgIndex) { Tag = plugin.ID });
                }
                select.Text = neuerAbsatzToolStripMenuItem.Text;
                if (select.ShowDialog(this) != DialogResult.OK) return;
                key = (string)select.list.SelectedItems[0].Tag;
            }
            Paragraph.Paragraph p = new Paragraph.Paragraph();
            p.ID = NewParagraphID();
            p.Caption = PluginName(xPlugins[key]);
            p.Parent = SelectedPage;
            p.Sort = (ProjectParagraphs.Where(x => x.Parent == p.Parent).Select(x => Convert.ToInt32(x.Sort)).DefaultIfEmpty(0).Max() + 1).ToString();
            p.PlugId = key;
            p.PlugPath = xPlugins[key].Path;
            p.CreationTime = p.LastUpdate = DateTime.Now.ToString("s");
            PluginData data = ParagraphData(p);
            RunPlugin(key, sp => sp.PlugEditor(data));
            // A plug-in with nothing to edit writes no data file; a cancelled editor neither.
            if (!xPlugins[key].Editable || File.Exists(data.DataFile))
            {
                ProjectParagraphs.Add(p);
                projects.SaveRequired = true;
                ShowParagraphs(p.ID);
            }
        }

        /// <summary>Runs the selected paragraph's plug-in editor again on its data file.</summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Paragraph.Paragraph p = SelectedParagraph;
            if (p == null || !xPlugins.ContainsKey(p.PlugId)) return;
            PluginData data = ParagraphData(p);
            DateTime before = File.GetLastWriteTime(data.DataFile);
            RunPlugin(p.PlugId, sp => sp.PlugEditor(data));
            if (File.GetLastWriteTime(data.DataFile) != before)
            {
                p.LastUpdate = DateTime.Now.ToString("s");
                projects.SaveRequired = true;
            }
        }

        /// <summary>
        /// Adds a copy of the selected paragraph behind the page's last one, with copies of its data
        /// files; the plug-in's UpdateAttr line of the copied data file is pointed at the new ID.
        /// </summary>
        private void copyitemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Paragraph.Paragraph p = SelectedParagraph;
            if (p == null || !xPlugins.ContainsKey(p.PlugId)) return;
            Paragraph.Paragraph copy = p.Clone();
            copy.ID = NewParagraphID();
            copy.Sort = (ProjectParagraphs.Where(x => x.Parent == p.Parent).Max(x => Convert.ToInt32(x.Sort)) + 1).ToString();
            copy.CreationTime = copy.LastUpdate = DateTime.Now.ToString("s");
            PluginData from = ParagraphData(p), to = ParagraphData(copy);
            if (File.Exists(from.DataFile)) File.Copy(from.DataFile, to.DataFile);
            if (File.Exists(from.CsvFile)) File.Copy(from.CsvFile, to.CsvFile);
            if (xPlugins[p.PlugId].UpdateAttr != "")
            {
                Dialogs.UpdateAttributes.UpdateAttr(to.DataFile, xPlugins[p.PlugId].UpdateAttr, copy.ID);
            }
            ProjectParagraphs.Add(copy);
            projects.SaveRequired = true;
            ShowParagraphs(copy.ID);
        }
        #endregion

        /// <summary>The sitemap settings of the pages and of the project; kept only on OK.</summary>
        private void xmlsitemapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProjectOpen) return;
            using (SeoTools.XmlSitemap sitemap = new SeoTools.XmlSitemap())
            {
                sitemap.PageStructure = ProjectPages;
                sitemap.ProjInfo = ProjectProps.GoogleMap;
                sitemap.LangFile = Settings.EditorLang;
                sitemap.ShowDialog(this);
                if (sitemap.Ret == "ok")
                {
                    ProjectProps.GoogleMap = sitemap.ProjInfo;
                    projects.SaveRequired = true;
                }
            }
        }

        /// <summary>The project's image pool, where own images can be imported.</summary>
        private void grafikBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ProjectOpen) return;
            using (PluginHandler.ImageBrowser browser = new PluginHandler.ImageBrowser())
            {
                browser.ImagePath = Settings.CurrentProjectWorkRoot + "\\image_pool";
                browser.Path2Images = browser.ImagePath + "\\";
                browser.LangFile = Settings.ToolLang;
                browser.ImageImportSetupFile = Settings.ImageImportSetupFile;
                browser.ImageBrowserSetupFile = Settings.ImageBrowserSetupFile;
                // Images of any size: not forced to 16x16.
                browser.HideFilter = true;
                browser.ShowDialog(this);
            }
        }
    }
}
