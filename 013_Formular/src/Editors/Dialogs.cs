using System;
using System.IO;
using System.Windows.Forms;
using Formular;
using PluginIF;

namespace Editors
{
    public class Text : VCardEdit<InputText>
    {
        /// <summary>
        /// The key "_text" is the dialog's title, looked up in LangFile when the dialog loads.
        /// Every subclass passes its own title key the same way.
        /// </summary>
        public Text() : base("_text") { }
    }

    public class Email : VCardEdit<InputMail>
    {
        public Email() : base("_email") { }
    }

    public class CountryBox : VCardEdit<CountrySelectBox>
    {
        public CountryBox() : base("_countryselect") { }
    }

    public class SelectBox : VCardEdit<InputSelectBox>
    {
        public SelectBox() : base("_selectbox") { }

        /// <summary>
        /// Rows stack downward in call order. Calling base.Build() first puts the entries box under
        /// the label, variable, required, error and vCard rows.
        /// </summary>
        protected override void Build()
        {
            base.Build();
            // AddLines turns any line-break style into Environment.NewLine for the 80-pixel
            // multiline box. The text is written back to Items only on OK.
            AddLines("_entries", "Items", Data.Items, v => Data.Items = v);
        }
    }

    public class TextArea : FieldEdit<InputTextArea>
    {
        public TextArea() : base("_textarea") { }
    }

    public class SingleCheckBoxEdit : FieldEdit<InputSimpleCheck>
    {
        public SingleCheckBoxEdit() : base("_checkbox") { }
    }

    public class Upload : FieldEdit<InputFile>
    {
        public Upload() : base("_file_upload") { }
    }

    public class RadioBox : FieldEdit<InputRadioBox>
    {
        public RadioBox() : base("_radios") { }

        public PluginData pData { get; set; }

        protected override void Build()
        {
            base.Build();
            // Each line of the box becomes one radio button text. As in SelectBox, the entries
            // come after the shared field rows.
            AddLines("_entries", "Items", Data.Items, v => Data.Items = v);
        }
    }

    /// <summary>The visitor chooses the receiver: one "name;mail address" a line.</summary>
    public class MailSelector : FieldEdit<InputRecipientsSelector>
    {
        public MailSelector() : base("_maillist") { }

        public PluginData pData { get; set; }

        protected override void Build()
        {
            base.Build();
            // The lines are stored exactly as typed. Nothing here checks the "name;mail address"
            // shape.
            AddLines("_recipients", "Items", Data.Items, v => Data.Items = v);
        }
    }

    public class HiddenEdit : ElementEdit<InputHidden>
    {
        public HiddenEdit() : base("_hidden") { }

        /// <summary>
        /// Build does not call the base, which adds nothing anyway. InputHidden is not a FormField,
        /// so it gets no label, required or error rows.
        /// </summary>
        protected override void Build()
        {
            AddText("_ele_var", "ServerVar", Data.ServerVar, v => Data.ServerVar = v);
            AddText("_value", "DefaultValue", Data.DefaultValue, v => Data.DefaultValue = v);
        }
    }

    /// <summary>The legend and an image of the project's pool (PData.Path2Images), picked in the image browser.</summary>
    public class FieldsetEdit : ElementEdit<Fieldset>
    {
        public FieldsetEdit() : base("_fieldset") { }

        public PluginData PData { get; set; }

        protected override void Build()
        {
            AddText("_ele_capt", "Label", Data.Label, v => Data.Label = v);
            TextBox img = AddText("_image", "OrgImage", Data.OrgImage, v => Data.OrgImage = v);
            // Narrowing the box to 180 makes room for the pick button. The row starts at 156 and
            // ends at 336, and the button spans 342 to 422, the same right edge as a full row (156
            // + 266).
            img.Width = 180;
            // The button is 23 high against the box's 21, so moving it up one pixel centres it on
            // the row.
            Button pick = new Button { Name = "PickImage", Text = "...", Bounds = new System.Drawing.Rectangle(342, img.Top - 1, 80, 23) };
            pick.Click += delegate
            {
                // The using block disposes the browser once the modal ShowDialog returns.
                using (PluginHandler.ImageBrowser ib = new PluginHandler.ImageBrowser())
                {
                    ib.LangFile = LangFile;
                    ib.ImagePath = PData.Path2Images;
                    ib.Path2Images = PData.Path2Images;
                    ib.HideFilter = true;
                    ib.ImageWidth = ib.ImageHeight = "64";
                    ib.ShowDialog();
                    // Only the file name is kept, because the image lies in the pool at
                    // Path2Images. For example, "C:\pool\logo.png" becomes "logo.png". Filling the
                    // box does not save it: OrgImage changes only when OK runs the text box's
                    // save.
                    if (ib.Ret == "ok") img.Text = Path.GetFileName(ib.SelectedImage.Replace('\\', '/'));
                }
            };
            Controls.Add(pick);
        }
    }

