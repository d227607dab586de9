using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Formular
{
    /// <summary>
    /// The editor's file helpers. A data file is an ini: one "Property=value" a line for every public
    /// string, bool and int property, a line break inside a value written as {{br}} (as LangCtrl reads
    /// it). The element file has a [Form] section for the FormData and one section per element, in
    /// the list's order, whose Type entry names the element class.
    /// </summary>
    public class Lib
    {
        /// <summary>The key of an element's error message in the texts of ./standard/.</summary>
        public static string ErrorKey(Type element)
        {
            if (element == typeof(InputMail)) return "mail";
            if (element == typeof(InputFile)) return "upload";
            if (element == typeof(Captcha)) return "captcha";
            return "required";
        }

        /// <summary>The name of the vCard entry a field fills, shown in the element list; "" while vCards are off or for none.</summary>
        public string MakeVardInfo(CheckBox active, int vcard, ArrayList names)
        {
            if (!active.Checked || vcard <= 0 || vcard >= names.Count) return "";
            return (string)names[vcard];
        }

        public string Data2Ini(object o)
        {
            StringBuilder sb = new StringBuilder();
            foreach (PropertyInfo p in ReadIni2Data.Fields(o.GetType()))
            {
                string v = Convert.ToString(p.GetValue(o, null)) ?? "";
                sb.Append(p.Name).Append('=').Append(v.Replace("\r\n", "{{br}}").Replace("\n", "{{br}}")).Append("\r\n");
            }
            return sb.ToString();
        }

        public void SaveData(string file, object o)
        {
            File.WriteAllText(file, Data2Ini(o));
        }

        public void SaveForm(string file, FormData form, IList elements)
        {
            StringBuilder sb = new StringBuilder("[Form]\r\n").Append(Data2Ini(form));
            for (int i = 0; i < elements.Count; i++)
                sb.Append("[").Append(i).Append("]\r\nType=").Append(elements[i].GetType().Name).Append("\r\n").Append(Data2Ini(elements[i]));
            File.WriteAllText(file, sb.ToString());
        }
    }

    /// <summary>Reads an ini written by Lib into objects; entries before the first section belong to section "".</summary>
    public class ReadIni2Data
    {
        public List<string> Sections = new List<string>();
        Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();

        public ReadIni2Data(string file)
        {
            string section = "";
            if (!File.Exists(file)) return;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 1 || line.StartsWith(";")) continue;
                if (!values.ContainsKey(section))
                {
                    values[section] = new Dictionary<string, string>();
                    Sections.Add(section);
                }
                values[section][line.Substring(0, eq)] = line.Substring(eq + 1).Replace("{{br}}", Environment.NewLine);
            }
        }

        /// <summary>The entry, or null when the section or key is missing.</summary>
        public string Get(string section, string key)
        {
            string v = null;
            if (values.ContainsKey(section)) values[section].TryGetValue(key, out v);
            return v;
        }

        public void StartRead(object o)
        {
            StartRead(o, "");
        }

        /// <summary>Sets each property that the section names; a value that doesn't convert is skipped.</summary>
        public void StartRead(object o, string section)
        {
            foreach (PropertyInfo p in Fields(o.GetType()))
            {
                string v = Get(section, p.Name);
                if (v == null) continue;
                try { p.SetValue(o, Convert.ChangeType(v, p.PropertyType), null); }
                catch (FormatException) { }
            }
        }

        internal static IEnumerable<PropertyInfo> Fields(Type t)
        {
            foreach (PropertyInfo p in t.GetProperties())
                if (p.CanRead && p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType == typeof(bool) || p.PropertyType == typeof(int)))
                    yield return p;
        }
    }

    /// <summary>The plug-in's help: ./help/&lt;language&gt;.html, the language taken from the plug-in's language file name.</summary>
    public class Helper
    {
        public string HelpFile(string langFile)
        {
            return "./help/" + Path.GetFileNameWithoutExtension(langFile.Replace('\\', '/')) + ".html";
        }

        public bool CheckHelp(string langFile)
        {
            return File.Exists(HelpFile(langFile));
        }
    }
}
