/*
 * Exercises the project, page, paragraph, sitemap and design menus of the main form. xUnit runs
 * the constructor before each test and Dispose after it: the constructor compiles a plug-in into
 * plugins/advanced and Dispose deletes that folder. WithForm shows the form with App as the
 * current directory, and a 100 ms timer hands each newly visible dialog to the action registered
 * in Answers under its type name, or under its Name for a plain Form. Helpers must register their
 * answers before they click, because the dialogs open within PerformClick. The tests then check
 * the paragraph files, the project work root and the static Settings and ProjectProps.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Seldaria;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Behind the licence check: the main form's project, page, paragraph and sitemap menus on a
    /// project made in the temporary home folder, with a plug-in built into plugins/advanced.
    /// </summary>
    public class MainProjectTests : IDisposable
    {
        static readonly string App = Path.GetDirectoryName(typeof(Sentra).Assembly.Location);
        static readonly string PluginDir = Path.Combine(App, "plugins", "advanced", "ZzProjectPlugin");
        /// <summary>
        /// "p999" followed by the "4712" from GetID; the tests look up the plug-in under this key,
        /// for example through the PluginSelect item tags.
        /// </summary>
        const string Key = "p9994712";
        /// <summary>How the next dialog of a type (a plain Form: of a name) is answered.</summary>
        static readonly Dictionary<string, Action<Form>> Answers = new Dictionary<string, Action<Form>>();

        /// <summary>
        /// The plug-in: its editor shows a text box; OK writes the text, the CSV file's path, the
        /// current directory, PlugLang and MyID into DataFile; GetUsedImages names the text.
        /// </summary>
        public MainProjectTests()
        {
            Directory.CreateDirectory(Path.Combine(PluginDir, "languages"));
            // Maps _project_plugin to Projektmodul, the caption a new paragraph of this plug-in is
            // expected to take.
            File.WriteAllText(Path.Combine(PluginDir, "languages", "de.ini"), "_project_plugin=Projektmodul\n");
            // System.Windows.Forms.dll is referenced because the plug-in's editor builds and shows
            // a Form.
            CompilerParameters cp = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", Path.Combine(App, "PluginIF.dll"), Path.Combine(App, "Pages.dll") },
                Path.Combine(PluginDir, "ProjectPlugin.dll"));
            CompilerResults res = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(cp, @"
using System.IO; using System.Windows.Forms; using System.Collections.Generic; using PluginIF;
public class ProjectPlugin : SentraPlugin {
    public bool Init() { return true; }
    public string GetID() { return ""4712""; }
    public PluginData GetAllInfos() { return new PluginData { Name = ""_project_plugin"", RVersion = ""0001"", UpdateAttr = ""csv"", Editable = true }; }
    public PluginData PlugEditor(PluginData d) {
        Form f = new Form { Name = ""ProjectEditor"" };
        TextBox t = new TextBox { Name = ""text"" };
        f.Controls.Add(t);
        if (f.ShowDialog() == DialogResult.OK)
            File.WriteAllLines(d.DataFile, new[] { t.Text, ""csv="" + d.CsvFile, Directory.GetCurrentDirectory(), d.PlugLang, d.MyID });
        return d;
    }
    public List<string> GetUsedImages(PluginData d) { return new List<string> { File.ReadAllLines(d.DataFile)[0] }; }
    public List<string> GetUsedDownloads(PluginData d) { return null; }
}");
            Assert.False(res.Errors.HasErrors);
        }

        public void Dispose()
        {
            // Deletes the compiled plug-in after each test; the constructor builds it again for
            // the next one.
            Directory.Delete(PluginDir, true);
        }

        /// <summary>Shows a new main form in the runnable folder, answers its dialogs while the test runs, closes it.</summary>
        static void WithForm(Action<Sentra> test)
        {
            // Ensures each dialog instance is answered only once, although the timer keeps ticking
            // while it is open; Add returns false for a form already seen.
            HashSet<Form> answered = new HashSet<Form>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Visible).ToArray())
                {
                    // The plug-in's editor is a plain Form, so it is found by Name; every other
                    // dialog is found by its type name.
                    string name = d.GetType() == typeof(Form) ? d.Name : d.GetType().Name;
                    if (name == "MessageBoxForm") d.Close();
                    else if (Answers.ContainsKey(name) && answered.Add(d)) Answers[name](d);
                }
            };
            string cwd = Directory.GetCurrentDirectory();
            Sentra f = null;
            try
            {
                Directory.SetCurrentDirectory(App);
                // The timer starts before the form is created, so dialogs shown during Load are
                // also handled.
                t.Start();
                f = new Sentra(false);
                f.Show();
                // No design passes the signature check: ProjectWrite needs the project's design.
                Settings.Designs[ProjectProps.Design] = new Pages.Designs();
                test(f);
            }
            finally
            {
                t.Dispose();
                f?.Close();
                // The answers are cleared so that a registration from one test cannot answer a
                // dialog in the next.
                Answers.Clear();
                Directory.SetCurrentDirectory(cwd);
            }
        }

        /// <summary>
        /// Yields every descendant control depth-first, each parent before its children, so
        /// controls nested inside panels can be found.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>
        /// Searches all child controls by name; indexing [0] throws if no such button exists.
        /// </summary>
        static void Click(Form f, string button) => ((Button)f.Controls.Find(button, true)[0]).PerformClick();

        /// <summary>A new project of the name, with a sub page of the root page selected.</summary>
        static void NewProject(Sentra f, string name)
        {
            Answers["NewPrj"] = d => { d.Controls.Find("name", true)[0].Text = name; Click(d, "ok"); };
            f.neuesProjektToolStripMenuItem.PerformClick();
            // The new sub page becomes the selected node, "n1" in the test below.
            f.newUnterseiteToolStripMenuItem.PerformClick();
        }

        /// <summary>A new paragraph of the test plug-in; its editor gets text, or is cancelled for null.</summary>
        static void NewParagraph(Sentra f, string text)
        {
            // Single throws unless exactly one list item carries Key as its tag.
            Answers["PluginSelect"] = d => { ((PluginSelect)d).list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == Key).Selected = true; ((PluginSelect)d).ok.PerformClick(); };
            // Setting DialogResult closes the modal editor; a null text cancels it, so the plug-in
            // writes no data file.
            Answers["ProjectEditor"] = d => { d.Controls["text"].Text = text; d.DialogResult = text == null ? DialogResult.Cancel : DialogResult.OK; };
            f.neuerAbsatzToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// The data file is the paragraph's ID plus ".dat" in the paragraph folder; backslashes in
        /// that path are turned into slashes before reading.
        /// </summary>
        static string[] DataFile(Paragraph.Paragraph p) => File.ReadAllLines(Path.Combine(Settings.ParagraphFolder, p.ID + ".dat").Replace('\\', '/'));

        [Fact]
        public void AProjectWithAPluginParagraphIsSavedAndReopened()
        {
            string work = null;
            WithForm(f =>
            {
                NewProject(f, "Club");
                work = Settings.CurrentProjectWorkRoot.Replace('\\', '/');
                Assert.Equal(Path.Combine(Settings.MySyncPath.Replace('\\', '/'), "Club"), work);
                Assert.Equal("n1", f.pageTree.SelectedNode.Name);

                NewParagraph(f, "logo.png");
                Paragraph.Paragraph p = f.ProjectParagraphs.Single();
                // The parent is the selected sub page, and the caption is the plug-in's translated
                // name.
                Assert.Equal(new[] { "n1", Key, "Projektmodul" }, new[] { p.Parent, p.PlugId, p.Caption });
                string[] data = DataFile(p);
                Assert.Equal("logo.png", data[0]);
                Assert.Equal(PluginDir, data[2]);
                Assert.Equal(Path.Combine(PluginDir, "languages", "de.ini"), data[3].Replace('\\', '/'));
                Assert.Equal(Key, data[4]);

                f.copyitemToolStripMenuItem.PerformClick();
                Paragraph.Paragraph copy = f.ProjectParagraphs[1];
                Assert.NotEqual(p.ID, copy.ID);
                Assert.Equal("csv=" + Settings.ParagraphFolder + "\\" + copy.ID, DataFile(copy)[1]);
                Assert.Equal("logo.png", DataFile(copy)[0]);

                // Project settings that the save writes and the open reads back.
                ProjectProps.Css1File = true;
                ProjectProps.Canonical = "http://club.example/?a=1&b=2";
                f.speichernToolStripMenuItem.PerformClick();
                Assert.Equal(new[] { "logo.png", "logo.png" }, f.UsedImages);
            });
            // Reopened from its storage folder alone.
            Directory.Delete(work, true);
            // Resetting this static value makes the later True assertion show that the open read
            // it back.
            ProjectProps.Css1File = false;
            WithForm(g =>
            {
                Answers["OpenPrj"] = d => { ((ListView)d.Controls.Find("list", true)[0]).Items.Cast<ListViewItem>().First(i => i.Text == "Club").Selected = true; Click(d, "ok"); };
                g.openToolStripMenuItem.PerformClick();
                Assert.Equal("Club", ProjectProps.ProjectName);
                Assert.Equal("Club", g.pageTree.Nodes[0].Text);
                Assert.Equal(Settings.MsgNewPage, g.pageTree.Nodes[0].Nodes[0].Text);
                // Selecting the sub page lists its two paragraphs, the original and the copy.
                g.pageTree.SelectedNode = g.pageTree.Nodes[0].Nodes[0];
                Assert.Equal(2, g.paragraphList.Items.Count);
                Assert.Equal("logo.png", DataFile(g.ProjectParagraphs[1])[0]);
                Assert.True(ProjectProps.Css1File);
                Assert.Equal("http://club.example/?a=1&b=2", ProjectProps.Canonical);
            });
        }

        [Fact]
        public void TheSitemapIsKeptOnOkAndCancelledDialogsLeaveTheProject()
        {
            WithForm(f =>
            {
                NewProject(f, "Map");
                Answers["XmlSitemap"] = d =>
                {
                    All(d).OfType<CheckBox>().Single(c => c.Name == "n1").Checked = false;
                    // The project's change frequency, as a user picks it.
                    ComboBox freq = All(d).OfType<ComboBox>().Single(c => c.Items.Count == 7);
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
                    // WinForms raises only for user changes, so the protected
                    // OnSelectionChangeCommitted is invoked by reflection.
                    freq.SelectedIndex = 0;
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(freq, new object[] { EventArgs.Empty });
                    ((Button)d.AcceptButton).PerformClick();
                };
                f.xmlsitemapToolStripMenuItem.PerformClick();
                // The GoogleMap values are compared as whole strings: n1 was unchecked, n0 kept
                // its default and the project took the chosen frequency.
                Assert.Equal("0|0|0|0|0|", f.ProjectPages["n1"].GoogleMap);
                Assert.Equal("1|0|0|0|0|", f.ProjectPages["n0"].GoogleMap);
                Assert.Equal("0|5|1|0|0|", ProjectProps.GoogleMap);

                // Cancelling with n0 unchecked must leave n0's value unchanged.
                Answers["XmlSitemap"] = d => { All(d).OfType<CheckBox>().Single(c => c.Name == "n0").Checked = false; ((Button)d.CancelButton).PerformClick(); };
                f.xmlsitemapToolStripMenuItem.PerformClick();
                Assert.Equal("1|0|0|0|0|", f.ProjectPages["n0"].GoogleMap);

                NewParagraph(f, null);
                Assert.Empty(f.ProjectParagraphs);
                // A cancelled editor leaves neither a paragraph nor a file in the paragraph
                // folder.
                Assert.Empty(Directory.GetFiles(Settings.ParagraphFolder.Replace('\\', '/')));
            });
        }

        [Fact]
        public void TheDesignMenuEditsTheOptionsOfTheProjectsDesign()
        {
            WithForm(f =>
            {
                NewProject(f, "Look");
                // Points the project's design at the bundled Basic with version "1.0"; the saved
                // options file is named from Design, SubDesign and "1.0.ini" under template_save.
                Settings.Designs[ProjectProps.Design] = new Pages.Designs { Path2Template = Path.Combine(App, "designs", "Basic"), Version = "1.0" };
                // Ticks the option control named _control_Item.Page.1 and clicks ok, so the saved
                // ini must contain Item.Page.1.Value=True.
                Answers["PluginEditor"] = d => { ((CheckBox)d.Controls.Find("_control_Item.Page.1", true)[0]).Checked = true; Click(d, "ok"); };
                f.designBearbeitenToolStripMenuItem.PerformClick();
                string saved = Path.Combine(Settings.CurrentProjectWorkRoot, "template_save", ProjectProps.Design + ProjectProps.SubDesign + "1.0.ini").Replace('\\', '/');
                Assert.Contains("Item.Page.1.Value=True", File.ReadAllLines(saved));
            });
        }
    }
}
