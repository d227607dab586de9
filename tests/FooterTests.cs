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
        const string Part = "012_Footer";
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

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
                ComboBox blocks = (ComboBox)Field(f, "comboBox1");
                // Column 0: heading, HTML, text; column 1: rule, space (indexes in the insert list).
                foreach (int[] b in new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 0, 2 }, new[] { 1, 6 }, new[] { 1, 7 } })
                {
                    Call(panel, "SelectPanel", b[0]);
                    blocks.SelectedIndex = b[1];
                    ((Button)Field(f, "buttonInsert")).PerformClick();
                }
                // The text block dropped on the upper half of the rule, then the rule deleted.
                Select(f, panel, "0|2");
                panel.GetType().GetField("HandleLastPanel", Any).SetValue(panel, 1);
                panel.GetType().GetField("HandleLastIndex", Any).SetValue(panel, 0);
                Call(panel, "l_DragDrop", f.Controls.Find("1|0", true)[0], null);
                Select(f, panel, "1|1");
                ((ToolStripMenuItem)Field(panel, "deleteToolStripMenuItem")).PerformClick();
                ((Button)f.AcceptButton).PerformClick();
            });
            Edit(plugin, data, (f, panel) =>
            {
                string[] shown = panel.Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<Control>())
                    .Select(l => l.Name + " " + l.Text.Trim()).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { "0|0 Überschrift", "0|1 HTML", "1|0 Text", "1|1 Leerraum" }, shown);
                ((Button)f.CancelButton).PerformClick();
            });
        }
    }
}
