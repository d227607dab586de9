/*
 * Runs settings plug-ins through PluginHost. Each test edits a paragraph's settings in the
 * plug-in's editor through the property grid and language-keyed buttons, confirms, and reads the
 * data file back. It then reopens the editor to check that the values return. Nested dialogs are
 * answered by a polling timer started before the click that opens them, so the answer can run
 * while that click is still under way.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Imaging.SDK;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings plug-ins 006, 008, 016, 017 and 018 through the host's way in: what is set in
    /// the editor lands in the paragraph's data file and is shown again when the editor reopens.
    /// </summary>
    public class SettingsPluginTestsA
    {
        /// <summary>
        /// Flattens the control tree depth first, each parent before its children, so the finders
        /// below see every nested control.
        /// </summary>
        static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
        /// <summary>
        /// Buttons carry their language key, such as _ok, in Tag. The first match in tree order
        /// wins.
        /// </summary>
        static Button Key(Form f, string key) => All(f).OfType<Button>().First(b => (b.Tag as string) == key);
        static Button Button(Form f, string name) => (Button)PluginHost.Field(f, name);
        /// <summary>
        /// The selected object of the single property grid is the settings instance the editor
        /// currently shows.
        /// </summary>
        static object Shown(Form f) => All(f).OfType<PropertyGrid>().Single().SelectedObject;
        static string[] Listed(Form f) => All(f).OfType<ListBox>().Single().Items.Cast<object>().Select(o => o.ToString()).ToArray();
        /// <summary>
        /// Reads and writes go through TypeDescriptor, which supplies the same descriptors whose
        /// DisplayName the tests compare with the captions.
        /// </summary>
        static void Set(object o, string name, object value) => TypeDescriptor.GetProperties(o)[name].SetValue(o, value);
        static object Get(object o, string name) => TypeDescriptor.GetProperties(o)[name].GetValue(o);

        /// <summary>Clicks the button and answers the dialog of the named type that it opens.</summary>
        static void Nested(Button b, string formType, Action<Form> answer)
        {
            // Only forms of the named type count, so the editor itself is never answered. The
            // timer is disposed as soon as such a form is found, so the answer runs once.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == formType);
                if (f == null) return;
                t.Dispose();
                answer(f);
            };
            t.Start();
            b.PerformClick();
            // This also stops the polling when the click opened no matching form.
            t.Dispose();
        }

        [Theory]
        [InlineData("016_AlriVio", "subject", "Neuer Eintrag", "Betreff")]
        [InlineData("017_HorLines", "Color", "#ff0000", "Farbe")]
        public void ASettingIsSavedAndShownAgainUnderItsCaption(string part, string field, string value, string caption)
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            PluginIF.PluginData data = PluginHost.Data(part, plugin);
            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                Set(Shown(f), field, value);
                Key(f, "_ok").PerformClick();
            });
            // The data file is read back as a table keyed by property name, so the value must be
            // stored under the field's own name.
            Assert.Equal(value, Utils.ReadFile(data.DataFile)[field]);
            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                Assert.Equal(value, Get(Shown(f), field));
                // The caption shown in the grid must be the translated label, not the property
                // name.
                Assert.Equal(caption, TypeDescriptor.GetProperties(Shown(f))[field].DisplayName);
                Key(f, "_cancel").PerformClick();
            });
        }

        [Fact]
        public void SearchKeepsItsWordListsBesideTheDataFile()
        {
            const string Part = "006_SearchCore";
            PluginIF.SentraPlugin plugin = PluginHost.Load(Part);
            PluginIF.PluginData data = PluginHost.Data(Part, plugin);
            PluginHost.Edit(Part, plugin, data, "Editor", f =>
            {
                // PerPage is set as the int 20. The data file holds it as the text "20", and the
                // reopened grid must give the int back.
                Set(Shown(f), "PerPage", 20);
                Nested(Key(f, "_whitelist"), "WhiteList", w =>
                {
                    ((TextBox)PluginHost.Field(w, "textBox1")).Text = "Seldaria Webseite";
                    Button(w, "button1").PerformClick();
                });
                // The German preset shipped in ./wordfiles.
                Nested(Key(f, "_blacklist"), "BlackList", b =>
                {
                    ((ComboBox)PluginHost.Field(b, "comboBox1")).SelectedItem = "de";
                    // Appended to a word typed without a trailing space; the two stay apart.
                    ((TextBox)PluginHost.Field(b, "textBox1")).Text = "zzeigenes";
                    Button(b, "button3").PerformClick();
                    Button(b, "button1").PerformClick();
                });
                Key(f, "_ok").PerformClick();
            });
            Assert.Equal("20", Utils.ReadFile(data.DataFile)["PerPage"]);
            // The two words typed on one line are saved one per line, in a file named after the
            // data file plus .whitelist.
            Assert.Equal(new[] { "Seldaria", "Webseite" }, File.ReadAllLines(data.DataFile + ".whitelist"));
            // After button3 and button1, the blacklist file must hold the preset word und and end
            // with the typed word on a line of its own.
            Assert.Contains("und", File.ReadAllLines(data.DataFile + ".blacklist"));
            Assert.Equal("zzeigenes", File.ReadAllLines(data.DataFile + ".blacklist").Last());
            string shown = null;
            PluginHost.Edit(Part, plugin, data, "Editor", f =>
            {
                Assert.Equal(20, Get(Shown(f), "PerPage"));
                Nested(Key(f, "_whitelist"), "WhiteList", w =>
                {
                    // The reopened white list shows the saved words joined again, and Trim drops
                    // surrounding whitespace before the compare.
                    shown = ((TextBox)PluginHost.Field(w, "textBox1")).Text.Trim();
                    Button(w, "button2").PerformClick();
                });
                Key(f, "_cancel").PerformClick();
            });
            Assert.Equal("Seldaria Webseite", shown);
        }

        [Fact]
        public void DesignViewerKeepsItsItemsAndLinksThePagePickedInThePageselector()
        {
            const string Part = "008_DesignViewer";
            PluginIF.SentraPlugin plugin = PluginHost.Load(Part);
            PluginIF.PluginData data = PluginHost.Data(Part, plugin);
            // A branch four levels deep under the root; the page on level 4 is marked expanded. A second
            // page on level 1 has the same sort value.
            for (int i = 1; i <= 4; i++)
                data.PageStructure["p" + i] = new Pages.Page { Caption = "Ebene " + i, Parent = i == 1 ? "n0" : "p" + (i - 1), State = "0", Sort = "1", IsExpandend = i == 4 };
            data.PageStructure["q1"] = new Pages.Page { Caption = "Neben", Parent = "n0", State = "0", Sort = "1" };
            bool expanded = false;
            PluginHost.Edit(Part, plugin, data, "Editor", f =>
            {
                Set(Shown(f), "ColCount", 3);
                Key(f, "_add").PerformClick();
                Set(Shown(f), "Caption", "Karte");
                Set(Shown(f), "ImageFile", "karte.png");
                Nested(Key(f, "_link"), "Pageselector", p =>
                {
                    TreeView tree = (TreeView)PluginHost.Field(p, "PageStruct");
                    // Only p4 carries IsExpandend, yet p3 must be open in the selector's tree.
                    expanded = tree.Nodes.Find("p3", true)[0].IsExpanded;
                    // Picking p4 links the new item to that page, and the key p4 comes back as the
                    // item's Url on reopening.
                    tree.SelectedNode = tree.Nodes.Find("p4", true)[0];
                    ((Button)p.AcceptButton).PerformClick();
                });
                Key(f, "_ok").PerformClick();
            });
            Assert.True(expanded);
            // Only the image given to the added item is reported as in use.
            Assert.Equal(new[] { "karte.png" }, plugin.GetUsedImages(data));
            PluginHost.Edit(Part, plugin, data, "Editor", f =>
            {
                Assert.Equal(3, Get(Shown(f), "ColCount"));
                // The list starts with a settings entry, then numbers the items from 1 together
                // with their caption. Choosing index 1 puts that item's fields in the grid.
                Assert.Equal(new[] { "Einstellungen", "1 Karte" }, Listed(f));
                All(f).OfType<ListBox>().Single().SelectedIndex = 1;
                Assert.Equal("p4", Get(Shown(f), "Url"));
                Key(f, "_cancel").PerformClick();
            });
        }

        [Fact]
        public void IconBarKeepsItsItemsAndOpensWithoutData()
        {
            const string Part = "018_IconBar";
            PluginIF.SentraPlugin plugin = PluginHost.Load(Part);
            PluginIF.PluginData data = PluginHost.Data(Part, plugin);
            PluginHost.Edit(Part, plugin, data, "Editor", f =>
            {
                Set(Shown(f), "GlobalColor", "#123");
                // After the second add, the grid shows the new item, which becomes Kontakt. The
                // first item keeps facebook.
                Key(f, "_add").PerformClick();
                Key(f, "_add").PerformClick();
                Set(Shown(f), "Text", "Kontakt");
                Key(f, "_ok").PerformClick();
            });
            PluginHost.Edit(Part, plugin, data, "Editor", f =>
            {
                Assert.Equal("#123", Get(Shown(f), "GlobalColor"));
                Assert.Equal(new[] { "Einstellungen", "1 facebook", "2 Kontakt" }, Listed(f));
                Key(f, "_cancel").PerformClick();
            });
            // As Program.Main runs it: no Data, so no page to pick and no file to write.
            using (Form ed = (Form)Activator.CreateInstance(plugin.GetType().Assembly.GetType("IconBar.Editor")))
            {
                // Created directly rather than through PluginHost, so the editor has no paragraph
                // data. Adding an item, linking and OK must still work.
                ed.Shown += delegate
                {
                    Key(ed, "_add").PerformClick();
                    Key(ed, "_link").PerformClick();
                    Key(ed, "_ok").PerformClick();
                };
                ed.ShowDialog();
                // The cast shows that the editor is a PluginHandler.DataEditor, where Ret is read.
                Assert.Equal("ok", ((PluginHandler.DataEditor)ed).Ret);
            }
        }
    }
}
