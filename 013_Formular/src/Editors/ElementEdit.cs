using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Formular;

namespace Editors
{
    /// <summary>
    /// What every element dialog shares: the element in Data, the texts from LangFile, one row per
    /// field (a caption and its control, named after the field), OK (button1) and Cancel (button2).
    /// The fields are written into Data only on OK, which sets Ret to "ok".
    /// </summary>
    public class ElementEdit<T> : Form where T : class
    {
        protected LangCtrl.LangCtrl Lg;
        readonly string titleKey;
        readonly List<Action> saves = new List<Action>();
        int y = 12;
        protected Button button1 = new Button();
        protected Button button2 = new Button();

        public ElementEdit(string titleKey)
        {
            this.titleKey = titleKey;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            button1.Name = "button1";
            button2.Name = "button2";
            button1.Click += delegate { foreach (Action a in saves) a(); Ret = "ok"; Close(); };
            button2.Click += delegate { Close(); };
            AcceptButton = button1;
            CancelButton = button2;
        }

        public string LangFile { get; set; } = "";
        public T Data { get; set; }
        public string Ret { get; private set; } = "cancel";

        /// <summary>Adds the rows of the element's fields; called when the dialog opens, Data and the caller's settings given.</summary>
        protected virtual void Build() { }

        protected override void OnLoad(EventArgs e)
        {
            Lg = new LangCtrl.LangCtrl(LangFile);
            Text = Lg.GetMessages(titleKey);
            Build();
            button1.Text = Lg.GetMessages("_ok");
            button2.Text = Lg.GetMessages("_cancel");
            button1.Bounds = new Rectangle(256, y + 8, 80, 25);
            button2.Bounds = new Rectangle(342, y + 8, 80, 25);
            Controls.AddRange(new Control[] { button1, button2 });
            ClientSize = new Size(434, y + 45);
            base.OnLoad(e);
        }

        /// <summary>A row: the caption under the language key on the left, the control on the right.</summary>
        protected C Row<C>(string key, string name, C c, int height = 21) where C : Control
        {
            if (key != null) Controls.Add(new Label { Text = Lg.GetMessages(key), Bounds = new Rectangle(12, y + 3, 140, 18) });
            c.Name = name;
            c.Bounds = new Rectangle(156, y, 266, height);
            Controls.Add(c);
            y += height + 6;
            return c;
        }

        protected void OnOk(Action save)
        {
            saves.Add(save);
        }

        protected TextBox AddText(string key, string name, string value, Action<string> save, int height = 21)
        {
            TextBox t = Row(key, name, new TextBox { Text = value, Multiline = height > 21, ScrollBars = height > 21 ? ScrollBars.Vertical : ScrollBars.None }, height);
            OnOk(() => save(t.Text));
            return t;
        }

        protected CheckBox AddCheck(string key, string name, bool value, Action<bool> save)
        {
            CheckBox c = Row(null, name, new CheckBox { Text = Lg.GetMessages(key), Checked = value });
            OnOk(() => save(c.Checked));
            return c;
        }

        protected ComboBox AddChoice(string key, string name, IList items, int index, Action<int> save)
        {
            ComboBox c = Row(key, name, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            foreach (object o in items) c.Items.Add(o);
            if (index >= 0 && index < c.Items.Count) c.SelectedIndex = index;
            OnOk(() => save(c.SelectedIndex));
            return c;
        }

        /// <summary>One line a text, the lines kept as they are.</summary>
        protected TextBox AddLines(string key, string name, string value, Action<string> save)
        {
            return AddText(key, name, value.Replace("\r\n", "\n").Replace("\n", Environment.NewLine), save, 80);
        }

        /// <summary>
        /// The message for a wrong or missing entry. ErrorLangs holds the texts of ./standard/ per
        /// language; the list beside the field fills it with that language's text under errorKey.
        /// </summary>
        protected void AddError(Hashtable errorLangs, string errorKey, string value, Action<string> save)
        {
            TextBox t = AddText("_error_text", "ErrorText", value, save);
            if (errorLangs == null || errorLangs.Count == 0) return;
            t.Width = 180;
            ComboBox c = new ComboBox { Name = "ErrorLang", DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(342, t.Top, 80, 21) };
            foreach (DictionaryEntry de in errorLangs) c.Items.Add(new LangItem((Hashtable)de.Value));
            c.SelectedIndexChanged += delegate { t.Text = Convert.ToString(((LangItem)c.SelectedItem).Texts[errorKey]); };
            Controls.Add(c);
        }

        class LangItem
        {
            public Hashtable Texts;
            public LangItem(Hashtable t) { Texts = t; }
            public override string ToString() { return Convert.ToString(Texts["Caption"]); }
        }
    }

    /// <summary>A dialog of a field the visitor fills: label, variable, required, and its error message.</summary>
    public class FieldEdit<T> : ElementEdit<T> where T : FormField
    {
        public FieldEdit(string titleKey) : base(titleKey) { }

        public Hashtable ErrorLangs { get; set; }

        protected override void Build()
        {
            AddText("_ele_capt", "Label", Data.Label, v => Data.Label = v);
            AddText("_ele_var", "ServerVar", Data.ServerVar, v => Data.ServerVar = v);
            AddCheck("_required", "ChkRequired", Data.ChkRequired, v => Data.ChkRequired = v);
            AddError(ErrorLangs, Lib.ErrorKey(typeof(T)), Data.ErrorText, v => Data.ErrorText = v);
        }
    }

    /// <summary>A field that can fill an entry of the sender's vCard (chosen from Vcard while VcardOn).</summary>
    public class VCardEdit<T> : FieldEdit<T> where T : VCardField
    {
        public VCardEdit(string titleKey) : base(titleKey) { }

        public ArrayList Vcard { get; set; } = new ArrayList();
        public bool VcardOn { get; set; }

        protected override void Build()
        {
            base.Build();
            AddChoice("_vcard", "VCard", Vcard, Data.VCard, v => Data.VCard = Math.Max(v, 0)).Enabled = VcardOn;
        }
    }
}
