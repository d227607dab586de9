/*
 * Drives the footer plug-in's editor from code. The plug-in and its paragraph data come from
 * PluginHost, and the editor panel is worked through reflection: private handlers such as
 * l_MouseDown, l_DragDrop and SelectPanel are called directly, and private fields are read or set.
 * Each test edits and accepts in a first Edit call, then opens the editor again on the same data
 * to check what was stored. Dialogs that the editor opens modally are answered by a WinForms timer
 * armed just before the click that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The footer plug-in through the host's way in: its DLL loaded from the runnable folder,
    /// PlugEditor called on a paragraph's files with the plug-in folder as current directory, the
    /// editor answered by code.
    /// </summary>
    public class FooterTests
    {
        /// <summary>
        /// The plug-in folder name PluginHost uses both to load the DLL and to build the paragraph
        /// data.
        /// </summary>
        const string Part = "012_Footer";
        /// <summary>
        /// NonPublic is included because the panel's handlers and drag fields are private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Hands the answer the editor form and its only UserControl named FooterEditPanel; Single
        /// throws if there is none or more than one.
        /// </summary>
        static void Edit(PluginIF.SentraPlugin plugin, PluginIF.PluginData data, Action<Form, UserControl> answer) =>
            PluginHost.Edit(Part, plugin, data, "Editor", f => answer(f, f.Controls.OfType<UserControl>().Single(c => c.Name == "FooterEditPanel")));

        static object Field(object o, string name) => PluginHost.Field(o, name);
        static void Call(object o, string name, params object[] args) => PluginHost.Call(o, name, args);

        /// <summary>Selects a block as a right click on it does.</summary>
        static void Select(Form f, UserControl panel, string block) =>
            Call(panel, "l_MouseDown", f.Controls.Find(block, true)[0], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));

        [Fact]
        public void BlocksMovedAndDeletedAreSavedAndReadBackInTheirColumns()
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load(Part);
            PluginIF.PluginData data = PluginHost.Data(Part, plugin);
            Edit(plugin, data, (f, panel) =>
            {
                // comboBox1 lists the insertable block types; each pair below is the column and
                // the index in this list.
                ComboBox blocks = (ComboBox)Field(f, "comboBox1");
                // Column 0: heading, HTML, text; column 1: rule, space (indexes in the insert list).
                foreach (int[] b in new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 0, 2 }, new[] { 1, 6 }, new[] { 1, 7 } })
                {
                    // The column is chosen before the insert button is pressed, so the new block
                    // lands in it.
                    Call(panel, "SelectPanel", b[0]);
                    blocks.SelectedIndex = b[1];
                    ((Button)Field(f, "buttonInsert")).PerformClick();
                }
                // The text block dropped on the upper half of the rule, then the rule deleted.
                Select(f, panel, "0|2");
                // No real mouse drag happens, so the drop target is set by hand: column 1, index
                // 0, which is the rule block.
                panel.GetType().GetField("HandleLastPanel", Any).SetValue(panel, 1);
                panel.GetType().GetField("HandleLastIndex", Any).SetValue(panel, 0);
                // The drop handler is called with the rule's label "1|0" as sender and no event
                // arguments.
                Call(panel, "l_DragDrop", f.Controls.Find("1|0", true)[0], null);
                Select(f, panel, "1|1");
                ((ToolStripMenuItem)Field(panel, "deleteToolStripMenuItem")).PerformClick();
                ((Button)f.AcceptButton).PerformClick();
            });
            Edit(plugin, data, (f, panel) =>
            {
                // Block labels are named "column|index". The name and trimmed text of every label
                // in the panel's columns are sorted so that the column order of controls doesn't
                // matter.
                string[] shown = panel.Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<Control>())
                    .Select(l => l.Name + " " + l.Text.Trim()).OrderBy(s => s).ToArray();
                // After the move and delete, the text sits at 1|0, the rule is gone and the space
                // moves up to 1|1. Column 0 keeps the heading and the HTML block.
                Assert.Equal(new[] { "0|0 Überschrift", "0|1 HTML", "1|0 Text", "1|1 Leerraum" }, shown);
                ((Button)f.CancelButton).PerformClick();
            });
        }

        /// <summary>Answers the next dialog that opens (the block text or the columns) from within the editor.</summary>
        static void Answer(Action<Form> answer)
        {
            // The timer runs on the test thread and ticks inside the modal dialog's message loop.
            // It is disposed on its first hit, so the answer runs once.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // Only forms of the exact type Form, built in code, qualify, so the editor window
                // itself is skipped; the last one found is the newest.
                Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.GetType() == typeof(Form));
                // No dialog is open yet, so the timer waits for the next tick.
                if (d == null) return;
                t.Dispose();
                answer(d);
            };
            t.Start();
        }

        /// <summary>Edits the text of the block shown as label name; OK keeps it, Cancel drops it.</summary>
        static void EditText(Form f, UserControl panel, string block, string text, bool ok)
        {
            // Selecting first makes the edit menu item act on this block. Answer is armed before
            // the click because the click returns only after the dialog closes.
            Select(f, panel, block);
            Answer(d =>
            {
                d.Controls.OfType<TextBox>().Single().Text = text;
                (ok ? d.AcceptButton : d.CancelButton).PerformClick();
            });
            ((ToolStripMenuItem)Field(panel, "editToolStripMenuItem")).PerformClick();
        }

        [Fact]
        public void BlockTextsAndColumnWidthsAreSavedAndShownAgain()
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load(Part);
            PluginIF.PluginData data = PluginHost.Data(Part, plugin);
            Edit(plugin, data, (f, panel) =>
            {
                // A double click on the column strip opens the columns dialog: 3 columns of 50, 25, 25 %.
                Answer(d =>
                {
                    // The dialog's first child holds the fields in order: the column count, then
                    // one width per column.
                    NumericUpDown[] n = d.Controls[0].Controls.OfType<NumericUpDown>().ToArray();
                    n[0].Value = 3;
                    n[1].Value = 50;
                    // The widths 50 + 25 + 25 add up to 100.
                    n[2].Value = n[3].Value = 25;
                    d.AcceptButton.PerformClick();
                });
                Control strip = (Control)Field(f, "columnSelector1");
                // The double-click handler is called directly, with the strip's first control as
                // sender.
                Call(strip, "pan_DoubleClick", strip.Controls[0], EventArgs.Empty);
                ComboBox blocks = (ComboBox)Field(f, "comboBox1");
                // Column 1: HTML, text; column 2: HTML; column 3: text.
                foreach (int[] b in new[] { new[] { 0, 1 }, new[] { 0, 2 }, new[] { 1, 1 }, new[] { 2, 2 } })
                {
                    Call(panel, "SelectPanel", b[0]);
                    blocks.SelectedIndex = b[1];
                    ((Button)Field(f, "buttonInsert")).PerformClick();
                }
                // Block 0|1 is edited twice. The second edit is cancelled, so its first text must
                // stay.
                EditText(f, panel, "0|0", "<b>Impressum</b>", true);
                EditText(f, panel, "0|1", "Straße 1\r\nBerlin", true);
                EditText(f, panel, "0|1", "verworfen", false);
                EditText(f, panel, "1|0", "Spalte 2", true);
                EditText(f, panel, "2|0", "Spalte 3", true);
                ((Button)f.AcceptButton).PerformClick();
            });
            Edit(plugin, data, (f, panel) =>
            {
                Func<string[]> shown = () => panel.Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<Control>()).Select(l => l.Name + " " + l.Text.Trim()).ToArray();
                Control strip = (Control)Field(f, "columnSelector1");
                // The strip is expected to show one heading per column, numbered from 1.
                Assert.Equal(new[] { "Spalte 1", "Spalte 2", "Spalte 3" }, strip.Controls.Cast<Control>().Select(c => c.Text).ToArray());
                // The widths are expected as one string joined with '|', in the panel's private
                // _columnwidthes.
                Assert.Equal("50|25|25", Field(panel, "_columnwidthes"));
                Assert.Equal(new[] { "0|0 HTML", "0|1 Text", "1|0 HTML", "2|0 Text" }, shown());
                // The column-2 block is edited with its own text, then the column-3 block is deleted.
                string seen = null;
                Select(f, panel, "1|0");
                Answer(d =>
                {
                    TextBox t = d.Controls.OfType<TextBox>().Single();
                    seen = t.Text;
                    t.Text = "neu";
                    d.AcceptButton.PerformClick();
                });
                ((ToolStripMenuItem)Field(panel, "editToolStripMenuItem")).PerformClick();
                // Checks that the dialog opened with the text saved in the first run.
                Assert.Equal("Spalte 2", seen);
                Select(f, panel, "2|0");
                ((ToolStripMenuItem)Field(panel, "deleteToolStripMenuItem")).PerformClick();
                Assert.Equal(new[] { "0|0 HTML", "0|1 Text", "1|0 HTML" }, shown());
                // myMods is indexed [column, position]; each block's Data property is read by
                // reflection.
                Array mods = (Array)Field(panel, "myMods");
                Func<int, int, object> text = (x, y) => mods.GetValue(x, y).GetType().GetProperty("Data").GetValue(mods.GetValue(x, y), null);
                // The text entered with "\r\n" is expected back with "\n" only.
                Assert.Equal(new object[] { "<b>Impressum</b>", "Straße 1\nBerlin", "neu" }, new[] { text(0, 0), text(0, 1), text(1, 0) });
                ((Button)f.CancelButton).PerformClick();
            });
        }
    }
}
