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
        static readonly string Dir = Path.Combine(Path.GetDirectoryName(typeof(FooterTests).Assembly.Location), "plugins", "advanced", "012_Footer");
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        static void Edit(string dataFile, Action<Form, UserControl> answer)
        {
            Type type = Assembly.LoadFrom(Path.Combine(Dir, "Footer.dll")).GetTypes().First(t => typeof(PluginIF.SentraPlugin).IsAssignableFrom(t));
            PluginIF.SentraPlugin plugin = (PluginIF.SentraPlugin)Activator.CreateInstance(type);
            PluginIF.PluginData data = new PluginIF.PluginData { DataFile = dataFile, CsvFile = Path.ChangeExtension(dataFile, ".csv"),
                PlugLang = Path.Combine(Dir, "languages", "de.ini"), MyID = "p999" + plugin.GetID() };
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "Editor");
                if (f == null) return;
                timer.Dispose();
                try { answer(f, f.Controls.OfType<UserControl>().Single(c => c.Name == "FooterEditPanel")); }
                catch (Exception e) { failure = e; f.Close(); }
            };
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(Dir);
                timer.Start();
                Assert.Same(data, plugin.PlugEditor(data));
            }
            finally { Directory.SetCurrentDirectory(cwd); }
            if (failure != null) throw failure;
        }

        /// <summary>Selects a block as a right click on it does.</summary>
        static void Select(Form f, UserControl panel, string block) =>
            Call(panel, "l_MouseDown", f.Controls.Find(block, true)[0], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));

        [Fact]
        public void BlocksMovedAndDeletedAreSavedAndReadBackInTheirColumns()
        {
            string para = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(para);
            string file = Path.Combine(para, "footer.dat");
            Edit(file, (f, panel) =>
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
            Edit(file, (f, panel) =>
            {
                string[] shown = panel.Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<Control>())
                    .Select(l => l.Name + " " + l.Text.Trim()).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { "0|0 Überschrift", "0|1 HTML", "1|0 Text", "1|1 Leerraum" }, shown);
                ((Button)f.CancelButton).PerformClick();
            });
            Directory.Delete(para, true);
        }
    }
}
