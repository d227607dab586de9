/*
 * Drives the main form from start-up to its menus. Each test goes through WithForm, which can
 * first delete the home data and design folders, makes App the current directory, shows a new
 * Sentra form and keeps a WinForms timer from Answer running while the test body executes. The
 * timer closes message boxes and answers the design manager from the UI message loop, so it can
 * act while a click or the form's Load is still inside its own dialog. Assertions read the files
 * written under Home, the translations loaded through LangCtrl, and static state such as Settings,
 * Sentra.xPlugins and DesignManagerChecker.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Seldaria;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Behind the licence check: each test creates the main form itself and shows it, so its Load runs
    /// the start-up in the runnable folder (app/) with the temporary home folder of run.sh.
    /// </summary>
    public class MainProgramTests
    {
        /// <summary>
        /// The folder of the assembly holding Sentra; WithForm makes it the current directory
        /// before creating the form, and Text and BuildTestPlugin build their paths from it.
        /// </summary>
        static readonly string App = Path.GetDirectoryName(typeof(Sentra).Assembly.Location);
        /// <summary>
        /// The Personal folder; the tests look for the data and design folders of the start-up
        /// below it.
        /// </summary>
        static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// The Answer timer adds to this static count, which is shared by all tests, so a test that
        /// checks it must set it to 0 before the form starts.
        /// </summary>
        static int messageBoxes;

        /// <summary>
        /// Closes every message box (counting them) and answers the design manager: checks the
        /// design named `check` (if any) and clicks install.
        /// </summary>
        static Timer Answer(string check)
        {
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, for
            // example inside a modal dialog's loop. That is how it reaches dialogs opened within
            // Show or PerformClick.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // The snapshot is needed because Close inside the loop changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Message boxes are matched by type name alone and counted once for each pass
                    // in which they are still open.
                    if (f.GetType().Name == "MessageBoxForm") { messageBoxes++; f.Close(); }
                    DesignManager dm = f as DesignManager;
                    // Hidden forms and forms other than the design manager are skipped. A visible
                    // manager has button1 clicked on every tick for as long as it stays visible.
                    if (dm == null || !dm.Visible) continue;
                    // Items are matched by exact text. A null check matches no item, so install is
                    // clicked with nothing newly checked.
                    foreach (ListViewItem item in dm.listView1.Items) if (item.Text == check) item.Checked = true;
                    dm.button1.PerformClick();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Shows a new main form in the runnable folder (a fresh start has no data and no design
        /// folder yet), runs the test on it with the dialogs answered, and closes it.
        /// </summary>
        static void WithForm(bool fresh, string check, Action<Sentra> test)
        {
            // A fresh start deletes both home folders recursively, so the form's start-up sees no
            // earlier data or designs.
            if (fresh)
            {
                foreach (string d in new[] { "Sentra.Data", "Sentra.Designs" })
                    if (Directory.Exists(Path.Combine(Home, d))) Directory.Delete(Path.Combine(Home, d), true);
            }
            // The caller's directory is restored in finally because the form runs with App as its
            // current directory.
            string cwd = Directory.GetCurrentDirectory();
            // The timer starts before the form exists, so dialogs raised by Load during Show are
            // answered as well.
            Timer answer = Answer(check);
            Sentra f = null;
            try
            {
                Directory.SetCurrentDirectory(App);
                f = new Sentra(false);
                // Show raises Load, which runs the start-up; the test body runs only after Show
                // returns.
                f.Show();
                test(f);
            }
            finally
            {
                // The timer is disposed before Close, so no answers are given while the form
                // closes.
                answer.Dispose();
                // f is still null if the constructor threw; the null check keeps that exception
                // from being replaced by a NullReferenceException.
                f?.Close();
                Directory.SetCurrentDirectory(cwd);
            }
        }

        static string Text(string file, string key, string lang = "de")
        {
            return new LangCtrl.LangCtrl(Path.Combine(App, "language", lang, file)).GetMessages(key);
        }

        /// <summary>A plug-in DLL in plugins/advanced/ZzTestPlugin with a German name.</summary>
        static string BuildTestPlugin()
        {
            string dir = Path.Combine(App, "plugins", "advanced", "ZzTestPlugin");
            Directory.CreateDirectory(Path.Combine(dir, "languages"));
            // The language file maps the plug-in's name key _test_plugin to Testmodul. xPlugins
            // keeps the raw key, while the plug-in list is expected to show the translation.
            File.WriteAllText(Path.Combine(dir, "languages", "de.ini"), "_test_plugin=Testmodul\n");
            // The plug-in is compiled against the PluginIF.dll and Pages.dll found in App, so it
            // implements the SentraPlugin type that the host loads.
            CompilerParameters cp = new CompilerParameters(new[] { "System.dll", Path.Combine(App, "PluginIF.dll"), Path.Combine(App, "Pages.dll") },
                Path.Combine(dir, "TestPlugin.dll"));
            CompilerResults res = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(cp, @"
public class TestPlugin : PluginIF.SentraPlugin {
    public bool Init() { return true; }
    public string GetID() { return ""4711""; }
    public PluginIF.PluginData GetAllInfos() { return new PluginIF.PluginData { Name = ""_test_plugin"", RVersion = ""0001"", PluginVersion = ""1.0"" }; }
    public PluginIF.PluginData PlugEditor(PluginIF.PluginData d) { return d; }
    public System.Collections.Generic.List<string> GetUsedImages(PluginIF.PluginData d) { return null; }
    public System.Collections.Generic.List<string> GetUsedDownloads(PluginIF.PluginData d) { return null; }
}");
            // Fails here if the runtime compilation reports errors, rather than later when the
            // plug-in is missing from the list.
            Assert.False(res.Errors.HasErrors);
            return dir;
        }

        [Fact]
        public void StartSeedsTheDataFolderTranslatesAndLoadsEachPlugin()
        {
            // Built before the form starts so the start-up scan of plugins/advanced finds it; the
            // finally block deletes it even when an assertion fails.
            string plugin = BuildTestPlugin();
            messageBoxes = 0;
            try
            {
                WithForm(true, null, f =>
                {
                    string data = Path.Combine(Home, "Sentra.Data");
                    Assert.Equal("de", File.ReadAllText(Path.Combine(data, "settings", "lang.ini")).Trim());
                    Assert.True(File.Exists(Path.Combine(data, "settings", "font-awesome", "css", "font-awesome.min.css")));
                    Assert.Equal(Text("sentra.ini", "_file"), f.dateiToolStripMenuItem.Text);
                    Assert.Equal(Text("tools.ini", "_design_manager"), f.managedesignsToolStripMenuItem.Text);
                    // No design installed yet: the start reports the failure once and goes on.
                    Assert.Empty(Settings.Designs);
                    // With the counter reset to 0 before start-up, exactly one box must have been
                    // closed by the timer.
                    Assert.Equal(1, messageBoxes);

                    string xml = File.ReadAllText(Path.Combine(data, "plugins.xml"));
                    // Every plug-in folder holding at least one DLL must appear both in xPlugins
                    // and in plugins.xml, keyed by its folder name, marked "adv" and with a
                    // non-empty name.
                    foreach (string dir in Directory.GetDirectories(Path.Combine(App, "plugins", "advanced")))
                    {
                        string name = Path.GetFileName(dir);
                        if (Directory.GetFiles(dir, "*.dll").Length == 0) continue;
                        Assert.Contains(Sentra.xPlugins.Values, p => p.Path == name && p.Advanced == "adv" && p.Name != "");
                        Assert.Contains("<path>" + name + "</path>", xml);
                    }
                    // The key is "p999" followed by the "4711" that GetID returns.
                    Assert.Equal("_test_plugin", Sentra.xPlugins["p9994711"].Name);
                    Assert.Contains(f.pluginList.Items.Cast<ListViewItem>(), i => i.Text == "Testmodul");
                });
            }
            finally
            {
                Directory.Delete(plugin, true);
            }
        }

        [Fact]
        public void DesignManagerCopiesTheBundledDesignAndTheUnsignedDesignIsRejected()
        {
            // The check "Basic" makes the timer tick that design in the manager before clicking
            // install.
            WithForm(true, "Basic", f =>
            {
                // The assertions below depend on the manager having been answered and closed
                // before PerformClick returns.
                f.managedesignsToolStripMenuItem.PerformClick();
                Assert.True(File.Exists(Path.Combine(Home, "Sentra.Designs", "Basic", "substyles", "Orange", "main.php")));
                // Single also asserts that exactly one design record was saved.
                DesignManagerData rec = DesignManagerChecker.LoadDesignData().Single();
                Assert.Equal("Basic", rec.Name);
                Assert.True(rec.IsLoaded);
                Assert.Equal("1", rec.Built);
                // The design carries no signature: the reload after copying rejects it ...
                Assert.Contains(f.DesignErrors, e => e.Template == "Basic" && e.ErrorType == DesignErrorTypes.HashCodeManipulation);
                Assert.Empty(Settings.Designs);
            });
            // ... and so does the next start.
            WithForm(false, null, g =>
            {
                Assert.Contains(g.DesignErrors, e => e.Template == "Basic" && e.ErrorType == DesignErrorTypes.HashCodeManipulation);
                Assert.Empty(Settings.Designs);
            });
        }

        [Fact]
        public void UpdateCheckOffersANewerBundledDesignAndInstallsIt()
        {
            WithForm(true, null, f =>
            {
                // Sets up an outdated install: a copy of the bundled design without config.ini,
                // recorded with Built "0". UpdateRequired must then raise Built to "1" and bring
                // config.ini back, which shows that the files were copied again.
                Sentra.CopyFolder(Path.Combine(App, "designs", "Basic"), Path.Combine(Settings.MyTemplates, "Basic"));
                File.Delete(Path.Combine(Settings.MyTemplates, "Basic", "config.ini"));
                DesignManagerChecker.SaveDesignData(new[] { new DesignManagerData { Name = "Basic", IsLoaded = true, Built = "0" } }.ToList());

                DesignManagerChecker.UpdateRequired();

                Assert.Equal("1", DesignManagerChecker.LoadDesignData().Single().Built);
                Assert.True(File.Exists(Path.Combine(Settings.MyTemplates, "Basic", "config.ini")));
            });
        }

        [Fact]
        public void SwitchingTheLanguageWritesLangIniAndTranslatesAgain()
        {
            WithForm(true, null, f =>
            {
                // Design "T" records German, to show that switching the language also changes the
                // language of the designs; it is removed again at 191.
                Settings.Designs["T"] = new Pages.Designs { Language = "de" };
                ToolStripItem[] langs = f.spracheToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().ToArray();
                // The menu order is Deutsch then English, so index 1 selects English below.
                Assert.Equal(new[] { "Deutsch", "English" }, langs.Select(i => i.Text));

                langs[1].PerformClick();
                Assert.Equal("en", File.ReadAllText(Settings.LanguageFile).Trim());
                Assert.Equal(Text("sentra.ini", "_file", "en"), f.dateiToolStripMenuItem.Text);
                Assert.Equal(Text("s_editor.ini", "_duplicate_item", "en"), f.copyitemToolStripMenuItem.Text);
                Assert.Equal(Text("sentra.ini", "_para_slider", "en"), f.groupSlider.Text);
                // The check mark moves to the clicked language.
                Assert.True(((ToolStripMenuItem)f.spracheToolStripMenuItem.DropDownItems[1]).Checked);
                // The design options editor takes the design's language; the pages tool strip's items don't overlap.
                Assert.Equal("en", Settings.Designs["T"].Language);
                Settings.Designs.Remove("T");
                ToolStripItem[] shown = f.treeToolStrip.Items.Cast<ToolStripItem>().Where(i => i.Visible).ToArray();
                // No visible item may have bounds that intersect those of any other visible item.
                Assert.DoesNotContain(shown, i => shown.Any(o => o != i && o.Bounds.IntersectsWith(i.Bounds)));

                // Clicking index 0 switches back to German, and the menu texts must follow.
                f.spracheToolStripMenuItem.DropDownItems[0].PerformClick();
                Assert.Equal(Text("sentra.ini", "_file"), f.dateiToolStripMenuItem.Text);
            });
        }

        [Fact]
        public void AnExtendedParagraphIsReadBackEqualFromItsFile()
        {
            // Round trip: the paragraph is written as a PHP-serialized hashtable and read back
            // with FillData.
            Paragraph.ExtParagraph p = new Paragraph.ExtParagraph { H2Icon = "fa-star", H2IconWidth = 24, BoxClose = true };
            string file = Path.GetTempFileName();
            Imaging.SDK.Utils.SavePhpSerialized(Imaging.SDK.Utils.ObjectToHashtable(p), file);
            Assert.True(new Paragraph.ExtParagraph().FillData(file).IsEqual(p));
            // A default instance must compare unequal, which shows that IsEqual looks at the
            // fields that were set.
            Assert.False(new Paragraph.ExtParagraph().IsEqual(p));
        }
    }
}
