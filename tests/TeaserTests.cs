/*
 * Drives the teaser plug-ins end to end. An editor is opened through PluginHost, and its nested
 * dialogs are answered by timers armed before the click that opens them: page compilation, box
 * editor, preset handler, file and name prompts. Failures inside those timer callbacks are kept
 * and rethrown by Edit once the editor closes. Paragraph builds a fixed page tree and moves the
 * shared preset path beside the paragraph's data file, where the tests read and write preset
 * files.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Imaging.SDK;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>The teaser plug-ins (034, 003) through the host's way in, their dialogs answered by code.</summary>
    public class TeaserTests
    {
        /// <summary>
        /// Holds the first exception thrown inside a timer answer, which would otherwise arise in
        /// the message loop rather than in the test. Edit clears it before each session and throws
        /// it afterwards.
        /// </summary>
        static Exception failure;

        /// <summary>Answers the next form of the class `type` that a dialog of the editor opens.</summary>
        static void Answer(string type, Action<Form> act)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // LastOrDefault takes the most recently opened visible form of that type.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == type && x.Visible);
                if (f == null) return;
                t.Dispose();
                // The finally closes a form that the answer left open without a DialogResult, so a
                // failed assertion cannot leave a modal dialog blocking the test.
                try { act(f); }
                catch (Exception e) { failure = failure ?? e; }
                finally { if (f.Visible && f.DialogResult == DialogResult.None) f.Close(); }
            };
            t.Start();
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match. A missing name
        /// throws.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];
        static void Click(Form f, string name) => Ctl<Button>(f, name).PerformClick();
        /// <summary>
        /// Toolbar items are looked up by their name in the form's toolStrip1.
        /// </summary>
        static void Tool(Form f, string name) => Ctl<ToolStrip>(f, "toolStrip1").Items[name].PerformClick();
        static void Ok(Form f) => ((Button)f.AcceptButton).PerformClick();

        /// <summary>Clicks the editor's button of the language key `key`.</summary>
        static void Press(Form editor, string key) =>
            ((Control)PluginHost.Field(editor, "Buttons")).Controls.Cast<Button>().First(b => (string)b.Tag == key).PerformClick();

        /// <summary>Opens PresetHandler, waits until it has read its presets file, then runs `act`.</summary>
        static void Presets(Form editor, Action<Form> act)
        {
            // Armed before Press, which opens the handler. DoEvents keeps messages and ticks
            // flowing while the loop waits for timer1 to stop.
            Answer("PresetHandler", p =>
            {
                while (((Timer)PluginHost.Field(p, "timer1")).Enabled) Application.DoEvents();
                act(p);
            });
            Press(editor, "_preset_handler");
        }

        /// <summary>Answers the file dialog `field` of `owner` with the file `path`.</summary>
        static void FileDialog(Form owner, string field, string path)
        {
            ((FileDialog)PluginHost.Field(owner, field)).FileName = path;
            // The file name is set on the dialog object first, then Ok confirms the next visible
            // DialogForm. Callers arm this before the toolbar click that opens the dialog.
            Answer("DialogForm", Ok);
        }

        /// <summary>A paragraph of a project with pages: n1 Products (with n3 Tools), n2 News, n4 unpublished; siblings share their sort value.</summary>
        static PluginIF.PluginData Paragraph(string part, PluginIF.SentraPlugin plugin, string myId = null)
        {
            PluginIF.PluginData data = PluginHost.Data(part, plugin);
            data.PlugLang = Path.Combine(PluginHost.Dir(part), "languages", "en.ini");
            // ?? replaces only null, so an empty myId is kept and gives a paragraph with an empty
            // MyID.
            data.MyID = myId ?? data.MyID;
            data.PageStructure.Clear();
            // Each entry is id, caption, parent and state. Sort takes the parent's id, so the
            // siblings n1, n2 and n4 all sort as n0. Only n4 has state 1.
            foreach (string[] p in new[] { "n0,Home,,0", "n1,Products,n0,0", "n2,News,n0,0", "n3,Tools,n1,0", "n4,Draft,n0,1" }.Select(s => s.Split(',')))
                data.PageStructure[p[0]] = new Pages.Page { Caption = p[1], Parent = p[2], Sort = p[2], State = p[3] };
            // Path2Presets is a shared static. Pointing it at the data file's folder places each
            // test's preset files beside its paragraph.
            Pathes.SystemPathes.Path2Presets = Path.GetDirectoryName(data.DataFile) + "/";
            return data;
        }

        static void Edit(string part, PluginIF.SentraPlugin plugin, PluginIF.PluginData data, Action<Form> answer)
        {
            failure = null;
            PluginHost.Edit(part, plugin, data, "Editor", answer);
            if (failure != null) throw failure;
        }

        [Fact]
        public void TeaserEditorKeepsPagesBoxStyleAndPresets()
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load("034_Teaser");
            PluginIF.PluginData data = Paragraph("034_Teaser", plugin);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-US fixes the decimal point, so 0.33 in the box editor and the saved "0.5" compare
            // the same whatever the machine's culture. The old culture returns in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Edit("034_Teaser", plugin, data, ed =>
                {
                    Answer("Compilation", c =>
                    {
                        TreeView tree = Ctl<TreeView>(c, "PageStruct");
                        // Page n2 and entry 1 are saved as SelectMode n2 and PageTyp 1, with
                        // ManualMode False.
                        tree.SelectedNode = tree.Nodes.Find("n2", true)[0];
                        Ctl<ComboBox>(c, "comboBox1").SelectedIndex = 1;
                        Click(c, "button1");
                    });
                    Press(ed, "_teaser_comp_edit");
                    Presets(ed, p =>
                    {
                        // toolStripButton6 opens an ImportSelector, answered with its second
                        // control. The list then holds Dunkel / Dark, and button2 carries it into
                        // the box settings, whose text_color becomes #eeeeee.
                        Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                        Tool(p, "toolStripButton6");
                        ListView list = Ctl<ListView>(p, "listView1");
                        list.SelectedItems.Clear();
                        list.Items.Cast<ListViewItem>().First(i => i.Text == "Dunkel / Dark").Selected = true;
                        Click(p, "button2");
                    });
                    Answer("BoxEdit", b =>
                    {
                        // The box editor opens at 0.33 and is set to 0.5, which the saved BoxInfo
                        // holds as the text 0.5.
                        Assert.Equal(0.33m, Ctl<NumericUpDown>(b, "numericUpDown5").Value);
                        Ctl<NumericUpDown>(b, "numericUpDown5").Value = 0.5m;
                        Click(b, "button1");
                    });
                    Press(ed, "_boxeditor");
                    Presets(ed, p =>
                    {
                        // toolStripButton1 asks for a name through EnterName, after which Mine
                        // must appear in teaser.txp in the preset path.
                        Answer("EnterName", n => { n.Controls.OfType<TextBox>().First().Text = "Mine"; Ok(n); });
                        Tool(p, "toolStripButton1");
                    });
                    Ok(ed);
                });
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }

            Hashtable saved = Utils.ReadFile(data.DataFile);
            Assert.Equal(new object[] { "n2", "1", "False" }, new[] { saved["SelectMode"], saved["PageTyp"], saved["ManualMode"] });
            // BoxInfo is stored as PHP-serialized text and is decoded with the serializer tested
            // in the components tests.
            Hashtable box = (Hashtable)new SentraComponents.PHPserializer().Deserialize((string)saved["BoxInfo"]);
            Assert.Equal(new object[] { "#eeeeee", "0.5" }, new[] { box["text_color"], box["tsrImgSmallxScal"] });
            Assert.Contains("Mine", File.ReadAllText(Pathes.SystemPathes.Path2Presets + "teaser.txp"));

            Edit("034_Teaser", plugin, data, ed =>
            {
                Answer("Compilation", c =>
                {
                    Assert.Equal("n2", Ctl<TreeView>(c, "PageStruct").SelectedNode.Name);
                    Assert.Equal(1, Ctl<ComboBox>(c, "comboBox1").SelectedIndex);
                });
                Press(ed, "_teaser_comp_edit");
                Answer("BoxEdit", b => Assert.Equal(0.5m, Ctl<NumericUpDown>(b, "numericUpDown5").Value));
                Press(ed, "_boxeditor");
                // Four presets are expected: the three of the factory file, as the empty-list test
                // counts, plus Mine.
                Presets(ed, p => Assert.Equal(4, Ctl<ListView>(p, "listView1").Items.Count));
                ed.Close();
            });
        }

        [Fact]
        public void PresetExportedAndImportedAgainGivesTheSameSettings()
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load("034_Teaser");
            PluginIF.PluginData data = Paragraph("034_Teaser", plugin);
            string export = Pathes.SystemPathes.Path2Presets + "dark.txp";
            // Reduces a preset's settings to one PHP-serialized string, read through dynamic from
            // the BoxData of the item's Tag, so two presets compare as text.
            Func<ListViewItem, string> settings = i => Utils.PhpSerializedToString(Utils.ObjectToHashtable(((dynamic)i.Tag).BoxData));
            string before = null, after = null;
            Edit("034_Teaser", plugin, data, ed =>
            {
                Presets(ed, p =>
                {
                    ListView list = Ctl<ListView>(p, "listView1");
                    Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                    Tool(p, "toolStripButton6");
                    list.SelectedItems.Clear();
                    ListViewItem dark = list.Items.Cast<ListViewItem>().First(i => i.Text == "Dunkel / Dark");
                    dark.Selected = true;
                    before = settings(dark);
                    // Exports the selected Dark preset to dark.txp. All items are then selected,
                    // confirmed and deleted with toolStripButton2, which must leave the list
                    // empty.
                    FileDialog(p, "saveFileDialog1", export);
                    Tool(p, "toolStripButton4");
                    foreach (ListViewItem i in list.Items) i.Selected = true;
                    Answer("Confirm", Ok);
                    Tool(p, "toolStripButton2");
                    Assert.Empty(list.Items);
                    Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                    FileDialog(p, "openFileDialog1", export);
                    // Importing dark.txp must give exactly one preset, with the same settings as
                    // before the export.
                    Tool(p, "toolStripButton5");
                    after = settings(Assert.Single(list.Items.Cast<ListViewItem>()));
                });
                ed.Close();
            });
            // The export must begin with the paragraph's MyID, directly followed by a PHP array of
            // one entry, a:1:.
            Assert.StartsWith(data.MyID + "a:1:", File.ReadAllText(export));
            Assert.Contains("#eeeeee", before);
            Assert.Equal(before, after);
        }

        [Fact]
        public void PresetHandlerCopesWithAnEmptyListAndNoMyID()
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load("034_Teaser");
            PluginIF.PluginData data = Paragraph("034_Teaser", plugin, "");
            string import = Pathes.SystemPathes.Path2Presets + "plain.txp";
            string factory = File.ReadAllText(Path.Combine(PluginHost.Dir("034_Teaser"), "factory-presets.txp"));
            // The import file keeps only the factory file's text from its first a: onward,
            // matching a paragraph with no MyID.
            File.WriteAllText(import, factory.Substring(factory.IndexOf("a:")));
            Edit("034_Teaser", plugin, data, ed =>
            {
                Presets(ed, p =>
                {
                    // With nothing listed or selected, these three buttons must run without
                    // failing. The later import must then fill the list with three presets.
                    Tool(p, "toolStripButton3");
                    Tool(p, "toolStripButton2");
                    Tool(p, "toolStripButton4");
                    Answer("ImportSelector", s => ((Button)s.Controls[1]).PerformClick());
                    FileDialog(p, "openFileDialog1", import);
                    Tool(p, "toolStripButton5");
                    Assert.Equal(3, Ctl<ListView>(p, "listView1").Items.Count);
                });
                ed.Close();
            });
        }

        [Fact]
        public void AZTeaserKeepsItsPageChoice()
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load("003_AZTeaser");
            PluginIF.PluginData data = Paragraph("003_AZTeaser", plugin);
            Edit("003_AZTeaser", plugin, data, ed =>
            {
                Answer("Compilation", c =>
                {
                    Ctl<TabControl>(c, "tabControl2").SelectedIndex = 1;
                    TreeView tree = Ctl<TreeView>(c, "PageStruct1");
                    // n3 is added before n1, so the manual list keeps Tools before Products and is
                    // saved as n3|n1, together with SelectMode allpages.
                    foreach (string page in new[] { "n3", "n1" })
                    {
                        tree.SelectedNode = tree.Nodes.Find(page, true)[0];
                        Click(c, "button3");
                    }
                    Click(c, "button1");
                });
                Press(ed, "_teaser_comp_edit");
                Ok(ed);
            });
            Hashtable saved = Utils.ReadFile(data.DataFile);
            Assert.Equal(new object[] { "n3|n1", "True", "allpages" }, new[] { saved["ManualData"], saved["ManualMode"], saved["SelectMode"] });

            Edit("003_AZTeaser", plugin, data, ed =>
            {
                Answer("Compilation", c =>
                {
                    Assert.Equal(1, Ctl<TabControl>(c, "tabControl2").SelectedIndex);
                    Assert.Equal(new[] { "Tools", "Products" }, Ctl<ListView>(c, "dragAndDropListView1").Items.Cast<ListViewItem>().Select(i => i.Text));
                });
                Press(ed, "_teaser_comp_edit");
                ed.Close();
            });
        }

        [Theory]
        [InlineData("034_Teaser")]
        [InlineData("003_AZTeaser")]
        public void EveryFieldOfTheGridHasItsTextInBothLanguages(string part)
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            foreach (string lang in new[] { "de", "en" })
            {
                // Each language gets a fresh paragraph, and its PlugLang is then swapped for that
                // language's file.
                PluginIF.PluginData data = Paragraph(part, plugin);
                data.PlugLang = Path.Combine(PluginHost.Dir(part), "languages", lang + ".ini");
                Edit(part, plugin, data, ed =>
                {
                    object shown = ((PropertyGrid)PluginHost.Field(ed, "Grid")).SelectedObject;
                    foreach (System.ComponentModel.PropertyDescriptor p in System.ComponentModel.TypeDescriptor.GetProperties(shown))
                        Assert.True(p.DisplayName != p.Name, lang + ": " + p.Name);
                    ed.Close();
                });
            }
        }
    }
}
