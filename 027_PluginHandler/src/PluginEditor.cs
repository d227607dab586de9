using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AdvancedFeatures;
using PluginHandler;
using Structures;

namespace PluginEditorI
{
    /// <summary>
    /// The design options editor that TemplateEdit.DesignEdit opens. It shows the options of the
    /// option file SetFile (editor.ini) in a PropertyViewer, with the values saved in Result, and
    /// on OK puts the values back into Result and sets Ret to "ok". Result holds one entry per
    /// field of an option, "option name.key" = value, with the keys of the value file
    /// (FeaturesUtils.ToIniString), e.g. "Item.Page.2.Value" = "1024". A preset slot of PresetFile,
    /// chosen in LoadPreset, holds entries of the same form. Captions come from the design's
    /// language file PlugPath + PlugLang + ".ini" (else PlugPath + LangSubPath + PlugLang + ".ini"),
    /// button texts from LangFile.
    /// </summary>
    public class PluginEditor : Form
    {
        public string LangFile { get; set; } = "";
        public string ToolLang { get; set; } = "";
        public string PresetFile { get; set; } = "";
        public string SubStyle { get; set; } = "";
        public string PlugLang { get; set; } = "";
        public string LangSubPath { get; set; } = "";
        public string Path2Downloads { get; set; } = "";
        public string Path2Images { get; set; } = "";
        public string Path2Temp { get; set; } = "";
        public string Path2Paragraphs { get; set; } = "";
        public string PlugPath { get; set; } = "";
        public string PlugId { get; set; } = "";
        public Dictionary<string, Pages.Page> PageStructure { get; set; } = new Dictionary<string, Pages.Page>();
        public string SetFile { get; set; } = "";
        public Hashtable Result { get; set; } = new Hashtable();
        public string Ret { get; set; } = "cancel";

        private PropertyViewer viewer = new PropertyViewer();
        private Button preset = new Button(), ok = new Button(), cancel = new Button();
        private List<object> defs, values;

        public PluginEditor()
        {
            ClientSize = new Size(460, 520);
            StartPosition = FormStartPosition.CenterScreen;
            viewer.Dock = DockStyle.Fill;
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 40;
            preset.Name = "preset";
            preset.SetBounds(10, 8, 120, 25);
            preset.Click += preset_Click;
            ok.Name = "ok";
            ok.SetBounds(220, 8, 110, 25);
            ok.Click += ok_Click;
            cancel.SetBounds(340, 8, 110, 25);
            cancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.AddRange(new Control[] { preset, ok, cancel });
            Controls.Add(viewer);
            Controls.Add(bottom);
            CancelButton = cancel;
            Load += PluginEditor_Load;
        }

        private void PluginEditor_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl lg = new LangCtrl.LangCtrl(LangFile);
            Text = lg.GetMessages("_design_edit");
            preset.Text = lg.GetMessages("_load");
            ok.Text = lg.GetMessages("_ok");
            cancel.Text = lg.GetMessages("_cancel");
            lg.Dispose();
            string lang = PlugPath + PlugLang + ".ini";
            if (!File.Exists(lang)) lang = PlugPath + LangSubPath + PlugLang + ".ini";
            viewer.SetLanguage(lang);
            viewer.SetEditorLanguage(LangFile);
            viewer.SetLinkLanguage(LangFile);
            viewer.Path2Images = Path2Images;
            viewer.Path2Paragraphs = Path2Paragraphs;
            viewer.PageStructure = PageStructure;
            defs = FeaturesUtils.ReadElementsFile(SetFile);
            ShowValues(Result);
        }

        /// <summary>
        /// Draws the options with the values of the entries: they are written as a value file and
        /// read back with FeaturesUtils.ReadValueFile, which adds the definitions that have none.
        /// </summary>
        private void ShowValues(Hashtable entries)
        {
            Dictionary<string, string> sections = new Dictionary<string, string>();
            foreach (DictionaryEntry d in entries)
            {
                string key = (string)d.Key;
                int dot = key.LastIndexOf('.');
                if (dot < 1) continue;
                string name = key.Substring(0, dot), s;
                sections.TryGetValue(name, out s);
                sections[name] = s + key.Substring(dot + 1) + "=\"" + d.Value + "\"" + Environment.NewLine;
            }
            string file = Path.GetTempFileName();
            using (StreamWriter sw = new StreamWriter(file))
                foreach (KeyValuePair<string, string> s in sections) sw.Write("[" + s.Key + "]" + Environment.NewLine + s.Value);
            values = FeaturesUtils.ReadValueFile(file, defs);
            File.Delete(file);
            viewer.DrawElements(defs);
            viewer.SetValues(values);
        }

        /// <summary>The current values as entries "option name.key" = value.</summary>
        private Hashtable Entries()
        {
            Hashtable ht = new Hashtable();
            foreach (object o in viewer.UpdateValues(values))
            {
                string name = "";
                foreach (string line in FeaturesUtils.ToIniString(o).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = line.Split(new char[] { '=' }, 2);
                    if (line.StartsWith("[")) name = line.Substring(1, line.Length - 2);
                    else ht[name + "." + kv[0]] = kv[1].Substring(1, kv[1].Length - 2);
                }
            }
            return ht;
        }

        private void preset_Click(object sender, EventArgs e)
        {
            LoadPreset lp = new LoadPreset();
            lp.LangFile = LangFile;
            lp.PresetFile = PresetFile;
            lp.ShowDialog();
            if (lp.Ret != "ok") return;
            Hashtable ht = Entries();
            IniParser ini = new IniParser(PresetFile);
            foreach (string key in ini.EnumSection(lp.Selected)) ht[key] = ini.GetSetting(lp.Selected, key);
            ShowValues(ht);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            foreach (DictionaryEntry d in Entries()) Result[d.Key] = d.Value;
            Ret = "ok";
            Close();
        }
    }
}