    public class SubmitEdit : ElementEdit<SubmitButton>
    {
        /// <summary>
        /// The order matters. The choice's index maps back into this array, and the shown names are
        /// built in the same order.
        /// </summary>
        static readonly string[] Styles = { "btn-default", "btn-primary", "btn-success", "btn-info", "btn-warning", "btn-danger" };

        public SubmitEdit() : base("_submit") { }

        public PluginData pData { get; set; }

        protected override void Build()
        {
            AddText("_ele_capt", "Label", Data.Label, v => Data.Label = v);
            AddText("_ele_var", "ServerVar", Data.ServerVar, v => Data.ServerVar = v);
            // Each class gives its message key by swapping the prefix for "_", so "btn-primary"
            // looks up "_primary".
            string[] names = Array.ConvertAll(Styles, s => Lg.GetMessages("_" + s.Replace("btn-", "")));
            // A stored style that is not in Styles gives index -1, so nothing is selected. On OK,
            // SelectedIndex -1 is raised to 0 and the style becomes "btn-default".
            AddChoice("_style", "Style", names, Array.IndexOf(Styles, Data.Style), v => Data.Style = Styles[Math.Max(v, 0)]);
            AddCheck("_designer_submit", "DesignMode", Data.DesignMode, v => Data.DesignMode = v);
        }
    }

    /// <summary>The captcha's label and message, and its look, kept in the form's settings (Fdata, a copy the caller takes back on OK).</summary>
    public class CaptchaEdit : ElementEdit<Captcha>
    {
        public CaptchaEdit() : base("_captcha") { }

        public System.Collections.Hashtable ErrorLangs { get; set; }
        public PluginData pData { get; set; }
        public FormularData Fdata { get; set; }
        /// <summary>The language file of the colour fields.</summary>
        public string SlangFile { get; set; } = "";

        protected override void Build()
        {
            AddText("_ele_capt", "Label", Data.Label, v => Data.Label = v);
            AddError(ErrorLangs, Lib.ErrorKey(typeof(Captcha)), Data.ErrorText, v => Data.ErrorText = v);
            AddCheck("_captcha_project", "CaptchaProject", Fdata.CaptchaProject, v => Fdata.CaptchaProject = v);
            // The stored digit count is clamped to 0–10 because NumericUpDown throws when Value
            // lies outside Minimum (0 by default) and Maximum. For example, 12 shows as 10 and -3
            // as 0.
            NumericUpDown digits = Row("_captcha_digits", "CaptchaDigits", new NumericUpDown { Maximum = 10, Value = Math.Min(Math.Max(Fdata.CaptchaDigits, 0), 10) });
            // Row registers no save of its own, so the value is added to the OK list here and
            // written as an int.
            OnOk(() => Fdata.CaptchaDigits = (int)digits.Value);
            string[] modes = { Lg.GetMessages("_captcha_numbers"), Lg.GetMessages("_captcha_letters"), Lg.GetMessages("_captcha_mixed") };
            // The stored mode is an index into these three names in this order: numbers, letters,
            // mixed.
            AddChoice("_captcha_mode", "CaptchaMode", modes, Fdata.CaptchaMode, v => Fdata.CaptchaMode = v);
            Color("_captcha_back", "CaptchaBack", Fdata.CaptchaBack, v => Fdata.CaptchaBack = v);
            Color("_captcha_fore", "CaptchaFore", Fdata.CaptchaFore, v => Fdata.CaptchaFore = v);
            AddCheck("_captcha_trans", "CaptchaTrans", Fdata.CaptchaTrans, v => Fdata.CaptchaTrans = v);
        }

        /// <summary>
        /// This builds a colour row and registers its save for OK, in the same pattern as the base
        /// class's Add helpers.
        /// </summary>
        void Color(string key, string name, string value, Action<string> save)
        {
            SentraComponents.ColorSelect c = Row(key, name, new SentraComponents.ColorSelect());
            c.Width = 100;
            // The language is set before the value, from SlangFile rather than the dialog's
            // LangFile.
            c.SetLanguage(SlangFile);
            c.Value = value;
            OnOk(() => save(c.Value));
        }
    }

    /// <summary>A text between the fields (Label) under its name (ServerVar).</summary>
    public class CommentEdit : ElementEdit<Comment>
    {
        public CommentEdit() : base("_commentbox") { }

        public PluginData pData { get; set; }
        public string EdLangFile { get; set; } = "";
        public string ToolLangFile { get; set; } = "";
        public string Prefile { get; set; } = "";
        public string Cssfile { get; set; } = "";
        public string TmpFile { get; set; } = "";

        protected override void Build()
        {
            AddText("_ele_var", "ServerVar", Data.ServerVar, v => Data.ServerVar = v);
            // A height of 120 makes AddText create a multiline box with a vertical scroll bar. The
            // OK and Cancel row moves down by 126.
            AddText("_comment", "Label", Data.Label, v => Data.Label = v, 120);
        }
    }
}
