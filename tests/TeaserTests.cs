using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Imaging.SDK;
using PluginIF;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>The teaser plug-ins (034, 003), run as the main form runs a paragraph's editor.</summary>
    public class TeaserTests
    {
        static readonly string App = Path.GetDirectoryName(typeof(TeaserTests).Assembly.Location);
        static Exception failure;

        /// <summary>Answers the next shown form of the plug-in class `type` by code, from its own message loop.</summary>
        static void Answer(string type, Action<Form> act)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == type && x.Visible);
                if (f == null) return;
                t.Dispose();
                try { act(f); }
                catch (Exception e) { failure = failure ?? e; }
                finally { if (f.Visible && f.DialogResult == DialogResult.None) f.Close(); }
            };
            t.Start();
        }

        static T Ctl<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        static void Click(Form f, string name)
        {
            Ctl<Button>(f, name).PerformClick();
        }

        static void ClickText(Form f, string text)
        {
            f.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        static void Tool(Form f, string name)
        {
            Ctl<ToolStrip>(f, "toolStrip1").Items[name].PerformClick();
        }

        /// <summary>Opens PresetHandler, waits until it has read its presets file, then runs `act`.</summary>
        static void Presets(Form editor, Action<Form> act)
        {
            Answer("PresetHandler", p =>
            {
                Timer read = (Timer)p.GetType().GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);
                while (read.Enabled) Application.DoEvents();
                act(p);
            });
            ClickText(editor, "Box style presets");
        }

        /// <summary>Answers the file dialog `field` of `owner` with the file `path`.</summary>
        static void FileDialog(Form owner, string field, string path)
        {
            ((FileDialog)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).FileName = path;
            Answer("DialogForm", d => d.AcceptButton.PerformClick());
        }

        /// <summary>Runs the editor of the plug-in in `part` on a paragraph of a project with pages, as the main form does.</summary>
        static void Edit(string part, string dataFile, string myId, Action<Form> answer)
        {
            string dir = Path.Combine(App, "plugins", "advanced", part);
            Assembly dll = Assembly.LoadFrom(Directory.GetFiles(dir, part.Substring(4) + ".dll")[0]);
            SentraPlugin plugin = (SentraPlugin)Activator.CreateInstance(dll.GetTypes().First(t => typeof(SentraPlugin).IsAssignableFrom(t)));
            PluginData data = new PluginData
            {
                DataFile = dataFile,
                CsvFile = Path.ChangeExtension(dataFile, ".csv"),
                PlugLang = Path.Combine(dir, "languages", "en.ini"),
                MyID = myId ?? "p999" + plugin.GetID()
            };
            string[] pages = { "n0,Home,,0", "n1,Products,n0,0", "n2,News,n0,0", "n3,Tools,n1,0", "n4,Draft,n0,1" };
            foreach (string[] p in pages.Select(s => s.Split(',')))
                data.PageStructure[p[0]] = new Pages.Page { Caption = p[1], Parent = p[2], Sort = p[0], State = p[3] };
            string cwd = Directory.GetCurrentDirectory();
            failure = null;
            Answer("Editor", answer);
            try
            {
                Directory.SetCurrentDirectory(dir);
                Assert.Same(data, plugin.PlugEditor(data));
            }
            finally { Directory.SetCurrentDirectory(cwd); }
            if (failure != null) throw failure;
        }

        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            Pathes.SystemPathes.Path2Presets = d + "/";
            return d;
        }

        [Fact]
        public void TeaserEditorKeepsPagesBoxStyleAndPresets()
        {
            string dir = TempDir(), file = Path.Combine(dir, "para.dat");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Edit("034_Teaser", file, null, ed =>
                {
                    Answer("Compilation", c =>
                    {
                        TreeView tree = Ctl<TreeView>(c, "PageStruct");
                        tree.SelectedNode = tree.Nodes.Find("n2", true)[0];
                        Ctl<ComboBox>(c, "comboBox1").SelectedIndex = 1;
                        Click(c, "button1");
                    });
                    ClickText(ed, "Edit page selection");
                    Presets(ed, p =>
                    {
                        Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                        Tool(p, "toolStripButton6");
                        ListView list = Ctl<ListView>(p, "listView1");
                        list.SelectedItems.Clear();
                        list.Items.Cast<ListViewItem>().First(i => i.Text == "Dunkel / Dark").Selected = true;
                        Click(p, "button2");
                    });
                    Answer("BoxEdit", b =>
                    {
                        Assert.Equal(0.33m, Ctl<NumericUpDown>(b, "numericUpDown5").Value);
                        Ctl<NumericUpDown>(b, "numericUpDown5").Value = 0.5m;
                        Click(b, "button1");
                    });
                    ClickText(ed, "Edit box style");
                    Presets(ed, p =>
                    {
                        Answer("EnterName", n => { n.Controls.OfType<TextBox>().First().Text = "Mine"; n.AcceptButton.PerformClick(); });
                        Tool(p, "toolStripButton1");
                    });
                    ClickText(ed, "OK");
                });
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }

            Hashtable saved = Utils.ReadFile(file);
            Assert.Equal(new object[] { "n2", "1", "False" }, new[] { saved["SelectMode"], saved["PageTyp"], saved["ManualMode"] });
            Hashtable box = (Hashtable)new SentraComponents.PHPserializer().Deserialize((string)saved["BoxInfo"]);
            Assert.Equal(new object[] { "#eeeeee", "0.5" }, new[] { box["text_color"], box["tsrImgSmallxScal"] });
            Assert.Contains("Mine", File.ReadAllText(Path.Combine(dir, "teaser.txp")));

            Edit("034_Teaser", file, null, ed =>
            {
                Answer("Compilation", c =>
                {
                    Assert.Equal("n2", Ctl<TreeView>(c, "PageStruct").SelectedNode.Name);
                    Assert.Equal(1, Ctl<ComboBox>(c, "comboBox1").SelectedIndex);
                });
                ClickText(ed, "Edit page selection");
                Answer("BoxEdit", b => Assert.Equal(0.5m, Ctl<NumericUpDown>(b, "numericUpDown5").Value));
                ClickText(ed, "Edit box style");
                Presets(ed, p => Assert.Equal(4, Ctl<ListView>(p, "listView1").Items.Count));
            });
        }

        [Fact]
        public void PresetExportedAndImportedAgainGivesTheSameSettings()
        {
            string dir = TempDir(), export = Path.Combine(dir, "dark.txp");
            Func<ListViewItem, string> settings = i => Utils.PhpSerializedToString(Utils.ObjectToHashtable(((dynamic)i.Tag).BoxData));
            string before = null, after = null;
            Edit("034_Teaser", Path.Combine(dir, "para.dat"), null, ed => Presets(ed, p =>
            {
                ListView list = Ctl<ListView>(p, "listView1");
                Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                Tool(p, "toolStripButton6");
                list.SelectedItems.Clear();
                ListViewItem dark = list.Items.Cast<ListViewItem>().First(i => i.Text == "Dunkel / Dark");
                dark.Selected = true;
                before = settings(dark);
                FileDialog(p, "saveFileDialog1", export);
                Tool(p, "toolStripButton4");
                foreach (ListViewItem i in list.Items) i.Selected = true;
                Answer("Confirm", c => c.AcceptButton.PerformClick());
                Tool(p, "toolStripButton2");
                Assert.Empty(list.Items);
                Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                FileDialog(p, "openFileDialog1", export);
                Tool(p, "toolStripButton5");
                after = settings(Assert.Single(list.Items.Cast<ListViewItem>()));
            }));
            Assert.StartsWith("p999EF7D5281-6268-44c5-B040-C57BFC44897B", File.ReadAllText(export));
            Assert.Contains("#eeeeee", before);
            Assert.Equal(before, after);
        }

        [Fact]
        public void PresetHandlerCopesWithAnEmptyListAndNoMyID()
        {
            string dir = TempDir(), import = Path.Combine(dir, "plain.txp");
            string factory = File.ReadAllText(Path.Combine(App, "plugins/advanced/034_Teaser/factory-presets.txp"));
            File.WriteAllText(import, factory.Substring(factory.IndexOf("a:")));
            Edit("034_Teaser", Path.Combine(dir, "para.dat"), "", ed => Presets(ed, p =>
            {
                Tool(p, "toolStripButton3");
                Tool(p, "toolStripButton2");
                Tool(p, "toolStripButton4");
                Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                FileDialog(p, "openFileDialog1", import);
                Tool(p, "toolStripButton5");
                Assert.Equal(3, Ctl<ListView>(p, "listView1").Items.Count);
            }));
            Assert.False(File.Exists(Path.Combine(dir, "para.dat")));
        }

        [Fact]
        public void AZTeaserKeepsItsPageChoice()
        {
            string file = Path.Combine(TempDir(), "az.dat");
            Edit("003_AZTeaser", file, null, ed =>
            {
                Answer("Compilation", c =>
                {
                    Ctl<TabControl>(c, "tabControl2").SelectedIndex = 1;
                    TreeView tree = Ctl<TreeView>(c, "PageStruct1");
                    foreach (string page in new[] { "n3", "n1" })
                    {
                        tree.SelectedNode = tree.Nodes.Find(page, true)[0];
                        Click(c, "button3");
                    }
                    Click(c, "button1");
                });
                ClickText(ed, "Edit page selection");
                ClickText(ed, "OK");
            });
            Hashtable saved = Utils.ReadFile(file);
            Assert.Equal(new object[] { "n3|n1", "True", "allpages" }, new[] { saved["ManualData"], saved["ManualMode"], saved["SelectMode"] });

            Edit("003_AZTeaser", file, null, ed =>
            {
                Answer("Compilation", c =>
                {
                    Assert.Equal(1, Ctl<TabControl>(c, "tabControl2").SelectedIndex);
                    Assert.Equal(new[] { "Tools", "Products" }, Ctl<ListView>(c, "dragAndDropListView1").Items.Cast<ListViewItem>().Select(i => i.Text));
                });
                ClickText(ed, "Edit page selection");
            });
        }
    }
}
