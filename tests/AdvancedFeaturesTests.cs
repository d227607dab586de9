/*
 * Tests the design editor and its option rows by driving the WinForms dialogs from code and
 * checking the ini text they write. A modal dialog blocks the test thread, so each test starts a
 * WinForms Timer before opening it. The Timer's Tick runs inside the dialog's own message loop,
 * where it finds the open form and acts on it. The design tests copy the bundled design files into
 * a fresh temp folder, so each run edits its own copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdvancedFeatures;
using PluginEditorI;
using PluginHandler;
using Xunit;

namespace Tests
{
    public class AdvancedFeaturesTests
    {
        // A design's option file with one item of each kind PropertyViewer draws.
        /// <summary>The bundled design's option file: one option of each kind PropertyViewer draws.</summary>
        static readonly string EditorIni = Path.Combine(Path.GetDirectoryName(typeof(AdvancedFeaturesTests).Assembly.Location), "designs", "Basic", "editor.ini");

        /// <summary>
        /// Makes a new, randomly named folder under the temp path for each call, so tests never
        /// share files; the folder is not deleted afterwards.
        /// </summary>
        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Runs TemplateEdit.DesignEdit on a design folder with EditorIni and a project holding
        /// `saved` in template_save; each step acts on the open editor (LoadPreset is answered with
        /// slot 1). Returns the project's template_save file after the editor closed.
        /// </summary>
        static string DesignEdit(string saved, string preset, params Action<Form>[] steps)
        {
            // The design folder is root/T and the project is root/w/projects/p1; the preset folder
            // is root/w/plugin-presets, beside the projects folder.
            string root = TempDir(), design = Path.Combine(root, "T"), project = Path.Combine(root, "w", "projects", "p1");
            Directory.CreateDirectory(design);
            Directory.CreateDirectory(Path.Combine(project, "template_save"));
            Directory.CreateDirectory(Path.Combine(root, "w", "plugin-presets"));
            File.Copy(EditorIni, Path.Combine(design, "editor.ini"));
            Directory.CreateDirectory(Path.Combine(design, "languages"));
            File.Copy(Path.Combine(Path.GetDirectoryName(EditorIni), "languages", "de.ini"), Path.Combine(design, "languages", "de.ini"));
            // The file name T1.0.ini joins the template name "T" and the Version "1.0" that
            // DesignStructure is given below, and this is the file the helper reads back at the
            // end.
            File.WriteAllText(Path.Combine(project, "template_save", "T1.0.ini"), saved);
            File.WriteAllText(Path.Combine(root, "w", "plugin-presets", "T1.0.pre"), preset);
            TemplateEdit te = new TemplateEdit();
            te.ProjectPath = project;
            te.Template = "T";
            te.DesignStructure = new Dictionary<string, Pages.Designs> { { "T", new Pages.Designs { Path2Template = design, Version = "1.0", Language = "de" } } };
            // EditorIni lies in <output>/designs/Basic, so going up two folders from it gives
            // <output>/language/de/s_editor.ini.
            te.LangEditorFile = Path.Combine(Path.GetDirectoryName(EditorIni), "..", "..", "language", "de", "s_editor.ini");

            // step is the index of the next action, ticks counts timer ticks, and busy stays true
            // from the moment a step is queued until it has returned.
            int step = 0, ticks = 0;
            bool busy = false;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                // After 300 ticks of 100 ms (about 30 seconds), every open form is closed, so a
                // dialog that never closes cannot hang the test forever.
                if (++ticks > 300) { foreach (Form f in open) f.Close(); return; }
                // A LoadPreset dialog is answered before any other step: the first slot is
                // selected and button1 is clicked, and that tick does nothing else.
                LoadPreset lp = open.OfType<LoadPreset>().FirstOrDefault();
                if (lp != null)
                {
                    ((ListView)lp.Controls.Find("listView1", true)[0]).Items[0].Selected = true;
                    ((Button)lp.Controls.Find("button1", true)[0]).PerformClick();
                    return;
                }
                Form ed = open.OfType<PluginEditor>().FirstOrDefault();
                // Waits until the editor is open, the previous step has returned and steps are
                // left.
                if (ed == null || busy || step >= steps.Length) return;
                busy = true;
                Action<Form> a = steps[step++];
                // BeginInvoke queues the step on the editor's loop so this Tick handler returns
                // first. If the step opens a modal LoadPreset, busy stays true while it is open,
                // but the LoadPreset check above still answers it.
                ed.BeginInvoke((MethodInvoker)delegate { a(ed); busy = false; });
            };
            // Saved before the call so the test can check that DesignEdit puts the working
            // directory back.
            string cwd = Directory.GetCurrentDirectory();
            t.Start();
            // Blocks until the editor closes, and every tick runs inside its modal loop.
            bool ok = te.DesignEdit();
            t.Stop();
            Assert.True(ok);
            Assert.Equal(cwd, Directory.GetCurrentDirectory());
            return File.ReadAllText(Path.Combine(project, "template_save", "T1.0.ini"));
        }

        /// <summary>
        /// Searches all descendants by name; if none matches, indexing [0] throws and the test
        /// fails.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        static void ClickOk(Form ed)
        {
            Find<Button>(ed, "ok").PerformClick();
        }

        [Fact]
        public void DesignEditWritesTheChangedValuesIntoTheProject()
        {
            string shown = null;
            // The saved project sets Item.Page.8 and has a key the design doesn't know; the preset
            // file is empty.
            string ini = DesignEdit("Item.Page.8.Type=Radius\nItem.Page.8.Data=9|9|9|9\nother=kept\n", "", ed =>
            {
                // The title and every row's caption as texts of the language files, not as keys.
                shown = ed.Text + "|" + string.Join("|", Find<Panel>(ed, "Item.Page.1").Parent.Controls.Cast<Control>()
                    .SelectMany(p => p.Controls.OfType<Label>()).Select(l => l.Text).Where(s => s.StartsWith("_")));
                Find<CheckBox>(ed, "_control_Item.Page.1").Checked = true;
                Find<NumericUpDown>(ed, "_control_Item.Page.2").Value = 1024;
                ClickOk(ed);
            });
            Assert.Contains("Item.Page.1.Value=True", ini);
            Assert.Contains("Item.Page.2.Value=1024", ini);
            // The saved value of Item.Page.8 survives. Item.Page.9 and Group.Page.Target are
            // neither in the saved file nor touched by the step, so their values come from the
            // design.
            Assert.Contains("Item.Page.8.Data=9|9|9|9", ini);
            Assert.Contains("Item.Page.9.Data=2|2|6|0|#808080", ini);
            Assert.Contains("Group.Page.Target=page", ini);
            Assert.Contains("other=kept", ini);
            // The title is the German text, and no row caption still starts with "_", so nothing
            // follows the separator.
            Assert.Equal("Design bearbeiten|", shown);
        }

        [Fact]
        public void APresetSlotLoadsItsValues()
        {
            // The first step clicks "preset", which opens LoadPreset, and the timer picks slot 1;
            // the second step clicks OK. PresetHeader only labels the slot and must not reach the
            // project.
            string ini = DesignEdit("", "[1]\r\nPresetHeader=Wide\r\nItem.Page.2.Value=1200\r\nItem.Page.10.Link=url||x.html|\r\n",
                ed => Find<Button>(ed, "preset").PerformClick(), ClickOk);
            Assert.Contains("Item.Page.2.Value=1200", ini);
            Assert.Contains("Item.Page.10.Link=url||x.html|", ini);
            Assert.DoesNotContain("PresetHeader", ini);
        }

        [Fact]
        public void FeaturesUtilsReadsOptionsAndWritesAndMergesValues()
        {
            string dir = TempDir(), opt = EditorIni, val = Path.Combine(dir, "values.ini");
            List<object> defs = FeaturesUtils.ReadElementsFile(opt);
            // One definition per option in the file, in file order: eleven kinds.
            Assert.Equal(new[] { typeof(FeaturesHeader), typeof(FeaturesCheckBox), typeof(FeaturesNumeric), typeof(FeaturesComment),
                typeof(FeaturesImage), typeof(FeaturesBackground), typeof(FeaturesLocation), typeof(FeaturesBorder),
                typeof(FeaturesRadius), typeof(FeaturesShadow), typeof(FeaturesLink) }, defs.Select(o => o.GetType()));
            // Index 2 is the numeric option, following that order.
            FeaturesNumeric num = (FeaturesNumeric)defs[2];
            Assert.Equal(960, num.Value);
            Assert.False(num.Visible);
            Assert.Equal(new System.Drawing.Size(400, 200), ((FeaturesImage)defs[4]).MaxSize);

            num.Value = 1024;
            FeaturesUtils.WriteValueFile(defs.Take(3).ToList(), val);
            // Resetting the value to 0 proves that the 1024 read back comes from the file and not
            // from the object.
            num.Value = 0;
            List<object> back = FeaturesUtils.ReadValueFile(val, defs);
            Assert.Equal(1024, back.OfType<FeaturesNumeric>().Single().Value);
            Assert.Equal(10, back.Count);
            Assert.Contains("[Item.Page.10]", File.ReadAllText(val));
        }

        [Fact]
        public void PropertyViewerKeepsRowsApartAndRaisesHeaderChanges()
        {
            // Item.A.1 and Item.A.10 share a prefix, so the test checks that matching by name
            // doesn't mix them up.
            List<object> defs = new List<object> { new FeaturesHeader { Name = "Group.A", Expandable = true, HaveCheckBox = true },
                new FeaturesCheckBox { Name = "Item.A.1" }, new FeaturesCheckBox { Name = "Item.A.10" },
                new FeaturesHeader { Name = "Group.B", HaveCheckBox = true }, new FeaturesCheckBox { Name = "Item.B.1" } };
            PropertyViewer pv = new PropertyViewer();
            pv.DrawElements(defs);
            pv.DrawElements(defs);
            // Drawing the same list twice must replace the rows, not add to them: still five.
            Assert.Equal(5, pv.Controls[0].Controls.Count);

            // The values come in a different order than the rows, so they have to be matched by
            // name, not by position.
            List<object> values = new List<object> { new FeaturesHeader { Name = "Group.A", HaveCheckBox = true },
                new FeaturesCheckBox { Name = "Item.A.10" }, new FeaturesCheckBox { Name = "Item.A.1", Value = true } };
            pv.SetValues(values);
            values = pv.UpdateValues(values);
            Assert.Equal("Item.A.10", ((FeaturesCheckBox)values[1]).Name);
            Assert.False(((FeaturesCheckBox)values[1]).Value);
            Assert.True(((FeaturesCheckBox)values[2]).Value);

            FeaturesHeader changed = null;
            pv.EyeCatcherChanged += (s, h) => changed = h;
            pv.UpdateValue(0, null);
            // Checking a header's box raises EyeCatcherChanged with that header and its new Value.
            Find<CheckBox>(pv, "_check_Group.A").Checked = true;
            Assert.True(changed != null && changed.Value);
            // A header that doesn't expand has no arrow to turn.
            Find<CheckBox>(pv, "_check_Group.B").Checked = true;
            Assert.Equal("Group.B", changed.Name);
        }

        [Fact]
        public void PropertyViewerImageRowKeepsItsFileWhenTheChosenOneDoesNotLoad()
        {
            string dir = TempDir();
            // The file is text, not an image, so loading it fails.
            File.WriteAllText(Path.Combine(dir, "broken.png"), "no image");
            // Path2Images ends with a separator, which suggests image names are appended to it
            // directly.
            PropertyViewer pv = new PropertyViewer { Path2Images = dir + Path.DirectorySeparatorChar };
            // A list without a header.
            pv.DrawElements(new List<object> { new FeaturesImage { Name = "Item.A.img", File = "old.png" } });
            // The click below opens ImageSelect modally; the timer picks the first listed file
            // (the broken one) and clicks OK.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                ImageSelect im = Application.OpenForms.OfType<ImageSelect>().FirstOrDefault(f => f.Visible);
                if (im == null) return;
                t.Dispose();
                im.Controls.OfType<ListBox>().First().SelectedIndex = 0;
                Find<Button>(im, "ok").PerformClick();
            };
            t.Start();
            PictureBox edit = Find<PictureBox>(pv, "_edit_Item.A.img");
            // OnMouseClick is protected, so reflection calls it to run the row's click handling as
            // a real left click would.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            // After the failed load, the row's Tag still names the old file and the zoom picture
            // stays empty.
            Assert.Equal("old.png", ((FeaturesImage)Find<Panel>(pv, "Item.A.img").Tag).File);
            Assert.Null(Find<PictureBox>(pv, "_zoom_Item.A.img").Image);
        }
    }
}
