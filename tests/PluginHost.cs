using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A plug-in reached the host's way: its DLL loaded from app/plugins/advanced/&lt;part&gt;/,
    /// PlugEditor called on a paragraph's files with the plug-in folder as current directory, and
    /// the editor answered by code.
    /// </summary>
    static class PluginHost
    {
        public static readonly string App = Path.GetDirectoryName(typeof(PluginHost).Assembly.Location);
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static string Dir(string part) => Path.Combine(App, "plugins", "advanced", part);

        /// <summary>The part's first SentraPlugin type, created as SentraInit creates it.</summary>
        public static PluginIF.SentraPlugin Load(string part)
        {
            foreach (string dll in Directory.GetFiles(Dir(part), "*.dll"))
            {
                Type type = Assembly.LoadFrom(dll).GetTypes().FirstOrDefault(t => typeof(PluginIF.SentraPlugin).IsAssignableFrom(t));
                if (type != null) return (PluginIF.SentraPlugin)Activator.CreateInstance(type);
            }
            throw new FileNotFoundException("no plug-in in " + part);
        }

        /// <summary>The call parameters as the main form fills them, for a paragraph in a new temporary folder.</summary>
        public static PluginIF.PluginData Data(string part, PluginIF.SentraPlugin plugin)
        {
            string para = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(para);
            string lang = Path.Combine(App, "language", "de");
            Dictionary<string, Pages.Page> pages = new Dictionary<string, Pages.Page>();
            foreach (string key in new[] { "n0", "n1", "n2" })
            {
                Pages.Page p = new Pages.Page();
                p.Caption = "Seite " + key;
                pages.Add(key, p);
            }
            return new PluginIF.PluginData
            {
                DataFile = Path.Combine(para, "p1.dat"),
                CsvFile = Path.Combine(para, "p1.dat.csv"),
                PlugLang = Path.Combine(Dir(part), "languages", "de.ini"),
                EditorLang = Path.Combine(lang, "s_editor.ini"),
                ToolLang = Path.Combine(lang, "tools.ini"),
                Path2Images = para + Path.DirectorySeparatorChar,
                PageStructure = pages,
                MyID = "p999" + plugin.GetID()
            };
        }

        /// <summary>Calls PlugEditor; answer gets the first visible form of the named type once it shows.</summary>
        public static void Edit(string part, PluginIF.SentraPlugin plugin, PluginIF.PluginData data, string formType, Action<Form> answer)
        {
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == formType);
                if (f == null) return;
                timer.Dispose();
                try { answer(f); }
                catch (Exception e) { failure = e; f.Close(); }
            };
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(Dir(part));
                timer.Start();
                Assert.Same(data, plugin.PlugEditor(data));
            }
            finally
            {
                timer.Dispose();
                Directory.SetCurrentDirectory(cwd);
            }
            if (failure != null) throw failure;
        }

        public static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        public static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
    }
}
