/*
 * Drives the form-builder plug-in's editor. Edit runs PlugEditor with the plug-in folder as
 * current directory and hands a list of steps, one per timer tick, to the newest visible form.
 * That lets later steps answer the dialogs opened by earlier ones. A failing step closes its form;
 * its exception is rethrown after the editor returns, and Edit also asserts that every step ran.
 * The tests build a form, save it and reopen it, and check that a cancelled element is left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PluginIF;
using Xunit;

namespace Tests
{
    /// <summary>The form builder (013), opened as the host opens it: PlugEditor of the plug-in DLL, in its folder.</summary>
    public class FormularTests
    {
        const string Part = "013_Formular";

        /// <summary>Runs the editor; each step acts on the window in front, one at a time, from its own message loop.</summary>
        static void Edit(PluginData d, params Action<Form>[] steps)
        {
            Exception failure = null;
            int next = 0;
            // The timer is created before PlugEditor runs, so it ticks in whatever message loop is
            // current, including those of modal dialogs.
            Timer t = new Timer { Interval = 150 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                // After the last step the timer keeps ticking but does nothing until the finally
                // block disposes it.
                if (f == null || next == steps.Length) return;
                Action<Form> step = steps[next++];
                // BeginInvoke lets the tick return at once. A step that opens a modal dialog then
                // runs that dialog's loop, where the timer can still reach the next step.
                f.BeginInvoke((Action)delegate
                {
                    // Only the first failure is kept; the form the step acted on is closed so the
                    // run can go on toward an end.
                    try { step(f); }
                    catch (Exception e) { failure = failure ?? e; f.Close(); }
                });
            };
            string cwd = Directory.GetCurrentDirectory();
            // The current directory is switched for the plug-in's relative paths and put back in
            // finally, even when PlugEditor throws.
            Directory.SetCurrentDirectory(PluginHost.Dir(Part));
            try { t.Start(); PluginHost.Load(Part).PlugEditor(d); }
            finally { t.Dispose(); Directory.SetCurrentDirectory(cwd); }
            if (failure != null) throw failure;
            // Fewer steps run than given means the editor closed before all of them were used.
            Assert.Equal(steps.Length, next);
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            // Looks among direct children first, then searches all descendants; the [0] throws if
            // the name isn't found.
            return (T)(f.Controls[name] ?? f.Controls.Find(name, true)[0]);
        }

        static ListView List(Form f) { return Find<ListView>(f, "ListViewEle"); }

        static void Tool(Form f, string button)
        {
            Find<ToolStrip>(f, "toolStrip1").Items[button].PerformClick();
        }

        /// <summary>Adds the element of comboBox2's entry; the next step answers its dialog.</summary>
        static Action<Form> Add(int entry) { return f => Find<ComboBox>(f, "comboBox2").SelectedIndex = entry; }

        /// <summary>
        /// Fills the element dialog's label, sets ChkRequired only where that box is a direct
        /// child, then confirms with button1.
        /// </summary>
        static Action<Form> Answer(string label, bool required)
        {
            return f =>
            {
                Find<TextBox>(f, "Label").Text = label;
                if (f.Controls["ChkRequired"] != null) Find<CheckBox>(f, "ChkRequired").Checked = required;
                Find<Button>(f, "button1").PerformClick();
            };
        }

        static Action<Form> Press(string button) { return f => Find<Button>(f, button).PerformClick(); }

        static string[] Rows(ListView l, int column)
        {
            return l.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void FormBuiltInTheEditorIsSavedAndReadBack()
        {
            PluginData d = PluginHost.Data(Part, PluginHost.Load(Part));
            Edit(d,
                f =>
                {
                    // The default form of ./XML data/data.ini comes first; all of it goes.
                    Assert.Equal(4, List(f).Items.Count);
                    // Deletes the top row with toolStripButton3 until the list is empty.
                    while (List(f).Items.Count > 0) { List(f).Items[0].Selected = true; Tool(f, "toolStripButton3"); }
                    Find<TextBox>(f, "textBox3").Text = "info@example.org";
                },
                Add(1), Answer("Name", true),
                Add(3), Answer("Mail", false),
                Add(4), Answer("Send", false),
                f =>
                {
                    List(f).SelectedItems.Clear();
                    List(f).Items[1].Selected = true;
                    // Mail (row 1) is selected. The reread order Mail, Name, Send expects
                    // toolStripButton11 to move it up one place.
                    Tool(f, "toolStripButton11");
                },
                Press("button1"));
            // Pressing button1 is expected to write both the data file and the CSV file.
            Assert.True(File.Exists(d.DataFile) && File.Exists(d.CsvFile));

            Edit(d, f =>
            {
                Assert.Equal(new[] { "E-Mail-Feld", "Textfeld", "Absende-Knopf" }, Rows(List(f), 0));
                Assert.Equal(new[] { "Mail", "Name", "Send" }, Rows(List(f), 1));
                // Only Name was added as required, and it shows a bullet in the third column.
                Assert.Equal(new[] { "", "•", "" }, Rows(List(f), 2));
                Assert.Equal(new[] { "email1", "text1", "submit" }, Rows(List(f), 3));
                Assert.Equal("info@example.org", Find<TextBox>(f, "textBox3").Text);
                Find<Button>(f, "button2").PerformClick();
            });
        }

        [Fact]
        public void CancelledNewElementIsLeftOutAndImagesComeFromTheSavedForm()
        {
            PluginData d = PluginHost.Data(Part, PluginHost.Load(Part));
            // The first fieldset dialog is cancelled with button2. The second gets the image
            // team.png, and the last button1 saves the form. Exactly one Type=Fieldset line is
            // expected in the CSV.
            Edit(d, Add(5), Press("button2"), Add(5), f => Find<TextBox>(f, "OrgImage").Text = "team.png", Press("button1"), Press("button1"));
            Assert.Equal(new List<string> { "team.png" }, PluginHost.Load(Part).GetUsedImages(d));
            Assert.Equal(1, File.ReadAllLines(d.CsvFile).Count(l => l == "Type=Fieldset"));
        }
    }
}
