using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PluginHandler
{
    /// <summary>
    /// The host's plug-in registry. Simple plug-ins are folders plugins\simple\&lt;dir&gt;\ with a
    /// plugin.ini (key=value, read with LangCtrl); Init reports each one through PluginFound.
    /// Advanced plug-ins are handed in by the host through PluginAdd, and SavePluginXML writes the
    /// whole table.
    /// </summary>
    public class Plugin : IDisposable
    {
        public delegate void ChangingHandler(object sender, PlugArgs pa);
        public event ChangingHandler PluginFound;

        /// <summary>The interface language; a simple plug-in's language file is picked by it.</summary>
        public string HostLang = "de";
        public string PluginXmlFile = "";

        const string SimpleRoot = ".\\plugins\\simple\\";

        /// <summary>The plugin.ini keys in the order of PlugArgs.Message(); "" marks a slot no file sets (3 is the folder).</summary>
        static readonly string[] Keys = { "name", "", "id", "", "previewable", "editable", "editscript", "languages",
            "description", "serverscript", "", "version", "author", "authorwww", "general", "footer", "category",
            "authorwww1", "", "header", "headeradv", "online", "flash", "responsive", "justfooter" };

        readonly List<Pages.Plugins> _entries = new List<Pages.Plugins>();

        List<string> SimpleFolders()
        {
            List<string> res = new List<string>();
            if (!Directory.Exists(SimpleRoot)) return res;
            foreach (string dir in Directory.GetDirectories(SimpleRoot))
            {
                if (File.Exists(Path.Combine(dir, "plugin.ini"))) res.Add(dir);
            }
            res.Sort();
            return res;
        }

        public int GetCount()
        {
            return SimpleFolders().Count;
        }

        public void Init()
        {
            foreach (string dir in SimpleFolders())
            {
                LangCtrl.LangCtrl ini = new LangCtrl.LangCtrl(Path.Combine(dir, "plugin.ini"));
                string[] msg = new string[Keys.Length];
                for (int i = 0; i < Keys.Length; i++)
                {
                    msg[i] = Keys[i] == "" ? "" : ini.GetMessages(Keys[i]);
                    if (msg[i] == Keys[i]) msg[i] = "";
                }
                msg[3] = new DirectoryInfo(dir).Name;
                string[] langs = msg[7].Split('|');
                msg[10] = Array.IndexOf(langs, HostLang) >= 0 ? HostLang : langs[0];
                Pages.Plugins entry = new Pages.Plugins();
                entry.Name = msg[0];
                entry.ID = msg[2];
                entry.Path = msg[3];
                entry.Lang = msg[7];
                entry.PlugLang = msg[10];
                entry.Version = msg[11];
                entry.Category = msg[16];
                _entries.Add(entry);
                if (PluginFound != null) PluginFound(this, new PlugArgs(msg));
            }
        }

        public void PluginAdd(Pages.Plugins plugin)
        {
            _entries.Add(plugin);
        }

        /// <summary>Writes one &lt;plugin&gt; element a plug-in with its name, ID, folder, kind and languages.</summary>
        public void SavePluginXML(string path)
        {
            XmlWriterSettings set = new XmlWriterSettings();
            set.Indent = true;
            using (XmlWriter w = XmlWriter.Create(path, set))
            {
                w.WriteStartElement("plugins");
                foreach (Pages.Plugins p in _entries)
                {
                    w.WriteStartElement("plugin");
                    w.WriteElementString("id", p.ID);
                    w.WriteElementString("name", p.Name);
                    w.WriteElementString("path", p.Path);
                    w.WriteElementString("advanced", p.Advanced);
                    w.WriteElementString("category", p.Category);
                    w.WriteElementString("lang", p.Lang);
                    w.WriteElementString("pluglang", p.PlugLang);
                    w.WriteElementString("version", p.Version);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        public void Dispose()
        {
            _entries.Clear();
            PluginFound = null;
        }
    }

    /// <summary>One simple plug-in's descriptor, positional as Plugin.Keys lists it.</summary>
    public class PlugArgs : EventArgs
    {
        readonly string[] _message;

        public PlugArgs(string[] message)
        {
            _message = message;
        }

        public string[] Message()
        {
            return _message;
        }
    }

    /// <summary>Translates a language key through a plug-in's language file; an unknown key or a missing file gives the key.</summary>
    public class TranslateLangKeys
    {
        public string LangFile = "";

        public string GetTranslated(string key)
        {
            if (!File.Exists(LangFile)) return key;
            return new LangCtrl.LangCtrl(LangFile).GetMessages(key);
        }
    }
}
