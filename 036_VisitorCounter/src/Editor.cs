using System;
using System.Windows.Forms;

namespace VisitorCounter
{
    /// <summary>
    /// The editor of a visitor counter: its settings, and the text templates of the plug-in's
    /// language file (_tpl1, _tpl1text, _tpl2, ...) offered for the counter's text.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly ContextMenuStrip _templates = new ContextMenuStrip();

        public Editor() : base(new CounterData(), "_title")
        {
            Button b = null;
            b = AddButton("_templates", delegate { FillTemplates(); _templates.Show(b, 0, b.Height); });
        }

        void FillTemplates()
        {
            _templates.Items.Clear();
            for (int i = 1; Lang.GetAll().ContainsKey("_tpl" + i); i++)
            {
                Templates t = new Templates();
                t.Caption = Lang.GetMessages("_tpl" + i);
                t.Template = Lang.GetMessages("_tpl" + i + "text");
                _templates.Items.Add(t.Caption + ": " + t.Template, null, delegate { SetField("TextTemplate", t.Template); });
            }
        }

        /// <summary>A new counter gets its own id, so that counters don't share their count.</summary>
        protected override void DataRead()
        {
            CounterData c = (CounterData)Settings;
            if (c.UniqueId == "") c.UniqueId = Guid.NewGuid().ToString();
        }
    }
}
